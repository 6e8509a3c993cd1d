/*
 * Sets up the music and microphone equalizer controls and hooks their change events.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace KtvContrlV3
{
    partial class Form1
    {
        /// <summary>
        /// The music band sliders share one ValueChanged handler, and so do the shown mic band
        /// sliders.
        /// </summary>
        private void InitializeComponentPart3()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            comboMusicLoCutMode.Items.AddRange(new object[] {
            resources.GetString("comboMusicLoCutMode.Items"),
            resources.GetString("comboMusicLoCutMode.Items1"),
            resources.GetString("comboMusicLoCutMode.Items2"),
            resources.GetString("comboMusicLoCutMode.Items3"),
            resources.GetString("comboMusicLoCutMode.Items4"),
            resources.GetString("comboMusicLoCutMode.Items5"),
            resources.GetString("comboMusicLoCutMode.Items6")});
            comboMusicLoCutMode.Name = "comboMusicLoCutMode";
            comboMusicLoCutMode.TabStop = false;
            comboMusicLoCutMode.SelectedIndexChanged += new System.EventHandler(comboMusicLoCutMode_SelectedIndexChanged);
            // 
            // label2
            // 
            resources.ApplyResources(label2, "label2");
            label2.Name = "label2";
            // 
            // labelMusicLoCut
            // 
            resources.ApplyResources(labelMusicLoCut, "labelMusicLoCut");
            labelMusicLoCut.Name = "labelMusicLoCut";
            // 
            // label43
            // 
            resources.ApplyResources(label43, "label43");
            label43.Name = "label43";
            // 
            // label42
            // 
            resources.ApplyResources(label42, "label42");
            label42.Name = "label42";
            // 
            // label41
            // 
            resources.ApplyResources(label41, "label41");
            label41.Name = "label41";
            // 
            // label40
            // 
            resources.ApplyResources(label40, "label40");
            label40.Name = "label40";
            // 
            // checkMusicEqBypass
            // 
            resources.ApplyResources(checkMusicEqBypass, "checkMusicEqBypass");
            checkMusicEqBypass.Name = "checkMusicEqBypass";
            checkMusicEqBypass.UseVisualStyleBackColor = true;
            checkMusicEqBypass.CheckedChanged += new System.EventHandler(checkMusicEqBypass_CheckedChanged);
            // 
            // label39
            // 
            resources.ApplyResources(label39, "label39");
            label39.Name = "label39";
            // 
            // label29
            // 
            resources.ApplyResources(label29, "label29");
            label29.Name = "label29";
            // 
            // label35
            // 
            resources.ApplyResources(label35, "label35");
            label35.Name = "label35";
            // 
            // label30
            // 
            resources.ApplyResources(label30, "label30");
            label30.Name = "label30";
            // 
            // label34
            // 
            resources.ApplyResources(label34, "label34");
            label34.Name = "label34";
            // 
            // label31
            // 
            resources.ApplyResources(label31, "label31");
            label31.Name = "label31";
            // 
            // label33
            // 
            resources.ApplyResources(label33, "label33");
            label33.Name = "label33";
            // 
            // label32
            // 
            resources.ApplyResources(label32, "label32");
            label32.Name = "label32";
            // 
            // musicCurve
            // 
            musicCurve.BackColor = Color.Black;
            musicCurve.CenterColor = Color.Gray;
            musicCurve.CenterColor2 = Color.White;
            musicCurve.CurveThick = 2F;
            resources.ApplyResources(musicCurve, "musicCurve");
            musicCurve.Font1 = new Font("Times New Roman", 12F, FontStyle.Bold);
            musicCurve.Font2 = new Font("Times New Roman", 12F, FontStyle.Bold);
            musicCurve.Font3 = new Font("宋体", 14.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            musicCurve.ForeColor1 = Color.Black;
            musicCurve.ForeColor2 = Color.Yellow;
            musicCurve.IsAllBypass = false;
            musicCurve.LimitBottom = 20;
            musicCurve.LimitLeft = 42;
            musicCurve.LimitRight = 10;
            musicCurve.LimitTop = 10;
            musicCurve.MaxDispGain = 18D;
            musicCurve.MaxEQ_Freq = 22000D;
            musicCurve.MaxEQ_Gain = 12D;
            musicCurve.MaxEQ_Q = 63D;
            musicCurve.MaxEQ_Q2 = 2D;
            musicCurve.MinDispGain = -18D;
            musicCurve.MinEQ_Freq = G_DIV;
            musicCurve.MinEQ_Gain = -12D;
            musicCurve.MinimumSize = new Size(15, 16);
            musicCurve.Name = "musicCurve";
            musicCurve.PointDiameter = 20;
            musicCurve.SampleFreq = 48000;
            musicCurve.StringFreq = new string[] { "10Hz", "20", "50", "100", "200", "500", "1K", "2K", "5K", "10K", "20K" };
            musicCurve.StringGain = new string[] { "-16dB", "-12dB", "-8dB", "-4dB", "0dB", "4dB", "8dB", "12dB", "16dB" };
            musicCurve.SurroundColor = Color.DarkMagenta;
            musicCurve.SurroundColor2 = Color.DarkMagenta;
            musicCurve.TotalPoints = 7;
            musicCurve.EqParaChanged += new global::EqualizerCurve.MyEqualizerCurve.ParaChangedHandle(musicCurve_EqParaChanged);
            // 
            // musicEQ7
            // 
            musicEQ7.ActiveBackColor = Color.LightCoral;
            musicEQ7.BackColor = Color.DarkGray;
            musicEQ7.BackgroundImage1 = null;
            musicEQ7.ButtonAccentColor = Color.FromArgb(128, (int)nUsbReportCnt, (int)nUsbReportCnt, (int)nUsbReportCnt);
            musicEQ7.ButtonBorderColor = Color.Black;
            musicEQ7.ButtonColor = Color.FromArgb(160, 0, 0, 0);
            musicEQ7.ButtonCornerRadius = ((uint)(4u));
            musicEQ7.ButtonSize = new Size(20, 15);
            musicEQ7.ButtonStyle = MyMediaSlider.MyMediaSlider.ButtonType.Double;
            musicEQ7.Bypass = false;
            musicEQ7.DecimalPlaces = 1;
            musicEQ7.EQ_Freq = 400D;
            musicEQ7.EQ_Gain = 0D;
            musicEQ7.EQ_Q = 1D;
            resources.ApplyResources(musicEQ7, "musicEQ7");
            musicEQ7.Index = 6;
            musicEQ7.IsActive = false;
            musicEQ7.LargeChange = 5D;
            musicEQ7.MaxFreq = 22000D;
            musicEQ7.MaxGain = 12D;
            musicEQ7.MaximumSize = new Size(HID_TX_MAX_NUM, 314);
            musicEQ7.MaxQ = Q_DIV;
            musicEQ7.MaxQ2 = 2D;
            musicEQ7.MaxSize = new Size(0, 0);
            musicEQ7.MinFreq = G_DIV;
            musicEQ7.MinGain = -12D;
            musicEQ7.MinQ = 0.1D;
            musicEQ7.MinSize = new Size(0, 0);
            musicEQ7.Name = "musicEQ7";
            musicEQ7.Orientation = Orientation.Vertical;
            musicEQ7.ShowButtonOnHover = false;
            musicEQ7.SliderFlyOut = MyMediaSlider.MyMediaSlider.FlyOutStyle.None;
            musicEQ7.SmallChange = 1D;
            musicEQ7.SmoothScrolling = false;
            musicEQ7.TickColor = Color.White;
            musicEQ7.TickFrequency = 20;
            musicEQ7.TickStyle = TickStyle.TopLeft;
            musicEQ7.TickType = MyMediaSlider.MyMediaSlider.TickMode.Top;
            musicEQ7.TrackBorderColor = Color.FromArgb(160, 255, 255, 255);
            musicEQ7.TrackDepth = 6;
            musicEQ7.TrackFillColor = Color.Transparent;
            musicEQ7.TrackProgressColor = Color.FromArgb(5, 101, 188);
            musicEQ7.TrackShadow = true;
            musicEQ7.TrackShadowColor = Color.OrangeRed;
            musicEQ7.TrackStyle = MyMediaSlider.MyMediaSlider.TrackType.Single;
            musicEQ7.ValueChanged += new global::MyEQ.myEQ.ValueChangedDelegate(musicEQ1_ValueChanged);
            // 
            // musicEQ6
            // 
            musicEQ6.ActiveBackColor = Color.LightCoral;
            musicEQ6.BackColor = Color.DarkGray;
            musicEQ6.BackgroundImage1 = null;
            musicEQ6.ButtonAccentColor = Color.FromArgb(128, (int)nUsbReportCnt, (int)nUsbReportCnt, (int)nUsbReportCnt);
            musicEQ6.ButtonBorderColor = Color.Black;
            musicEQ6.ButtonColor = Color.FromArgb(160, 0, 0, 0);
            musicEQ6.ButtonCornerRadius = ((uint)(4u));
            musicEQ6.ButtonSize = new Size(20, 15);
            musicEQ6.ButtonStyle = MyMediaSlider.MyMediaSlider.ButtonType.Double;
            musicEQ6.Bypass = false;
            musicEQ6.DecimalPlaces = 1;
            musicEQ6.EQ_Freq = 315D;
            musicEQ6.EQ_Gain = 0D;
            musicEQ6.EQ_Q = 1D;
            resources.ApplyResources(musicEQ6, "musicEQ6");
            musicEQ6.Index = 5;
            musicEQ6.IsActive = false;
            musicEQ6.LargeChange = 5D;
            musicEQ6.MaxFreq = 22000D;
            musicEQ6.MaxGain = 12D;
            musicEQ6.MaximumSize = new Size(HID_TX_MAX_NUM, 314);
            musicEQ6.MaxQ = Q_DIV;
            musicEQ6.MaxQ2 = 2D;
            musicEQ6.MaxSize = new Size(0, 0);
            musicEQ6.MinFreq = G_DIV;
            musicEQ6.MinGain = -12D;
            musicEQ6.MinQ = 0.1D;
            musicEQ6.MinSize = new Size(0, 0);
            musicEQ6.Name = "musicEQ6";
            musicEQ6.Orientation = Orientation.Vertical;
            musicEQ6.ShowButtonOnHover = false;
            musicEQ6.SliderFlyOut = MyMediaSlider.MyMediaSlider.FlyOutStyle.None;
            musicEQ6.SmallChange = 1D;
            musicEQ6.SmoothScrolling = false;
            musicEQ6.TickColor = Color.White;
            musicEQ6.TickFrequency = 20;
            musicEQ6.TickStyle = TickStyle.TopLeft;
            musicEQ6.TickType = MyMediaSlider.MyMediaSlider.TickMode.Top;
            musicEQ6.TrackBorderColor = Color.FromArgb(160, 255, 255, 255);
            musicEQ6.TrackDepth = 6;
            musicEQ6.TrackFillColor = Color.Transparent;
            musicEQ6.TrackProgressColor = Color.FromArgb(5, 101, 188);
            musicEQ6.TrackShadow = true;
            musicEQ6.TrackShadowColor = Color.OrangeRed;
            musicEQ6.TrackStyle = MyMediaSlider.MyMediaSlider.TrackType.Single;
            musicEQ6.ValueChanged += new global::MyEQ.myEQ.ValueChangedDelegate(musicEQ1_ValueChanged);
            // 
            // musicEQ5
            // 
            musicEQ5.ActiveBackColor = Color.LightCoral;
            musicEQ5.BackColor = Color.DarkGray;
            musicEQ5.BackgroundImage1 = null;
            musicEQ5.ButtonAccentColor = Color.FromArgb(128, (int)nUsbReportCnt, (int)nUsbReportCnt, (int)nUsbReportCnt);
            musicEQ5.ButtonBorderColor = Color.Black;
            musicEQ5.ButtonColor = Color.FromArgb(160, 0, 0, 0);
            musicEQ5.ButtonCornerRadius = ((uint)(4u));
            musicEQ5.ButtonSize = new Size(20, 15);
            musicEQ5.ButtonStyle = MyMediaSlider.MyMediaSlider.ButtonType.Double;
            musicEQ5.Bypass = false;
            musicEQ5.DecimalPlaces = 1;
            musicEQ5.EQ_Freq = 250D;
            musicEQ5.EQ_Gain = 0D;
            musicEQ5.EQ_Q = 1D;
            resources.ApplyResources(musicEQ5, "musicEQ5");
            musicEQ5.Index = 4;
            musicEQ5.IsActive = false;
            musicEQ5.LargeChange = 5D;
            musicEQ5.MaxFreq = 22000D;
            musicEQ5.MaxGain = 12D;
            musicEQ5.MaximumSize = new Size(HID_TX_MAX_NUM, 314);
            musicEQ5.MaxQ = Q_DIV;
            musicEQ5.MaxQ2 = 2D;
            musicEQ5.MaxSize = new Size(0, 0);
            musicEQ5.MinFreq = G_DIV;
            musicEQ5.MinGain = -12D;
            musicEQ5.MinQ = 0.1D;
            musicEQ5.MinSize = new Size(0, 0);
            musicEQ5.Name = "musicEQ5";
            musicEQ5.Orientation = Orientation.Vertical;
            musicEQ5.ShowButtonOnHover = false;
            musicEQ5.SliderFlyOut = MyMediaSlider.MyMediaSlider.FlyOutStyle.None;
            musicEQ5.SmallChange = 1D;
            musicEQ5.SmoothScrolling = false;
            musicEQ5.TickColor = Color.White;
            musicEQ5.TickFrequency = 20;
            musicEQ5.TickStyle = TickStyle.TopLeft;
            musicEQ5.TickType = MyMediaSlider.MyMediaSlider.TickMode.Top;
            musicEQ5.TrackBorderColor = Color.FromArgb(160, 255, 255, 255);
            musicEQ5.TrackDepth = 6;
            musicEQ5.TrackFillColor = Color.Transparent;
            musicEQ5.TrackProgressColor = Color.FromArgb(5, 101, 188);
            musicEQ5.TrackShadow = true;
            musicEQ5.TrackShadowColor = Color.OrangeRed;
            musicEQ5.TrackStyle = MyMediaSlider.MyMediaSlider.TrackType.Single;
            musicEQ5.ValueChanged += new global::MyEQ.myEQ.ValueChangedDelegate(musicEQ1_ValueChanged);
            // 
            // musicEQ4
            // 
            musicEQ4.ActiveBackColor = Color.LightCoral;
            musicEQ4.BackColor = Color.DarkGray;
            musicEQ4.BackgroundImage1 = null;
            musicEQ4.ButtonAccentColor = Color.FromArgb(128, (int)nUsbReportCnt, (int)nUsbReportCnt, (int)nUsbReportCnt);
            musicEQ4.ButtonBorderColor = Color.Black;
            musicEQ4.ButtonColor = Color.FromArgb(160, 0, 0, 0);
            musicEQ4.ButtonCornerRadius = ((uint)(4u));
            musicEQ4.ButtonSize = new Size(20, 15);
            musicEQ4.ButtonStyle = MyMediaSlider.MyMediaSlider.ButtonType.Double;
            musicEQ4.Bypass = false;
            musicEQ4.DecimalPlaces = 1;
            musicEQ4.EQ_Freq = 200D;
            musicEQ4.EQ_Gain = 0D;
            musicEQ4.EQ_Q = 1D;
            resources.ApplyResources(musicEQ4, "musicEQ4");
            musicEQ4.Index = 3;
            musicEQ4.IsActive = false;
            musicEQ4.LargeChange = 5D;
            musicEQ4.MaxFreq = 22000D;
            musicEQ4.MaxGain = 12D;
            musicEQ4.MaximumSize = new Size(HID_TX_MAX_NUM, 314);
            musicEQ4.MaxQ = Q_DIV;
            musicEQ4.MaxQ2 = 2D;
            musicEQ4.MaxSize = new Size(0, 0);
            musicEQ4.MinFreq = G_DIV;
            musicEQ4.MinGain = -12D;
            musicEQ4.MinQ = 0.1D;
            musicEQ4.MinSize = new Size(0, 0);
            musicEQ4.Name = "musicEQ4";
            musicEQ4.Orientation = Orientation.Vertical;
            musicEQ4.ShowButtonOnHover = false;
            musicEQ4.SliderFlyOut = MyMediaSlider.MyMediaSlider.FlyOutStyle.None;
            musicEQ4.SmallChange = 1D;
            musicEQ4.SmoothScrolling = false;
            musicEQ4.TickColor = Color.White;
            musicEQ4.TickFrequency = 20;
            musicEQ4.TickStyle = TickStyle.TopLeft;
            musicEQ4.TickType = MyMediaSlider.MyMediaSlider.TickMode.Top;
            musicEQ4.TrackBorderColor = Color.FromArgb(160, 255, 255, 255);
            musicEQ4.TrackDepth = 6;
            musicEQ4.TrackFillColor = Color.Transparent;
            musicEQ4.TrackProgressColor = Color.FromArgb(5, 101, 188);
            musicEQ4.TrackShadow = true;
            musicEQ4.TrackShadowColor = Color.OrangeRed;
            musicEQ4.TrackStyle = MyMediaSlider.MyMediaSlider.TrackType.Single;
            musicEQ4.ValueChanged += new global::MyEQ.myEQ.ValueChangedDelegate(musicEQ1_ValueChanged);
            // 
            // musicEQ3
            // 
            musicEQ3.ActiveBackColor = Color.LightCoral;
            musicEQ3.BackColor = Color.DarkGray;
            musicEQ3.BackgroundImage1 = null;
            musicEQ3.ButtonAccentColor = Color.FromArgb(128, (int)nUsbReportCnt, (int)nUsbReportCnt, (int)nUsbReportCnt);
            musicEQ3.ButtonBorderColor = Color.Black;
            musicEQ3.ButtonColor = Color.FromArgb(160, 0, 0, 0);
            musicEQ3.ButtonCornerRadius = ((uint)(4u));
            musicEQ3.ButtonSize = new Size(20, 15);
            musicEQ3.ButtonStyle = MyMediaSlider.MyMediaSlider.ButtonType.Double;
            musicEQ3.Bypass = false;
            musicEQ3.DecimalPlaces = 1;
            musicEQ3.EQ_Freq = 160D;
            musicEQ3.EQ_Gain = 0D;
            musicEQ3.EQ_Q = 1D;
            resources.ApplyResources(musicEQ3, "musicEQ3");
            musicEQ3.Index = 2;
            musicEQ3.IsActive = false;
            musicEQ3.LargeChange = 5D;
            musicEQ3.MaxFreq = 22000D;
            musicEQ3.MaxGain = 12D;
            musicEQ3.MaximumSize = new Size(HID_TX_MAX_NUM, 314);
            musicEQ3.MaxQ = Q_DIV;
            musicEQ3.MaxQ2 = 2D;
            musicEQ3.MaxSize = new Size(0, 0);
            musicEQ3.MinFreq = G_DIV;
            musicEQ3.MinGain = -12D;
            musicEQ3.MinQ = 0.1D;
            musicEQ3.MinSize = new Size(0, 0);
            musicEQ3.Name = "musicEQ3";
            musicEQ3.Orientation = Orientation.Vertical;
            musicEQ3.ShowButtonOnHover = false;
            musicEQ3.SliderFlyOut = MyMediaSlider.MyMediaSlider.FlyOutStyle.None;
            musicEQ3.SmallChange = 1D;
            musicEQ3.SmoothScrolling = false;
            musicEQ3.TickColor = Color.White;
            musicEQ3.TickFrequency = 20;
            musicEQ3.TickStyle = TickStyle.TopLeft;
            musicEQ3.TickType = MyMediaSlider.MyMediaSlider.TickMode.Top;
            musicEQ3.TrackBorderColor = Color.FromArgb(160, 255, 255, 255);
            musicEQ3.TrackDepth = 6;
            musicEQ3.TrackFillColor = Color.Transparent;
            musicEQ3.TrackProgressColor = Color.FromArgb(5, 101, 188);
            musicEQ3.TrackShadow = true;
            musicEQ3.TrackShadowColor = Color.OrangeRed;
            musicEQ3.TrackStyle = MyMediaSlider.MyMediaSlider.TrackType.Single;
            musicEQ3.ValueChanged += new global::MyEQ.myEQ.ValueChangedDelegate(musicEQ1_ValueChanged);
            // 
            // musicEQ2
            // 
            musicEQ2.ActiveBackColor = Color.LightCoral;
            musicEQ2.BackColor = Color.DarkGray;
            musicEQ2.BackgroundImage1 = null;
            musicEQ2.ButtonAccentColor = Color.FromArgb(128, (int)nUsbReportCnt, (int)nUsbReportCnt, (int)nUsbReportCnt);
            musicEQ2.ButtonBorderColor = Color.Black;
            musicEQ2.ButtonColor = Color.FromArgb(160, 0, 0, 0);
            musicEQ2.ButtonCornerRadius = ((uint)(4u));
            musicEQ2.ButtonSize = new Size(20, 15);
            musicEQ2.ButtonStyle = MyMediaSlider.MyMediaSlider.ButtonType.Double;
            musicEQ2.Bypass = false;
            musicEQ2.DecimalPlaces = 1;
            musicEQ2.EQ_Freq = 125D;
            musicEQ2.EQ_Gain = 0D;
            musicEQ2.EQ_Q = 1D;
            resources.ApplyResources(musicEQ2, "musicEQ2");
            musicEQ2.Index = 1;
            musicEQ2.IsActive = false;
            musicEQ2.LargeChange = 5D;
            musicEQ2.MaxFreq = 22000D;
            musicEQ2.MaxGain = 12D;
            musicEQ2.MaximumSize = new Size(HID_TX_MAX_NUM, 310);
            musicEQ2.MaxQ = Q_DIV;
            musicEQ2.MaxQ2 = 2D;
            musicEQ2.MaxSize = new Size(0, 0);
            musicEQ2.MinFreq = G_DIV;
            musicEQ2.MinGain = -12D;
            musicEQ2.MinQ = 0.1D;
            musicEQ2.MinSize = new Size(0, 0);
            musicEQ2.Name = "musicEQ2";
            musicEQ2.Orientation = Orientation.Vertical;
            musicEQ2.ShowButtonOnHover = false;
            musicEQ2.SliderFlyOut = MyMediaSlider.MyMediaSlider.FlyOutStyle.None;
            musicEQ2.SmallChange = 1D;
            musicEQ2.SmoothScrolling = false;
            musicEQ2.TickColor = Color.White;
            musicEQ2.TickFrequency = 20;
            musicEQ2.TickStyle = TickStyle.TopLeft;
            musicEQ2.TickType = MyMediaSlider.MyMediaSlider.TickMode.Top;
            musicEQ2.TrackBorderColor = Color.FromArgb(160, 255, 255, 255);
            musicEQ2.TrackDepth = 6;
            musicEQ2.TrackFillColor = Color.Transparent;
            musicEQ2.TrackProgressColor = Color.FromArgb(5, 101, 188);
            musicEQ2.TrackShadow = true;
            musicEQ2.TrackShadowColor = Color.OrangeRed;
            musicEQ2.TrackStyle = MyMediaSlider.MyMediaSlider.TrackType.Single;
            musicEQ2.ValueChanged += new global::MyEQ.myEQ.ValueChangedDelegate(musicEQ1_ValueChanged);
            // 
            // musicEQ1
            // 
            musicEQ1.ActiveBackColor = Color.LightCoral;
            musicEQ1.BackColor = Color.DarkGray;
            musicEQ1.BackgroundImage1 = null;
            musicEQ1.ButtonAccentColor = Color.FromArgb(128, (int)nUsbReportCnt, (int)nUsbReportCnt, (int)nUsbReportCnt);
            musicEQ1.ButtonBorderColor = Color.Black;
            musicEQ1.ButtonColor = Color.FromArgb(160, 0, 0, 0);
            musicEQ1.ButtonCornerRadius = ((uint)(4u));
            musicEQ1.ButtonSize = new Size(20, 15);
            musicEQ1.ButtonStyle = MyMediaSlider.MyMediaSlider.ButtonType.Double;
            musicEQ1.Bypass = false;
            musicEQ1.DecimalPlaces = 1;
            musicEQ1.EQ_Freq = 63D;
            musicEQ1.EQ_Gain = 0D;
            musicEQ1.EQ_Q = 1D;
            resources.ApplyResources(musicEQ1, "musicEQ1");
            musicEQ1.Index = 0;
            musicEQ1.IsActive = false;
            musicEQ1.LargeChange = 5D;
            musicEQ1.MaxFreq = 22000D;
            musicEQ1.MaxGain = 12D;
            musicEQ1.MaximumSize = new Size(HID_TX_MAX_NUM, 314);
            musicEQ1.MaxQ = Q_DIV;
            musicEQ1.MaxQ2 = 2D;
            musicEQ1.MaxSize = new Size(0, 0);
            musicEQ1.MinFreq = G_DIV;
            musicEQ1.MinGain = -12D;
            musicEQ1.MinQ = 0.1D;
            musicEQ1.MinSize = new Size(0, 0);
            musicEQ1.Name = "musicEQ1";
            musicEQ1.Orientation = Orientation.Vertical;
            musicEQ1.ShowButtonOnHover = false;
            musicEQ1.SliderFlyOut = MyMediaSlider.MyMediaSlider.FlyOutStyle.None;
            musicEQ1.SmallChange = 1D;
            musicEQ1.SmoothScrolling = false;
            musicEQ1.TickColor = Color.White;
            musicEQ1.TickFrequency = 20;
            musicEQ1.TickStyle = TickStyle.TopLeft;
            musicEQ1.TickType = MyMediaSlider.MyMediaSlider.TickMode.Top;
            musicEQ1.TrackBorderColor = Color.FromArgb(160, 255, 255, 255);
            musicEQ1.TrackDepth = 6;
            musicEQ1.TrackFillColor = Color.Transparent;
            musicEQ1.TrackProgressColor = Color.FromArgb(5, 101, 188);
            musicEQ1.TrackShadow = true;
            musicEQ1.TrackShadowColor = Color.OrangeRed;
            musicEQ1.TrackStyle = MyMediaSlider.MyMediaSlider.TrackType.Single;
            musicEQ1.ValueChanged += new global::MyEQ.myEQ.ValueChangedDelegate(musicEQ1_ValueChanged);
            // 
            // tabPageMic
            // 
            tabPageMic.BackColor = SystemColors.ControlLight;
            tabPageMic.Controls.Add(groupMicNoiseGate);
            tabPageMic.Controls.Add(buttonMicEqReset);
            tabPageMic.Controls.Add(checkMicEqBypass);
            tabPageMic.Controls.Add(checkMicResetQ);
            tabPageMic.Controls.Add(checkMicResetF);
            tabPageMic.Controls.Add(groupBox22);
            tabPageMic.Controls.Add(groupBox8);
            tabPageMic.Controls.Add(label55);
            tabPageMic.Controls.Add(label54);
            tabPageMic.Controls.Add(label44);
            tabPageMic.Controls.Add(label53);
            tabPageMic.Controls.Add(label45);
            tabPageMic.Controls.Add(label52);
            tabPageMic.Controls.Add(label46);
            tabPageMic.Controls.Add(label51);
            tabPageMic.Controls.Add(label47);
            tabPageMic.Controls.Add(label50);
            tabPageMic.Controls.Add(label48);
            tabPageMic.Controls.Add(label49);
            tabPageMic.Controls.Add(micCurve);
            tabPageMic.Controls.Add(mic1EQ2);
            tabPageMic.Controls.Add(mic1EQ1);
            tabPageMic.Controls.Add(mic1EQ3);
            tabPageMic.Controls.Add(mic1EQ4);
            tabPageMic.Controls.Add(mic1EQ5);
            tabPageMic.Controls.Add(mic1EQ11);
            tabPageMic.Controls.Add(mic1EQ6);
            tabPageMic.Controls.Add(mic1EQ10);
            tabPageMic.Controls.Add(mic1EQ7);
            tabPageMic.Controls.Add(mic1EQ9);
            tabPageMic.Controls.Add(mic1EQ8);
            resources.ApplyResources(tabPageMic, "tabPageMic");
            tabPageMic.Name = "tabPageMic";
            tabPageMic.MouseClick += new MouseEventHandler(myFlatTab_MouseClick);
            // 
            // groupMicNoiseGate
            // 
            groupMicNoiseGate.Controls.Add(checkMicPhase);
            groupMicNoiseGate.Controls.Add(label13);
            groupMicNoiseGate.Controls.Add(label38);
            groupMicNoiseGate.Controls.Add(label8);
            groupMicNoiseGate.Controls.Add(numMicNoiseGate);
            resources.ApplyResources(groupMicNoiseGate, "groupMicNoiseGate");
            groupMicNoiseGate.Name = "groupMicNoiseGate";
            groupMicNoiseGate.TabStop = false;
            // 
            // checkMicPhase
            // 
            resources.ApplyResources(checkMicPhase, "checkMicPhase");
            checkMicPhase.Name = "checkMicPhase";
            checkMicPhase.UseVisualStyleBackColor = true;
            checkMicPhase.CheckedChanged += new EventHandler(checkMicPhase_CheckedChanged);
            // 
            // label13
            // 
            resources.ApplyResources(label13, "label13");
            label13.Name = "label13";
            // 
            // label38
            // 
            resources.ApplyResources(label38, "label38");
            label38.Name = "label38";
            // 
            // label8
            // 
            resources.ApplyResources(label8, "label8");
            label8.Name = "label8";
            // 
            // numMicNoiseGate
            // 
            resources.ApplyResources(numMicNoiseGate, "numMicNoiseGate");
            numMicNoiseGate.Maximum = new decimal(new int[] { 30, 0, 0, int.MinValue });
            numMicNoiseGate.Minimum = new decimal(new int[] { 90, 0, 0, int.MinValue });
            numMicNoiseGate.Name = "numMicNoiseGate";
            numMicNoiseGate.Value = new decimal(new int[] { 90, 0, 0, int.MinValue });
            numMicNoiseGate.ValueChanged += new EventHandler(numMicNoiseGate_ValueChanged);
            // 
            // buttonMicEqReset
            // 
            resources.ApplyResources(buttonMicEqReset, "buttonMicEqReset");
            buttonMicEqReset.Name = "buttonMicEqReset";
            buttonMicEqReset.UseVisualStyleBackColor = true;
            buttonMicEqReset.Click += new EventHandler(buttonMicEqReset_Click);
            // 
            // checkMicEqBypass
            // 
            resources.ApplyResources(checkMicEqBypass, "checkMicEqBypass");
            checkMicEqBypass.Name = "checkMicEqBypass";
            checkMicEqBypass.UseVisualStyleBackColor = true;
            checkMicEqBypass.CheckedChanged += new EventHandler(checkMicEqBypass_CheckedChanged);
            // 
            // checkMicResetQ
            // 
            resources.ApplyResources(checkMicResetQ, "checkMicResetQ");
            checkMicResetQ.Name = "checkMicResetQ";
            checkMicResetQ.UseVisualStyleBackColor = true;
            // 
            // checkMicResetF
            // 
            resources.ApplyResources(checkMicResetF, "checkMicResetF");
            checkMicResetF.Name = "checkMicResetF";
            checkMicResetF.UseVisualStyleBackColor = true;
            // 
            // groupBox22
            // 
            groupBox22.Controls.Add(mySliderMicLoCutFreq);
            groupBox22.Controls.Add(label10);
            groupBox22.Controls.Add(comboMicLoCutMode);
            groupBox22.Controls.Add(label11);
            groupBox22.Controls.Add(labelMicLoCut);
            groupBox22.Controls.Add(numMicLoCutFreq);
            groupBox22.Cursor = Cursors.Default;
            resources.ApplyResources(groupBox22, "groupBox22");
            groupBox22.Name = "groupBox22";
            groupBox22.TabStop = false;
            // 
            // mySliderMicLoCutFreq
            // 
            mySliderMicLoCutFreq.ActiveBackColor = Color.Tomato;
            mySliderMicLoCutFreq.BackColor = Color.DarkGray;
            mySliderMicLoCutFreq.BackgroundImage = null;
            mySliderMicLoCutFreq.ButtonAccentColor = Color.ForestGreen;
            mySliderMicLoCutFreq.ButtonBorderColor = Color.ForestGreen;
            mySliderMicLoCutFreq.ButtonColor = Color.Green;
            mySliderMicLoCutFreq.ButtonCornerRadius = ((uint)(4u));
            mySliderMicLoCutFreq.ButtonSize = new Size(15, 15);
            mySliderMicLoCutFreq.ButtonStyle = MyMediaSlider.MyMediaSlider.ButtonType.Circle;
            resources.ApplyResources(mySliderMicLoCutFreq, "mySliderMicLoCutFreq");
            mySliderMicLoCutFreq.IsActive = false;
            mySliderMicLoCutFreq.LargeChange = G_DIV;
            mySliderMicLoCutFreq.Maximum = 300D;
            mySliderMicLoCutFreq.MaxSize = new Size(0, 0);
            mySliderMicLoCutFreq.Minimum = G_DIV;
            mySliderMicLoCutFreq.MinSize = new Size(0, 0);
            mySliderMicLoCutFreq.Name = "mySliderMicLoCutFreq";
            mySliderMicLoCutFreq.Orientation = Orientation.Horizontal;
            mySliderMicLoCutFreq.ShowButtonOnHover = false;
            mySliderMicLoCutFreq.SliderFlyOut = MyMediaSlider.MyMediaSlider.FlyOutStyle.None;
            mySliderMicLoCutFreq.SmallChange = 1D;
            mySliderMicLoCutFreq.SmoothScrolling = false;
            mySliderMicLoCutFreq.TickColor = Color.White;
            mySliderMicLoCutFreq.TickFrequency = 10;
            mySliderMicLoCutFreq.TickStyle = TickStyle.None;
            mySliderMicLoCutFreq.TickType = MyMediaSlider.MyMediaSlider.TickMode.None;
            mySliderMicLoCutFreq.TrackBorderColor = Color.FromArgb(160, 255, 255, 255);
            mySliderMicLoCutFreq.TrackDepth = 6;
            mySliderMicLoCutFreq.TrackFillColor = Color.Transparent;
            mySliderMicLoCutFreq.TrackProgressColor = Color.FromArgb(5, 101, 188);
            mySliderMicLoCutFreq.TrackShadow = true;
            mySliderMicLoCutFreq.TrackShadowColor = Color.Maroon;
            mySliderMicLoCutFreq.TrackStyle = MyMediaSlider.MyMediaSlider.TrackType.Double;
            mySliderMicLoCutFreq.Value = G_DIV;
            mySliderMicLoCutFreq.ValueChanged += new global::MyMediaSlider.MyMediaSlider.ValueChangedDelegate(mySliderMicLoCut_ValueChanged);
            // 
            // label10
            // 
            resources.ApplyResources(label10, "label10");
            label10.Name = "label10";
            // 
            // comboMicLoCutMode
            // 
            comboMicLoCutMode.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(comboMicLoCutMode, "comboMicLoCutMode");
            comboMicLoCutMode.FormattingEnabled = true;
            comboMicLoCutMode.Items.AddRange(new object[] {
            resources.GetString("comboMicLoCutMode.Items"),
            resources.GetString("comboMicLoCutMode.Items1"),
            resources.GetString("comboMicLoCutMode.Items2"),
            resources.GetString("comboMicLoCutMode.Items3"),
            resources.GetString("comboMicLoCutMode.Items4"),
            resources.GetString("comboMicLoCutMode.Items5"),
            resources.GetString("comboMicLoCutMode.Items6")});
            comboMicLoCutMode.Name = "comboMicLoCutMode";
            comboMicLoCutMode.TabStop = false;
            comboMicLoCutMode.SelectedIndexChanged += new EventHandler(comboMicLoCutMode_SelectedIndexChanged);
            // 
            // label11
            // 
            resources.ApplyResources(label11, "label11");
            label11.Name = "label11";
            // 
            // labelMicLoCut
            // 
            resources.ApplyResources(labelMicLoCut, "labelMicLoCut");
            labelMicLoCut.Name = "labelMicLoCut";
            // 
            // numMicLoCutFreq
            // 
            resources.ApplyResources(numMicLoCutFreq, "numMicLoCutFreq");
            numMicLoCutFreq.Maximum = new decimal(new int[] { MAX_MUSIC_LO_CUT, 0, 0, 0 });
            numMicLoCutFreq.Minimum = new decimal(new int[] { 10, 0, 0, 0 });
            numMicLoCutFreq.Name = "numMicLoCutFreq";
            numMicLoCutFreq.Value = new decimal(new int[] { 10, 0, 0, 0 });
            numMicLoCutFreq.ValueChanged += new EventHandler(numMicLoCutFreq_ValueChanged);
            // 
            // groupBox8
            // 
            groupBox8.Controls.Add(comboMicHiCutMode);
            groupBox8.Controls.Add(mySliderMicHiCutFreq);
            groupBox8.Controls.Add(label12);
            groupBox8.Controls.Add(label9);
            groupBox8.Controls.Add(numMicHiCutFreq);
            groupBox8.Controls.Add(label15);
            resources.ApplyResources(groupBox8, "groupBox8");
            groupBox8.Name = "groupBox8";
            groupBox8.TabStop = false;
            // 
            // comboMicHiCutMode
            // 
            comboMicHiCutMode.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(comboMicHiCutMode, "comboMicHiCutMode");
            comboMicHiCutMode.FormattingEnabled = true;
            comboMicHiCutMode.Items.AddRange(new object[] {
            resources.GetString("comboMicHiCutMode.Items"),
            resources.GetString("comboMicHiCutMode.Items1"),
            resources.GetString("comboMicHiCutMode.Items2"),
            resources.GetString("comboMicHiCutMode.Items3"),
            resources.GetString("comboMicHiCutMode.Items4"),
            resources.GetString("comboMicHiCutMode.Items5"),
            resources.GetString("comboMicHiCutMode.Items6")});
            comboMicHiCutMode.Name = "comboMicHiCutMode";
            comboMicHiCutMode.TabStop = false;
            comboMicHiCutMode.SelectedIndexChanged += new EventHandler(comboMicHiCutMode_SelectedIndexChanged);
            // 
            // mySliderMicHiCutFreq
            // 
            mySliderMicHiCutFreq.ActiveBackColor = Color.Tomato;
            mySliderMicHiCutFreq.BackColor = Color.DarkGray;
            mySliderMicHiCutFreq.BackgroundImage = null;
            mySliderMicHiCutFreq.ButtonAccentColor = Color.ForestGreen;
            mySliderMicHiCutFreq.ButtonBorderColor = Color.ForestGreen;
            mySliderMicHiCutFreq.ButtonColor = Color.Green;
            mySliderMicHiCutFreq.ButtonCornerRadius = ((uint)(4u));
            mySliderMicHiCutFreq.ButtonSize = new Size(15, 15);
            mySliderMicHiCutFreq.ButtonStyle = MyMediaSlider.MyMediaSlider.ButtonType.Circle;
            resources.ApplyResources(mySliderMicHiCutFreq, "mySliderMicHiCutFreq");
            mySliderMicHiCutFreq.IsActive = false;
            mySliderMicHiCutFreq.LargeChange = G_DIV;
            mySliderMicHiCutFreq.Maximum = 22000D;
            mySliderMicHiCutFreq.MaxSize = new Size(0, 0);
            mySliderMicHiCutFreq.Minimum = Q_DIV;
            mySliderMicHiCutFreq.MinSize = new Size(0, 0);
            mySliderMicHiCutFreq.Name = "mySliderMicHiCutFreq";
            mySliderMicHiCutFreq.Orientation = Orientation.Horizontal;
            mySliderMicHiCutFreq.ShowButtonOnHover = false;
            mySliderMicHiCutFreq.SliderFlyOut = MyMediaSlider.MyMediaSlider.FlyOutStyle.None;
            mySliderMicHiCutFreq.SmallChange = 1D;
            mySliderMicHiCutFreq.SmoothScrolling = false;
            mySliderMicHiCutFreq.TickColor = Color.White;
            mySliderMicHiCutFreq.TickFrequency = 10;
            mySliderMicHiCutFreq.TickStyle = TickStyle.None;
            mySliderMicHiCutFreq.TickType = MyMediaSlider.MyMediaSlider.TickMode.None;
            mySliderMicHiCutFreq.TrackBorderColor = Color.FromArgb(160, 255, 255, 255);
            mySliderMicHiCutFreq.TrackDepth = 6;
            mySliderMicHiCutFreq.TrackFillColor = Color.Transparent;
            mySliderMicHiCutFreq.TrackProgressColor = Color.FromArgb(5, 101, 188);
            mySliderMicHiCutFreq.TrackShadow = true;
            mySliderMicHiCutFreq.TrackShadowColor = Color.Maroon;
            mySliderMicHiCutFreq.TrackStyle = MyMediaSlider.MyMediaSlider.TrackType.Double;
            mySliderMicHiCutFreq.Value = Q_DIV;
            mySliderMicHiCutFreq.ValueChanged += new global::MyMediaSlider.MyMediaSlider.ValueChangedDelegate(mySliderMicHiCut_ValueChanged);
            // 
            // label12
            // 
            resources.ApplyResources(label12, "label12");
            label12.Name = "label12";
            // 
            // label9
            // 
            resources.ApplyResources(label9, "label9");
            label9.Name = "label9";
            // 
            // numMicHiCutFreq
            // 
            resources.ApplyResources(numMicHiCutFreq, "numMicHiCutFreq");
            numMicHiCutFreq.Maximum = new decimal(new int[] { MAX_MUSIC_HI_CUT, 0, 0, 0 });
            numMicHiCutFreq.Minimum = new decimal(new int[] { MIN_MUSIC_HI_CUT, 0, 0, 0 });
            numMicHiCutFreq.Name = "numMicHiCutFreq";
            numMicHiCutFreq.Value = new decimal(new int[] { MIN_MUSIC_HI_CUT, 0, 0, 0 });
            numMicHiCutFreq.ValueChanged += new EventHandler(numMicHiCutFreq_ValueChanged);
            // 
            // label15
            // 
            resources.ApplyResources(label15, "label15");
            label15.Name = "label15";
            // 
            // label55
            // 
            resources.ApplyResources(label55, "label55");
            label55.Name = "label55";
            // 
            // label54
            // 
            resources.ApplyResources(label54, "label54");
            label54.Name = "label54";
            // 
            // label44
            // 
            resources.ApplyResources(label44, "label44");
            label44.Name = "label44";
            // 
            // label53
            // 
            resources.ApplyResources(label53, "label53");
            label53.Name = "label53";
            // 
            // label45
            // 
            resources.ApplyResources(label45, "label45");
            label45.Name = "label45";
            // 
            // label52
            // 
            resources.ApplyResources(label52, "label52");
            label52.Name = "label52";
            // 
            // label46
            // 
            resources.ApplyResources(label46, "label46");
            label46.Name = "label46";
            // 
            // label51
            // 
            resources.ApplyResources(label51, "label51");
            label51.Name = "label51";
            // 
            // label47
            // 
            resources.ApplyResources(label47, "label47");
            label47.Name = "label47";
            // 
            // label50
            // 
            resources.ApplyResources(label50, "label50");
            label50.Name = "label50";
            // 
            // label48
            // 
            resources.ApplyResources(label48, "label48");
            label48.Name = "label48";
            // 
            // label49
            // 
            resources.ApplyResources(label49, "label49");
            label49.Name = "label49";
            // 
            // micCurve
            // 
            micCurve.BackColor = Color.Black;
            micCurve.CenterColor = Color.Gray;
            micCurve.CenterColor2 = Color.White;
            micCurve.CurveThick = 2F;
            resources.ApplyResources(micCurve, "micCurve");
            micCurve.Font1 = new Font("Times New Roman", 12F, FontStyle.Bold);
            micCurve.Font2 = new Font("Times New Roman", 12F, FontStyle.Bold);
            micCurve.Font3 = new Font("宋体", 14.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            micCurve.ForeColor1 = Color.Black;
            micCurve.ForeColor2 = Color.Yellow;
            micCurve.IsAllBypass = false;
            micCurve.LimitBottom = 20;
            micCurve.LimitLeft = 42;
            micCurve.LimitRight = 10;
            micCurve.LimitTop = 10;
            micCurve.MaxDispGain = 18D;
            micCurve.MaxEQ_Freq = 22000D;
            micCurve.MaxEQ_Gain = 12D;
            micCurve.MaxEQ_Q = 63D;
            micCurve.MaxEQ_Q2 = 2D;
            micCurve.MinDispGain = -18D;
            micCurve.MinEQ_Freq = G_DIV;
            micCurve.MinEQ_Gain = -12D;
            micCurve.MinimumSize = new Size(15, 16);
            micCurve.Name = "micCurve";
            micCurve.PointDiameter = 20;
            micCurve.SampleFreq = 48000;
            micCurve.StringFreq = new string[] { "10Hz", "20", "50", "100", "200", "500", "1K", "2K", "5K", "10K", "20K" };
            micCurve.StringGain = new string[] { "-16dB", "-12dB", "-8dB", "-4dB", "0dB", "4dB", "8dB", "12dB", "16dB" };
            micCurve.SurroundColor = Color.DarkMagenta;
            micCurve.SurroundColor2 = Color.DarkMagenta;
            micCurve.Tag = "";
            micCurve.TotalPoints = 17;
            micCurve.EqParaChanged += new global::EqualizerCurve.MyEqualizerCurve.ParaChangedHandle(mic1Curve_EqParaChanged);
            // 
            // mic1EQ2
            // 
            mic1EQ2.ActiveBackColor = Color.LightCoral;
            mic1EQ2.BackColor = Color.DarkGray;
            mic1EQ2.BackgroundImage1 = null;
            mic1EQ2.ButtonAccentColor = Color.FromArgb(128, (int)nUsbReportCnt, (int)nUsbReportCnt, (int)nUsbReportCnt);
            mic1EQ2.ButtonBorderColor = Color.Black;
            mic1EQ2.ButtonColor = Color.FromArgb(160, 0, 0, 0);
            mic1EQ2.ButtonCornerRadius = ((uint)(4u));
            mic1EQ2.ButtonSize = new Size(20, 15);
            mic1EQ2.ButtonStyle = MyMediaSlider.MyMediaSlider.ButtonType.Double;
            mic1EQ2.Bypass = false;
            mic1EQ2.DecimalPlaces = 1;
            mic1EQ2.EQ_Freq = 125D;
            mic1EQ2.EQ_Gain = 0D;
            mic1EQ2.EQ_Q = 1D;
            resources.ApplyResources(mic1EQ2, "mic1EQ2");
            mic1EQ2.Index = 1;
            mic1EQ2.IsActive = false;
            mic1EQ2.LargeChange = 5D;
            mic1EQ2.MaxFreq = 22000D;
            mic1EQ2.MaxGain = 12D;
            mic1EQ2.MaximumSize = new Size(HID_TX_MAX_NUM, 314);
            mic1EQ2.MaxQ = Q_DIV;
            mic1EQ2.MaxQ2 = 2D;
            mic1EQ2.MaxSize = new Size(0, 0);
            mic1EQ2.MinFreq = G_DIV;
            mic1EQ2.MinGain = -12D;
            mic1EQ2.MinQ = 0.1D;
            mic1EQ2.MinSize = new Size(0, 0);
            mic1EQ2.Name = "mic1EQ2";
            mic1EQ2.Orientation = Orientation.Vertical;
            mic1EQ2.ShowButtonOnHover = false;
            mic1EQ2.SliderFlyOut = MyMediaSlider.MyMediaSlider.FlyOutStyle.None;
            mic1EQ2.SmallChange = 1D;
            mic1EQ2.SmoothScrolling = false;
            mic1EQ2.TickColor = Color.White;
            mic1EQ2.TickFrequency = 20;
            mic1EQ2.TickStyle = TickStyle.TopLeft;
            mic1EQ2.TickType = MyMediaSlider.MyMediaSlider.TickMode.Top;
            mic1EQ2.TrackBorderColor = Color.FromArgb(160, 255, 255, 255);
            mic1EQ2.TrackDepth = 6;
            mic1EQ2.TrackFillColor = Color.Transparent;
            mic1EQ2.TrackProgressColor = Color.FromArgb(5, 101, 188);
            mic1EQ2.TrackShadow = true;
            mic1EQ2.TrackShadowColor = Color.OrangeRed;
            mic1EQ2.TrackStyle = MyMediaSlider.MyMediaSlider.TrackType.Single;
            mic1EQ2.ValueChanged += new global::MyEQ.myEQ.ValueChangedDelegate(mic1EQ1_ValueChanged);
            // 
            // mic1EQ1
            // 
            mic1EQ1.ActiveBackColor = Color.LightCoral;
            mic1EQ1.BackColor = Color.DarkGray;
            mic1EQ1.BackgroundImage1 = null;
            mic1EQ1.ButtonAccentColor = Color.FromArgb(128, (int)nUsbReportCnt, (int)nUsbReportCnt, (int)nUsbReportCnt);
            mic1EQ1.ButtonBorderColor = Color.Black;
            mic1EQ1.ButtonColor = Color.FromArgb(160, 0, 0, 0);
            mic1EQ1.ButtonCornerRadius = ((uint)(4u));
            mic1EQ1.ButtonSize = new Size(20, 15);
            mic1EQ1.ButtonStyle = MyMediaSlider.MyMediaSlider.ButtonType.Double;
            mic1EQ1.Bypass = false;
            mic1EQ1.DecimalPlaces = 1;
            mic1EQ1.EQ_Freq = 63D;
            mic1EQ1.EQ_Gain = 0D;
            mic1EQ1.EQ_Q = 1D;
            resources.ApplyResources(mic1EQ1, "mic1EQ1");
            mic1EQ1.Index = 0;
            mic1EQ1.IsActive = false;
            mic1EQ1.LargeChange = 5D;
            mic1EQ1.MaxFreq = 22000D;
            mic1EQ1.MaxGain = 12D;
            mic1EQ1.MaximumSize = new Size(HID_TX_MAX_NUM, 314);
            mic1EQ1.MaxQ = Q_DIV;
            mic1EQ1.MaxQ2 = 2D;
            mic1EQ1.MaxSize = new Size(0, 0);
            mic1EQ1.MinFreq = G_DIV;
            mic1EQ1.MinGain = -12D;
            mic1EQ1.MinQ = 0.1D;
            mic1EQ1.MinSize = new Size(0, 0);
            mic1EQ1.Name = "mic1EQ1";
            mic1EQ1.Orientation = Orientation.Vertical;
            mic1EQ1.ShowButtonOnHover = false;
            mic1EQ1.SliderFlyOut = MyMediaSlider.MyMediaSlider.FlyOutStyle.None;
            mic1EQ1.SmallChange = 1D;
            mic1EQ1.SmoothScrolling = false;
            mic1EQ1.TickColor = Color.White;
            mic1EQ1.TickFrequency = 20;
            mic1EQ1.TickStyle = TickStyle.TopLeft;
            mic1EQ1.TickType = MyMediaSlider.MyMediaSlider.TickMode.Top;
            mic1EQ1.TrackBorderColor = Color.FromArgb(160, 255, 255, 255);
            mic1EQ1.TrackDepth = 6;
            mic1EQ1.TrackFillColor = Color.Transparent;
            mic1EQ1.TrackProgressColor = Color.FromArgb(5, 101, 188);
            mic1EQ1.TrackShadow = true;
            mic1EQ1.TrackShadowColor = Color.OrangeRed;
            mic1EQ1.TrackStyle = MyMediaSlider.MyMediaSlider.TrackType.Single;
            mic1EQ1.ValueChanged += new global::MyEQ.myEQ.ValueChangedDelegate(mic1EQ1_ValueChanged);
            // 
            // mic1EQ3
            // 
            mic1EQ3.ActiveBackColor = Color.LightCoral;
            mic1EQ3.BackColor = Color.DarkGray;
            mic1EQ3.BackgroundImage1 = null;
            mic1EQ3.ButtonAccentColor = Color.FromArgb(128, (int)nUsbReportCnt, (int)nUsbReportCnt, (int)nUsbReportCnt);
            mic1EQ3.ButtonBorderColor = Color.Black;
            mic1EQ3.ButtonColor = Color.FromArgb(160, 0, 0, 0);
            mic1EQ3.ButtonCornerRadius = ((uint)(4u));
            mic1EQ3.ButtonSize = new Size(20, 15);
            mic1EQ3.ButtonStyle = MyMediaSlider.MyMediaSlider.ButtonType.Double;
            mic1EQ3.Bypass = false;
            mic1EQ3.DecimalPlaces = 1;
            mic1EQ3.EQ_Freq = 160D;
            mic1EQ3.EQ_Gain = 0D;
            mic1EQ3.EQ_Q = 1D;
            resources.ApplyResources(mic1EQ3, "mic1EQ3");
            mic1EQ3.Index = 2;
            mic1EQ3.IsActive = false;
            mic1EQ3.LargeChange = 5D;
            mic1EQ3.MaxFreq = 22000D;
            mic1EQ3.MaxGain = 12D;
            mic1EQ3.MaximumSize = new Size(HID_TX_MAX_NUM, 314);
            mic1EQ3.MaxQ = Q_DIV;
            mic1EQ3.MaxQ2 = 2D;
            mic1EQ3.MaxSize = new Size(0, 0);
            mic1EQ3.MinFreq = G_DIV;
            mic1EQ3.MinGain = -12D;
            mic1EQ3.MinQ = 0.1D;
            mic1EQ3.MinSize = new Size(0, 0);
            mic1EQ3.Name = "mic1EQ3";
            mic1EQ3.Orientation = Orientation.Vertical;
            mic1EQ3.ShowButtonOnHover = false;
            mic1EQ3.SliderFlyOut = MyMediaSlider.MyMediaSlider.FlyOutStyle.None;
            mic1EQ3.SmallChange = 1D;
            mic1EQ3.SmoothScrolling = false;
            mic1EQ3.TickColor = Color.White;
            mic1EQ3.TickFrequency = 20;
            mic1EQ3.TickStyle = TickStyle.TopLeft;
            mic1EQ3.TickType = MyMediaSlider.MyMediaSlider.TickMode.Top;
            mic1EQ3.TrackBorderColor = Color.FromArgb(160, 255, 255, 255);
            mic1EQ3.TrackDepth = 6;
            mic1EQ3.TrackFillColor = Color.Transparent;
            mic1EQ3.TrackProgressColor = Color.FromArgb(5, 101, 188);
            mic1EQ3.TrackShadow = true;
            mic1EQ3.TrackShadowColor = Color.OrangeRed;
            mic1EQ3.TrackStyle = MyMediaSlider.MyMediaSlider.TrackType.Single;
            mic1EQ3.ValueChanged += new global::MyEQ.myEQ.ValueChangedDelegate(mic1EQ1_ValueChanged);
            // 
            // mic1EQ4
            // 
            mic1EQ4.ActiveBackColor = Color.LightCoral;
            mic1EQ4.BackColor = Color.DarkGray;
            mic1EQ4.BackgroundImage1 = null;
            mic1EQ4.ButtonAccentColor = Color.FromArgb(128, (int)nUsbReportCnt, (int)nUsbReportCnt, (int)nUsbReportCnt);
            mic1EQ4.ButtonBorderColor = Color.Black;
            mic1EQ4.ButtonColor = Color.FromArgb(160, 0, 0, 0);
            mic1EQ4.ButtonCornerRadius = ((uint)(4u));
            mic1EQ4.ButtonSize = new Size(20, 15);
            mic1EQ4.ButtonStyle = MyMediaSlider.MyMediaSlider.ButtonType.Double;
            mic1EQ4.Bypass = false;
            mic1EQ4.DecimalPlaces = 1;
            mic1EQ4.EQ_Freq = 200D;
            mic1EQ4.EQ_Gain = 0D;
            mic1EQ4.EQ_Q = 1D;
            resources.ApplyResources(mic1EQ4, "mic1EQ4");
            mic1EQ4.Index = 3;
            mic1EQ4.IsActive = false;
            mic1EQ4.LargeChange = 5D;
            mic1EQ4.MaxFreq = 22000D;
            mic1EQ4.MaxGain = 12D;
            mic1EQ4.MaximumSize = new Size(HID_TX_MAX_NUM, 314);
            mic1EQ4.MaxQ = Q_DIV;
            mic1EQ4.MaxQ2 = 2D;
            mic1EQ4.MaxSize = new Size(0, 0);
            mic1EQ4.MinFreq = G_DIV;
            mic1EQ4.MinGain = -12D;
            mic1EQ4.MinQ = 0.1D;
            mic1EQ4.MinSize = new Size(0, 0);
            mic1EQ4.Name = "mic1EQ4";
            mic1EQ4.Orientation = Orientation.Vertical;
            mic1EQ4.ShowButtonOnHover = false;
            mic1EQ4.SliderFlyOut = MyMediaSlider.MyMediaSlider.FlyOutStyle.None;
            mic1EQ4.SmallChange = 1D;
            mic1EQ4.SmoothScrolling = false;
            mic1EQ4.TickColor = Color.White;
            mic1EQ4.TickFrequency = 20;
            mic1EQ4.TickStyle = TickStyle.TopLeft;
            mic1EQ4.TickType = MyMediaSlider.MyMediaSlider.TickMode.Top;
            mic1EQ4.TrackBorderColor = Color.FromArgb(160, 255, 255, 255);
            mic1EQ4.TrackDepth = 6;
            mic1EQ4.TrackFillColor = Color.Transparent;
            mic1EQ4.TrackProgressColor = Color.FromArgb(5, 101, 188);
            mic1EQ4.TrackShadow = true;
            mic1EQ4.TrackShadowColor = Color.OrangeRed;
            mic1EQ4.TrackStyle = MyMediaSlider.MyMediaSlider.TrackType.Single;
            mic1EQ4.ValueChanged += new global::MyEQ.myEQ.ValueChangedDelegate(mic1EQ1_ValueChanged);
            // 
            // mic1EQ5
            // 
            mic1EQ5.ActiveBackColor = Color.LightCoral;
            mic1EQ5.BackColor = Color.DarkGray;
            mic1EQ5.BackgroundImage1 = null;
            mic1EQ5.ButtonAccentColor = Color.FromArgb(128, (int)nUsbReportCnt, (int)nUsbReportCnt, (int)nUsbReportCnt);
            mic1EQ5.ButtonBorderColor = Color.Black;
            mic1EQ5.ButtonColor = Color.FromArgb(160, 0, 0, 0);
            mic1EQ5.ButtonCornerRadius = ((uint)(4u));
            mic1EQ5.ButtonSize = new Size(20, 15);
            mic1EQ5.ButtonStyle = MyMediaSlider.MyMediaSlider.ButtonType.Double;
            mic1EQ5.Bypass = false;
            mic1EQ5.DecimalPlaces = 1;
            mic1EQ5.EQ_Freq = 250D;
            mic1EQ5.EQ_Gain = 0D;
            mic1EQ5.EQ_Q = 1D;
            resources.ApplyResources(mic1EQ5, "mic1EQ5");
            mic1EQ5.Index = 4;
            mic1EQ5.IsActive = false;
            mic1EQ5.LargeChange = 5D;
            mic1EQ5.MaxFreq = 22000D;
            mic1EQ5.MaxGain = 12D;
            mic1EQ5.MaximumSize = new Size(HID_TX_MAX_NUM, 314);
            mic1EQ5.MaxQ = Q_DIV;
            mic1EQ5.MaxQ2 = 2D;
            mic1EQ5.MaxSize = new Size(0, 0);
            mic1EQ5.MinFreq = G_DIV;
            mic1EQ5.MinGain = -12D;
            mic1EQ5.MinQ = 0.1D;
            mic1EQ5.MinSize = new Size(0, 0);
            mic1EQ5.Name = "mic1EQ5";
            mic1EQ5.Orientation = Orientation.Vertical;
            mic1EQ5.ShowButtonOnHover = false;
            mic1EQ5.SliderFlyOut = MyMediaSlider.MyMediaSlider.FlyOutStyle.None;
            mic1EQ5.SmallChange = 1D;
            mic1EQ5.SmoothScrolling = false;
            mic1EQ5.TickColor = Color.White;
            mic1EQ5.TickFrequency = 20;
            mic1EQ5.TickStyle = TickStyle.TopLeft;
            mic1EQ5.TickType = MyMediaSlider.MyMediaSlider.TickMode.Top;
            mic1EQ5.TrackBorderColor = Color.FromArgb(160, 255, 255, 255);
            mic1EQ5.TrackDepth = 6;
            mic1EQ5.TrackFillColor = Color.Transparent;
            mic1EQ5.TrackProgressColor = Color.FromArgb(5, 101, 188);
            mic1EQ5.TrackShadow = true;
            mic1EQ5.TrackShadowColor = Color.OrangeRed;
            mic1EQ5.TrackStyle = MyMediaSlider.MyMediaSlider.TrackType.Single;
            mic1EQ5.ValueChanged += new global::MyEQ.myEQ.ValueChangedDelegate(mic1EQ1_ValueChanged);
            // 
            // mic1EQ11
            // 
            mic1EQ11.ActiveBackColor = Color.LightCoral;
            mic1EQ11.BackColor = Color.DarkGray;
            mic1EQ11.BackgroundImage1 = null;
            mic1EQ11.ButtonAccentColor = Color.FromArgb(128, (int)nUsbReportCnt, (int)nUsbReportCnt, (int)nUsbReportCnt);
            mic1EQ11.ButtonBorderColor = Color.Black;
            mic1EQ11.ButtonColor = Color.FromArgb(160, 0, 0, 0);
            mic1EQ11.ButtonCornerRadius = ((uint)(4u));
            mic1EQ11.ButtonSize = new Size(20, 15);
            mic1EQ11.ButtonStyle = MyMediaSlider.MyMediaSlider.ButtonType.Double;
            mic1EQ11.Bypass = false;
            mic1EQ11.DecimalPlaces = 1;
            mic1EQ11.EQ_Freq = 1000D;
            mic1EQ11.EQ_Gain = 0D;
            mic1EQ11.EQ_Q = 1D;
            resources.ApplyResources(mic1EQ11, "mic1EQ11");
            mic1EQ11.Index = 10;
            mic1EQ11.IsActive = false;
            mic1EQ11.LargeChange = 5D;
            mic1EQ11.MaxFreq = 22000D;
            mic1EQ11.MaxGain = 12D;
            mic1EQ11.MaximumSize = new Size(HID_TX_MAX_NUM, 314);
            mic1EQ11.MaxQ = Q_DIV;
            mic1EQ11.MaxQ2 = 2D;
            mic1EQ11.MaxSize = new Size(0, 0);
            mic1EQ11.MinFreq = G_DIV;
            mic1EQ11.MinGain = -12D;
            mic1EQ11.MinQ = 0.1D;
            mic1EQ11.MinSize = new Size(0, 0);
            mic1EQ11.Name = "mic1EQ11";
            mic1EQ11.Orientation = Orientation.Vertical;
            mic1EQ11.ShowButtonOnHover = false;
            mic1EQ11.SliderFlyOut = MyMediaSlider.MyMediaSlider.FlyOutStyle.None;
            mic1EQ11.SmallChange = 1D;
            mic1EQ11.SmoothScrolling = false;
            mic1EQ11.TickColor = Color.White;
            mic1EQ11.TickFrequency = 20;
            mic1EQ11.TickStyle = TickStyle.TopLeft;
            mic1EQ11.TickType = MyMediaSlider.MyMediaSlider.TickMode.Top;
            mic1EQ11.TrackBorderColor = Color.FromArgb(160, 255, 255, 255);
            mic1EQ11.TrackDepth = 6;
        }
    }
}
