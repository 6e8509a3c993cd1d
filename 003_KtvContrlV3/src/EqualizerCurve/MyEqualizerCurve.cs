/*
 * Draws and edits an equalizer: the control keeps an array of TYPE_EQ points with matching shown
 * and movable flags, and OnPaint draws the grid, the scale labels, the summed response and a
 * numbered handle for each shown point. For each pixel column, ResponseDb sums PointDb over all
 * points. PointDb turns a cut point into a low or high pass with its family's Q and a shifted
 * frequency, then evaluates biquad coefficients. PlotRect ties the coordinate maps together:
 * frequency runs logarithmically across the grid and gain linearly down it. Mouse down grabs the
 * nearest movable handle, mouse move rewrites its f and g and raises EqParaChanged, and mouse up
 * ends the drag. TotalPoints must be set before any SetPointPara or handle call uses an index,
 * since the arrays start empty.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Windows.Forms;
using StructPEQ;

namespace EqualizerCurve
{
    /// <summary>
    /// 显示多个EQ点的总频响曲线，可用鼠标拖动各点
    /// Draws the summed magnitude response of its points, each point a biquad at SampleFreq, on a
    /// logarithmic frequency axis; a point's round handle can be dragged to move its f and g.
    /// </summary>
    public class MyEqualizerCurve : UserControl
    {
        /// <summary>
        /// Carries the Index of the point that changed and its parameters.
        /// </summary>
        public class ParaChangedEventArgs : System.EventArgs
        {
            private int index;
            private TYPE_EQ eq;
            public int Index { get => index; }
            public TYPE_EQ EQ { get => eq; }
            public ParaChangedEventArgs(int i, TYPE_EQ eq0)
            {
                index = i;
                eq = eq0;
            }
        }

        /// <summary>
        /// EqParaChanged is raised only from OnMouseDown and OnMouseMove; storing points through
        /// SetPointPara never raises it.
        /// </summary>
        public delegate void ParaChangedHandle(object sender, ParaChangedEventArgs e);

        /// <summary>
        /// 拖动曲线上的点时发生
        /// </summary>
        [Description("拖动曲线上的点时发生")]
        public event ParaChangedHandle EqParaChanged;

        /// <summary>
        /// Bit of OCT that marks a band as bypassed, the same bit myEQ sets.
        /// </summary>
        const byte EQ_BYPASS = 0x40;

        /// <summary>
        /// points, pointShown and pointMovable always share one length, kept by the TotalPoints
        /// setter, and are indexed by the same point number.
        /// </summary>
        TYPE_EQ[] points = new TYPE_EQ[0];
        bool[] pointShown = new bool[0];     // the handle is drawn
        bool[] pointMovable = new bool[0];   // the handle can be dragged
        /// <summary>
        /// The highlighted handle, -1 for none; set by SetActiveIndex and by pressing on a handle,
        /// and left in place when the button is released.
        /// </summary>
        int activeIndex = -1;
        /// <summary>
        /// The point being dragged, -1 when no drag is running; OnMouseMove does nothing while it
        /// is negative.
        /// </summary>
        int movingIndex = -1;

        #region 控件设计时属性
        /// <summary>
        /// Every appearance setter calls Invalidate, so a change shows on the next paint without
        /// further calls.
        /// </summary>
        Color _CenterColor = Color.Gray;
        [Category("曲线外观"), Browsable(true), Description("网格线和未选中点的颜色")]
        public Color CenterColor { get { return _CenterColor; } set { _CenterColor = value; Invalidate(); } }
        Color _CenterColor2 = Color.White;
        [Category("曲线外观"), Browsable(true), Description("0dB线、刻度文字和点外框的颜色")]
        public Color CenterColor2 { get { return _CenterColor2; } set { _CenterColor2 = value; Invalidate(); } }
        Color _SurroundColor = Color.DarkMagenta;
        [Category("曲线外观"), Browsable(true), Description("网格四周边距的颜色")]
        public Color SurroundColor { get { return _SurroundColor; } set { _SurroundColor = value; Invalidate(); } }
        Color _SurroundColor2 = Color.DarkMagenta;
        [Category("曲线外观"), Browsable(true), Description("网格外框的颜色")]
        public Color SurroundColor2 { get { return _SurroundColor2; } set { _SurroundColor2 = value; Invalidate(); } }
        Color _ForeColor1 = Color.Black;
        [Category("曲线外观"), Browsable(true), Description("点编号的颜色")]
        public Color ForeColor1 { get { return _ForeColor1; } set { _ForeColor1 = value; Invalidate(); } }
        Color _ForeColor2 = Color.Yellow;
        [Category("曲线外观"), Browsable(true), Description("曲线和选中点的颜色")]
        public Color ForeColor2 { get { return _ForeColor2; } set { _ForeColor2 = value; Invalidate(); } }
        float _CurveThick = 2F;
        [Category("曲线外观"), Browsable(true), Description("曲线的粗细")]
        public float CurveThick { get { return _CurveThick; } set { _CurveThick = value; Invalidate(); } }
        Font _Font1 = new Font("Times New Roman", 12F, FontStyle.Bold);
        [Category("曲线外观"), Browsable(true), Description("频率刻度的字体")]
        public Font Font1 { get { return _Font1; } set { _Font1 = value; Invalidate(); } }
        Font _Font2 = new Font("Times New Roman", 12F, FontStyle.Bold);
        [Category("曲线外观"), Browsable(true), Description("增益刻度的字体")]
        public Font Font2 { get { return _Font2; } set { _Font2 = value; Invalidate(); } }
        Font _Font3 = new Font("Times New Roman", 10F);
        [Category("曲线外观"), Browsable(true), Description("点编号的字体")]
        public Font Font3 { get { return _Font3; } set { _Font3 = value; Invalidate(); } }
        int _PointDiameter = 20;
        [Category("曲线外观"), Browsable(true), Description("点的直径")]
        public int PointDiameter { get { return _PointDiameter; } set { _PointDiameter = value; Invalidate(); } }

        /// <summary>
        /// These margins define PlotRect; frequency labels are drawn below the grid and gain labels
        /// to its left, so LimitBottom and LimitLeft need room for Font1 and Font2 text.
        /// </summary>
        int _LimitLeft = 42, _LimitTop = 10, _LimitRight = 10, _LimitBottom = 20;
        [Category("曲线外观"), Browsable(true), Description("网格左边距")]
        public int LimitLeft { get { return _LimitLeft; } set { _LimitLeft = value; Invalidate(); } }
        [Category("曲线外观"), Browsable(true), Description("网格上边距")]
        public int LimitTop { get { return _LimitTop; } set { _LimitTop = value; Invalidate(); } }
        [Category("曲线外观"), Browsable(true), Description("网格右边距")]
        public int LimitRight { get { return _LimitRight; } set { _LimitRight = value; Invalidate(); } }
        [Category("曲线外观"), Browsable(true), Description("网格下边距")]
        public int LimitBottom { get { return _LimitBottom; } set { _LimitBottom = value; Invalidate(); } }

        /// <summary>
        /// ParseLabel reads "20Hz" as 20, so with the default range the first label sits exactly on
        /// the left edge of the grid.
        /// </summary>
        string[] _StringFreq = { "20Hz", "100", "1K", "10K" };
        /// <summary>
        /// Each label is drawn at the frequency it reads ("1K" at 1000 Hz); labels outside
        /// MinEQ_Freq..MaxEQ_Freq are left out.
        /// </summary>
        [Category("曲线外观"), Browsable(true), Description("频率刻度文字")]
        public string[] StringFreq { get { return _StringFreq; } set { _StringFreq = value; Invalidate(); } }
        /// <summary>
        /// Each gain label also draws a horizontal grid line at its value; the line of a label that
        /// reads 0 is drawn solid in CenterColor2 instead of dotted.
        /// </summary>
        string[] _StringGain = { "-12dB", "0dB", "12dB" };
        [Category("曲线外观"), Browsable(true), Description("增益刻度文字")]
        public string[] StringGain { get { return _StringGain; } set { _StringGain = value; Invalidate(); } }

        /// <summary>
        /// The display range is wider than the drag range: with -18..18 shown and -12..12 allowed,
        /// a handle can never reach the top or bottom 6 dB of the grid.
        /// </summary>
        double _MinDispGain = -18d, _MaxDispGain = 18d;
        [Category("自定义数据"), Browsable(true), Description("显示的最小增益")]
        public double MinDispGain { get { return _MinDispGain; } set { _MinDispGain = value; Invalidate(); } }
        [Category("自定义数据"), Browsable(true), Description("显示的最大增益")]
        public double MaxDispGain { get { return _MaxDispGain; } set { _MaxDispGain = value; Invalidate(); } }
        /// <summary>
        /// Also the drag range for f; the default 20..20000 spans three decades across the grid
        /// width.
        /// </summary>
        double _MinEQ_Freq = 20d, _MaxEQ_Freq = 20000d;
        [Category("自定义数据"), Browsable(true), Description("EQ的最小频率，也是频率轴的起点")]
        public double MinEQ_Freq { get { return _MinEQ_Freq; } set { _MinEQ_Freq = value; Invalidate(); } }
        [Category("自定义数据"), Browsable(true), Description("EQ的最大频率，也是频率轴的终点")]
        public double MaxEQ_Freq { get { return _MaxEQ_Freq; } set { _MaxEQ_Freq = value; Invalidate(); } }
        double _MinEQ_Gain = -12d, _MaxEQ_Gain = 12d;
        /// <summary>
        /// Only OnMouseMove reads the drag gain limits, so changing them alters nothing on screen
        /// and the setters do not repaint.
        /// </summary>
        [Category("自定义数据"), Browsable(true), Description("拖动时的最小增益")]
        public double MinEQ_Gain { get { return _MinEQ_Gain; } set { _MinEQ_Gain = value; } }
        [Category("自定义数据"), Browsable(true), Description("拖动时的最大增益")]
        public double MaxEQ_Gain { get { return _MaxEQ_Gain; } set { _MaxEQ_Gain = value; } }
        /// <summary>
        /// Applied only when a point is stored through SetPointPara; points already stored keep
        /// their Q.
        /// </summary>
        double _MaxEQ_Q = 63d, _MaxEQ_Q2 = 2d;
        [Category("自定义数据"), Browsable(true), Description("参量EQ的最大Q值")]
        public double MaxEQ_Q { get { return _MaxEQ_Q; } set { _MaxEQ_Q = value; Invalidate(); } }
        [Category("自定义数据"), Browsable(true), Description("非参量EQ的最大Q值")]
        public double MaxEQ_Q2 { get { return _MaxEQ_Q2; } set { _MaxEQ_Q2 = value; Invalidate(); } }
        /// <summary>
        /// PointDb works in radians per sample as 2πf/SampleFreq, and any point whose biquad
        /// frequency is at or above half of it (24000 Hz at the default) is drawn flat.
        /// </summary>
        int _SampleFreq = 48000;
        [Category("自定义数据"), Browsable(true), Description("采样频率")]
        public int SampleFreq { get { return _SampleFreq; } set { _SampleFreq = value; Invalidate(); } }

        bool _IsAllBypass;
        /// <summary>
        /// 全部旁通时曲线为0dB直线
        /// </summary>
        [Category("自定义数据"), Browsable(true), Description("全部EQ直通")]
        public bool IsAllBypass { get { return _IsAllBypass; } set { _IsAllBypass = value; Invalidate(); } }

        /// <summary>
        /// Points already set keep their parameters; new ones start as flat peaks at 1 kHz with a
        /// shown, movable handle.
        /// </summary>
        [Category("自定义数据"), Browsable(true), Description("曲线上点的个数")]
        public int TotalPoints
        {
            get { return points.Length; }
            set
            {
                // Shrinking drops the trailing points; growing keeps points 0..old-1 and fills the
                // rest below; a negative value makes Array.Resize throw.
                int old = points.Length;
                Array.Resize(ref points, value);
                Array.Resize(ref pointShown, value);
                Array.Resize(ref pointMovable, value);
                for (int i = old; i < value; i++)
                {
                    // With gain 0, A is 1 in PointDb, so numerator and denominator coincide and a
                    // new point adds 0 dB until its gain changes.
                    points[i] = new TYPE_EQ(1000, 0.0, 1.0, TYPE_IIR_MOD.PEAKING);
                    pointShown[i] = true;
                    pointMovable[i] = true;
                }
                if (activeIndex >= value) activeIndex = -1;
                // A drag in progress always ends here, because its index may no longer exist after
                // the resize.
                movingIndex = -1;
                Invalidate();
            }
        }
        #endregion

        public MyEqualizerCurve()
        {
            // OnPaint covers the whole client area itself, so background erasing is skipped;
            // ResizeRedraw repaints on every resize because PlotRect depends on Width and Height.
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
        }

        #region 公共方法
        /// <summary>
        /// Stores point i and repaints. Q is held to MaxEQ_Q for a peak and MaxEQ_Q2 for the other
        /// band types, as myEQ does; a cut point (OCT LPF/HPF) keeps its family in type.
        /// </summary>
        public void SetPointPara(int i, TYPE_EQ eq)
        {
            // A cut point's type field holds a crossover family rather than a band type, and
            // PointDb replaces its Q through CutFamily, so only other points are clamped.
            if (!IsCut(eq))
                eq.q = Math.Min(eq.q, eq.type == TYPE_IIR_MOD.PEAKING ? MaxEQ_Q : MaxEQ_Q2);
            // No range check: i must be below TotalPoints or the array access throws.
            points[i] = eq;
            Invalidate();
        }

        /// <summary>
        /// Whether point i's handle is drawn (show) and whether it can be dragged (movable); Form1
        /// passes (false, false) for the cut points, whose frequency is set by their own sliders.
        /// </summary>
        public void SetPointPara(int i, bool show, bool movable)
        {
            pointShown[i] = show;
            pointMovable[i] = movable;
            // Disabling the point under the mouse ends its drag, so later mouse moves leave it
            // alone.
            if (movingIndex == i && !movable) movingIndex = -1;
            Invalidate();
        }

        /// <summary>
        /// Highlights point i; -1 highlights none.
        /// </summary>
        public void SetActiveIndex(int i)
        {
            // No range check: an index at or above TotalPoints highlights nothing, since OnPaint
            // only compares it with each drawn index.
            activeIndex = i;
            Invalidate();
        }

        /// <summary>
        /// True from the press on a handle until the button is released.
        /// </summary>
        public bool CheckIsMoving()
        {
            // movingIndex is cleared by OnMouseUp, by the TotalPoints setter and by SetPointPara
            // with movable false.
            return movingIndex >= 0;
        }
        #endregion

        #region 频响计算
        static bool IsCut(TYPE_EQ eq)
        {
            // The OCT byte does double duty: exactly the LPF or HPF value marks a cut point, while
            // bit 0x40 marks a bypassed band in PointDb.
            return eq.OCT == (byte)XOVER_MOD_CTRL.LPF || eq.OCT == (byte)XOVER_MOD_CTRL.HPF;
        }

        /// <summary>
        /// Q of the family's second-order section and the ratio of its pole frequency to the
        /// corner f: Butterworth, Bessel and Gaussian are -3 dB at f, Linkwitz-Riley -6 dB, and
        /// Chebyshev (1 dB ripple) leaves its ripple band at f.
        /// </summary>
        static void CutFamily(TYPE_XOVER_MOD family, out double q, out double k)
        {
            // k moves the biquad frequency so the stated corner lands at f: a Bessel low pass with
            // its corner at 1000 Hz is computed at 1272 Hz, and a high pass at 1000 / 1.272 ≈ 786
            // Hz.
            switch (family)
            {
                case TYPE_XOVER_MOD.E_XOVER_MOD_LR: q = 0.5; k = 1.0; break;
                case TYPE_XOVER_MOD.E_XOVER_MOD_BESSEL: q = 1 / Math.Sqrt(3); k = 1.2720; break;
                case TYPE_XOVER_MOD.E_XOVER_MOD_CHEBYSHEV: q = 0.9565; k = 1.0500; break;
                case TYPE_XOVER_MOD.E_XOVER_MOD_GAUSSIAN: q = 0.5412; k = 1.3899; break;
                // Every family value not listed falls back to Q = 0.7071 and k = 1.
                default: q = Math.Sqrt(0.5); k = 1.0; break;  // Butterworth
            }
        }

        /// <summary>
        /// Magnitude in dB of one point at freq: an RBJ biquad at SampleFreq. A bypassed band, and
        /// a point with no valid frequency or Q, is flat.
        /// </summary>
        double PointDb(TYPE_EQ eq, double freq)
        {
            // Bypass is checked first, so a bypassed cut point is flat as well.
            if ((eq.OCT & EQ_BYPASS) == EQ_BYPASS)
                return 0;
            TYPE_IIR_MOD type = eq.type;
            double f0 = eq.f, q = eq.q;
            if (IsCut(eq))
            {
                // The low and high pass formulas never use A, so a cut point's gain g has no
                // effect on the curve.
                CutFamily((TYPE_XOVER_MOD)eq.type, out q, out double k);
                bool lowPass = eq.OCT == (byte)XOVER_MOD_CTRL.LPF;
                type = lowPass ? TYPE_IIR_MOD.LOWPASS : TYPE_IIR_MOD.HIGHPASS;
                f0 = lowPass ? f0 * k : f0 / k;
            }
            // Guards the biquad against invalid values: at SampleFreq 48000, a Bessel low pass
            // with its corner at 20000 Hz moves to 25440 Hz and is drawn flat.
            if (f0 <= 0 || f0 >= SampleFreq / 2.0 || q <= 0)
                return 0;

            double w0 = 2 * Math.PI * f0 / SampleFreq, cs = Math.Cos(w0);
            // A = 10^(g/40) is the square root of the linear gain, so the peak and shelf sections
            // reach exactly g dB; for g = 12, A ≈ 1.995. sA is the shelf slope term.
            double alpha = Math.Sin(w0) / (2 * q), A = Math.Pow(10, eq.g / 40), sA = 2 * Math.Sqrt(A) * alpha;
            double b0, b1, b2, a0, a1, a2;
            switch (type)
            {
                case TYPE_IIR_MOD.PEAKING:
                    // At freq = f0 this peak has magnitude A², which is g dB, and it tends to 0 dB
                    // far from f0.
                    b0 = 1 + alpha * A; b1 = -2 * cs; b2 = 1 - alpha * A;
                    a0 = 1 + alpha / A; a1 = -2 * cs; a2 = 1 - alpha / A;
                    break;
                case TYPE_IIR_MOD.LOW_SHELF:
                    b0 = A * ((A + 1) - (A - 1) * cs + sA); b1 = 2 * A * ((A - 1) - (A + 1) * cs); b2 = A * ((A + 1) - (A - 1) * cs - sA);
                    a0 = (A + 1) + (A - 1) * cs + sA; a1 = -2 * ((A - 1) + (A + 1) * cs); a2 = (A + 1) + (A - 1) * cs - sA;
                    break;
                case TYPE_IIR_MOD.HIGH_SHELF:
                    b0 = A * ((A + 1) + (A - 1) * cs + sA); b1 = -2 * A * ((A - 1) + (A + 1) * cs); b2 = A * ((A + 1) + (A - 1) * cs - sA);
                    a0 = (A + 1) - (A - 1) * cs + sA; a1 = 2 * ((A - 1) - (A + 1) * cs); a2 = (A + 1) - (A - 1) * cs - sA;
                    break;
                case TYPE_IIR_MOD.LOWPASS:
                    // At f0 the low pass magnitude equals Q: 0.7071 gives -3 dB (Butterworth) and
                    // 0.5 gives -6 dB (Linkwitz-Riley), matching CutFamily.
                    b0 = (1 - cs) / 2; b1 = 1 - cs; b2 = b0;
                    a0 = 1 + alpha; a1 = -2 * cs; a2 = 1 - alpha;
                    break;
                case TYPE_IIR_MOD.HIGHPASS:
                    b0 = (1 + cs) / 2; b1 = -(1 + cs); b2 = b0;
                    a0 = 1 + alpha; a1 = -2 * cs; a2 = 1 - alpha;
                    break;
                default:
                    return 0;   // not one of myEQ's five types
            }

            // Evaluates H(z) with z⁻¹ = e^(-jw); the imaginary parts lose their minus sign, which
            // squaring removes anyway, and a0 is left in place because it cancels out of the
            // ratio.
            double w = 2 * Math.PI * freq / SampleFreq;
            double c1 = Math.Cos(w), s1 = Math.Sin(w), c2 = Math.Cos(2 * w), s2 = Math.Sin(2 * w);
            double nr = b0 + b1 * c1 + b2 * c2, ni = b1 * s1 + b2 * s2;
            double dr = a0 + a1 * c1 + a2 * c2, di = a1 * s1 + a2 * s2;
            // The ratio of squared magnitudes under 10·log10 gives the same dB as 20·log10 of the
            // magnitude.
            return 10 * Math.Log10((nr * nr + ni * ni) / (dr * dr + di * di));
        }

        /// <summary>
        /// The summed response of every point at freq, 0 dB when IsAllBypass.
        /// </summary>
        double ResponseDb(double freq)
        {
            // The sections act in cascade, so their linear magnitudes multiply and their dB values
            // add.
            double db = 0;
            if (!IsAllBypass)
                foreach (TYPE_EQ eq in points)
                    db += PointDb(eq, freq);
            return db;
        }
        #endregion

        #region 坐标换算
        Rectangle PlotRect
        {
            get
            {
                // Keeps width and height at least 1, so the coordinate maps never divide by zero
                // when the control is smaller than its margins.
                return new Rectangle(LimitLeft, LimitTop, Math.Max(1, Width - LimitLeft - LimitRight),
                    Math.Max(1, Height - LimitTop - LimitBottom));
            }
        }

        float FreqToX(double f)
        {
            Rectangle r = PlotRect;
            // With 20..20000 Hz, 1000 Hz lands at ln 50 / ln 1000 ≈ 0.566 of the grid width from
            // its left edge.
            return (float)(r.Left + r.Width * Math.Log(f / MinEQ_Freq) / Math.Log(MaxEQ_Freq / MinEQ_Freq));
        }

        double XToFreq(float x)
        {
            Rectangle r = PlotRect;
            // Inverse of FreqToX: r.Left gives MinEQ_Freq and r.Right gives MaxEQ_Freq; x is a
            // float, so the division keeps its fraction.
            return MinEQ_Freq * Math.Pow(MaxEQ_Freq / MinEQ_Freq, (x - r.Left) / r.Width);
        }

        float GainToY(double g)
        {
            Rectangle r = PlotRect;
            // With -18..18 dB on a grid 360 px tall, 0 dB sits 180 px below the top and 12 dB sits
            // 60 px below it.
            return (float)(r.Top + r.Height * (MaxDispGain - g) / (MaxDispGain - MinDispGain));
        }

        double YToGain(float y)
        {
            Rectangle r = PlotRect;
            // Inverse of GainToY; a pointer above or below the grid yields gains beyond the
            // display range, which OnMouseMove clamps.
            return MaxDispGain - (y - r.Top) * (MaxDispGain - MinDispGain) / r.Height;
        }

        /// <summary>
        /// Reads a scale label as a number: "1K" is 1000, "-8dB" is -8, "10Hz" is 10.
        /// </summary>
        static bool ParseLabel(string s, out double v)
        {
            // Takes the leading digits, points and signs; the rest is ignored except a K or k
            // right after the number, so "1.5k" reads 1500. Entries must not be null, since
            // s.Length is read first.
            int n = 0;
            while (n < s.Length && (char.IsDigit(s[n]) || s[n] == '.' || s[n] == '-' || s[n] == '+')) n++;
            // A label with no leading number, such as "Hz", gives an empty string here, fails to
            // parse and is skipped by OnPaint.
            if (!double.TryParse(s.Substring(0, n), NumberStyles.Float, CultureInfo.InvariantCulture, out v))
                return false;
            if (n < s.Length && char.ToUpperInvariant(s[n]) == 'K') v *= 1000;
            return true;
        }
        #endregion

        #region 绘图
        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle r = PlotRect;
            // The whole client area gets SurroundColor first, then the grid area is filled with
            // BackColor over it.
            using (SolidBrush surround = new SolidBrush(SurroundColor))
                g.FillRectangle(surround, ClientRectangle);
            using (SolidBrush back = new SolidBrush(BackColor))
                g.FillRectangle(back, r);

            using (Pen grid = new Pen(CenterColor) { DashStyle = DashStyle.Dot })
            using (Pen zero = new Pen(CenterColor2))
            using (SolidBrush text = new SolidBrush(CenterColor2))
            {
                // Faint decade lines 1..9 x 10^n, then the labelled lines.
                for (double dec = Math.Pow(10, Math.Floor(Math.Log10(MinEQ_Freq))); dec < MaxEQ_Freq; dec *= 10)
                    for (int m = 1; m < 10; m++)
                        if (dec * m > MinEQ_Freq && dec * m < MaxEQ_Freq)
                            g.DrawLine(grid, FreqToX(dec * m), r.Top, FreqToX(dec * m), r.Bottom);
                foreach (string s in StringFreq ?? new string[0])
                {
                    if (!ParseLabel(s, out double f) || f < MinEQ_Freq || f > MaxEQ_Freq) continue;
                    float x = FreqToX(f);
                    SizeF sz = g.MeasureString(s, Font1);
                    // Centres each label under its line but shifts it to stay inside the control
                    // at either edge.
                    float tx = Math.Max(0, Math.Min(Width - sz.Width, x - sz.Width / 2));
                    g.DrawString(s, Font1, text, tx, r.Bottom + 1);
                }
                foreach (string s in StringGain ?? new string[0])
                {
                    if (!ParseLabel(s, out double db) || db < MinDispGain || db > MaxDispGain) continue;
                    float y = GainToY(db);
                    g.DrawLine(db == 0 ? zero : grid, r.Left, y, r.Right, y);
                    SizeF sz = g.MeasureString(s, Font2);
                    // Right-aligns each gain label against the grid's left edge and vertically
                    // centres it on its line, never starting left of x = 0.
                    g.DrawString(s, Font2, text, Math.Max(0, r.Left - sz.Width), y - sz.Height / 2);
                }
            }
            using (Pen frame = new Pen(SurroundColor2))
                g.DrawRectangle(frame, r);

            // The curve, one sample per pixel column, clipped to the grid.
            g.SmoothingMode = SmoothingMode.AntiAlias;
            // r.Width + 1 samples cover both edges inclusive; since PlotRect keeps the width at
            // least 1, DrawLines always gets at least two points.
            PointF[] curve = new PointF[r.Width + 1];
            for (int i = 0; i <= r.Width; i++)
            {
                float y = GainToY(ResponseDb(XToFreq(r.Left + i)));
                // Values beyond the display range are pinned to the grid edge, so steep cuts and
                // large boosts flatten against the frame.
                curve[i] = new PointF(r.Left + i, Math.Max(r.Top, Math.Min(r.Bottom, y)));
            }
            using (Pen pen = new Pen(ForeColor2, CurveThick))
                g.DrawLines(pen, curve);

            using (SolidBrush normal = new SolidBrush(CenterColor))
            using (SolidBrush active = new SolidBrush(ForeColor2))
            using (SolidBrush number = new SolidBrush(ForeColor1))
            using (Pen rim = new Pen(CenterColor2))
            using (StringFormat center = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
            {
                // Handles are drawn after the curve so they sit on top; a higher index covers a
                // lower one where they overlap, and labels count from 1.
                for (int i = 0; i < points.Length; i++)
                {
                    if (!pointShown[i]) continue;
                    RectangleF h = HandleRect(i);
                    g.FillEllipse(i == activeIndex ? active : normal, h);
                    g.DrawEllipse(rim, h);
                    g.DrawString((i + 1).ToString(), Font3, number, h, center);
                }
            }
        }

        RectangleF HandleRect(int i)
        {
            // The handle is centred on the point's own f and g, which is off the drawn curve
            // wherever other points add to the response.
            float x = FreqToX(points[i].f), y = GainToY(points[i].g);
            return new RectangleF(x - PointDiameter / 2f, y - PointDiameter / 2f, PointDiameter, PointDiameter);
        }
        #endregion

        #region 鼠标拖动
        protected virtual void OnEqParaChanged(ParaChangedEventArgs e)
        {
            if (EqParaChanged != null)
            {
                EqParaChanged(this, e);
            }
        }

        /// <summary>
        /// Pressing on a movable handle (the nearest one when several overlap) selects it, starts
        /// a drag, and raises EqParaChanged so the host marks its band active.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left)
                return;
            // A press counts only within half a diameter of a handle centre; the nearest one wins,
            // and with <= an equal distance goes to the higher index, matching the handle drawn on
            // top.
            double best = PointDiameter / 2.0;
            for (int i = 0; i < points.Length; i++)
            {
                if (!pointShown[i] || !pointMovable[i]) continue;
                double d = Math.Sqrt(Math.Pow(e.X - FreqToX(points[i].f), 2) + Math.Pow(e.Y - GainToY(points[i].g), 2));
                if (d <= best)
                {
                    best = d;
                    movingIndex = i;
                }
            }
            if (movingIndex >= 0)
            {
                activeIndex = movingIndex;
                Invalidate();
                // Raised on the press itself, with parameters unchanged, so the host learns which
                // point was selected.
                OnEqParaChanged(new ParaChangedEventArgs(movingIndex, points[movingIndex]));
            }
        }

        /// <summary>
        /// While dragging, x sets f (whole Hz) and y sets g (0.1 dB), held within MinEQ_Freq..
        /// MaxEQ_Freq and MinEQ_Gain..MaxEQ_Gain; low and high pass keep 0 dB as in myEQ.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (movingIndex < 0)
                return;
            TYPE_EQ eq = points[movingIndex];
            // Rounding comes before clamping; a pointer dragged past the right edge gives a
            // frequency above MaxEQ_Freq and is held at 20000 with the defaults.
            eq.f = Math.Max(MinEQ_Freq, Math.Min(MaxEQ_Freq, Math.Round(XToFreq(e.X))));
            // Gain is rounded to 0.1 dB before clamping, so with the defaults a pointer above the
            // grid gives 12 dB.
            eq.g = Math.Max(MinEQ_Gain, Math.Min(MaxEQ_Gain, Math.Round(YToGain(e.Y), 1)));
            if (eq.type == TYPE_IIR_MOD.LOWPASS || eq.type == TYPE_IIR_MOD.HIGHPASS)
                eq.g = 0;
            // Moves that stay within the same whole Hz and 0.1 dB step change nothing, so they
            // neither repaint nor raise the event.
            if (eq != points[movingIndex])
            {
                points[movingIndex] = eq;
                Invalidate();
                OnEqParaChanged(new ParaChangedEventArgs(movingIndex, eq));
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // Ends the drag but keeps activeIndex, so the released handle stays highlighted.
            movingIndex = -1;
        }
        #endregion
    }
}
