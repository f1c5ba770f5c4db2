/*
 * Shows a borderless DevExpress form with one text box and an on-screen keypad, positioned so that
 * the text box sits over a given screen point, and hands back what was typed. The positioning
 * constructors size the text box, apply an optional simple mask, decide from the room left on the
 * primary screen how panel1 is docked and which bitmap shapes it, and then compute the form
 * location. Keypad presses reach OnNumlockKeyPressed, which replays ordinary keys with SendKeys;
 * the SAVE key stores the edit value for RetValue and sets the DialogResult. Every edit passes
 * through OnTextEditValueChanging, which rejects values according to the mask's leading
 * characters. Enter, Escape and F5 are routed through ProcessDialogKey to the same handlers used
 * by the keypad and the two buttons.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using GARRERIA.Base.Controls;

using GARRERIA.Base.Properties;

using DevExpress.XtraEditors.Repository;

using DevExpress.Utils;

using DevExpress.XtraEditors.Mask;

namespace GARRERIA.Base.Forms
{
    public class FrmNumlock : DevExpress.XtraEditors.XtraForm
    {
        private object returnValue;//valor de retorno
        private bool requestPassword;//solicita la contraseña por el sistema
        private bool returnDecimals;//controla el retorno de valores decimales
        /// <summary>
        /// The first character ("n" or "p") and the second character ("0" or not) of this mask
        /// choose which numeric checks the edit and save handlers run; an empty mask turns those
        /// checks off.
        /// </summary>
        private string maskFormat = string.Empty;
        /// <summary>
        /// Stays at the enum's default value until the Delete or Search handler sets it, and is
        /// read through the Action property.
        /// </summary>
        private NumlockAction action;

        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private GARRERIA.Base.Controls.NumlockControl numlockControl2;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;

        private DevExpress.XtraEditors.TextEdit textEdit1;

        #region Constructores
        /// <summary>
        /// Constructor inicial
        /// </summary>
        public FrmNumlock()
        {
            // Designer constructor: no mask is applied, the form is not positioned, and the
            // password and decimal flags keep their false defaults.
            InitializeComponent();
        }

        /// <summary>
        /// Constructor apra mostrar en una posición determinada y solicitar contraseña
        /// </summary>
        /// <param name="location">Posición en la pantalla</param>
        /// <param name="size">Tamaño del cuadro de entrada</param>
        public FrmNumlock(Point location, Size size, bool pass, bool decimals, string mask, object value)
        {
            // The mask is stored before InitializeComponent runs, because both event handlers
            // later compare it with string.Empty.
            this.maskFormat = string.Empty;
            this.maskFormat = mask;

            this.requestPassword = pass;
            this.returnDecimals = decimals;

            InitializeComponent();

            // With panel2 hidden, the Delete and Search handlers, which check panel2.Visible,
            // leave action unchanged; the keypad takes over panel2's height.
            this.panel2.Visible = false;

            ((Control)this.numlockControl2).Height = ((Control)this.numlockControl2).Height + this.panel2.Height;

            // Becomes true when the distance the form would cover below the point (location.Y plus
            // panel1's height below the text box plus the keypad height) passes the bottom of the
            // primary screen, for example 700 + (60 - 20) + 240 = 980 > 768.
            bool nmlk = false;

            // The header bitmap is the default; it is replaced by the footer bitmap only when nmlk
            // stays false.
            Bitmap header = Properties.Resources.numlock_header;
            Rectangle monitor_dimentions = Screen.PrimaryScreen.Bounds;

            ((Control)this.textEdit1).Size = size;

            // The same mask string is used for display, for editing and as a Simple edit mask, so
            // the typed and the shown text match; with an empty mask the designer's formatting
            // remains.
            if ((mask != string.Empty))
            {
                this.textEdit1.Properties.DisplayFormat.FormatString = mask;

                this.textEdit1.Properties.DisplayFormat.FormatType = FormatType.None;

                this.textEdit1.Properties.EditFormat.FormatString = mask;
                this.textEdit1.Properties.EditFormat.FormatType = FormatType.None;

                this.textEdit1.Properties.Mask.EditMask = mask;
                this.textEdit1.Properties.Mask.MaskType = MaskType.Simple;
                this.textEdit1.Properties.Mask.UseMaskAsDisplayFormat = true;
            }

            ((Control)this.textEdit1).Top = (this.panel1.Height - size.Height) / 2;
            ((Control)this.textEdit1).Left = (this.panel1.Width - size.Width) / 2;

            // Text box centred in panel1, e.g. (200 - 80) / 2 = 60; if the point is at X = 30,
            // Left drops to 30 so that the form's X, location.X - Left, becomes 0 rather than
            // negative.
            if (((Control)this.textEdit1).Left > location.X)
            {
                ((Control)this.textEdit1).Left = location.X;
            }
            else if ((location.X + this.panel1.Width - ((Control)this.textEdit1).Left) > monitor_dimentions.Width)
            {
                ((Control)this.textEdit1).Left = this.panel1.Width - ((Control)this.textEdit1).Width;
            }

            //Cuidar que cuando se recalcula la posicion no sobrepase el tamaño del formulario
            if ((location.Y + this.panel1.Height - ((Control)this.textEdit1).Top + ((Control)this.numlockControl2).Height) > monitor_dimentions.Height)
            {
                // Docking panel1 at the top goes with the header bitmap and the shorter vertical
                // offset used below.
                nmlk = true;

                this.panel1.Dock = DockStyle.Top;

            }

            if (!nmlk)
            {
                header = Properties.Resources.numlock_footer;
            }

            // Only the password flag masks the characters; the edit handler strips '*' and accepts
            // only integers in that mode.
            if (this.requestPassword)
            {
                this.textEdit1.Properties.PasswordChar = '*';
            }

            // panel1's shape is cut from whichever bitmap was chosen, with nmlk passed along to
            // CreateControlRegion.
            BitmapRegion.CreateControlRegion(this.panel1, header, nmlk);

            if (nmlk)
            {
                // Subtracting the text box's offset inside the form makes the text box land
                // exactly on the requested point, e.g. Y = 700 - 20 = 680.
                this.Location = new Point(location.X - ((Control)this.textEdit1).Left, location.Y - ((Control)this.textEdit1).Top);
            }
            else
            {
                // The keypad height is subtracted as well, e.g. Y = 700 - 20 - 240 = 440, so the
                // text box still lands on the point.
                this.Location = new Point(location.X - ((Control)this.textEdit1).Left, location.Y - ((Control)this.textEdit1).Top - ((Control)this.numlockControl2).Height);
            }
        }

        /// <summary>
        /// Constructor para mostrar en una posición determinada y solicitar contraseña
        /// </summary>
        /// <param name="location">Posición en la pantalla</param>
        /// <param name="size">Tamaño del cuadro de entrada</param>
        public FrmNumlock(Point location, Size size, string mask, object value)
        {
            // Same layout steps as the other positioning constructor, except that password and
            // decimals are always off and panel2's height is added to the form height and to the
            // overflow sum.
            this.maskFormat = string.Empty;
            this.maskFormat = mask;

            requestPassword = false;
            returnDecimals = false;

            InitializeComponent();

            this.panel2.Visible = false;

            // Here the form itself grows by panel2's height, whereas the other constructor adds
            // that height to the keypad.
            base.Height = base.Height + this.panel2.Height;

            bool nmlk = false;

            Bitmap header = Properties.Resources.numlock_header;
            Rectangle monitor_dimentions = Screen.PrimaryScreen.Bounds;

            ((Control)this.textEdit1).Size = size;

            if ((mask != string.Empty))
            {
                this.textEdit1.Properties.DisplayFormat.FormatString = mask;

                this.textEdit1.Properties.DisplayFormat.FormatType = FormatType.None;

                this.textEdit1.Properties.EditFormat.FormatString = mask;
                this.textEdit1.Properties.EditFormat.FormatType = FormatType.None;

                this.textEdit1.Properties.Mask.EditMask = mask;
                this.textEdit1.Properties.Mask.MaskType = MaskType.Simple;
                this.textEdit1.Properties.Mask.UseMaskAsDisplayFormat = true;
            }

            ((Control)this.textEdit1).Top = (this.panel1.Height - size.Height) / 2;
            ((Control)this.textEdit1).Left = (this.panel1.Width - size.Width) / 2;

            if (((Control)this.textEdit1).Left > location.X)
            {
                ((Control)this.textEdit1).Left = location.X;
            }
            else if ((location.X + this.panel1.Width - ((Control)this.textEdit1).Left) > monitor_dimentions.Width)
            {
                ((Control)this.textEdit1).Left = this.panel1.Width - ((Control)this.textEdit1).Width;
            }

            //Cuidar que cuando se recalcula la posicion no sobrepase el tamaño del formulario
            if ((location.Y + this.panel1.Height - ((Control)this.textEdit1).Top + ((Control)this.numlockControl2).Height + this.panel2.Height) > monitor_dimentions.Height)
            {
                // When space runs out, panel2 is docked at the bottom and panel1 at the top, and
                // the header bitmap is kept.
                nmlk = true;

                this.panel2.Dock = DockStyle.Bottom;

                this.panel1.Dock = DockStyle.Top;

            }

            if (!nmlk)
            {
                header = Properties.Resources.numlock_footer;
            }

            if (this.requestPassword)
            {
                this.textEdit1.Properties.PasswordChar = '*';
            }

            BitmapRegion.CreateControlRegion(this.panel1, header, nmlk);

            if (nmlk)
            {
                this.Location = new Point(location.X - ((Control)this.textEdit1).Left, location.Y - ((Control)this.textEdit1).Top);
            }
            else
            {
                // panel2's height is subtracted along with the keypad's height, because both were
                // counted in the form height.
                this.Location = new Point(location.X - ((Control)this.textEdit1).Left, location.Y - ((Control)this.textEdit1).Top - ((Control)this.numlockControl2).Height - this.panel2.Height);
            }
        }
        #endregion
        //captura los valores de las teclas presionadas

        #region Eventos definidos
        private void OnNumlockKeyPressed(object sender, KeyboardEventArgs e)
        {
            // "SAVE" is the keypad string that ends input; every other string is typed into the
            // form through SendKeys.
            if (e.KeyboardKeyPressed == @"SAVE")
            {
                // The value is captured before any parsing, so RetValue holds it even when the
                // checks below throw.
                this.returnValue = ((DevExpress.XtraEditors.BaseEdit)this.textEdit1).EditValue;

                try
                {
                    // Checks run only for masks that start with "n"; a value that fails to parse
                    // lands in the catch block.
                    if ((maskFormat != string.Empty))
                    {
                        if (maskFormat.StartsWith("n"))
                        {
                            // For an "n0" mask, returnDecimals picks decimal parsing or Int16
                            // conversion; values outside the Int16 range throw and are caught.
                            if (maskFormat.Substring(1, 1) == "0")
                            {
                                if (this.returnDecimals)
                                {
                                    decimal iValor = decimal.Parse(this.returnValue.ToString(), System.Globalization.NumberStyles.Number);

                                    if (iValor == 0)
                                    {
                                        this.DialogResult = DialogResult.OK;
                                    }
                                }
                                else
                                {
                                    short iValor = System.Convert.ToInt16((object)this.returnValue);

                                    if (iValor == 0)
                                    {
                                        this.DialogResult = DialogResult.OK;
                                    }
                                }
                            }
                            else
                            {
                                decimal iValor = decimal.Parse(this.returnValue.ToString(), System.Globalization.NumberStyles.Number);

                                if (iValor == decimal.Zero)
                                {
                                    this.DialogResult = DialogResult.OK;
                                }
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    this.DialogResult = DialogResult.Cancel;
                }

                this.DialogResult = DialogResult.OK;
            }
            else
            {
                // The key string is interpreted with SendKeys syntax and goes to the control that
                // has focus.
                SendKeys.Send(e.KeyboardKeyPressed);
            }
        }

        //Control de cambio de los valores en el cuadro de entrada de valores
        private void OnTextEditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            try
            {
                // Any exception raised in here, such as a parse failure on partial input, reaches
                // the outer catch and cancels the change.
                if (maskFormat != string.Empty)
                {
                    if (maskFormat.StartsWith("n"))
                    {
                        // When the second character is not "0", decimals mode rejects values of
                        // zero or below, while the Int16 path rejects only negatives, so 0 is
                        // accepted.
                        if (maskFormat.Substring(1, 1) != "0")
                        {
                            if (this.returnDecimals)
                            {
                                decimal iValor = decimal.Parse(e.NewValue.ToString(), System.Globalization.NumberStyles.Number);

                                if (iValor <= 0)
                                {
                                    e.Cancel = true;
                                }
                            }
                            else
                            {
                                short iValor = System.Convert.ToInt16(e.NewValue);

                                if (iValor < 0)
                                {
                                    e.Cancel = true;
                                }
                            }
                        }
                        else
                        {
                            // An "n0" mask rejects zero and negative values, e.g. "0" is cancelled
                            // and "5" passes.
                            decimal iValor = decimal.Parse(e.NewValue.ToString(), System.Globalization.NumberStyles.Number);

                            if (iValor <= decimal.Zero)
                            {
                                e.Cancel = true;
                            }
                        }
                    }
                    else if (maskFormat.StartsWith("p"))
                    {
                        // Percentage masks round to four decimal places before the range check, so
                        // 1.00001 becomes 1.0000 and passes, while 0 or 1.5 is cancelled.
                        decimal iValor = Math.Round(decimal.Parse(e.NewValue.ToString(), System.Globalization.NumberStyles.Number), 4);

                        //no debe ser mayor a 1
                        if (iValor <= decimal.Zero || iValor > 1)
                        {
                            e.Cancel = true;
                        }
                    }
                }
                else if (maskFormat == string.Empty)
                {
                    // Without a mask, only password mode filters the input; ordinary input passes
                    // unchanged.
                    if (requestPassword)
                    {
                        //para que no puedan ingresar letras al validar por medio de la contraseña
                        try
                        {
                            // The stripped value is written back to e.NewValue, and blank text is
                            // accepted so that the box can be emptied.
                            e.NewValue = e.NewValue.ToString().Replace("*", string.Empty);

                            if (e.NewValue.ToString().Trim() != string.Empty)
                            {
                                // Convert.ToInt32 throws on letters or other non-integer text,
                                // which cancels the change; the parsed number is not used.
                                int iValor = System.Convert.ToInt32(e.NewValue);
                            }
                        }
                        catch (Exception)
                        {
                            e.Cancel = true;
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Any parse or conversion failure, including a null NewValue, cancels the change
                // so that the previous text stays.
                e.Cancel = true;
            }
        }

        //valor de retorno
        public object RetValue
        {
            get
            {
                // Remains null until SAVE has been pressed, either on the keypad or with Enter.
                return this.returnValue;
            }
        }

        //Acción del proceso
        public NumlockAction Action
        {
            get
            {
                // Reports which of Delete or Search was chosen, or the default value if neither
                // was.
                return this.action;
            }
        }
        #endregion

        #region Procesos       
        #region Eventos de botones
        /// <summary>
        /// Disables both buttons so that only one action can be chosen per opening of the form.
        /// </summary>
        private void OnDeleteButtonClick(object sender, EventArgs e)
        {
            if (this.panel2.Visible)
            {
                ((Control)this.simpleButton1).Enabled = false;
                ((Control)this.simpleButton2).Enabled = false;

                this.action = NumlockAction.Delete;
            }
        }

        private void OnSearchButtonClick(object sender, EventArgs e)
        {
            if (this.panel2.Visible)
            {
                ((Control)this.simpleButton2).Enabled = false;
                ((Control)this.simpleButton1).Enabled = false;

                this.action = NumlockAction.Search;
            }
        }
        /// <summary>
        /// Enter acts like the keypad's SAVE key, Escape like the Search button and F5 like the
        /// Delete button.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (keyData == Keys.Enter)
            {
                this.OnNumlockKeyPressed(this.numlockControl2, new KeyboardEventArgs(@"SAVE"));
                // Returning true marks the key as handled, so the base form does not process it as
                // well.
                return true;
            }

            if (keyData == Keys.Escape)
            {
                this.OnSearchButtonClick(this.simpleButton1, new EventArgs());
                return true;
            }

            if (keyData == Keys.F5)
            {
                this.OnDeleteButtonClick(this.simpleButton2, new EventArgs());
                return true;
            }

            // All other keys get the normal dialog-key handling.
            return base.ProcessDialogKey(keyData);
        }
        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Frees the designer container's components, then lets the base form release its own
            // resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmNumlock));
            this.panel1 = new System.Windows.Forms.Panel();
            this.textEdit1 = new DevExpress.XtraEditors.TextEdit();
            this.numlockControl2 = new GARRERIA.Base.Controls.NumlockControl();
            this.panel2 = new System.Windows.Forms.Panel();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.textEdit1);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // textEdit1
            // 
            resources.ApplyResources(this.textEdit1, "textEdit1");
            this.textEdit1.Name = "textEdit1";
            this.textEdit1.Properties.AutoHeight = ((bool)(resources.GetObject("textEdit1.Properties.AutoHeight")));
            this.textEdit1.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.OnTextEditValueChanging);
            // 
            // numlockControl2
            // 
            resources.ApplyResources(this.numlockControl2, "numlockControl2");
            this.numlockControl2.Name = "numlockControl2";
            this.numlockControl2.UserKeyPressed += new GARRERIA.Base.Controls.KeyboardDelegate(this.OnNumlockKeyPressed);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.simpleButton2);
            this.panel2.Controls.Add(this.simpleButton1);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // simpleButton2
            // 
            this.simpleButton2.AllowFocus = false;
            this.simpleButton2.Appearance.Font = new System.Drawing.Font("Tahoma", ((float)(8.25F)), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.simpleButton2.Appearance.Options.UseFont = true;
            this.simpleButton2.Appearance.Options.UseTextOptions = true;
            this.simpleButton2.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.simpleButton2, "simpleButton2");
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Click += new System.EventHandler(this.OnDeleteButtonClick);
            // 
            // simpleButton1
            // 
            this.simpleButton1.AllowFocus = false;
            this.simpleButton1.Appearance.Font = new System.Drawing.Font("Tahoma", ((float)(8.25F)), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.simpleButton1.Appearance.Options.UseFont = true;
            this.simpleButton1.Appearance.Options.UseTextOptions = true;
            this.simpleButton1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.simpleButton1, "simpleButton1");
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Click += new System.EventHandler(this.OnSearchButtonClick);

            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.numlockControl2);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmNumlock";
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).EndInit();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
