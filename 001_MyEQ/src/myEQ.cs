/*
 * A Windows Forms control for editing one equalizer band: gain, centre frequency, Q, filter type
 * and a bypass flag. All state lives in the `eq` field. The numeric boxes, vertical slider, type
 * combo box and bypass checkbox each write through the matching public property. That property
 * range-checks the value, updates the sibling controls, and raises ValueChanged with the band's
 * index and parameters. The slider works in scaled units, gain × 10^DecimalPlaces. For LPF and HPF
 * the gain is held at zero and the slider is disabled. Clicking any part of the control marks it
 * as the active band among its myEQ siblings.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MyMediaSlider;

using System.ComponentModel;
using StructPEQ;

using System.Threading;
namespace MyEQ
{
    /// <summary>
    /// 产生一个参量或滤波EQ控件
    /// </summary>
    public partial class myEQ : UserControl
    {
        /// <summary>
        /// Event payload for ValueChanged: the band number and its TYPE_EQ parameters, both
        /// read-only once constructed.
        /// </summary>
        public class MyEqEventArgs : System.EventArgs
        {
            private int index;
            private StructPEQ.TYPE_EQ eq;
            public int Index { get => index;}
            public StructPEQ.TYPE_EQ EQ { get => eq; }
            public MyEqEventArgs(int i, StructPEQ.TYPE_EQ eq0)
            {
                index = i;
                eq = eq0;
            }
        }

        /// <summary>
        /// Bit mask inside the eq.OCT byte; Bypass reads and changes only this bit, so the other
        /// OCT bits keep their values.
        /// </summary>
        const byte EQ_BYPASS = 0x40;

        /// <summary>
        /// Single store of the band's parameters; the properties below read from and write to it,
        /// and the constructor selects the combo box entry from its type.
        /// </summary>
        TYPE_EQ eq = new TYPE_EQ(1000, 0.0, 1.0, 0);
        /// <summary>
        /// Band number reported in every event; myEQ_Click compares it across siblings, and the
        /// bypass checkbox shows it one-based.
        /// </summary>
        int index;
        bool bActive;

        #region 控件设计时属性
        /// <summary>
        /// Number of decimal places the slider encodes; the slider position equals gain ×
        /// 10^_DecimalPlaces.
        /// </summary>
        int _DecimalPlaces = 1;
        /// <summary>
        ///  增益的小数点后位数
        /// </summary>
        [Category("自定义数据"), Browsable(true), Description("增益小数点位数")]
        public int DecimalPlaces
        {
            get { return _DecimalPlaces; }
            // Rescales the slider range and sets the gain box step to 10^-value, e.g. 1 gives a
            // step of 0.1 and a ±12 dB range becomes slider units -120..120.
            set
            {
                _DecimalPlaces = value;
                setSliderMaxiMini();
                numG.Increment = (decimal)Math.Pow(10,  -value);
            }
        }
        /// <summary>
        /// Keeps the slider range in scaled units. With MinGain -12, MaxGain 12 and DecimalPlaces 1
        /// this gives -120..120, so one SmallChange of 1 is 0.1 dB.
        /// </summary>
        private void setSliderMaxiMini()
        {
            slider.Minimum = MinGain * Math.Pow(10d, DecimalPlaces); ;
            slider.Maximum = MaxGain * Math.Pow(10d, DecimalPlaces);
        }
        double _MinGain = -12d;
        /// <summary>
        /// 参量EQ的最小值,低通、高通固定为0dB
        /// </summary>
        [Category("自定义数据"), Browsable(true), Description("设置EQ的最小增益")]
        public double MinGain
        {
            get { return _MinGain; }
            // Values not below MaxGain are ignored without notice. An accepted value also moves
            // the gain box minimum and the slider range.
            set
            {
                if (value < _MaxGain)
                {
                    _MinGain = value;
                    numG.Minimum = (decimal)value;
                    setSliderMaxiMini();
                }
            }
        }
        double _MaxGain = 12d;
        [Category("自定义数据"), Browsable(true), Description("设置EQ的最大增益")]
        public double MaxGain
        {
            get { return _MaxGain; }
            // Values not above MinGain are ignored; otherwise the gain box maximum and the slider
            // range follow.
            set
            {
                if (value > _MinGain)
                {
                    _MaxGain = value;
                    numG.Maximum = (decimal)value;
                    setSliderMaxiMini();
                }
            }
        }

        double _MinFreq = 10;
        [Category("自定义数据"), Browsable(true), Description("设置EQ的最小频率")]
        public double MinFreq
        {
            get { return _MinFreq; }
            // Accepts only a positive value below MaxFreq; anything else leaves the old minimum in
            // place.
            set
            {
                if (value < _MaxFreq && value > 0)
                {
                    _MinFreq = value;
                    numF.Minimum = (decimal)value;
                }
            }
        }
        double _MaxFreq = 22000;
        [Category("自定义数据"), Browsable(true), Description("设置EQ的最大频率")]
        public double MaxFreq
        {
            get { return _MaxFreq; }
            // Accepts only values above MinFreq and copies them to the frequency box maximum.
            set
            {
                if (value > _MinFreq)
                {
                    _MaxFreq = value;
                    numF.Maximum = (decimal)value;
                }
            }
        }
        double _MinQ = 0.05d;
        [Category("自定义数据"), Browsable(true), Description("设置EQ的最小Q值")]
        public double MinQ
        {
            get { return _MinQ; }
            // Accepts only a positive value below MaxQ.
            set
            {
                if ((value < _MaxQ) && (value > 0))
                {
                    _MinQ = value;
                    numQ.Minimum = (decimal)value;
                }
            }
        }
        double _MaxQ = 63d;
        /// <summary>
        /// 滤波EQ时无效
        /// </summary>
        [Category("自定义数据"), Browsable(true), Description("设置参量EQ的最大Q值")]
        public double MaxQ
        {
            get { return _MaxQ; }
            // Becomes the Q box maximum for every type; for non-peak types the Q handlers cap Q
            // further at MaxQ2.
            set
            {
                if (value > _MinQ)
                {
                    _MaxQ = value;
                    numQ.Maximum = (decimal)value;
                }
            }
        }
        /// <summary>
        /// Q ceiling applied only when the type is not PK, by numQ_ValueChanged and
        /// cmbType_SelectedIndexChanged; it is checked against MinQ but not against MaxQ.
        /// </summary>
        double _MaxQ2 = 2d;
        /// <summary>
        /// 非参量EQ的最大Q值
        /// </summary>
        [Category("自定义数据"), Browsable(true), Description("设置非参量EQ的最大Q值")]
        public double MaxQ2
        {
            get { return _MaxQ2; }
            set
            {
                if (value > _MinQ)
                {
                    _MaxQ2 = value;
                }
            }
        }
        /// <summary>
        /// 增益
        /// </summary>
        [Category("自定义数据"), Browsable(true), Description("设置EQ的增益")]
        public double EQ_Gain
        {
            get { return eq.g; }
            // Values outside MinGain..MaxGain are dropped without notice. eq.g is stored before
            // the box and slider are updated, so when their own ValueChanged handlers call back
            // here they see an equal value and stop. Example: 3.5 dB with DecimalPlaces 1 sets the
            // slider to 35.
            set
            {
                if ((value >= MinGain) && (value <= MaxGain))
                {
                    if (eq.g != value)
                    {
                        eq.g = value;
                        numG.Value = (decimal)value;
                        slider.Value = value * Math.Pow(10d, DecimalPlaces);
                        OnValueChanged(new MyEqEventArgs(index, eq));
                    }
                }
            }
        }
        /// <summary>
        /// 频点
        /// </summary>
        [Category("自定义数据"), Browsable(true), Description("设置EQ的频率")]
        public double EQ_Freq
        {
            get { return eq.f; }
            // Same pattern as EQ_Gain: range check against MinFreq..MaxFreq, equal values ignored,
            // and eq.f is written before numF so the box's echo is a no-op.
            set
            {

                if ((value >= MinFreq) && (value <= MaxFreq))
                {
                    if (eq.f != value)
                    {
                        eq.f = value;
                        numF.Value = (decimal)value;
                        OnValueChanged(new MyEqEventArgs(index, eq));
                    }
                }
            }
        }
        /// <summary>
        /// 品质系数
        /// </summary>
        [Category("自定义数据"), Browsable(true), Description("设置EQ的Q值")]
        public double EQ_Q
        {
            get { return eq.q; }
            // Range check against MinQ..MaxQ only; the MaxQ2 cap for non-peak types is applied by
            // the Q handlers, not here.
            set
            {
                if ((value >= MinQ) && (value <= MaxQ))
                {
                    if (eq.q != value)
                    {
                        eq.q = value;
                        numQ.Value = (decimal)value;
                        OnValueChanged(new MyEqEventArgs(index, eq));
                    }
                }
            }
        }
        [Browsable(true), DefaultValue(StructPEQ.TYPE_IIR_MOD.PK), Description("设置EQ的类型")]
        [Category("自定义数据")]
        public StructPEQ.TYPE_IIR_MOD EqType
        {
            get { return eq.type; }
            // Values above 4 are ignored, matching the five combo entries. The check also compares
            // the combo index, so assigning the current type still resyncs the combo box. That
            // assignment re-enters here through cmbType_SelectedIndexChanged, finds both equal,
            // and raises no second event.
            set
            {
                if( (int)value > 4) { }
                else 
                {
                    if ((eq.type != value)|| (cmbType.SelectedIndex != (int)value))
                    {
                        eq.type = value;
                        cmbType.SelectedIndex = (int)value;
                        OnValueChanged(new MyEqEventArgs(index, eq));
                    }
                }
            }
        }
        /// <summary>
        /// 使能，应用或者旁通修改后的参数
        /// </summary>
        [Category("自定义数据"), Browsable(true), Description("设置EQ是否直通")]
        public  bool Bypass
        {
            // True when the EQ_BYPASS bit of eq.OCT is set.
            get { return (eq.OCT & EQ_BYPASS) == EQ_BYPASS; }

            set
            {
                // Runs when either the flag bit or the checkbox disagrees with value. Example: OCT
                // 0x05 with true becomes 0x45, and false turns it back to 0x05. Setting the
                // checkbox re-enters through checkBypass_CheckedChanged, which then finds nothing
                // to change.
                if (((eq.OCT & EQ_BYPASS) == EQ_BYPASS) != value || (checkBypass.Checked != value))
                {
                    if (value) eq.OCT |= EQ_BYPASS;
                    else eq.OCT &= unchecked((byte)~EQ_BYPASS);
                    checkBypass.Checked   = value;
                    OnValueChanged(new MyEqEventArgs(index, eq));
                }
            }
        }
        /// <summary>
        /// 使能，作为聚焦反馈
        /// </summary>
        [Category("自定义数据"), Browsable(true), Description("设置控件是否在活动状态")]
        public  bool IsActive
        {
            get { return bActive; }
            // Passes the active state on to the embedded slider; myEQ_Click sets it on each
            // sibling band.
            set
            {
                bActive = value;
                slider.IsActive = value;
            }
        }
        /// <summary>
        /// 表示控件的编号
        /// </summary>
        [Category("自定义数据"), Browsable(true), Description("设置控件的索引号")]
        public int Index { get => index; set {index = value; checkBypass.Text = (value+1).ToString(); } }
        #endregion

        #region MyMediaSlider库派生
        /// <summary>
        /// The properties in this region only forward to the embedded slider so it can be styled
        /// from the designer; they store nothing themselves.
        /// </summary>
        [Category("Slider外观"), Browsable(true), Description("使用一幅图像作为Slider的背景")]
        public Bitmap BackgroundImage1
        {
            get { return this.slider.BackgroundImage; }
            set { this.slider.BackgroundImage = value; }

        }

        [Browsable(true), Category("Slider外观"), Description("控件活动状态时的背景颜色")]
        public Color ActiveBackColor
        {
            get { return this.slider.ActiveBackColor; }
            set { this.slider.ActiveBackColor = value; }
        }
        [Browsable(true), Category("Slider外观"), Description("推子颜色1")]
        public Color ButtonAccentColor
        {
            get { return this.slider.ButtonAccentColor; }
            set { this.slider.ButtonAccentColor = value; }
        }
        [Browsable(true), Category("Slider外观"), Description("推子外框的颜色")]
        public Color ButtonBorderColor
        {
            get { return this.slider.ButtonBorderColor; }
            set { this.slider.ButtonBorderColor = value; }
        }
        [Browsable(true), Category("Slider外观"), Description("推子颜色2")]
        public Color ButtonColor
        {
            get { return this.slider.ButtonColor; }
            set { this.slider.ButtonColor = value; }
        }
        [Browsable(true), Category("Slider外观"), Description("推子圆角半径")]
        public uint ButtonCornerRadius
        {
            get { return this.slider.ButtonCornerRadius; }
            set { this.slider.ButtonCornerRadius = value; }
        }

        [RefreshProperties(RefreshProperties.All), Browsable(true),  Category("Slider外观"), Description("推子大小")]
        public Size ButtonSize
        {
            get { return this.slider.ButtonSize; }
            set { this.slider.ButtonSize = value; }
        }
        [RefreshProperties(RefreshProperties.All), Browsable(true), Category("Slider外观"), Description("推子的样式")]
        public MyMediaSlider.MyMediaSlider.ButtonType ButtonStyle
        {
            get { return this.slider.ButtonStyle; }
            set { this.slider.ButtonStyle = value; }
        }
        [Browsable(true), Category("Slider外观"), Description("设置Slider的最大尺寸")]
        public Size MaxSize
        {
            get { return slider.MaxSize; }
            set { slider.MaxSize = value; }
        }
        [ Browsable(true), Category("Slider外观"), Description("设置Slider的最小尺寸")]
        public Size MinSize
        {
            get { return slider.MinSize; }
            set { slider.MinSize = value; }
        }
        [RefreshProperties(RefreshProperties.All),  Browsable(true), Category("Slider外观"), Description("控件的方向")]
        public Orientation Orientation
        {
            get { return this.slider.Orientation; }
            set { this.slider.Orientation = value; }
        }
        [Category("Slider外观"), Browsable(true), Description("只有当获得焦点或鼠标悬停才显示滑块按钮")]
        public bool ShowButtonOnHover
        {
            get { return this.slider.ShowButtonOnHover; }
            set { this.slider.ShowButtonOnHover = value; }
        }

        [Browsable(true), Category("Slider外观"), Description("启用弹出窗口显示当前值")]
        public MyMediaSlider.MyMediaSlider.FlyOutStyle SliderFlyOut
        {
            get { return this.slider.SliderFlyOut; }
            set { this.slider.SliderFlyOut = value; }
        }

        [Category("Slider外观"), Browsable(true), Description("刻度线的颜色")]
        public Color TickColor
        {
            get { return this.slider.TickColor; }
            set { this.slider.TickColor = value; }
        }
        [Category("Slider外观"), Browsable(true), Description("刻度线的样式")]
        public TickStyle TickStyle
        {
            get { return this.slider.TickStyle; }
            set { this.slider.TickStyle = value; }
        }
        [Category("Slider外观"), Browsable(true), Description("刻度线类型")]
        public MyMediaSlider.MyMediaSlider.TickMode TickType
        {
            get { return this.slider.TickType; }
            set { this.slider.TickType = value; }
        }
        [Browsable(true), Category("Slider外观"), Description("轨道的外框颜色")]
        public Color TrackBorderColor
        {
            get { return this.slider.TrackBorderColor; }
            set { this.slider.TrackBorderColor = value; }
        }
        [RefreshProperties(RefreshProperties.All), Browsable(true),  Category("Slider外观"), Description("轨道的宽度:2~10")]
        public int TrackDepth
        {
            get { return this.slider.TrackDepth; }
            set { this.slider.TrackDepth = value; }
        }
        [Browsable(true), Category("Slider外观"), Description("轨道的填充色")]
        public Color TrackFillColor
        {
            get { return this.slider.TrackFillColor; }
            set { this.slider.TrackFillColor = value; }
        }
        [Browsable(true), Category("Slider外观"), Description("进度条颜色")]
        public Color TrackProgressColor
        {
            get { return this.slider.TrackProgressColor; }
            set { this.slider.TrackProgressColor = value; }
        }
        [Category("Slider外观"), Browsable(true), Description("启用轨道边框阴影")]
        public bool TrackShadow
        {
            get { return this.slider.TrackShadow; }
            set { this.slider.TrackShadow = value; }
        }
        [Browsable(true), Category("Slider外观"), Description("边框阴影颜色")]
        public Color TrackShadowColor
        {
            get { return this.slider.TrackShadowColor; }
            set { this.slider.TrackShadowColor = value; }
        }
        [Browsable(true), Category("Slider外观"), Description("轨道显示样式")]
        public MyMediaSlider.MyMediaSlider.TrackType TrackStyle
        {
            get { return this.slider.TrackStyle; }
            set { this.slider.TrackStyle = value; }
        }
        [Browsable(true), Category("Slider外观"), Description("刻度线显示频率")]
        public int TickFrequency
        {
            get { return slider.TickFrequency; }

            // Zero or negative tick spacing is ignored, keeping the slider's previous value.
            set
            {
                if (value > 0)
                {
                    slider.TickFrequency = value;
                }
            }
        }

        [Browsable(true), Category("Slider行为"), Description("启用平滑滚动样式")]
        public bool SmoothScrolling
        {
            get { return this.slider.SmoothScrolling; }
            set { this.slider.SmoothScrolling = value; }
        }

        /// <summary>
        /// Measured in scaled slider units, not dB: with DecimalPlaces 1 a value of 1 moves the
        /// gain by 0.1 dB.
        /// </summary>
        [Browsable(true), Category("Slider行为"), Description("点击滑块移动的响应鼠标点击或上一页/下一页的数量")]
        public double LargeChange
        {
            get { return this.slider.LargeChange; }
            set { this.slider.LargeChange = value; }
        }
        /// <summary>
        /// Also in scaled slider units; with DecimalPlaces 1 each arrow key step of 1 is 0.1 dB.
        /// </summary>
        [Browsable(true), Category("Slider行为"), Description("方向键调节的步进值")]
        public double SmallChange
        {
            get { return this.slider.SmallChange; }
            set { this.slider.SmallChange = value; }
        }
        #endregion

        /// <summary>
        /// 当修改EQ参数时发生值改变事件
        /// </summary>
        [Description("在EQ参数有变化时发生")]
        public event ValueChangedDelegate ValueChanged;
		
		/// <summary>
		/// Handlers receive this control as sender and the band data in e.
		/// </summary>
		public delegate void ValueChangedDelegate(object sender, MyEqEventArgs e);

        /// <summary>
        /// Called by every property change and by each click; if nothing is subscribed, nothing
        /// happens.
        /// </summary>
        protected virtual void OnValueChanged(MyEqEventArgs e)
        {
            if (ValueChanged != null)
            {
                ValueChanged(this, e);
            }
        }

        /// <summary>
        /// For LPF and HPF the gain is pinned to 0 and any slider movement is pushed back to zero.
        /// For other types the slider units are divided back to dB, e.g. 35 with DecimalPlaces 1
        /// gives 3.5, and EQ_Gain then applies its range check.
        /// </summary>
        private void slider_ValueChanged(object sender, EventArgs e)
        {
            if (EqType == StructPEQ.TYPE_IIR_MOD.LPF || EqType == StructPEQ.TYPE_IIR_MOD.HPF)
            {
                EQ_Gain = 0;
                if (slider.Value != 0)
                {
                    slider.Value = 0;
                    return;
                }
            }
            // 系统默认为小数点后1位
            else
                EQ_Gain = slider.Value / Math.Pow(10d, DecimalPlaces);
        }

        #region 内部控件事件处理
        /// <summary>
        /// For LPF and HPF the box and slider are reset to zero first, so the gain written below is
        /// 0.
        /// </summary>
        private void numG_ValueChanged(object sender, EventArgs e)
        {
            if (EqType == StructPEQ.TYPE_IIR_MOD.LPF || EqType == StructPEQ.TYPE_IIR_MOD.HPF)
            {
                if (numG.Value != 0)
                {
                    numG.Value = 0;
                    if (slider.Value != 0)
                    {
                        slider.Value = 0;
                    }
                }
            }

            EQ_Gain = (double)numG.Value;
        }

        /// <summary>
        /// numF's limits follow MinFreq and MaxFreq, so values typed here normally pass EQ_Freq's
        /// range check.
        /// </summary>
        private void numF_ValueChanged(object sender, EventArgs e)
        {
            EQ_Freq = (double)numF.Value;
        }

        /// <summary>
        /// For any type other than PK, Q is capped at MaxQ2. Example: MaxQ2 2 and 5 entered on LS
        /// resets the box to 2. That reset re-enters this handler and stores 2, so the outer EQ_Q
        /// call then matches and does nothing.
        /// </summary>
        private void numQ_ValueChanged(object sender, EventArgs e)
        {
            if (EqType != StructPEQ.TYPE_IIR_MOD.PK)
                if (numQ.Value > (decimal)MaxQ2)
                 {
                     numQ.Value =  (decimal)MaxQ2;
                 }
            EQ_Q = (double)numQ.Value;
        }

        /// <summary>
        /// Order matters: the type is stored first so the Q and gain checks below see the new type.
        /// Q is then capped to MaxQ2 for non-peak types. For LPF and HPF the gain is zeroed and the
        /// slider locked; peak and shelf types re-enable it.
        /// </summary>
        private void cmbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            EqType = (StructPEQ.TYPE_IIR_MOD)(byte)cmbType.SelectedIndex;
            if (EqType != StructPEQ.TYPE_IIR_MOD.PK)
                if(numQ.Value > (decimal)MaxQ2)
                {
                    numQ.Value = (decimal)MaxQ2;
                    EQ_Q = (double)numQ.Value;
                }
            if (EqType == StructPEQ.TYPE_IIR_MOD.LPF || EqType == StructPEQ.TYPE_IIR_MOD.HPF) 
            {
                if (numG.Value !=0)
                {
                    numG.Value = 0;
                    EQ_Gain = 0;
                    slider.Value = 0;
                }
                slider.Enabled = false;
                return;
            }
            
            slider.Enabled = true;
        }

        /// <summary>
        /// Forwards the checkbox state to Bypass, which updates the OCT bit and raises the event.
        /// </summary>
        private void checkBypass_CheckedChanged(object sender, EventArgs e)
        {
            Bypass = checkBypass.Checked;
        }
        #endregion

        /// <summary>
        /// The argument is passed through `as string`, so a non-string object reaches
        /// MessageBox.Show as null.
        /// </summary>
        private static void InfoMessage(Object obj)
        {
            MessageBox.Show(obj as string);
        }

        /// <summary>
        /// Starts a new thread for each call, so the calling thread carries on while the message
        /// box is open.
        /// </summary>
        public static void ShowMessage(string p)
        {
            Thread thdInfoMessage = new Thread(new ParameterizedThreadStart(InfoMessage));
            thdInfoMessage.Start(p);
        }

        #region MyEQ公共方法
        /// <summary>
        /// Wired to the control and to each child control's Click. It requires a parent container
        /// and scans only direct siblings whose exact type is myEQ. Only bands with the same Index
        /// become active, so duplicate indexes would light several bands. It then raises
        /// ValueChanged even though nothing changed, so listeners learn which band was selected.
        /// </summary>
        private void myEQ_Click(object sender, EventArgs e)
        {
            foreach (Control d in this.Parent.Controls)
            {
                if (d.GetType() == typeof(myEQ))
               { 
                    (d as myEQ).IsActive = ((d as myEQ).Index == Index);
               }
            }

            OnValueChanged(new MyEqEventArgs(index, eq));
        }
        /// <summary>
        /// Applies src only when i matches this band, so a caller can offer the same data to every
        /// band. It replaces eq and repaints, but does not update the boxes, slider, combo box or
        /// checkbox, and raises no event.
        /// </summary>
        public void setEQ_Coef(int i, StructPEQ.TYPE_EQ src)
        {
            if (index == i)
            {
                if (eq != src)
                {
                    eq = src;
                    this.Refresh();
                }

            }
        }
        /// <summary>
        /// Same as the indexed overload without the index check.
        /// </summary>
        public void setEQ_Coef(StructPEQ.TYPE_EQ src)
        {
            if (eq != src)
            {
                eq = src;
                this.Refresh();
            }
        }

        /// <summary>
        /// Writes the parameters into outEQ and returns the band index, so one call gives both.
        /// </summary>
        public int getEQ_Coef(ref StructPEQ.TYPE_EQ outEQ)
        {
            outEQ = eq;
            return index;
        }

        public StructPEQ.TYPE_EQ getEQ_Para()
        {
            return eq;
        }
        #endregion

        /// <summary>
        /// Selecting the combo entry for eq.type triggers cmbType_SelectedIndexChanged, which sets
        /// the slider's enabled state to match the type.
        /// </summary>
        public myEQ()
        {
            InitializeComponent();
            cmbType.SelectedIndex = (int)eq.type;
        }
    }
}
