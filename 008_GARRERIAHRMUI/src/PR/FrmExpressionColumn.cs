/*
 * Shows an expression editor dialog for one grid column. The constructor hands the column to an
 * UnboundExpressionPanel, and the form's own OK and Cancel buttons sit inside that panel. On the
 * first paint and on every resize, those buttons are moved and sized over the buttons of the
 * panel's embedded DevExpress ExpressionEditorForm. Clicking OK closes the dialog with OK only
 * after the panel's SetExpression call returns false.
 */
using GARRERIA.Base.Forms;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.PR
{
    public class FrmExpressionColumn : GARRERIAForm
    {
        /// <summary>
        /// Set once the first paint has aligned the buttons, so later paints skip the work and
        /// leave resizing to SizeChanged.
        /// </summary>
        private bool _resizealignment = false;
        private System.ComponentModel.IContainer components = null;
        private GARRERIA.Base.Controls.UnboundExpressionPanel unboundCriteria;
        private GARRERIA.Base.Controls.GARRERIAButton btncancel;
        private GARRERIA.Base.Controls.GARRERIAButton btnOk;
        private GARRERIA.Base.Controls.GARRERIAShadowPanel bgPanel;
        
        public FrmExpressionColumn(DevExpress.XtraGrid.Columns.GridColumn col)
        {
            _resizealignment = false;
            InitializeComponent();
            // Wraps the single column in an object array, which is the argument shape StartEdit
            // takes.
            this.unboundCriteria.StartEdit(new object[] { col });
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // ORs one extra class style bit into the base parameters, keeping every bit the
                // base form already set.
                cp.ClassStyle |= 0x20000;
                return cp;
            }
        }
        private void btnOk_Click(object sender, EventArgs e)
        {
            // The dialog closes with OK only when SetExpression returns false; on true the form
            // stays open for further editing.
            if (!this.unboundCriteria.SetExpression())
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        private void FrmExpressionColumn_SizeChanged(object sender, EventArgs e)
        {
            // Each line casts unboundCriteria.Form to ExpressionEditorForm and throws
            // InvalidCastException if it is another type. Here the copy uses the inner buttons'
            // own Location, unlike the first-paint alignment.
            btncancel.Location = ((DevExpress.XtraEditors.Design.ExpressionEditorForm)this.unboundCriteria.Form).buttonCancel.Location;
            btncancel.Width = ((DevExpress.XtraEditors.Design.ExpressionEditorForm)this.unboundCriteria.Form).buttonCancel.Width;
            btncancel.Height = ((DevExpress.XtraEditors.Design.ExpressionEditorForm)this.unboundCriteria.Form).buttonCancel.Height;
            btnOk.Location = ((DevExpress.XtraEditors.Design.ExpressionEditorForm)this.unboundCriteria.Form).buttonOK.Location;
            btnOk.Width = ((DevExpress.XtraEditors.Design.ExpressionEditorForm)this.unboundCriteria.Form).buttonOK.Width;
            btnOk.Height = ((DevExpress.XtraEditors.Design.ExpressionEditorForm)this.unboundCriteria.Form).buttonOK.Height;
        }

        private void FrmExpressionColumn_Paint(object sender, PaintEventArgs e)
        {
            // Paint fires repeatedly, so this flag keeps the first alignment from running more
            // than once.
            if (!_resizealignment)
            {
                // On first paint, the position comes from each inner button's Parent container
                // rather than from the button itself.
                btncancel.Location = ((DevExpress.XtraEditors.Design.ExpressionEditorForm)this.unboundCriteria.Form).buttonCancel.Parent.Location;
                btncancel.Width = ((DevExpress.XtraEditors.Design.ExpressionEditorForm)this.unboundCriteria.Form).buttonCancel.Width;
                btncancel.Height = ((DevExpress.XtraEditors.Design.ExpressionEditorForm)this.unboundCriteria.Form).buttonCancel.Height;
                btnOk.Location = ((DevExpress.XtraEditors.Design.ExpressionEditorForm)this.unboundCriteria.Form).buttonOK.Parent.Location;
                btnOk.Width = ((DevExpress.XtraEditors.Design.ExpressionEditorForm)this.unboundCriteria.Form).buttonOK.Width;
                btnOk.Height = ((DevExpress.XtraEditors.Design.ExpressionEditorForm)this.unboundCriteria.Form).buttonOK.Height;
                _resizealignment = true;
            }
        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only managed disposal releases the designer's components container; base.Dispose
            // runs in both paths.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmExpressionColumn));
            this.unboundCriteria = new GARRERIA.Base.Controls.UnboundExpressionPanel();
            this.btncancel = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnOk = new GARRERIA.Base.Controls.GARRERIAButton();
            this.bgPanel = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            ((System.ComponentModel.ISupportInitialize)(this.unboundCriteria)).BeginInit();
            this.unboundCriteria.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bgPanel)).BeginInit();
            this.bgPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // unboundCriteria
            // 
            this.unboundCriteria.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.unboundCriteria.Controls.Add(this.btncancel);
            this.unboundCriteria.Controls.Add(this.btnOk);
            this.unboundCriteria.Dock = System.Windows.Forms.DockStyle.Fill;
            this.unboundCriteria.Location = new System.Drawing.Point(0, 0);
            this.unboundCriteria.Name = "unboundCriteria";
            this.unboundCriteria.Size = new System.Drawing.Size(556, 399);
            this.unboundCriteria.TabIndex = 20;
            this.unboundCriteria.UnboundColumn = false;
            // 
            // btncancel
            // 
            this.btncancel.Appearance.Options.UseTextOptions = true;
            this.btncancel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.btncancel.HelpText = "";
            this.btncancel.Image = ((System.Drawing.Image)(resources.GetObject("btncancel.Image")));
            this.btncancel.Location = new System.Drawing.Point(327, 371);
            this.btncancel.Name = "btncancel";
            this.btncancel.Size = new System.Drawing.Size(76, 20);
            this.btncancel.TabIndex = 44;
            this.btncancel.Text = "Cancel";
            this.btncancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Appearance.Options.UseTextOptions = true;
            this.btnOk.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.btnOk.HelpText = "";
            this.btnOk.Image = ((System.Drawing.Image)(resources.GetObject("btnOk.Image")));
            this.btnOk.Location = new System.Drawing.Point(247, 371);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(74, 20);
            this.btnOk.TabIndex = 43;
            this.btnOk.Text = "OK";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // bgPanel
            // 
            this.bgPanel.BorderColor = System.Drawing.Color.Empty;
            this.bgPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.bgPanel.Controls.Add(this.unboundCriteria);
            this.bgPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bgPanel.Location = new System.Drawing.Point(0, 0);
            this.bgPanel.Name = "bgPanel";
            this.bgPanel.NoBorderColor = true;
            this.bgPanel.ShowCaption = false;
            this.bgPanel.Size = new System.Drawing.Size(556, 399);
            this.bgPanel.SkinBackColor = System.Drawing.SystemColors.Control;
            this.bgPanel.TabIndex = 21;
            this.bgPanel.Text = "bgPanel";
            // 
            // FrmExpressionColumn
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(556, 399);
            this.Controls.Add(this.bgPanel);
            this.Name = "FrmExpressionColumn";
            this.Text = "Expression Editor";
            this.SizeChanged += new System.EventHandler(this.FrmExpressionColumn_SizeChanged);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FrmExpressionColumn_Paint);
            ((System.ComponentModel.ISupportInitialize)(this.unboundCriteria)).EndInit();
            this.unboundCriteria.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bgPanel)).EndInit();
            this.bgPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
