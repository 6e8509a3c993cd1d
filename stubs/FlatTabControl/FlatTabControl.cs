// Stand-in for the outside FlatTabControl library (a flat-drawn TabControl), which no package
// registry serves. Only what the KTV window sets is here: the colour behind the tabs
// (myBackColor) and the colour of the tab texts (PageTextColor).
using System.Drawing;
using System.Windows.Forms;

namespace FlatTabControl
{
    public class FlatTabControl : TabControl
    {
        private Color backColor = SystemColors.Control;
        private Color pageTextColor = SystemColors.ControlText;

        public FlatTabControl()
        {
            DrawMode = TabDrawMode.OwnerDrawFixed;
        }

        /// <summary>
        /// 标签的底色
        /// </summary>
        public Color myBackColor
        {
            get { return backColor; }
            set { backColor = value; Invalidate(); }
        }

        /// <summary>
        /// 标签文字的颜色
        /// </summary>
        public Color PageTextColor
        {
            get { return pageTextColor; }
            set { pageTextColor = value; Invalidate(); }
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            Rectangle rc = GetTabRect(e.Index);
            bool selected = e.Index == SelectedIndex;
            using (Brush back = new SolidBrush(selected ? backColor : ControlPaint.Dark(backColor, 0.05f)))
            {
                e.Graphics.FillRectangle(back, rc);
            }
            TextRenderer.DrawText(e.Graphics, TabPages[e.Index].Text, Font, rc,
                selected ? pageTextColor : ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            base.OnDrawItem(e);
        }
    }
}
