namespace MG400.小界面
{
    partial class MacroType
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.picImage = new System.Windows.Forms.PictureBox();
            this.labMSG = new System.Windows.Forms.Label();
            this.qq1 = new Common.QQRadioButton();
            this.qq2 = new Common.QQRadioButton();
            this.qq3 = new Common.QQRadioButton();
            this.qq4 = new Common.QQRadioButton();
            this.btnOk = new Common.ImageButton();
            this.btnCanel = new Common.ImageButton();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtTime = new System.Windows.Forms.Label();
            this.imageButton11 = new Common.ImageButton();
            this.imageButton6 = new Common.ImageButton();
            ((System.ComponentModel.ISupportInitialize)(this.picImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCanel)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageButton11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageButton6)).BeginInit();
            this.SuspendLayout();
            // 
            // picImage
            // 
            this.picImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picImage.Image = global::MG400.Properties.Resources.BRIVERIA_GT200_巨集模;
            this.picImage.Location = new System.Drawing.Point(0, 0);
            this.picImage.Name = "picImage";
            this.picImage.Size = new System.Drawing.Size(473, 237);
            this.picImage.TabIndex = 0;
            this.picImage.TabStop = false;
            this.picImage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picImage_MouseDown);
            // 
            // labMSG
            // 
            this.labMSG.BackColor = System.Drawing.Color.Transparent;
            this.labMSG.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labMSG.ForeColor = System.Drawing.Color.White;
            this.labMSG.Location = new System.Drawing.Point(12, 9);
            this.labMSG.Name = "labMSG";
            this.labMSG.Size = new System.Drawing.Size(127, 17);
            this.labMSG.TabIndex = 1;
            this.labMSG.Text = "宏指令运行模式";
            this.labMSG.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // qq1
            // 
            this.qq1.BackColor = System.Drawing.Color.Transparent;
            this.qq1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.qq1.ForeColor = System.Drawing.Color.White;
            this.qq1.Location = new System.Drawing.Point(44, 48);
            this.qq1.Name = "qq1";
            this.qq1.Size = new System.Drawing.Size(424, 24);
            this.qq1.TabIndex = 2;
            this.qq1.TabStop = true;
            this.qq1.Tag = "0";
            this.qq1.Text = "每点击一次执行一次";
            this.qq1.UseVisualStyleBackColor = false;
            // 
            // qq2
            // 
            this.qq2.BackColor = System.Drawing.Color.Transparent;
            this.qq2.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.qq2.ForeColor = System.Drawing.Color.White;
            this.qq2.Location = new System.Drawing.Point(44, 83);
            this.qq2.Name = "qq2";
            this.qq2.Size = new System.Drawing.Size(424, 21);
            this.qq2.TabIndex = 3;
            this.qq2.TabStop = true;
            this.qq2.Tag = "1";
            this.qq2.Text = "点击一次自动重复执行，再次点击停止";
            this.qq2.UseVisualStyleBackColor = false;
            // 
            // qq3
            // 
            this.qq3.BackColor = System.Drawing.Color.Transparent;
            this.qq3.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.qq3.ForeColor = System.Drawing.Color.White;
            this.qq3.Location = new System.Drawing.Point(44, 118);
            this.qq3.Name = "qq3";
            this.qq3.Size = new System.Drawing.Size(204, 21);
            this.qq3.TabIndex = 4;
            this.qq3.TabStop = true;
            this.qq3.Tag = "2";
            this.qq3.Text = "点击自动重复执行指令";
            this.qq3.UseVisualStyleBackColor = false;
            // 
            // qq4
            // 
            this.qq4.BackColor = System.Drawing.Color.Transparent;
            this.qq4.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.qq4.ForeColor = System.Drawing.Color.White;
            this.qq4.Location = new System.Drawing.Point(44, 153);
            this.qq4.Name = "qq4";
            this.qq4.Size = new System.Drawing.Size(424, 21);
            this.qq4.TabIndex = 5;
            this.qq4.TabStop = true;
            this.qq4.Tag = "3";
            this.qq4.Text = "点击按下自动重复执行";
            this.qq4.UseVisualStyleBackColor = false;
            // 
            // btnOk
            // 
            this.btnOk.action = 0;
            this.btnOk.BackColor = System.Drawing.Color.Transparent;
            this.btnOk.DefaultName = null;
            this.btnOk.DefaultValue = 0;
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnOk.DownImage = global::MG400.Properties.Resources.btnDown;
            this.btnOk.flag = 0;
            this.btnOk.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOk.ForeColor = System.Drawing.Color.White;
            this.btnOk.HoverImage = global::MG400.Properties.Resources.btnHover;
            this.btnOk.id = 0;
            this.btnOk.IsSmall = false;
            this.btnOk.Location = new System.Drawing.Point(290, 197);
            this.btnOk.Name = "btnOk";
            this.btnOk.NormalImage = global::MG400.Properties.Resources.btnNormal;
            this.btnOk.Size = new System.Drawing.Size(77, 28);
            this.btnOk.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnOk.TabIndex = 6;
            this.btnOk.TabStop = false;
            this.btnOk.temptag = ((byte)(0));
            this.btnOk.Text = "确定";
            this.btnOk.ToolTipText = null;
            this.btnOk.value = 0;
            this.btnOk.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnOk_MouseUp);
            // 
            // btnCanel
            // 
            this.btnCanel.action = 0;
            this.btnCanel.BackColor = System.Drawing.Color.Transparent;
            this.btnCanel.DefaultName = null;
            this.btnCanel.DefaultValue = 0;
            this.btnCanel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCanel.DownImage = global::MG400.Properties.Resources.btnDown;
            this.btnCanel.flag = 0;
            this.btnCanel.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCanel.ForeColor = System.Drawing.Color.White;
            this.btnCanel.HoverImage = global::MG400.Properties.Resources.btnHover;
            this.btnCanel.id = 0;
            this.btnCanel.IsSmall = false;
            this.btnCanel.Location = new System.Drawing.Point(373, 197);
            this.btnCanel.Name = "btnCanel";
            this.btnCanel.NormalImage = global::MG400.Properties.Resources.btnNormal;
            this.btnCanel.Size = new System.Drawing.Size(77, 28);
            this.btnCanel.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnCanel.TabIndex = 7;
            this.btnCanel.TabStop = false;
            this.btnCanel.temptag = ((byte)(0));
            this.btnCanel.Text = "取消";
            this.btnCanel.ToolTipText = null;
            this.btnCanel.value = 0;
            this.btnCanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnCanel_MouseUp);
            // 
            // textBox1
            // 
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox1.Location = new System.Drawing.Point(4, 4);
            this.textBox1.MaxLength = 5;
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(60, 16);
            this.textBox1.TabIndex = 8;
            this.textBox1.Text = "1";
            this.textBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox1_KeyPress);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.BackgroundImage = global::MG400.Properties.Resources.宏设置_秒红框;
            this.panel1.Controls.Add(this.txtTime);
            this.panel1.Controls.Add(this.textBox1);
            this.panel1.Controls.Add(this.imageButton11);
            this.panel1.Controls.Add(this.imageButton6);
            this.panel1.Location = new System.Drawing.Point(250, 115);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(85, 24);
            this.panel1.TabIndex = 29;
            // 
            // txtTime
            // 
            this.txtTime.BackColor = System.Drawing.Color.Transparent;
            this.txtTime.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtTime.ForeColor = System.Drawing.Color.White;
            this.txtTime.Location = new System.Drawing.Point(4, 4);
            this.txtTime.Name = "txtTime";
            this.txtTime.Size = new System.Drawing.Size(60, 17);
            this.txtTime.TabIndex = 29;
            this.txtTime.Text = " 1";
            this.txtTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.txtTime.Click += new System.EventHandler(this.txtTime_Click);
            // 
            // imageButton11
            // 
            this.imageButton11.action = 0;
            this.imageButton11.DefaultName = null;
            this.imageButton11.DefaultValue = 0;
            this.imageButton11.DialogResult = System.Windows.Forms.DialogResult.None;
            this.imageButton11.DownImage = null;
            this.imageButton11.flag = 0;
            this.imageButton11.ForeColor = System.Drawing.Color.White;
            this.imageButton11.HoverImage = global::MG400.Properties.Resources.downHover;
            this.imageButton11.id = 0;
            this.imageButton11.IsSmall = false;
            this.imageButton11.Location = new System.Drawing.Point(74, 13);
            this.imageButton11.Name = "imageButton11";
            this.imageButton11.NormalImage = global::MG400.Properties.Resources.down;
            this.imageButton11.Size = new System.Drawing.Size(7, 7);
            this.imageButton11.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.imageButton11.TabIndex = 27;
            this.imageButton11.TabStop = false;
            this.imageButton11.Tag = "1";
            this.imageButton11.temptag = ((byte)(0));
            this.imageButton11.ToolTipText = null;
            this.imageButton11.value = 0;
            this.imageButton11.MouseDown += new System.Windows.Forms.MouseEventHandler(this.imageButton11_MouseDown);
            // 
            // imageButton6
            // 
            this.imageButton6.action = 0;
            this.imageButton6.DefaultName = null;
            this.imageButton6.DefaultValue = 0;
            this.imageButton6.DialogResult = System.Windows.Forms.DialogResult.None;
            this.imageButton6.DownImage = null;
            this.imageButton6.flag = 0;
            this.imageButton6.ForeColor = System.Drawing.Color.White;
            this.imageButton6.HoverImage = global::MG400.Properties.Resources.upHover;
            this.imageButton6.id = 0;
            this.imageButton6.IsSmall = false;
            this.imageButton6.Location = new System.Drawing.Point(74, 5);
            this.imageButton6.Name = "imageButton6";
            this.imageButton6.NormalImage = global::MG400.Properties.Resources.up;
            this.imageButton6.Size = new System.Drawing.Size(7, 7);
            this.imageButton6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.imageButton6.TabIndex = 26;
            this.imageButton6.TabStop = false;
            this.imageButton6.Tag = "0";
            this.imageButton6.temptag = ((byte)(0));
            this.imageButton6.ToolTipText = null;
            this.imageButton6.value = 0;
            this.imageButton6.MouseDown += new System.Windows.Forms.MouseEventHandler(this.imageButton11_MouseDown);
            // 
            // MacroType
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = global::MG400.Properties.Resources.BRIVERIA_GT200_巨集模;
            this.ClientSize = new System.Drawing.Size(473, 237);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnCanel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.qq4);
            this.Controls.Add(this.qq3);
            this.Controls.Add(this.qq2);
            this.Controls.Add(this.qq1);
            this.Controls.Add(this.labMSG);
            this.Controls.Add(this.picImage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "MacroType";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MacroType";
            this.Load += new System.EventHandler(this.MacroType_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCanel)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageButton11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageButton6)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox picImage;
        private System.Windows.Forms.Label labMSG;
        private Common.QQRadioButton qq1;
        private Common.QQRadioButton qq2;
        private Common.QQRadioButton qq3;
        private Common.QQRadioButton qq4;
        private Common.ImageButton btnOk;
        private Common.ImageButton btnCanel;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label txtTime;
        private Common.ImageButton imageButton11;
        private Common.ImageButton imageButton6;
    }
}
