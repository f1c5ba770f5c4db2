/*
 * Progress dialog placed over a given main form. The four-argument constructor sets the title, the
 * message and a language-specific label font. Callers then push progress through SetValue while
 * their work runs. OnLoad centres the dialog horizontally and puts it a third of the way down the
 * main form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.Global;
using GARRERIA.Base.Systems;
using DevExpress.XtraEditors;
using GARRERIA.Tools;

namespace GARRERIA.Base.Forms
{
    public class FrmProgressBar : GARRERIAForm
    {
        /// <summary>
        /// Set only by the four-argument constructor; OnLoad reads its position and size.
        /// </summary>
        private Form MainForm;
        private IContainer components;
        private LabelControl LabelControl1;
        private ProgressBarControl ProgressBarControl1;

        public FrmProgressBar()
        {
            this.InitializeComponent();
        }

        public FrmProgressBar(GARRERIAMain ftsmain, Form mainfrm, string title, string msg)
        {
            this.MainForm = mainfrm;
            this.InitializeComponent();
            this.Text = title;
            this.LabelControl1.Text = msg;
            // Japanese and Lao each get a named 30-point font; other languages keep the designer
            // font.
            if (ftsmain.Language == Language.JP)
            {
                this.LabelControl1.Font = new System.Drawing.Font("MS UI Gothic", 30F);
            }
            if (ftsmain.Language == Language.LAOS)
            {
                this.LabelControl1.Font = new System.Drawing.Font("Phetsarath OT", 30F);
            }
        }

        public void SetValue(int num)
        {
            this.ProgressBarControl1.EditValue = num;
            // Refresh repaints at once, so the bar updates even while the caller keeps the UI
            // thread busy.
            this.Refresh();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Integer arithmetic: main form Left 100 and Width 1000 with this Width 440 give 100 +
            // (1000 - 440 - 38) / 2 + 30 = 391.
            this.Left = (this.MainForm.Left + (this.MainForm.Width - this.Width - 38) / 2) + 30;
            this.Top = this.MainForm.Top + (this.MainForm.Height / 3);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.LabelControl1 = new LabelControl();
            this.ProgressBarControl1 = new ProgressBarControl();
            ((ISupportInitialize)this.ProgressBarControl1.Properties).BeginInit();
            this.SuspendLayout();
            // 
            // LabelControl1
            // 
            this.LabelControl1.Location = new System.Drawing.Point(12, 12);
            this.LabelControl1.Name = "LabelControl1";
            this.LabelControl1.Size = new System.Drawing.Size(63, 13);
            this.LabelControl1.TabIndex = 0;
            this.LabelControl1.Text = "Processing...";
            // 
            // ProgressBarControl1
            // 
            this.ProgressBarControl1.Location = new System.Drawing.Point(12, 60);
            this.ProgressBarControl1.Name = "ProgressBarControl1";
            this.ProgressBarControl1.Size = new System.Drawing.Size(400, 18);
            this.ProgressBarControl1.TabIndex = 1;
            // 
            // FrmProgressBar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(424, 90);
            this.ControlBox = false;
            this.Controls.Add(this.ProgressBarControl1);
            this.Controls.Add(this.LabelControl1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "FrmProgressBar";
            this.ShowInTaskbar = false;
            this.Text = "Progress";
            ((ISupportInitialize)this.ProgressBarControl1.Properties).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
