/*
 * A borderless, semi-transparent progress window that fills its bar one step per timer tick and
 * closes itself when the bar reaches its maximum. A caller sets the maximum and starts the timer
 * through StartTime. Stop instead jumps the bar to its end in two painted steps and then closes.
 * Both paths stop the timer before closing, and the timer is owned by the components container
 * that Dispose releases.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Threading;
using System.Windows.Forms;
using Common;

namespace MG400
{
    public class ProgreessBarFormEx : Form
    {
        private IContainer components = null;
        private ProgressBarEx progressBarEx1;
        private System.Windows.Forms.Timer timer;
        /// <summary>
        /// The only bar the tick, StartTime and Stop drive; progressBarEx1 is laid out at 0 by 0.
        /// </summary>
        private ProgressBarNew progressBarEx_New1;

        public ProgreessBarFormEx()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each tick adds 1 and the form closes itself at Maximum. Interval is never set, so the
        /// default 100 ms applies, e.g. StartTime(50) runs about 5 s.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            if (progressBarEx_New1.Value < progressBarEx_New1.Maximum)
            {
                this.progressBarEx_New1.Value += 1;
                
            }
            else
            {
                timer.Stop();
                // The timer is stopped first, so no further tick can touch Value on the closing
                // form.
                this.Close();
            }
        }

        private void ProgreessBarFormEx_Load(object sender, EventArgs e)
        {

        }

        public void StartTime(int value)
        {
            // Maximum is set before the timer starts so the first tick compares against it; Value
            // is not reset.
            this.progressBarEx_New1.Maximum = value;      
            timer.Start();
        }

        public void Stop()
        {
            // Steps to Maximum-1, then Maximum, with half-second sleeps on the calling thread:
            // about 1 s before closing. Each step is painted at once, as the sleeps hold the
            // thread's painting.
            this.progressBarEx_New1.Value = this.progressBarEx_New1.Maximum - 1;
            this.progressBarEx_New1.Refresh();
            System.Threading.Thread.Sleep(500);
            this.progressBarEx_New1.Value = this.progressBarEx_New1.Maximum;
            this.progressBarEx_New1.Refresh();
            System.Threading.Thread.Sleep(500);
            timer.Stop();
            this.Close();
        }

        /// <summary>
        /// The timer was created with components as its container, so disposing the container here
        /// also disposes the timer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.progressBarEx1 = new Common.ProgressBarEx();
            this.progressBarEx_New1 = new Common.ProgressBarNew();
            this.SuspendLayout();
            // 
            // timer
            // 
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // progressBarEx1
            // 
            this.progressBarEx1.Location = new System.Drawing.Point(8, 14);
            this.progressBarEx1.Name = "progressBarEx1";
            this.progressBarEx1.Size = new System.Drawing.Size(0, 0);
            this.progressBarEx1.TabIndex = 0;
            // 
            // progressBarEx_New1
            // 
            this.progressBarEx_New1.Location = new System.Drawing.Point(7, 14);
            this.progressBarEx_New1.Name = "progressBarEx_New1";
            this.progressBarEx_New1.Size = new System.Drawing.Size(344, 23);
            this.progressBarEx_New1.TabIndex = 1;
            // 
            // ProgreessBarFormEx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Gray;
            this.ClientSize = new System.Drawing.Size(360, 51);
            this.Controls.Add(this.progressBarEx_New1);
            this.Controls.Add(this.progressBarEx1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ProgreessBarFormEx";
            this.Opacity = 0.85;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ProgreessBarFormEx";
            this.Load += new System.EventHandler(this.ProgreessBarFormEx_Load);
            this.ResumeLayout(false);

        }


    }
}
