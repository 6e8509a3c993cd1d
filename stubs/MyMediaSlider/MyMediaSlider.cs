// Stand-in for MyMediaSlider.MyMediaSlider, the slider control of an outside library that myEQ
// (001_MyEQ) and the KTV window (003_KtvContrlV3) use and that no registry here serves.
// Written from its callers: only the members they use. Styles share a few plain drawings.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace MyMediaSlider
{
    /// <summary>
    /// A slider over a double range. ValueChanged is raised once each time Value changes, whether
    /// by code, mouse (click or drag on the track, wheel) or keys. Vertical puts Maximum at the top.
    /// </summary>
    public class MyMediaSlider : Control
    {
        public enum ButtonType { ArrowEllipse, ArrowTriangle, Circle, Circle3DFlat, Double, Rectangle, RoundedRectangle, SQUARE }
        public enum FlyOutStyle { ButtonToolTip, Left, NONE, None }
        public enum TickMode { Auto, NORTH_EAST, NoTicks, None, SOUTH_WEST, TickOutside, Top, Up }
        public enum TrackType { Abovelamen, Double, FLAT, Normal, Rectangle, Round, STANDARD, Single, SingleFill }

        public delegate void ValueChangedDelegate(object sender, EventArgs e);
        public event ValueChangedDelegate ValueChanged;

        double minimum = 0, maximum = 10, value = 0;
        Orientation orientation = Orientation.Horizontal;
        bool isActive, showButtonOnHover, trackShadow, hover, dragging;
        Bitmap backgroundImage;
        Color activeBackColor = Color.Tomato, buttonAccentColor = Color.Gray, buttonBorderColor = Color.Black,
            buttonColor = Color.DimGray, tickColor = Color.Black, trackBorderColor = Color.Gray,
            trackFillColor = Color.Transparent, trackProgressColor = Color.SteelBlue, trackShadowColor = Color.Silver;
        uint buttonCornerRadius = 4;
        Size buttonSize = new Size(16, 16);
        ButtonType buttonStyle = ButtonType.Circle;
        FlyOutStyle sliderFlyOut = FlyOutStyle.None;
        TickStyle tickStyle = TickStyle.None;
        TickMode tickType = TickMode.Auto;
        TrackType trackStyle = TrackType.Normal;
        int tickFrequency = 1, trackDepth = 5;

        public MyMediaSlider()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw | ControlStyles.Selectable | ControlStyles.SupportsTransparentBackColor, true);
        }

        #region Range and value
        public double Minimum
        {
            get { return minimum; }
            set
            {
                minimum = value;
                if (maximum < minimum) maximum = minimum;
                Value = this.value;
                Invalidate();
            }
        }
        public double Maximum
        {
            get { return maximum; }
            set
            {
                maximum = value;
                if (minimum > maximum) minimum = maximum;
                Value = this.value;
                Invalidate();
            }
        }
        /// <summary>Kept inside Minimum..Maximum.</summary>
        public double Value
        {
            get { return value; }
            set
            {
                double v = Math.Max(minimum, Math.Min(maximum, value));
                if (v != this.value)
                {
                    this.value = v;
                    Invalidate();
                    if (ValueChanged != null) ValueChanged(this, EventArgs.Empty);
                }
            }
        }
        /// <summary>Step of the arrow keys and the wheel; without SmoothScrolling, the grid the mouse snaps to.</summary>
        public double SmallChange { get; set; } = 1;
        /// <summary>Step of PageUp/PageDown and of a click on the track beside the button.</summary>
        public double LargeChange { get; set; } = 5;
        public bool SmoothScrolling { get; set; }
        #endregion

        #region Appearance
        public Orientation Orientation { get { return orientation; } set { orientation = value; Invalidate(); } }
        public bool IsActive { get { return isActive; } set { isActive = value; Invalidate(); } }
        public Color ActiveBackColor { get { return activeBackColor; } set { activeBackColor = value; Invalidate(); } }
        public new Bitmap BackgroundImage { get { return backgroundImage; } set { backgroundImage = value; Invalidate(); } }
        public Color ButtonAccentColor { get { return buttonAccentColor; } set { buttonAccentColor = value; Invalidate(); } }
        public Color ButtonBorderColor { get { return buttonBorderColor; } set { buttonBorderColor = value; Invalidate(); } }
        public Color ButtonColor { get { return buttonColor; } set { buttonColor = value; Invalidate(); } }
        public uint ButtonCornerRadius { get { return buttonCornerRadius; } set { buttonCornerRadius = value; Invalidate(); } }
        public Size ButtonSize { get { return buttonSize; } set { buttonSize = value; Invalidate(); } }
        public ButtonType ButtonStyle { get { return buttonStyle; } set { buttonStyle = value; Invalidate(); } }
        public Size MaxSize { get { return MaximumSize; } set { MaximumSize = value; } }
        public Size MinSize { get { return MinimumSize; } set { MinimumSize = value; } }
        public bool ShowButtonOnHover { get { return showButtonOnHover; } set { showButtonOnHover = value; Invalidate(); } }
        public FlyOutStyle SliderFlyOut { get { return sliderFlyOut; } set { sliderFlyOut = value; Invalidate(); } }
        public Color TickColor { get { return tickColor; } set { tickColor = value; Invalidate(); } }
        public int TickFrequency { get { return tickFrequency; } set { tickFrequency = value; Invalidate(); } }
        public TickStyle TickStyle { get { return tickStyle; } set { tickStyle = value; Invalidate(); } }
        public TickMode TickType { get { return tickType; } set { tickType = value; Invalidate(); } }
        public Color TrackBorderColor { get { return trackBorderColor; } set { trackBorderColor = value; Invalidate(); } }
        public int TrackDepth { get { return trackDepth; } set { trackDepth = value; Invalidate(); } }
        public Color TrackFillColor { get { return trackFillColor; } set { trackFillColor = value; Invalidate(); } }
        public Color TrackProgressColor { get { return trackProgressColor; } set { trackProgressColor = value; Invalidate(); } }
        public bool TrackShadow { get { return trackShadow; } set { trackShadow = value; Invalidate(); } }
        public Color TrackShadowColor { get { return trackShadowColor; } set { trackShadowColor = value; Invalidate(); } }
        public TrackType TrackStyle { get { return trackStyle; } set { trackStyle = value; Invalidate(); } }
        #endregion

        #region Geometry
        bool Vertical { get { return orientation == Orientation.Vertical; } }
        // Button length along the track, and the usable length its centre travels.
        int Half { get { return (Vertical ? buttonSize.Height : buttonSize.Width) / 2; } }
        int Travel { get { return Math.Max(1, (Vertical ? Height : Width) - 2 * Half); } }

        /// <summary>Pixel along the track (x, or y when vertical) of a value.</summary>
        int PosOf(double v)
        {
            double frac = maximum > minimum ? (v - minimum) / (maximum - minimum) : 0;
            int p = (int)Math.Round(frac * Travel);
            return Vertical ? Height - Half - p : Half + p;
        }

        double ValueAt(Point pt)
        {
            double frac = Vertical ? (double)(Height - Half - pt.Y) / Travel : (double)(pt.X - Half) / Travel;
            double v = minimum + Math.Max(0, Math.Min(1, frac)) * (maximum - minimum);
            if (!SmoothScrolling && SmallChange > 0)
                v = minimum + Math.Round((v - minimum) / SmallChange) * SmallChange;
            return v;
        }

        Rectangle ButtonRect()
        {
            int p = PosOf(value);
            return Vertical
                ? new Rectangle((Width - buttonSize.Width) / 2, p - buttonSize.Height / 2, buttonSize.Width, buttonSize.Height)
                : new Rectangle(p - buttonSize.Width / 2, (Height - buttonSize.Height) / 2, buttonSize.Width, buttonSize.Height);
        }

        Rectangle Span(int from, int to)
        {
            int a = Math.Min(from, to), len = Math.Abs(to - from);
            return Vertical ? new Rectangle((Width - trackDepth) / 2, a, trackDepth, len)
                            : new Rectangle(a, (Height - trackDepth) / 2, len, trackDepth);
        }
        #endregion

        #region Mouse and keys
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left) return;
            Focus();
            if (ButtonRect().Contains(e.Location))
                dragging = true;
            else
            {
                // A click beside the button steps by LargeChange towards the point.
                double target = ValueAt(e.Location);
                Value = target > value ? Math.Min(value + LargeChange, target) : Math.Max(value - LargeChange, target);
            }
            Invalidate();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (dragging) Value = ValueAt(e.Location);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            dragging = false;
            // A drag that ends outside gets no MouseLeave.
            hover = ClientRectangle.Contains(e.Location);
            Invalidate();
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            Value += Math.Sign(e.Delta) * Math.Max(1, Math.Abs(e.Delta) / 120) * SmallChange;
        }

        protected override void OnMouseEnter(EventArgs e) { base.OnMouseEnter(e); hover = true; Invalidate(); }
        protected override void OnMouseLeave(EventArgs e) { base.OnMouseLeave(e); hover = false; Invalidate(); }
        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); Invalidate(); }
        protected override void OnLostFocus(EventArgs e) { base.OnLostFocus(e); Invalidate(); }

        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Up: case Keys.Down: case Keys.Left: case Keys.Right: case Keys.PageUp: case Keys.PageDown:
                    return true;
            }
            return base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            switch (e.KeyCode)
            {
                case Keys.Up: case Keys.Right: Value += SmallChange; break;
                case Keys.Down: case Keys.Left: Value -= SmallChange; break;
                case Keys.PageUp: Value += LargeChange; break;
                case Keys.PageDown: Value -= LargeChange; break;
                default: return;
            }
            e.Handled = true;
        }
        #endregion

        #region Drawing
        static GraphicsPath RoundRect(Rectangle r, int radius)
        {
            var path = new GraphicsPath();
            int d = Math.Max(1, Math.Min(2 * radius, Math.Min(r.Width, r.Height)));
            path.AddArc(r.X, r.Y, d, d, 180, 90);
            path.AddArc(r.Right - d, r.Y, d, d, 270, 90);
            path.AddArc(r.Right - d, r.Bottom - d, d, d, 0, 90);
            path.AddArc(r.X, r.Bottom - d, d, d, 90, 90);
            path.CloseFigure();
            return path;
        }

        GraphicsPath TrackPath(Rectangle r)
        {
            if (trackStyle == TrackType.Round || trackStyle == TrackType.Normal || trackStyle == TrackType.STANDARD)
                return RoundRect(r, trackDepth / 2);
            var path = new GraphicsPath();
            path.AddRectangle(r);
            return path;
        }

        GraphicsPath ButtonPath(Rectangle r)
        {
            var path = new GraphicsPath();
            switch (buttonStyle)
            {
                case ButtonType.Circle: case ButtonType.Circle3DFlat: case ButtonType.ArrowEllipse:
                    path.AddEllipse(r);
                    break;
                case ButtonType.RoundedRectangle:
                    return RoundRect(r, (int)buttonCornerRadius);
                case ButtonType.ArrowTriangle:
                    // Points across the track: down when horizontal, right when vertical.
                    path.AddPolygon(Vertical
                        ? new[] { new Point(r.Left, r.Top), new Point(r.Right, r.Top + r.Height / 2), new Point(r.Left, r.Bottom) }
                        : new[] { new Point(r.Left, r.Top), new Point(r.Right, r.Top), new Point(r.Left + r.Width / 2, r.Bottom) });
                    break;
                default:
                    path.AddRectangle(r);
                    break;
            }
            return path;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            if (isActive)
                using (var b = new SolidBrush(activeBackColor)) g.FillRectangle(b, ClientRectangle);
            if (backgroundImage != null)
                g.DrawImage(backgroundImage, ClientRectangle);

            int lo = PosOf(minimum), hi = PosOf(maximum), at = PosOf(value);
            Rectangle track = Span(lo, hi);
            if (trackShadow)
                using (var pen = new Pen(trackShadowColor))
                using (var path = TrackPath(new Rectangle(track.X + 1, track.Y + 1, track.Width, track.Height)))
                    g.DrawPath(pen, path);
            using (var path = TrackPath(track))
            {
                using (var b = new SolidBrush(trackFillColor)) g.FillPath(b, path);
                using (var b = new SolidBrush(Enabled ? trackProgressColor : Color.Gray))
                using (var prog = TrackPath(Span(lo, at)))
                    g.FillPath(b, prog);
                using (var pen = new Pen(trackBorderColor)) g.DrawPath(pen, path);
            }
            DrawTicks(g, lo, hi);

            Rectangle btn = ButtonRect();
            if (!showButtonOnHover || hover || Focused || dragging)
            {
                using (var path = ButtonPath(btn))
                using (var b = new LinearGradientBrush(new Rectangle(btn.X, btn.Y, Math.Max(1, btn.Width), Math.Max(1, btn.Height)),
                    Enabled ? buttonAccentColor : Color.LightGray, Enabled ? buttonColor : Color.Gray, LinearGradientMode.Vertical))
                using (var pen = new Pen(buttonBorderColor))
                {
                    g.FillPath(b, path);
                    g.DrawPath(pen, path);
                }
                if (buttonStyle == ButtonType.Double)
                    using (var pen = new Pen(buttonBorderColor))
                        if (Vertical) g.DrawLine(pen, btn.Left, btn.Top + btn.Height / 2, btn.Right, btn.Top + btn.Height / 2);
                        else g.DrawLine(pen, btn.Left + btn.Width / 2, btn.Top, btn.Left + btn.Width / 2, btn.Bottom);
            }

            // The fly-out shows the value while the mouse is over the slider or drags it.
            if ((sliderFlyOut == FlyOutStyle.ButtonToolTip || sliderFlyOut == FlyOutStyle.Left) && (hover || dragging))
            {
                string text = value.ToString("0.##");
                SizeF sz = g.MeasureString(text, Font);
                PointF p = sliderFlyOut == FlyOutStyle.Left
                    ? new PointF(0, Vertical ? btn.Top + (btn.Height - sz.Height) / 2 : (Height - sz.Height) / 2)
                    : Vertical ? new PointF(btn.Right, btn.Top + (btn.Height - sz.Height) / 2)
                    : new PointF(btn.Right + sz.Width > Width ? btn.Left - sz.Width : btn.Right, (Height - sz.Height) / 2);
                using (var b = new SolidBrush(ForeColor)) g.DrawString(text, Font, b, p);
            }
        }

        void DrawTicks(Graphics g, int lo, int hi)
        {
            if (tickStyle == TickStyle.None || tickType == TickMode.NoTicks || tickType == TickMode.None || tickFrequency <= 0)
                return;
            // More ticks than half the pixels would only paint a solid bar.
            if ((maximum - minimum) / tickFrequency > Math.Abs(hi - lo) / 2) return;
            int across = Vertical ? buttonSize.Width : buttonSize.Height;
            int near = ((Vertical ? Width : Height) - across) / 2 - 2, far = near + across + 4, len = 4;
            using (var pen = new Pen(tickColor))
                for (double v = minimum; v <= maximum + 1e-9; v += tickFrequency)
                {
                    int p = PosOf(v);
                    if (tickStyle != TickStyle.BottomRight)
                        if (Vertical) g.DrawLine(pen, near - len, p, near, p); else g.DrawLine(pen, p, near - len, p, near);
                    if (tickStyle != TickStyle.TopLeft)
                        if (Vertical) g.DrawLine(pen, far, p, far + len, p); else g.DrawLine(pen, p, far, p, far + len);
                }
        }
        #endregion
    }
}
