/*
 * Holds the state of the main window: the controls for the system, music, microphone, effect and
 * advance tabs, and the counters and indexes for two links to the device, one over USB HID and one
 * framed in bytes for a serial port. It also holds the packet offsets and command codes, the EQ
 * table layouts and the value ranges for the controls. Each counter and flag starts at its
 * default, which is zero, false or null, except the two status fields, which start idle. Disposal
 * releases the component container before the base form cleans up.
 */
using System;
using System.IO.Ports;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using UsbHid;

namespace KtvContrlV3
{
    /// <summary>
    /// Description of MainForm.
    /// </summary>
    public partial class Form1 : Form
    {
        /// <summary>
        /// Dispose releases this container only when disposing is true and it is non-null, so the
        /// form still disposes cleanly if nothing was ever added to it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private FlatTabControl.FlatTabControl myFlatTab;
        private System.Windows.Forms.TabPage tabPageSystem;
        private System.Windows.Forms.TabPage tabPageMusic;
        private System.Windows.Forms.TabPage tabPageMic;
        private System.Windows.Forms.Button buttonMusicEqReset;
        private System.Windows.Forms.CheckBox checkMusicEqBypass;
        private System.Windows.Forms.GroupBox groupBoxVolumes;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.ComboBox comboFeedback;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Button buttonConnectOn;
        private System.Windows.Forms.Button buttonConnectOff;
        private System.Windows.Forms.TextBox textLoadFilePath;
        private System.Windows.Forms.TextBox textSaveFilePath;
        private System.Windows.Forms.Button buttonLoadFile;
        private System.Windows.Forms.Button buttonSaveFile;
        private System.Windows.Forms.Button buttonCopy;
        private System.Windows.Forms.CheckBox checkLock;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.ComboBox comboPortName;
        private System.Windows.Forms.OpenFileDialog openFileDlg;
        private System.Windows.Forms.Timer tickTimer;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.ComboBox comboCurrentMode;
        private System.Windows.Forms.Label labelFocus;
        private System.Windows.Forms.ProgressBar progressBarDownLoad;
        private System.Windows.Forms.Button buttonDownLoad;
        private System.Windows.Forms.SaveFileDialog saveFileDlg;
        private System.Windows.Forms.Button buttonMicEqReset;
        private System.Windows.Forms.CheckBox checkMicEqBypass;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.CheckBox checkMicPhase;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.NumericUpDown numMicNoiseGate;
        private System.Windows.Forms.Button buttonEffEqReset;
        private System.Windows.Forms.CheckBox checkEffEqBypass;
        private System.Windows.Forms.Label labelEcho_RchDelay;
        private System.Windows.Forms.Label labelEcho_LchDelay;
        private System.Windows.Forms.Label labelEcho_Repeat;
        private System.Windows.Forms.Label labelEcho_Vol;
        private System.Windows.Forms.Label labelRevTime1;
        private System.Windows.Forms.Label labelRevDecay;
        private System.Windows.Forms.Label labelRevPreDelay;
        private System.Windows.Forms.Label labelRevVol;
        private System.Windows.Forms.Label labelMainOutDelay;
        private System.Windows.Forms.CheckBox checkMainLOutPhase;
        private System.Windows.Forms.Label labelMainOutVol;
        private System.Windows.Forms.GroupBox groupOutCmp;
        private System.Windows.Forms.Label labelMainOutCmpRatio;
        private System.Windows.Forms.Label labelMainOutCmpRelease;
        private System.Windows.Forms.Label labelMainOutCmpActTime;
        private System.Windows.Forms.Label labelMainOutCmpThreshold;
        private System.Windows.Forms.CheckBox checkMute;
        private System.Windows.Forms.ComboBox comboCopyToMode;
        private System.Windows.Forms.Button buttonResetAllData;
        /// <summary>
        /// Each of these sliders sets one volume, delay, compressor or reverb value. The Start and
        /// Max volume sliders for music, mic and effect are paired with the numTextStart and
        /// numTextMax boxes declared further down.
        /// </summary>
        private MyMediaSlider.MyMediaSlider mediaSliderEffectVol;
        private MyMediaSlider.MyMediaSlider mediaSliderMicVol;
        private MyMediaSlider.MyMediaSlider mediaSliderMusicVol;
        private MyMediaSlider.MyMediaSlider mediaSliderFeedback;
        private MyMediaSlider.MyMediaSlider mediaSliderEffectMaxVol;
        private MyMediaSlider.MyMediaSlider mediaSliderMicMaxVol;
        private MyMediaSlider.MyMediaSlider mediaSliderMusicMaxVol;
        private MyMediaSlider.MyMediaSlider mediaSliderEffectStartVol;
        private MyMediaSlider.MyMediaSlider mediaSliderMicStartVol;
        private MyMediaSlider.MyMediaSlider mediaSliderMusicStartVol;
        private MyMediaSlider.MyMediaSlider mediaSliderEcho_LchDelay;
        private MyMediaSlider.MyMediaSlider mediaSliderEcho_RchDelay;
        private MyMediaSlider.MyMediaSlider mediaSliderEcho_Repeat;
        private MyMediaSlider.MyMediaSlider mediaSliderEcho_Vol;
        private MyMediaSlider.MyMediaSlider mediaSliderMainOutDelay;
        private MyMediaSlider.MyMediaSlider mediaSliderMainOutVol;
        private MyMediaSlider.MyMediaSlider mediaSliderMainOutCmpRatio;
        private MyMediaSlider.MyMediaSlider mediaSliderMainOutCmpRelease;
        private MyMediaSlider.MyMediaSlider mediaSliderMainOutCmpThreshold;
        private MyMediaSlider.MyMediaSlider mediaSliderMainOutCmpActTime;
        private MyMediaSlider.MyMediaSlider mySliderRevTime1;
        private MyMediaSlider.MyMediaSlider mediaSliderRevDecay;
        private MyMediaSlider.MyMediaSlider mediaSliderRevPreDelay;
        private MyMediaSlider.MyMediaSlider mediaSliderRevVol;
        private System.Windows.Forms.TabPage tabPageEffect;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label32;
        /// <summary>
        /// Seven music EQ bands, matching MUSIC_EQ_NUM = 7, shown together on musicCurve.
        /// </summary>
        private MyEQ.myEQ musicEQ7;
        private MyEQ.myEQ musicEQ6;
        private MyEQ.myEQ musicEQ5;
        private MyEQ.myEQ musicEQ4;
        private MyEQ.myEQ musicEQ3;
        private MyEQ.myEQ musicEQ2;
        private MyEQ.myEQ musicEQ1;
        private EqualizerCurve.MyEqualizerCurve musicCurve;
        private EqualizerCurve.MyEqualizerCurve micCurve;
        /// <summary>
        /// Eleven mic EQ bands numbered 1 to 11, matching MIC_EQ_NUM = 11; they are declared out of
        /// order, but the numbers still cover every value from 1 to 11 once.
        /// </summary>
        private MyEQ.myEQ mic1EQ2;
        private MyEQ.myEQ mic1EQ1;
        private MyEQ.myEQ mic1EQ3;
        private MyEQ.myEQ mic1EQ4;
        private MyEQ.myEQ mic1EQ5;
        private MyEQ.myEQ mic1EQ11;
        private MyEQ.myEQ mic1EQ6;
        private MyEQ.myEQ mic1EQ10;
        private MyEQ.myEQ mic1EQ7;
        private MyEQ.myEQ mic1EQ9;
        private MyEQ.myEQ mic1EQ8;
        private EqualizerCurve.MyEqualizerCurve effCurve;
        private System.Windows.Forms.Label label94;
        private System.Windows.Forms.Label label93;
        private System.Windows.Forms.Label label92;
        private System.Windows.Forms.Label label91;
        private System.Windows.Forms.Label label90;
        private System.Windows.Forms.Label label89;
        /// <summary>
        /// Five echo EQ bands, matching ECHO_EQ_NUM = 5.
        /// </summary>
        private MyEQ.myEQ echoB_EQ2;
        private MyEQ.myEQ echoB_EQ1;
        private System.Windows.Forms.Label label88;
        private MyEQ.myEQ echoB_EQ3;
        private System.Windows.Forms.Label label83;
        private System.Windows.Forms.Label label87;
        private MyEQ.myEQ echoB_EQ4;
        private System.Windows.Forms.Label label84;
        private System.Windows.Forms.Label label86;
        private MyEQ.myEQ echoB_EQ5;
        private System.Windows.Forms.Label label85;
        /// <summary>
        /// Numeric boxes for the music, mic and effect channel volumes, alongside the mediaSlider
        /// volume controls.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numEffVol;
        private System.Windows.Forms.NumericUpDown numMicVol;
        private System.Windows.Forms.NumericUpDown numMusicVol;
        private MyMediaSlider.MyMediaSlider mediaSliderEcho_PreDelay;
        private System.Windows.Forms.Label labelEcho_PreDelay;
        private System.Windows.Forms.ComboBox comboStartMode;
        private System.Windows.Forms.Label label1;
        private MyMediaSlider.MyMediaSlider mySliderEffLoCutFreq;
        private MyMediaSlider.MyMediaSlider mySliderEffHiCutFreq;
        private System.Windows.Forms.Label labelEchoLoCut;
        private System.Windows.Forms.Label labelEchoHiCut;
        private System.Windows.Forms.CheckBox checkEchodlySync;
        private System.Windows.Forms.GroupBox groupAdvanceSetting;
        private System.Windows.Forms.Button buttonModifyPassword;
        private System.Windows.Forms.Button buttonEnterEffAdvanceSet;
        private System.Windows.Forms.CheckBox checkStartInit;
        private System.Windows.Forms.CheckBox checkMusicResetF;
        private System.Windows.Forms.CheckBox checkMusicResetQ;
        private System.Windows.Forms.CheckBox checkMicResetF;
        private System.Windows.Forms.CheckBox checkMicResetQ;
        private System.Windows.Forms.CheckBox checkEffResetQ;
        private System.Windows.Forms.CheckBox checkEffResetF;
        private System.Windows.Forms.TextBox textPassword;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.GroupBox groupLimit;
        private System.Windows.Forms.Button buttonModifyTimesPassword;
        private System.Windows.Forms.Button buttonModifyTimesLimit;
        private System.Windows.Forms.GroupBox groupBox17;
        private System.Windows.Forms.CheckBox checkBoxFeedbackOn;
        private System.Windows.Forms.ProgressBar progressResetData;
        private System.Windows.Forms.ComboBox comboMusicLoCutMode;
        private MyMediaSlider.MyMediaSlider mySliderMusicLoCutFreq;
        private System.Windows.Forms.Label labelMusicLoCut;
        private System.Windows.Forms.GroupBox groupBox22;
        private System.Windows.Forms.ComboBox comboMicLoCutMode;
        private MyMediaSlider.MyMediaSlider mySliderMicLoCutFreq;
        private System.Windows.Forms.Label labelMicLoCut;
        private System.Windows.Forms.ComboBox comboEffHiCutMode;
        private System.Windows.Forms.ComboBox comboEffLoCutMode;
        private System.Windows.Forms.Label labelMainOutRchDelay;
        private System.Windows.Forms.Label labelMainOutRchVol;
        private MyMediaSlider.MyMediaSlider mySliderMainOutRchDelay;
        private MyMediaSlider.MyMediaSlider mySliderMainOutRchVol;
        private System.Windows.Forms.Button buttonEffMute;
        private System.Windows.Forms.Button buttonMicMute;
        private System.Windows.Forms.Button buttonMusicMute;
        private System.Windows.Forms.Panel panelUnlockAdvance;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox comboMusicHiCutMode;
        private System.Windows.Forms.NumericUpDown numMusicHiCutFreq;
        private MyMediaSlider.MyMediaSlider mySliderMusicHiCutFreq;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown numMusicLoCutFreq;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ComboBox comboMusicInput;
        private System.Windows.Forms.NumericUpDown numMusicNoiseGate;
        private MyMediaSlider.MyMediaSlider mySliderMusicNoiseGate;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.ComboBox comboMicHiCutMode;
        private MyMediaSlider.MyMediaSlider mySliderMicHiCutFreq;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.NumericUpDown numMicHiCutFreq;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.NumericUpDown numMicLoCutFreq;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.CheckBox checkMusicPhase;
        private System.Windows.Forms.GroupBox groupReverb;
        private System.Windows.Forms.Label labelRevTime3;
        private System.Windows.Forms.Label labelRevTime2;
        private MyMediaSlider.MyMediaSlider mySliderRevTime3;
        private MyMediaSlider.MyMediaSlider mySliderRevTime2;
        private System.Windows.Forms.GroupBox groupEcho;
        private System.Windows.Forms.GroupBox groupBox18;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.GroupBox groupEffMode;
        private System.Windows.Forms.RadioButton radioButtonEchoMode;
        private System.Windows.Forms.RadioButton radioRevMode;
        private System.Windows.Forms.CheckBox checkMainROutPhase;
        private System.Windows.Forms.GroupBox groupOutVol;
        private System.Windows.Forms.NumericUpDown numEffHiCutFreq;
        private System.Windows.Forms.NumericUpDown numEffLoCutFreq;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.GroupBox groupMusicNoiseGate;
        private System.Windows.Forms.GroupBox groupMicNoiseGate;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox textBoxDeviceSN;
        private System.Windows.Forms.Button buttonConnect;
        private System.Windows.Forms.TabPage tabPageAdvance;
        /// <summary>
        /// The form has three timers: tickTimer, which is declared earlier, plus these two. Each
        /// one is a WinForms timer, so its Tick runs on the UI thread and can touch these controls
        /// without Invoke.
        /// </summary>
        private System.Windows.Forms.Timer myIAP_Timer;
        private System.Windows.Forms.Timer usbTickTimer;
        private System.Windows.Forms.GroupBox groupBox24;
        private System.Windows.Forms.TextBox textUsbMsg;
        private System.Windows.Forms.NumericUpDown numTextEffectMaxVol;
        private System.Windows.Forms.NumericUpDown numTextEffectStartVol;
        private System.Windows.Forms.NumericUpDown numTextMicMaxVol;
        private System.Windows.Forms.NumericUpDown numTextMicStartVol;
        private System.Windows.Forms.NumericUpDown numTextMusicMaxVol;
        private System.Windows.Forms.NumericUpDown numTextMusicStartVol;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.GroupBox groupLanguage;
        private System.Windows.Forms.RadioButton radioButtonEN;
        private System.Windows.Forms.RadioButton radioButtonCN;

        /// <summary>
        /// Public, and null until it is assigned, because it has no initializer; any code that uses
        /// it must check it first or run after it is set.
        /// </summary>
        public UsbHidDevice UsbDevice;
        /// <summary>
        /// The packet counters are unsigned, so in an unchecked context they wrap from 4294967295
        /// back to 0 rather than going negative.
        /// </summary>
        private uint sendUsbPacketIndex;
        private uint rcvUsbPacketCnt;
        /// <summary>
        /// These serial numbers are 16-bit, so they wrap from 65535 back to 0; a comparison between
        /// the sent and received values has to allow for that wrap.
        /// </summary>
        private ushort commUsbSendSerialNumber;
        private ushort commUsbReceivedSerialNumber;
        /// <summary>
        /// This one is signed and starts at 0, unlike the unsigned packet counters above it.
        /// </summary>
        private int prevUsbPacketIndex;
        /// <summary>
        /// Byte-sized mode indexes hold 0 to 255, which is far more than the MAX_USER_MODE count of
        /// 10.
        /// </summary>
        private byte getUsbModeDataIndex;
        private byte setUsbModeDataIndex;
        /// <summary>
        /// Starts at 0. It is a separate counter from statDelay, which serves the serial link.
        /// </summary>
        private int statUsbDelay;
        /// <summary>
        /// The USB exchange keeps its own state, separate from myStatus, and starts in
        /// StatIdle.
        /// </summary>
        private MyUsbStatus myUsbStatusAPP = MyUsbStatus.StatIdle;
        /// <summary>
        /// A transfer carries at most 62 bytes, which is two fewer than the 64-byte report.
        /// </summary>
        private const int nUsbReportCnt = 64;
        private const int HID_TX_MAX_NUM = 62;
        /// <summary>
        /// 4095 is 2^12 − 1, the largest value that fits in 12 bits; both COM buffers below are
        /// larger than this.
        /// </summary>
        private const int MAX_DEVICE_BUFF = 4095;
        /// <summary>
        /// The vendor ID, product ID and device ID are fixed identifiers for the one kind of
        /// hardware this form talks to.
        /// </summary>
        private const int MY_DEVICE_VID = 0x0483;
        private const int MY_DEVICE_PID = 0x4a54; 
        private const ushort THIS_DEVICE_ID = 0x1709;

        private Form2 frmConnect; // 打开USB/COM连接接口

        /// <summary>
        /// These two fields are static, so all Form1 instances share them, and other classes can
        /// read and set them without holding a form. As a UInt16, newLimitTimes ranges from 0 to
        /// 65535.
        /// </summary>
        public static bool newLimitOn = false;
        public static UInt16 newLimitTimes = 0; 
        public byte MainOutMute = 0x00; // 0x00: Disable Mute
        public byte CenOutMute = 0x00;  // 0x00: Disable Mute
        public byte SwOutMute = 0x00;   // 0x00: Disable Mute
        /// <summary>
        /// Per-channel mute flags; all three start false, which means unmuted.
        /// </summary>
        bool bMuteMusic = false;
        bool bMuteMic = false;
        bool bMuteEff = false;

        /// <summary>
        /// Command result codes 0x00 to 0x03. Each value is distinct, so a status byte maps to
        /// exactly one outcome.
        /// </summary>
        private const byte CMD_SUCCESS = 0x00;
        private const byte CMD_UNKNOWN = 0x01;
        private const byte CMD_PARA_ERR = 0x02;
        private const byte CMD_UNLINK = 0x03;

        /// <summary>
        /// Byte offsets within a packet. Offset 0 has no name here. Offsets 1 and 2 hold the serial
        /// number and 3 and 4 hold the count, with the _H offset before the _L offset in each pair.
        /// Offsets 5 and 6 hold the two command bytes, and 0x07 to 0x12 give twelve data bytes,
        /// DAT0 to DAT11.
        /// </summary>
        private const byte INDEX_SN_H = 0x01;
        private const byte INDEX_SN_L = 0x02;
        private const byte INDEX_CNT_H = 0x03;
        private const byte INDEX_CNT_L = 0x04;
        private const byte INDEX_CMD1 = 0x05;
        private const byte INDEX_CMD2 = 0x06;
        private const byte INDEX_DAT0 = 0x07;
        private const byte INDEX_DAT1 = 0x08;
        private const byte INDEX_DAT2 = 0x09;
        private const byte INDEX_DAT3 = 0x0A;
        private const byte INDEX_DAT4 = 0x0B;
        private const byte INDEX_DAT5 = 0x0C;
        private const byte INDEX_DAT6 = 0x0D;
        private const byte INDEX_DAT7 = 0x0E;
        private const byte INDEX_DAT8 = 0x0F;
        private const byte INDEX_DAT9 = 0x10;
        private const byte INDEX_DAT10 = 0x11;
        private const byte INDEX_DAT11 = 0x12;

        /// <summary>
        /// The two groups reuse the same values: ADJ_PARA and ADJ_PEQ are both 0x01, and ADJ_PARA2
        /// and ADJ_LOCUT are both 0x02. The value alone therefore cannot tell them apart; the
        /// byte's position or context decides which meaning it has.
        /// </summary>
        private const byte ADJ_PARA = 0x01;
        private const byte ADJ_PARA2 = 0x02;
        private const byte ADJ_PARA3 = 0x03;
        private const byte ADJ_PEQ = 0x01;
        private const byte ADJ_LOCUT = 0x02;
        private const byte ADJ_HICUT = 0x03;
        private const byte ADJ_EQ_PASS = 0x04;

        /// <summary>
        /// Sixteen is used as an index, not as a bit mask.
        /// </summary>
        private const byte INDEX_ALL_MUTE = 16;

        // Music Vol Code
        // index: 0.......... 80
        //        1, 2, .....80
        //        -78 ......., 0
        private const int MIN_VOL = 0;
        /// <summary>
        /// Volume positions run from MIN_VOL to MAX_VOL inclusive, which is 81 steps.
        /// </summary>
        private const int MAX_VOL = 80;

        private const int MAX_PITCH = 10;

        /// <summary>
        /// The ranges are inclusive pairs, and each minimum is below its maximum.
        /// </summary>
        private const int MIN_MUSIC_LO_CUT = 10;
        private const int MAX_MUSIC_LO_CUT = 300;
        private const int MIN_MUSIC_HI_CUT = 100;
        private const int MAX_MUSIC_HI_CUT = 22000;
        /// <summary>
        /// Stepping by 50 from MIN_MUSIC_HI_CUT lands exactly on the maximum: (22000 − 100) / 50 =
        /// 438 steps, with no remainder.
        /// </summary>
        private const int HI_CUT_STEP = 50;

        /// <summary>
        /// Mode indexes are held in bytes, so this limit must stay below 256.
        /// </summary>
        private const int MAX_USER_MODE = 10;

        /// <summary>
        /// Start and end markers for a serial frame. The two values differ, so the start and end of
        /// a frame can be told apart.
        /// </summary>
        private const byte STX = 0xFC;
        private const byte ETX = 0xF7;
        /// <summary>
        /// Each 8192-byte buffer is more than twice MAX_DEVICE_BUFF (4095), so one device buffer
        /// fits with room to spare.
        /// </summary>
        private const int COM_WRITE_BUF_SIZE = 8192;
        private const int COM_READ_BUF_SIZE = 8192;

        /// <summary>
        /// The serial link uses byte-wide serial numbers that wrap from 255 to 0, unlike the 16-bit
        /// USB ones above.
        /// </summary>
        private byte commSendSerialNumber;
        private byte commReceivedSerialNumber;
        private byte getModeDataIndex;
        private byte setModeDataIndex;

        //Scan for the same port name
        private int scanPortTimer = 0;

        // add a delay timer after setting a command to "Device" based on timer-cycle time
        private int statDelay = 0;

        // disable the set command after reseting device time-by-time
        // since there may a command delay when reseting the "Device"
        private bool bDisableSendComm = false;

        /// <summary>
        /// Both divisors are doubles, so dividing a stored integer by them gives a fraction rather
        /// than integer division. For example, 35 / G_DIV is 3.5, where 35 / 10 would be 3, and 141
        /// / Q_DIV is 1.41.
        /// </summary>
        private const double G_DIV = 10.0;
        private const double Q_DIV = 100.0;

        /// <summary>
        /// In each EQ table the cut filters come straight after the bands. INDEX_MUSIC_LOCUT equals
        /// MUSIC_EQ_NUM (7) and the hi-cut is at 8. The echo table uses 5 and 6 after its 5 bands,
        /// and the mic table uses 11 and 12 after its 11 bands. Adding bands means moving these
        /// indexes.
        /// </summary>
        private const int INDEX_MUSIC_LOCUT = 7;
        private const int INDEX_MUSIC_HICUT = 8;
        private const int MUSIC_EQ_NUM = 7;

        private const int INDEX_ECHO_LOCUT = 5;
        private const int INDEX_ECHO_HICUT = 6;
        private const int ECHO_EQ_NUM = 5;

        private const int INDEX_MIC_LOCUT = 11;
        private const int INDEX_MIC_HICUT = 12;
        private const int MIC_EQ_NUM = 11;

        // Super Mode Password Code
        private const UInt32 SuperOutPassword = 0xAB56833;
        private const UInt32 SuperLimitPassword = 0x7A488524;

        // Handshake Code
        private bool Listening;

        // Handshake Code
        private bool commClosing;

        /// <summary>
        /// Null until a file is loaded into it; readers must handle the null case.
        /// </summary>
        private byte[] buffOpenFile;

        /// <summary>
        /// Enum for display status of the form (MyStatus, Form1.9.cs); it starts idle.
        /// </summary>
        /// 
        private MyStatus myStatus = MyStatus.idle;
        /// <summary>
        /// Starts false, which means no USB error has been recorded.
        /// </summary>
        private bool bUsbError = false;

        /// <summary>
        /// This is the standard dispose pattern. The container is released only on an explicit
        /// dispose; on the finalizer path (disposing false), managed objects are left alone.
        /// base.Dispose runs in both cases and comes last, so the Form releases its own resources
        /// after the container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
