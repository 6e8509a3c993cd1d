using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace KtvContrlV3
{
    /// <summary>
    /// 选择模式: 读入 .mod 文件后, 勾选要取哪些模式 (Form1.selModes[i]),
    /// 以及每个模式从文件的哪个模式取 (Form1.srcSelModes[i], 默认同号)
    /// </summary>
    public partial class selModes : Form
    {
        private const int MODE_NUM = 11;

        public selModes()
        {
            InitializeComponent();
            // 模式名称和主窗口的模式下拉框相同
            ComponentResourceManager res = new ComponentResourceManager(typeof(Form1));
            string[] modeNames = new string[MODE_NUM];
            for (int i = 0; i < MODE_NUM; i++)
            {
                modeNames[i] = res.GetString("comboCurrentMode.Items" + (i == 0 ? "" : i.ToString()));
            }
            for (int i = 0; i < MODE_NUM; i++)
            {
                checkModes[i].Text = modeNames[i];
                checkModes[i].Checked = true;
                comboSrcModes[i].Items.AddRange(modeNames);
                comboSrcModes[i].SelectedIndex = i;
            }
            if (Form1.bLanguageEN)
            {
                Text = "Select modes";
                labelMode.Text = "Mode";
                labelSrcMode.Text = "From the file's mode";
                buttonCancel.Text = "Cancel";
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < MODE_NUM; i++)
            {
                Form1.selModes[i] = checkModes[i].Checked;
                Form1.srcSelModes[i] = comboSrcModes[i].SelectedIndex;
            }
        }

        #region Windows 窗体设计器生成的代码
        private System.Windows.Forms.Label labelMode;
        private System.Windows.Forms.Label labelSrcMode;
        private System.Windows.Forms.CheckBox[] checkModes;
        private System.Windows.Forms.ComboBox[] comboSrcModes;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;

        private void InitializeComponent()
        {
            this.labelMode = new System.Windows.Forms.Label();
            this.labelSrcMode = new System.Windows.Forms.Label();
            this.checkModes = new System.Windows.Forms.CheckBox[MODE_NUM];
            this.comboSrcModes = new System.Windows.Forms.ComboBox[MODE_NUM];
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelMode
            // 
            this.labelMode.Location = new System.Drawing.Point(12, 9);
            this.labelMode.Name = "labelMode";
            this.labelMode.Size = new System.Drawing.Size(150, 20);
            this.labelMode.Text = "模式";
            // 
            // labelSrcMode
            // 
            this.labelSrcMode.Location = new System.Drawing.Point(168, 9);
            this.labelSrcMode.Name = "labelSrcMode";
            this.labelSrcMode.Size = new System.Drawing.Size(150, 20);
            this.labelSrcMode.Text = "取自文件的模式";
            // 
            // checkModes, comboSrcModes
            // 
            for (int i = 0; i < MODE_NUM; i++)
            {
                this.checkModes[i] = new System.Windows.Forms.CheckBox();
                this.checkModes[i].Location = new System.Drawing.Point(12, 32 + 28 * i);
                this.checkModes[i].Name = "checkMode" + i;
                this.checkModes[i].Size = new System.Drawing.Size(150, 24);
                this.checkModes[i].TabIndex = 2 * i;
                this.comboSrcModes[i] = new System.Windows.Forms.ComboBox();
                this.comboSrcModes[i].DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.comboSrcModes[i].Location = new System.Drawing.Point(168, 33 + 28 * i);
                this.comboSrcModes[i].Name = "comboSrcMode" + i;
                this.comboSrcModes[i].Size = new System.Drawing.Size(150, 21);
                this.comboSrcModes[i].TabIndex = 2 * i + 1;
                this.Controls.Add(this.checkModes[i]);
                this.Controls.Add(this.comboSrcModes[i]);
            }
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(162, 30 + 28 * MODE_NUM);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 25);
            this.buttonOK.TabIndex = 2 * MODE_NUM;
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(243, 30 + 28 * MODE_NUM);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 25);
            this.buttonCancel.TabIndex = 2 * MODE_NUM + 1;
            this.buttonCancel.Text = "取消";
            // 
            // selModes
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(330, 67 + 28 * MODE_NUM);
            this.Controls.Add(this.labelMode);
            this.Controls.Add(this.labelSrcMode);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "selModes";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "选择模式";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
