/*
 * A fixed dialog with one status line and a progress bar, captioned in English or Chinese from
 * Form1.bLanguageEN, that a caller updates step by step while connecting.
 */
using System;
using System.Windows.Forms;

namespace KtvContrlV3
{
    /// <summary>
    /// 联机窗口: 显示联机步骤和进度
    /// </summary>
    public partial class Form2 : Form
    {
        public Form2()
        {
            InitializeComponent();
            Text = Form1.bLanguageEN ? "Connect" : "联机";
        }

        /// <summary>
        /// 显示当前联机步骤
        /// </summary>
        public void displayConnectStatus(string status)
        {
            labelStatus.Text = status;
            // Refresh repaints the label at once, so the new step shows even while the caller
            // keeps the UI thread busy.
            labelStatus.Refresh();
        }

        /// <summary>
        /// 设置进度条的值 (超出最大值时显示满)
        /// </summary>
        public void setProgressBarValue(int value)
        {
            // Only the top is clamped: a value above Maximum shows a full bar, while a value below
            // Minimum is still rejected by the ProgressBar.
            progressBarConnect.Value = Math.Min(value, progressBarConnect.Maximum);
        }

        /// <summary>
        /// 设置进度条的最大值和值
        /// </summary>
        public void setProgressBarValue(int value, int maximum)
        {
            // Maximum is set first so the value is clamped against the new maximum; (12, 10) shows
            // a full bar.
            progressBarConnect.Maximum = maximum;
            setProgressBarValue(value);
        }

        #region Windows 窗体设计器生成的代码
        private System.Windows.Forms.Label labelStatus;
        private System.Windows.Forms.ProgressBar progressBarConnect;

        private void InitializeComponent()
        {
            this.labelStatus = new System.Windows.Forms.Label();
            this.progressBarConnect = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // labelStatus
            // 
            this.labelStatus.Location = new System.Drawing.Point(12, 12);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(376, 24);
            this.labelStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // progressBarConnect
            // 
            this.progressBarConnect.Location = new System.Drawing.Point(12, 44);
            this.progressBarConnect.Name = "progressBarConnect";
            this.progressBarConnect.Size = new System.Drawing.Size(376, 22);
            // 
            // Form2
            // 
            this.ClientSize = new System.Drawing.Size(400, 80);
            this.Controls.Add(this.labelStatus);
            this.Controls.Add(this.progressBarConnect);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form2";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }
        #endregion
    }
}
