/*
 * Handles three jobs for the main window: switching the interface language, loading one mode's
 * user data plus the system data into every control, and running the USB HID link to the device.
 * The language radio buttons set the UI culture, reapply the resources, then call
 * RefreshAllParameter so the controls show the current mode again. OpenHid creates the device and
 * attaches the connect, disconnect and receive handlers. Incoming reports are joined into whole
 * packets in UsbRcvPacketBuff and then appended to listUsbRxPacket. Outgoing bytes are split into
 * numbered reports by sendCtrlData2Device or sendBuffData2Device, and both end in
 * writeData2HidDevice.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using UsbHid;
using UsbHid.USB.Classes;
using UsbHid.USB.Classes.Messaging;
using System.Media;
using FlatTabControl;
using MyMediaSlider;
using EqualizerCurve;
using MyCircQue;
using System.Resources;
using System.Threading;
using System.Globalization;
using System.ComponentModel;

namespace KtvContrlV3
{
    /////////////
    //-KTV前级解码器-//
    /////////////
    public partial class Form1 : Form
    {
        /// <summary>
        /// Starts true. While it stays true, the connect and disconnect handlers update
        /// myUsbStatusAPP and the connect button.
        /// </summary>
        bool bUsbStatusAPP = true;
        bool bCmdFromUsb = false;   // cmdMisc answers the command over the link it came on
        /// <summary>
        /// Collects the payloads of the reports that make up one packet. A report with index 0
        /// empties it, and a report with the last-packet flag copies it into listUsbRxPacket.
        /// </summary>
        List<byte> UsbRcvPacketBuff = new List<byte>();
        /// <summary>
        /// Each entry is one complete reassembled packet. The list is emptied on both connect and
        /// disconnect.
        /// </summary>
        List<byte[]> listUsbRxPacket = new List<byte[]>();
        /// <summary>
        /// Holds payloads passed to sendBuffData2Device that were kept for an acknowledgement.
        /// Disconnect empties it.
        /// </summary>
        List<byte[]> listUsbWaitAckPackages = new List<byte[]>();
        List<byte[]> listUsbReceivedPackages = new List<byte[]>();
        List<byte[]> listUsbReceivedCmdPackages = new List<byte[]>();

        StructUserData.PasswordDatas pwdData;
        /// <summary>
        /// Built by the (0) constructor. Form1_Load puts it into all 11 slots of arrUserData.
        /// </summary>
        StructUserData.StructUserDatas defUserData = new StructUserData.StructUserDatas(0);
        StructUserData.StructUserDatas defaultUserData = new StructUserData.StructUserDatas(0);
        StructUserData.SystemDatas systemData;
        StructUserData.SystemDatas downloadSystemData;
        /// <summary>
        /// Indexed by systemData.Mode when the language change refreshes the controls, so Mode must
        /// stay within 0..10.
        /// </summary>
        StructUserData.StructUserDatas[] arrUserData = new StructUserData.StructUserDatas[11];
        StructUserData.StructUserDatas[] downloadModeData = new StructUserData.StructUserDatas[11];
        int unlockAdvanceTimer = -1;
        List<byte[]> listSendedPackages = new List<byte[]>();
        List<byte[]> listReceivedPackages = new List<byte[]>();
        List<byte[]> listReceivedCmdPackages = new List<byte[]>();
        System.IO.Ports.SerialPort comm = new System.IO.Ports.SerialPort();
        int scanPortIndexer = -1;
        /// <summary>
        /// Byte ring buffer with room for 1024 * 32 = 32768 bytes.
        /// </summary>
        MyCircularQueue<byte> spRcvBuf = new MyCircularQueue<byte>(1024 * 32);

        string strLoadFileFullPath = "";
        string strSaveFileFullPath = "";
        /// <summary>
        /// Reads Form1's localized resources. The lookup follows the thread's CurrentUICulture at
        /// the time ApplyResources is called, which is why the culture is set before ApplyResource
        /// runs.
        /// </summary>
        ComponentResourceManager resources = new ComponentResourceManager(typeof(KtvContrlV3.Form1));

        // 窗口构造函数
        public Form1()
        {
            InitializeComponent();
        }

        // 递归遍历窗口的所有子控件
        void EnumControls(Control container)
        {
            // Walks only the control tree. It recurses first, so the deepest controls are reloaded
            // before their parents, and each control's resources are looked up by its Name.
            foreach (Control ctrl in container.Controls)
            {
                EnumControls(ctrl);
                resources.ApplyResources(ctrl, ctrl.Name);
            }
        }
        // 把所有控件的文字都变成当前语言格式
        void ApplyResource()
        {
            EnumControls(this);
            // The resources can change sizes and positions, so one layout pass runs after every
            // child control has been reloaded. "$this" is the resource key for the form itself.
            this.ResumeLayout(false);
            this.PerformLayout();
            resources.ApplyResources(this, "$this");
        }
        // 从资源文件里加载界面文字
        private void radioButtonCN_CheckedChanged(object sender, EventArgs e)
        {
            // A radio button raises CheckedChanged both when it is checked and when it is
            // unchecked. Choosing English unchecks this button, so this handler also covers that
            // case through the else branch.
            if (radioButtonCN.Checked)
            {
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("zh-CN");
                bLanguageEN = false;
            }
            else
            {
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
                bLanguageEN = true;
            }
            // ApplyResources can overwrite any localized control property. The current mode's data
            // and the system data are therefore written back to the controls afterwards.
            ApplyResource();
            RefreshAllParameter(arrUserData[systemData.Mode], this.systemData);   //刷新界面变量
        }
        // 得到操作系统的语言名
        public static string GetSystemLang()
        {
            // Reads the default keyboard input language, not the UI culture. The result is a name
            // such as "zh-CN", which Form1_Load compares against.
            InputLanguage culture = InputLanguage.DefaultInputLanguage; //获取当前系统输入语言格式
            CultureInfo oneCulture = culture.Culture;//将两者转换,里面有最重要的线程字符格式
            return oneCulture.ToString();
        }
        // 得到当前界面的语言名
        public static string GetLang()
        {
            return Thread.CurrentThread.CurrentUICulture.ToString();
        }
        // 设置当前界面的语言名
        public static void SetLang(string lang)
        {
            // The CultureInfo constructor throws if the name is not a known culture.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(lang);
        }
        // 主窗口加载时的处理
        private void Form1_Load(object sender, EventArgs e)
        {
            // All 11 mode slots start from the same default data.
            for (int i = 0; i < arrUserData.Length; i++)
            {
                arrUserData[i] = defUserData;
            }
            // The maximum volumes are set before the first refresh, so the max-volume sliders and
            // number boxes show MAX_VOL.
            this.systemData.effMax = MAX_VOL;
            this.systemData.micMax = MAX_VOL;
            this.systemData.musicMax = MAX_VOL;
            RefreshAllParameter(defUserData, this.systemData);   //刷新界面变量
            usbTickTimer.Enabled = true;
            tickTimer.Enabled = true;
            // These three volume sliders are reset to 0 after the refresh, replacing whatever the
            // refresh put in them.
            mediaSliderMicVol.Value = 0;
            mediaSliderMusicVol.Value = 0;
            mediaSliderEffectVol.Value = 0;
            comboCopyToMode.SelectedIndex = 1;
            comboStartMode.SelectedIndex = 0; 
            comboCurrentMode.SelectedIndex = 0;
            // Taking the page out of its tab control hides the advanced tab until something gives
            // it a parent again.
            this.tabPageAdvance.Parent = null;
            // Setting Checked raises radioButtonCN_CheckedChanged only if the state actually
            // changes. The explicit flag and SetLang make the language right even when no event
            // fires.
            if (GetSystemLang() == "zh-CN")
            {
                this.radioButtonCN.Checked = true;
                bLanguageEN = false;
                SetLang("zh-CN");
            }
            else
            {
                this.radioButtonEN.Checked = true;
                bLanguageEN = true;
                SetLang("en-US");
            }
        }

        // 刷新所有界面的控件参数（从指针p(类型为StructUserData.StructUserDatas)放到)
        void RefreshAllParameter(StructUserData.StructUserDatas p, StructUserData.SystemDatas s)
        {
            // Wraps p so that its EQ bands can be read by index as MusicEQ[i], MicEQ[i] and
            // EffEQ[i] below.
            StructUserData.ClassUserData p_class_d = new StructUserData.ClassUserData(p);
            // Stays true while every control below is set and is cleared only on the last line.
            // Any handler that reads it during this method therefore sees true.
            bDisableSendComm = true;
            mediaSliderMusicMaxVol.Value = s.musicMax;
            mediaSliderMicMaxVol.Value = s.micMax;
            mediaSliderEffectMaxVol.Value = s.effMax;
            // A slider set to the value it holds raises no ValueChanged, so its number box is set here too.
            numTextMusicMaxVol.Value = s.musicMax;
            numTextMicMaxVol.Value = s.micMax;
            numTextEffectMaxVol.Value = s.effMax;
            mediaSliderMusicVol.Value = s.musicVol;
            mediaSliderMicVol.Value = s.micVol;
            mediaSliderEffectVol.Value = s.effVol;
            // Mute colours come from the bMute fields, not from s: red when muted, otherwise RGB
            // 173,255,47.
            buttonMusicMute.BackColor = bMuteMusic ? Color.Red : Color.FromArgb(173, 255, 47);
            buttonMicMute.BackColor = bMuteMic ? Color.Red : Color.FromArgb(173, 255, 47);
            buttonEffMute.BackColor = bMuteEff ? Color.Red : Color.FromArgb(173, 255, 47);
            mediaSliderMusicStartVol.Value = s.musicStart;
            mediaSliderMicStartVol.Value = s.micStart;
            mediaSliderEffectStartVol.Value = s.effStart;
            // Assigning a ComboBox SelectedIndex outside its item range throws, so modeStart,
            // Mode, fbk and input must be valid item indexes.
            comboStartMode.SelectedIndex = s.modeStart;
            comboCurrentMode.SelectedIndex = s.Mode;
            comboFeedback.SelectedIndex = s.fbk;
            // Any nonzero byte counts as on. The same rule applies to every checkbox set below.
            checkBoxFeedbackOn.Checked = s.fbkOn == 0 ? false : true;
            checkLock.Checked = s.kbLock == 0 ? false : true;
            checkStartInit.Checked = s.startInitOn == 0 ? false : true;

            comboMusicInput.SelectedIndex = s.input;
            checkMusicPhase.Checked = p.MusicPhase == 0 ? false : true;
            numMusicNoiseGate.Value = p.MusicNoiseGate;
            mySliderMusicLoCutFreq.Value = p.MusicLoCutFreq;
            comboMusicLoCutMode.SelectedIndex = p.MusicLoCutMode;
            mySliderMusicHiCutFreq.Value = p.MusicHiCutFreq;
            comboMusicHiCutMode.SelectedIndex = p.MusicHiCutMode;
            checkMusicEqBypass.Checked = p.MusicEqPass == 0 ? false : true;
            // The music curve has 9 points. Points 0 to 6 are the seven PEQ bands, 7 is the low
            // cut and 8 is the high cut. TotalPoints is only assigned when it differs.
            if (musicCurve.TotalPoints != 9)
            {
                musicCurve.TotalPoints = 9;
            }
            for (int i = 0; i < 7; i++)
            {
                StructPEQ.TYPE_EQ pt = new StructPEQ.TYPE_EQ();
                pt.OCT = p_class_d.MusicEQ[i].OCT;
                pt.f = p_class_d.MusicEQ[i].F;
                // Gain and Q are stored as scaled values. Dividing by G_DIV and Q_DIV turns them
                // back into the units the curve uses.
                pt.g = p_class_d.MusicEQ[i].G / G_DIV;
                pt.q = p_class_d.MusicEQ[i].Q / Q_DIV;
                pt.type = p_class_d.MusicEQ[i].TYPE;
                musicCurve.SetPointPara(i, pt);
            }
            // Each crossover point is drawn with zero gain and a fixed Q of 0.707. Its filter type
            // comes from getXoverMode applied to the combo-box mode, and its frequency is the cut
            // frequency.
            StructPEQ.TYPE_EQ ptype;
            ptype = new StructPEQ.TYPE_EQ();
            ptype.OCT = 24;
            ptype.f = p.MusicLoCutFreq;
            ptype.g = 0;
            ptype.q = 0.707;
            ptype.type = getXoverMode(p.MusicLoCutMode);
            musicCurve.SetPointPara(7, ptype);
            // After the parameters are set, the two-flag overload is called on the same point with
            // both flags false.
            musicCurve.SetPointPara(7, false, false);
            ptype.OCT = 20;
            ptype.f = p.MusicHiCutFreq;
            ptype.g = 0;
            ptype.q = 0.707;
            ptype.type = getXoverMode(p.MusicHiCutMode);
            musicCurve.SetPointPara(8, ptype);
            musicCurve.SetPointPara(8, false, false);

            checkMicPhase.Checked = p.MicPhase == 0 ? false : true;
            numMicNoiseGate.Value = p.MicNoiseGate;
            mySliderMicLoCutFreq.Value = p.MicLoCutFreq;
            comboMicLoCutMode.SelectedIndex = p.MicLoCutMode;
            mySliderMicHiCutFreq.Value = p.MicHiCutFreq;
            comboMicHiCutMode.SelectedIndex = p.MicHiCutMode;
            checkMicEqBypass.Checked = p.MicEqPass == 0 ? false : true;
            // The mic curve has 13 points. The first 11 are PEQ bands, point 11 is the low cut,
            // and the high cut sits at INDEX_MIC_HICUT.
            if (micCurve.TotalPoints != 13)
            {
                micCurve.TotalPoints = 13;
            }
            for (int i = 0; i < 11; i++)
            {
                StructPEQ.TYPE_EQ pt = new StructPEQ.TYPE_EQ();
                pt.OCT = p_class_d.MicEQ[i].OCT;
                pt.f = p_class_d.MicEQ[i].F;
                pt.g = p_class_d.MicEQ[i].G / G_DIV;
                pt.q = p_class_d.MicEQ[i].Q / Q_DIV;
                pt.type = p_class_d.MicEQ[i].TYPE;
                micCurve.SetPointPara(i, pt);
            }
            ptype = new StructPEQ.TYPE_EQ();
            ptype.OCT = 24;
            ptype.f = p.MicLoCutFreq;
            ptype.g = 0;
            ptype.q = 0.707;
            ptype.type = getXoverMode(p.MicLoCutMode);
            micCurve.SetPointPara(11, ptype);
            micCurve.SetPointPara(11, false, false);
            ptype.OCT = 20;
            ptype.f = p.MicHiCutFreq;
            ptype.g = 0;
            ptype.q = 0.707;
            ptype.type = getXoverMode(p.MicHiCutMode);
            micCurve.SetPointPara(INDEX_MIC_HICUT, ptype);
            micCurve.SetPointPara(INDEX_MIC_HICUT, false, false);

            // Both groups are shown whatever the mode. EffMode 0 selects the echo radio button and
            // any other value selects reverb.
            groupEcho.Visible = true;
            groupReverb.Visible = true;
            radioButtonEchoMode.Checked = p.EffMode == 0 ? true : false;
            radioRevMode.Checked = p.EffMode == 0 ? false : true;
            mediaSliderRevVol.Value = p.RevVol;
            mediaSliderRevPreDelay.Value = p.RevPreDly;
            mediaSliderRevDecay.Value = p.RevDecay;
            mySliderRevTime1.Value = p.RevTime1;
            mySliderRevTime2.Value = p.RevTime2;
            mySliderRevTime3.Value = p.RevTime3;
            mediaSliderEcho_Vol.Value = p.Echovol;
            mediaSliderEcho_LchDelay.Value = p.EcholchDly;
            mediaSliderEcho_RchDelay.Value = p.EchorchDly;
            mediaSliderEcho_PreDelay.Value = p.EchopreDly;
            mediaSliderEcho_Repeat.Value = p.Echorep;
            // The value labels are written by the sliders' handlers, which a slider that already
            // holds its value does not raise (and ApplyResource has just put back the headings).
            mediaSliderRevVol_ValueChanged(null, null);
            mediaSliderRevPreDelay_ValueChanged(null, null);
            mediaSliderRevDecay_ValueChanged(null, null);
            mySliderRevTime1_ValueChanged(null, null);
            mySliderRevTime2_ValueChanged(null, null);
            mySliderRevTime3_ValueChanged(null, null);
            mediaSliderEcho_Vol_ValueChanged(null, null);
            mediaSliderEcho_LchDelay_ValueChanged(null, null);
            mediaSliderEcho_RchDly_ValueChanged(null, null);
            mediaSliderEcho_PreDly_ValueChanged(null, null);
            mediaSliderEcho_Repeat_ValueChanged(null, null);
            mySliderEffLoCutFreq.Value = p.EffLoCutFreq;
            mySliderEffHiCutFreq.Value = p.EffHiCutFreq;
            comboEffLoCutMode.SelectedIndex = p.EffLoCutMode;
            comboEffHiCutMode.SelectedIndex = p.EffHiCutMode;
            checkEffEqBypass.Checked = p.EffEqPass == 0 ? false : true;
            // The effect curve has 7 points: five bands (0 to 4), the low cut at 5 and the high
            // cut at 6. Its crossovers use Q 0.7.
            if (effCurve.TotalPoints != 7)
            {
                effCurve.TotalPoints = 7;
            }
            for (int i = 0; i < 5; i++)
            {
                StructPEQ.TYPE_EQ pt = new StructPEQ.TYPE_EQ();
                pt.OCT = p_class_d.EffEQ[i].OCT;
                pt.f = p_class_d.EffEQ[i].F;
                pt.g = p_class_d.EffEQ[i].G / G_DIV;
                pt.q = p_class_d.EffEQ[i].Q / Q_DIV;
                pt.type = p_class_d.EffEQ[i].TYPE;
                effCurve.SetPointPara(i, pt);
            }
            StructPEQ.TYPE_EQ pt1 = new StructPEQ.TYPE_EQ();
            pt1.OCT = 24;
            pt1.f = p.EffLoCutFreq;
            pt1.g = 0;
            pt1.q = 0.7;
            pt1.type = getXoverMode(p.EffLoCutMode);
            effCurve.SetPointPara(5, pt1);
            effCurve.SetPointPara(5, false, false);
            pt1.OCT = 20;
            pt1.f = p.EffHiCutFreq;
            pt1.g = 0;
            pt1.q = 0.7;
            pt1.type = getXoverMode(p.EffHiCutMode);
            effCurve.SetPointPara(6, pt1);
            effCurve.SetPointPara(6, false, false);

            // Left and right main output volume, phase and delay, followed by the four compressor
            // settings of the main output.
            mediaSliderMainOutVol.Value = p.MainLOutVol;
            mySliderMainOutRchVol.Value = p.MainROutVol;
            checkMainLOutPhase.Checked = p.MainLOutPhase == 0 ? false : true;
            checkMainROutPhase.Checked = p.MainROutPhase == 0 ? false : true;
            mediaSliderMainOutDelay.Value = p.MainLOutDelay;
            mySliderMainOutRchDelay.Value = p.MainROutDelay;
            mediaSliderMainOutCmpThreshold.Value = p.MainOutCmp.Threshold;
            mediaSliderMainOutCmpActTime.Value = p.MainOutCmp.ActTime;
            mediaSliderMainOutCmpRelease.Value = p.MainOutCmp.Release;
            mediaSliderMainOutCmpRatio.Value = p.MainOutCmp.Ratio;
            // Only direct children of the tab page are checked. The test is an exact type match,
            // so controls derived from myEQ are skipped. Each myEQ's Index picks the band it
            // shows, and every one is left inactive.
            foreach (Control myc in tabPageMusic.Controls)
            {
                if (myc.GetType() == typeof(MyEQ.myEQ))
                {
                    ((MyEQ.myEQ)myc).Bypass = p_class_d.MusicEQ[((MyEQ.myEQ)myc).Index].OCT == nUsbReportCnt;
                    ((MyEQ.myEQ)myc).EQ_Freq = p_class_d.MusicEQ[((MyEQ.myEQ)myc).Index].F;
                    ((MyEQ.myEQ)myc).EQ_Gain = p_class_d.MusicEQ[((MyEQ.myEQ)myc).Index].G / G_DIV;
                    ((MyEQ.myEQ)myc).EQ_Q = p_class_d.MusicEQ[((MyEQ.myEQ)myc).Index].Q / Q_DIV;
                    ((MyEQ.myEQ)myc).EqType = p_class_d.MusicEQ[((MyEQ.myEQ)myc).Index].TYPE;
                    ((MyEQ.myEQ)myc).IsActive = false;
                }
            }

            foreach (Control myc in tabPageMic.Controls)
            {
                if (myc.GetType() == typeof(MyEQ.myEQ))
                {
                    ((MyEQ.myEQ)myc).Bypass = p_class_d.MicEQ[((MyEQ.myEQ)myc).Index].OCT == nUsbReportCnt;
                    ((MyEQ.myEQ)myc).EQ_Freq = p_class_d.MicEQ[((MyEQ.myEQ)myc).Index].F;
                    ((MyEQ.myEQ)myc).EQ_Gain = p_class_d.MicEQ[((MyEQ.myEQ)myc).Index].G / G_DIV;
                    ((MyEQ.myEQ)myc).EQ_Q = p_class_d.MicEQ[((MyEQ.myEQ)myc).Index].Q / Q_DIV;
                    ((MyEQ.myEQ)myc).EqType = p_class_d.MicEQ[((MyEQ.myEQ)myc).Index].TYPE;
                    ((MyEQ.myEQ)myc).IsActive = false;
                }
            }

            foreach (Control myc in tabPageEffect.Controls)
            {
                if (myc.GetType() == typeof(MyEQ.myEQ))
                {
                    ((MyEQ.myEQ)myc).Bypass = p_class_d.EffEQ[((MyEQ.myEQ)myc).Index].OCT == nUsbReportCnt;
                    ((MyEQ.myEQ)myc).EQ_Freq = p_class_d.EffEQ[((MyEQ.myEQ)myc).Index].F;
                    ((MyEQ.myEQ)myc).EQ_Gain = p_class_d.EffEQ[((MyEQ.myEQ)myc).Index].G / G_DIV;
                    ((MyEQ.myEQ)myc).EQ_Q = p_class_d.EffEQ[((MyEQ.myEQ)myc).Index].Q / Q_DIV;
                    ((MyEQ.myEQ)myc).EqType = p_class_d.EffEQ[((MyEQ.myEQ)myc).Index].TYPE;
                    ((MyEQ.myEQ)myc).IsActive = false;
                }
            }
            // Assigned again after all the other controls, so the combo box ends equal to s.Mode
            // before the flag is cleared.
            comboCurrentMode.SelectedIndex = s.Mode;
            bDisableSendComm = false;
        }

        //USB主机部分//
        public void ThreadSafe(MethodInvoker method)
        {
            // InvokeRequired required compares the thread ID of the
            // calling thread to the thread ID of the creating thread.
            // If these threads are different, it returns true.
            if (this.InvokeRequired)
            {
                // Invoke is synchronous: the calling thread waits until the method has finished on
                // the UI thread. The USB handlers below send every control update through here.
                this.Invoke(method);
            }
            else
            {
                method();
            }
        }
        /// <summary>
        /// Runs when the device connects. Old received packets are dropped first. The serial number
        /// display and the sync frame are only sent from StatIdle, so a repeated connect event
        /// while already waiting does not resend them.
        /// </summary>
        private void Device_OnConnected()
        {
            listUsbRxPacket.Clear();
            if (bUsbStatusAPP)
            {
                if (myUsbStatusAPP == MyUsbStatus.StatIdle)
                {
                    ThreadSafe(() =>
                    {
                        textBoxDeviceSN.Text = UsbDevice.SerialNumber;
                    });
                    string str = "A00000000000";
                    Byte[] data = System.Text.Encoding.ASCII.GetBytes(str);
                    // The ASCII text goes out as a control frame (0x80 flag set). The state then
                    // moves to StatWaitSyncOK.
                    sendCtrlData2Device(data, data.Length, true);
                    myUsbStatusAPP = MyUsbStatus.StatWaitSyncOK;
                }
                ThreadSafe(() =>
                {
                    buttonConnect.BackColor = Color.LightGreen;
                });
                ThreadSafe(() =>
                {
                    buttonConnect.Text = "断开";
                });
            }
        }
        /// <summary>
        /// Clears the USB packet lists and the serial number. When status tracking is on, it also
        /// turns the button red, labels it in the chosen language, and returns the state to
        /// StatIdle so the next connect sends the sync frame again. Any exception is shown in a
        /// message box.
        /// </summary>
        private void Device_OnDisConnected()
        {
            try
            {
                listUsbRxPacket.Clear();
                listUsbReceivedPackages.Clear();
                listUsbWaitAckPackages.Clear();
                listUsbReceivedPackages.Clear();
                ThreadSafe(() =>
                {
                    textBoxDeviceSN.Text = "";
                });
                if (bUsbStatusAPP)
                {
                    ThreadSafe(() =>
                    {
                        buttonConnect.BackColor = Color.Red;
                    });
                    if (radioButtonEN.Checked)
                    {
                        ThreadSafe(() =>
                        {
                            buttonConnect.Text = "USB Connected";
                        });
                    }
                    else
                    {
                        ThreadSafe(() =>
                        {
                            buttonConnect.Text = "USB 联机";
                        });
                    }
                    myUsbStatusAPP = MyUsbStatus.StatIdle;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        /// <summary>
        /// Reassembles one packet from HID reports. Byte 0 is not read. Byte 1 holds the payload
        /// length in its low 6 bits (0 to 63) and the last-report flag in bit 0x40, byte 2 is the
        /// report index, and the payload starts at byte 3.
        /// </summary>
        private void Device_OnDataReceived(byte[] data)
        {
            rcvUsbPacketCnt++;
            byte[] a = data;
            // For example, a[1] = 0x45 gives a length of 5 with the last flag set, so a[3]..a[7]
            // are appended and the packet is complete.
            int packageLen = a[1] & 0x3F;
            bool bLastPacket = (a[1] & 0x40) == 0x40;
            byte hostPacketIndex = a[2];
            // Index 0 always starts a new packet. Any other index must be the previous one plus 1;
            // a gap is only logged, and the payload is still appended.
            if (hostPacketIndex == 0)
            {
                UsbRcvPacketBuff.Clear();
                prevUsbPacketIndex = 0;
            }
            else
            {
                if (hostPacketIndex != (prevUsbPacketIndex + 1))
                {
                    String rcvErrorMsg = String.Format("\r\n数据包序号出错prev={0}, curr={1}!\r\n", prevUsbPacketIndex, hostPacketIndex);
                    ThreadSafe(() =>
                    {
                        textUsbMsg.AppendText(rcvErrorMsg);
                    });
                }
                prevUsbPacketIndex = hostPacketIndex;
            }
            byte[] packetdata = new byte[packageLen];
            for (int i = 0; i < packageLen; i++)
            {
                packetdata[i] = a[i + 3];
            }

            UsbRcvPacketBuff.AddRange(packetdata);
            if (bLastPacket)
            {
                // ToArray copies the buffer, so the stored packet is not changed later. The buffer
                // itself is only emptied when the next index-0 report arrives.
                byte[] myd = UsbRcvPacketBuff.ToArray();
                listUsbRxPacket.Add(myd);
            }
        }
        // 关闭USB
        private void CloseHid()
        {
            // Does nothing if no device was ever created. An exception from Dispose is shown
            // rather than passed on.
            if (UsbDevice == null) return;
            try
            {
                UsbDevice.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        // 打开USB
        private void OpenHid()
        {
            try
            {
                // Every call creates a new device object for the fixed VID and PID. The handlers
                // are attached before Connect, so an event raised while connecting already has a
                // handler.
                UsbDevice = new UsbHidDevice(MY_DEVICE_VID, MY_DEVICE_PID);
                UsbDevice.OnConnected += new UsbHidDevice.ConnectedDelegate(Device_OnConnected);
                UsbDevice.OnDisConnected += new UsbHidDevice.DisConnectedDelegate(Device_OnDisConnected);
                UsbDevice.DataReceived += new UsbHidDevice.DataReceivedDelegate(Device_OnDataReceived);
                if (!UsbDevice.Connect())
                {
                    MessageBox.Show("Not find the usb device!");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        //写USB设备
        private bool writeData2HidDevice(byte[] data)
        {
            // Fails with a message if no device exists or it is not connected. A rejected send
            // also shows a message and returns false.
            if (UsbDevice == null || !UsbDevice.IsDeviceConnected)
            {
                new myMsgShow("USB Device not connect!", 2);
                return false;
            }
            CommandMessage outData = new CommandMessage(data);
            if (!UsbDevice.SendMessage(outData))
            {
                new myMsgShow("usb data send failure!", 2);
                return false;
            }
            return true;
        }
        //发送控制帧到设备
        private bool sendCtrlData2Device(byte[] dat, int bytes, bool bCtrlPacket)
        {
            // Splits dat into reports. Byte 0 holds the payload length ORed with 0x40 on the last
            // report and 0x80 for control frames, byte 1 is a sequence number starting at 0, and
            // the payload begins at byte 2. The length shares byte 0 with the flags, so it must
            // stay below 0x40.
            byte[] hidbuf = new byte[nUsbReportCnt];
            int i = 0;
            byte j = 0;
            // With bytes equal to 0 the loop never runs, so nothing is sent and the method still
            // returns true.
            while (i < bytes)
            {
                hidbuf[0] = 0;
                int send_len;
                if (bytes - i <= HID_TX_MAX_NUM)
                {
                    hidbuf[0] |= 0x40;		//设置最后一包
                    send_len = bytes - i;
                }
                else
                {
                    send_len = HID_TX_MAX_NUM;
                }

                //送出一个包
                for (int l = 0; l < send_len; l++)
                {
                    if (i < bytes)
                    {
                        hidbuf[l + 2] = dat[i++];
                    }
                    else
                    {
                        hidbuf[l + 2] = 0x00;
                    }
                }
                hidbuf[0] |= (byte)send_len;
                if (bCtrlPacket)
                {
                    hidbuf[0] |= 0x80;
                }
                // j is a byte, so the report number wraps to 0 after 255.
                hidbuf[1] = j;
                // The same hidbuf is reused for every report, and each report is written before
                // the next one is filled.
                writeData2HidDevice(hidbuf);
                j++;
            }
            return true;
        }
        //发送数据包到设备
        private bool sendBuffData2Device(byte[] dat)
        {
            // Uses the same report framing as sendCtrlData2Device, but never sets the 0x80 control
            // flag and always takes the whole array.
            byte[] hidbuf = new byte[nUsbReportCnt];
            int i = 0;
            byte j = 0;
            int bytes = dat.Length;
            while (i < bytes)
            {
                hidbuf[0] = 0;
                int send_len;
                if (bytes - i <= HID_TX_MAX_NUM)
                {
                    hidbuf[0] |= 0x40;		//设置最后一包
                    send_len = bytes - i;
                }
                else
                {
                    send_len = HID_TX_MAX_NUM;
                }

                //送出一个包
                for (int l = 0; l < send_len; l++)
                {
                    if (i < bytes)
                    {
                        hidbuf[l + 2] = dat[i++];
                    }
                    else
                    {
                        hidbuf[l + 2] = 0x00;
                    }
                }
                hidbuf[0] |= (byte)send_len;
                hidbuf[1] = j;

                writeData2HidDevice(hidbuf);
                j++;
            }
            // Counts packets, not reports.
            sendUsbPacketIndex++;
            // hidbuf[6] is payload byte 4 of the last report written. Unless it equals 1, dat is
            // kept in listUsbWaitAckPackages.
            if (hidbuf[6] != 1)
            {
                listUsbWaitAckPackages.Add(dat);
            }
            return true;
        }
        //发送字节单元到USB设备
        private void sendString2Device(byte s)
        {
            // Sends the single byte as a one-byte, one-report packet.
            byte[] data = new byte[] { s };
            sendBuffData2Device(data);
        }
        //发送字符串到USB设备
        private void sendString2Device(string s)
        {
            // ASCII encoding turns every non-ASCII character into '?', giving one byte per
            // character.
            Byte[] data = System.Text.Encoding.ASCII.GetBytes(s);
            sendBuffData2Device(data);
        }
    }
}
