/*
 * A WinForms serial-port firmware uploader. The user opens a port, picks a file and presses
 * Upgrade. The serial receive event pushes every incoming byte into a circular queue. A 10 ms
 * timer drains that queue into a state machine: it matches the device's text prompts, answers with
 * menu keys, then streams the file through the nested YMODEM-style sender as CRC16-checked
 * packets. A second timer keeps writing 0x7f until the device replies "baud OK!". The sender keeps
 * the file bytes, size, name and progress in static fields set by the form, so a file must be
 * loaded before Init and Send run.
 */
namespace JT_DSP_UPGRADER {
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.IO.Ports;
	using System.Linq;
	using System.Windows.Forms;
	using System.Threading;

	/// <summary>
	/// Form that owns the serial port, the receive queue, the upgrade state and the UI controls.
	/// The serial event thread and the UI timers meet only through spRcvBuf, OverTimer and the
	/// Listening flag.
	/// </summary>
	public class JT_STM_IAP : System.Windows.Forms.Form {
		const byte SOH =	0x01;
		const byte STX =	0x02;
		const byte EOT =	0x04;
		const byte ACK =	0x06;
		const byte NAK =	0x15;
		const byte CA  =	0x18;
		const byte CRC16 =	0x43;
        const byte ABORT =	0x41;


		/// <summary>
		/// Upgrade states in the order the tick handler moves through them: Idle, then WaitBaudOK
		/// (set by Upgrade), WaitConn, optionally WaitRestart and back to WaitConn, ConnSuccess,
		/// SendFile, FileOver, and Idle again.
		/// </summary>
		enum MyStatus {
			StatIdle,
			StatWaitBaudOK,
			StatWaitConn,
			StatWaitRestart,
			StatConnSuccess,
			StatSendFile,
			StatFileOver,
			StatAppRun
		}

		SerialPort comm = new SerialPort();
		bool Listening = false;
		bool commClosing = false;
		uint commTotalRcvedBytes = 0;
		/// <summary>
		/// Set to 0 by every receive event and raised by every tick, so data is parsed only after 5
		/// ticks (about 50 ms at the 10 ms interval) with no new bytes. A prompt that arrives in
		/// several chunks is therefore handled as one block.
		/// </summary>
		int OverTimer = 0;

		MyStatus myStatus = MyStatus.StatIdle;

		string strFileFullPath = "";
        /// <summary>
        /// Written from the serial event thread and read from the UI timer; it holds up to 4096
        /// bytes.
        /// </summary>
        MyCircQue.MyCircularQueue<byte> spRcvBuf = new MyCircQue.MyCircularQueue<byte>(4096);

		System.ComponentModel.IContainer components;

		private System.Windows.Forms.ComboBox comboPortName;
		private System.Windows.Forms.Button buttonOpenClose;
		private System.Windows.Forms.Button buttonUpdat;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.TextBox txGet;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Button buttonOpenFile;
		private System.Windows.Forms.TextBox tbxFilePath;
		private System.Windows.Forms.Timer mySportTick;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.ComboBox comboBaudrate;
		private System.Windows.Forms.OpenFileDialog openFileDlg;
		private System.Windows.Forms.ProgressBar progressBar;
		private System.Windows.Forms.Timer Timer300ms;

        MyYmodem myYmodem = new MyYmodem();

		public JT_STM_IAP() {
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();

		}

		/// <summary>
		/// Rebuilds the port list and sets the port options. Each COM name is paired with a Plug
		/// and Play entity whose name holds that COM name in parentheses, so a label such as "USB
		/// Serial Port (COM3)" is shown instead of "COM3".
		/// </summary>
		private void InitComm() {


            #region 设备名称路径的获取

            Guid usbClassGUID = new Guid("4d36e978-e325-11ce-bfc1-08002be10318");
            Splash.IO.PORTS.PnPEntityInfo[] UsbPnpEntities = Splash.IO.PORTS.USB.WhoPnPEntity(usbClassGUID);

            string[] ports = SerialPort.GetPortNames();
            Array.Sort(ports);

            comboPortName.Items.Clear();
            for (int i = 0; i < ports.Length; ++i)
            {
                string str = " "; string strValue = " ";
                if (UsbPnpEntities != null)
                {
                    for (int j = 0; j < UsbPnpEntities.Length; ++j)
                    {
                        str = UsbPnpEntities[j].Name;
                        int index_left = str.IndexOf('(');
                        int index_right = str.IndexOf(')');
                        // Takes the text between the first '(' and the first ')' of the entity
                        // name as its port name.
                        strValue = str.Substring(index_left + 1, index_right - index_left - 1);//中间截取

                        if (ports[i] == strValue)
                        {
                            break;
                        }                    
                    }
                }

                // strValue equals the port only when the inner loop broke on a match; otherwise it
                // holds the last entity tried, or a space.
                if (ports[i] == strValue)
                {
                    comboPortName.Items.Add(str);
                }
                else
                {
                    comboPortName.Items.Add(ports[i]);
                }

              
            }

            comboPortName.SelectedIndex = comboPortName.Items.Count > 0 ? 0 : -1;
            #endregion
			// The default of 115200 applies only when nothing is selected, so the user's choice
			// survives the refresh done on every drop-down.
			if (comboBaudrate.SelectedIndex < 0)
				comboBaudrate.SelectedIndex = comboBaudrate.Items.IndexOf("115200");

			comm.NewLine = "\r\n";
			comm.RtsEnable = true;
			comm.DtrEnable = false;
			// V1.1 加快接收速度
			comm.ReceivedBytesThreshold = 1;
			// Removing before adding keeps exactly one handler attached, however often InitComm
			// runs.
			comm.DataReceived -= new SerialDataReceivedEventHandler(comm_DataReceived);
			comm.DataReceived += new SerialDataReceivedEventHandler(comm_DataReceived);
		}

		private void Form1_Load(object sender, System.EventArgs e) {
			InitComm();
		}

		//-5. ----处理设备变更消息--
		protected override void WndProc(ref Message m) {
			switch(m.Msg) {
                case 0x0219:	// WM_DEVICECHANGE
                    int wParam = m.WParam.ToInt32();
                    switch (wParam)
                    {
                        case 0x8004:	// DBT_DEVICEREMOVECOMPLETE
                        case 0x0007:	// DBT_DEVNODES_CHANGED
                            try
                            {
                                if (comm.IsOpen == false)
                                {
                                    
                                }
                            }
                            catch (System.Exception)
                            {

                            }
                            break;
                    }
                    break;
            }
            // Every message, device-change or not, still goes to the base form handler.
            base.WndProc(ref m);
		}

        //-4. 串口接收事件
		private void comm_DataReceived(object sender, SerialDataReceivedEventArgs e) {
			// Reads all pending bytes in one call. Listening is set during the read so that
			// closing the port can wait for it, and OverTimer is reset so that the tick handler
			// waits for a quiet gap before parsing.
			if(comm.BytesToRead > 0) {
  				Listening = true;
				int num = comm.BytesToRead;
				byte[] readBuffer = new byte[num];
                comm.Read(readBuffer, 0, num);
                spRcvBuf.Add(readBuffer, num);
				Listening = false;

				OverTimer = 0;

			}
		}
		
        //-3. ----打开/关闭串口----
		private void openCloseCOMM(bool bOpen) {
			// Closing happens only when the port is open and bOpen is false; every other call
			// takes the open branch, so openCloseCOMM(false) on a closed port opens it.
			if(comm.IsOpen && bOpen == false) {
				commClosing = true;
				// Pumps UI messages until a receive handler that is mid-read finishes, so Close
				// does not cut into its read.
				while(Listening == true) {
					Application.DoEvents();
				}

				comm.Close();
				commClosing = false;
			} else {
                string comName = comboPortName.Text;
                // Labels longer than 5 characters are taken as "Name (COMx)" and reduced to the
                // part inside the parentheses; "COM3" or "COM10" are used as they are.
                if (comName.Length > 5)
                {
                    int index_left = comName.IndexOf('(');
                    int index_right = comName.IndexOf(')');
                    comName = comName.Substring(index_left + 1, index_right - index_left - 1);//中间截取
                }

                comm.PortName = comName;
				comm.BaudRate = int.Parse(comboBaudrate.Text);

				try {
					comm.Open();
				} catch (Exception e) {
					// After a failed open, a new SerialPort replaces the old one and InitComm
					// reapplies its settings and the receive handler.
					comm = new SerialPort();
					InitComm();
					MessageBox.Show(e.Message);
				}
			}
		}

		private void comboPortName_DropDown(object sender, System.EventArgs e) {
			InitComm();
		}

        //-2. 打开串口按钮回调
		private void buttonOpenClose_Click(object sender, System.EventArgs e) {
			// Acts as a toggle: it closes an open port and opens a closed one.
			openCloseCOMM(false);

            ////////////////////////////////增加按钮状态反馈////////////////////////
            if (comm.IsOpen == true)
            {
                buttonOpenClose.Text = "Close";
            }
            else
            {
                buttonOpenClose.Text = "Open";
            }

            buttonOpenFile.Enabled = comm.IsOpen;
            // Upgrade is enabled only when the port is open and a file path has been chosen.
            buttonUpdat.Enabled = (buttonOpenFile.Enabled) && (strFileFullPath != "");
        }

        //-1. 查询定时器----
		private void mySportTick_Tick(object sender, System.EventArgs e) {
			if(commClosing == true || comm.IsOpen == false) {
				return;
			}

			// Quiet-period gate: parsing goes on only once OverTimer reaches 5.
			if(++OverTimer >= 5) {
				;
			} else {
				return;
			}


			uint total;
			byte[] rBuff;
			string[] rstr;
			switch((int)myStatus) {
			case (int)MyStatus.StatWaitBaudOK:
				total = spRcvBuf.GetItemNumber();
				if(total <= 0) {
					return;
				}

				rBuff = new byte[total];
				spRcvBuf.Get(rBuff, total);
				// The bytes are decoded with the system default code page and split at NUL
				// characters, and each piece is tested on its own. The patterns are regular
				// expressions, so a '.' in them matches any character.
				rstr = System.Text.Encoding.Default.GetString(rBuff).Split(new Char[] {'\0' });
				commTotalRcvedBytes += total;

				for(var i = 0; i < rstr.Length; ++i) {
					var str0 = rstr[i];
					var str1 = "baud OK!";
					var r1 = System.Text.RegularExpressions.Regex.Match(str0, str1);
					if(r1.Success) {
						myStatus = MyStatus.StatWaitConn;
					}
				}

				break;
			case (int)MyStatus.StatWaitConn:
				total = spRcvBuf.GetItemNumber();
				if(total <= 0) {
					return;
				}

				rBuff = new byte[total];
				spRcvBuf.Get(rBuff, total);
				rstr = System.Text.Encoding.Default.GetString(rBuff).Split(new Char[] {'\0' });
				commTotalRcvedBytes += total;

				for(var i = 0; i < rstr.Length; ++i) {
					var str0 = rstr[i];
					var str2 = "  升级固件 -------- 1  ";
					var str3 = "  设备处于写保护 -- 3  ";
					// The write-protected prompt is checked before the upgrade prompt. The device
					// gets "3" and must report a restart before the menu is awaited again.
					var r2 = System.Text.RegularExpressions.Regex.Match(str0, @str3);
					if(r2.Success) {
						comm.Write("3");
						txGet.AppendText("\r\nDevice is locked, is unlocked...\r\n");
                        myStatus = MyStatus.StatWaitRestart;
						break;
					}

					r2 = System.Text.RegularExpressions.Regex.Match(str0, @str2);
					if(r2.Success) {
						// Choosing menu item "1" asks the device to start receiving a file.
						comm.Write("1");
						myStatus = MyStatus.StatConnSuccess;
						break;
					}
				}

				break;
			case (int)MyStatus.StatWaitRestart:
				total = spRcvBuf.GetItemNumber();
				if(total <= 0) {
					return;
				}

				rBuff = new byte[total];
				spRcvBuf.Get(rBuff, total);
				rstr = System.Text.Encoding.Default.GetString(rBuff).Split(new Char[] {'\0' });
				commTotalRcvedBytes += total;

				for(var i = 0; i < rstr.Length; ++i) {
					var str0 = rstr[i];
					var str1 = "To be restarted in order to upgrade the firmware...";
					var r1 = System.Text.RegularExpressions.Regex.Match(str0, str1);
					if(r1.Success) {
						txGet.AppendText("Unlock success, re-power on the device to...\r\n");
						// After an unlock the device is expected to show its menu again, so the
						// state returns to WaitConn.
						myStatus = MyStatus.StatWaitConn;
						break;
					}
				}

				break;
			case (int)MyStatus.StatConnSuccess:
				total = spRcvBuf.GetItemNumber();
				if(total <= 0) {
					return;
				}

				rBuff = new byte[total];
				spRcvBuf.Get(rBuff, total);
				rstr = System.Text.Encoding.Default.GetString(rBuff).Split(new Char[] {'\0' });
				commTotalRcvedBytes += total;

				for(var i = 0; i < rstr.Length; ++i) {
					var str0 = rstr[i];
					var str1 = "等待接收文件... ";
					var r1 = System.Text.RegularExpressions.Regex.Match(str0, str1);
					if(r1.Success) {
						txGet.AppendText("Began to upgrade the firmware, you may want to take a few minutes......\r\n");
                        myStatus = MyStatus.StatSendFile;
                       
                       
                        // Counters are reset here so that the first Send after the device's 'C'
                        // request goes out as the header block.
                        myYmodem.Init();
                        progressBar.Maximum = MyYmodem.fileSize;
                        progressBar.Value = 0;

						break;
					}
				}
                break;
             
			case (int)MyStatus.StatSendFile:
				total = spRcvBuf.GetItemNumber();
				if(total <= 0) {
					return;
				}

                rBuff = new byte[total];
                spRcvBuf.Read(ref rBuff, 0, (int)total);
                rstr = System.Text.Encoding.Default.GetString(rBuff).Split(new Char[] { '\0' });
                commTotalRcvedBytes += total;

				// Handles control bytes from the receiver. Bytes are removed from the queue only
				// as each case consumes them.
				while(total > 0) {
					// A lone byte: NAK is dropped, ACK ends the transfer, and 'C' triggers Send.
					// Right after Init that Send is the header block. Any other byte is dropped.
					if(total == 1) {
						if(rBuff[0] == NAK) {
							spRcvBuf.Get(ref rBuff[0]);
						} else if(rBuff[0] == ACK) {
		    				spRcvBuf.Get(ref rBuff[0]);
		    				
		    				txGet.AppendText("End of the current file transfer!\r\n");
		    				myStatus = MyStatus.StatFileOver;

						} else if(rBuff[0] == CRC16) {
		    				spRcvBuf.Get(ref rBuff[0]);
							myYmodem.Send(comm);		

						} else {
							spRcvBuf.Get(ref rBuff[0]);
							total = total - 1;
						}
						break;
					} else {
						// ACK or 'C' followed by 'C' means the last packet was accepted and the
						// next one is requested. The counters advance before the next packet goes
						// out. After the header block, sendingBytes is still 0, so sendedBytes
						// stays 0 and the first 1 KB data packet follows.
						if(rBuff[0] == ACK || rBuff[0] == CRC16) {
							if(rBuff[1] == CRC16) {
								spRcvBuf.Get(rBuff, total);
								myYmodem.onePacketSuccess();
                                progressBar.Value = MyYmodem.sendedBytes;
								myYmodem.Send(comm);
						    	break;
							}
						}
 						
						// Two CA bytes mean the receiver cancelled, so the rest of the input is
						// discarded and the state machine goes idle.
						if(rBuff[0] == CA && rBuff[1] == CA) {
							spRcvBuf.Get(rBuff, total);
		    				txGet.AppendText("\r\nError, end file transfer!\r\n");
		    				myStatus = MyStatus.StatIdle;
		    				break;
						} else if(rBuff[0] == ACK) {
							spRcvBuf.Get(rBuff, 1);
		    				if(MyYmodem.sendedBytes >= MyYmodem.fileSize) {
								txGet.AppendText("Upgrade success!\r\n");
								myStatus = MyStatus.StatFileOver;
    						}
    						break;
						} else {
							// Any other leading byte is dropped and the copy shifts left by one,
							// so the loop tries again with the next byte at index 0.
							spRcvBuf.Get(rBuff, 1);
							total = total - 1;
							Array.Copy(rBuff, 1, rBuff, 0, (int)total);
						}
					}
				}
				break;
			case (int)MyStatus.StatFileOver:
				total = spRcvBuf.GetItemNumber();
				if(total <= 0) {
					return;
				}

				rBuff = new byte[total];
				spRcvBuf.Get(rBuff, total);
				rstr = System.Text.Encoding.Default.GetString(rBuff).Split(new Char[] {'\0' });
				commTotalRcvedBytes += total;

				for(var i = 0; i < rstr.Length; ++i) {
					var str0 = rstr[i];
					var str1 = "进入用户程序";
					var r1 = System.Text.RegularExpressions.Regex.Match(str0, str1);
					if(r1.Success) {
						txGet.AppendText("\r\nRun user's app......\r\n");
						myStatus = MyStatus.StatIdle;
						break;
					}
				}

                break;
            // Bytes received while idle are drained and thrown away.
            case (int)MyStatus.StatIdle:
               total = spRcvBuf.GetItemNumber();
                if(total <= 0) {
					return;
				}

				rBuff = new byte[total];
				spRcvBuf.Get(rBuff, total);
				rstr = System.Text.Encoding.Default.GetString(rBuff).Split(new Char[] {'\0' });
				commTotalRcvedBytes += total;
				break;
			}
		}

        //-1. 选择文件路径
		private void buttonOpenFile_Click(object sender, System.EventArgs e) {
			// Stores the chosen path and loads the file into the sender's static fields. Upgrade
			// is enabled only if Open File itself is enabled, which needs an open port.
			try {
				if (openFileDlg.ShowDialog() == DialogResult.OK) {
					strFileFullPath = openFileDlg.FileName;

					tbxFilePath.Text = strFileFullPath;
					buttonUpdat.Enabled = buttonOpenFile.Enabled;
					try {

						byte[] tmpBuff = System.IO.File.ReadAllBytes(strFileFullPath);

						MyYmodem.sendFileBuff = new byte[tmpBuff.Length];

						tmpBuff.CopyTo(MyYmodem.sendFileBuff, 0);
	            		
						MyYmodem.fileSize = tmpBuff.Length;

						MyYmodem.fileName = System.IO.Path.GetFileName(strFileFullPath);	//不包含路径的文件名

					} catch (Exception ce) {
	            		MessageBox.Show(ce.ToString());
					}
				}
 
			} catch (Exception ex) {
				MessageBox.Show(ex.ToString());
			}

		}

        //------------------------------------------------Upgrade 状态回复----------------------------------
        private void buttonUpdat_Click(object sender, System.EventArgs e) {
			try {

				// Reads the file again, so changes made after it was selected are still sent.
				byte[] tmpBuff = System.IO.File.ReadAllBytes(strFileFullPath);

				MyYmodem.sendFileBuff = new byte[tmpBuff.Length];

				tmpBuff.CopyTo(MyYmodem.sendFileBuff, 0);
            		
				MyYmodem.fileSize = tmpBuff.Length;

				MyYmodem.fileName = System.IO.Path.GetFileName(strFileFullPath);	//不包含路径的文件名

			} catch (Exception ex) {
				MessageBox.Show(ex.ToString());
			}

			// The image must be at least 48 bytes and a multiple of 16. For example, 1024 bytes
			// pass, while 1000 bytes fail because 1000 % 16 = 8.
			if(MyYmodem.fileSize < 48 || MyYmodem.fileSize % 16 != 0) {
				MessageBox.Show("File format error!", "Error");
				return;
			}

			mySportTick.Enabled = true;		//开启写入定时器
            Timer300ms.Enabled = true;      //连接定时器



            txGet.AppendText("\r\nReady to connect, turn the device power...\r\n");
			progressBar.Value = 0;

			// Old bytes are cleared so that they cannot match the prompts of the new session.
			spRcvBuf.Clear();

			myStatus = MyStatus.StatWaitBaudOK;

		}

        //----------------------------------------本地CRC校验的算法
        private static UInt16 Calcrc16(byte[] ptr, int count) {
            // CRC-16 with polynomial 0x1021, initial value 0, most significant bit first and no
            // final XOR. For the single byte 0x01: crc becomes 0x0100, seven shifts reach 0x8000,
            // and the eighth yields (0x8000 << 1) ^ 0x1021 = 0x1021 after truncation.
            UInt16 crc = 0;
            for (var i = 0; i < count; ++i) {
                crc = (UInt16)(crc ^ (UInt16)(ptr[i] << 8));
                for (var j = 0; j < 8; ++j) {
                    if ((crc & 0x8000) == 0x8000) {
                        crc = (UInt16)((crc << 1) ^ 0x1021);
                    } else {
                        crc = (UInt16)(crc << 1);
                    }
                }
            }

            return crc;
        }

        //--------------------查询定时器，用于发送连接请求。----
		private void Timer300ms_Tick(object sender, System.EventArgs e) {

            // Fires every 200 ms. In WaitBaudOK it writes the single byte 0x7f to the open port.
            // If the port is closed it tries to open it, and it keeps running only if the open
            // succeeded.
            var rBuff1 = new byte[1]; rBuff1[0] = 0x7f;
            //request connect
            if (myStatus == MyStatus.StatWaitBaudOK)
            {
                if (comm.IsOpen == true)
                {
                    try
                    {
                        comm.Write(rBuff1, 0, 1);
                    }
                    catch (Exception ex)
                    {
                        // A failed write stops the timer, so the error box is not shown again on
                        // every tick.
                        Timer300ms.Enabled = false;
                        MessageBox.Show(ex.Message);
                    }
                    
                }
                else
                {
                    Timer300ms.Enabled = false;
                    openCloseCOMM(true);
                    Timer300ms.Enabled = comm.IsOpen;

                }
            }
            
		}
        //------------------------------------------------------------------
        #region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if(disposing) {
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion 

        #region 界面显示代码
        /// <summary>
        /// Designer layout. Neither timer is enabled here; mySportTick ticks every 10 ms and
        /// Timer300ms every 200 ms. Open File and Upgrade start disabled, and the file dialog
        /// filters for .iap files.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JT_STM_IAP));
            this.comboPortName = new System.Windows.Forms.ComboBox();
            this.buttonOpenClose = new System.Windows.Forms.Button();
            this.buttonUpdat = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txGet = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.buttonOpenFile = new System.Windows.Forms.Button();
            this.tbxFilePath = new System.Windows.Forms.TextBox();
            this.mySportTick = new System.Windows.Forms.Timer(this.components);
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.comboBaudrate = new System.Windows.Forms.ComboBox();
            this.openFileDlg = new System.Windows.Forms.OpenFileDialog();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.Timer300ms = new System.Windows.Forms.Timer(this.components);
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // comboPortName
            // 
            this.comboPortName.BackColor = System.Drawing.Color.White;
            this.comboPortName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPortName.Font = new System.Drawing.Font("Segoe UI Symbol", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboPortName.FormattingEnabled = true;
            this.comboPortName.Location = new System.Drawing.Point(8, 27);
            this.comboPortName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comboPortName.Name = "comboPortName";
            this.comboPortName.Size = new System.Drawing.Size(337, 27);
            this.comboPortName.TabIndex = 4;
            this.comboPortName.DropDown += new System.EventHandler(this.comboPortName_DropDown);
            // 
            // buttonOpenClose
            // 
            this.buttonOpenClose.Font = new System.Drawing.Font("Segoe UI Symbol", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonOpenClose.ForeColor = System.Drawing.Color.Black;
            this.buttonOpenClose.Location = new System.Drawing.Point(487, 23);
            this.buttonOpenClose.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonOpenClose.Name = "buttonOpenClose";
            this.buttonOpenClose.Size = new System.Drawing.Size(71, 32);
            this.buttonOpenClose.TabIndex = 0;
            this.buttonOpenClose.Text = "Open";
            this.buttonOpenClose.UseVisualStyleBackColor = true;
            this.buttonOpenClose.Click += new System.EventHandler(this.buttonOpenClose_Click);
            // 
            // buttonUpdat
            // 
            this.buttonUpdat.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.buttonUpdat.Enabled = false;
            this.buttonUpdat.Font = new System.Drawing.Font("Segoe UI Symbol", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonUpdat.ForeColor = System.Drawing.Color.Black;
            this.buttonUpdat.Location = new System.Drawing.Point(490, 108);
            this.buttonUpdat.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonUpdat.Name = "buttonUpdat";
            this.buttonUpdat.Size = new System.Drawing.Size(93, 72);
            this.buttonUpdat.TabIndex = 1;
            this.buttonUpdat.Text = "Upgrade";
            this.buttonUpdat.UseVisualStyleBackColor = true;
            this.buttonUpdat.Click += new System.EventHandler(this.buttonUpdat_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.txGet);
            this.groupBox1.Location = new System.Drawing.Point(7, 195);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Size = new System.Drawing.Size(582, 206);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Status Info:";
            // 
            // txGet
            // 
            this.txGet.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txGet.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txGet.Font = new System.Drawing.Font("Segoe UI Symbol", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txGet.Location = new System.Drawing.Point(8, 25);
            this.txGet.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txGet.Multiline = true;
            this.txGet.Name = "txGet";
            this.txGet.ReadOnly = true;
            this.txGet.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txGet.Size = new System.Drawing.Size(567, 173);
            this.txGet.TabIndex = 10;
            this.txGet.TabStop = false;
            this.txGet.Text = resources.GetString("txGet.Text");
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.groupBox2.Controls.Add(this.buttonOpenFile);
            this.groupBox2.Controls.Add(this.tbxFilePath);
            this.groupBox2.Location = new System.Drawing.Point(7, 104);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox2.Size = new System.Drawing.Size(467, 72);
            this.groupBox2.TabIndex = 10;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Path";
            // 
            // buttonOpenFile
            // 
            this.buttonOpenFile.Enabled = false;
            this.buttonOpenFile.Font = new System.Drawing.Font("Segoe UI Symbol", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonOpenFile.ForeColor = System.Drawing.Color.Black;
            this.buttonOpenFile.Location = new System.Drawing.Point(351, 24);
            this.buttonOpenFile.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonOpenFile.Name = "buttonOpenFile";
            this.buttonOpenFile.Size = new System.Drawing.Size(110, 32);
            this.buttonOpenFile.TabIndex = 0;
            this.buttonOpenFile.Text = "Open File";
            this.buttonOpenFile.UseVisualStyleBackColor = true;
            this.buttonOpenFile.Click += new System.EventHandler(this.buttonOpenFile_Click);
            // 
            // tbxFilePath
            // 
            this.tbxFilePath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbxFilePath.Font = new System.Drawing.Font("Segoe UI Symbol", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbxFilePath.Location = new System.Drawing.Point(8, 25);
            this.tbxFilePath.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tbxFilePath.Name = "tbxFilePath";
            this.tbxFilePath.Size = new System.Drawing.Size(337, 26);
            this.tbxFilePath.TabIndex = 1;
            // 
            // mySportTick
            // 
            this.mySportTick.Interval = 10;
            this.mySportTick.Tag = "myTick";
            this.mySportTick.Tick += new System.EventHandler(this.mySportTick_Tick);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.comboBaudrate);
            this.groupBox4.Controls.Add(this.comboPortName);
            this.groupBox4.Controls.Add(this.buttonOpenClose);
            this.groupBox4.Location = new System.Drawing.Point(7, 16);
            this.groupBox4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox4.Size = new System.Drawing.Size(575, 72);
            this.groupBox4.TabIndex = 11;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Serial port:";
            // 
            // comboBaudrate
            // 
            this.comboBaudrate.BackColor = System.Drawing.Color.White;
            this.comboBaudrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBaudrate.Font = new System.Drawing.Font("Segoe UI Symbol", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBaudrate.FormattingEnabled = true;
            this.comboBaudrate.Items.AddRange(new object[] {
            "4800",
            "9600",
            "14400",
            "19200",
            "38400",
            "57600",
            "115200",
            "128000",
            "256000"});
            this.comboBaudrate.Location = new System.Drawing.Point(363, 27);
            this.comboBaudrate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comboBaudrate.MaxDropDownItems = 10;
            this.comboBaudrate.Name = "comboBaudrate";
            this.comboBaudrate.Size = new System.Drawing.Size(101, 27);
            this.comboBaudrate.TabIndex = 4;
            // 
            // openFileDlg
            // 
            this.openFileDlg.Filter = "IAP文件(*.iap)|*.iap|所有文件|*.*";
            // 
            // progressBar
            // 
            this.progressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar.Location = new System.Drawing.Point(7, 414);
            this.progressBar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(582, 29);
            this.progressBar.TabIndex = 12;
            // 
            // Timer300ms
            // 
            this.Timer300ms.Interval = 200;
            this.Timer300ms.Tick += new System.EventHandler(this.Timer300ms_Tick);
            // 
            // JT_STM_IAP
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(595, 452);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.buttonUpdat);
            this.Font = new System.Drawing.Font("Segoe UI Symbol", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(611, 490);
            this.MinimumSize = new System.Drawing.Size(611, 490);
            this.Name = "JT_STM_IAP";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Firmware Upgrade V1.1";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.ResumeLayout(false);

		}

        #endregion
        //-------------------------------------------------------------------END IAP CLASS------------------
		public class MyYmodem {
			#region const values

			/// <summary>
			/// Packet layout: byte 0 is SOH or STX, byte 1 the sequence number, byte 2 its
			/// complement, then 128 or 1024 data bytes, then 2 CRC bytes, giving 5 bytes of
			/// overhead.
			/// </summary>
			const int PACKET_SEQNO_INDEX =				(1);
	        const int PACKET_SEQNO_COMP_INDEX =			(2);
    	   	const int PACKET_HEADER =					(3);
	        const int PACKET_TRAILER =					(2);
    	   	const int PACKET_OVERHEAD =					(5);		// 包头包尾, CRC16 j教验2字节
        	const int PACKET_128B_SIZE =				(128);		// 一帧128字节
	        const int PACKET_1K_SIZE =					(1024);		// 一帧1K字节
			const int FILE_NAME_LENGTH =				(112);
			const int FILE_SIZE_LENGTH =				(16);
			
			const byte SOH =							(0x01);
			const byte STX =							(0x02);
			const byte EOT =							(0x04);
			const byte ACK =							(0x06);
			const byte NAK =							(0x15);
			const byte CA  =							(0x18);
			const byte CRC16 =							(0x43);
	        const byte ABORT =							(0x41);
			
			#endregion
						
			/// <summary>
			/// Static state shared with the form: the form fills fileSize, fileName and
			/// sendFileBuff, and reads sendedBytes for the progress bar.
			/// </summary>
			public static int fileSize = 0;
			public static string fileName = "";
			// 所发送packet的位置
			private static byte packetNumber = 0;
			// 所发送出去的帧数
			private static int sendedPacketCounter = 0;
			// 该帧携带了多少字节
			private static int sendingBytes = 0;
            public static int sendedBytes = 0;       //已经发送了的字节数目

            public static byte[] sendFileBuff;

			#region 类中的定时器代码

            System.Timers.Timer aTimer;

			public void oneTimer(int time) {
				aTimer = new System.Timers.Timer(time);
				aTimer.Elapsed += new System.Timers.ElapsedEventHandler(aTimer_Elapsed);
			}
			public void aTimer_Elapsed(object source, System.Timers.ElapsedEventArgs e) {
				MessageBox.Show("OK!");
			}
			#endregion
			
			/// <summary>
			/// Resets all counters so that the next Send builds the header block with sequence
			/// number 0.
			/// </summary>
			public void Init() {
				sendedPacketCounter = 0;
				sendedBytes = 0;
				packetNumber = 0;
				sendingBytes = 0;
			}
			
			/// <summary>
			/// Called after the receiver accepts a packet. packetNumber is a byte, so it wraps from
			/// 255 to 0 after 256 packets, and sendedBytes grows by the data length of that packet.
			/// </summary>
			public void onePacketSuccess() {
				packetNumber++;
				sendedPacketCounter++;
				sendedBytes += sendingBytes;
			}
					
			/// <summary>
			/// Chooses the packet kind from the counters: the header block while
			/// sendedPacketCounter is 0, 1 KB data blocks while bytes remain, then an all-zero
			/// 128-byte block.
			/// </summary>
			public void Send(SerialPort com) {

				byte[] tmpBuff = new byte[PACKET_1K_SIZE];
				
				byte[] txBuff = new byte[PACKET_1K_SIZE + PACKET_OVERHEAD];	//此buff作为包头+数据内容+CRC16

				int i;
				
				UInt16 crcResult;

				// Header block: the file name, a NUL, the size in decimal, a NUL, then zeros up to
				// 128 bytes. For "fw.iap" of 2048 bytes the data starts "fw.iap\0" "2048\0". Each
				// char is cast to a byte, which keeps only its low 8 bits.
				if(sendedPacketCounter == 0) {
					i = 0;

					char[] st0 = fileName.ToArray();	//包括文件名
					for(var j = 0; j < st0.Length; j++) {
						tmpBuff[i++] = (byte)st0[j];
					}
					tmpBuff[i++] = 0;	// 文件名以'\0'结尾
					
					string str0 = fileSize.ToString();	//要先加长度
					char[] st1 = str0.ToArray();	//包括文件大小
					for(var j = 0; j < st1.Length; j++) {
						tmpBuff[i++] = (byte)st1[j];
					}
					tmpBuff[i++] = 0;	// 文件长度以'\0'结尾

					while(i < PACKET_128B_SIZE) {
						tmpBuff[i++] = 0;
					}
					
					
					// crc
					crcResult = JT_STM_IAP.Calcrc16(tmpBuff, PACKET_128B_SIZE);

					txBuff[0] = SOH;	// 0x01
					txBuff[PACKET_SEQNO_INDEX] = packetNumber;		//0
					// The complement byte lets the receiver check the sequence number; 0 gives
					// 0xFF.
					txBuff[PACKET_SEQNO_COMP_INDEX] = (byte)(~packetNumber);	//255
					
					
					//文件名和长度放到数据帧，然后经过crc校验，组帧发送出去
					for(i = 0; i < PACKET_128B_SIZE; i++) {
						txBuff[i + PACKET_HEADER] = tmpBuff[i];
					}

					// The CRC goes high byte first, right after the data: offsets 131 and 132 for
					// a 128-byte block, and 1027 and 1028 for a 1 KB block.
					txBuff[PACKET_HEADER + i++] = (byte)(crcResult >> 8);
					txBuff[PACKET_HEADER + i++] = (byte)(crcResult & 0xFF);
					

					// 写数据
					com.Write(txBuff, 0, PACKET_128B_SIZE + PACKET_OVERHEAD);
                   
					return;
				}
				
				// 发送文件						//1024
				if(sendedBytes < fileSize) {
					int fileRemaining = fileSize - sendedBytes;
					
					// 截取一帧数据
					if(fileRemaining >= PACKET_1K_SIZE) {	//截取1024
						for(int j = 0; j < PACKET_1K_SIZE; ++j) {
							tmpBuff[j] = sendFileBuff[sendedBytes + j]; 
						}
						
						sendingBytes = PACKET_1K_SIZE;
					} else {								//最后一帧的情况     不足1024
						for(int j = 0; j < fileRemaining; ++j) {
							tmpBuff[j] = sendFileBuff[sendedBytes + j]; 
						}
						
						sendingBytes = fileRemaining;
						
						while(fileRemaining < PACKET_1K_SIZE) {
							tmpBuff[fileRemaining++] = 0;
						}
					}
					
					
					
					// crc
					crcResult = JT_STM_IAP.Calcrc16(tmpBuff, PACKET_1K_SIZE);
					
					txBuff[0] = STX;
					txBuff[PACKET_SEQNO_INDEX] = packetNumber;
					txBuff[PACKET_SEQNO_COMP_INDEX] = (byte)(~packetNumber);
					
					for(i = 0; i < PACKET_1K_SIZE; i++) {
						txBuff[i + PACKET_HEADER] = tmpBuff[i];
					}
					
					txBuff[PACKET_HEADER + i++] = (byte)(crcResult >> 8);
					txBuff[PACKET_HEADER + i++] = (byte)(crcResult & 0xFF);
					
					// 写数据
					com.Write(txBuff, 0, PACKET_1K_SIZE + PACKET_OVERHEAD);
					return;
				}
					
				
				// 最后一帧数据
				i = 0;
				// Once every file byte is sent, an all-zero 128-byte SOH block follows. It adds no
				// bytes to the progress count and keeps the running sequence number.
				sendingBytes = 0;
				while(i < PACKET_128B_SIZE) {	//空数据  128个0
					tmpBuff[i++] = 0;
				}
				
				crcResult = JT_STM_IAP.Calcrc16(tmpBuff, PACKET_128B_SIZE);
				
				txBuff[0] = SOH;
				txBuff[PACKET_SEQNO_INDEX] = packetNumber;
				txBuff[PACKET_SEQNO_COMP_INDEX] = (byte)(~packetNumber);
				
				for(i = 0; i < PACKET_128B_SIZE; i++) {
					txBuff[i + PACKET_HEADER] = tmpBuff[i];
				}
				
				txBuff[PACKET_HEADER + i++] = (byte)(crcResult >> 8);
				txBuff[PACKET_HEADER + i++] = (byte)(crcResult & 0xFF);
				
				// 写数据
				com.Write(txBuff, 0, PACKET_128B_SIZE + PACKET_OVERHEAD);
				
				return;
			}
		}
	}
}
