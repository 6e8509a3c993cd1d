namespace MyEQ
{
    partial class myEQ
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary> 
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.NumericUpDown numG;
        private MyMediaSlider.MyMediaSlider slider;
        private System.Windows.Forms.NumericUpDown numF;
        private System.Windows.Forms.NumericUpDown numQ;
        private System.Windows.Forms.ComboBox cmbType;
        private System.Windows.Forms.CheckBox checkBypass;
        private System.Windows.Forms.BindingSource myEQBindingSource;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.numG = new System.Windows.Forms.NumericUpDown();
            this.numF = new System.Windows.Forms.NumericUpDown();
            this.numQ = new System.Windows.Forms.NumericUpDown();
            this.cmbType = new System.Windows.Forms.ComboBox();
            this.myEQBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.checkBypass = new System.Windows.Forms.CheckBox();
            this.slider = new MyMediaSlider.MyMediaSlider();
            ((System.ComponentModel.ISupportInitialize)(this.numG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numQ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.myEQBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // numG
            // 
            this.numG.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.numG.BackColor = System.Drawing.SystemColors.Window;
            this.numG.DecimalPlaces = 1;
            this.numG.Font = new System.Drawing.Font("Segoe UI Symbol", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numG.Location = new System.Drawing.Point(0, 2);
            this.numG.Margin = new System.Windows.Forms.Padding(0);
            this.numG.Maximum = new decimal(new int[] {
            120,
            0,
            0,
            0});
            this.numG.MaximumSize = new System.Drawing.Size(58, 0);
            this.numG.Minimum = new decimal(new int[] {
            120,
            0,
            0,
            -2147483648});
            this.numG.Name = "numG";
            this.numG.Size = new System.Drawing.Size(55, 23);
            this.numG.TabIndex = 0;
            this.numG.ValueChanged += new System.EventHandler(this.numG_ValueChanged);
            this.numG.Click += new System.EventHandler(this.myEQ_Click);
            // 
            // numF
            // 
            this.numF.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.numF.Font = new System.Drawing.Font("Segoe UI Symbol", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numF.Location = new System.Drawing.Point(0, 132);
            this.numF.Margin = new System.Windows.Forms.Padding(0);
            this.numF.Maximum = new decimal(new int[] {
            22000,
            0,
            0,
            0});
            this.numF.MaximumSize = new System.Drawing.Size(58, 0);
            this.numF.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numF.Name = "numF";
            this.numF.Size = new System.Drawing.Size(55, 23);
            this.numF.TabIndex = 0;
            this.numF.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numF.ValueChanged += new System.EventHandler(this.numF_ValueChanged);
            this.numF.Click += new System.EventHandler(this.myEQ_Click);
            // 
            // numQ
            // 
            this.numQ.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.numQ.DecimalPlaces = 2;
            this.numQ.Font = new System.Drawing.Font("Segoe UI Symbol", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numQ.Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.numQ.Location = new System.Drawing.Point(0, 158);
            this.numQ.Margin = new System.Windows.Forms.Padding(0);
            this.numQ.Maximum = new decimal(new int[] {
            63,
            0,
            0,
            0});
            this.numQ.MaximumSize = new System.Drawing.Size(58, 0);
            this.numQ.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.numQ.Name = "numQ";
            this.numQ.Size = new System.Drawing.Size(55, 23);
            this.numQ.TabIndex = 0;
            this.numQ.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numQ.ValueChanged += new System.EventHandler(this.numQ_ValueChanged);
            this.numQ.Click += new System.EventHandler(this.myEQ_Click);
            // 
            // cmbType
            // 
            this.cmbType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbType.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.myEQBindingSource, "EqType", true));
            this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType.Font = new System.Drawing.Font("Segoe UI Symbol", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbType.FormattingEnabled = true;
            this.cmbType.Items.AddRange(new object[] {
            "Peak",
            "LS",
            "HS",
            "LPF",
            "HPF"});
            this.cmbType.Location = new System.Drawing.Point(1, 185);
            this.cmbType.Margin = new System.Windows.Forms.Padding(0);
            this.cmbType.MaximumSize = new System.Drawing.Size(58, 0);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new System.Drawing.Size(51, 23);
            this.cmbType.TabIndex = 2;
            this.cmbType.SelectedIndexChanged += new System.EventHandler(this.cmbType_SelectedIndexChanged);
            this.cmbType.Click += new System.EventHandler(this.myEQ_Click);
            // 
            // myEQBindingSource
            // 
            this.myEQBindingSource.DataSource = typeof(MyEQ.myEQ);
            // 
            // checkBypass
            // 
            this.checkBypass.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBypass.AutoSize = true;
            this.checkBypass.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.myEQBindingSource, "Bypass", true));
            this.checkBypass.Font = new System.Drawing.Font("Segoe UI Symbol", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBypass.Location = new System.Drawing.Point(12, 213);
            this.checkBypass.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkBypass.Name = "checkBypass";
            this.checkBypass.Size = new System.Drawing.Size(32, 19);
            this.checkBypass.TabIndex = 3;
            this.checkBypass.Text = "1";
            this.checkBypass.UseVisualStyleBackColor = true;
            this.checkBypass.CheckedChanged += new System.EventHandler(this.checkBypass_CheckedChanged);
            this.checkBypass.Click += new System.EventHandler(this.myEQ_Click);
            // 
            // slider
            // 
            this.slider.ActiveBackColor = System.Drawing.Color.Tomato;
            this.slider.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.slider.BackgroundImage = null;
            this.slider.ButtonAccentColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.slider.ButtonBorderColor = System.Drawing.Color.Black;
            this.slider.ButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.slider.ButtonCornerRadius = ((uint)(4u));
            this.slider.ButtonSize = new System.Drawing.Size(20, 15);
            this.slider.ButtonStyle = MyMediaSlider.MyMediaSlider.ButtonType.Circle3DFlat;
            this.slider.Font = new System.Drawing.Font("Segoe UI Symbol", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.slider.IsActive = false;
            this.slider.LargeChange = 1D;
            this.slider.Location = new System.Drawing.Point(1, 25);
            this.slider.Margin = new System.Windows.Forms.Padding(0);
            this.slider.Maximum = 120D;
            this.slider.MaxSize = new System.Drawing.Size(0, 0);
            this.slider.Minimum = -120D;
            this.slider.MinSize = new System.Drawing.Size(0, 0);
            this.slider.Name = "slider";
            this.slider.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.slider.ShowButtonOnHover = false;
            this.slider.Size = new System.Drawing.Size(50, 107);
            this.slider.SliderFlyOut = MyMediaSlider.MyMediaSlider.FlyOutStyle.Left;
            this.slider.SmallChange = 1D;
            this.slider.SmoothScrolling = false;
            this.slider.TabIndex = 1;
            this.slider.TickColor = System.Drawing.Color.White;
            this.slider.TickFrequency = 20;
            this.slider.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            this.slider.TickType = MyMediaSlider.MyMediaSlider.TickMode.TickOutside;
            this.slider.TrackBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.slider.TrackDepth = 5;
            this.slider.TrackFillColor = System.Drawing.Color.Transparent;
            this.slider.TrackProgressColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(101)))), ((int)(((byte)(188)))));
            this.slider.TrackShadow = true;
            this.slider.TrackShadowColor = System.Drawing.Color.Silver;
            this.slider.TrackStyle = MyMediaSlider.MyMediaSlider.TrackType.SingleFill;
            this.slider.Value = 0D;
            this.slider.ValueChanged += new MyMediaSlider.MyMediaSlider.ValueChangedDelegate(this.slider_ValueChanged);
            this.slider.Click += new System.EventHandler(this.myEQ_Click);
            // 
            // myEQ
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DarkGray;
            this.Controls.Add(this.checkBypass);
            this.Controls.Add(this.cmbType);
            this.Controls.Add(this.slider);
            this.Controls.Add(this.numQ);
            this.Controls.Add(this.numF);
            this.Controls.Add(this.numG);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Segoe UI Symbol", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.MaximumSize = new System.Drawing.Size(62, 290);
            this.Name = "myEQ";
            this.Size = new System.Drawing.Size(55, 235);
            this.Click += new System.EventHandler(this.myEQ_Click);
            ((System.ComponentModel.ISupportInitialize)(this.numG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numQ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.myEQBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
