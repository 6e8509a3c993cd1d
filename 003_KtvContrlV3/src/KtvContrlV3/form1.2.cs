/*
 * Sets up the microphone EQ band sliders and the effect tab's cut-filter, reverb and echo
 * controls, and attaches their change handlers.
 */
using System;
using System.Collections.Generic; // Needed for List<T>
using System.Windows.Forms;
using System.Drawing;
using EqualizerCurve;                                       // For User-Defined Dll
using UsbHid;                                                // For UsbHid
using System.Text;
using System.Media;

using MyMediaSlider;
using MyEQ;

namespace KtvContrlV3
{
    /*******************************************  class Form1  ****************/
    public partial class Form1 : Form
    {
        /// <summary>
        /// The mic EQ sliders share mic1EQ1_ValueChanged, and each has its own Index.
        /// </summary>
        private void InitializeComponentPart4()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.mic1EQ11.TrackFillColor = System.Drawing.Color.Transparent;
            this.mic1EQ11.TrackProgressColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(101)))), ((int)(((byte)(188)))));
            this.mic1EQ11.TrackShadow = true;
            this.mic1EQ11.TrackShadowColor = System.Drawing.Color.OrangeRed;
            this.mic1EQ11.TrackStyle = MyMediaSlider.MyMediaSlider.TrackType.Abovelamen;
            this.mic1EQ11.ValueChanged += new MyEQ.myEQ.ValueChangedDelegate(this.mic1EQ1_ValueChanged);
            this.mic1EQ6.ActiveBackColor = System.Drawing.Color.LightCoral;
            this.mic1EQ6.BackColor = System.Drawing.Color.DarkGray;
            this.mic1EQ6.BackgroundImage1 = null;

            this.mic1EQ6.ButtonAccentColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(nUsbReportCnt)))), ((int)(((byte)(nUsbReportCnt)))), ((int)(((byte)(nUsbReportCnt)))));
            this.mic1EQ6.ButtonBorderColor = System.Drawing.Color.Black;
            this.mic1EQ6.ButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.mic1EQ6.ButtonCornerRadius = ((uint)(4u));
            this.mic1EQ6.ButtonSize = new System.Drawing.Size(20, 15);
            this.mic1EQ6.ButtonStyle = MyMediaSlider.MyMediaSlider.ButtonType.ArrowEllipse;
            this.mic1EQ6.Bypass = false;
            this.mic1EQ6.DecimalPlaces = 1;
            this.mic1EQ6.EQ_Freq = (double)315;
            this.mic1EQ6.EQ_Gain = ((double)(0));
            this.mic1EQ6.EQ_Q = ((double)(1));
            resources.ApplyResources(this.mic1EQ6, "mic1EQ6");
            this.mic1EQ6.Index = 5;
            this.mic1EQ6.IsActive = false;
            this.mic1EQ6.LargeChange = 5.0;
            this.mic1EQ6.MaxFreq = (double)22000;
            this.mic1EQ6.MaxGain = (double)(12);
            this.mic1EQ6.MaximumSize = new System.Drawing.Size(HID_TX_MAX_NUM, 314);
            this.mic1EQ6.MaxQ = Q_DIV;
            this.mic1EQ6.MaxQ2 = (double)2;
            this.mic1EQ6.MaxSize = new System.Drawing.Size(0, 0);
            this.mic1EQ6.MinFreq = ((double)(G_DIV));
            this.mic1EQ6.MinGain = ((double)(-12));
            this.mic1EQ6.MinQ = (double)0.1;
            this.mic1EQ6.MinSize = new System.Drawing.Size(0, 0);
            this.mic1EQ6.Name = "mic1EQ6";
            this.mic1EQ6.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.mic1EQ6.ShowButtonOnHover = false;
            this.mic1EQ6.SliderFlyOut = MyMediaSlider.MyMediaSlider.FlyOutStyle.ButtonToolTip;
            this.mic1EQ6.SmallChange = 1.0;
            this.mic1EQ6.SmoothScrolling = false;
            this.mic1EQ6.TickColor = System.Drawing.Color.White;
            this.mic1EQ6.TickFrequency = 20;
            this.mic1EQ6.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            this.mic1EQ6.TickType = MyMediaSlider.MyMediaSlider.TickMode.Up;
            this.mic1EQ6.TrackBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.mic1EQ6.TrackDepth = 6;
            this.mic1EQ6.TrackFillColor = System.Drawing.Color.Transparent;
            this.mic1EQ6.TrackProgressColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(101)))), ((int)(((byte)(188)))));
            this.mic1EQ6.TrackShadow = true;
            this.mic1EQ6.TrackShadowColor = System.Drawing.Color.OrangeRed;
            this.mic1EQ6.TrackStyle = MyMediaSlider.MyMediaSlider.TrackType.Abovelamen;
            this.mic1EQ6.ValueChanged += new MyEQ.myEQ.ValueChangedDelegate(this.mic1EQ1_ValueChanged);
            this.mic1EQ10.ActiveBackColor = System.Drawing.Color.LightCoral;
            this.mic1EQ10.BackColor = System.Drawing.Color.DarkGray;
            this.mic1EQ10.BackgroundImage1 = null;

            this.mic1EQ10.ButtonAccentColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(nUsbReportCnt)))), ((int)(((byte)(nUsbReportCnt)))), ((int)(((byte)(nUsbReportCnt)))));
            this.mic1EQ10.ButtonBorderColor = System.Drawing.Color.Black;
            this.mic1EQ10.ButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.mic1EQ10.ButtonCornerRadius = ((uint)(4u));
            this.mic1EQ10.ButtonSize = new System.Drawing.Size(20, 15);
            this.mic1EQ10.ButtonStyle = MyMediaSlider.MyMediaSlider.ButtonType.ArrowEllipse;
            this.mic1EQ10.Bypass = false;
            this.mic1EQ10.DecimalPlaces = 1;
            this.mic1EQ10.EQ_Freq = (double)800;
            this.mic1EQ10.EQ_Gain = ((double)(0));
            this.mic1EQ10.EQ_Q = ((double)(1));
            resources.ApplyResources(this.mic1EQ10, "mic1EQ10");
            this.mic1EQ10.Index = 9;
            this.mic1EQ10.IsActive = false;
            this.mic1EQ10.LargeChange = 5.0;
            this.mic1EQ10.MaxFreq = (double)22000;
            this.mic1EQ10.MaxGain = (double)(12);
            this.mic1EQ10.MaximumSize = new System.Drawing.Size(HID_TX_MAX_NUM, 314);
            this.mic1EQ10.MaxQ = Q_DIV;
            this.mic1EQ10.MaxQ2 = (double)2;
            this.mic1EQ10.MaxSize = new System.Drawing.Size(0, 0);
            this.mic1EQ10.MinFreq = ((double)(G_DIV));
            this.mic1EQ10.MinGain = ((double)(-12));
            this.mic1EQ10.MinQ = (double)0.1;
            this.mic1EQ10.MinSize = new System.Drawing.Size(0, 0);
            this.mic1EQ10.Name = "mic1EQ10";
            this.mic1EQ10.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.mic1EQ10.ShowButtonOnHover = false;
            this.mic1EQ10.SliderFlyOut = MyMediaSlider.MyMediaSlider.FlyOutStyle.ButtonToolTip;
            this.mic1EQ10.SmallChange = 1.0;
            this.mic1EQ10.SmoothScrolling = false;
            this.mic1EQ10.TickColor = System.Drawing.Color.White;
            this.mic1EQ10.TickFrequency = 20;
            this.mic1EQ10.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            this.mic1EQ10.TickType = MyMediaSlider.MyMediaSlider.TickMode.Up;
            this.mic1EQ10.TrackBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.mic1EQ10.TrackDepth = 6;
            this.mic1EQ10.TrackFillColor = System.Drawing.Color.Transparent;
            this.mic1EQ10.TrackProgressColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(101)))), ((int)(((byte)(188)))));
            this.mic1EQ10.TrackShadow = true;
            this.mic1EQ10.TrackShadowColor = System.Drawing.Color.OrangeRed;
            this.mic1EQ10.TrackStyle = MyMediaSlider.MyMediaSlider.TrackType.Abovelamen;
            this.mic1EQ10.ValueChanged += new MyEQ.myEQ.ValueChangedDelegate(this.mic1EQ1_ValueChanged);
            this.mic1EQ7.ActiveBackColor = System.Drawing.Color.LightCoral;
            this.mic1EQ7.BackColor = System.Drawing.Color.DarkGray;
            this.mic1EQ7.BackgroundImage1 = null;

            this.mic1EQ7.ButtonAccentColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(nUsbReportCnt)))), ((int)(((byte)(nUsbReportCnt)))), ((int)(((byte)(nUsbReportCnt)))));
            this.mic1EQ7.ButtonBorderColor = System.Drawing.Color.Black;
            this.mic1EQ7.ButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.mic1EQ7.ButtonCornerRadius = ((uint)(4u));
            this.mic1EQ7.ButtonSize = new System.Drawing.Size(20, 15);
            this.mic1EQ7.ButtonStyle = MyMediaSlider.MyMediaSlider.ButtonType.ArrowEllipse;
            this.mic1EQ7.Bypass = false;
            this.mic1EQ7.DecimalPlaces = 1;
            this.mic1EQ7.EQ_Freq = (double)400;
            this.mic1EQ7.EQ_Gain = ((double)(0));
            this.mic1EQ7.EQ_Q = ((double)(1));
            resources.ApplyResources(this.mic1EQ7, "mic1EQ7");
            this.mic1EQ7.Index = 6;
            this.mic1EQ7.IsActive = false;
            this.mic1EQ7.LargeChange = 5.0;
            this.mic1EQ7.MaxFreq = (double)22000;
            this.mic1EQ7.MaxGain = (double)(12);
            this.mic1EQ7.MaximumSize = new System.Drawing.Size(HID_TX_MAX_NUM, 314);
            this.mic1EQ7.MaxQ = Q_DIV;
            this.mic1EQ7.MaxQ2 = (double)2;
            this.mic1EQ7.MaxSize = new System.Drawing.Size(0, 0);
            this.mic1EQ7.MinFreq = ((double)(G_DIV));
            this.mic1EQ7.MinGain = (double)(-12);
            this.mic1EQ7.MinQ = 0.1;
            this.mic1EQ7.MinSize = new System.Drawing.Size(0, 0);
            this.mic1EQ7.Name = "mic1EQ7";
            this.mic1EQ7.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.mic1EQ7.ShowButtonOnHover = false;
            this.mic1EQ7.SliderFlyOut = MyMediaSlider.MyMediaSlider.FlyOutStyle.ButtonToolTip;
            this.mic1EQ7.SmallChange = 1.0;
            this.mic1EQ7.SmoothScrolling = false;
            this.mic1EQ7.TickColor = System.Drawing.Color.White;
            this.mic1EQ7.TickFrequency = 20;
            this.mic1EQ7.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            this.mic1EQ7.TickType = MyMediaSlider.MyMediaSlider.TickMode.Up;
            this.mic1EQ7.TrackBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.mic1EQ7.TrackDepth = 6;
            this.mic1EQ7.TrackFillColor = System.Drawing.Color.Transparent;
            this.mic1EQ7.TrackProgressColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(101)))), ((int)(((byte)(188)))));
            this.mic1EQ7.TrackShadow = true;
            this.mic1EQ7.TrackShadowColor = System.Drawing.Color.OrangeRed;
            this.mic1EQ7.TrackStyle = MyMediaSlider.MyMediaSlider.TrackType.Abovelamen;
            this.mic1EQ7.ValueChanged += new MyEQ.myEQ.ValueChangedDelegate(this.mic1EQ1_ValueChanged);
            this.mic1EQ9.ActiveBackColor = System.Drawing.Color.LightCoral;
            this.mic1EQ9.BackColor = System.Drawing.Color.DarkGray;
            this.mic1EQ9.BackgroundImage1 = null;

            this.mic1EQ9.ButtonAccentColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(nUsbReportCnt)))), ((int)(((byte)(nUsbReportCnt)))), ((int)(((byte)(nUsbReportCnt)))));
            this.mic1EQ9.ButtonBorderColor = System.Drawing.Color.Black;
            this.mic1EQ9.ButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.mic1EQ9.ButtonCornerRadius = ((uint)(4u));
            this.mic1EQ9.ButtonSize = new System.Drawing.Size(20, 15);
            this.mic1EQ9.ButtonStyle = MyMediaSlider.MyMediaSlider.ButtonType.ArrowEllipse;
            this.mic1EQ9.Bypass = false;
            this.mic1EQ9.DecimalPlaces = 1;
            this.mic1EQ9.EQ_Freq = (double)630;
            this.mic1EQ9.EQ_Gain = ((double)(0));
            this.mic1EQ9.EQ_Q = ((double)(1));
            resources.ApplyResources(this.mic1EQ9, "mic1EQ9");
            this.mic1EQ9.Index = 8;
            this.mic1EQ9.IsActive = false;
            this.mic1EQ9.LargeChange = 5.0;
            this.mic1EQ9.MaxFreq = (double)22000;
            this.mic1EQ9.MaxGain = (double)(12);
            this.mic1EQ9.MaximumSize = new System.Drawing.Size(HID_TX_MAX_NUM, 314);
            this.mic1EQ9.MaxQ = Q_DIV;
            this.mic1EQ9.MaxQ2 = (double)2;
            this.mic1EQ9.MaxSize = new System.Drawing.Size(0, 0);
            this.mic1EQ9.MinFreq = ((double)(G_DIV));
            this.mic1EQ9.MinGain = (double)(-12);
            this.mic1EQ9.MinQ = 0.1;
            this.mic1EQ9.MinSize = new System.Drawing.Size(0, 0);
            this.mic1EQ9.Name = "mic1EQ9";
            this.mic1EQ9.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.mic1EQ9.ShowButtonOnHover = false;
            this.mic1EQ9.SliderFlyOut = MyMediaSlider.MyMediaSlider.FlyOutStyle.ButtonToolTip;
            this.mic1EQ9.SmallChange = 1.0;
            this.mic1EQ9.SmoothScrolling = false;
            this.mic1EQ9.TickColor = System.Drawing.Color.White;
            this.mic1EQ9.TickFrequency = 20;
            this.mic1EQ9.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            this.mic1EQ9.TickType = MyMediaSlider.MyMediaSlider.TickMode.Up;
            this.mic1EQ9.TrackBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.mic1EQ9.TrackDepth = 6;
            this.mic1EQ9.TrackFillColor = System.Drawing.Color.Transparent;
            this.mic1EQ9.TrackProgressColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(101)))), ((int)(((byte)(188)))));
            this.mic1EQ9.TrackShadow = true;
            this.mic1EQ9.TrackShadowColor = System.Drawing.Color.OrangeRed;
            this.mic1EQ9.TrackStyle = MyMediaSlider.MyMediaSlider.TrackType.Abovelamen;
            this.mic1EQ9.ValueChanged += new MyEQ.myEQ.ValueChangedDelegate(this.mic1EQ1_ValueChanged);
            this.mic1EQ8.ActiveBackColor = System.Drawing.Color.LightCoral;
            this.mic1EQ8.BackColor = System.Drawing.Color.DarkGray;
            this.mic1EQ8.BackgroundImage1 = null;

            this.mic1EQ8.ButtonAccentColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(nUsbReportCnt)))), ((int)(((byte)(nUsbReportCnt)))), ((int)(((byte)(nUsbReportCnt)))));
            this.mic1EQ8.ButtonBorderColor = System.Drawing.Color.Black;
            this.mic1EQ8.ButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.mic1EQ8.ButtonCornerRadius = ((uint)(4u));
            this.mic1EQ8.ButtonSize = new System.Drawing.Size(20, 15);
            this.mic1EQ8.ButtonStyle = MyMediaSlider.MyMediaSlider.ButtonType.ArrowEllipse;
            this.mic1EQ8.Bypass = false;
            this.mic1EQ8.DecimalPlaces = 1;
            this.mic1EQ8.EQ_Freq = (double)500;
            this.mic1EQ8.EQ_Gain = ((double)(0));
            this.mic1EQ8.EQ_Q = ((double)(1));
            resources.ApplyResources(this.mic1EQ8, "mic1EQ8");
            this.mic1EQ8.Index = 7;
            this.mic1EQ8.IsActive = false;
            this.mic1EQ8.LargeChange = 5.0;
            this.mic1EQ8.MaxFreq = (double)22000;
            this.mic1EQ8.MaxGain = (double)(12);
            this.mic1EQ8.MaximumSize = new System.Drawing.Size(HID_TX_MAX_NUM, 314);
            this.mic1EQ8.MaxQ = Q_DIV;
            this.mic1EQ8.MaxQ2 = (double)2;
            this.mic1EQ8.MaxSize = new System.Drawing.Size(0, 0);
            this.mic1EQ8.MinFreq = ((double)(G_DIV));
            this.mic1EQ8.MinGain = (double)(-12);
            this.mic1EQ8.MinQ = 0.1;
            this.mic1EQ8.MinSize = new System.Drawing.Size(0, 0);
            this.mic1EQ8.Name = "mic1EQ8";
            this.mic1EQ8.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.mic1EQ8.ShowButtonOnHover = false;
            this.mic1EQ8.SliderFlyOut = MyMediaSlider.MyMediaSlider.FlyOutStyle.ButtonToolTip;
            this.mic1EQ8.SmallChange = 1.0;
            this.mic1EQ8.SmoothScrolling = false;
            this.mic1EQ8.TickColor = System.Drawing.Color.White;
            this.mic1EQ8.TickFrequency = 20;
            this.mic1EQ8.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            this.mic1EQ8.TickType = MyMediaSlider.MyMediaSlider.TickMode.Up;
            this.mic1EQ8.TrackBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.mic1EQ8.TrackDepth = 6;
            this.mic1EQ8.TrackFillColor = System.Drawing.Color.Transparent;
            this.mic1EQ8.TrackProgressColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(101)))), ((int)(((byte)(188)))));
            this.mic1EQ8.TrackShadow = true;
            this.mic1EQ8.TrackShadowColor = System.Drawing.Color.OrangeRed;
            this.mic1EQ8.TrackStyle = MyMediaSlider.MyMediaSlider.TrackType.Abovelamen;
            this.mic1EQ8.ValueChanged += new MyEQ.myEQ.ValueChangedDelegate(this.mic1EQ1_ValueChanged);
            //
            // tabPageEffect
            //
            this.tabPageEffect.BackColor = System.Drawing.SystemColors.ControlLight;
            this.tabPageEffect.Controls.Add(this.groupBox18);
            this.tabPageEffect.Controls.Add(this.groupEffMode);
            this.tabPageEffect.Controls.Add(this.groupReverb);
            this.tabPageEffect.Controls.Add(this.groupEcho);
            this.tabPageEffect.Controls.Add(this.buttonEffEqReset);
            this.tabPageEffect.Controls.Add(this.label94);
            this.tabPageEffect.Controls.Add(this.label93);
            this.tabPageEffect.Controls.Add(this.checkEffEqBypass);
            this.tabPageEffect.Controls.Add(this.checkEffResetQ);
            this.tabPageEffect.Controls.Add(this.checkEffResetF);
            this.tabPageEffect.Controls.Add(this.label92);
            this.tabPageEffect.Controls.Add(this.label91);
            this.tabPageEffect.Controls.Add(this.label90);
            this.tabPageEffect.Controls.Add(this.label89);
            this.tabPageEffect.Controls.Add(this.label88);
            this.tabPageEffect.Controls.Add(this.label83);
            this.tabPageEffect.Controls.Add(this.label87);
            this.tabPageEffect.Controls.Add(this.label84);
            this.tabPageEffect.Controls.Add(this.label86);
            this.tabPageEffect.Controls.Add(this.label85);
            this.tabPageEffect.Controls.Add(this.effCurve);
            this.tabPageEffect.Controls.Add(this.echoB_EQ2);
            this.tabPageEffect.Controls.Add(this.echoB_EQ1);
            this.tabPageEffect.Controls.Add(this.echoB_EQ3);
            this.tabPageEffect.Controls.Add(this.echoB_EQ4);
            this.tabPageEffect.Controls.Add(this.echoB_EQ5);
            resources.ApplyResources(this.tabPageEffect, "tabPageEffect");
            this.tabPageEffect.Name = "tabPageEffect";
            this.tabPageEffect.MouseClick += new MouseEventHandler(this.myFlatTab_MouseClick);
            //
            // groupBox18
            //
            this.groupBox18.Controls.Add(this.label37);
            this.groupBox18.Controls.Add(this.numEffHiCutFreq);
            this.groupBox18.Controls.Add(this.numEffLoCutFreq);
            this.groupBox18.Controls.Add(this.comboEffHiCutMode);
            this.groupBox18.Controls.Add(this.comboEffLoCutMode);
            this.groupBox18.Controls.Add(this.label7);
            this.groupBox18.Controls.Add(this.label58);
            this.groupBox18.Controls.Add(this.label6);
            this.groupBox18.Controls.Add(this.labelEchoLoCut);
            this.groupBox18.Controls.Add(this.mySliderEffLoCutFreq);
            this.groupBox18.Controls.Add(this.mySliderEffHiCutFreq);
            this.groupBox18.Controls.Add(this.labelEchoHiCut);
            resources.ApplyResources(this.groupBox18, "groupBox18");
            this.groupBox18.Name = "groupBox18";
            this.groupBox18.TabStop = false;
            //
            // label37
            //
            resources.ApplyResources(this.label37, "label37");
            this.label37.Name = "label37";
            //
            // numEffHiCutFreq
            //
            resources.ApplyResources(this.numEffHiCutFreq, "numEffHiCutFreq");
            this.numEffHiCutFreq.Maximum = new decimal(new int[] {
            MAX_MUSIC_HI_CUT,
            0,
            0,
            0});
            this.numEffHiCutFreq.Minimum = new decimal(new int[] {
            MIN_MUSIC_HI_CUT,
            0,
            0,
            0});
            this.numEffHiCutFreq.Name = "numEffHiCutFreq";
            this.numEffHiCutFreq.Value = new decimal(new int[] {
            MIN_MUSIC_HI_CUT,
            0,
            0,
            0});
            this.numEffHiCutFreq.ValueChanged += new System.EventHandler(this.numEffHiCutFreq_ValueChanged);
            //
            // numEffLoCutFreq
            //
            resources.ApplyResources(this.numEffLoCutFreq, "numEffLoCutFreq");
            this.numEffLoCutFreq.Maximum = new decimal(new int[] {
            MAX_MUSIC_LO_CUT,
            0,
            0,
            0});
            this.numEffLoCutFreq.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numEffLoCutFreq.Name = "numEffLoCutFreq";
            this.numEffLoCutFreq.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numEffLoCutFreq.ValueChanged += new System.EventHandler(this.numEffLoCutFreq_ValueChanged);
            //
            // comboEffHiCutMode
            //
            this.comboEffHiCutMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboEffHiCutMode, "comboEffHiCutMode");
            this.comboEffHiCutMode.FormattingEnabled = true;
            this.comboEffHiCutMode.Items.AddRange(new object[] {
            resources.GetString("comboEffHiCutMode.Items"),
            resources.GetString("comboEffHiCutMode.Items1"),
            resources.GetString("comboEffHiCutMode.Items2"),
            resources.GetString("comboEffHiCutMode.Items3"),
            resources.GetString("comboEffHiCutMode.Items4"),
            resources.GetString("comboEffHiCutMode.Items5"),
            resources.GetString("comboEffHiCutMode.Items6")});
            this.comboEffHiCutMode.Name = "comboEffHiCutMode";
            this.comboEffHiCutMode.TabStop = false;
            this.comboEffHiCutMode.SelectedIndexChanged += new System.EventHandler(this.comboEffHiCutMode_SelectedIndexChanged);
            //
            // comboEffLoCutMode
            //
            this.comboEffLoCutMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboEffLoCutMode, "comboEffLoCutMode");
            this.comboEffLoCutMode.FormattingEnabled = true;
            this.comboEffLoCutMode.Items.AddRange(new object[] {
            resources.GetString("comboEffLoCutMode.Items"),
            resources.GetString("comboEffLoCutMode.Items1"),
            resources.GetString("comboEffLoCutMode.Items2"),
            resources.GetString("comboEffLoCutMode.Items3"),
            resources.GetString("comboEffLoCutMode.Items4"),
            resources.GetString("comboEffLoCutMode.Items5"),
            resources.GetString("comboEffLoCutMode.Items6")});
            this.comboEffLoCutMode.Name = "comboEffLoCutMode";
            this.comboEffLoCutMode.TabStop = false;
            this.comboEffLoCutMode.SelectedIndexChanged += new System.EventHandler(this.comboEffLoCutMode_SelectedIndexChanged);
            //
            // label7
            //
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            //
            // label58
            //
            resources.ApplyResources(this.label58, "label58");
            this.label58.Name = "label58";
            //
            // label6
            //
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            //
            // labelEchoLoCut
            //
            resources.ApplyResources(this.labelEchoLoCut, "labelEchoLoCut");
            this.labelEchoLoCut.Name = "labelEchoLoCut";
            //
            // mySliderEffLoCutFreq
            //
            this.mySliderEffLoCutFreq.ActiveBackColor = System.Drawing.Color.Tomato;
            this.mySliderEffLoCutFreq.BackColor = System.Drawing.Color.DarkGray;
            this.mySliderEffLoCutFreq.BackgroundImage = null;
            this.mySliderEffLoCutFreq.ButtonAccentColor = System.Drawing.Color.Green;
            this.mySliderEffLoCutFreq.ButtonBorderColor = System.Drawing.Color.ForestGreen;
            this.mySliderEffLoCutFreq.ButtonColor = System.Drawing.Color.Green;
            this.mySliderEffLoCutFreq.ButtonCornerRadius = ((uint)(4u));
            this.mySliderEffLoCutFreq.ButtonSize = new System.Drawing.Size(15, 15);
            this.mySliderEffLoCutFreq.ButtonStyle = MyMediaSlider.MyMediaSlider.ButtonType.ArrowTriangle;
            resources.ApplyResources(this.mySliderEffLoCutFreq, "mySliderEffLoCutFreq");
            this.mySliderEffLoCutFreq.IsActive = false;
            this.mySliderEffLoCutFreq.LargeChange = 2;
            this.mySliderEffLoCutFreq.Maximum = 300;
            this.mySliderEffLoCutFreq.MaxSize = new System.Drawing.Size(0, 0);
            this.mySliderEffLoCutFreq.Minimum = G_DIV;
            this.mySliderEffLoCutFreq.MinSize = new System.Drawing.Size(0, 0);
            this.mySliderEffLoCutFreq.Name = "mySliderEffLoCutFreq";
            this.mySliderEffLoCutFreq.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.mySliderEffLoCutFreq.ShowButtonOnHover = false;
            this.mySliderEffLoCutFreq.SliderFlyOut = MyMediaSlider.MyMediaSlider.FlyOutStyle.ButtonToolTip;
            this.mySliderEffLoCutFreq.SmallChange = 1.0;
            this.mySliderEffLoCutFreq.SmoothScrolling = false;
            this.mySliderEffLoCutFreq.TickColor = System.Drawing.Color.White;
            this.mySliderEffLoCutFreq.TickFrequency = 10;
            this.mySliderEffLoCutFreq.TickStyle = System.Windows.Forms.TickStyle.None;
            this.mySliderEffLoCutFreq.TickType = MyMediaSlider.MyMediaSlider.TickMode.NoTicks;
            this.mySliderEffLoCutFreq.TrackBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.mySliderEffLoCutFreq.TrackDepth = 6;
            this.mySliderEffLoCutFreq.TrackFillColor = System.Drawing.Color.Transparent;
            this.mySliderEffLoCutFreq.TrackProgressColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(101)))), ((int)(((byte)(188)))));
            this.mySliderEffLoCutFreq.TrackShadow = true;
            this.mySliderEffLoCutFreq.TrackShadowColor = System.Drawing.Color.Maroon;
            this.mySliderEffLoCutFreq.TrackStyle = MyMediaSlider.MyMediaSlider.TrackType.Normal;
            this.mySliderEffLoCutFreq.Value = G_DIV;
            this.mySliderEffLoCutFreq.ValueChanged += new MyMediaSlider.MyMediaSlider.ValueChangedDelegate(this.mediaSliderEffLoCut_ValueChanged);
            //
            // mySliderEffHiCutFreq
            //
            this.mySliderEffHiCutFreq.ActiveBackColor = System.Drawing.Color.Tomato;
            this.mySliderEffHiCutFreq.BackColor = System.Drawing.Color.DarkGray;
            this.mySliderEffHiCutFreq.BackgroundImage = null;
            this.mySliderEffHiCutFreq.ButtonAccentColor = System.Drawing.Color.Green;
            this.mySliderEffHiCutFreq.ButtonBorderColor = System.Drawing.Color.ForestGreen;
            this.mySliderEffHiCutFreq.ButtonColor = System.Drawing.Color.Green;
            this.mySliderEffHiCutFreq.ButtonCornerRadius = ((uint)(4u));
            this.mySliderEffHiCutFreq.ButtonSize = new System.Drawing.Size(15, 15);
            this.mySliderEffHiCutFreq.ButtonStyle = MyMediaSlider.MyMediaSlider.ButtonType.ArrowTriangle;
            resources.ApplyResources(this.mySliderEffHiCutFreq, "mySliderEffHiCutFreq");
            this.mySliderEffHiCutFreq.IsActive = false;
            this.mySliderEffHiCutFreq.LargeChange = Q_DIV;
            this.mySliderEffHiCutFreq.Maximum = 22000;
            this.mySliderEffHiCutFreq.MaxSize = new System.Drawing.Size(0, 0);
            this.mySliderEffHiCutFreq.Minimum = Q_DIV;
            this.mySliderEffHiCutFreq.MinSize = new System.Drawing.Size(0, 0);
            this.mySliderEffHiCutFreq.Name = "mySliderEffHiCutFreq";
            this.mySliderEffHiCutFreq.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.mySliderEffHiCutFreq.ShowButtonOnHover = false;
            this.mySliderEffHiCutFreq.SliderFlyOut = MyMediaSlider.MyMediaSlider.FlyOutStyle.ButtonToolTip;
            this.mySliderEffHiCutFreq.SmallChange = 50.0;
            this.mySliderEffHiCutFreq.SmoothScrolling = false;
            this.mySliderEffHiCutFreq.TickColor = System.Drawing.Color.White;
            this.mySliderEffHiCutFreq.TickFrequency = 10;
            this.mySliderEffHiCutFreq.TickStyle = System.Windows.Forms.TickStyle.None;
            this.mySliderEffHiCutFreq.TickType = MyMediaSlider.MyMediaSlider.TickMode.NoTicks;
            this.mySliderEffHiCutFreq.TrackBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.mySliderEffHiCutFreq.TrackDepth = 6;
            this.mySliderEffHiCutFreq.TrackFillColor = System.Drawing.Color.Transparent;
            this.mySliderEffHiCutFreq.TrackProgressColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(101)))), ((int)(((byte)(188)))));
            this.mySliderEffHiCutFreq.TrackShadow = true;
            this.mySliderEffHiCutFreq.TrackShadowColor = System.Drawing.Color.Maroon;
            this.mySliderEffHiCutFreq.TrackStyle = MyMediaSlider.MyMediaSlider.TrackType.Normal;
            this.mySliderEffHiCutFreq.Value = Q_DIV;
            this.mySliderEffHiCutFreq.ValueChanged += new MyMediaSlider.MyMediaSlider.ValueChangedDelegate(this.mediaSliderEffHiCut_ValueChanged);
            //
            // labelEchoHiCut
            //
            resources.ApplyResources(this.labelEchoHiCut, "labelEchoHiCut");
            this.labelEchoHiCut.Name = "labelEchoHiCut";
            //
            // groupEffMode
            //
            this.groupEffMode.Controls.Add(this.radioButtonEchoMode);
            this.groupEffMode.Controls.Add(this.radioRevMode);
            resources.ApplyResources(this.groupEffMode, "groupEffMode");
            this.groupEffMode.Name = "groupEffMode";
            this.groupEffMode.TabStop = false;
            //
            // radioButtonEchoMode
            //
            resources.ApplyResources(this.radioButtonEchoMode, "radioButtonEchoMode");
            this.radioButtonEchoMode.Checked = true;
            this.radioButtonEchoMode.Name = "radioButtonEchoMode";
            this.radioButtonEchoMode.TabStop = true;
            this.radioButtonEchoMode.UseVisualStyleBackColor = true;
            this.radioButtonEchoMode.CheckedChanged += new System.EventHandler(this.radioButtonEchoMode_CheckedChanged);
            //
            // radioRevMode
            //
            resources.ApplyResources(this.radioRevMode, "radioRevMode");
            this.radioRevMode.Name = "radioRevMode";
            this.radioRevMode.UseVisualStyleBackColor = true;
            this.radioRevMode.CheckedChanged += new System.EventHandler(this.radioButtonEchoMode_CheckedChanged);
            //
            // groupReverb
            //
            this.groupReverb.Controls.Add(this.mediaSliderRevPreDelay);
            this.groupReverb.Controls.Add(this.labelRevVol);
            this.groupReverb.Controls.Add(this.labelRevTime3);
            this.groupReverb.Controls.Add(this.labelRevTime2);
            this.groupReverb.Controls.Add(this.labelRevTime1);
            this.groupReverb.Controls.Add(this.mySliderRevTime3);
            this.groupReverb.Controls.Add(this.mySliderRevTime2);
            this.groupReverb.Controls.Add(this.mySliderRevTime1);
            this.groupReverb.Controls.Add(this.labelRevDecay);
            this.groupReverb.Controls.Add(this.mediaSliderRevDecay);
            this.groupReverb.Controls.Add(this.mediaSliderRevVol);
            this.groupReverb.Controls.Add(this.labelRevPreDelay);
            resources.ApplyResources(this.groupReverb, "groupReverb");
            this.groupReverb.Name = "groupReverb";
            this.groupReverb.TabStop = false;
            //
            // mediaSliderRevPreDelay
            //
            this.mediaSliderRevPreDelay.ActiveBackColor = System.Drawing.Color.Tomato;
            this.mediaSliderRevPreDelay.BackColor = System.Drawing.Color.DarkGray;
            this.mediaSliderRevPreDelay.BackgroundImage = null;
            this.mediaSliderRevPreDelay.ButtonAccentColor = System.Drawing.Color.Green;
            this.mediaSliderRevPreDelay.ButtonBorderColor = System.Drawing.Color.ForestGreen;
            this.mediaSliderRevPreDelay.ButtonColor = System.Drawing.Color.Green;
            this.mediaSliderRevPreDelay.ButtonCornerRadius = ((uint)(4u));
            this.mediaSliderRevPreDelay.ButtonSize = new System.Drawing.Size(15, 15);
            this.mediaSliderRevPreDelay.ButtonStyle = MyMediaSlider.MyMediaSlider.ButtonType.ArrowTriangle;
            resources.ApplyResources(this.mediaSliderRevPreDelay, "mediaSliderRevPreDelay");
            this.mediaSliderRevPreDelay.IsActive = false;
            this.mediaSliderRevPreDelay.LargeChange = 2;
            this.mediaSliderRevPreDelay.Maximum = Q_DIV;
            this.mediaSliderRevPreDelay.MaxSize = new System.Drawing.Size(0, 0);
            this.mediaSliderRevPreDelay.Minimum = 0;
            this.mediaSliderRevPreDelay.MinSize = new System.Drawing.Size(0, 0);
            this.mediaSliderRevPreDelay.Name = "mediaSliderRevPreDelay";
            this.mediaSliderRevPreDelay.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.mediaSliderRevPreDelay.ShowButtonOnHover = false;
            this.mediaSliderRevPreDelay.SliderFlyOut = MyMediaSlider.MyMediaSlider.FlyOutStyle.ButtonToolTip;
            this.mediaSliderRevPreDelay.SmallChange = 1.0;
            this.mediaSliderRevPreDelay.SmoothScrolling = false;
            this.mediaSliderRevPreDelay.TickColor = System.Drawing.Color.White;
            this.mediaSliderRevPreDelay.TickFrequency = 10;
            this.mediaSliderRevPreDelay.TickStyle = System.Windows.Forms.TickStyle.None;
            this.mediaSliderRevPreDelay.TickType = MyMediaSlider.MyMediaSlider.TickMode.NoTicks;
            this.mediaSliderRevPreDelay.TrackBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.mediaSliderRevPreDelay.TrackDepth = 6;
            this.mediaSliderRevPreDelay.TrackFillColor = System.Drawing.Color.Transparent;
            this.mediaSliderRevPreDelay.TrackProgressColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(101)))), ((int)(((byte)(188)))));
            this.mediaSliderRevPreDelay.TrackShadow = true;
            this.mediaSliderRevPreDelay.TrackShadowColor = System.Drawing.Color.Maroon;
            this.mediaSliderRevPreDelay.TrackStyle = MyMediaSlider.MyMediaSlider.TrackType.Normal;
            this.mediaSliderRevPreDelay.Value = 70;
            this.mediaSliderRevPreDelay.ValueChanged += new MyMediaSlider.MyMediaSlider.ValueChangedDelegate(this.mediaSliderRevPreDelay_ValueChanged);
            //
            // labelRevVol
            //
            resources.ApplyResources(this.labelRevVol, "labelRevVol");
            this.labelRevVol.Name = "labelRevVol";
            //
            // labelRevTime3
            //
            resources.ApplyResources(this.labelRevTime3, "labelRevTime3");
            this.labelRevTime3.Name = "labelRevTime3";
            //
            // labelRevTime2
            //
            resources.ApplyResources(this.labelRevTime2, "labelRevTime2");
            this.labelRevTime2.Name = "labelRevTime2";
            //
            // labelRevTime1
            //
            resources.ApplyResources(this.labelRevTime1, "labelRevTime1");
            this.labelRevTime1.Name = "labelRevTime1";
            //
            // mySliderRevTime3
            //
            this.mySliderRevTime3.ActiveBackColor = System.Drawing.Color.Tomato;
            this.mySliderRevTime3.BackColor = System.Drawing.Color.DarkGray;
            this.mySliderRevTime3.BackgroundImage = null;
            this.mySliderRevTime3.ButtonAccentColor = System.Drawing.Color.Green;
            this.mySliderRevTime3.ButtonBorderColor = System.Drawing.Color.ForestGreen;
            this.mySliderRevTime3.ButtonColor = System.Drawing.Color.Green;
            this.mySliderRevTime3.ButtonCornerRadius = ((uint)(4u));
            this.mySliderRevTime3.ButtonSize = new System.Drawing.Size(15, 15);
            this.mySliderRevTime3.ButtonStyle = MyMediaSlider.MyMediaSlider.ButtonType.ArrowTriangle;
            resources.ApplyResources(this.mySliderRevTime3, "mySliderRevTime3");
            this.mySliderRevTime3.IsActive = false;
            this.mySliderRevTime3.LargeChange = 2;
            this.mySliderRevTime3.Maximum = Q_DIV;
            this.mySliderRevTime3.MaxSize = new System.Drawing.Size(0, 0);
            this.mySliderRevTime3.Minimum = 0;
            this.mySliderRevTime3.MinSize = new System.Drawing.Size(0, 0);
            this.mySliderRevTime3.Name = "mySliderRevTime3";
            this.mySliderRevTime3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.mySliderRevTime3.ShowButtonOnHover = false;
            this.mySliderRevTime3.SliderFlyOut = MyMediaSlider.MyMediaSlider.FlyOutStyle.ButtonToolTip;
            this.mySliderRevTime3.SmallChange = 1.0;
            this.mySliderRevTime3.SmoothScrolling = false;
            this.mySliderRevTime3.TickColor = System.Drawing.Color.White;
            this.mySliderRevTime3.TickFrequency = 10;
            this.mySliderRevTime3.TickStyle = System.Windows.Forms.TickStyle.None;
            this.mySliderRevTime3.TickType = MyMediaSlider.MyMediaSlider.TickMode.NoTicks;
            this.mySliderRevTime3.TrackBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.mySliderRevTime3.TrackDepth = 6;
            this.mySliderRevTime3.TrackFillColor = System.Drawing.Color.Transparent;
            this.mySliderRevTime3.TrackProgressColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(101)))), ((int)(((byte)(188)))));
            this.mySliderRevTime3.TrackShadow = true;
            this.mySliderRevTime3.TrackShadowColor = System.Drawing.Color.Maroon;
            this.mySliderRevTime3.TrackStyle = MyMediaSlider.MyMediaSlider.TrackType.Normal;
            this.mySliderRevTime3.Value = 70;
            this.mySliderRevTime3.ValueChanged += new MyMediaSlider.MyMediaSlider.ValueChangedDelegate(this.mySliderRevTime3_ValueChanged);
            //
            // mySliderRevTime2
            //
            this.mySliderRevTime2.ActiveBackColor = System.Drawing.Color.Tomato;
            this.mySliderRevTime2.BackColor = System.Drawing.Color.DarkGray;
            this.mySliderRevTime2.BackgroundImage = null;
            this.mySliderRevTime2.ButtonAccentColor = System.Drawing.Color.Green;
            this.mySliderRevTime2.ButtonBorderColor = System.Drawing.Color.ForestGreen;
            this.mySliderRevTime2.ButtonColor = System.Drawing.Color.Green;
            this.mySliderRevTime2.ButtonCornerRadius = ((uint)(4u));
            this.mySliderRevTime2.ButtonSize = new System.Drawing.Size(15, 15);
            this.mySliderRevTime2.ButtonStyle = MyMediaSlider.MyMediaSlider.ButtonType.ArrowTriangle;
            resources.ApplyResources(this.mySliderRevTime2, "mySliderRevTime2");
            this.mySliderRevTime2.IsActive = false;
            this.mySliderRevTime2.LargeChange = 2;
            this.mySliderRevTime2.Maximum = Q_DIV;
            this.mySliderRevTime2.MaxSize = new System.Drawing.Size(0, 0);
            this.mySliderRevTime2.Minimum = 0;
            this.mySliderRevTime2.MinSize = new System.Drawing.Size(0, 0);
            this.mySliderRevTime2.Name = "mySliderRevTime2";
            this.mySliderRevTime2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.mySliderRevTime2.ShowButtonOnHover = false;
            this.mySliderRevTime2.SliderFlyOut = MyMediaSlider.MyMediaSlider.FlyOutStyle.ButtonToolTip;
            this.mySliderRevTime2.SmallChange = 1.0;
            this.mySliderRevTime2.SmoothScrolling = false;
            this.mySliderRevTime2.TickColor = System.Drawing.Color.White;
            this.mySliderRevTime2.TickFrequency = 10;
            this.mySliderRevTime2.TickStyle = System.Windows.Forms.TickStyle.None;
            this.mySliderRevTime2.TickType = MyMediaSlider.MyMediaSlider.TickMode.NoTicks;
            this.mySliderRevTime2.TrackBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.mySliderRevTime2.TrackDepth = 6;
            this.mySliderRevTime2.TrackFillColor = System.Drawing.Color.Transparent;
            this.mySliderRevTime2.TrackProgressColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(101)))), ((int)(((byte)(188)))));
            this.mySliderRevTime2.TrackShadow = true;
            this.mySliderRevTime2.TrackShadowColor = System.Drawing.Color.Maroon;
            this.mySliderRevTime2.TrackStyle = MyMediaSlider.MyMediaSlider.TrackType.Normal;
            this.mySliderRevTime2.Value = 70;
            this.mySliderRevTime2.ValueChanged += new MyMediaSlider.MyMediaSlider.ValueChangedDelegate(this.mySliderRevTime2_ValueChanged);
            //
            // mySliderRevTime1
            //
            this.mySliderRevTime1.ActiveBackColor = System.Drawing.Color.Tomato;
            this.mySliderRevTime1.BackColor = System.Drawing.Color.DarkGray;
            this.mySliderRevTime1.BackgroundImage = null;
            this.mySliderRevTime1.ButtonAccentColor = System.Drawing.Color.Green;
            this.mySliderRevTime1.ButtonBorderColor = System.Drawing.Color.ForestGreen;
            this.mySliderRevTime1.ButtonColor = System.Drawing.Color.Green;
            this.mySliderRevTime1.ButtonCornerRadius = ((uint)(4u));
            this.mySliderRevTime1.ButtonSize = new System.Drawing.Size(15, 15);
            this.mySliderRevTime1.ButtonStyle = MyMediaSlider.MyMediaSlider.ButtonType.ArrowTriangle;
            resources.ApplyResources(this.mySliderRevTime1, "mySliderRevTime1");
            this.mySliderRevTime1.IsActive = false;
            this.mySliderRevTime1.LargeChange = 2;
            this.mySliderRevTime1.Maximum = Q_DIV;
            this.mySliderRevTime1.MaxSize = new System.Drawing.Size(0, 0);
            this.mySliderRevTime1.Minimum = 0;
            this.mySliderRevTime1.MinSize = new System.Drawing.Size(0, 0);
            this.mySliderRevTime1.Name = "mySliderRevTime1";
            this.mySliderRevTime1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.mySliderRevTime1.ShowButtonOnHover = false;
            this.mySliderRevTime1.SliderFlyOut = MyMediaSlider.MyMediaSlider.FlyOutStyle.ButtonToolTip;
            this.mySliderRevTime1.SmallChange = 1.0;
            this.mySliderRevTime1.SmoothScrolling = false;
            this.mySliderRevTime1.TickColor = System.Drawing.Color.White;
            this.mySliderRevTime1.TickFrequency = 10;
            this.mySliderRevTime1.TickStyle = System.Windows.Forms.TickStyle.None;
            this.mySliderRevTime1.TickType = MyMediaSlider.MyMediaSlider.TickMode.NoTicks;
            this.mySliderRevTime1.TrackBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.mySliderRevTime1.TrackDepth = 6;
            this.mySliderRevTime1.TrackFillColor = System.Drawing.Color.Transparent;
            this.mySliderRevTime1.TrackProgressColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(101)))), ((int)(((byte)(188)))));
            this.mySliderRevTime1.TrackShadow = true;
            this.mySliderRevTime1.TrackShadowColor = System.Drawing.Color.Maroon;
            this.mySliderRevTime1.TrackStyle = MyMediaSlider.MyMediaSlider.TrackType.Normal;
            this.mySliderRevTime1.Value = 70;
            this.mySliderRevTime1.ValueChanged += new MyMediaSlider.MyMediaSlider.ValueChangedDelegate(this.mySliderRevTime1_ValueChanged);
            //
            // labelRevDecay
            //
            resources.ApplyResources(this.labelRevDecay, "labelRevDecay");
            this.labelRevDecay.Name = "labelRevDecay";
            //
            // mediaSliderRevDecay
            //
            this.mediaSliderRevDecay.ActiveBackColor = System.Drawing.Color.Tomato;
            this.mediaSliderRevDecay.BackColor = System.Drawing.Color.DarkGray;
            this.mediaSliderRevDecay.BackgroundImage = null;
            this.mediaSliderRevDecay.ButtonAccentColor = System.Drawing.Color.Green;
            this.mediaSliderRevDecay.ButtonBorderColor = System.Drawing.Color.ForestGreen;
            this.mediaSliderRevDecay.ButtonColor = System.Drawing.Color.Green;
            this.mediaSliderRevDecay.ButtonCornerRadius = ((uint)(4u));
            this.mediaSliderRevDecay.ButtonSize = new System.Drawing.Size(15, 15);
            this.mediaSliderRevDecay.ButtonStyle = MyMediaSlider.MyMediaSlider.ButtonType.ArrowTriangle;
            resources.ApplyResources(this.mediaSliderRevDecay, "mediaSliderRevDecay");
            this.mediaSliderRevDecay.IsActive = false;
            this.mediaSliderRevDecay.LargeChange = 2;
            this.mediaSliderRevDecay.Maximum = Q_DIV;
            this.mediaSliderRevDecay.MaxSize = new System.Drawing.Size(0, 0);
            this.mediaSliderRevDecay.Minimum = 0;
            this.mediaSliderRevDecay.MinSize = new System.Drawing.Size(0, 0);
            this.mediaSliderRevDecay.Name = "mediaSliderRevDecay";
            this.mediaSliderRevDecay.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.mediaSliderRevDecay.ShowButtonOnHover = false;
            this.mediaSliderRevDecay.SliderFlyOut = MyMediaSlider.MyMediaSlider.FlyOutStyle.ButtonToolTip;
            this.mediaSliderRevDecay.SmallChange = 1.0;
            this.mediaSliderRevDecay.SmoothScrolling = false;
            this.mediaSliderRevDecay.TickColor = System.Drawing.Color.White;
            this.mediaSliderRevDecay.TickFrequency = 10;
            this.mediaSliderRevDecay.TickStyle = System.Windows.Forms.TickStyle.None;
            this.mediaSliderRevDecay.TickType = MyMediaSlider.MyMediaSlider.TickMode.NoTicks;
            this.mediaSliderRevDecay.TrackBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.mediaSliderRevDecay.TrackDepth = 6;
            this.mediaSliderRevDecay.TrackFillColor = System.Drawing.Color.Transparent;
            this.mediaSliderRevDecay.TrackProgressColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(101)))), ((int)(((byte)(188)))));
            this.mediaSliderRevDecay.TrackShadow = true;
            this.mediaSliderRevDecay.TrackShadowColor = System.Drawing.Color.Maroon;
            this.mediaSliderRevDecay.TrackStyle = MyMediaSlider.MyMediaSlider.TrackType.Normal;
            this.mediaSliderRevDecay.Value = 70;
            this.mediaSliderRevDecay.ValueChanged += new MyMediaSlider.MyMediaSlider.ValueChangedDelegate(this.mediaSliderRevDecay_ValueChanged);
            //
            // mediaSliderRevVol
            //
            this.mediaSliderRevVol.ActiveBackColor = System.Drawing.Color.Tomato;
            this.mediaSliderRevVol.BackColor = System.Drawing.Color.DarkGray;
            this.mediaSliderRevVol.BackgroundImage = null;
            this.mediaSliderRevVol.ButtonAccentColor = System.Drawing.Color.Green;
            this.mediaSliderRevVol.ButtonBorderColor = System.Drawing.Color.ForestGreen;
            this.mediaSliderRevVol.ButtonColor = System.Drawing.Color.Green;
            this.mediaSliderRevVol.ButtonCornerRadius = ((uint)(4u));
            this.mediaSliderRevVol.ButtonSize = new System.Drawing.Size(15, 15);
            this.mediaSliderRevVol.ButtonStyle = MyMediaSlider.MyMediaSlider.ButtonType.ArrowTriangle;
            resources.ApplyResources(this.mediaSliderRevVol, "mediaSliderRevVol");
            this.mediaSliderRevVol.IsActive = false;
            this.mediaSliderRevVol.LargeChange = 2;
            this.mediaSliderRevVol.Maximum = 80;
            this.mediaSliderRevVol.MaxSize = new System.Drawing.Size(0, 0);
            this.mediaSliderRevVol.Minimum = 0;
            this.mediaSliderRevVol.MinSize = new System.Drawing.Size(0, 0);
            this.mediaSliderRevVol.Name = "mediaSliderRevVol";
            this.mediaSliderRevVol.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.mediaSliderRevVol.ShowButtonOnHover = false;
            this.mediaSliderRevVol.SliderFlyOut = MyMediaSlider.MyMediaSlider.FlyOutStyle.ButtonToolTip;
            this.mediaSliderRevVol.SmallChange = 1.0;
            this.mediaSliderRevVol.SmoothScrolling = false;
            this.mediaSliderRevVol.TickColor = System.Drawing.Color.White;
            this.mediaSliderRevVol.TickFrequency = 10;
            this.mediaSliderRevVol.TickStyle = System.Windows.Forms.TickStyle.None;
            this.mediaSliderRevVol.TickType = MyMediaSlider.MyMediaSlider.TickMode.NoTicks;
            this.mediaSliderRevVol.TrackBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.mediaSliderRevVol.TrackDepth = 6;
            this.mediaSliderRevVol.TrackFillColor = System.Drawing.Color.Transparent;
            this.mediaSliderRevVol.TrackProgressColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(101)))), ((int)(((byte)(188)))));
            this.mediaSliderRevVol.TrackShadow = true;
            this.mediaSliderRevVol.TrackShadowColor = System.Drawing.Color.Maroon;
            this.mediaSliderRevVol.TrackStyle = MyMediaSlider.MyMediaSlider.TrackType.Normal;
            this.mediaSliderRevVol.Value = 70;
            this.mediaSliderRevVol.ValueChanged += new MyMediaSlider.MyMediaSlider.ValueChangedDelegate(this.mediaSliderRevVol_ValueChanged);
            //
            // labelRevPreDelay
            //
            resources.ApplyResources(this.labelRevPreDelay, "labelRevPreDelay");
            this.labelRevPreDelay.Name = "labelRevPreDelay";
            //
            // groupEcho
            //
            this.groupEcho.Controls.Add(this.labelEcho_Vol);
            this.groupEcho.Controls.Add(this.mediaSliderEcho_Vol);
            this.groupEcho.Controls.Add(this.mediaSliderEcho_Repeat);
            this.groupEcho.Controls.Add(this.labelEcho_Repeat);
            this.groupEcho.Controls.Add(this.mediaSliderEcho_PreDelay);
            this.groupEcho.Controls.Add(this.checkEchodlySync);
            this.groupEcho.Controls.Add(this.labelEcho_PreDelay);
            this.groupEcho.Controls.Add(this.mediaSliderEcho_LchDelay);
            this.groupEcho.Controls.Add(this.labelEcho_LchDelay);
            this.groupEcho.Controls.Add(this.mediaSliderEcho_RchDelay);
            this.groupEcho.Controls.Add(this.labelEcho_RchDelay);
            resources.ApplyResources(this.groupEcho, "groupEcho");
            this.groupEcho.Name = "groupEcho";
            this.groupEcho.TabStop = false;
            //
            // labelEcho_Vol
            //
            resources.ApplyResources(this.labelEcho_Vol, "labelEcho_Vol");
            this.labelEcho_Vol.Name = "labelEcho_Vol";
            //
            // mediaSliderEcho_Vol
            //
            this.mediaSliderEcho_Vol.ActiveBackColor = System.Drawing.Color.Tomato;
            this.mediaSliderEcho_Vol.BackColor = System.Drawing.Color.DarkGray;
            this.mediaSliderEcho_Vol.BackgroundImage = null;
            this.mediaSliderEcho_Vol.ButtonAccentColor = System.Drawing.Color.Green;
            this.mediaSliderEcho_Vol.ButtonBorderColor = System.Drawing.Color.ForestGreen;
            this.mediaSliderEcho_Vol.ButtonColor = System.Drawing.Color.Green;
            this.mediaSliderEcho_Vol.ButtonCornerRadius = ((uint)(4u));
            this.mediaSliderEcho_Vol.ButtonSize = new System.Drawing.Size(15, 15);
            this.mediaSliderEcho_Vol.ButtonStyle = MyMediaSlider.MyMediaSlider.ButtonType.ArrowTriangle;
            resources.ApplyResources(this.mediaSliderEcho_Vol, "mediaSliderEcho_Vol");
            this.mediaSliderEcho_Vol.IsActive = false;
            this.mediaSliderEcho_Vol.LargeChange = 2;
            this.mediaSliderEcho_Vol.Maximum = 80;
            this.mediaSliderEcho_Vol.MaxSize = new System.Drawing.Size(0, 0);
            this.mediaSliderEcho_Vol.Minimum = 0;
            this.mediaSliderEcho_Vol.MinSize = new System.Drawing.Size(0, 0);
            this.mediaSliderEcho_Vol.Name = "mediaSliderEcho_Vol";
            this.mediaSliderEcho_Vol.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.mediaSliderEcho_Vol.ShowButtonOnHover = false;
            this.mediaSliderEcho_Vol.SliderFlyOut = MyMediaSlider.MyMediaSlider.FlyOutStyle.ButtonToolTip;
            this.mediaSliderEcho_Vol.SmallChange = 1.0;
            this.mediaSliderEcho_Vol.SmoothScrolling = false;
            this.mediaSliderEcho_Vol.TickColor = System.Drawing.Color.White;
            this.mediaSliderEcho_Vol.TickFrequency = 10;
            this.mediaSliderEcho_Vol.TickStyle = System.Windows.Forms.TickStyle.None;
            this.mediaSliderEcho_Vol.TickType = MyMediaSlider.MyMediaSlider.TickMode.NoTicks;
            this.mediaSliderEcho_Vol.TrackBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.mediaSliderEcho_Vol.TrackDepth = 6;
            this.mediaSliderEcho_Vol.TrackFillColor = System.Drawing.Color.Transparent;
            this.mediaSliderEcho_Vol.TrackProgressColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(101)))), ((int)(((byte)(188)))));
            this.mediaSliderEcho_Vol.TrackShadow = true;
            this.mediaSliderEcho_Vol.TrackShadowColor = System.Drawing.Color.Maroon;
            this.mediaSliderEcho_Vol.TrackStyle = MyMediaSlider.MyMediaSlider.TrackType.Normal;
            this.mediaSliderEcho_Vol.Value = 70;
            this.mediaSliderEcho_Vol.ValueChanged += new MyMediaSlider.MyMediaSlider.ValueChangedDelegate(this.mediaSliderEcho_Vol_ValueChanged);
            //
            // mediaSliderEcho_Repeat
            //
            this.mediaSliderEcho_Repeat.ActiveBackColor = System.Drawing.Color.Tomato;
            this.mediaSliderEcho_Repeat.BackColor = System.Drawing.Color.DarkGray;
            this.mediaSliderEcho_Repeat.BackgroundImage = null;
            this.mediaSliderEcho_Repeat.ButtonAccentColor = System.Drawing.Color.Green;
            this.mediaSliderEcho_Repeat.ButtonBorderColor = System.Drawing.Color.ForestGreen;
            this.mediaSliderEcho_Repeat.ButtonColor = System.Drawing.Color.Green;
            this.mediaSliderEcho_Repeat.ButtonCornerRadius = ((uint)(4u));
            this.mediaSliderEcho_Repeat.ButtonSize = new System.Drawing.Size(15, 15);
            this.mediaSliderEcho_Repeat.ButtonStyle = MyMediaSlider.MyMediaSlider.ButtonType.ArrowTriangle;
            resources.ApplyResources(this.mediaSliderEcho_Repeat, "mediaSliderEcho_Repeat");
            this.mediaSliderEcho_Repeat.IsActive = false;
            this.mediaSliderEcho_Repeat.LargeChange = 2;
            this.mediaSliderEcho_Repeat.Maximum = Q_DIV;
            this.mediaSliderEcho_Repeat.MaxSize = new System.Drawing.Size(0, 0);
            this.mediaSliderEcho_Repeat.Minimum = 0;
            this.mediaSliderEcho_Repeat.MinSize = new System.Drawing.Size(0, 0);
            this.mediaSliderEcho_Repeat.Name = "mediaSliderEcho_Repeat";
            this.mediaSliderEcho_Repeat.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.mediaSliderEcho_Repeat.ShowButtonOnHover = false;
            this.mediaSliderEcho_Repeat.SliderFlyOut = MyMediaSlider.MyMediaSlider.FlyOutStyle.ButtonToolTip;
            this.mediaSliderEcho_Repeat.SmallChange = 1.0;
            this.mediaSliderEcho_Repeat.SmoothScrolling = false;
            this.mediaSliderEcho_Repeat.TickColor = System.Drawing.Color.White;
            this.mediaSliderEcho_Repeat.TickFrequency = 10;
            this.mediaSliderEcho_Repeat.TickStyle = System.Windows.Forms.TickStyle.None;
            this.mediaSliderEcho_Repeat.TickType = MyMediaSlider.MyMediaSlider.TickMode.NoTicks;
            this.mediaSliderEcho_Repeat.TrackBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.mediaSliderEcho_Repeat.TrackDepth = 6;
            this.mediaSliderEcho_Repeat.TrackFillColor = System.Drawing.Color.Transparent;
            this.mediaSliderEcho_Repeat.TrackProgressColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(101)))), ((int)(((byte)(188)))));
            this.mediaSliderEcho_Repeat.TrackShadow = true;
            this.mediaSliderEcho_Repeat.TrackShadowColor = System.Drawing.Color.Maroon;
            this.mediaSliderEcho_Repeat.TrackStyle = MyMediaSlider.MyMediaSlider.TrackType.Normal;
            this.mediaSliderEcho_Repeat.Value = G_DIV;
            this.mediaSliderEcho_Repeat.ValueChanged += new MyMediaSlider.MyMediaSlider.ValueChangedDelegate(this.mediaSliderEcho_Repeat_ValueChanged);
            //
            // labelEcho_Repeat
            //
            resources.ApplyResources(this.labelEcho_Repeat, "labelEcho_Repeat");
            this.labelEcho_Repeat.Name = "labelEcho_Repeat";
            //
            // mediaSliderEcho_PreDelay
            //
            this.mediaSliderEcho_PreDelay.ActiveBackColor = System.Drawing.Color.Tomato;
            this.mediaSliderEcho_PreDelay.BackColor = System.Drawing.Color.DarkGray;
            this.mediaSliderEcho_PreDelay.BackgroundImage = null;
            this.mediaSliderEcho_PreDelay.ButtonAccentColor = System.Drawing.Color.Green;
            this.mediaSliderEcho_PreDelay.ButtonBorderColor = System.Drawing.Color.ForestGreen;
            this.mediaSliderEcho_PreDelay.ButtonColor = System.Drawing.Color.Green;
            this.mediaSliderEcho_PreDelay.ButtonCornerRadius = ((uint)(4u));
            this.mediaSliderEcho_PreDelay.ButtonSize = new System.Drawing.Size(15, 15);
            this.mediaSliderEcho_PreDelay.ButtonStyle = MyMediaSlider.MyMediaSlider.ButtonType.ArrowTriangle;
            resources.ApplyResources(this.mediaSliderEcho_PreDelay, "mediaSliderEcho_PreDelay");
            this.mediaSliderEcho_PreDelay.IsActive = false;
            this.mediaSliderEcho_PreDelay.LargeChange = 2;
            this.mediaSliderEcho_PreDelay.Maximum = Q_DIV;
            this.mediaSliderEcho_PreDelay.MaxSize = new System.Drawing.Size(0, 0);
            this.mediaSliderEcho_PreDelay.Minimum = 0;
            this.mediaSliderEcho_PreDelay.MinSize = new System.Drawing.Size(0, 0);
            this.mediaSliderEcho_PreDelay.Name = "mediaSliderEcho_PreDelay";
            this.mediaSliderEcho_PreDelay.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.mediaSliderEcho_PreDelay.ShowButtonOnHover = false;
            this.mediaSliderEcho_PreDelay.SliderFlyOut = MyMediaSlider.MyMediaSlider.FlyOutStyle.ButtonToolTip;
            this.mediaSliderEcho_PreDelay.SmallChange = 1.0;
            this.mediaSliderEcho_PreDelay.SmoothScrolling = false;
            this.mediaSliderEcho_PreDelay.TickColor = System.Drawing.Color.White;
            this.mediaSliderEcho_PreDelay.TickFrequency = 10;
            this.mediaSliderEcho_PreDelay.TickStyle = System.Windows.Forms.TickStyle.None;
            this.mediaSliderEcho_PreDelay.TickType = MyMediaSlider.MyMediaSlider.TickMode.NoTicks;
            this.mediaSliderEcho_PreDelay.TrackBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.mediaSliderEcho_PreDelay.TrackDepth = 6;
            this.mediaSliderEcho_PreDelay.TrackFillColor = System.Drawing.Color.Transparent;
            this.mediaSliderEcho_PreDelay.TrackProgressColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(101)))), ((int)(((byte)(188)))));
            this.mediaSliderEcho_PreDelay.TrackShadow = true;
            this.mediaSliderEcho_PreDelay.TrackShadowColor = System.Drawing.Color.Maroon;
            this.mediaSliderEcho_PreDelay.TrackStyle = MyMediaSlider.MyMediaSlider.TrackType.Normal;
            this.mediaSliderEcho_PreDelay.Value = Q_DIV;
            this.mediaSliderEcho_PreDelay.ValueChanged += new MyMediaSlider.MyMediaSlider.ValueChangedDelegate(this.mediaSliderEcho_PreDly_ValueChanged);
            //
            // checkEchodlySync
            //
            resources.ApplyResources(this.checkEchodlySync, "checkEchodlySync");
            this.checkEchodlySync.Name = "checkEchodlySync";
            this.checkEchodlySync.UseVisualStyleBackColor = true;
            //
            // labelEcho_PreDelay
            //
            resources.ApplyResources(this.labelEcho_PreDelay, "labelEcho_PreDelay");
            this.labelEcho_PreDelay.Name = "labelEcho_PreDelay";
            //
            // mediaSliderEcho_LchDelay
            //
            this.mediaSliderEcho_LchDelay.ActiveBackColor = System.Drawing.Color.Tomato;
            this.mediaSliderEcho_LchDelay.BackColor = System.Drawing.Color.DarkGray;
            this.mediaSliderEcho_LchDelay.BackgroundImage = null;
            this.mediaSliderEcho_LchDelay.ButtonAccentColor = System.Drawing.Color.Green;
            this.mediaSliderEcho_LchDelay.ButtonBorderColor = System.Drawing.Color.ForestGreen;
            this.mediaSliderEcho_LchDelay.ButtonColor = System.Drawing.Color.Green;
            this.mediaSliderEcho_LchDelay.ButtonCornerRadius = ((uint)(4u));
            this.mediaSliderEcho_LchDelay.ButtonSize = new System.Drawing.Size(15, 15);
            this.mediaSliderEcho_LchDelay.ButtonStyle = MyMediaSlider.MyMediaSlider.ButtonType.ArrowTriangle;
            resources.ApplyResources(this.mediaSliderEcho_LchDelay, "mediaSliderEcho_LchDelay");
            this.mediaSliderEcho_LchDelay.IsActive = false;
            this.mediaSliderEcho_LchDelay.LargeChange = 2;
            this.mediaSliderEcho_LchDelay.Maximum = 400;
            this.mediaSliderEcho_LchDelay.MaxSize = new System.Drawing.Size(0, 0);
            this.mediaSliderEcho_LchDelay.Minimum = 0;
            this.mediaSliderEcho_LchDelay.MinSize = new System.Drawing.Size(0, 0);
            this.mediaSliderEcho_LchDelay.Name = "mediaSliderEcho_LchDelay";
            this.mediaSliderEcho_LchDelay.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.mediaSliderEcho_LchDelay.ShowButtonOnHover = false;
            this.mediaSliderEcho_LchDelay.SliderFlyOut = MyMediaSlider.MyMediaSlider.FlyOutStyle.ButtonToolTip;
            this.mediaSliderEcho_LchDelay.SmallChange = 1.0;
            this.mediaSliderEcho_LchDelay.SmoothScrolling = false;
            this.mediaSliderEcho_LchDelay.TickColor = System.Drawing.Color.White;
            this.mediaSliderEcho_LchDelay.TickFrequency = 10;
            this.mediaSliderEcho_LchDelay.TickStyle = System.Windows.Forms.TickStyle.None;
            this.mediaSliderEcho_LchDelay.TickType = MyMediaSlider.MyMediaSlider.TickMode.NoTicks;
            this.mediaSliderEcho_LchDelay.TrackBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.mediaSliderEcho_LchDelay.TrackDepth = 6;
            this.mediaSliderEcho_LchDelay.TrackFillColor = System.Drawing.Color.Transparent;
            this.mediaSliderEcho_LchDelay.TrackProgressColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(101)))), ((int)(((byte)(188)))));
            this.mediaSliderEcho_LchDelay.TrackShadow = true;
            this.mediaSliderEcho_LchDelay.TrackShadowColor = System.Drawing.Color.Maroon;
            this.mediaSliderEcho_LchDelay.TrackStyle = MyMediaSlider.MyMediaSlider.TrackType.Normal;
            this.mediaSliderEcho_LchDelay.Value = Q_DIV;
            this.mediaSliderEcho_LchDelay.ValueChanged += new MyMediaSlider.MyMediaSlider.ValueChangedDelegate(this.mediaSliderEcho_LchDelay_ValueChanged);
            //
            // labelEcho_LchDelay
            //
            resources.ApplyResources(this.labelEcho_LchDelay, "labelEcho_LchDelay");
            this.labelEcho_LchDelay.Name = "labelEcho_LchDelay";
            //
            // mediaSliderEcho_RchDelay
            //
            this.mediaSliderEcho_RchDelay.ActiveBackColor = System.Drawing.Color.Tomato;
            this.mediaSliderEcho_RchDelay.BackColor = System.Drawing.Color.DarkGray;
            this.mediaSliderEcho_RchDelay.BackgroundImage = null;
            this.mediaSliderEcho_RchDelay.ButtonAccentColor = System.Drawing.Color.Green;
            this.mediaSliderEcho_RchDelay.ButtonBorderColor = System.Drawing.Color.ForestGreen;
            this.mediaSliderEcho_RchDelay.ButtonColor = System.Drawing.Color.Green;
            this.mediaSliderEcho_RchDelay.ButtonCornerRadius = ((uint)(4u));
            this.mediaSliderEcho_RchDelay.ButtonSize = new System.Drawing.Size(15, 15);
            this.mediaSliderEcho_RchDelay.ButtonStyle = MyMediaSlider.MyMediaSlider.ButtonType.ArrowTriangle;
            resources.ApplyResources(this.mediaSliderEcho_RchDelay, "mediaSliderEcho_RchDelay");
            this.mediaSliderEcho_RchDelay.IsActive = false;
        }
    }
}
