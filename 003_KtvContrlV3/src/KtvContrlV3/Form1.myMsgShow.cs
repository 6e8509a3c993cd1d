/*
 * A topmost notice that shows one centred line and returns to the caller at once, closing itself
 * when its timer first ticks after the given seconds.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace KtvContrlV3
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// 提示窗口: 显示一行文字, 不阻塞调用者, 到时自动关闭
        /// </summary>
        public class myMsgShow : Form
        {
            private System.Windows.Forms.Label labelMsg;
            private System.Windows.Forms.Timer closeTimer;

            public myMsgShow(string msg, int seconds)
            {
                InitializeComponent();
                labelMsg.Text = msg;
                // seconds must be at least 1: Timer.Interval rejects values below 1 with an
                // exception.
                closeTimer.Interval = seconds * 1000;
                closeTimer.Start();
                // Show rather than ShowDialog, so the constructor returns while the notice stays
                // open.
                Show();
            }

            private void closeTimer_Tick(object sender, EventArgs e)
            {
                // Stopping first keeps the timer from ticking again while the form closes.
                closeTimer.Stop();
                Close();
            }

            protected override void Dispose(bool disposing)
            {
                if (disposing)
                {
                    // The timer is created without a container, so it is disposed here by hand.
                    closeTimer.Dispose();
                }
                base.Dispose(disposing);
            }

            private void InitializeComponent()
            {
                this.labelMsg = new System.Windows.Forms.Label();
                this.closeTimer = new System.Windows.Forms.Timer();
                this.SuspendLayout();
                // 
                // labelMsg
                // 
                this.labelMsg.Dock = System.Windows.Forms.DockStyle.Fill;
                this.labelMsg.Font = new System.Drawing.Font(SystemFonts.DefaultFont.FontFamily, 11F);
                this.labelMsg.Name = "labelMsg";
                this.labelMsg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                // 
                // closeTimer
                // 
                this.closeTimer.Tick += new System.EventHandler(this.closeTimer_Tick);
                // 
                // myMsgShow
                // 
                this.ClientSize = new System.Drawing.Size(360, 80);
                this.Controls.Add(this.labelMsg);
                this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
                this.Name = "myMsgShow";
                this.ShowInTaskbar = false;
                this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                this.TopMost = true;
                this.ResumeLayout(false);
            }
        }
    }
}
