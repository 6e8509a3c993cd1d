/*
 * Runs the serial link between the form and the device: ports are probed and opened, incoming
 * bytes are buffered by the DataReceived handler and cut into frames, and outgoing commands are
 * wrapped in the same frame. A frame is 252, a sequence byte whose bit 7 marks an acknowledgement,
 * a big-endian payload length, the payload, a big-endian CRC16 over sequence, length and payload,
 * then 247. tickTimer_Tick drives a state machine: scanPort finds a port that answers a handshake,
 * the get states read mode, system, password and volume data in turn, and keepConnect sends
 * heartbeats. Sent frames stay in listSendedPackages until an acknowledgement with the same
 * sequence number removes them. The control handlers at the end keep sliders, number boxes and
 * systemData in step and send each change.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using MyEQ;
using StructPEQ;

namespace KtvContrlV3
{
	public partial class Form1 : Form
	{
		/// <summary>
		/// Keeps a single connection window: a new Form2 is made only when none exists or the last
		/// one was closed, otherwise the open one is brought to the front.
		/// </summary>
		private void DispUsbConnectForm()
		{
			if (frmConnect == null || frmConnect.IsDisposed)
			{
				frmConnect = new Form2();
				frmConnect.setProgressBarValue(0, MIN_MUSIC_HI_CUT);
				if (bLanguageEN)
				{
					frmConnect.displayConnectStatus("USB Connecting ...");
				}
				else
				{
					frmConnect.displayConnectStatus("USB 正在联机...");
				}
				frmConnect.Show();
			}
			else
			{
				frmConnect.Activate();
			}
		}

		private void InitComm()
		{
			// Each name is probed by opening and closing it at 115200; a port that throws, for
			// example one already held by another program, is left out of the list.
			string[] portNames = SerialPort.GetPortNames();
			List<string> portNameList = new List<string>();
			foreach (string portName in portNames)
			{
				SerialPort sp = new SerialPort();
				sp.PortName = portName;
				sp.BaudRate = 115200;
				try
				{
					sp.Open();
					sp.Close();
					portNameList.Add(portName);
				}
				catch
				{
				}
			}
			portNames = portNameList.ToArray();
			// The default string comparison puts "COM10" before "COM2", so the combo order is text
			// order, not port-number order.
			Array.Sort<string>(portNames);
			comboPortName.Items.Clear();
			comboPortName.Items.AddRange(portNames);
			// With no usable port the selection is -1, and the scan in tickTimer_Tick ends on its
			// next tick because the index is not below Items.Count.
			comboPortName.SelectedIndex = ((comboPortName.Items.Count > 0) ? 0 : -1);
			comm.NewLine = "\r\n";
			comm.RtsEnable = true;
			comm.DtrEnable = false;
			comm.ReceivedBytesThreshold = 1;
			// SerialPort refuses a buffer size change while the port is open, so the sizes are
			// only set on a closed port; sendCommData waits against the same 8192 figure.
			if (!comm.IsOpen)
			{
				comm.WriteBufferSize = 8192;
				comm.ReadBufferSize = 8192;
			}
			// scanPort calls InitComm at the start of each scan, so the handler is taken off
			// before it is added: the port keeps one.
			comm.DataReceived -= new SerialDataReceivedEventHandler(comm_DataReceived);
			comm.DataReceived += new SerialDataReceivedEventHandler(comm_DataReceived);
		}

		/// <summary>
		/// SerialPort raises this event on a worker thread, so all work here is a copy into
		/// spRcvBuf; frames are parsed later on the UI thread by seekReceivedCmd.
		/// </summary>
		private void comm_DataReceived(object sender, SerialDataReceivedEventArgs e)
		{
			if (0 < comm.BytesToRead)
			{
				// Listening stays true while bytes are copied so CloseSerialPort can wait for this
				// handler before closing the port.
				Listening = true;
				int count = comm.BytesToRead;
				byte[] buffer = new byte[count];
				comm.Read(buffer, 0, count);
				// Add reports how many bytes it took; fewer than count means the receive buffer
				// was full and the rest of this read is lost.
				if (count != spRcvBuf.Add(buffer, count))
				{
					if (radioButtonEN.Checked)
					{
						MessageBox.Show("Serial buffer overflow!", "Notice");
					}
					else
					{
						MessageBox.Show("串口缓冲区溢出!", "注意");
					}
				}
				Listening = false;
			}
		}

		/// <summary>
		/// Returns true only when it closed an open port. commClosing makes sendCommData and
		/// sendResponseData drop their frames until the close is done.
		/// </summary>
		private bool CloseSerialPort()
		{
			if (comm.IsOpen)
			{
				commClosing = true;
				// DoEvents keeps the UI thread pumping while the DataReceived handler finishes its
				// copy.
				while (Listening)
				{
					Application.DoEvents();
				}
				comm.Close();
				commClosing = false;
				System.Threading.Thread.Sleep(5);
				return true;
			}
			return false;
		}

		/// <summary>
		/// index selects an entry of comboPortName; the callers in tickTimer_Tick only pass an
		/// index below Items.Count.
		/// </summary>
		private bool OpenSerialPort(int index)
		{
			CloseSerialPort();
			if (comm.IsOpen)
			{
				return false;
			}
			comm.PortName = comboPortName.Items[index].ToString();
			comm.BaudRate = 115200;
			try
			{
				comm.Open();
				// The receive buffer is cleared after a successful open so bytes left from an
				// earlier port are not parsed as frames from this one.
				spRcvBuf.Clear();
			}
			catch
			{
				// A failed Open leaves the port closed. The same object, with the settings and the
				// DataReceived handler from InitComm, is opened again later.
				return false;
			}
			return true;
		}

		/// <summary>
		/// Takes at most one valid frame per call into listReceivedPackages and returns true for
		/// it; bytes before a 252 are dropped one at a time with Get. When the header or the whole
		/// frame has not fully arrived yet, it returns false without calling Get, so a later tick
		/// tries again.
		/// </summary>
		private bool seekReceivedCmd()
		{
			byte val = 0;
			byte[] packet = new byte[1024];
			while (spRcvBuf.GetItemNumber() != 0U && spRcvBuf.Read(ref val, 0U))
			{
				if (val == 252)
				{
					if (spRcvBuf.GetItemNumber() < 4U)
					{
						return false;
					}
					spRcvBuf.Read(ref packet, 0U, 4);
					// The total size is the payload length plus 7 framing bytes: with bytes 2 and
					// 3 equal to 0 and 3, the frame is 10 bytes, byte 9 must be 247 and bytes 7
					// and 8 hold the CRC.
					int packetLength = (int)packet[2] * 256 + (int)packet[3] + 7;
					// A length past the 1024-byte packet buffer is no real frame: this 252 is
					// dropped and the scan goes on.
					if (packetLength > 1024)
					{
						spRcvBuf.Get(ref val);
						continue;
					}
					if ((long)(ulong)spRcvBuf.GetItemNumber() < (long)packetLength)
					{
						return false;
					}
					spRcvBuf.Read(ref val, (uint)(packetLength - 1));
					// No 247 at the computed end means this 252 did not start a frame; only that
					// byte is dropped, so a real start marker inside the bytes is still found.
					if (val != 247)
					{
						spRcvBuf.Get(ref val);
					}
					else
					{
						packet = new byte[packetLength];
						// The frame is taken out of the buffer before the CRC check, so a frame
						// with a bad CRC is discarded and the loop goes on with the bytes after
						// it.
						spRcvBuf.Get(packet, (uint)packetLength);
						ushort receivedCrc = (ushort)((int)packet[packetLength - 3] * 256 + (int)packet[packetLength - 2]);
						// The CRC covers bytes 1 up to the CRC itself: for a 10-byte frame that is
						// bytes 1 to 6, six bytes, matching what sendCommData feeds Calcrc16.
						byte[] crcData = new byte[packetLength - 4];
						Array.Copy(packet, 1, crcData, 0, packetLength - 4);
						ushort calculatedCrc = Calcrc16(crcData, packetLength - 4);
						if (receivedCrc == calculatedCrc)
						{
							listReceivedPackages.Add(packet);
							return true;
						}
					}
				}
				else
				{
					spRcvBuf.Get(ref val);
				}
			}
			return false;
		}

		/// <summary>
		/// Always removes the oldest received frame when there is one, so the while loops in
		/// tickTimer_Tick that call it end. An acknowledgement returns true; any other frame is
		/// moved to listReceivedCmdPackages for procReceivedCmd and returns false. With no frames,
		/// bufCmd is 16 zero bytes.
		/// </summary>
		private bool checkAckPackage(out byte[] bufCmd)
		{
			bool result = false;
			if (listReceivedPackages.Count > 0)
			{
				bufCmd = listReceivedPackages[0];
				if ((bufCmd[1] & 128) == 128)
				{
					result = true;
					for (int i = 0; i < listSendedPackages.Count; i++)
					{
						byte[] sentPacket = listSendedPackages[i];
						// Only the low seven bits are compared, since the acknowledgement sets bit
						// 7 on the sequence number of the frame it answers.
						if ((byte)((int)sentPacket[1] & 127) == (byte)((int)bufCmd[1] & 127))
						{
							// RemoveAt shifts the next item into index i, so i steps back to
							// check it too.
							listSendedPackages.RemoveAt(i--);
						}
					}
				}
				else
				{
					listReceivedCmdPackages.Add(bufCmd);
				}
				listReceivedPackages.RemoveAt(0);
			}
			else
			{
				bufCmd = new byte[16];
			}
			return result;
		}

		/// <summary>
		/// Drains up to HI_CUT_STEP received frames so acknowledgements are applied first, then
		/// handles only the oldest unacknowledged frame. A frame whose byte 6 is 1 is dropped
		/// instead of sent again; any other is written again with its original sequence number.
		/// Returns how many frames still wait.
		/// </summary>
		private int checkResendCmd()
		{
			for (int i = 0; i < HI_CUT_STEP; i++)
			{
				byte[] ackPacket;
				checkAckPackage(out ackPacket);
			}
			if (listSendedPackages.Count > 0)
			{
				byte[] packet = listSendedPackages[0];
				if (packet[6] == 1)
				{
					listSendedPackages.RemoveAt(0);
				}
				else
				{
					comm.Write(packet, 0, packet.Length);
				}
			}
			return listSendedPackages.Count;
		}

		/// <summary>
		/// Handles one device command per call, the oldest one; only the value 1 at byte 5 leads to
		/// work, in cmdMisc.
		/// </summary>
		private void procReceivedCmd()
		{
			if (listReceivedCmdPackages.Count == 0)
			{
				return;
			}
			byte[] package = listReceivedCmdPackages[0];
			// Tracks the device's sequence number for sendResponseData, which echoes the number
			// of the command it answers.
			if (package[1] != commReceivedSerialNumber)
			{
				commReceivedSerialNumber = package[1];
			}
			listReceivedCmdPackages.RemoveAt(0);
			switch (package[5])
			{
			case 1:
				cmdMisc(package);
				break;
			case 2:
				break;
			case 3:
				break;
			case 4:
				break;
			case 5:
				break;
			case 6:
				break;
			case 7:
				break;
			case 8:
				break;
			default:
				break;
			}
		}

		/// <summary>
		/// Wraps count payload bytes in a frame of count + 7 bytes and writes it. When the port is
		/// closed while a session is active, the error box is shown once, because bUsbError latches
		/// until a send on an open port clears it, and the state falls back to idle.
		/// </summary>
		private void sendCommData(byte[] bufCMD, int count)
		{
			byte[] packet = new byte[count + 7];
			if (commClosing)
			{
				return;
			}
			if (!comm.IsOpen)
			{
				if (myStatus != Form1.MyStatus.idle)
				{
					if (bUsbError)
					{
						return;
					}
					bUsbError = true;
					if (radioButtonEN.Checked)
					{
						MessageBox.Show("Device connection error!\r\nPlease re-connect the USB cable.", "Notice");
					}
					else
					{
						MessageBox.Show("设备连接出错!\r\n请重新连接好USB线.", "错误");
					}
					buttonConnectOff.Enabled = false;
					buttonConnectOn.Enabled = true;
					myStatus = Form1.MyStatus.idle;
				}
				return;
			}
			else
			{
				if (bDisableSendComm)
				{
					return;
				}
				bUsbError = false;
				int pos = 0;
				packet[pos++] = 252;
				// Sequence numbers use seven bits so bit 7 stays free for the acknowledgement
				// flag.
				packet[pos++] = (byte)(commSendSerialNumber & 127);
				packet[pos++] = (byte)(count >> 8);
				packet[pos++] = (byte)(count & 255);
				for (int i = 0; i < count; i++)
				{
					packet[pos++] = bufCMD[i];
				}
				byte[] crcData = new byte[count + 3];
				for (int j = 0; j < count + 3; j++)
				{
					crcData[j] = packet[j + 1];
				}
				ushort crc = Calcrc16(crcData, count + 3);
				packet[pos++] = (byte)(crc >> 8);
				packet[pos++] = (byte)(crc & 255);
				packet[pos] = 247;
				// The number wraps within seven bits: after 127 the next frame gets 0.
				commSendSerialNumber = (byte)((int)(commSendSerialNumber + 1) & 127);
				// Waits until the 8192-byte write buffer set in InitComm has room for the whole
				// frame.
				while (8192 - comm.BytesToWrite < count + 7)
				{
				}
				// A frame is skipped when it repeats the last waiting one. Frames whose byte 6 is
				// 1 are never skipped; checkResendCmd drops such frames instead of sending them
				// again. The sequence number has already advanced for a skipped frame.
				if (listSendedPackages.Count > 0 && packet[6] != 1)
				{
					byte[] lastPacket = listSendedPackages[listSendedPackages.Count - 1];
					// Length and payload are compared, as checkUsbCmdPacket does for USB frames;
					// the sequence number and CRC differ between otherwise equal frames.
					if (checkUsbCmdPacket(ref lastPacket, ref packet))
					{
						return;
					}
				}
				try
				{
					comm.Write(packet, 0, count + 7);
				}
				catch (Exception ex)
				{
					MessageBox.Show("Write exception", ex.Message);
				}
				// The frame is queued for checkResendCmd even when Write threw, so it is sent
				// again on a later heartbeat.
				listSendedPackages.Add(packet);
				return;
			}
		}

		/// <summary>
		/// Answers a device command: the frame carries the sequence number last seen by
		/// procReceivedCmd with bit 7 set, so the device can match it. It is not queued in
		/// listSendedPackages, has no duplicate check and does not wait for buffer room.
		/// </summary>
		private void sendResponseData(byte[] bufAck, int count)
		{
			if (bCmdFromUsb) { sendUsbResponseData(bufAck, count); return; }
			byte[] packet = new byte[count + 7];
			if (commClosing)
			{
				return;
			}
			int pos = 0;
			packet[pos++] = 252;
			packet[pos++] = (byte)((int)commReceivedSerialNumber | 128);
			packet[pos++] = (byte)(count >> 8);
			packet[pos++] = (byte)(count & 255);
			for (int i = 0; i < count; i++)
			{
				packet[pos++] = bufAck[i];
			}
			byte[] crcData = new byte[count + 3];
			for (int j = 0; j < count + 3; j++)
			{
				crcData[j] = packet[j + 1];
			}
			ushort crc = Calcrc16(crcData, count + 3);
			packet[pos++] = (byte)(crc >> 8);
			packet[pos++] = (byte)(crc & 255);
			packet[pos] = 247;
			comm.Write(packet, 0, count + 7);
		}

		/// <summary>
		/// The handshake payload is 1, 1 and dat, so its answer is recognised in tickTimer_Tick by
		/// bytes 5 and 6 both being 1.
		/// </summary>
		private void sendCommHandshake(byte dat)
		{
			byte[] bufCMD = new byte[]
			{
				1,
				1,
				dat
			};
			sendCommData(bufCMD, bufCMD.Length);
		}

		private void sendCommGetModeData(byte mod)
		{
			byte[] header = new byte[]
			{
				1,
				19,
				0
			};
			// Values 0 to 10 and 240 are sent as given; any other mod is sent as 0. tickTimer_Tick
			// uses 240 for the request after mode 10.
			if (mod <= 10 || mod == 240)
			{
				header[2] = mod;
			}
			sendCommData(header, header.Length);
		}

		private void sendCommSetModeData(byte mod, StructUserData.StructUserDatas modeData)
		{
			byte[] header = new byte[]
			{
				1,
				20,
				0
			};
			// Here any mod above 10 is sent as 0; the struct bytes follow the three-byte header.
			if (mod <= 10)
			{
				header[2] = mod;
			}
			byte[] body = new byte[StructUserData.myConvert.getStructSize(modeData)];
			byte[] packet = new byte[header.Length + body.Length];
			StructUserData.myConvert.copyStructToBytes(ref body, modeData);
			header.CopyTo(packet, 0);
			body.CopyTo(packet, header.Length);
			sendCommData(packet, packet.Length);
		}

		/// <summary>
		/// mod is not used: the third header byte stays 0 for every call.
		/// </summary>
		private void sendCommSetSystemData(byte mod, StructUserData.SystemDatas sysDat)
		{
			byte[] header = new byte[]
			{
				1,
				22,
				0
			};
			byte[] body = new byte[StructUserData.myConvert.getStructSize(sysDat)];
			byte[] packet = new byte[header.Length + body.Length];
			StructUserData.myConvert.copyStructToBytes(ref body, sysDat);
			header.CopyTo(packet, 0);
			body.CopyTo(packet, header.Length);
			sendCommData(packet, packet.Length);
		}

		private void sendComm4Byte(Form1.MyCMD1 cmd1, Form1.MyCMD2 cmd2, int dat1, int dat2)
		{
			byte[] bufCMD = new byte[]
			{
				(byte)cmd1,
				(byte)cmd2,
				(byte)dat1,
				(byte)dat2
			};
			sendCommData(bufCMD, bufCMD.Length);
		}

		/// <summary>
		/// The double is cast straight to a byte, so a fraction is cut off: 3.7 goes out as 3.
		/// </summary>
		private void sendComm4Byte(Form1.MyCMD1 cmd1, Form1.MyCMD2 cmd2, int dat1, double dat2)
		{
			byte[] bufCMD = new byte[]
			{
				(byte)cmd1,
				(byte)cmd2,
				(byte)dat1,
				(byte)dat2
			};
			sendCommData(bufCMD, bufCMD.Length);
		}

		/// <summary>
		/// dat2 goes out as two big-endian bytes: 300 becomes 1 and 44.
		/// </summary>
		private void sendComm5Byte(Form1.MyCMD1 cmd1, Form1.MyCMD2 cmd2, int dat1, int dat2)
		{
			byte[] bufCMD = new byte[]
			{
				(byte)cmd1,
				(byte)cmd2,
				(byte)dat1,
				(byte)(dat2 >> 8),
				(byte)(dat2 & 255)
			};
			sendCommData(bufCMD, bufCMD.Length);
		}

		private void sendComm5Byte(Form1.MyCMD1 cmd1, Form1.MyCMD2 cmd2, int sig, int vol, int phase)
		{
			byte[] bufCMD = new byte[]
			{
				(byte)cmd1,
				(byte)cmd2,
				(byte)sig,
				(byte)vol,
				(byte)phase
			};
			sendCommData(bufCMD, bufCMD.Length);
		}

		private void sendComm5Byte(Form1.MyCMD1 cmd1, Form1.MyCMD2 cmd2, int sig, int index, byte var)
		{
			byte[] bufCMD = new byte[]
			{
				(byte)cmd1,
				(byte)cmd2,
				(byte)sig,
				(byte)index,
				var
			};
			sendCommData(bufCMD, bufCMD.Length);
		}

		/// <summary>
		/// Builds an eight-byte payload: val goes out as four big-endian bytes after sig and ind,
		/// for example 0x01020304 as 1, 2, 3, 4.
		/// </summary>
		private void sendComm5Byte(Form1.MyCMD1 cmd1, Form1.MyCMD2 cmd2, int sig, int ind, uint val)
		{
			byte[] bufCMD = new byte[]
			{
				(byte)cmd1,
				(byte)cmd2,
				(byte)sig,
				(byte)ind,
				(byte)(val >> 24),
				(byte)(val >> 16),
				(byte)(val >> 8),
				(byte)val
			};
			sendCommData(bufCMD, bufCMD.Length);
		}

		/// <summary>
		/// val goes out big-endian in two bytes, giving a six-byte payload.
		/// </summary>
		private void sendComm5Byte(Form1.MyCMD1 cmd1, Form1.MyCMD2 cmd2, int sig, int ind, ushort val)
		{
			byte[] bufCMD = new byte[]
			{
				(byte)cmd1,
				(byte)cmd2,
				(byte)sig,
				(byte)ind,
				(byte)(val >> 8),
				(byte)val
			};
			sendCommData(bufCMD, bufCMD.Length);
		}

		private void sendComm6Byte(Form1.MyCMD1 cmd1, Form1.MyCMD2 cmd2, int sig, int index, int vol, int phase)
		{
			byte[] bufCMD = new byte[]
			{
				(byte)cmd1,
				(byte)cmd2,
				(byte)sig,
				(byte)index,
				(byte)vol,
				(byte)phase
			};
			sendCommData(bufCMD, bufCMD.Length);
		}

		private void sendComm6Byte(Form1.MyCMD1 cmd1, Form1.MyCMD2 cmd2, int sig, byte mode, short freq)
		{
			byte[] bufCMD = new byte[]
			{
				(byte)cmd1,
				(byte)cmd2,
				(byte)sig,
				mode,
				(byte)(freq >> 8),
				(byte)freq
			};
			sendCommData(bufCMD, bufCMD.Length);
		}

		/// <summary>
		/// Builds an eight-byte payload, with sw and times each sent as two big-endian bytes.
		/// </summary>
		private void sendComm6Byte(Form1.MyCMD1 cmd1, Form1.MyCMD2 cmd2, int sig, int index, ushort sw, ushort times)
		{
			byte[] bufCMD = new byte[]
			{
				(byte)cmd1,
				(byte)cmd2,
				(byte)sig,
				(byte)index,
				(byte)(sw >> 8),
				(byte)sw,
				(byte)(times >> 8),
				(byte)times
			};
			sendCommData(bufCMD, bufCMD.Length);
		}

		private void sendCommTone(Form1.MyCMD1 cmd1, Form1.MyCMD2 cmd2, int sig, int ind, short val)
		{
			byte[] bufCMD = new byte[]
			{
				(byte)cmd1,
				(byte)cmd2,
				(byte)sig,
				(byte)ind,
				(byte)(val >> 8),
				(byte)val
			};
			sendCommData(bufCMD, bufCMD.Length);
		}

		private void sendComm5Byte(Form1.MyCMD1 cmd1, Form1.MyCMD2 cmd2, int sig, byte dat1, byte dat2)
		{
			byte[] bufCMD = new byte[]
			{
				(byte)cmd1,
				(byte)cmd2,
				(byte)sig,
				dat1,
				dat2
			};
			sendCommData(bufCMD, bufCMD.Length);
		}

		/// <summary>
		/// F, G and Q each go out as two big-endian bytes, giving an 11-byte payload with TYPE and
		/// OCT at the end.
		/// </summary>
		private void sendCommEq(Form1.MyCMD1 cmd1, Form1.MyCMD2 cmd2, int index, StructUserData.PEQ eq)
		{
			byte[] bufCMD = new byte[]
			{
				(byte)cmd1,
				(byte)cmd2,
				(byte)index,
				(byte)(eq.F >> 8),
				(byte)(eq.F & 255),
				(byte)(eq.G >> 8),
				(byte)(eq.G & 255),
				(byte)(eq.Q >> 8),
				(byte)(eq.Q & 255),
				(byte)eq.TYPE,
				eq.OCT
			};
			sendCommData(bufCMD, bufCMD.Length);
		}

		private void sendCommCmp(Form1.MyCMD1 cmd1, Form1.MyCMD2 cmd2, int index, StructUserData.Compressor cmp)
		{
			byte[] bufCMD = new byte[]
			{
				(byte)cmd1,
				(byte)cmd2,
				(byte)index,
				cmp.Threshold,
				cmp.Ratio,
				cmp.Release,
				cmp.ActTime
			};
			sendCommData(bufCMD, bufCMD.Length);
		}

		/// <summary>
		/// Setting scanPortTimer to -1 makes the next tick's increment reach 0, which is the tick
		/// that opens the next port.
		/// </summary>
		private void gotoScanNextPort(ref int indexer)
		{
			CloseSerialPort();
			scanPortTimer = -1;
			indexer++;
		}

		/// <summary>
		/// Each tick parses at most one new frame and runs at most one device command before the
		/// state step, so a reply sent in several reads is picked up over several ticks.
		/// </summary>
		private void tickTimer_Tick(object sender, EventArgs e)
		{
			if (myStatus != Form1.MyStatus.idle)
			{
				seekReceivedCmd();
				procReceivedCmd();
			}
			if (unlockAdvanceTimer >= 0)
			{
				unlockAdvanceTimer++;
			}
			switch (myStatus)
			{
			case Form1.MyStatus.keepConnect:
				while (listReceivedPackages.Count > 0)
				{
					byte[] ackPacket;
					if (checkAckPackage(out ackPacket) && ackPacket[5] == 1 && ackPacket[6] == 1 && (ackPacket[7] & 15) == 2)
					{
						statDelay = 0;
					}
				}
				int delay;
				// In keepConnect, a handshake reply with low nibble 2 resets statDelay. Without
				// replies, a heartbeat goes out at 200 ticks and again at 400; the port is closed at
				// 500 and opened again at 600.
				statDelay = (delay = statDelay + 1);
				if (delay == 200)
				{
					checkResendCmd();
					sendCommHandshake(18);
				}
				else if (statDelay == 400)
				{
					sendCommHandshake(18);
				}
				else if (statDelay == 500)
				{
					CloseSerialPort();
				}
				else if (statDelay == 600)
				{
					OpenSerialPort(scanPortIndexer);
					statDelay = 0;
				}
				break;
			case Form1.MyStatus.scanPort:
				// -1 starts a scan: InitComm fills the port list, then gotoScanNextPort moves to
				// index 0.
				if (scanPortIndexer == -1)
				{
					InitComm();
					gotoScanNextPort(ref scanPortIndexer);
				}
				else if (scanPortIndexer < comboPortName.Items.Count)
				{
					scanPortTimer++;
					// Tick 0 opens the port and sends the handshake; ticks 1 to 199 wait for its
					// answer; at tick 200 the scan moves on to the next port.
					if (scanPortTimer == 0)
					{
						if (OpenSerialPort(scanPortIndexer))
						{
							frmConnect.displayConnectStatus("扫描串口" + comboPortName.Items[scanPortIndexer]);
							frmConnect.setProgressBarValue(scanPortIndexer + 1, comboPortName.Items.Count + 11);
							sendCommHandshake(17);
						}
						else
						{
							gotoScanNextPort(ref scanPortIndexer);
						}
					}
					else if (scanPortTimer < 200)
					{
						while (listReceivedPackages.Count > 0)
						{
							byte[] ackPacket;
							if (checkAckPackage(out ackPacket) && ackPacket[5] == 1 && ackPacket[6] == 1 && (ackPacket[7] & 15) == 1)
							{
								// The low nibble of byte 7 must be 1 and the high nibble is kept:
								// 0x31 passes and gives ModelVersion 3.
								ModelVersion = (byte)(ackPacket[7] >> 4);
								myStatus = Form1.MyStatus.getModeData;
								getModeDataIndex = 0;
								statDelay = 0;
								frmConnect.displayConnectStatus(comm.PortName + "已连接设备,正在获取参数...");
								frmConnect.setProgressBarValue(comboPortName.Items.Count, comboPortName.Items.Count + comboCurrentMode.Items.Count + 3);
							}
						}
						// This break leaves the case early, so the button update below runs only
						// on the tick that opens a port or moves on.
						break;
					}
					else
					{
						gotoScanNextPort(ref scanPortIndexer);
					}
					buttonConnectOn.Enabled = false;
					buttonConnectOff.Enabled = true;
				}
				else
				{
					myStatus = Form1.MyStatus.idle;
					statDelay = 0;
					frmConnect.displayConnectStatus("未发现设备,请检查数据线是否连接好!");
					buttonConnectOn.Enabled = true;
					buttonConnectOff.Enabled = false;
				}
				break;
			case Form1.MyStatus.getModeData:
				statDelay++;
				if (statDelay == 1)
				{
					// Indexes 0 to 10 are read as modes; index 11 is the request sent as 240, and
					// its answer fills defaultUserData.
					if (getModeDataIndex == 11)
					{
						sendCommGetModeData(240);
						frmConnect.displayConnectStatus("正在获取默认参数...");
					}
					else
					{
						sendCommGetModeData(getModeDataIndex);
						frmConnect.displayConnectStatus("正在获取模式参数..." + getModeDataIndex);
					}
				}
				else if (statDelay < MIN_MUSIC_HI_CUT)
				{
					while (listReceivedPackages.Count > 0)
					{
						byte[] ackPacket;
						if (checkAckPackage(out ackPacket))
						{
							// A reply counts only when byte 7 names the mode just asked for, so
							// late answers to an earlier request are ignored.
							if (ackPacket[5] == 1 && ackPacket[6] == 19 && ackPacket[7] == ((getModeDataIndex == 11) ? 240 : getModeDataIndex))
							{
								int structSize = StructUserData.myConvert.getStructSize(defUserData);
								byte[] modeBytes = new byte[structSize];
								// The struct bytes start at index 8, right after the three payload
								// bytes that identify the reply.
								Array.Copy(ackPacket, 8, modeBytes, 0, structSize);
								StructUserData.StructUserDatas modeData = default(StructUserData.StructUserDatas);
								StructUserData.myConvert.copyBytesToStruct(ref modeData, modeBytes);
								if (getModeDataIndex == 11)
								{
									defaultUserData = modeData;
								}
								else
								{
									arrUserData[(int)getModeDataIndex] = modeData;
								}
								// Raising the index to 12 ends this phase; statDelay back at 0
								// makes the next tick send the next request.
								if ((getModeDataIndex += 1) > 11)
								{
									myStatus = Form1.MyStatus.getSystemData;
								}
								statDelay = 0;
								frmConnect.setProgressBarValue((int)getModeDataIndex, 11);
							}
						}
					}
				}
				else
				{
					// No answer in time: the scan goes on with the next port.
					gotoScanNextPort(ref scanPortIndexer);
					myStatus = Form1.MyStatus.scanPort;
				}
				break;
			case Form1.MyStatus.getSystemData:
				// Same pattern as the mode phase: tick 1 sends the request, later ticks look for
				// the reply, and tick 400 shows the timeout message.
				statDelay++;
				if (statDelay == 1)
				{
					sendComm4Byte(Form1.MyCMD1.SYSTEM_MAIN, Form1.MyCMD2.SYSTEM_PARAM_READ, 1, 0);
					frmConnect.displayConnectStatus("正在获取系统参数...");
				}
				else if (statDelay < 400)
				{
					while (listReceivedPackages.Count > 0)
					{
						byte[] ackPacket;
						if (checkAckPackage(out ackPacket) && ackPacket[5] == 1 && ackPacket[6] == 21 && ackPacket[7] == 0)
						{
							int structSize = StructUserData.myConvert.getStructSize(systemData);
							byte[] systemBytes = new byte[structSize];
							Array.Copy(ackPacket, 8, systemBytes, 0, structSize);
							StructUserData.SystemDatas systemDatas = default(StructUserData.SystemDatas);
							StructUserData.myConvert.copyBytesToStruct(ref systemDatas, systemBytes);
							systemData = systemDatas;
							// getModeDataIndex keeps counting past 11 here and in the next phase
							// to move the progress bar on.
							getModeDataIndex += 1;
							frmConnect.setProgressBarValue((int)getModeDataIndex);
							myStatus = Form1.MyStatus.getPasswordData;
							statDelay = 0;
						}
					}
				}
				else if (statDelay == 400 && radioButtonEN.Checked)
				{
					MessageBox.Show("Get system parameter timeout error.", "Notice");
				}
				else if (statDelay == 400)
				{
					MessageBox.Show("获取系统参数超时出错");
				}
				break;
			case Form1.MyStatus.getPasswordData:
				statDelay++;
				if (statDelay == 1)
				{
					sendComm4Byte(Form1.MyCMD1.SYSTEM_MAIN, Form1.MyCMD2.SYSTEM_PARAM_PWD_READ, 1, 0);
					frmConnect.displayConnectStatus("正在获取参数...");
				}
				else if (statDelay < 400)
				{
					while (listReceivedPackages.Count > 0)
					{
						byte[] ackPacket;
						if (checkAckPackage(out ackPacket) && ackPacket[5] == 1 && ackPacket[6] == 26 && ackPacket[7] == 0)
						{
							int structSize = StructUserData.myConvert.getStructSize(pwdData);
							byte[] passwordBytes = new byte[structSize];
							Array.Copy(ackPacket, 8, passwordBytes, 0, structSize);
							StructUserData.PasswordDatas passwordDatas = default(StructUserData.PasswordDatas);
							StructUserData.myConvert.copyBytesToStruct(ref passwordDatas, passwordBytes);
							pwdData = passwordDatas;
							getModeDataIndex += 1;
							frmConnect.setProgressBarValue((int)getModeDataIndex);
							myStatus = Form1.MyStatus.getRealVol;
							statDelay = 0;
						}
					}
				}
				else if (statDelay == 400 && radioButtonEN.Checked)
				{
					MessageBox.Show("Get parameter timeout error.", "Notice");
				}
				else if (statDelay == 400)
				{
					MessageBox.Show("获取参数超时出错");
				}
				break;
			case Form1.MyStatus.getRealVol:
				statDelay++;
				if (statDelay == 1)
				{
					sendComm4Byte(Form1.MyCMD1.SYSTEM_MAIN, Form1.MyCMD2.SYSTEM_CURRENT_VOL, 1, 0);
					frmConnect.displayConnectStatus("正在获取实时音量参数...");
				}
				else if (statDelay < 400)
				{
					while (listReceivedPackages.Count > 0)
					{
						byte[] ackPacket;
						if (checkAckPackage(out ackPacket) && ackPacket[5] == 1 && ackPacket[6] == 23 && ackPacket[7] == 0)
						{
							// Bytes 8, 9 and 10 carry the music, microphone and effect mute flags,
							// 1 meaning muted.
							bMuteMusic = (ackPacket[8] == 1);
							bMuteMic = (ackPacket[9] == 1);
							bMuteEff = (ackPacket[10] == 1);
							checkMute.Checked = (ackPacket[INDEX_MIC_HICUT] != 0);
							// The screen shows the mode that systemData.Mode selects, so system
							// data must have been read before this step.
							RefreshAllParameter(arrUserData[(int)systemData.Mode], systemData);
							myStatus = Form1.MyStatus.keepConnect;
							new Form1.myMsgShow("获取全部参数成功", 2);
						}
					}
				}
				else if (statDelay == 400)
				{
					MessageBox.Show("获取当前音量值超时出错");
				}
				break;
			case Form1.MyStatus.downloadModeData:
				statDelay++;
				if (statDelay == 1)
				{
					// Modes 0 to 10 are sent one per acknowledgement; index 11 sends the system
					// data instead.
					if (setModeDataIndex <= 10)
					{
						sendCommSetModeData(setModeDataIndex, downloadModeData[(int)setModeDataIndex]);
					}
					else
					{
						sendCommSetSystemData(10, downloadSystemData);
					}
				}
				else if (statDelay < 400)
				{
					while (listReceivedPackages.Count > 0)
					{
						byte[] ackPacket;
						if (checkAckPackage(out ackPacket))
						{
							if (ackPacket[5] == 1 && ackPacket[6] == 20 && ackPacket[7] == setModeDataIndex)
							{
								setModeDataIndex += 1;
								progressBarDownLoad.Value = (int)setModeDataIndex;
								statDelay = 0;
							}
							else if (ackPacket[5] == 1 && ackPacket[6] == 22)
							{
								// Local data are replaced only after the system data is
								// acknowledged, so a failed or timed-out download leaves
								// arrUserData and systemData as they were.
								if (setModeDataIndex >= 11)
								{
									systemData = downloadSystemData;
									Array.Copy(downloadModeData, arrUserData, arrUserData.Length);
									RefreshAllParameter(arrUserData[(int)systemData.Mode], systemData);
									myStatus = Form1.MyStatus.keepConnect;
									string message = "下载参数成功";
									MessageBox.Show(message, "提示");
								}
							}
							else
							{
								MessageBox.Show("下载参数出错", "错误");
							}
						}
						else
						{
							string message = string.Format("收到设备命令:CMD1={0},CMD2={1}", ackPacket[5], ackPacket[6]);
							MessageBox.Show(message, "提示");
						}
					}
				}
				else
				{
					myStatus = Form1.MyStatus.keepConnect;
					MessageBox.Show("下载参数超时出错", "错误");
				}
				break;
			case Form1.MyStatus.copyModeData:
				statDelay++;
				// This state sends nothing on its own; it waits for a reply of type 20 whose byte
				// 7 equals setModeDataIndex.
				if (statDelay < 400)
				{
					while (listReceivedPackages.Count > 0)
					{
						byte[] ackPacket;
						if (checkAckPackage(out ackPacket))
						{
							if (ackPacket[5] == 1 && ackPacket[6] == 20 && ackPacket[7] == setModeDataIndex)
							{
								myStatus = Form1.MyStatus.keepConnect;
								statDelay = 0;
								string message = "复制参数到: ";
								message = message + this.comboCopyToMode.SelectedItem.ToString() + " 成功";
								MessageBox.Show(message, "提示");
							}
							else
							{
								string message = "复制参数到: ";
								message = message + this.comboCopyToMode.SelectedItem.ToString() + " 出错";
								MessageBox.Show(message, "错误");
							}
						}
						else
						{
							string message = string.Format("收到设备命令:CMD1={0},CMD2={1}", ackPacket[5], ackPacket[6]);
							MessageBox.Show(message, "提示");
						}
					}
				}
				else
				{
					myStatus = Form1.MyStatus.keepConnect;
					string timeoutMessage = "复制参数到: ";
					timeoutMessage = timeoutMessage + this.comboCopyToMode.SelectedItem.ToString() + " 超时";
					MessageBox.Show(timeoutMessage, "错误");
				}
				break;
			}
		}

		/// <summary>
		/// Sends the select command and redraws only when the chosen index differs from
		/// systemData.Mode; gotoUserMode relies on this.
		/// </summary>
		private void comboCurrentMode_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.bDisableSendComm)
			{
				return;
			}
			if (this.systemData.Mode != (byte)this.comboCurrentMode.SelectedIndex)
			{
				this.systemData.Mode = (byte)this.comboCurrentMode.SelectedIndex;
				this.sendUsbComm4Para(Form1.MyCMD1.SYSTEM_MAIN, Form1.MyCMD2.SYSTEM_SELECT, 1, (int)this.systemData.Mode);
				this.RefreshAllParameter(this.arrUserData[(int)this.systemData.Mode], this.systemData);
			}
		}

		/// <summary>
		/// Mode is set to 0 before the combo changes, so if the combo was on another mode, its
		/// handler sees no difference and sends no select command.
		/// </summary>
		private void gotoUserMode(StructUserData.StructUserDatas modData)
		{
			this.arrUserData[0] = modData;
			this.systemData.Mode = 0;
			this.comboCurrentMode.SelectedIndex = 0;
		}

		/// <summary>
		/// The volume is held at the maximum slider's value. Setting numMusicVol here runs
		/// numMusicVol_ValueChanged, which stores and sends the new volume, so this handler's own
		/// check then finds no change and the command goes out once.
		/// </summary>
		private void mediaSliderMusicVol_ValueChanged(object sender, EventArgs e)
		{
			if (this.mediaSliderMusicVol.Value > this.mediaSliderMusicMaxVol.Value)
			{
				this.mediaSliderMusicVol.Value = this.mediaSliderMusicMaxVol.Value;
			}
			if (this.numMusicVol.Value != (decimal)this.mediaSliderMusicVol.Value)
			{
				this.numMusicVol.Value = (decimal)this.mediaSliderMusicVol.Value;
			}
			if (this.systemData.musicVol != this.mediaSliderMusicVol.Value)
			{
				this.systemData.musicVol = (byte)this.mediaSliderMusicVol.Value;
				this.sendUsbComm4Para(Form1.MyCMD1.SYSTEM_MAIN, Form1.MyCMD2.SYSTEM_MUSIC_VOL_SET, 1, (int)this.systemData.musicVol);
			}
		}

		private void numMusicVol_ValueChanged(object sender, EventArgs e)
		{
			// The decimal is cut to an int, so 12.6 becomes 12.
			int vol = (int)this.numMusicVol.Value;
			if (this.mediaSliderMusicVol.Value != (double)vol)
			{
				this.mediaSliderMusicVol.Value = (double)vol;
				vol = (int)this.numMusicVol.Value;	// the slider holds it under the maximum
			}
			if (this.systemData.musicVol != vol)
			{
				this.systemData.musicVol = (byte)vol;
				this.sendUsbComm4Para(Form1.MyCMD1.SYSTEM_MAIN, Form1.MyCMD2.SYSTEM_MUSIC_VOL_SET, 1, (int)this.systemData.musicVol);
			}
		}

		/// <summary>
		/// The second data byte 2 selects mute; 1 mutes and 0 unmutes, and the button turns red
		/// while muted.
		/// </summary>
		private void buttonMusicMute_Click(object sender, EventArgs e)
		{
			if (this.bMuteMusic)
			{
				this.buttonMusicMute.BackColor = Color.YellowGreen;
				this.bMuteMusic = false;
				this.sendUsbComm4Para(Form1.MyCMD1.SYSTEM_MAIN, Form1.MyCMD2.SYSTEM_MUSIC_VOL_SET, 2, 0);
			}
			else
			{
				this.buttonMusicMute.BackColor = Color.Red;
				this.bMuteMusic = true;
				this.sendUsbComm4Para(Form1.MyCMD1.SYSTEM_MAIN, Form1.MyCMD2.SYSTEM_MUSIC_VOL_SET, 2, 1);
			}
		}

		private void mediaSliderMicVol_ValueChanged(object sender, EventArgs e)
		{
			if (this.mediaSliderMicVol.Value > this.mediaSliderMicMaxVol.Value)
			{
				this.mediaSliderMicVol.Value = this.mediaSliderMicMaxVol.Value;
			}
			// Unlike the music slider, the check is against the number box, so micVol is stored
			// and sent only when the box and slider disagree.
			if ((int)this.numMicVol.Value != this.mediaSliderMicVol.Value)
			{
				this.systemData.micVol = (byte)this.mediaSliderMicVol.Value;
				this.numMicVol.Value = (decimal)this.mediaSliderMicVol.Value;
				this.sendUsbComm4Para(Form1.MyCMD1.SYSTEM_MAIN, Form1.MyCMD2.SYSTEM_MIC_VOL_SET, 1, (int)this.systemData.micVol);
			}
		}

		/// <summary>
		/// micVol is stored and sent only when the slider still differs from the box.
		/// </summary>
		private void numMicVol_ValueChanged(object sender, EventArgs e)
		{
			int vol = (int)this.numMicVol.Value;
			if (this.mediaSliderMicVol.Value != (double)vol)
			{
				this.systemData.micVol = (byte)vol;
				this.mediaSliderMicVol.Value = (double)vol;
				this.sendUsbComm4Para(Form1.MyCMD1.SYSTEM_MAIN, Form1.MyCMD2.SYSTEM_MIC_VOL_SET, 1, (int)this.systemData.micVol);
			}
		}

		private void buttonMicMute_Click(object sender, EventArgs e)
		{
			if (this.bMuteMic)
			{
				this.buttonMicMute.BackColor = Color.YellowGreen;
				this.bMuteMic = false;
				this.sendUsbComm4Para(Form1.MyCMD1.SYSTEM_MAIN, Form1.MyCMD2.SYSTEM_MIC_VOL_SET, 2, 0);
			}
			else
			{
				this.buttonMicMute.BackColor = Color.Red;
				this.bMuteMic = true;
				this.sendUsbComm4Para(Form1.MyCMD1.SYSTEM_MAIN, Form1.MyCMD2.SYSTEM_MIC_VOL_SET, 2, 1);
			}
		}
	}
}
