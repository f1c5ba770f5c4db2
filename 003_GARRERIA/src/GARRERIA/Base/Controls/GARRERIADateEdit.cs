using System;
using DevExpress.Utils.Drawing;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.Utils;
using GARRERIA.Base.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Runtime.CompilerServices;



namespace GARRERIA.Base.Controls
{
    /// <summary>
    /// Specifies a GARRERIA Devexpress Datge edit control
    /// </summary>
    public class GARRERIADateEdit : DevExpress.XtraEditors.DateEdit, IHelpField
    {
        private string fls_TooltipText;
        private bool fsb_Underline;
        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// Constructor.
        /// </summary>
        public GARRERIADateEdit()
        {
            fls_TooltipText = string.Empty;
            this.InitializeComponent();
            // The clear button shows unless the Clear option in the DateEdit section reads exactly
            // "0". A missing option counts as "1", so it shows by default.
            this.Properties.ShowClear = (GARRERIA.Tools.IniFile.ReadIniOption(GARRERIA.Tools.IniFile.Global, GARRERIA.Tools.IniFile.DateEdit, "Clear", "1") != "0");
        }

        /// <summary>
        /// Change Font of Control
        /// </summary>
        /// <param name="fontname"></param>
        public void SetFont(string fontname)
        {
            // Only the font family comes from the caller. The size is always 9.75 point.
            this.Font = new System.Drawing.Font(fontname, 9.75F);
        }

        /// <summary>
        /// Gets or sets the text in Tooltip
        /// </summary>
        public string HelpText
        {
            get { return this.fls_TooltipText; }
            set
            {
                this.fls_TooltipText = value;
                // Same rule as the button: the tooltip is set only if the control is already on a
                // GARRERIAForm.
                GARRERIAForm _mainForm = this.FindForm() as GARRERIAForm;
                if (_mainForm != null) _mainForm.SetBalloonTooltip(this, this.fls_TooltipText);
            }
        }

        /// <summary>
        /// Sets whether the <b>Underline</b> effect is active.
        /// </summary>
        [DefaultValue(false)]
        public bool IsUnderline
        {
            get { return fsb_Underline; }
            // The setter does not repaint, so the underline appears or disappears at the next
            // paint.
            set { fsb_Underline = value; }
        }

        /// <summary>
        /// Overrides DevExpress Paint event
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // Base painting runs first so that the underline lies on top of the editor.
            base.OnPaint(e);
            if (fsb_Underline)
            {
                DevExpress.Utils.Drawing.GraphicsCache _GC = new GraphicsCache(e);
                try
                {
                    Graphics _g = e.Graphics;
                    // The previous smoothing mode is restored afterwards so that later drawing on
                    // the same Graphics is not anti-aliased.
                    System.Drawing.Drawing2D.SmoothingMode _ooMode = _g.SmoothingMode;
                    _g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                    using (Pen p = new Pen(Color.DarkGray))
                    {
                        // The line is drawn on the bottom pixel row. With a height of 21, it runs
                        // at y = 20 across the full width.
                        _g.DrawLine(p, 0, this.Height - 1, Width, this.Height - 1);
                    }
                    _g.SmoothingMode = _ooMode;
                }
                catch (Exception)
                { }
                finally
                {
                    _GC.Dispose();
                }
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // GARRERIADateEdit
            // 
            this.EnterMoveNextControl = true;
            this.ResumeLayout(false);

        }

        #endregion
    }
}
