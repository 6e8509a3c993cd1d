/*
 * Runs the USB HID link to the device as a state machine driven by timer ticks, and builds and
 * parses the framed packets it exchanges. Raw frames in listUsbRxPacket are checked for the 0xFC
 * start byte, the 0xF7 end byte and a CRC16, then moved to listUsbReceivedPackages.
 * checkUsbAckPackage splits them two ways: acknowledgements clear matching entries from
 * listUsbWaitAckPackages, and device-initiated commands are queued for procUsbReceivedCmd.
 * tickUsbTimer_Tick switches on myUsbStatusAPP and uses the shared tick counter statUsbDelay to
 * run the handshake, a read of every parameter block, factory reset, download and copy flows. The
 * send helpers pack payloads big-endian and pass them to sendUsbCommData, which frames them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Text;

namespace KtvContrlV3
{
	public partial class Form1 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Each tick first moves at most one validated frame and one device command forward, then
		/// advances myUsbStatusAPP. statUsbDelay counts ticks inside the current state and is set
		/// back to 0 whenever a step finishes, so states that send do so on the tick where it
		/// becomes 1.
		/// </summary>
		private void tickUsbTimer_Tick(object sender, System.EventArgs e)
		{
		    // Same guard as buttonConnect_Click: nothing runs while bUsbStatusAPP is false.
		    if (!bUsbStatusAPP) return;
		    
			// While idle, no frames are pulled, so listUsbRxPacket is left untouched.
			if (myUsbStatusAPP != MyUsbStatus.StatIdle) {
				seekUsbReceivedCmd();	// 查找接收到端口的有效命令
				procUsbReceivedCmd();	// 命令应答包入队
			}

			// A negative value keeps this counter stopped; any value of 0 or more counts up by one
			// each tick.
			if (unlockAdvanceTimer >= 0) unlockAdvanceTimer++;

			switch (myUsbStatusAPP) {
				case MyUsbStatus.StatIdle:		// 未连接
					// The button is rewritten only when its colour differs, so repeated idle ticks
					// do not reset its text.
					if (System.Drawing.Color.Red != this.buttonConnect.BackColor)	// 无连接请求
					{
						this.buttonConnect.BackColor = System.Drawing.Color.Red;	// 标示未连接
						if (radioButtonEN.Checked)
							this.buttonConnect.Text = "USB Connected";
						else
							this.buttonConnect.Text = "USB 联机";
					}
					break;
				case MyUsbStatus.StatWaitSyncOK:	// 刚连接,发送同步命令
					// Handshake: SYN with dat1 1 and the word 5897, sent as bytes 23 and 9. The
					// state then moves at once to StatConnSuccess to wait for the echo.
					sendUsbComm4Para(MyCMD1.SYSTEM_CMD, MyCMD2.SYN, 1, (ushort)5897);
					statUsbDelay = 0;
					myUsbStatusAPP = MyUsbStatus.StatConnSuccess;
					DispUsbConnectForm();		// 打开联机窗体
					System.Threading.Thread.Sleep(HI_CUT_STEP);
					break;
				case MyUsbStatus.StatConnSuccess:		// 刚连接,是否正确连接
					// The window is 400 ticks. Every queued frame is inspected, and the expected
					// ack resets both mode indices and starts the read sequence from block 0.
					if ((++statUsbDelay) < 400)	// 连接时间
					{
						while (listUsbReceivedPackages.Count > 0) {
							byte[] rcBufCmd;
							// Bytes 5 and 6 of a frame hold cmd1 and cmd2, and data starts at byte
							// 7; for example, bytes 7=23 and 8=9 give 23<<8|9 = 5897.
							if (checkUsbAckPackage(out rcBufCmd) && (rcBufCmd[5] == 1) && (rcBufCmd[6] == 1) && ((rcBufCmd[7] << 8 | rcBufCmd[8]) == 5897)) {
								statUsbDelay = 0;
								getUsbModeDataIndex = 0;
								setUsbModeDataIndex = 0;
								myUsbStatusAPP = MyUsbStatus.getModeData;	// 获取模式参数,进入连接状态
							}
						}
					} else if (statUsbDelay == 400)	// 连接超时
					{
						// On the tick the count reaches 400, the HID link is closed and the state
						// goes back to idle.
						CloseHid();
						buttonConnect.BackColor = Color.Red;		// 标示未连接
						if (radioButtonEN.Checked)
							this.buttonConnect.Text = "USB Connected";
						else
							this.buttonConnect.Text = "USB 联机";
						myUsbStatusAPP = MyUsbStatus.StatIdle;		// 空闲
					}
					break;
				// Steady state. While any sent command still waits for its ack, one received frame
				// is matched per tick and statUsbDelay counts the waiting ticks. The error box
				// appears once, on the tick the count equals 6000.
				case MyUsbStatus.keepConnect:
					if (listUsbWaitAckPackages.Count > 0) {
						byte[] rcBufCmd;
						checkUsbAckPackage(out rcBufCmd);
						// This line is logged on the tick that removes the last pending ack.
						if (listUsbWaitAckPackages.Count == 0) textUsbMsg.AppendText("全部命令成功发送完毕\r\n");
						statUsbDelay++;
						if (statUsbDelay == 6000) {
							if (radioButtonEN.Checked)
								MessageBox.Show("Communication error", "Error");
							else
								MessageBox.Show("设备通讯错误");
						}
					} else {
						// The wait counter restarts whenever nothing is pending, so 6000 measures
						// one unbroken wait.
						statUsbDelay = 0;
						checkUsbAckPackage(out _);	// passes the device's commands on to procUsbReceivedCmd
					}
					break;
				// Checks one received frame per tick for the reset ack (cmd1 1, cmd2 18). On
				// success it fills the bar and rereads every parameter from mode 0; on a miss the
				// bar moves one step.
				case MyUsbStatus.StatWaitReset:
					statUsbDelay++;
					if (statUsbDelay < 400) {
						byte[] rcBufCmd;
						if (checkUsbAckPackage(out rcBufCmd) && (rcBufCmd[5] == 1) && (rcBufCmd[6] == 18)) {
							progressResetData.Value = progressResetData.Maximum;
							myUsbStatusAPP = MyUsbStatus.getModeData;
							getUsbModeDataIndex = 0;
							statUsbDelay = 0;
							if (radioButtonEN.Checked)
								new myMsgShow("Recovery successful, re-read the parameters!", 1);
							else
								new myMsgShow("恢复成功,重新读取参数", 1);
						} else {
							progressResetData.Value += 1;
						}
					} else {
						// After 400 ticks without the ack, the state returns to keepConnect
						// without a retry.
						myUsbStatusAPP = MyUsbStatus.keepConnect;
						if (radioButtonEN.Checked)
							MessageBox.Show("Restore factory parameters error, please try again!", "Error");
						else
							MessageBox.Show("恢复出厂参数出错,请重试!");
					}
					break;
				// Same ack test, but with a 4000-tick window, and every queued frame is drained
				// each tick.
				case MyUsbStatus.ResetModeData:// 设备重置等待
					statUsbDelay++;
					if (statUsbDelay < 4000) {
						// The bar is capped at Maximum-2, so it only reaches full on a confirmed
						// reset.
						if (progressResetData.Value < progressResetData.Maximum - 2) progressResetData.Value += 1;
						while (listUsbReceivedPackages.Count > 0) {
							byte[] rcBufCmd;
							if (checkUsbAckPackage(out rcBufCmd) && (rcBufCmd[5] == 1) && (rcBufCmd[6] == 18)) {
								progressResetData.Value = progressResetData.Maximum;
								myUsbStatusAPP = MyUsbStatus.getModeData;
								getUsbModeDataIndex = 0;
								statUsbDelay = 0;
								if (radioButtonEN.Checked)
									new myMsgShow("Recovery successful, re-read the parameters!", 1);
								else
									new myMsgShow("恢复成功,重新读取参数", 1);
							}
						}
					} else {
						myUsbStatusAPP = MyUsbStatus.keepConnect;
						if (radioButtonEN.Checked)
							MessageBox.Show("Restore factory parameters error, please try again!");
						else
							MessageBox.Show("恢复出厂参数出错,请重试!");
					}
					break;
				// Index 0–10 requests that mode's block; index 11 requests block 240, which is
				// stored as defaultUserData. The request goes out on tick 1, and replies are
				// matched from tick 2 to 399.
				case MyUsbStatus.getModeData:
					statUsbDelay++;
					if (statUsbDelay == 1) {
						if (getUsbModeDataIndex == 11) {
							sendUsbCommGetModeData(240);
							if (bLanguageEN)
								frmConnect.displayConnectStatus("Getting Default Parameters ...");
							else
								frmConnect.displayConnectStatus("正在获取默认参数...");
						} else {
							sendUsbCommGetModeData(getUsbModeDataIndex);
							if (bLanguageEN)
								frmConnect.displayConnectStatus("Getting Mode Parameters ..." + getUsbModeDataIndex);
							else
								frmConnect.displayConnectStatus("正在获取模式参数..." + getUsbModeDataIndex);
						}
						// Pauses the calling thread for HI_CUT_STEP milliseconds right after the
						// request.
						System.Threading.Thread.Sleep(HI_CUT_STEP);
					} else if (statUsbDelay < 400) {
						while (listUsbReceivedPackages.Count > 0) {
							byte[] rcBufCmd;
							if (checkUsbAckPackage(out rcBufCmd)) {
								// A reply must carry cmd2 19 and echo the requested block in byte
								// 7; at index 11 that is 240. Replies for any other block are
								// consumed and dropped.
								if ((rcBufCmd[5] == 1) && (rcBufCmd[6] == 19) && (rcBufCmd[7] == ((getUsbModeDataIndex == 11) ? 240 : getUsbModeDataIndex))) {
									int s1 = StructUserData.myConvert.getStructSize(defaultUserData);
									// A reply shorter than the struct is skipped, and the state
									// keeps waiting for another.
									if (rcBufCmd.Length < 8 + s1) continue;
									byte[] data = new byte[s1];
									// The struct bytes start at byte 8, right after the block
									// number, and run for s1 bytes.
									Array.Copy(rcBufCmd, 8, data, 0, s1);
									StructUserData.StructUserDatas s = new StructUserData.StructUserDatas();
									StructUserData.myConvert.copyBytesToStruct(ref s, data);
									if (getUsbModeDataIndex == 11)
										defaultUserData = s;
									else
										arrUserData[getUsbModeDataIndex] = s;
									// After the defaults block at index 11, the index becomes 12
									// and reading moves on to system data. Setting statUsbDelay to
									// 0 makes the next tick send the next request.
									if ((++getUsbModeDataIndex) > 11) myUsbStatusAPP = MyUsbStatus.getSystemData;
									statUsbDelay = 0;
									frmConnect.setProgressBarValue(getUsbModeDataIndex, 11);
								}
							}
						}
					}
					break;
				case MyUsbStatus.getSystemData:	// 读取系统参数
					statUsbDelay++;
					if (statUsbDelay == 1) {
						// Requests the system block; the reply must be cmd2 21 with 1 in byte 7.
						sendUsbComm4Para(MyCMD1.SYSTEM_CMD, MyCMD2.GET_SYSTEM_DATA, (byte)0x01, (byte)2);
						if (bLanguageEN)
							frmConnect.displayConnectStatus("Getting System Parameters ...");
						else
							frmConnect.displayConnectStatus("正在获取系统参数...");
						System.Threading.Thread.Sleep(HI_CUT_STEP);
					} else if (statUsbDelay < 400) {
						while (listUsbReceivedPackages.Count > 0) {
							byte[] rcBufCmd;
							if (checkUsbAckPackage(out rcBufCmd) && (rcBufCmd[5] == 1) && (rcBufCmd[6] == 21) && (rcBufCmd[7] == 1)) {
								int s1 = StructUserData.myConvert.getStructSize(systemData);
								if (rcBufCmd.Length < 8 + s1) continue;
								byte[] data = new byte[s1];
								Array.Copy(rcBufCmd, 8, data, 0, s1);
								StructUserData.SystemDatas s = new StructUserData.SystemDatas();
								StructUserData.myConvert.copyBytesToStruct(ref s, data);
								// A system block whose Mode cannot index arrUserData is ignored,
								// because getRealVol later uses systemData.Mode as an index into
								// arrUserData.
								if ((s.Mode < 0) || (s.Mode >= arrUserData.Length)) continue;
								systemData = s;
								// getUsbModeDataIndex keeps counting past 12 here, purely as
								// progress for the connect window.
								getUsbModeDataIndex++;
								frmConnect.setProgressBarValue(getUsbModeDataIndex);
								myUsbStatusAPP = MyUsbStatus.getPasswordData;
								statUsbDelay = 0;
							}
						}
					} else if (statUsbDelay == 401) {
						if (radioButtonEN.Checked)
							MessageBox.Show("Get system parameter timeout error.");
						else
							MessageBox.Show("获取系统参数超时出错");
					}
					break;
				case MyUsbStatus.getPasswordData:	// 读取调试参数
					statUsbDelay++;
					if (statUsbDelay == 1) {
						// Requests the password block; the reply must be cmd2 26 with 1 in byte 7,
						// then reading moves to the live volume state.
						sendUsbComm4Para(MyCMD1.SYSTEM_CMD, MyCMD2.SET_GET_PWD, (byte)1, (byte)2);
						if (bLanguageEN)
							frmConnect.displayConnectStatus("Getting Limit Parameters ...");
						else
							frmConnect.displayConnectStatus("正在获取LIMIT参数...");
					} else if (statUsbDelay < 400) {
						while (listUsbReceivedPackages.Count > 0) {
							byte[] rcBufCmd;
							if (checkUsbAckPackage(out rcBufCmd) && (rcBufCmd[5] == 1) && (rcBufCmd[6] == 26) && (rcBufCmd[7] == 1)) {
								int s1 = StructUserData.myConvert.getStructSize(pwdData);
								if (rcBufCmd.Length < 8 + s1) continue;
								byte[] data = new byte[s1];
								Array.Copy(rcBufCmd, 8, data, 0, s1);
								StructUserData.PasswordDatas s = new StructUserData.PasswordDatas();
								StructUserData.myConvert.copyBytesToStruct(ref s, data);
								pwdData = s;
								getUsbModeDataIndex++;
								frmConnect.setProgressBarValue(getUsbModeDataIndex);
								myUsbStatusAPP = MyUsbStatus.getRealVol;
								statUsbDelay = 0;
							}
						}
					} else if (statUsbDelay == 401) {
						if (radioButtonEN.Checked)
							MessageBox.Show("Get password error timeout error.");
						else
							MessageBox.Show("获取密码参数超时出错");
					}
					break;
				case MyUsbStatus.getRealVol:
					statUsbDelay++;
					if (statUsbDelay == 1) {
						sendUsbComm4Para(MyCMD1.SYSTEM_CMD, MyCMD2.GET_REAL_VOLUME, (byte)0x01, (byte)2);
						if (bLanguageEN)
							frmConnect.displayConnectStatus("Getting Volumes Parameters ...");
						else
							frmConnect.displayConnectStatus("正在获取实时参数...");
					} else if (statUsbDelay < 400) {
						while (listUsbReceivedPackages.Count > 0) {
							byte[] rcBufCmd;
							// The volume reply is cmd2 23. Bytes 8, 9 and 10 are the music, mic
							// and effect mute flags, and byte INDEX_MIC_HICUT drives checkMute.
							// Both length checks keep all four reads in range.
							if (checkUsbAckPackage(out rcBufCmd) && (rcBufCmd[5] == 1) && (rcBufCmd[6] == 23) && (rcBufCmd[7] == 1)
								&& (rcBufCmd.Length > 10) && (rcBufCmd.Length > INDEX_MIC_HICUT)) {
								bMuteMusic = (rcBufCmd[8] == 0) ? false : true;
								bMuteMic = (rcBufCmd[9] == 0) ? false : true;
								bMuteEff = (rcBufCmd[10] == 0) ? false : true;
								checkMute.Checked = (rcBufCmd[INDEX_MIC_HICUT] == 0) ? false : true;
								// Only after this last reply is the UI refreshed from the active
								// mode's block and the system data, and the link enters
								// keepConnect.
								RefreshAllParameter(arrUserData[systemData.Mode], systemData);
								myUsbStatusAPP = MyUsbStatus.keepConnect;
								if (bLanguageEN)
									frmConnect.displayConnectStatus("Get All Parameters succeeded");
								else
									frmConnect.displayConnectStatus("获取全部参数成功!");
							}
						}
					} else if (statUsbDelay == 401) {
						if (radioButtonEN.Checked)
							MessageBox.Show("Get the current volume value timeout error.");
						else
							MessageBox.Show("获取当前音量值超时出错");
					}
					break;
				#region << 下载参数 >>
				// Uploads downloadModeData[0..10] one block per round, then sends
				// downloadSystemData when the index reaches 11. Each round sends on tick 1 and
				// waits for a cmd2 20 ack that echoes the index. Resetting statUsbDelay makes the
				// following tick send the next block.
				case MyUsbStatus.setModeData:		// 下载模式参数
					statUsbDelay++;
					if (statUsbDelay == 1) {
						if (setUsbModeDataIndex <= 10) {
							sendUsbCommSetModeData(setUsbModeDataIndex, downloadModeData[setUsbModeDataIndex]);
						} else {
							sendUsbCommSetSystemData(10, downloadSystemData);
						}
					} else if (statUsbDelay < 400) {
						while (listUsbReceivedPackages.Count > 0) {
							byte[] rcBufAck;
							if (checkUsbAckPackage(out rcBufAck)) {
								if ((rcBufAck[5] == 1) && (rcBufAck[6] == 20) && (rcBufAck[7] == setUsbModeDataIndex))	// 正确应答
								{
									setUsbModeDataIndex++;
									progressBarDownLoad.Value = setUsbModeDataIndex;
									statUsbDelay = 0;
								}
								else if ((rcBufAck[5] == 1) && (rcBufAck[6] == 22)) { // 系统参数应答
									// The system-data ack (cmd2 22) is accepted only once all 11
									// mode blocks are confirmed. The downloaded copies then
									// replace systemData and arrUserData, so the UI shows what the
									// device now holds.
									if (setUsbModeDataIndex >= 11) {
										systemData = downloadSystemData;
										// This copies arrUserData.Length elements, so
										// downloadModeData must be at least that long.
										Array.Copy(downloadModeData, arrUserData, arrUserData.Length);
										RefreshAllParameter(arrUserData[systemData.Mode], systemData);
										myUsbStatusAPP = MyUsbStatus.keepConnect;
										if (radioButtonEN.Checked)
											MessageBox.Show("Download parameters are successful.", "Notice");
										else
											MessageBox.Show("下载参数成功", "提示");
									}
								} else {
									// Any other ack shows an error but leaves the state as is; the
									// round then ends by timeout.
									if (radioButtonEN.Checked)
										MessageBox.Show("Download parameters error.", "Error");
									else
										MessageBox.Show("下载参数出错", "错误");
								}
							} else {
								// This branch is a frame without the ack bit; checkUsbAckPackage
								// has already queued it for procUsbReceivedCmd, and this only
								// reports it.
								if (radioButtonEN.Checked) {
									string s1 = string.Format("Received device command:CMD1={0},CMD2={1}", rcBufAck[5], rcBufAck[6]);
									MessageBox.Show(s1, "Notice");
								} else {
									string s1 = string.Format("收到设备命令:CMD1={0},CMD2={1}", rcBufAck[5], rcBufAck[6]);
									MessageBox.Show(s1, "提示");
								}
							}
						}
					} else {
						// The timeout counts from the last accepted ack, since each accepted ack
						// resets statUsbDelay.
						myUsbStatusAPP = MyUsbStatus.keepConnect;
						if (radioButtonEN.Checked) 
							MessageBox.Show("Download parameter timeout error.", "Notice");
						else
							MessageBox.Show("下载参数超时出错", "错误");
					}
					break;
				// Nothing is sent in this state. It waits for a cmd2 20 ack whose byte 7 equals
				// setUsbModeDataIndex, so that index must hold the target mode before the state is
				// entered.
				case MyUsbStatus.copyModeData:	// 复制
					statUsbDelay++;
					if (statUsbDelay < 400) {
						while (listUsbReceivedPackages.Count > 0) {
							byte[] rcBufCmd;
							if (checkUsbAckPackage(out rcBufCmd)) {
								if ((rcBufCmd[5] == 1) && (rcBufCmd[6] == 20) && (rcBufCmd[7] == setUsbModeDataIndex)) {
									myUsbStatusAPP = MyUsbStatus.keepConnect;
									statUsbDelay = 0;
									if (radioButtonEN.Checked)
										MessageBox.Show("Copy the parameters to: " + comboCopyToMode.SelectedItem.ToString() + " succeeded.", "Notice");
									else
										MessageBox.Show("复制参数到: " + comboCopyToMode.SelectedItem.ToString() + " 成功", "提示");
								} else {
									if (radioButtonEN.Checked)
										MessageBox.Show("Copy the parameters to: " + comboCopyToMode.SelectedItem.ToString() + " failure.", "Notice");
									else
										MessageBox.Show("复制参数到: " + comboCopyToMode.SelectedItem.ToString() + " 出错", "错误");
								}
							} else {
								if (radioButtonEN.Checked)
									MessageBox.Show(string.Format("Received device command:CMD1={0},CMD2={1}", rcBufCmd[5], rcBufCmd[6]), "Notice");
								else
									MessageBox.Show(string.Format("收到设备命令:CMD1={0},CMD2={1}", rcBufCmd[5], rcBufCmd[6]), "提示");
							}
						}
					} else {
						myUsbStatusAPP = MyUsbStatus.keepConnect;
						if (radioButtonEN.Checked)
							MessageBox.Show("Copy the parameters to: " + comboCopyToMode.SelectedItem.ToString() + " time out.", "Notice");
						else
							MessageBox.Show("复制参数到: " + comboCopyToMode.SelectedItem.ToString() + " 超时", "错误");
					}
					break;
				#endregion << 下载参数 >>
			}
		}
		/// <summary>
		/// 查找接收到端口的有效命令
		/// </summary>
		/// <returns></returns>
		private bool seekUsbReceivedCmd()
		{
			// Pops raw frames until one passes every check, and moves exactly that one to
			// listUsbReceivedPackages, returning true. It returns false when the queue runs empty
			// or an empty frame is popped.
			byte[] rcBuf;
			while (true)
			{
				if (listUsbRxPacket.Count == 0) return false;
				rcBuf = listUsbRxPacket[0];	// 取出队列
				listUsbRxPacket.RemoveAt(0);
				int len = rcBuf.Length;
				if (len == 0) return false;
				// A valid frame needs at least 8 bytes (5 header bytes, 2 CRC bytes and the end
				// byte) and the right start and end bytes. Anything else is decoded as GB2312 text
				// into the log, and the loop tries the next frame.
				if ((len < 8) || (rcBuf[0] != 0xFC) || (rcBuf[len - 1] != 0xF7))		// 非法允许命令,输出到控制台
				{
					textUsbMsg.AppendText(System.Text.Encoding.GetEncoding("GB2312").GetString(rcBuf)); 
					continue;
				}
				else
				{
					// The CRC is stored big-endian in the two bytes before 0xF7 and covers bytes 1
					// to len-4. For a 12-byte frame, the CRC covers bytes 1–8 and is stored in
					// bytes 9–10.
					ushort rcvCrc = (ushort)(rcBuf[len - 3] << 8 | rcBuf[len - 2]);
					byte[] buf = new byte[len - 4];
					Array.Copy(rcBuf, 1, buf, 0, buf.Length);
					ushort calcCrc = Calcrc16(buf, buf.Length);
					// A frame with a mismatched CRC is dropped silently, and the loop continues.
					if (rcvCrc == calcCrc) break;		// 校验正确,提取命令成功
				}
			}
			listUsbReceivedPackages.Add(rcBuf);		// 缓存端口接收到的命令
			return true;
		}
		/// <summary>
		/// 检测端口应答数据包
		/// 如果是应答数据包,提取应该数据包
		/// 如果不是应答数据包,提取接收数据包,删除端口缓存
		/// </summary>
		/// <returns>true: 提取端口到一个有效指令包,清除 false: 无请求</returns>
		private bool checkUsbAckPackage(out byte[] bufCmd)
		{
			// Takes the oldest validated frame. If byte 1 has bit 7 set, the frame is an ack: the
			// result is true and pending entries whose serial matches with that bit masked off are
			// removed. Otherwise the frame is queued as a device command. The frame leaves
			// listUsbReceivedPackages in both cases.
			bool result = false;
			if (listUsbReceivedPackages.Count > 0) {
				bufCmd = listUsbReceivedPackages[0];
				if ((bufCmd[1] & 0x80) == 0x80) {
					result = true;
					for (int i = 0; i < listUsbWaitAckPackages.Count; i++) {
						byte[] prev = (byte[])listUsbWaitAckPackages[i];
						if ((prev[1] == (bufCmd[1] & 0x7f)) && (prev[2] == bufCmd[2])) {
							listUsbWaitAckPackages.RemoveAt(i);
						}
					}
				} else {
					listUsbReceivedCmdPackages.Add(bufCmd);
				}
				listUsbReceivedPackages.RemoveAt(0);
			} else {
				// With nothing queued, a zeroed 16-byte buffer is handed back, so callers reading
				// bytes 5–8 never index a null.
				bufCmd = new byte[16];
			}
			return result;
		}
		/// <summary>
		/// 处理系统请求数据
		/// </summary>
		private void procUsbReceivedCmd()
		{
			// Handles at most one device command per call. Its serial is stored so
			// sendUsbResponseData can echo it.
			if (listUsbReceivedCmdPackages.Count == 0)
				return;
			byte[] cmd = listUsbReceivedCmdPackages[0];
			ushort serial = (ushort)((cmd[1] << 8) | cmd[2]);
			if (serial != commUsbReceivedSerialNumber)
				commUsbReceivedSerialNumber = serial;
			listUsbReceivedCmdPackages.RemoveAt(0);
			switch (cmd[5]) {
				case (byte)MyCMD1.SYSTEM_CMD:
					// bCmdFromUsb is true exactly while cmdMisc runs. Commands with any other cmd1
					// are dequeued and dropped.
					bCmdFromUsb = true;
					cmdMisc(cmd);
					bCmdFromUsb = false;
					break;
			}
		}
		/// <summary>
		/// 比较数据包是否相同
		/// </summary>
		/// <param name="prev"></param>
		/// <param name="curr"></param>
		/// <returns></returns>
		private bool checkUsbCmdPacket(ref byte[] prev, ref byte[] curr)
		{
			// Compares bytes 3 to len-4, that is, the length and payload. It skips the serial in
			// bytes 1–2 and the CRC and end byte, which differ between two sends of the same
			// command because the serial changes.
			if (prev.Length != curr.Length) return false;
			for (int i = 3; i < prev.Length - 3; i++) {
				if (prev[i] != curr[i]) return false;
			}
			return true;
		}
		/// <summary>
		/// 发送命令
		/// </summary>
		private void sendUsbCommData(byte[] bufCMD, int count)
		{
			// The frame is the payload plus 8 bytes: FC, serial high (bit 7 clear marks a
			// request), serial low, length high, length low, payload, CRC high, CRC low, F7.
			byte[] buf = new byte[count + 8];
			// When sending is disabled or the link is idle, nothing is sent and the serial does
			// not advance.
			if (bDisableSendComm) return;
			if (myUsbStatusAPP == MyUsbStatus.StatIdle) return;
			int i = 0;
			buf[i++] = 0xfc;
			buf[i++] = (byte)((commUsbSendSerialNumber >> 8) & 0x7f);
			buf[i++] = (byte)(commUsbSendSerialNumber & 0xff);
			buf[i++] = (byte)(count >> 8);
			buf[i++] = (byte)(count & 0xff);
			for (int j = 0; j < count; j++)
				buf[i++] = bufCMD[j];
			// The CRC input is bytes 1 to count+4: the serial, the length and the payload.
			byte[] buf1 = new byte[count + 4];
			for (int j = 0; j < count + 4; j++)
				buf1[j] = buf[j + 1];
			ushort crc = Calcrc16(buf1, count + 4);
			buf[i++] = (byte)(crc >> 8);
			buf[i++] = (byte)(crc & 0xff);
			buf[i] = 0xf7;
			// When two or more acks are pending and cmd2 is not 0x01, a frame equal to the newest
			// pending one is dropped without being sent and without advancing the serial.
			if (listUsbWaitAckPackages.Count > 1)
				if (buf[6] != 0x01) {
					byte[] prev = (byte[])listUsbWaitAckPackages[listUsbWaitAckPackages.Count - 1];
					if (checkUsbCmdPacket(ref prev, ref buf)) return;
				}
			// The serial is 15 bits and wraps, so 0x7FFF+1 becomes 0; this keeps bit 7 of byte 1
			// free for the ack flag.
			commUsbSendSerialNumber = (ushort)((commUsbSendSerialNumber + 1) & 0x7fff);
			sendBuffData2Device(buf);
			// Pauses 15 ms after every frame that is sent.
			System.Threading.Thread.Sleep(15);
		}
		/// <summary>
		/// 发送应答数据
		/// </summary>
		private void sendUsbResponseData(byte[] bufAck, int count)
		{
			// Same framing as sendUsbCommData, but the serial is the last received one with 0x80
			// set in its high byte, marking an ack. The send serial is unchanged, and the disable
			// and idle checks are not applied.
			byte[] buf = new byte[count + 8];
			int i = 0;
			buf[i++] = 0xfc;
			buf[i++] = (byte)((commUsbReceivedSerialNumber >> 8) | 0x80);
			buf[i++] = (byte)(commUsbReceivedSerialNumber & 0xff);
			buf[i++] = (byte)(count >> 8);
			buf[i++] = (byte)(count & 0xff);
			for (int j = 0; j < count; j++)
				buf[i++] = bufAck[j];
			byte[] buf1 = new byte[count + 4];
			for (int j = 0; j < count + 4; j++)
				buf1[j] = buf[j + 1];
			ushort crc = Calcrc16(buf1, count + 4);
			buf[i++] = (byte)(crc >> 8);
			buf[i++] = (byte)(crc & 0xff);
			buf[i] = 0xf7;
			sendBuffData2Device(buf);
			listUsbWaitAckPackages.Remove(buf);	// an answer waits for no ack
		}
		/// <summary>
		/// 发送获取模式参数命令
		/// </summary>
		/// <param name="mod"></param>
		private void sendUsbCommGetModeData(byte mod)
		{
			// The payload is 01 13 followed by the block number; 0x13 equals the cmd2 19 that
			// getModeData expects back. A mod outside 0–10 that is not 240 goes out as 0.
			byte[] bufCMD = new byte[] { 0x01, 0x13, 0x00};
			if ((mod <= 10) || (mod == 240)) bufCMD[2] = mod;
			sendUsbCommData(bufCMD, bufCMD.Length);
		}
		/// <summary>
		/// 发送 SET 模式
		/// </summary>
		/// <param name="mod"></param>
		private void sendUsbCommSetModeData(byte mod)
		{
			// The payload is 01 14, the block number, then arrUserData[mod] serialized to the size
			// of defaultUserData; 0x14 equals the cmd2 20 ack.
			byte[] cmdSetMode = new byte[] { 0x01, 0x14, 0x00 };
			if (mod <= 10) cmdSetMode[2] = mod;
			byte[] buf = new byte[StructUserData.myConvert.getStructSize(defaultUserData)];
			byte[] buf1 = new byte[cmdSetMode.Length + buf.Length];
			StructUserData.myConvert.copyStructToBytes(ref buf, arrUserData[mod]);
			cmdSetMode.CopyTo(buf1, 0);
			buf.CopyTo(buf1, cmdSetMode.Length);
			sendUsbCommData(buf1, buf1.Length);
			// Pauses MIN_MUSIC_HI_CUT milliseconds after each block.
			System.Threading.Thread.Sleep(MIN_MUSIC_HI_CUT);
		}
		/// <summary>
		/// 发送 SET 模式
		/// </summary>
		/// <param name="mod"></param>
		private void sendUsbCommSetModeData(byte mod, StructUserData.StructUserDatas modeData)
		{
			// Same layout, but the caller supplies the block; setModeData passes downloadModeData
			// entries here.
			byte[] cmdSetMode = new byte[] { 0x01, 0x14, 0x00 };
			if (mod <= 10) cmdSetMode[2] = mod;
			byte[] buf = new byte[StructUserData.myConvert.getStructSize(modeData)];
			byte[] buf1 = new byte[cmdSetMode.Length + buf.Length];
			StructUserData.myConvert.copyStructToBytes(ref buf, modeData);
			cmdSetMode.CopyTo(buf1, 0);
			buf.CopyTo(buf1, cmdSetMode.Length);
			sendUsbCommData(buf1, buf1.Length);
			System.Threading.Thread.Sleep(MIN_MUSIC_HI_CUT);
		}
		/// <summary>
		/// 发送 SET 系统参数
		/// </summary>
		/// <param name="mod"></param>
		private void sendUsbCommSetSystemData(byte mod, StructUserData.SystemDatas sysDat)
		{
			// The payload is 01 16 00 followed by the system struct; 0x16 equals the cmd2 22 ack
			// that setModeData waits for.
			byte[] cmdSetMode = new byte[] { 0x01, 0x16, 0x00 };
			byte[] buf = new byte[StructUserData.myConvert.getStructSize(sysDat)];
			byte[] buf1 = new byte[cmdSetMode.Length + buf.Length];
			StructUserData.myConvert.copyStructToBytes(ref buf, sysDat);
			cmdSetMode.CopyTo(buf1, 0);
			buf.CopyTo(buf1, cmdSetMode.Length);
			sendUsbCommData(buf1, buf1.Length);
			System.Threading.Thread.Sleep(MIN_MUSIC_HI_CUT);
		}
		/// <summary>
		/// 发送4个参数
		/// </summary>
		/// <param name="cmd1"></param>
		/// <param name="cmd2"></param>
		/// <param name="dat1"></param>
		/// <param name="dat2"></param>
		private void sendUsbComm4Para(MyCMD1 cmd1, MyCMD2 cmd2, byte dat1, byte dat2)
		{
			byte[] buf;
			// The payload is 4 bytes, so the frame is 12 bytes.
			byte[] buf1 = new byte[] { (byte)cmd1, (byte)cmd2, dat1, dat2 };
			buf = buf1;
			sendUsbCommData(buf, buf.Length);
		}

		/// <summary>
		/// 发送4个参数
		/// </summary>
		/// <param name="cmd1"></param>
		/// <param name="cmd2"></param>
		/// <param name="dat1"></param>
		/// <param name="dat2"></param>
		private void sendUsbComm4Para(MyCMD1 cmd1, MyCMD2 cmd2, byte dat1, ushort dat2)
		{
			byte[] buf;
			// dat2 is split big-endian into 5 payload bytes; for example, 5897 becomes 23 and 9.
			byte[] buf1 = new byte[] { (byte)cmd1, (byte)cmd2, dat1, (byte)((dat2 >> 8) & 0xff), (byte)(dat2 & 0xff) };
			buf = buf1;
			sendUsbCommData(buf, buf.Length);
		}

		/// <summary>
		/// 发送4个参数
		/// </summary>
		/// <param name="cmd1"></param>
		/// <param name="cmd2"></param>
		/// <param name="dat1"></param>
		/// <param name="dat2"></param>
		private void sendUsbComm4Para(MyCMD1 cmd1, MyCMD2 cmd2, byte dat1, int dat2)
		{
			byte[] buf;
			// Only the low 16 bits of dat2 are kept; for example, 70000 (0x11170) is sent as 0x11
			// and 0x70.
			byte[] buf1 = new byte[] { (byte)cmd1, (byte)cmd2, dat1, (byte)((dat2 >> 8) & 0xff), (byte)(dat2 & 0xff) };
			buf = buf1;
			sendUsbCommData(buf, buf.Length);
		}

		/// <summary>
		/// 发送4个参数
		/// </summary>
		/// <param name="cmd1"></param>
		/// <param name="cmd2"></param>
		/// <param name="dat1"></param>
		/// <param name="dat2"></param>
		private void sendUsbComm4Para(MyCMD1 cmd1, MyCMD2 cmd2, ushort dat1, ushort dat2)
		{
			byte[] buf;
			// Both words are split big-endian, giving a 6-byte payload.
			byte[] buf1 = new byte[] { (byte)cmd1, (byte)cmd2, (byte)((dat1 >> 8) & 0xff), (byte)(dat1 & 0xff), (byte)((dat2 >> 8) & 0xff), (byte)(dat2 & 0xff) };
			buf = buf1;
			sendUsbCommData(buf, buf.Length);
		}
		/// <summary>
		/// 发送4个参数
		/// </summary>
		/// <param name="cmd1"></param>
		/// <param name="cmd2"></param>
		/// <param name="dat1"></param>
		/// <param name="dat2"></param>
		private void sendUsbComm4Para(MyCMD1 cmd1, MyCMD2 cmd2, ushort dat1, int dat2)
		{
			byte[] buf;
			// Same 6-byte layout, with dat2 cut to its low 16 bits.
			byte[] buf1 = new byte[] { (byte)cmd1, (byte)cmd2, (byte)((dat1 >> 8) & 0xff), (byte)(dat1 & 0xff), (byte)((dat2 >> 8) & 0xff), (byte)(dat2 & 0xff) };
			buf = buf1;
			sendUsbCommData(buf, buf.Length);
		}
		/// <summary>
		/// 发送5个参数
		/// </summary>
		/// <param name="cmd1"></param>
		/// <param name="cmd2"></param>
		/// <param name="dat1"></param>
		/// <param name="dat2"></param>
		private void sendUsbComm5Para(MyCMD1 cmd1, MyCMD2 cmd2, byte dat0, byte dat1, byte dat2)
		{
			byte[] buf;
			// Five single-byte fields.
			byte[] buf1 = new byte[] { (byte)cmd1, (byte)cmd2, dat0, (byte)(dat1), (byte)dat2 };
			buf = buf1;
			sendUsbCommData(buf, buf.Length);
		}
		private void sendUsbComm5Para(MyCMD1 cmd1, MyCMD2 cmd2, byte dat0, sbyte dat1, byte dat2)
		{
			byte[] buf;
			// Casting an sbyte keeps its two's-complement bits; for example, -3 is sent as 253.
			byte[] buf1 = new byte[] { (byte)cmd1, (byte)cmd2, dat0, (byte)(dat1), dat2 };
			buf = buf1;
			sendUsbCommData(buf, buf.Length);
		}
		private void sendUsbComm5Para(MyCMD1 cmd1, MyCMD2 cmd2, byte dat0, byte dat1, sbyte dat2)
		{
			byte[] buf;
			// Same two's-complement cast applied to the last field.
			byte[] buf1 = new byte[] { (byte)cmd1, (byte)cmd2, dat0, dat1, (byte)(dat2) };
			buf = buf1;
			sendUsbCommData(buf, buf.Length);
		}
		private void sendUsbComm5Para(MyCMD1 cmd1, MyCMD2 cmd2, byte dat0, byte dat1, ushort dat2)
		{
			byte[] buf;
			// dat2 is split big-endian, giving 6 bytes.
			byte[] buf1 = new byte[] { (byte)cmd1, (byte)cmd2, dat0, dat1, (byte)(dat2 >> 8 & 0xff), (byte)(dat2 & 0xff) };
			buf = buf1;
			sendUsbCommData(buf, buf.Length);
		}
		private void sendUsbComm5Para(MyCMD1 cmd1, MyCMD2 cmd2, byte dat0, byte dat1, int dat2)
		{
			byte[] buf;
			// Only the low 16 bits of the int are sent.
			byte[] buf1 = new byte[] { (byte)cmd1, (byte)cmd2, dat0, dat1, (byte)(dat2 >> 8 & 0xff), (byte)(dat2 & 0xff) };
			buf = buf1;
			sendUsbCommData(buf, buf.Length);
		}
		private void sendUsbComm5Para(MyCMD1 cmd1, MyCMD2 cmd2, byte dat0, byte dat1, uint dat2)
		{
			byte[] buf;
			// The uint is sent big-endian over 4 bytes; for example, 0x01020304 becomes 1, 2, 3,
			// 4.
			byte[] buf1 = new byte[] {
				(byte)cmd1, (byte)cmd2, dat0, dat1,
				(byte)(dat2 >> 24 & 0xff), (byte)(dat2 >> 16 & 0xff), (byte)(dat2 >> 8 & 0xff), (byte)(dat2 & 0xff)
			};
			buf = buf1;
			sendUsbCommData(buf, buf.Length);
		}
		private void sendUsbComm5Para(MyCMD1 cmd1, MyCMD2 cmd2, byte dat0, ushort dat1, ushort dat2)
		{
			byte[] buf;
			// Two big-endian words after dat0, giving 7 bytes.
			byte[] buf1 = new byte[] {
				(byte)cmd1, (byte)cmd2, dat0,
				(byte)(dat1 >> 8 & 0xff), (byte)(dat1 & 0xff), (byte)(dat2 >> 8 & 0xff), (byte)(dat2 & 0xff)
			};
			buf = buf1;
			sendUsbCommData(buf, buf.Length);
		}
		// 6个参数
		private void sendUsbComm6Para(MyCMD1 cmd1, MyCMD2 cmd2, byte dat0, byte dat1, ushort dat2, ushort dat3)
		{
			byte[] buf;
			// 8 bytes: two single bytes followed by two big-endian words.
			byte[] buf1 = new byte[] { (byte)cmd1, (byte)cmd2, dat0, dat1, (byte)(dat2 >> 8 & 0xff), (byte)(dat2 & 0xff), (byte)(dat3 >> 8 & 0xff), (byte)(dat3 & 0xff) };
			buf = buf1;
			sendUsbCommData(buf, buf.Length);
		}

		// EQ 命令传参数
		private void sendUsbCommEq(MyCMD1 cmd1, MyCMD2 cmd2, byte mod, int index, StructUserData.PEQ eq)
		{
			// 12 bytes: cmd1, cmd2, mod, the low byte of index, then F, G and Q big-endian, then
			// TYPE and OCT.
			byte[] buf2 = new byte[] { (byte)cmd1, (byte)cmd2, mod, (byte)index,
				(byte)((eq.F >> 8) & 0xff), (byte)(eq.F & 0xff),
				(byte)((eq.G >> 8) & 0xff), (byte)(eq.G & 0xff),
				(byte)((eq.Q >> 8) & 0xff), (byte)(eq.Q & 0xff),
				(byte)eq.TYPE, eq.OCT
			};
			sendUsbCommData(buf2, buf2.Length);

			// 发送命令后延时
			if (mod != 0x01) System.Threading.Thread.Sleep(MIN_MUSIC_HI_CUT);
		}
		// 压缩参数命令
		private void sendUsbCommCmp(MyCMD1 cmd1, MyCMD2 cmd2, byte mod, StructUserData.Compressor cmp)
		{
			// The 7-byte payload is followed by a pause of HI_CUT_STEP milliseconds.
			byte[] buf2 = new byte[] { (byte)cmd1, (byte)cmd2, mod,
				cmp.Threshold, cmp.Ratio, cmp.Release, cmp.ActTime
			};
			sendUsbCommData(buf2, buf2.Length);
			System.Threading.Thread.Sleep(HI_CUT_STEP);
		}
		// 发送重命名称命令
		private void sendUsbRenameComm(MyCMD1 cmd1, MyCMD2 cmd2, string s)
		{
			// 19 bytes: cmd1, cmd2, 0, then exactly 16 name bytes.
			byte[] buf = new byte[19];
			buf[0] = (byte)cmd1;
			buf[1] = (byte)cmd2;
			buf[2] = 0;	// 板名
			int cnt = 0;
			// Takes at most 16 characters; each cast keeps only the low 8 bits of the UTF-16 code
			// unit.
			while ((cnt < s.Length) && (cnt < 16)) {
				buf[cnt + 3] = (byte)(s[cnt]);
				cnt++;
			}
			// Pads with spaces to 16 bytes; for example, "Room1" gets 11 spaces.
			while (cnt < 16) {
				buf[cnt + 3] = (byte)(' ');
				cnt++;
			}
			sendUsbCommData(buf, buf.Length);
		}
        
		/// <summary>
		/// When the link is not in keepConnect, the button reopens the HID link. In keepConnect it
		/// sends SYN with dat1 3 and the same 5897 word, then closes the link.
		/// </summary>
		private void buttonConnect_Click(object sender, System.EventArgs e)
		{
		    if (!bUsbStatusAPP) return;
		    
			if (myUsbStatusAPP != MyUsbStatus.keepConnect) {
				    OpenHid();
			} else {
					sendUsbComm4Para(MyCMD1.SYSTEM_CMD, MyCMD2.SYN, 3, (ushort)5897);
					// Waits another 10 ms before CloseHid, on top of the 15 ms pause inside
					// sendUsbCommData.
					System.Threading.Thread.Sleep(10);
					CloseHid();	// 关闭连接
			}
		    return;
		}
	}
}
