/*
 * A WinForms tile for one item: a zoomed picture on top, a name label in the middle and a price
 * label at the bottom, 120 by 150 pixels in all. Callers store the item's ID, name, price, set ID
 * and start date on it and set the label texts themselves, since nothing here links the two.
 * Entering the picture toggles a selected look, and arrow keys move focus like Tab and Shift+Tab.
 * A changed image marks the tile as changed. As an IRequire and IValid field it colours the
 * picture when required and fails validation while the picture holds no image.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Controls;
using DevExpress.Utils;
using System.ComponentModel;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using Newtonsoft.Json;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;

namespace GARRERIA.Base.Controls
{
    public class GARRERIAItemPicture : System.Windows.Forms.Panel, IRequire, IValid, IHelpField
    {
        /// <summary>
        /// Set true by picture_EditValueChanged and cleared each time the picture is entered, so it
        /// reports only edits made since the last entry.
        /// </summary>
        private bool data_changed = false;
        private bool data_require = false;
        /// <summary>
        /// Flipped on every entry into the picture, and read by picture_Enter to choose the
        /// highlighted or plain look.
        /// </summary>
        private bool data_select = false;
        private string data_ItemID = string.Empty;
        private string data_ItemName = string.Empty;
        /// <summary>
        /// Taken once at construction, so it keeps that day's date until StartDate is set.
        /// </summary>
        private DateTime data_StartDate = DateTime.Today;
        private decimal data_unitprice = 0;
        private string Data_SetId = string.Empty;
        private string data_helptext = string.Empty;
        private System.Windows.Forms.Label _Label;
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.PanelControl _panel1;
        private DevExpress.XtraEditors.LabelControl _Label_Price;
        private DevExpress.XtraEditors.PictureEdit picture;
        private DevExpress.XtraEditors.PanelControl _panel2;
        private DevExpress.XtraEditors.LabelControl _Label_Name;

        public GARRERIAItemPicture()
        {
            InitializeComponent();
            // Placeholder text the PictureEdit shows while it has no image.
            picture.Properties.NullText = "ไม่มีรูป";
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            int wParam = msg.WParam.ToInt32();

            // Arrows are matched on the raw key code in WParam, so Shift or Ctrl with an arrow is
            // caught too. For example, Down gives 40, which equals (int)Keys.Down, so it becomes a
            // Tab and returning true consumes the key.
            if (wParam == (int)Keys.Down || wParam == (int)Keys.Right)
            {
                SendKeys.Send("{TAB}");
                return true;
            }
            else if (wParam == (int)Keys.Up || wParam == (int)Keys.Left)
            {
                SendKeys.Send("+{TAB}");
                return true;
            }
            else
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }

        protected override void OnGotFocus(EventArgs e)
        {
            // Focus given to the panel itself is handed to the picture, so entering the tile runs
            // picture_Enter.
            this.picture.Focus();
        }

        [Browsable(false), DefaultValue(false)]
        public bool Require
        {
            get
            {
                return data_require;
            }
            set
            {
                data_require = value;

                // Info is the system tooltip colour and marks a required picture; IsValid then
                // rejects a picture with no image.
                if (data_require)
                {
                    picture.BackColor = System.Drawing.SystemColors.Info;
                }
                else
                {
                    picture.BackColor = Color.White;
                }
            }
        }

        [DefaultValue(false)]
        public bool IsChanged
        {
            get
            {
                return data_changed;
            }
            set
            {
                data_changed = value;
            }
        }

        [DefaultValue(false)]
        public bool IsSelect
        {
            get
            {
                return data_select;
            }
            set
            {
                data_select = value;
            }
        }

        /// <summary>
        /// Width of _panel1, which holds the name label; LabelLength2 below is the width of
        /// _panel2, which holds the price label.
        /// </summary>
        [DefaultValue(80)]
        public int LabelLength
        {
            get
            {
                return this._panel1.Width;
            }
            set
            {
                this._panel1.Width = value;
            }
        }

        [DefaultValue(80)]
        public int LabelLength2
        {
            get
            {
                return this._panel2.Width;
            }
            set
            {
                this._panel2.Width = value;
            }
        }

        /// <summary>
        /// Background of the price label; LabelBackColor2 is the name label's. picture_Enter
        /// overwrites both each time the picture is entered.
        /// </summary>
        public Color LabelBackColor
        {
            get
            {
                return this._Label_Price.BackColor;
            }
            set
            {
                this._Label_Price.BackColor = value;
            }
        }

        public Color LabelBackColor2
        {
            get
            {
                return this._Label_Name.BackColor;
            }
            set
            {
                this._Label_Name.BackColor = value;
            }
        }

        public string Label_Price
        {
            get
            {
                return this._Label_Price.Text;
            }
            set
            {
                this._Label_Price.Text = value;
            }
        }

        public string Label_Name
        {
            get
            {
                return this._Label_Name.Text;
            }
            set
            {
                this._Label_Name.Text = value;
            }
        }

        /// <summary>
        /// The item data from here to Set_Id is only stored; nothing in this class displays it, so
        /// callers fill Label_Name and Label_Price themselves.
        /// </summary>
        public string Item_ID
        {
            get
            {
                return data_ItemID;
            }
            set
            {
                data_ItemID = value;
            }
        }

        public string Item_Name
        {
            get
            {
                return data_ItemName;
            }
            set
            {
                data_ItemName = value;
            }
        }

        public DateTime StartDate
        {
            get
            {
                return data_StartDate;
            }
            set
            {
                data_StartDate = value;
            }
        }

        public decimal Unit_Price
        {
            get
            {
                return data_unitprice;
            }
            set
            {
                data_unitprice = value;
            }
        }

        public string Set_Id
        {
            get
            {
                return this.Data_SetId;
            }
            set
            {
                Data_SetId = value;
            }
        }

        /// <summary>
        /// _Label is never created in InitializeComponent, so this returns null until a label is
        /// assigned through it.
        /// </summary>
        public System.Windows.Forms.Label _Laber
        {
            get
            {
                return _Label;
            }
            set
            {
                this._Label = value;
            }
        }

        /// <summary>
        /// Exposes the inner PictureEdit so callers can load an image into it or bind its
        /// EditValue.
        /// </summary>
        [Browsable(false)]
        public PictureEdit Picture
        {
            get
            {
                return this.picture;
            }
            set
            {
                this.picture = value;
            }
        }

        /// <summary>
        /// Each entry flips the selection. The first entry selects the tile with light blue labels
        /// and a 3D border; the next entry clears it back to white labels and no border.
        /// </summary>
        public virtual void picture_Enter(object sender, EventArgs e)
        {
            data_changed = false;
            data_select = (data_select == true) ? false : true;

            if (data_select)
            {

                this._Label_Price.BackColor = Color.LightSkyBlue;

                this._Label_Name.BackColor = Color.LightSkyBlue;

                this.BorderStyle = BorderStyle.Fixed3D;
            }
            else
            {
                this._Label_Price.BackColor = Color.White;

                this._Label_Name.BackColor = Color.White;

                this.BorderStyle = BorderStyle.None;
            }
        }

        public void SetFont(string fontname)
        {
            // Builds a regular-style 10-point font of the given family and gives it to the price
            // label only; the name label keeps Tahoma 9.
            this._Label_Price.Font = new Font(fontname, 10);
        }

        private void picture_EditValueChanged(object sender, EventArgs e)
        {
            data_changed = true;
        }

        public bool IsValid()
        {
            if (data_require)
            {
                // Only the displayed Image is checked; with Require off, an empty picture still
                // counts as valid.
                if (picture.Image == null)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            else
            {
                return true;
            }
        }

        public void EndEdit()
        {
            // Commits the pending edit of the first binding so the bound source holds the current
            // image, for example before saving; with no bindings it does nothing.
            if (picture.DataBindings.Count > 0)
            {
                picture.DataBindings[0].BindingManagerBase.EndCurrentEdit();
            }
        }

        public string HelpText
        {
            get
            {
                return data_helptext;
            }
            set
            {
                data_helptext = value;

                // The tooltips are set only if the tile is already on a GARRERIAForm; setting the
                // text before that stores it but shows no tip.
                GARRERIAForm form = this.FindForm() as GARRERIAForm;
                if (form != null)
                {
                    form.SetBalloonTooltip(this, data_helptext);
                    form.SetBalloonTooltip(_Label_Price, data_helptext);
                    form.SetBalloonTooltip(picture, data_helptext);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    // Releases the designer components; the child controls are disposed by
                    // base.Dispose.
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Docking follows the order of Controls.Add, laid out from the last added to the first.
        /// _panel2 docks at the bottom with 20 px and picture at the top with 100 px, and _panel1
        /// fills the rest: 150 − 100 − 20 = 30 px.
        /// </summary>
        private void InitializeComponent()
        {
            this._panel1 = new DevExpress.XtraEditors.PanelControl();
            this._Label_Name = new DevExpress.XtraEditors.LabelControl();
            this._Label_Price = new DevExpress.XtraEditors.LabelControl();
            this.picture = new DevExpress.XtraEditors.PictureEdit();
            this._panel2 = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this._panel1)).BeginInit();
            this._panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picture.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._panel2)).BeginInit();
            this._panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // _panel1
            // 
            this._panel1.Appearance.BackColor = System.Drawing.Color.White;
            this._panel1.Appearance.Options.UseBackColor = true;
            this._panel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._panel1.Controls.Add(this._Label_Name);
            this._panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this._panel1.Location = new System.Drawing.Point(0, 100);
            this._panel1.Name = "_panel1";
            this._panel1.Size = new System.Drawing.Size(120, 30);
            this._panel1.TabIndex = 1;
            // 
            // _Label_Name
            // 
            this._Label_Name.Appearance.BackColor = System.Drawing.Color.White;
            this._Label_Name.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._Label_Name.Appearance.ForeColor = System.Drawing.Color.Black;
            this._Label_Name.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this._Label_Name.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this._Label_Name.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this._Label_Name.Dock = System.Windows.Forms.DockStyle.Fill;
            this._Label_Name.Location = new System.Drawing.Point(0, 0);
            this._Label_Name.Name = "_Label_Name";
            this._Label_Name.Size = new System.Drawing.Size(120, 30);
            this._Label_Name.TabIndex = 0;
            this._Label_Name.Text = "Name";
            // 
            // _Label_Price
            // 
            this._Label_Price.Appearance.BackColor = System.Drawing.Color.White;
            this._Label_Price.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this._Label_Price.Appearance.ForeColor = System.Drawing.Color.Black;
            this._Label_Price.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this._Label_Price.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this._Label_Price.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this._Label_Price.Dock = System.Windows.Forms.DockStyle.Fill;
            this._Label_Price.Location = new System.Drawing.Point(0, 0);
            this._Label_Price.Name = "_Label_Price";
            this._Label_Price.Size = new System.Drawing.Size(120, 20);
            this._Label_Price.TabIndex = 0;
            this._Label_Price.Text = "Price";
            // 
            // picture
            // 
            this.picture.Dock = System.Windows.Forms.DockStyle.Top;
            this.picture.Location = new System.Drawing.Point(0, 0);
            this.picture.Name = "picture";
            this.picture.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.picture.Properties.Appearance.Options.UseBackColor = true;
            this.picture.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.picture.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.picture.Size = new System.Drawing.Size(120, 100);
            this.picture.TabIndex = 0;
            this.picture.EditValueChanged += new System.EventHandler(this.picture_EditValueChanged);
            this.picture.Enter += new System.EventHandler(this.picture_Enter);
            // 
            // _panel2
            // 
            this._panel2.Appearance.Options.UseBackColor = true;
            this._panel2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._panel2.Controls.Add(this._Label_Price);
            this._panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._panel2.Location = new System.Drawing.Point(0, 130);
            this._panel2.Name = "_panel2";
            this._panel2.Size = new System.Drawing.Size(120, 20);
            this._panel2.TabIndex = 2;
            // 
            // GARRERIAItemPicture
            // 
            this.Controls.Add(this._panel1);
            this.Controls.Add(this.picture);
            this.Controls.Add(this._panel2);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Size = new System.Drawing.Size(120, 150);
            ((System.ComponentModel.ISupportInitialize)(this._panel1)).EndInit();
            this._panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picture.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._panel2)).EndInit();
            this._panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
