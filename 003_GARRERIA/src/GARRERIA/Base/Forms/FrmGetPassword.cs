/*
 * Password prompt dialog. The entry box masks input with asterisks. OK stores the typed text and
 * closes with DialogResult.OK, while Cancel closes with DialogResult.Cancel. Callers show the form
 * and read RetVal after it closes.
 */
using System;
using System.Windows.Forms;
using GARRERIA.Global;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Controls;

namespace GARRERIA.Base.Forms
{
    public class FrmGetPassword : GARRERIAForm
    {
        /// <summary>
        /// Starts empty and changes only on OK or through the RetVal setter, so after Cancel it
        /// still holds its earlier value.
        /// </summary>
        private string RetValue;
        private System.ComponentModel.IContainer components;
        private GARRERIATextCom GARRERIATextCom1;
        private GARRERIAButton GARRERIAButton1;
        private GARRERIAButton GARRERIAButton2;

        public FrmGetPassword()
        {
            this.RetValue = string.Empty;
            this.InitializeComponent();
            // Runs after InitializeComponent because the text control is created there.
            this.GARRERIATextCom1.Textbox.Properties.PasswordChar = '*';
        }

        public string RetVal
        {
            get { return this.RetValue; }
            set { this.RetValue = value; }
        }

        private void GARRERIAButton2_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void GARRERIAButton1_Click(object sender, EventArgs e)
        {
            this.RetValue = this.GARRERIATextCom1.Textbox.EditValue.ToString();
            // With the control box hidden, these two buttons are the form's only way to close with
            // a chosen result.
            this.DialogResult = DialogResult.OK;
            this.Close();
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
            this.GARRERIATextCom1 = new GARRERIATextCom();
            this.GARRERIAButton1 = new GARRERIAButton();
            this.GARRERIAButton2 = new GARRERIAButton();
            this.SuspendLayout();
            // 
            // GARRERIATextCom1
            // 
            this.GARRERIATextCom1.CharacterCasing = CharacterCasing.Normal;
            this.GARRERIATextCom1.LabelLength = 80;
            this.GARRERIATextCom1.LabelText = "Password";
            this.GARRERIATextCom1.Location = new System.Drawing.Point(12, 12);
            this.GARRERIATextCom1.Name = "GARRERIATextCom1";
            this.GARRERIATextCom1.Size = new System.Drawing.Size(300, 20);
            this.GARRERIATextCom1.TabIndex = 0;
            this.GARRERIATextCom1.Text = "Password";
            // 
            // GARRERIAButton1
            // 
            this.GARRERIAButton1.Location = new System.Drawing.Point(156, 44);
            this.GARRERIAButton1.Name = "GARRERIAButton1";
            this.GARRERIAButton1.Size = new System.Drawing.Size(75, 23);
            this.GARRERIAButton1.TabIndex = 1;
            this.GARRERIAButton1.Text = "OK";
            this.GARRERIAButton1.Click += new EventHandler(this.GARRERIAButton1_Click);
            // 
            // GARRERIAButton2
            // 
            this.GARRERIAButton2.Location = new System.Drawing.Point(237, 44);
            this.GARRERIAButton2.Name = "GARRERIAButton2";
            this.GARRERIAButton2.Size = new System.Drawing.Size(75, 23);
            this.GARRERIAButton2.TabIndex = 2;
            this.GARRERIAButton2.Text = "Cancel";
            this.GARRERIAButton2.Click += new EventHandler(this.GARRERIAButton2_Click);
            // 
            // FrmGetPassword
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(324, 79);
            this.ControlBox = false;
            this.Controls.Add(this.GARRERIAButton2);
            this.Controls.Add(this.GARRERIAButton1);
            this.Controls.Add(this.GARRERIATextCom1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "FrmGetPassword";
            this.Text = "Password";
            this.ResumeLayout(false);
        }
    }
}
