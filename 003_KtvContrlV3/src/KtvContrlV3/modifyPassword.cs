using System;
using System.Windows.Forms;

namespace KtvContrlV3
{
    /// <summary>
    /// 修改密码: 新密码输入两次, 两次相同且不为空才能确定, 确定后放在 Form1.newPassword
    /// </summary>
    public partial class modifyPassword : Form
    {
        public modifyPassword()
        {
            InitializeComponent();
            if (Form1.bLanguageEN)
            {
                Text = "Modify password";
                labelNew.Text = "New password:";
                labelConfirm.Text = "Confirm password:";
                buttonCancel.Text = "Cancel";
            }
        }

        private void textPassword_TextChanged(object sender, EventArgs e)
        {
            buttonOK.Enabled = textNewPassword.Text != "" && textNewPassword.Text == textConfirmPassword.Text;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            Form1.newPassword = textNewPassword.Text;
        }

        #region Windows 窗体设计器生成的代码
        private System.Windows.Forms.Label labelNew;
        private System.Windows.Forms.Label labelConfirm;
        private System.Windows.Forms.TextBox textNewPassword;
        private System.Windows.Forms.TextBox textConfirmPassword;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;

        private void InitializeComponent()
        {
            this.labelNew = new System.Windows.Forms.Label();
            this.labelConfirm = new System.Windows.Forms.Label();
            this.textNewPassword = new System.Windows.Forms.TextBox();
            this.textConfirmPassword = new System.Windows.Forms.TextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelNew
            // 
            this.labelNew.Location = new System.Drawing.Point(12, 15);
            this.labelNew.Name = "labelNew";
            this.labelNew.Size = new System.Drawing.Size(120, 20);
            this.labelNew.Text = "新密码:";
            // 
            // labelConfirm
            // 
            this.labelConfirm.Location = new System.Drawing.Point(12, 47);
            this.labelConfirm.Name = "labelConfirm";
            this.labelConfirm.Size = new System.Drawing.Size(120, 20);
            this.labelConfirm.Text = "确认新密码:";
            // 
            // textNewPassword
            // 
            this.textNewPassword.Location = new System.Drawing.Point(138, 12);
            this.textNewPassword.Name = "textNewPassword";
            this.textNewPassword.PasswordChar = '*';
            this.textNewPassword.Size = new System.Drawing.Size(160, 21);
            this.textNewPassword.TabIndex = 0;
            this.textNewPassword.TextChanged += new System.EventHandler(this.textPassword_TextChanged);
            // 
            // textConfirmPassword
            // 
            this.textConfirmPassword.Location = new System.Drawing.Point(138, 44);
            this.textConfirmPassword.Name = "textConfirmPassword";
            this.textConfirmPassword.PasswordChar = '*';
            this.textConfirmPassword.Size = new System.Drawing.Size(160, 21);
            this.textConfirmPassword.TabIndex = 1;
            this.textConfirmPassword.TextChanged += new System.EventHandler(this.textPassword_TextChanged);
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Enabled = false;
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
            // modifyPassword
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(312, 117);
            this.Controls.Add(this.labelNew);
            this.Controls.Add(this.labelConfirm);
            this.Controls.Add(this.textNewPassword);
            this.Controls.Add(this.textConfirmPassword);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "modifyPassword";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "修改密码";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
