using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace MG400
{
    partial class UpdateTipsFrom
    {

        private System.Windows.Forms.Label msgtxt;
        private Common.ImageButton btnOK;
        private Common.ImageButton btnCancel;
        private Common.ImageButton imageButton2;
        private Common.QQCheckBox qqCheckBoxtips;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UpdateTipsFrom));
            this.msgtxt = new System.Windows.Forms.Label();
            this.btnOK = new Common.ImageButton();
            this.btnCancel = new Common.ImageButton();
            this.imageButton2 = new Common.ImageButton();
            this.qqCheckBoxtips = new Common.QQCheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.btnOK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageButton2)).BeginInit();
            this.SuspendLayout();
            // 
            // msgtxt
            // 
            this.msgtxt.BackColor = System.Drawing.Color.Transparent;
            this.msgtxt.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.msgtxt.ForeColor = System.Drawing.Color.White;
            this.msgtxt.Location = new System.Drawing.Point(8, 56);
            this.msgtxt.Name = "msgtxt";
            this.msgtxt.Size = new System.Drawing.Size(326, 52);
            this.msgtxt.TabIndex = 1;
            this.msgtxt.Text = "需要提示的内容";
            this.msgtxt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.msgtxt.MouseDown += new System.Windows.Forms.MouseEventHandler(this.msgtxt_MouseDown);
            // 
            // btnOK
            // 
            this.btnOK.action = 0;
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.DefaultName = null;
            this.btnOK.DefaultValue = 0;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnOK.DownImage = global::MG400.Properties.Resources.小_红按钮;
            this.btnOK.flag = 0;
            this.btnOK.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.HoverImage = global::MG400.Properties.Resources.小_白按钮;
            this.btnOK.id = 0;
            this.btnOK.IsSmall = false;
            this.btnOK.Location = new System.Drawing.Point(244, 132);
            this.btnOK.Name = "btnOK";
            this.btnOK.NormalImage = global::MG400.Properties.Resources.小_原按钮;
            this.btnOK.Size = new System.Drawing.Size(77, 28);
            this.btnOK.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnOK.TabIndex = 64;
            this.btnOK.TabStop = false;
            this.btnOK.temptag = ((byte)(0));
            this.btnOK.Text = "确认";
            this.btnOK.ToolTipText = null;
            this.btnOK.value = 0;
            this.btnOK.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnOK_MouseUp);
            // 
            // btnCancel
            // 
            this.btnCancel.action = 0;
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.DefaultName = null;
            this.btnCancel.DefaultValue = 0;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCancel.DownImage = global::MG400.Properties.Resources.小_红按钮;
            this.btnCancel.flag = 0;
            this.btnCancel.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.HoverImage = global::MG400.Properties.Resources.小_白按钮;
            this.btnCancel.id = 0;
            this.btnCancel.IsSmall = false;
            this.btnCancel.Location = new System.Drawing.Point(147, 132);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NormalImage = global::MG400.Properties.Resources.小_原按钮;
            this.btnCancel.Size = new System.Drawing.Size(77, 28);
            this.btnCancel.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnCancel.TabIndex = 65;
            this.btnCancel.TabStop = false;
            this.btnCancel.temptag = ((byte)(0));
            this.btnCancel.Text = "取消";
            this.btnCancel.ToolTipText = null;
            this.btnCancel.value = 0;
            this.btnCancel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnCancel_MouseUp);
            // 
            // imageButton2
            // 
            this.imageButton2.action = 0;
            this.imageButton2.BackColor = System.Drawing.Color.Transparent;
            this.imageButton2.DefaultName = null;
            this.imageButton2.DefaultValue = 0;
            this.imageButton2.DialogResult = System.Windows.Forms.DialogResult.None;
            this.imageButton2.DownImage = null;
            this.imageButton2.flag = 0;
            this.imageButton2.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Bold);
            this.imageButton2.ForeColor = System.Drawing.Color.White;
            this.imageButton2.HoverImage = null;
            this.imageButton2.id = 0;
            this.imageButton2.IsSmall = false;
            this.imageButton2.Location = new System.Drawing.Point(5, 8);
            this.imageButton2.Name = "imageButton2";
            this.imageButton2.NormalImage = global::MG400.Properties.Resources.右边_共用主题框;
            this.imageButton2.Size = new System.Drawing.Size(101, 27);
            this.imageButton2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.imageButton2.TabIndex = 148;
            this.imageButton2.TabStop = false;
            this.imageButton2.temptag = ((byte)(0));
            this.imageButton2.ToolTipText = null;
            this.imageButton2.value = 0;
            // 
            // qqCheckBoxtips
            // 
            this.qqCheckBoxtips.AutoSize = true;
            this.qqCheckBoxtips.BackColor = System.Drawing.Color.Transparent;
            this.qqCheckBoxtips.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.qqCheckBoxtips.ForeColor = System.Drawing.Color.White;
            this.qqCheckBoxtips.Location = new System.Drawing.Point(21, 138);
            this.qqCheckBoxtips.Name = "qqCheckBoxtips";
            this.qqCheckBoxtips.Size = new System.Drawing.Size(75, 21);
            this.qqCheckBoxtips.TabIndex = 149;
            this.qqCheckBoxtips.Text = "不再提示";
            this.qqCheckBoxtips.UseVisualStyleBackColor = false;
            this.qqCheckBoxtips.CheckedChanged += new System.EventHandler(this.qqCheckBoxtips_CheckedChanged);
            // 
            // UpdateTipsFrom
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.BackgroundImage = global::MG400.Properties.Resources.GK1050_提示框;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(346, 184);
            this.Controls.Add(this.qqCheckBoxtips);
            this.Controls.Add(this.imageButton2);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.msgtxt);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(346, 184);
            this.Name = "UpdateTipsFrom";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "GT200";
            this.Load += new System.EventHandler(this.Msgtitle_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Msgtitle_MouseDown);
            ((System.ComponentModel.ISupportInitialize)(this.btnOK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageButton2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
