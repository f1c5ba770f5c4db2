/*
 * Shows a borderless on-screen keyboard whose text box is placed over a given screen point, and
 * hands back what was typed. The constructor centers the box in the header panel, keeps it and the
 * form on screen, and switches to a footer layout above the point when the keyboard would run off
 * the bottom. Keys from the keyboard control are forwarded with SendKeys. Esc, on screen or
 * physical, stores the box's value in RetValue and sets DialogResult to OK.
 */
using System.Windows.Forms;

using DevExpress.XtraEditors;

using GARRERIA.Base.Controls;

namespace GARRERIA.Base.Forms
{
    public partial class FrmKeyboard : XtraForm
    {
        private object sReturnValue;

        public FrmKeyboard() => InitializeComponent();

        public FrmKeyboard(System.Drawing.Point loction, System.Drawing.Size size, bool pass)
        {
            InitializeComponent();

            var _bool = true;
            System.Drawing.Bitmap _Bitmap = Properties.Resources.keyboard_header;
            var screenRes = Screen.PrimaryScreen.Bounds;

            this.TexEditValue.Size = size;
            this.TexEditValue.Top = (this.panel1.Height - size.Height) / 2;
            this.TexEditValue.Left = (this.panel1.Width - size.Width) / 2;
            // The form's X becomes the point's X minus the box's Left, so a Left beyond the point
            // would push the form off the left edge. Example: panel 800 and box 200 center at 300;
            // a point at X 100 resets Left to 100 and the form to X 0.
            if (this.TexEditValue.Left > loction.X)
            {
                this.TexEditValue.Left = loction.X;
            }
            else if ((loction.X + this.panel1.Width - this.TexEditValue.Left) > screenRes.Width)
            {
                this.TexEditValue.Left = this.panel1.Width - this.TexEditValue.Width;
            }

            // When the keyboard would pass the screen bottom, the footer bitmap and undocked panel
            // are used instead.
            if ((loction.Y + this.panel1.Height - this.TexEditValue.Top + this.KeyboardControl.Height) > screenRes.Height)
            {
                _bool = false;
                this.panel1.Dock = DockStyle.None;
            }

            if (_bool == false)
            {
                _Bitmap = Properties.Resources.keyboard_footer;
            }

            if (pass == true)
            {
                this.TexEditValue.Properties.PasswordChar = '•';
            }

            BitmapRegion.CreateControlRegion(this.panel1, _Bitmap, _bool);

            if (_bool == true)
            {
                this.Location = new System.Drawing.Point(loction.X - this.TexEditValue.Left, loction.Y - this.TexEditValue.Top);
            }
            else
            {
                // Raising the form by the keyboard's height puts the keyboard above the point.
                this.Location = new System.Drawing.Point(
                    loction.X - this.TexEditValue.Left, 
                    loction.Y - this.TexEditValue.Top - this.KeyboardControl.Height);
            }

            // The box moves left by the overflow as the form moves right by it, so the box stays
            // over the point.
            if (this.Location.X < 0)
            {
                this.TexEditValue.Left = this.TexEditValue.Left + this.Location.X;
                this.Location = new System.Drawing.Point(0, this.Location.Y);
            }
        }

        private void KeyboardControl_UserKeyPressed(object sender, KeyboardEventArgs e)
        {
            if (e.KeyboardKeyPressed == "Esc")
            {
                this.sReturnValue = this.TexEditValue.EditValue;
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                SendKeys.Send(e.KeyboardKeyPressed);
            }
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            var _retVal = false;

            // Physical Escape runs through the same path as the on-screen Esc key.
            if (keyData == Keys.Escape)
            {
                this.KeyboardControl_UserKeyPressed(this.KeyboardControl, new KeyboardEventArgs("Esc"));
                _retVal = true;
            }
            else
            {
                _retVal = base.ProcessDialogKey(keyData);
            }

            return _retVal;
        }

        public object RetValue => this.sReturnValue;
    }
}
