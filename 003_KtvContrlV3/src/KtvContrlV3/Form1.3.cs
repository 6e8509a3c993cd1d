/*
 * Sets up echo-delay, label and EQ-band controls, attaches them to containers and events, then
 * finishes the form's pending layout and initialization.
 */
using System;
using System.Drawing;
using DrawingColor = System.Drawing.Color;
using System.ComponentModel;
using System.Windows.Forms;
using UsbHid;
using System.Net.NetworkInformation;

namespace KtvContrlV3
{
	public partial class Form1 : Form
	{
        /// <summary>
        /// All five echoB_EQ bands share one ValueChanged handler and differ by Index 0 to 4.
        /// </summary>
        private void InitializeComponentPart5()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
			this.mediaSliderEcho_RchDelay.LargeChange = 2D;
			this.mediaSliderEcho_RchDelay.Maximum = 400D;
			this.mediaSliderEcho_RchDelay.MaxSize = new System.Drawing.Size(0, 0);
			this.mediaSliderEcho_RchDelay.Minimum = 0D;
			this.mediaSliderEcho_RchDelay.MinSize = new System.Drawing.Size(0, 0);
			this.mediaSliderEcho_RchDelay.Name = "mediaSliderEcho_RchDelay";
			this.mediaSliderEcho_RchDelay.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.mediaSliderEcho_RchDelay.ShowButtonOnHover = false;
			this.mediaSliderEcho_RchDelay.SliderFlyOut = MyMediaSlider.MyMediaSlider.FlyOutStyle.NONE;
			this.mediaSliderEcho_RchDelay.SmallChange = 1D;
			this.mediaSliderEcho_RchDelay.SmoothScrolling = false;
			this.mediaSliderEcho_RchDelay.TickColor = System.Drawing.Color.White;
			this.mediaSliderEcho_RchDelay.TickFrequency = 10;
			this.mediaSliderEcho_RchDelay.TickStyle = System.Windows.Forms.TickStyle.None;
			this.mediaSliderEcho_RchDelay.TickType = MyMediaSlider.MyMediaSlider.TickMode.NORTH_EAST;
			this.mediaSliderEcho_RchDelay.TrackBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.mediaSliderEcho_RchDelay.TrackDepth = 6;
			this.mediaSliderEcho_RchDelay.TrackFillColor = System.Drawing.Color.Transparent;
			this.mediaSliderEcho_RchDelay.TrackProgressColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(101)))), ((int)(((byte)(188)))));
			this.mediaSliderEcho_RchDelay.TrackShadow = true;
			this.mediaSliderEcho_RchDelay.TrackShadowColor = System.Drawing.Color.Maroon;
			this.mediaSliderEcho_RchDelay.TrackStyle = MyMediaSlider.MyMediaSlider.TrackType.STANDARD;
			this.mediaSliderEcho_RchDelay.Value = 0D;
			this.mediaSliderEcho_RchDelay.ValueChanged += new MyMediaSlider.MyMediaSlider.ValueChangedDelegate(this.mediaSliderEcho_RchDly_ValueChanged);
			// 
			// labelEcho_RchDelay
			// 
			resources.ApplyResources(this.labelEcho_RchDelay, "labelEcho_RchDelay");
			this.labelEcho_RchDelay.Name = "labelEcho_RchDelay";
			// 
			// buttonEffEqReset
			// 
			resources.ApplyResources(this.buttonEffEqReset, "buttonEffEqReset");
			this.buttonEffEqReset.Name = "buttonEffEqReset";
			this.buttonEffEqReset.UseVisualStyleBackColor = true;
			this.buttonEffEqReset.Click += new System.EventHandler(this.buttonEcho_EqReset_Click);
			// 
			// label94
			// 
			resources.ApplyResources(this.label94, "label94");
			this.label94.Name = "label94";
			// 
			// label93
			// 
			resources.ApplyResources(this.label93, "label93");
			this.label93.Name = "label93";
			// 
			// checkEffEqBypass
			// 
			resources.ApplyResources(this.checkEffEqBypass, "checkEffEqBypass");
			this.checkEffEqBypass.Name = "checkEffEqBypass";
			this.checkEffEqBypass.UseVisualStyleBackColor = true;
			this.checkEffEqBypass.CheckedChanged += new System.EventHandler(this.checkEffEqBypass_CheckedChanged);
			// 
			// checkEffResetQ
			// 
			resources.ApplyResources(this.checkEffResetQ, "checkEffResetQ");
			this.checkEffResetQ.Name = "checkEffResetQ";
			this.checkEffResetQ.UseVisualStyleBackColor = true;
			// 
			// checkEffResetF
			// 
			resources.ApplyResources(this.checkEffResetF, "checkEffResetF");
			this.checkEffResetF.Name = "checkEffResetF";
			this.checkEffResetF.UseVisualStyleBackColor = true;
			// 
			// label92
			// 
			resources.ApplyResources(this.label92, "label92");
			this.label92.Name = "label92";
			// 
			// label91
			// 
			resources.ApplyResources(this.label91, "label91");
			this.label91.Name = "label91";
			// 
			// label90
			// 
			resources.ApplyResources(this.label90, "label90");
			this.label90.Name = "label90";
			// 
			// label89
			// 
			resources.ApplyResources(this.label89, "label89");
			this.label89.Name = "label89";
			// 
			// label88
			// 
			resources.ApplyResources(this.label88, "label88");
			this.label88.Name = "label88";
			// 
			// label83
			// 
			resources.ApplyResources(this.label83, "label83");
			this.label83.Name = "label83";
			// 
			// label87
			// 
			resources.ApplyResources(this.label87, "label87");
			this.label87.Name = "label87";
			// 
			// label84
			// 
			resources.ApplyResources(this.label84, "label84");
			this.label84.Name = "label84";
			// 
			// label86
			// 
			resources.ApplyResources(this.label86, "label86");
			this.label86.Name = "label86";
			// 
			// label85
			// 
			resources.ApplyResources(this.label85, "label85");
			this.label85.Name = "label85";
			// 
			// effCurve
			// 
			this.effCurve.BackColor = System.Drawing.Color.Black;
			this.effCurve.CenterColor = System.Drawing.Color.Gray;
			this.effCurve.CenterColor2 = System.Drawing.Color.White;
			this.effCurve.CurveThick = 2F;
			resources.ApplyResources(this.effCurve, "effCurve");
			this.effCurve.Font1 = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
			this.effCurve.Font2 = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
			this.effCurve.Font3 = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.effCurve.ForeColor1 = System.Drawing.Color.Black;
			this.effCurve.ForeColor2 = System.Drawing.Color.Yellow;
			this.effCurve.IsAllBypass = false;
			this.effCurve.LimitBottom = 20;
			this.effCurve.LimitLeft = 42;
			this.effCurve.LimitRight = 10;
			this.effCurve.LimitTop = 10;
			this.effCurve.MaxDispGain = 18D;
			this.effCurve.MaxEQ_Freq = 22000D;
			this.effCurve.MaxEQ_Gain = 12D;
			this.effCurve.MaxEQ_Q = 63D;
			this.effCurve.MaxEQ_Q2 = 2D;
			this.effCurve.MinDispGain = -18D;
			this.effCurve.MinEQ_Freq = 20D;
			this.effCurve.MinEQ_Gain = -12D;
			this.effCurve.MinimumSize = new System.Drawing.Size(15, 16);
			this.effCurve.Name = "effCurve";
			this.effCurve.PointDiameter = 20;
			this.effCurve.SampleFreq = 48000;
			this.effCurve.StringFreq = new string[] {
        "10Hz",
        "20",
        "50",
        "100",
        "200",
        "500",
        "1K",
        "2K",
        "5K",
        "10K",
        "20K"};
			this.effCurve.StringGain = new string[] {
        "-16dB",
        "-12dB",
        "-8dB",
        "-4dB",
        "0dB",
        "4dB",
        "8dB",
        "12dB",
        "16dB"};
			this.effCurve.SurroundColor = System.Drawing.Color.DarkMagenta;
			this.effCurve.SurroundColor2 = System.Drawing.Color.DarkMagenta;
			this.effCurve.TotalPoints = 17;
			this.effCurve.EqParaChanged += new EqualizerCurve.MyEqualizerCurve.ParaChangedHandle(this.echoB_Curve_EqParaChanged);
			// 
			// echoB_EQ2
			// 
			this.echoB_EQ2.ActiveBackColor = System.Drawing.Color.LightCoral;
			this.echoB_EQ2.BackColor = System.Drawing.Color.DarkGray;
			this.echoB_EQ2.BackgroundImage1 = null;
			this.echoB_EQ2.ButtonAccentColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(20)))), ((int)(((byte)(20)))), ((int)(((byte)(20)))));
			this.echoB_EQ2.ButtonBorderColor = System.Drawing.Color.Black;
			this.echoB_EQ2.ButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.echoB_EQ2.ButtonCornerRadius = ((uint)(4u));
			this.echoB_EQ2.ButtonSize = new System.Drawing.Size(20, 15);
			this.echoB_EQ2.ButtonStyle = MyMediaSlider.MyMediaSlider.ButtonType.SQUARE;
			this.echoB_EQ2.Bypass = false;
			this.echoB_EQ2.DecimalPlaces = 1;
			this.echoB_EQ2.EQ_Freq = 125D;
			this.echoB_EQ2.EQ_Gain = 0D;
			this.echoB_EQ2.EQ_Q = 1D;
			resources.ApplyResources(this.echoB_EQ2, "echoB_EQ2");
			this.echoB_EQ2.Index = 1;
			this.echoB_EQ2.IsActive = false;
			this.echoB_EQ2.LargeChange = 5D;
			this.echoB_EQ2.MaxFreq = 22000D;
			this.echoB_EQ2.MaxGain = 12D;
			this.echoB_EQ2.MaximumSize = new System.Drawing.Size(76, 314);
			this.echoB_EQ2.MaxQ = 63D;
			this.echoB_EQ2.MaxQ2 = 2D;
			this.echoB_EQ2.MaxSize = new System.Drawing.Size(0, 0);
			this.echoB_EQ2.MinFreq = 20D;
			this.echoB_EQ2.MinGain = -12D;
			this.echoB_EQ2.MinQ = 0.1D;
			this.echoB_EQ2.MinSize = new System.Drawing.Size(0, 0);
			this.echoB_EQ2.Name = "echoB_EQ2";
			this.echoB_EQ2.Orientation = System.Windows.Forms.Orientation.Vertical;
			this.echoB_EQ2.ShowButtonOnHover = false;
			this.echoB_EQ2.SliderFlyOut = MyMediaSlider.MyMediaSlider.FlyOutStyle.NONE;
			this.echoB_EQ2.SmallChange = 1D;
			this.echoB_EQ2.SmoothScrolling = false;
			this.echoB_EQ2.TickColor = System.Drawing.Color.White;
			this.echoB_EQ2.TickFrequency = 20;
			this.echoB_EQ2.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
			this.echoB_EQ2.TickType = MyMediaSlider.MyMediaSlider.TickMode.SOUTH_WEST;
			this.echoB_EQ2.TrackBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.echoB_EQ2.TrackDepth = 6;
			this.echoB_EQ2.TrackFillColor = System.Drawing.Color.Transparent;
			this.echoB_EQ2.TrackProgressColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(101)))), ((int)(((byte)(188)))));
			this.echoB_EQ2.TrackShadow = true;
			this.echoB_EQ2.TrackShadowColor = System.Drawing.Color.OrangeRed;
			this.echoB_EQ2.TrackStyle = MyMediaSlider.MyMediaSlider.TrackType.FLAT;
			this.echoB_EQ2.ValueChanged += new MyEQ.myEQ.ValueChangedDelegate(this.echoB_EQ1_ValueChanged);
			// 
			// echoB_EQ1
			// 
			this.echoB_EQ1.ActiveBackColor = System.Drawing.Color.LightCoral;
			this.echoB_EQ1.BackColor = System.Drawing.Color.DarkGray;
			this.echoB_EQ1.BackgroundImage1 = null;
			this.echoB_EQ1.ButtonAccentColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(20)))), ((int)(((byte)(20)))), ((int)(((byte)(20)))));
			this.echoB_EQ1.ButtonBorderColor = System.Drawing.Color.Black;
			this.echoB_EQ1.ButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.echoB_EQ1.ButtonCornerRadius = ((uint)(4u));
			this.echoB_EQ1.ButtonSize = new System.Drawing.Size(20, 15);
			this.echoB_EQ1.ButtonStyle = MyMediaSlider.MyMediaSlider.ButtonType.SQUARE;
			this.echoB_EQ1.Bypass = false;
			this.echoB_EQ1.DecimalPlaces = 1;
			this.echoB_EQ1.EQ_Freq = 63D;
			this.echoB_EQ1.EQ_Gain = 0D;
			this.echoB_EQ1.EQ_Q = 1D;
			resources.ApplyResources(this.echoB_EQ1, "echoB_EQ1");
			this.echoB_EQ1.Index = 0;
			this.echoB_EQ1.IsActive = false;
			this.echoB_EQ1.LargeChange = 5D;
			this.echoB_EQ1.MaxFreq = 22000D;
			this.echoB_EQ1.MaxGain = 12D;
			this.echoB_EQ1.MaximumSize = new System.Drawing.Size(76, 314);
			this.echoB_EQ1.MaxQ = 63D;
			this.echoB_EQ1.MaxQ2 = 2D;
			this.echoB_EQ1.MaxSize = new System.Drawing.Size(0, 0);
			this.echoB_EQ1.MinFreq = 20D;
			this.echoB_EQ1.MinGain = -12D;
			this.echoB_EQ1.MinQ = 0.1D;
			this.echoB_EQ1.MinSize = new System.Drawing.Size(0, 0);
			this.echoB_EQ1.Name = "echoB_EQ1";
			this.echoB_EQ1.Orientation = System.Windows.Forms.Orientation.Vertical;
			this.echoB_EQ1.ShowButtonOnHover = false;
			this.echoB_EQ1.SliderFlyOut = MyMediaSlider.MyMediaSlider.FlyOutStyle.NONE;
			this.echoB_EQ1.SmallChange = 1D;
			this.echoB_EQ1.SmoothScrolling = false;
			this.echoB_EQ1.TickColor = System.Drawing.Color.White;
			this.echoB_EQ1.TickFrequency = 20;
			this.echoB_EQ1.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
			this.echoB_EQ1.TickType = MyMediaSlider.MyMediaSlider.TickMode.SOUTH_WEST;
			this.echoB_EQ1.TrackBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.echoB_EQ1.TrackDepth = 6;
			this.echoB_EQ1.TrackFillColor = System.Drawing.Color.Transparent;
			this.echoB_EQ1.TrackProgressColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(101)))), ((int)(((byte)(188)))));
			this.echoB_EQ1.TrackShadow = true;
			this.echoB_EQ1.TrackShadowColor = System.Drawing.Color.OrangeRed;
			this.echoB_EQ1.TrackStyle = MyMediaSlider.MyMediaSlider.TrackType.FLAT;
			this.echoB_EQ1.ValueChanged += new MyEQ.myEQ.ValueChangedDelegate(this.echoB_EQ1_ValueChanged);
			// 
			// echoB_EQ3
			// 
			this.echoB_EQ3.ActiveBackColor = System.Drawing.Color.LightCoral;
			this.echoB_EQ3.BackColor = System.Drawing.Color.DarkGray;
			this.echoB_EQ3.BackgroundImage1 = null;
			this.echoB_EQ3.ButtonAccentColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(20)))), ((int)(((byte)(20)))), ((int)(((byte)(20)))));
			this.echoB_EQ3.ButtonBorderColor = System.Drawing.Color.Black;
			this.echoB_EQ3.ButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.echoB_EQ3.ButtonCornerRadius = ((uint)(4u));
			this.echoB_EQ3.ButtonSize = new System.Drawing.Size(20, 15);
			this.echoB_EQ3.ButtonStyle = MyMediaSlider.MyMediaSlider.ButtonType.SQUARE;
			this.echoB_EQ3.Bypass = false;
			this.echoB_EQ3.DecimalPlaces = 1;
			this.echoB_EQ3.EQ_Freq = 160D;
			this.echoB_EQ3.EQ_Gain = 0D;
			this.echoB_EQ3.EQ_Q = 1D;
			resources.ApplyResources(this.echoB_EQ3, "echoB_EQ3");
			this.echoB_EQ3.Index = 2;
			this.echoB_EQ3.IsActive = false;
			this.echoB_EQ3.LargeChange = 5D;
			this.echoB_EQ3.MaxFreq = 22000D;
			this.echoB_EQ3.MaxGain = 12D;
			this.echoB_EQ3.MaximumSize = new System.Drawing.Size(76, 314);
			this.echoB_EQ3.MaxQ = 63D;
			this.echoB_EQ3.MaxQ2 = 2D;
			this.echoB_EQ3.MaxSize = new System.Drawing.Size(0, 0);
			this.echoB_EQ3.MinFreq = 20D;
			this.echoB_EQ3.MinGain = -12D;
			this.echoB_EQ3.MinQ = 0.1D;
			this.echoB_EQ3.MinSize = new System.Drawing.Size(0, 0);
			this.echoB_EQ3.Name = "echoB_EQ3";
			this.echoB_EQ3.Orientation = System.Windows.Forms.Orientation.Vertical;
			this.echoB_EQ3.ShowButtonOnHover = false;
			this.echoB_EQ3.SliderFlyOut = MyMediaSlider.MyMediaSlider.FlyOutStyle.NONE;
			this.echoB_EQ3.SmallChange = 1D;
			this.echoB_EQ3.SmoothScrolling = false;
			this.echoB_EQ3.TickColor = System.Drawing.Color.White;
			this.echoB_EQ3.TickFrequency = 20;
			this.echoB_EQ3.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
			this.echoB_EQ3.TickType = MyMediaSlider.MyMediaSlider.TickMode.SOUTH_WEST;
			this.echoB_EQ3.TrackBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.echoB_EQ3.TrackDepth = 6;
			this.echoB_EQ3.TrackFillColor = System.Drawing.Color.Transparent;
			this.echoB_EQ3.TrackProgressColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(101)))), ((int)(((byte)(188)))));
			this.echoB_EQ3.TrackShadow = true;
			this.echoB_EQ3.TrackShadowColor = System.Drawing.Color.OrangeRed;
			this.echoB_EQ3.TrackStyle = MyMediaSlider.MyMediaSlider.TrackType.FLAT;
			this.echoB_EQ3.ValueChanged += new MyEQ.myEQ.ValueChangedDelegate(this.echoB_EQ1_ValueChanged);
			// 
			// echoB_EQ4
			// 
			this.echoB_EQ4.ActiveBackColor = System.Drawing.Color.LightCoral;
			this.echoB_EQ4.BackColor = System.Drawing.Color.DarkGray;
			this.echoB_EQ4.BackgroundImage1 = null;
			this.echoB_EQ4.ButtonAccentColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(20)))), ((int)(((byte)(20)))), ((int)(((byte)(20)))));
			this.echoB_EQ4.ButtonBorderColor = System.Drawing.Color.Black;
			this.echoB_EQ4.ButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.echoB_EQ4.ButtonCornerRadius = ((uint)(4u));
			this.echoB_EQ4.ButtonSize = new System.Drawing.Size(20, 15);
			this.echoB_EQ4.ButtonStyle = MyMediaSlider.MyMediaSlider.ButtonType.SQUARE;
			this.echoB_EQ4.Bypass = false;
			this.echoB_EQ4.DecimalPlaces = 1;
			this.echoB_EQ4.EQ_Freq = 200D;
			this.echoB_EQ4.EQ_Gain = 0D;
			this.echoB_EQ4.EQ_Q = 1D;
			resources.ApplyResources(this.echoB_EQ4, "echoB_EQ4");
			this.echoB_EQ4.Index = 3;
			this.echoB_EQ4.IsActive = false;
			this.echoB_EQ4.LargeChange = 5D;
			this.echoB_EQ4.MaxFreq = 22000D;
			this.echoB_EQ4.MaxGain = 12D;
			this.echoB_EQ4.MaximumSize = new System.Drawing.Size(76, 314);
			this.echoB_EQ4.MaxQ = 63D;
			this.echoB_EQ4.MaxQ2 = 2D;
			this.echoB_EQ4.MaxSize = new System.Drawing.Size(0, 0);
			this.echoB_EQ4.MinFreq = 20D;
			this.echoB_EQ4.MinGain = -12D;
			this.echoB_EQ4.MinQ = 0.1D;
			this.echoB_EQ4.MinSize = new System.Drawing.Size(0, 0);
			this.echoB_EQ4.Name = "echoB_EQ4";
			this.echoB_EQ4.Orientation = System.Windows.Forms.Orientation.Vertical;
			this.echoB_EQ4.ShowButtonOnHover = false;
			this.echoB_EQ4.SliderFlyOut = MyMediaSlider.MyMediaSlider.FlyOutStyle.NONE;
			this.echoB_EQ4.SmallChange = 1D;
			this.echoB_EQ4.SmoothScrolling = false;
			this.echoB_EQ4.TickColor = System.Drawing.Color.White;
			this.echoB_EQ4.TickFrequency = 20;
			this.echoB_EQ4.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
			this.echoB_EQ4.TickType = MyMediaSlider.MyMediaSlider.TickMode.SOUTH_WEST;
			this.echoB_EQ4.TrackBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.echoB_EQ4.TrackDepth = 6;
			this.echoB_EQ4.TrackFillColor = System.Drawing.Color.Transparent;
			this.echoB_EQ4.TrackProgressColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(101)))), ((int)(((byte)(188)))));
			this.echoB_EQ4.TrackShadow = true;
			this.echoB_EQ4.TrackShadowColor = System.Drawing.Color.OrangeRed;
			this.echoB_EQ4.TrackStyle = MyMediaSlider.MyMediaSlider.TrackType.FLAT;
			this.echoB_EQ4.ValueChanged += new MyEQ.myEQ.ValueChangedDelegate(this.echoB_EQ1_ValueChanged);
			// 
			// echoB_EQ5
			// 
			this.echoB_EQ5.ActiveBackColor = System.Drawing.Color.LightCoral;
			this.echoB_EQ5.BackColor = System.Drawing.Color.DarkGray;
			this.echoB_EQ5.BackgroundImage1 = null;
			this.echoB_EQ5.ButtonAccentColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(20)))), ((int)(((byte)(20)))), ((int)(((byte)(20)))));
			this.echoB_EQ5.ButtonBorderColor = System.Drawing.Color.Black;
			this.echoB_EQ5.ButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.echoB_EQ5.ButtonCornerRadius = ((uint)(4u));
			this.echoB_EQ5.ButtonSize = new System.Drawing.Size(20, 15);
			this.echoB_EQ5.ButtonStyle = MyMediaSlider.MyMediaSlider.ButtonType.SQUARE;
			this.echoB_EQ5.Bypass = false;
			this.echoB_EQ5.DecimalPlaces = 1;
			this.echoB_EQ5.EQ_Freq = 250D;
			this.echoB_EQ5.EQ_Gain = 0D;
			this.echoB_EQ5.EQ_Q = 1D;
			resources.ApplyResources(this.echoB_EQ5, "echoB_EQ5");
			this.echoB_EQ5.Index = 4;
			this.echoB_EQ5.IsActive = false;
			this.echoB_EQ5.LargeChange = 5D;
			this.echoB_EQ5.MaxFreq = 22000D;
			this.echoB_EQ5.MaxGain = 12D;
			this.echoB_EQ5.MaximumSize = new System.Drawing.Size(76, 314);
			this.echoB_EQ5.MaxQ = 63D;
			this.echoB_EQ5.MaxQ2 = 2D;
			this.echoB_EQ5.MaxSize = new System.Drawing.Size(0, 0);
			this.echoB_EQ5.MinFreq = 20D;
			this.echoB_EQ5.MinGain = -12D;
			this.echoB_EQ5.MinQ = 0.1D;
			this.echoB_EQ5.MinSize = new System.Drawing.Size(0, 0);
			this.echoB_EQ5.Name = "echoB_EQ5";
			this.echoB_EQ5.Orientation = System.Windows.Forms.Orientation.Vertical;
			this.echoB_EQ5.ShowButtonOnHover = false;
			this.echoB_EQ5.SliderFlyOut = MyMediaSlider.MyMediaSlider.FlyOutStyle.NONE;
			this.echoB_EQ5.SmallChange = 1D;
			this.echoB_EQ5.SmoothScrolling = false;
			this.echoB_EQ5.TickColor = System.Drawing.Color.White;
			this.echoB_EQ5.TickFrequency = 20;
			this.echoB_EQ5.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
			this.echoB_EQ5.TickType = MyMediaSlider.MyMediaSlider.TickMode.SOUTH_WEST;
			this.echoB_EQ5.TrackBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.echoB_EQ5.TrackDepth = 6;
			this.echoB_EQ5.TrackFillColor = System.Drawing.Color.Transparent;
			this.echoB_EQ5.TrackProgressColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(101)))), ((int)(((byte)(188)))));
			this.echoB_EQ5.TrackShadow = true;
			this.echoB_EQ5.TrackShadowColor = System.Drawing.Color.OrangeRed;
			this.echoB_EQ5.TrackStyle = MyMediaSlider.MyMediaSlider.TrackType.FLAT;
			this.echoB_EQ5.ValueChanged += new MyEQ.myEQ.ValueChangedDelegate(this.echoB_EQ1_ValueChanged);
			// 
			// tabPageAdvance
			// 
			this.tabPageAdvance.Controls.Add(this.groupBox24);
			resources.ApplyResources(this.tabPageAdvance, "tabPageAdvance");
			this.tabPageAdvance.Name = "tabPageAdvance";
			this.tabPageAdvance.UseVisualStyleBackColor = true;
			// 
			// groupBox24
			// 
			this.groupBox24.Controls.Add(this.textUsbMsg);
			resources.ApplyResources(this.groupBox24, "groupBox24");
			this.groupBox24.Name = "groupBox24";
			this.groupBox24.TabStop = false;
			// 
			// textUsbMsg
			// 
			resources.ApplyResources(this.textUsbMsg, "textUsbMsg");
			this.textUsbMsg.Name = "textUsbMsg";
			// 
			// usbTickTimer
			// 
			this.usbTickTimer.Interval = 10;
			this.usbTickTimer.Tick += new System.EventHandler(this.tickUsbTimer_Tick);
			// 
			// Form1
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.panelUnlockAdvance);
			this.Controls.Add(this.groupBoxVolumes);
			this.Controls.Add(this.myFlatTab);
			this.DoubleBuffered = true;
			this.Name = "Form1";
			this.Load += new System.EventHandler(this.Form1_Load);
			this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.myFlatTab_MouseClick);
			this.groupBoxVolumes.ResumeLayout(false);
			this.groupBoxVolumes.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numEffVol)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numMicVol)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numMusicVol)).EndInit();
			this.myFlatTab.ResumeLayout(false);
			this.tabPageSystem.ResumeLayout(false);
			this.tabPageSystem.PerformLayout();
			this.groupLanguage.ResumeLayout(false);
			this.groupLanguage.PerformLayout();
			this.groupOutVol.ResumeLayout(false);
			this.groupOutVol.PerformLayout();
			this.groupLimit.ResumeLayout(false);
			this.groupAdvanceSetting.ResumeLayout(false);
			this.groupAdvanceSetting.PerformLayout();
			this.groupBox6.ResumeLayout(false);
			this.groupBox6.PerformLayout();
			this.groupBox5.ResumeLayout(false);
			this.groupBox5.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numTextEffectMaxVol)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numTextEffectStartVol)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numTextMicMaxVol)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numTextMicStartVol)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numTextMusicMaxVol)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numTextMusicStartVol)).EndInit();
			this.groupOutCmp.ResumeLayout(false);
			this.groupOutCmp.PerformLayout();
			this.tabPageMusic.ResumeLayout(false);
			this.tabPageMusic.PerformLayout();
			this.groupMusicNoiseGate.ResumeLayout(false);
			this.groupMusicNoiseGate.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numMusicNoiseGate)).EndInit();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numMusicHiCutFreq)).EndInit();
			this.groupBox17.ResumeLayout(false);
			this.groupBox17.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numMusicLoCutFreq)).EndInit();
			this.tabPageMic.ResumeLayout(false);
			this.tabPageMic.PerformLayout();
			this.groupMicNoiseGate.ResumeLayout(false);
			this.groupMicNoiseGate.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numMicNoiseGate)).EndInit();
			this.groupBox22.ResumeLayout(false);
			this.groupBox22.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numMicLoCutFreq)).EndInit();
			this.groupBox8.ResumeLayout(false);
			this.groupBox8.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numMicHiCutFreq)).EndInit();
			this.tabPageEffect.ResumeLayout(false);
			this.tabPageEffect.PerformLayout();
			this.groupBox18.ResumeLayout(false);
			this.groupBox18.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numEffHiCutFreq)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numEffLoCutFreq)).EndInit();
			this.groupEffMode.ResumeLayout(false);
			this.groupEffMode.PerformLayout();
			this.groupReverb.ResumeLayout(false);
			this.groupReverb.PerformLayout();
			this.groupEcho.ResumeLayout(false);
			this.groupEcho.PerformLayout();
			this.tabPageAdvance.ResumeLayout(false);
			this.groupBox24.ResumeLayout(false);
			this.groupBox24.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
