/*
 * A modal dialog that edits the power-on limit switch and count, starts from the values passed in,
 * and uses English captions when Form1.bLanguageEN is set; OK copies the edits into static fields
 * on Form1.
 */
using System;
using System.Windows.Forms;

namespace KtvContrlV3
{
    /// <summary>
    /// 开机限制: 限制开关和开机次数, 确定后放在 Form1.newLimitOn 和 Form1.newLimitTimes
    /// </summary>
    public partial class limit : Form
    {
        public limit(bool on, ushort times)
        {
            InitializeComponent();
            checkLimitOn.Checked = on;
            // Any ushort fits, since numLimitTimes runs from 0 to 65535.
            numLimitTimes.Value = times;
            if (Form1.bLanguageEN)
            {
                Text = "Power-on limit";
                checkLimitOn.Text = "Limit the number of power-ons";
                labelTimes.Text = "Power-on times:";
                buttonCancel.Text = "Cancel";
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Only OK writes these fields; Cancel leaves them as they were, so the caller finds
            // new values there only after DialogResult.OK.
            Form1.newLimitOn = checkLimitOn.Checked;
            // The cast cannot overflow because the control's range is 0..65535.
            Form1.newLimitTimes = (ushort)numLimitTimes.Value;
        }

        #region Windows 窗体设计器生成的代码
        private System.Windows.Forms.CheckBox checkLimitOn;
        private System.Windows.Forms.Label labelTimes;
        private System.Windows.Forms.NumericUpDown numLimitTimes;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;

        private void InitializeComponent()
        {
            this.checkLimitOn = new System.Windows.Forms.CheckBox();
            this.labelTimes = new System.Windows.Forms.Label();
            this.numLimitTimes = new System.Windows.Forms.NumericUpDown();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numLimitTimes)).BeginInit();
            this.SuspendLayout();
            // 
            // checkLimitOn
            // 
            this.checkLimitOn.Location = new System.Drawing.Point(12, 12);
            this.checkLimitOn.Name = "checkLimitOn";
            this.checkLimitOn.Size = new System.Drawing.Size(286, 24);
            this.checkLimitOn.TabIndex = 0;
            this.checkLimitOn.Text = "开机次数限制";
            // 
            // labelTimes
            // 
            this.labelTimes.Location = new System.Drawing.Point(12, 47);
            this.labelTimes.Name = "labelTimes";
            this.labelTimes.Size = new System.Drawing.Size(120, 20);
            this.labelTimes.Text = "开机次数:";
            // 
            // numLimitTimes
            // 
            this.numLimitTimes.Location = new System.Drawing.Point(138, 44);
            this.numLimitTimes.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.numLimitTimes.Name = "numLimitTimes";
            this.numLimitTimes.Size = new System.Drawing.Size(160, 21);
            this.numLimitTimes.TabIndex = 1;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(138, 80);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 25);
            this.buttonOK.TabIndex = 2;
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(223, 80);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 25);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "取消";
            // 
            // limit
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(312, 117);
            this.Controls.Add(this.checkLimitOn);
            this.Controls.Add(this.labelTimes);
            this.Controls.Add(this.numLimitTimes);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "limit";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "开机限制";
            ((System.ComponentModel.ISupportInitialize)(this.numLimitTimes)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
