namespace KtvContrlV3
{
    partial class Form1
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.groupBoxVolumes = new System.Windows.Forms.GroupBox();
            this.numEffVol = new System.Windows.Forms.NumericUpDown();
            this.numMicVol = new System.Windows.Forms.NumericUpDown();
            this.numMusicVol = new System.Windows.Forms.NumericUpDown();
            this.mediaSliderEffectVol = new MyMediaSlider.MyMediaSlider();
            this.mediaSliderMicVol = new MyMediaSlider.MyMediaSlider();
            this.mediaSliderMusicVol = new MyMediaSlider.MyMediaSlider();
            this.buttonEffMute = new System.Windows.Forms.Button();
            this.buttonMicMute = new System.Windows.Forms.Button();
            this.buttonMusicMute = new System.Windows.Forms.Button();
            this.checkMute = new System.Windows.Forms.CheckBox();
            this.comboCurrentMode = new System.Windows.Forms.ComboBox();
            this.labelFocus = new System.Windows.Forms.Label();
            this.openFileDlg = new System.Windows.Forms.OpenFileDialog();
            this.tickTimer = new System.Windows.Forms.Timer(this.components);
            this.saveFileDlg = new System.Windows.Forms.SaveFileDialog();
            this.panelUnlockAdvance = new System.Windows.Forms.Panel();
            this.myFlatTab = new FlatTabControl.FlatTabControl();
            this.tabPageSystem = new System.Windows.Forms.TabPage();
            this.buttonConnectOn = new System.Windows.Forms.Button();
            this.groupLanguage = new System.Windows.Forms.GroupBox();
            this.radioButtonEN = new System.Windows.Forms.RadioButton();
            this.radioButtonCN = new System.Windows.Forms.RadioButton();
            this.buttonConnectOff = new System.Windows.Forms.Button();
            this.groupOutVol = new System.Windows.Forms.GroupBox();
            this.labelMainOutRchDelay = new System.Windows.Forms.Label();
            this.mediaSliderMainOutVol = new MyMediaSlider.MyMediaSlider();
            this.checkMainROutPhase = new System.Windows.Forms.CheckBox();
            this.mediaSliderMainOutDelay = new MyMediaSlider.MyMediaSlider();
            this.labelMainOutDelay = new System.Windows.Forms.Label();
            this.checkMainLOutPhase = new System.Windows.Forms.CheckBox();
            this.labelMainOutVol = new System.Windows.Forms.Label();
            this.labelMainOutRchVol = new System.Windows.Forms.Label();
            this.mySliderMainOutRchVol = new MyMediaSlider.MyMediaSlider();
            this.mySliderMainOutRchDelay = new MyMediaSlider.MyMediaSlider();
            this.groupLimit = new System.Windows.Forms.GroupBox();
            this.buttonModifyTimesPassword = new System.Windows.Forms.Button();
            this.buttonModifyTimesLimit = new System.Windows.Forms.Button();
            this.comboPortName = new System.Windows.Forms.ComboBox();
            this.groupAdvanceSetting = new System.Windows.Forms.GroupBox();
            this.buttonModifyPassword = new System.Windows.Forms.Button();
            this.label36 = new System.Windows.Forms.Label();
            this.buttonEnterEffAdvanceSet = new System.Windows.Forms.Button();
            this.textPassword = new System.Windows.Forms.TextBox();
            this.checkBoxFeedbackOn = new System.Windows.Forms.CheckBox();
            this.checkLock = new System.Windows.Forms.CheckBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.progressResetData = new System.Windows.Forms.ProgressBar();
            this.progressBarDownLoad = new System.Windows.Forms.ProgressBar();
            this.buttonSaveFile = new System.Windows.Forms.Button();
            this.comboCopyToMode = new System.Windows.Forms.ComboBox();
            this.label25 = new System.Windows.Forms.Label();
            this.textLoadFilePath = new System.Windows.Forms.TextBox();
            this.buttonResetAllData = new System.Windows.Forms.Button();
            this.buttonCopy = new System.Windows.Forms.Button();
            this.buttonDownLoad = new System.Windows.Forms.Button();
            this.buttonLoadFile = new System.Windows.Forms.Button();
            this.textSaveFilePath = new System.Windows.Forms.TextBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label26 = new System.Windows.Forms.Label();
            this.buttonConnect = new System.Windows.Forms.Button();
            this.textBoxDeviceSN = new System.Windows.Forms.TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.comboFeedback = new System.Windows.Forms.ComboBox();
            this.numTextEffectMaxVol = new System.Windows.Forms.NumericUpDown();
            this.numTextEffectStartVol = new System.Windows.Forms.NumericUpDown();
            this.numTextMicMaxVol = new System.Windows.Forms.NumericUpDown();
            this.numTextMicStartVol = new System.Windows.Forms.NumericUpDown();
            this.numTextMusicMaxVol = new System.Windows.Forms.NumericUpDown();
            this.numTextMusicStartVol = new System.Windows.Forms.NumericUpDown();
            this.mediaSliderFeedback = new MyMediaSlider.MyMediaSlider();
            this.checkStartInit = new System.Windows.Forms.CheckBox();
            this.mediaSliderEffectMaxVol = new MyMediaSlider.MyMediaSlider();
            this.label22 = new System.Windows.Forms.Label();
            this.mediaSliderMicMaxVol = new MyMediaSlider.MyMediaSlider();
            this.mediaSliderMusicMaxVol = new MyMediaSlider.MyMediaSlider();
            this.comboStartMode = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.mediaSliderEffectStartVol = new MyMediaSlider.MyMediaSlider();
            this.mediaSliderMicStartVol = new MyMediaSlider.MyMediaSlider();
            this.mediaSliderMusicStartVol = new MyMediaSlider.MyMediaSlider();
            this.label21 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.groupOutCmp = new System.Windows.Forms.GroupBox();
            this.mediaSliderMainOutCmpRatio = new MyMediaSlider.MyMediaSlider();
            this.labelMainOutCmpRatio = new System.Windows.Forms.Label();
            this.labelMainOutCmpRelease = new System.Windows.Forms.Label();
            this.labelMainOutCmpActTime = new System.Windows.Forms.Label();
            this.mediaSliderMainOutCmpRelease = new MyMediaSlider.MyMediaSlider();
            this.mediaSliderMainOutCmpThreshold = new MyMediaSlider.MyMediaSlider();
            this.mediaSliderMainOutCmpActTime = new MyMediaSlider.MyMediaSlider();
            this.labelMainOutCmpThreshold = new System.Windows.Forms.Label();
            this.tabPageMusic = new System.Windows.Forms.TabPage();
            this.groupMusicNoiseGate = new System.Windows.Forms.GroupBox();
            this.mySliderMusicNoiseGate = new MyMediaSlider.MyMediaSlider();
            this.label28 = new System.Windows.Forms.Label();
            this.numMusicNoiseGate = new System.Windows.Forms.NumericUpDown();
            this.label24 = new System.Windows.Forms.Label();
            this.buttonMusicEqReset = new System.Windows.Forms.Button();
            this.checkMusicResetQ = new System.Windows.Forms.CheckBox();
            this.checkMusicResetF = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.comboMusicInput = new System.Windows.Forms.ComboBox();
            this.label56 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.checkMusicPhase = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.comboMusicHiCutMode = new System.Windows.Forms.ComboBox();
            this.numMusicHiCutFreq = new System.Windows.Forms.NumericUpDown();
            this.mySliderMusicHiCutFreq = new MyMediaSlider.MyMediaSlider();
            this.label3 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox17 = new System.Windows.Forms.GroupBox();
            this.numMusicLoCutFreq = new System.Windows.Forms.NumericUpDown();
            this.mySliderMusicLoCutFreq = new MyMediaSlider.MyMediaSlider();
            this.label4 = new System.Windows.Forms.Label();
            this.comboMusicLoCutMode = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.labelMusicLoCut = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.checkMusicEqBypass = new System.Windows.Forms.CheckBox();
            this.label39 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.musicCurve = new EqualizerCurve.MyEqualizerCurve();
            this.musicEQ7 = new MyEQ.myEQ();
            this.musicEQ6 = new MyEQ.myEQ();
            this.musicEQ5 = new MyEQ.myEQ();
            this.musicEQ4 = new MyEQ.myEQ();
            this.musicEQ3 = new MyEQ.myEQ();
            this.musicEQ2 = new MyEQ.myEQ();
            this.musicEQ1 = new MyEQ.myEQ();
            this.tabPageMic = new System.Windows.Forms.TabPage();
            this.groupMicNoiseGate = new System.Windows.Forms.GroupBox();
            this.checkMicPhase = new System.Windows.Forms.CheckBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.numMicNoiseGate = new System.Windows.Forms.NumericUpDown();
            this.buttonMicEqReset = new System.Windows.Forms.Button();
            this.checkMicEqBypass = new System.Windows.Forms.CheckBox();
            this.checkMicResetQ = new System.Windows.Forms.CheckBox();
            this.checkMicResetF = new System.Windows.Forms.CheckBox();
            this.groupBox22 = new System.Windows.Forms.GroupBox();
            this.mySliderMicLoCutFreq = new MyMediaSlider.MyMediaSlider();
            this.label10 = new System.Windows.Forms.Label();
            this.comboMicLoCutMode = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.labelMicLoCut = new System.Windows.Forms.Label();
            this.numMicLoCutFreq = new System.Windows.Forms.NumericUpDown();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.comboMicHiCutMode = new System.Windows.Forms.ComboBox();
            this.mySliderMicHiCutFreq = new MyMediaSlider.MyMediaSlider();
            this.label12 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.numMicHiCutFreq = new System.Windows.Forms.NumericUpDown();
            this.label15 = new System.Windows.Forms.Label();
            this.label55 = new System.Windows.Forms.Label();
            this.label54 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.micCurve = new EqualizerCurve.MyEqualizerCurve();
            this.mic1EQ2 = new MyEQ.myEQ();
            this.mic1EQ1 = new MyEQ.myEQ();
            this.mic1EQ3 = new MyEQ.myEQ();
            this.mic1EQ4 = new MyEQ.myEQ();
            this.mic1EQ5 = new MyEQ.myEQ();
            this.mic1EQ11 = new MyEQ.myEQ();
            this.mic1EQ6 = new MyEQ.myEQ();
            this.mic1EQ10 = new MyEQ.myEQ();
            this.mic1EQ7 = new MyEQ.myEQ();
            this.mic1EQ9 = new MyEQ.myEQ();
            this.mic1EQ8 = new MyEQ.myEQ();
            this.tabPageEffect = new System.Windows.Forms.TabPage();
            this.groupBox18 = new System.Windows.Forms.GroupBox();
            this.label37 = new System.Windows.Forms.Label();
            this.numEffHiCutFreq = new System.Windows.Forms.NumericUpDown();
            this.numEffLoCutFreq = new System.Windows.Forms.NumericUpDown();
            this.comboEffHiCutMode = new System.Windows.Forms.ComboBox();
            this.comboEffLoCutMode = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label58 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.labelEchoLoCut = new System.Windows.Forms.Label();
            this.mySliderEffLoCutFreq = new MyMediaSlider.MyMediaSlider();
            this.mySliderEffHiCutFreq = new MyMediaSlider.MyMediaSlider();
            this.labelEchoHiCut = new System.Windows.Forms.Label();
            this.groupEffMode = new System.Windows.Forms.GroupBox();
            this.radioButtonEchoMode = new System.Windows.Forms.RadioButton();
            this.radioRevMode = new System.Windows.Forms.RadioButton();
            this.groupReverb = new System.Windows.Forms.GroupBox();
            this.mediaSliderRevPreDelay = new MyMediaSlider.MyMediaSlider();
            this.labelRevVol = new System.Windows.Forms.Label();
            this.labelRevTime3 = new System.Windows.Forms.Label();
            this.labelRevTime2 = new System.Windows.Forms.Label();
            this.labelRevTime1 = new System.Windows.Forms.Label();
            this.mySliderRevTime3 = new MyMediaSlider.MyMediaSlider();
            this.mySliderRevTime2 = new MyMediaSlider.MyMediaSlider();
            this.mySliderRevTime1 = new MyMediaSlider.MyMediaSlider();
            this.labelRevDecay = new System.Windows.Forms.Label();
            this.mediaSliderRevDecay = new MyMediaSlider.MyMediaSlider();
            this.mediaSliderRevVol = new MyMediaSlider.MyMediaSlider();
            this.labelRevPreDelay = new System.Windows.Forms.Label();
            this.groupEcho = new System.Windows.Forms.GroupBox();
            this.labelEcho_Vol = new System.Windows.Forms.Label();
            this.mediaSliderEcho_Vol = new MyMediaSlider.MyMediaSlider();
            this.mediaSliderEcho_Repeat = new MyMediaSlider.MyMediaSlider();
            this.labelEcho_Repeat = new System.Windows.Forms.Label();
            this.mediaSliderEcho_PreDelay = new MyMediaSlider.MyMediaSlider();
            this.checkEchodlySync = new System.Windows.Forms.CheckBox();
            this.labelEcho_PreDelay = new System.Windows.Forms.Label();
            this.mediaSliderEcho_LchDelay = new MyMediaSlider.MyMediaSlider();
            this.labelEcho_LchDelay = new System.Windows.Forms.Label();
            this.mediaSliderEcho_RchDelay = new MyMediaSlider.MyMediaSlider();
            this.labelEcho_RchDelay = new System.Windows.Forms.Label();
            this.buttonEffEqReset = new System.Windows.Forms.Button();
            this.label94 = new System.Windows.Forms.Label();
            this.label93 = new System.Windows.Forms.Label();
            this.checkEffEqBypass = new System.Windows.Forms.CheckBox();
            this.checkEffResetQ = new System.Windows.Forms.CheckBox();
            this.checkEffResetF = new System.Windows.Forms.CheckBox();
            this.label92 = new System.Windows.Forms.Label();
            this.label91 = new System.Windows.Forms.Label();
            this.label90 = new System.Windows.Forms.Label();
            this.label89 = new System.Windows.Forms.Label();
            this.label88 = new System.Windows.Forms.Label();
            this.label83 = new System.Windows.Forms.Label();
            this.label87 = new System.Windows.Forms.Label();
            this.label84 = new System.Windows.Forms.Label();
            this.label86 = new System.Windows.Forms.Label();
            this.label85 = new System.Windows.Forms.Label();
            this.effCurve = new EqualizerCurve.MyEqualizerCurve();
            this.echoB_EQ2 = new MyEQ.myEQ();
            this.echoB_EQ1 = new MyEQ.myEQ();
            this.echoB_EQ3 = new MyEQ.myEQ();
            this.echoB_EQ4 = new MyEQ.myEQ();
            this.echoB_EQ5 = new MyEQ.myEQ();
            this.tabPageAdvance = new System.Windows.Forms.TabPage();
            this.groupBox24 = new System.Windows.Forms.GroupBox();
            this.textUsbMsg = new System.Windows.Forms.TextBox();
            this.myIAP_Timer = new System.Windows.Forms.Timer(this.components);
            this.usbTickTimer = new System.Windows.Forms.Timer(this.components);
            this.groupBoxVolumes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numEffVol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMicVol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMusicVol)).BeginInit();
            this.myFlatTab.SuspendLayout();
            this.tabPageSystem.SuspendLayout();
            this.groupLanguage.SuspendLayout();
            this.groupOutVol.SuspendLayout();
            this.groupLimit.SuspendLayout();
            this.groupAdvanceSetting.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTextEffectMaxVol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTextEffectStartVol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTextMicMaxVol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTextMicStartVol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTextMusicMaxVol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTextMusicStartVol)).BeginInit();
            this.groupOutCmp.SuspendLayout();
            this.tabPageMusic.SuspendLayout();
            this.groupMusicNoiseGate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMusicNoiseGate)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMusicHiCutFreq)).BeginInit();
            this.groupBox17.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMusicLoCutFreq)).BeginInit();
            this.tabPageMic.SuspendLayout();
            this.groupMicNoiseGate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMicNoiseGate)).BeginInit();
            this.groupBox22.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMicLoCutFreq)).BeginInit();
            this.groupBox8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMicHiCutFreq)).BeginInit();
            this.tabPageEffect.SuspendLayout();
            this.groupBox18.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numEffHiCutFreq)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEffLoCutFreq)).BeginInit();
            this.groupEffMode.SuspendLayout();
            this.groupReverb.SuspendLayout();
            this.groupEcho.SuspendLayout();
            this.tabPageAdvance.SuspendLayout();
            this.groupBox24.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxVolumes
            // 
            this.groupBoxVolumes.BackColor = System.Drawing.Color.LightGray;
            this.groupBoxVolumes.Controls.Add(this.numEffVol);
            this.groupBoxVolumes.Controls.Add(this.numMicVol);
            this.groupBoxVolumes.Controls.Add(this.numMusicVol);
            this.groupBoxVolumes.Controls.Add(this.mediaSliderEffectVol);
            this.groupBoxVolumes.Controls.Add(this.mediaSliderMicVol);
            this.groupBoxVolumes.Controls.Add(this.mediaSliderMusicVol);
            this.groupBoxVolumes.Controls.Add(this.buttonEffMute);
            this.groupBoxVolumes.Controls.Add(this.buttonMicMute);
            this.groupBoxVolumes.Controls.Add(this.buttonMusicMute);
            this.groupBoxVolumes.Controls.Add(this.checkMute);
            this.groupBoxVolumes.Controls.Add(this.comboCurrentMode);
            this.groupBoxVolumes.Controls.Add(this.labelFocus);
            resources.ApplyResources(this.groupBoxVolumes, "groupBoxVolumes");
            this.groupBoxVolumes.Name = "groupBoxVolumes";
            this.groupBoxVolumes.TabStop = false;
            // 
            // numEffVol
            // 
            resources.ApplyResources(this.numEffVol, "numEffVol");
            this.numEffVol.Maximum = new decimal(new int[] {
            global::KtvContrlV3.Form1.MAX_VOL,
            0,
            0,
            0});
            this.numEffVol.Name = "numEffVol";
            this.numEffVol.ValueChanged += new System.EventHandler(this.numEffVol_ValueChanged);
            // 
            // numMicVol
            // 
            resources.ApplyResources(this.numMicVol, "numMicVol");
            this.numMicVol.Maximum = new decimal(new int[] {
            global::KtvContrlV3.Form1.MAX_VOL,
            0,
            0,
            0});
            this.numMicVol.Name = "numMicVol";
            this.numMicVol.ValueChanged += new System.EventHandler(this.numMicVol_ValueChanged);
            // 
            // numMusicVol
            // 
            resources.ApplyResources(this.numMusicVol, "numMusicVol");
            this.numMusicVol.Maximum = new decimal(new int[] {
            global::KtvContrlV3.Form1.MAX_VOL,
            0,
            0,
            0});
            this.numMusicVol.Name = "numMusicVol";
            this.numMusicVol.ValueChanged += new System.EventHandler(this.numMusicVol_ValueChanged);
            // 
            // mediaSliderEffectVol
            // 
            this.mediaSliderEffectVol.ActiveBackColor = System.Drawing.Color.Tomato;
            this.mediaSliderEffectVol.BackColor = System.Drawing.Color.DarkGray;
            this.mediaSliderEffectVol.BackgroundImage = null;
            this.mediaSliderEffectVol.ButtonAccentColor = System.Drawing.Color.ForestGreen;
            this.mediaSliderEffectVol.ButtonBorderColor = System.Drawing.Color.ForestGreen;
            this.mediaSliderEffectVol.ButtonColor = System.Drawing.Color.Green;
            this.mediaSliderEffectVol.ButtonCornerRadius = ((uint)(4u));
            this.mediaSliderEffectVol.ButtonSize = new System.Drawing.Size(15, 15);
            this.mediaSliderEffectVol.ButtonStyle = MyMediaSlider.MyMediaSlider.ButtonType.RoundedRectangle;
            resources.ApplyResources(this.mediaSliderEffectVol, "mediaSliderEffectVol");
            this.mediaSliderEffectVol.IsActive = false;
            this.mediaSliderEffectVol.LargeChange = 2D;
            this.mediaSliderEffectVol.Maximum = 80D;
            this.mediaSliderEffectVol.MaxSize = new System.Drawing.Size(0, 0);
            this.mediaSliderEffectVol.Minimum = 0D;
            this.mediaSliderEffectVol.MinSize = new System.Drawing.Size(0, 0);
            this.mediaSliderEffectVol.Name = "mediaSliderEffectVol";
            this.mediaSliderEffectVol.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.mediaSliderEffectVol.ShowButtonOnHover = false;
            this.mediaSliderEffectVol.SliderFlyOut = MyMediaSlider.MyMediaSlider.FlyOutStyle.None;
            this.mediaSliderEffectVol.SmallChange = 1D;
            this.mediaSliderEffectVol.SmoothScrolling = false;
            this.mediaSliderEffectVol.TickColor = System.Drawing.Color.White;
            this.mediaSliderEffectVol.TickFrequency = 10;
            this.mediaSliderEffectVol.TickStyle = System.Windows.Forms.TickStyle.None;
            this.mediaSliderEffectVol.TickType = MyMediaSlider.MyMediaSlider.TickMode.None;
            this.mediaSliderEffectVol.TrackBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.mediaSliderEffectVol.TrackDepth = 6;
            this.mediaSliderEffectVol.TrackFillColor = System.Drawing.Color.Transparent;
            this.mediaSliderEffectVol.TrackProgressColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(101)))), ((int)(((byte)(188)))));
            this.mediaSliderEffectVol.TrackShadow = true;
            this.mediaSliderEffectVol.TrackShadowColor = System.Drawing.Color.Maroon;
            this.mediaSliderEffectVol.TrackStyle = MyMediaSlider.MyMediaSlider.TrackType.Normal;
            this.mediaSliderEffectVol.Value = 30D;
            this.mediaSliderEffectVol.ValueChanged += new MyMediaSlider.MyMediaSlider.ValueChangedDelegate(this.mediaSliderEffectVol_ValueChanged);
            // 
            // mediaSliderMicVol
            // 
            this.mediaSliderMicVol.ActiveBackColor = System.Drawing.Color.Tomato;
            this.mediaSliderMicVol.BackColor = System.Drawing.Color.DarkGray;
            this.mediaSliderMicVol.BackgroundImage = null;
            this.mediaSliderMicVol.ButtonAccentColor = System.Drawing.Color.ForestGreen;
            this.mediaSliderMicVol.ButtonBorderColor = System.Drawing.Color.ForestGreen;
            this.mediaSliderMicVol.ButtonColor = System.Drawing.Color.Green;
            this.mediaSliderMicVol.ButtonCornerRadius = ((uint)(4u));
            this.mediaSliderMicVol.ButtonSize = new System.Drawing.Size(15, 15);
            this.mediaSliderMicVol.ButtonStyle = MyMediaSlider.MyMediaSlider.ButtonType.RoundedRectangle;
            resources.ApplyResources(this.mediaSliderMicVol, "mediaSliderMicVol");
            this.mediaSliderMicVol.IsActive = false;
            this.mediaSliderMicVol.LargeChange = 2D;
            this.mediaSliderMicVol.Maximum = 80D;
            this.mediaSliderMicVol.MaxSize = new System.Drawing.Size(0, 0);
            this.mediaSliderMicVol.Minimum = 0D;
            this.mediaSliderMicVol.MinSize = new System.Drawing.Size(0, 0);
            this.mediaSliderMicVol.Name = "mediaSliderMicVol";
            this.mediaSliderMicVol.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.mediaSliderMicVol.ShowButtonOnHover = false;
            this.mediaSliderMicVol.SliderFlyOut = MyMediaSlider.MyMediaSlider.FlyOutStyle.None;
            this.mediaSliderMicVol.SmallChange = 1D;
            this.mediaSliderMicVol.SmoothScrolling = false;
            this.mediaSliderMicVol.TickColor = System.Drawing.Color.White;
            this.mediaSliderMicVol.TickFrequency = 10;
            this.mediaSliderMicVol.TickStyle = System.Windows.Forms.TickStyle.None;
            this.mediaSliderMicVol.TickType = MyMediaSlider.MyMediaSlider.TickMode.None;
            this.mediaSliderMicVol.TrackBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.mediaSliderMicVol.TrackDepth = 6;
            this.mediaSliderMicVol.TrackFillColor = System.Drawing.Color.Transparent;
            this.mediaSliderMicVol.TrackProgressColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(101)))), ((int)(((byte)(188)))));
            this.mediaSliderMicVol.TrackShadow = true;
            this.mediaSliderMicVol.TrackShadowColor = System.Drawing.Color.Maroon;
            this.mediaSliderMicVol.TrackStyle = MyMediaSlider.MyMediaSlider.TrackType.Normal;
            this.mediaSliderMicVol.Value = 30D;
            this.mediaSliderMicVol.ValueChanged += new MyMediaSlider.MyMediaSlider.ValueChangedDelegate(this.mediaSliderMicVol_ValueChanged);
            // 
            // mediaSliderMusicVol
            // 
            this.mediaSliderMusicVol.ActiveBackColor = System.Drawing.Color.Tomato;
            this.mediaSliderMusicVol.BackColor = System.Drawing.Color.DarkGray;
            this.mediaSliderMusicVol.BackgroundImage = null;
            this.mediaSliderMusicVol.ButtonAccentColor = System.Drawing.Color.ForestGreen;
            this.mediaSliderMusicVol.ButtonBorderColor = System.Drawing.Color.ForestGreen;
            this.mediaSliderMusicVol.ButtonColor = System.Drawing.Color.Green;
            this.mediaSliderMusicVol.ButtonCornerRadius = ((uint)(4u));
            this.mediaSliderMusicVol.ButtonSize = new System.Drawing.Size(15, 15);
            this.mediaSliderMusicVol.ButtonStyle = MyMediaSlider.MyMediaSlider.ButtonType.RoundedRectangle;
            resources.ApplyResources(this.mediaSliderMusicVol, "mediaSliderMusicVol");
            this.mediaSliderMusicVol.IsActive = false;
            this.mediaSliderMusicVol.LargeChange = 2D;
            this.mediaSliderMusicVol.Maximum = 80D;
            this.mediaSliderMusicVol.MaxSize = new System.Drawing.Size(0, 0);
            this.mediaSliderMusicVol.Minimum = 0D;
            this.mediaSliderMusicVol.MinSize = new System.Drawing.Size(0, 0);
            this.mediaSliderMusicVol.Name = "mediaSliderMusicVol";
            this.mediaSliderMusicVol.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.mediaSliderMusicVol.ShowButtonOnHover = false;
            this.mediaSliderMusicVol.SliderFlyOut = MyMediaSlider.MyMediaSlider.FlyOutStyle.None;
            this.mediaSliderMusicVol.SmallChange = 1D;
            this.mediaSliderMusicVol.SmoothScrolling = false;
            this.mediaSliderMusicVol.TickColor = System.Drawing.Color.White;
            this.mediaSliderMusicVol.TickFrequency = 10;
            this.mediaSliderMusicVol.TickStyle = System.Windows.Forms.TickStyle.None;
            this.mediaSliderMusicVol.TickType = MyMediaSlider.MyMediaSlider.TickMode.None;
            this.mediaSliderMusicVol.TrackBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.mediaSliderMusicVol.TrackDepth = 6;
            this.mediaSliderMusicVol.TrackFillColor = System.Drawing.Color.Transparent;
            this.mediaSliderMusicVol.TrackProgressColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(101)))), ((int)(((byte)(188)))));
            this.mediaSliderMusicVol.TrackShadow = true;
            this.mediaSliderMusicVol.TrackShadowColor = System.Drawing.Color.Maroon;
            this.mediaSliderMusicVol.TrackStyle = MyMediaSlider.MyMediaSlider.TrackType.Normal;
            this.mediaSliderMusicVol.Value = 30D;
            this.mediaSliderMusicVol.ValueChanged += new MyMediaSlider.MyMediaSlider.ValueChangedDelegate(this.mediaSliderMusicVol_ValueChanged);
            // 
            // buttonEffMute
            // 
            this.buttonEffMute.BackColor = System.Drawing.Color.YellowGreen;
            resources.ApplyResources(this.buttonEffMute, "buttonEffMute");
            this.buttonEffMute.Name = "buttonEffMute";
            this.buttonEffMute.UseVisualStyleBackColor = false;
            this.buttonEffMute.Click += new System.EventHandler(this.buttonEffMute_Click);
            // 
            // buttonMicMute
            // 
            this.buttonMicMute.BackColor = System.Drawing.Color.YellowGreen;
            resources.ApplyResources(this.buttonMicMute, "buttonMicMute");
            this.buttonMicMute.Name = "buttonMicMute";
            this.buttonMicMute.UseVisualStyleBackColor = false;
            this.buttonMicMute.Click += new System.EventHandler(this.buttonMicMute_Click);
            // 
            // buttonMusicMute
            // 
            this.buttonMusicMute.BackColor = System.Drawing.Color.YellowGreen;
            resources.ApplyResources(this.buttonMusicMute, "buttonMusicMute");
            this.buttonMusicMute.Name = "buttonMusicMute";
            this.buttonMusicMute.UseVisualStyleBackColor = false;
            this.buttonMusicMute.Click += new System.EventHandler(this.buttonMusicMute_Click);
            // 
            // checkMute
            // 
            resources.ApplyResources(this.checkMute, "checkMute");
            this.checkMute.ForeColor = System.Drawing.Color.Black;
            this.checkMute.Name = "checkMute";
            this.checkMute.UseVisualStyleBackColor = true;
            this.checkMute.CheckedChanged += new System.EventHandler(this.checkMute_CheckedChanged);
            // 
            // comboCurrentMode
            // 
            this.comboCurrentMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboCurrentMode, "comboCurrentMode");
            this.comboCurrentMode.FormattingEnabled = true;
            this.comboCurrentMode.Items.AddRange(new object[] {
            resources.GetString("comboCurrentMode.Items"),
            resources.GetString("comboCurrentMode.Items1"),
            resources.GetString("comboCurrentMode.Items2"),
            resources.GetString("comboCurrentMode.Items3"),
            resources.GetString("comboCurrentMode.Items4"),
            resources.GetString("comboCurrentMode.Items5"),
            resources.GetString("comboCurrentMode.Items6"),
            resources.GetString("comboCurrentMode.Items7"),
            resources.GetString("comboCurrentMode.Items8"),
            resources.GetString("comboCurrentMode.Items9"),
            resources.GetString("comboCurrentMode.Items10")});
            this.comboCurrentMode.Name = "comboCurrentMode";
            this.comboCurrentMode.TabStop = false;
            this.comboCurrentMode.SelectedIndexChanged += new System.EventHandler(this.comboCurrentMode_SelectedIndexChanged);
            // 
            // labelFocus
            // 
            resources.ApplyResources(this.labelFocus, "labelFocus");
            this.labelFocus.Name = "labelFocus";
            // 
            // openFileDlg
            // 
            resources.ApplyResources(this.openFileDlg, "openFileDlg");
            // 
            // tickTimer
            // 
            this.tickTimer.Interval = 10;
            this.tickTimer.Tick += new System.EventHandler(this.tickTimer_Tick);
            // 
            // saveFileDlg
            // 
            resources.ApplyResources(this.saveFileDlg, "saveFileDlg");
            // 
            // panelUnlockAdvance
            // 
            resources.ApplyResources(this.panelUnlockAdvance, "panelUnlockAdvance");
            this.panelUnlockAdvance.Name = "panelUnlockAdvance";
            this.panelUnlockAdvance.MouseDown += new System.Windows.Forms.MouseEventHandler(this.myFlatTab_MouseDown);
            this.panelUnlockAdvance.MouseUp += new System.Windows.Forms.MouseEventHandler(this.myFlatTab_MouseUp);
            // 
            // myFlatTab
            // 
            this.myFlatTab.Controls.Add(this.tabPageSystem);
            this.myFlatTab.Controls.Add(this.tabPageMusic);
            this.myFlatTab.Controls.Add(this.tabPageMic);
            this.myFlatTab.Controls.Add(this.tabPageEffect);
            this.myFlatTab.Controls.Add(this.tabPageAdvance);
            resources.ApplyResources(this.myFlatTab, "myFlatTab");
            this.myFlatTab.myBackColor = System.Drawing.SystemColors.Control;
            this.myFlatTab.Name = "myFlatTab";
            this.myFlatTab.PageTextColor = System.Drawing.Color.Red;
            this.myFlatTab.SelectedIndex = 0;
            this.myFlatTab.MouseClick += new System.Windows.Forms.MouseEventHandler(this.myFlatTab_MouseClick);
            // 
            // tabPageSystem
            // 
            this.tabPageSystem.BackColor = System.Drawing.Color.Silver;
            this.tabPageSystem.Controls.Add(this.buttonConnectOn);
            this.tabPageSystem.Controls.Add(this.groupLanguage);
            this.tabPageSystem.Controls.Add(this.buttonConnectOff);
            this.tabPageSystem.Controls.Add(this.groupOutVol);
            this.tabPageSystem.Controls.Add(this.groupLimit);
            this.tabPageSystem.Controls.Add(this.comboPortName);
            this.tabPageSystem.Controls.Add(this.groupAdvanceSetting);
            this.tabPageSystem.Controls.Add(this.checkBoxFeedbackOn);
            this.tabPageSystem.Controls.Add(this.checkLock);
            this.tabPageSystem.Controls.Add(this.groupBox6);
            this.tabPageSystem.Controls.Add(this.groupBox5);
            this.tabPageSystem.Controls.Add(this.groupBox3);
            this.tabPageSystem.Controls.Add(this.groupOutCmp);
            resources.ApplyResources(this.tabPageSystem, "tabPageSystem");
            this.tabPageSystem.Name = "tabPageSystem";
            this.tabPageSystem.MouseClick += new System.Windows.Forms.MouseEventHandler(this.myFlatTab_MouseClick);
            // 
            // buttonConnectOn
            // 
            resources.ApplyResources(this.buttonConnectOn, "buttonConnectOn");
            this.buttonConnectOn.Name = "buttonConnectOn";
            this.buttonConnectOn.UseVisualStyleBackColor = true;
            this.buttonConnectOn.Click += new System.EventHandler(this.buttonConnectOn_Click);
            // 
            // groupLanguage
            // 
            this.groupLanguage.Controls.Add(this.radioButtonEN);
            this.groupLanguage.Controls.Add(this.radioButtonCN);
            resources.ApplyResources(this.groupLanguage, "groupLanguage");
            this.groupLanguage.Name = "groupLanguage";
            this.groupLanguage.TabStop = false;
            // 
            // radioButtonEN
            // 
            resources.ApplyResources(this.radioButtonEN, "radioButtonEN");
            this.radioButtonEN.Name = "radioButtonEN";
            this.radioButtonEN.TabStop = true;
            this.radioButtonEN.UseVisualStyleBackColor = true;
            // 
            // radioButtonCN
            // 
            resources.ApplyResources(this.radioButtonCN, "radioButtonCN");
            this.radioButtonCN.Checked = true;
            this.radioButtonCN.Name = "radioButtonCN";
            this.radioButtonCN.TabStop = true;
            this.radioButtonCN.UseVisualStyleBackColor = true;
            this.radioButtonCN.CheckedChanged += new System.EventHandler(this.radioButtonCN_CheckedChanged);
            // 
            // buttonConnectOff
            // 
            resources.ApplyResources(this.buttonConnectOff, "buttonConnectOff");
            this.buttonConnectOff.Name = "buttonConnectOff";
            this.buttonConnectOff.UseVisualStyleBackColor = true;
            this.buttonConnectOff.Click += new System.EventHandler(this.buttonConnectOff_Click);
            // 
            // groupOutVol
            // 
            this.groupOutVol.Controls.Add(this.labelMainOutRchDelay);
            this.groupOutVol.Controls.Add(this.mediaSliderMainOutVol);
            this.groupOutVol.Controls.Add(this.checkMainROutPhase);
            this.groupOutVol.Controls.Add(this.mediaSliderMainOutDelay);
            this.groupOutVol.Controls.Add(this.labelMainOutDelay);
            this.groupOutVol.Controls.Add(this.checkMainLOutPhase);
            this.groupOutVol.Controls.Add(this.labelMainOutVol);
            this.groupOutVol.Controls.Add(this.labelMainOutRchVol);
            this.groupOutVol.Controls.Add(this.mySliderMainOutRchVol);
            this.groupOutVol.Controls.Add(this.mySliderMainOutRchDelay);
            resources.ApplyResources(this.groupOutVol, "groupOutVol");
            this.groupOutVol.Name = "groupOutVol";
            this.groupOutVol.TabStop = false;
            // 
            // labelMainOutRchDelay
            // 
            resources.ApplyResources(this.labelMainOutRchDelay, "labelMainOutRchDelay");
            this.labelMainOutRchDelay.Name = "labelMainOutRchDelay";
            // 
            // mediaSliderMainOutVol
            // 
            this.mediaSliderMainOutVol.ActiveBackColor = System.Drawing.Color.Tomato;
            this.mediaSliderMainOutVol.BackColor = System.Drawing.Color.DarkGray;
            this.mediaSliderMainOutVol.BackgroundImage = null;
            this.mediaSliderMainOutVol.ButtonAccentColor = System.Drawing.Color.Green;
            this.mediaSliderMainOutVol.ButtonBorderColor = System.Drawing.Color.ForestGreen;
            this.mediaSliderMainOutVol.ButtonColor = System.Drawing.Color.Green;
            this.mediaSliderMainOutVol.ButtonCornerRadius = ((uint)(4u));
            this.mediaSliderMainOutVol.ButtonSize = new System.Drawing.Size(15, 15);
            this.mediaSliderMainOutVol.ButtonStyle = MyMediaSlider.MyMediaSlider.ButtonType.RoundedRectangle;
            resources.ApplyResources(this.mediaSliderMainOutVol, "mediaSliderMainOutVol");
            this.mediaSliderMainOutVol.IsActive = false;
            this.mediaSliderMainOutVol.LargeChange = 2D;
            this.mediaSliderMainOutVol.Maximum = 80D;
            this.mediaSliderMainOutVol.MaxSize = new System.Drawing.Size(0, 0);
            this.mediaSliderMainOutVol.Minimum = 0D;
            this.mediaSliderMainOutVol.MinSize = new System.Drawing.Size(0, 0);
            this.mediaSliderMainOutVol.Name = "mediaSliderMainOutVol";
            this.mediaSliderMainOutVol.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.mediaSliderMainOutVol.ShowButtonOnHover = false;
            this.mediaSliderMainOutVol.SliderFlyOut = MyMediaSlider.MyMediaSlider.FlyOutStyle.None;
            this.mediaSliderMainOutVol.SmallChange = 1D;
            this.mediaSliderMainOutVol.SmoothScrolling = false;
            this.mediaSliderMainOutVol.TickColor = System.Drawing.Color.White;
            this.mediaSliderMainOutVol.TickFrequency = 10;
            this.mediaSliderMainOutVol.TickStyle = System.Windows.Forms.TickStyle.None;
            this.mediaSliderMainOutVol.TickType = MyMediaSlider.MyMediaSlider.TickMode.None;
            this.mediaSliderMainOutVol.TrackBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.mediaSliderMainOutVol.TrackDepth = 6;
            this.mediaSliderMainOutVol.TrackFillColor = System.Drawing.Color.Transparent;
            this.mediaSliderMainOutVol.TrackProgressColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(101)))), ((int)(((byte)(188)))));
            this.mediaSliderMainOutVol.TrackShadow = true;
            this.mediaSliderMainOutVol.TrackShadowColor = System.Drawing.Color.Maroon;
            this.mediaSliderMainOutVol.TrackStyle = MyMediaSlider.MyMediaSlider.TrackType.Normal;
            this.mediaSliderMainOutVol.Value = 70D;
            this.mediaSliderMainOutVol.ValueChanged += new MyMediaSlider.MyMediaSlider.ValueChangedDelegate(this.mediaSliderMainOutVol_ValueChanged);
            // 
            // checkMainROutPhase
            // 
            resources.ApplyResources(this.checkMainROutPhase, "checkMainROutPhase");
            this.checkMainROutPhase.Name = "checkMainROutPhase";
            this.checkMainROutPhase.UseVisualStyleBackColor = true;
            this.checkMainROutPhase.CheckedChanged += new System.EventHandler(this.checkMainROutPhase_CheckedChanged);
            // 
            // mediaSliderMainOutDelay
            // 
            this.mediaSliderMainOutDelay.ActiveBackColor = System.Drawing.Color.Tomato;
            this.mediaSliderMainOutDelay.BackColor = System.Drawing.Color.DarkGray;
            this.mediaSliderMainOutDelay.BackgroundImage = null;
            this.mediaSliderMainOutDelay.ButtonAccentColor = System.Drawing.Color.Green;
            this.mediaSliderMainOutDelay.ButtonBorderColor = System.Drawing.Color.ForestGreen;
            this.mediaSliderMainOutDelay.ButtonColor = System.Drawing.Color.Green;
            this.mediaSliderMainOutDelay.ButtonCornerRadius = ((uint)(4u));
            this.mediaSliderMainOutDelay.ButtonSize = new System.Drawing.Size(15, 15);
            this.mediaSliderMainOutDelay.ButtonStyle = MyMediaSlider.MyMediaSlider.ButtonType.RoundedRectangle;
            resources.ApplyResources(this.mediaSliderMainOutDelay, "mediaSliderMainOutDelay");
            this.mediaSliderMainOutDelay.IsActive = false;
            this.mediaSliderMainOutDelay.LargeChange = 2D;
            this.mediaSliderMainOutDelay.Maximum = 240D;
            this.mediaSliderMainOutDelay.MaxSize = new System.Drawing.Size(0, 0);
            this.mediaSliderMainOutDelay.Minimum = 0D;
            this.mediaSliderMainOutDelay.MinSize = new System.Drawing.Size(0, 0);
            this.mediaSliderMainOutDelay.Name = "mediaSliderMainOutDelay";
            this.mediaSliderMainOutDelay.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.mediaSliderMainOutDelay.ShowButtonOnHover = false;
            this.mediaSliderMainOutDelay.SliderFlyOut = MyMediaSlider.MyMediaSlider.FlyOutStyle.None;
            this.mediaSliderMainOutDelay.SmallChange = 1D;
            this.mediaSliderMainOutDelay.SmoothScrolling = false;
            this.mediaSliderMainOutDelay.TickColor = System.Drawing.Color.White;
            this.mediaSliderMainOutDelay.TickFrequency = 10;
            this.mediaSliderMainOutDelay.TickStyle = System.Windows.Forms.TickStyle.None;
            this.mediaSliderMainOutDelay.TickType = MyMediaSlider.MyMediaSlider.TickMode.None;
            this.mediaSliderMainOutDelay.TrackBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.mediaSliderMainOutDelay.TrackDepth = 6;
            this.mediaSliderMainOutDelay.TrackFillColor = System.Drawing.Color.Transparent;
            this.mediaSliderMainOutDelay.TrackProgressColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(101)))), ((int)(((byte)(188)))));
            this.mediaSliderMainOutDelay.TrackShadow = true;
            this.mediaSliderMainOutDelay.TrackShadowColor = System.Drawing.Color.Maroon;
            this.mediaSliderMainOutDelay.TrackStyle = MyMediaSlider.MyMediaSlider.TrackType.Normal;
            this.mediaSliderMainOutDelay.Value = 0D;
            this.mediaSliderMainOutDelay.ValueChanged += new MyMediaSlider.MyMediaSlider.ValueChangedDelegate(this.mediaSliderMainOutDelay_ValueChanged);
            // 
            // labelMainOutDelay
            // 
            resources.ApplyResources(this.labelMainOutDelay, "labelMainOutDelay");
            this.labelMainOutDelay.Name = "labelMainOutDelay";
            // 
            // checkMainLOutPhase
            // 
            resources.ApplyResources(this.checkMainLOutPhase, "checkMainLOutPhase");
            this.checkMainLOutPhase.Name = "checkMainLOutPhase";
            this.checkMainLOutPhase.UseVisualStyleBackColor = true;
            this.checkMainLOutPhase.CheckedChanged += new System.EventHandler(this.checkMainLOutPhase_CheckedChanged);
            // 
            // labelMainOutVol
            // 
            resources.ApplyResources(this.labelMainOutVol, "labelMainOutVol");
            this.labelMainOutVol.Name = "labelMainOutVol";
            // 
            // labelMainOutRchVol
            // 
            resources.ApplyResources(this.labelMainOutRchVol, "labelMainOutRchVol");
            this.labelMainOutRchVol.Name = "labelMainOutRchVol";
            // 
            // mySliderMainOutRchVol
            // 
            this.mySliderMainOutRchVol.ActiveBackColor = System.Drawing.Color.Tomato;
            this.mySliderMainOutRchVol.BackColor = System.Drawing.Color.DarkGray;
            this.mySliderMainOutRchVol.BackgroundImage = null;
            this.mySliderMainOutRchVol.ButtonAccentColor = System.Drawing.Color.Green;
            this.mySliderMainOutRchVol.ButtonBorderColor = System.Drawing.Color.ForestGreen;
            this.mySliderMainOutRchVol.ButtonColor = System.Drawing.Color.Green;
            this.mySliderMainOutRchVol.ButtonCornerRadius = ((uint)(4u));
            this.mySliderMainOutRchVol.ButtonSize = new System.Drawing.Size(15, 15);
            this.mySliderMainOutRchVol.ButtonStyle = MyMediaSlider.MyMediaSlider.ButtonType.RoundedRectangle;
            resources.ApplyResources(this.mySliderMainOutRchVol, "mySliderMainOutRchVol");
            this.mySliderMainOutRchVol.IsActive = false;
            this.mySliderMainOutRchVol.LargeChange = 2D;
            this.mySliderMainOutRchVol.Maximum = 80D;
            this.mySliderMainOutRchVol.MaxSize = new System.Drawing.Size(0, 0);
            this.mySliderMainOutRchVol.Minimum = 0D;
            this.mySliderMainOutRchVol.MinSize = new System.Drawing.Size(0, 0);
            this.mySliderMainOutRchVol.Name = "mySliderMainOutRchVol";
            this.mySliderMainOutRchVol.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.mySliderMainOutRchVol.ShowButtonOnHover = false;
            this.mySliderMainOutRchVol.SliderFlyOut = MyMediaSlider.MyMediaSlider.FlyOutStyle.None;
            this.mySliderMainOutRchVol.SmallChange = 1D;
            this.mySliderMainOutRchVol.SmoothScrolling = false;
            this.mySliderMainOutRchVol.TickColor = System.Drawing.Color.White;
            this.mySliderMainOutRchVol.TickFrequency = 10;
            this.mySliderMainOutRchVol.TickStyle = System.Windows.Forms.TickStyle.None;
            this.mySliderMainOutRchVol.TickType = MyMediaSlider.MyMediaSlider.TickMode.None;
            this.mySliderMainOutRchVol.TrackBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.mySliderMainOutRchVol.TrackDepth = 6;
            this.mySliderMainOutRchVol.TrackFillColor = System.Drawing.Color.Transparent;
            this.mySliderMainOutRchVol.TrackProgressColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(101)))), ((int)(((byte)(188)))));
            this.mySliderMainOutRchVol.TrackShadow = true;
            this.mySliderMainOutRchVol.TrackShadowColor = System.Drawing.Color.Maroon;
            this.mySliderMainOutRchVol.TrackStyle = MyMediaSlider.MyMediaSlider.TrackType.Normal;
            this.mySliderMainOutRchVol.Value = 70D;
            this.mySliderMainOutRchVol.ValueChanged += new MyMediaSlider.MyMediaSlider.ValueChangedDelegate(this.mySliderMainOutRchVol_ValueChanged);
            // 
            // mySliderMainOutRchDelay
            // 
            this.mySliderMainOutRchDelay.ActiveBackColor = System.Drawing.Color.Tomato;
            this.mySliderMainOutRchDelay.BackColor = System.Drawing.Color.DarkGray;
            this.mySliderMainOutRchDelay.BackgroundImage = null;
            this.mySliderMainOutRchDelay.ButtonAccentColor = System.Drawing.Color.Green;
            this.mySliderMainOutRchDelay.ButtonBorderColor = System.Drawing.Color.ForestGreen;
            this.mySliderMainOutRchDelay.ButtonColor = System.Drawing.Color.Green;
            this.mySliderMainOutRchDelay.ButtonCornerRadius = ((uint)(4u));
            this.mySliderMainOutRchDelay.ButtonSize = new System.Drawing.Size(15, 15);
            this.mySliderMainOutRchDelay.ButtonStyle = MyMediaSlider.MyMediaSlider.ButtonType.RoundedRectangle;
            resources.ApplyResources(this.mySliderMainOutRchDelay, "mySliderMainOutRchDelay");
            this.mySliderMainOutRchDelay.IsActive = false;
            this.mySliderMainOutRchDelay.LargeChange = 2D;
            this.mySliderMainOutRchDelay.Maximum = 240D;
            this.mySliderMainOutRchDelay.MaxSize = new System.Drawing.Size(0, 0);
            this.mySliderMainOutRchDelay.Minimum = 0D;
            this.mySliderMainOutRchDelay.MinSize = new System.Drawing.Size(0, 0);
            this.mySliderMainOutRchDelay.Name = "mySliderMainOutRchDelay";
            this.mySliderMainOutRchDelay.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.mySliderMainOutRchDelay.ShowButtonOnHover = false;
            this.mySliderMainOutRchDelay.SliderFlyOut = MyMediaSlider.MyMediaSlider.FlyOutStyle.None;
            this.mySliderMainOutRchDelay.SmallChange = 1D;
            this.mySliderMainOutRchDelay.SmoothScrolling = false;
            this.mySliderMainOutRchDelay.TickColor = System.Drawing.Color.White;
            this.mySliderMainOutRchDelay.TickFrequency = 10;
            this.mySliderMainOutRchDelay.TickStyle = System.Windows.Forms.TickStyle.None;
            this.mySliderMainOutRchDelay.TickType = MyMediaSlider.MyMediaSlider.TickMode.None;
            this.mySliderMainOutRchDelay.TrackBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.mySliderMainOutRchDelay.TrackDepth = 6;
            this.mySliderMainOutRchDelay.TrackFillColor = System.Drawing.Color.Transparent;
            this.mySliderMainOutRchDelay.TrackProgressColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(101)))), ((int)(((byte)(188)))));
            this.mySliderMainOutRchDelay.TrackShadow = true;
            this.mySliderMainOutRchDelay.TrackShadowColor = System.Drawing.Color.Maroon;
            this.mySliderMainOutRchDelay.TrackStyle = MyMediaSlider.MyMediaSlider.TrackType.Normal;
            this.mySliderMainOutRchDelay.Value = 0D;
            this.mySliderMainOutRchDelay.ValueChanged += new MyMediaSlider.MyMediaSlider.ValueChangedDelegate(this.mediaSliderMainRchDelay_ValueChanged);
            // 
            // groupLimit
            // 
            this.groupLimit.BackColor = System.Drawing.Color.LightGray;
            this.groupLimit.Controls.Add(this.buttonModifyTimesPassword);
            this.groupLimit.Controls.Add(this.buttonModifyTimesLimit);
            resources.ApplyResources(this.groupLimit, "groupLimit");
            this.groupLimit.Name = "groupLimit";
            this.groupLimit.TabStop = false;
            // 
            // buttonModifyTimesPassword
            // 
            resources.ApplyResources(this.buttonModifyTimesPassword, "buttonModifyTimesPassword");
            this.buttonModifyTimesPassword.Name = "buttonModifyTimesPassword";
            this.buttonModifyTimesPassword.UseVisualStyleBackColor = true;
            this.buttonModifyTimesPassword.Click += new System.EventHandler(this.buttonModifyLimitPassword_Click);
            // 
            // buttonModifyTimesLimit
            // 
            resources.ApplyResources(this.buttonModifyTimesLimit, "buttonModifyTimesLimit");
            this.buttonModifyTimesLimit.Name = "buttonModifyTimesLimit";
            this.buttonModifyTimesLimit.UseVisualStyleBackColor = true;
            this.buttonModifyTimesLimit.Click += new System.EventHandler(this.buttonOffTimesLimit_Click);
            // 
            // comboPortName
            // 
            this.comboPortName.FormattingEnabled = true;
            resources.ApplyResources(this.comboPortName, "comboPortName");
            this.comboPortName.Name = "comboPortName";
            // 
            // groupAdvanceSetting
            // 
            this.groupAdvanceSetting.Controls.Add(this.buttonModifyPassword);
            this.groupAdvanceSetting.Controls.Add(this.label36);
            this.groupAdvanceSetting.Controls.Add(this.buttonEnterEffAdvanceSet);
            this.groupAdvanceSetting.Controls.Add(this.textPassword);
            resources.ApplyResources(this.groupAdvanceSetting, "groupAdvanceSetting");
            this.groupAdvanceSetting.Name = "groupAdvanceSetting";
            this.groupAdvanceSetting.TabStop = false;
            // 
            // buttonModifyPassword
            // 
            resources.ApplyResources(this.buttonModifyPassword, "buttonModifyPassword");
            this.buttonModifyPassword.Name = "buttonModifyPassword";
            this.buttonModifyPassword.UseVisualStyleBackColor = true;
            this.buttonModifyPassword.Click += new System.EventHandler(this.buttonModifyOutPassword_Click);
            // 
            // label36
            // 
            resources.ApplyResources(this.label36, "label36");
            this.label36.Name = "label36";
            // 
            // buttonEnterEffAdvanceSet
            // 
            resources.ApplyResources(this.buttonEnterEffAdvanceSet, "buttonEnterEffAdvanceSet");
            this.buttonEnterEffAdvanceSet.Name = "buttonEnterEffAdvanceSet";
            this.buttonEnterEffAdvanceSet.UseVisualStyleBackColor = true;
            this.buttonEnterEffAdvanceSet.Click += new System.EventHandler(this.buttonEnterEffAdvanceSet_Click);
            // 
            // textPassword
            // 
            resources.ApplyResources(this.textPassword, "textPassword");
            this.textPassword.Name = "textPassword";
            // 
            // checkBoxFeedbackOn
            // 
            resources.ApplyResources(this.checkBoxFeedbackOn, "checkBoxFeedbackOn");
            this.checkBoxFeedbackOn.Name = "checkBoxFeedbackOn";
            this.checkBoxFeedbackOn.UseVisualStyleBackColor = true;
            this.checkBoxFeedbackOn.CheckedChanged += new System.EventHandler(this.checkBoxFeedbackOn_CheckedChanged);
            // 
            // checkLock
            // 
            resources.ApplyResources(this.checkLock, "checkLock");
            this.checkLock.Name = "checkLock";
            this.checkLock.UseVisualStyleBackColor = true;
            this.checkLock.CheckedChanged += new System.EventHandler(this.checkLock_CheckedChanged);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.progressResetData);
            this.groupBox6.Controls.Add(this.progressBarDownLoad);
            this.groupBox6.Controls.Add(this.buttonSaveFile);
            this.groupBox6.Controls.Add(this.comboCopyToMode);
            this.groupBox6.Controls.Add(this.label25);
            this.groupBox6.Controls.Add(this.textLoadFilePath);
            this.groupBox6.Controls.Add(this.buttonResetAllData);
            this.groupBox6.Controls.Add(this.buttonCopy);
            this.groupBox6.Controls.Add(this.buttonDownLoad);
            this.groupBox6.Controls.Add(this.buttonLoadFile);
            this.groupBox6.Controls.Add(this.textSaveFilePath);
            resources.ApplyResources(this.groupBox6, "groupBox6");
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.TabStop = false;
            // 
            // progressResetData
            // 
            resources.ApplyResources(this.progressResetData, "progressResetData");
            this.progressResetData.Maximum = 200;
            this.progressResetData.Name = "progressResetData";
            // 
            // progressBarDownLoad
            // 
            resources.ApplyResources(this.progressBarDownLoad, "progressBarDownLoad");
            this.progressBarDownLoad.Name = "progressBarDownLoad";
            // 
            // buttonSaveFile
            // 
            resources.ApplyResources(this.buttonSaveFile, "buttonSaveFile");
            this.buttonSaveFile.Name = "buttonSaveFile";
            this.buttonSaveFile.UseVisualStyleBackColor = true;
            this.buttonSaveFile.Click += new System.EventHandler(this.buttonSaveFile_Click);
            // 
            // comboCopyToMode
            // 
            this.comboCopyToMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboCopyToMode, "comboCopyToMode");
            this.comboCopyToMode.FormattingEnabled = true;
            this.comboCopyToMode.Items.AddRange(new object[] {
            resources.GetString("comboCopyToMode.Items"),
            resources.GetString("comboCopyToMode.Items1"),
            resources.GetString("comboCopyToMode.Items2"),
            resources.GetString("comboCopyToMode.Items3"),
            resources.GetString("comboCopyToMode.Items4"),
            resources.GetString("comboCopyToMode.Items5"),
            resources.GetString("comboCopyToMode.Items6"),
            resources.GetString("comboCopyToMode.Items7"),
            resources.GetString("comboCopyToMode.Items8"),
            resources.GetString("comboCopyToMode.Items9"),
            resources.GetString("comboCopyToMode.Items10")});
            this.comboCopyToMode.Name = "comboCopyToMode";
            this.comboCopyToMode.TabStop = false;
            this.comboCopyToMode.SelectedIndexChanged += new System.EventHandler(this.comboCurrentMode_SelectedIndexChanged);
            // 
            // label25
            // 
            resources.ApplyResources(this.label25, "label25");
            this.label25.Name = "label25";
            // 
            // textLoadFilePath
            // 
            resources.ApplyResources(this.textLoadFilePath, "textLoadFilePath");
            this.textLoadFilePath.Name = "textLoadFilePath";
            // 
            // buttonResetAllData
            // 
            resources.ApplyResources(this.buttonResetAllData, "buttonResetAllData");
            this.buttonResetAllData.Name = "buttonResetAllData";
            this.buttonResetAllData.UseVisualStyleBackColor = true;
            this.buttonResetAllData.Click += new System.EventHandler(this.buttonResetAllData_Click);
            // 
            // buttonCopy
            // 
            resources.ApplyResources(this.buttonCopy, "buttonCopy");
            this.buttonCopy.Name = "buttonCopy";
            this.buttonCopy.UseVisualStyleBackColor = true;
            this.buttonCopy.Click += new System.EventHandler(this.buttonCopy_Click);
            // 
            // buttonDownLoad
            // 
            resources.ApplyResources(this.buttonDownLoad, "buttonDownLoad");
            this.buttonDownLoad.Name = "buttonDownLoad";
            this.buttonDownLoad.UseVisualStyleBackColor = true;
            this.buttonDownLoad.Click += new System.EventHandler(this.buttonDownLoad_Click);
            // 
            // buttonLoadFile
            // 
            resources.ApplyResources(this.buttonLoadFile, "buttonLoadFile");
            this.buttonLoadFile.Name = "buttonLoadFile";
            this.buttonLoadFile.UseVisualStyleBackColor = true;
            this.buttonLoadFile.Click += new System.EventHandler(this.buttonLoadFile_Click);
            // 
            // textSaveFilePath
            // 
            resources.ApplyResources(this.textSaveFilePath, "textSaveFilePath");
            this.textSaveFilePath.Name = "textSaveFilePath";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.label26);
            this.groupBox5.Controls.Add(this.buttonConnect);
            this.groupBox5.Controls.Add(this.textBoxDeviceSN);
            resources.ApplyResources(this.groupBox5, "groupBox5");
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.TabStop = false;
            // 
            // label26
            // 
            resources.ApplyResources(this.label26, "label26");
            this.label26.Name = "label26";
            // 
            // buttonConnect
            // 
            this.buttonConnect.BackColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.buttonConnect, "buttonConnect");
            this.buttonConnect.Name = "buttonConnect";
            this.buttonConnect.UseVisualStyleBackColor = false;
            this.buttonConnect.Click += new System.EventHandler(this.buttonConnect_Click);
            // 
            // textBoxDeviceSN
            // 
            this.textBoxDeviceSN.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBoxDeviceSN, "textBoxDeviceSN");
            this.textBoxDeviceSN.Name = "textBoxDeviceSN";
            this.textBoxDeviceSN.ReadOnly = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.comboFeedback);
            this.groupBox3.Controls.Add(this.numTextEffectMaxVol);
            this.groupBox3.Controls.Add(this.numTextEffectStartVol);
            this.groupBox3.Controls.Add(this.numTextMicMaxVol);
            this.groupBox3.Controls.Add(this.numTextMicStartVol);
            this.groupBox3.Controls.Add(this.numTextMusicMaxVol);
            this.groupBox3.Controls.Add(this.numTextMusicStartVol);
            this.groupBox3.Controls.Add(this.mediaSliderFeedback);
            this.groupBox3.Controls.Add(this.checkStartInit);
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
        }
    }
}
