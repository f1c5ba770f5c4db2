/*
 * A modal dialog that collects an item ID, a quantity, a width and a depth and returns them
 * through properties and DialogResult. The constructor loads the active DM_ITEM rows into the item
 * picker, sets the three numeric fields to zero and shows them with three decimals. OK copies the
 * control values into the backing fields and returns Yes, but only when an item ID is entered.
 * Cancel clears ItemID and returns No, so the caller should read the properties only after a Yes
 * result.
 */
using System;
using System.Data;
using System.Windows.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
using GARRERIA.AccUI.Systems;
using GARRERIA.Base.Controls;

namespace GARRERIA.Base.Forms
{
    public class FrmGetSubItem : FrmBaseForm
    {
        private string mItemID;
        /// <summary>
        /// These keep their default of zero unless OK succeeds.
        /// </summary>
        private decimal mQuantity;
        private decimal mItem_Width;
        private decimal mItem_Depth;
        private GARRERIA.Base.Controls.GARRERIANameIDCom txtItemID;
        private GARRERIA.Base.Controls.GARRERIAButton btnCancel;
        private GARRERIA.Base.Controls.GARRERIAButton btnOk;
        private GARRERIA.Base.Controls.GARRERIANumericCom txtQuantity;
        private GARRERIA.Base.Controls.GARRERIANumericCom txtItem_Depth;
        private GARRERIA.Base.Controls.GARRERIANumericCom txtItem_Width;
        private System.ComponentModel.IContainer components = null;
        public FrmGetSubItem()
        {
            InitializeComponent();
        }
        public FrmGetSubItem(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
            : base(ftsmain, true)
        {
            InitializeComponent();
            this.LoadLayout(this.GARRERIAMain);
            this.LoadData();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.mItemID = string.Empty;
            // No is returned instead of Cancel, so callers must test for Yes rather than OK.
            this.DialogResult = DialogResult.No;
            this.Close();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // With a blank ID the click is ignored: nothing is copied and the dialog stays open.
            if (this.txtItemID.txtID.EditValue.ToString() != string.Empty)
            {
                this.mItemID = this.txtItemID.txtID.EditValue.ToString();
                this.mQuantity = Convert.ToDecimal(this.txtQuantity.NumericTextBox.EditValue);
                // Width and depth go through their properties, which write the same backing fields
                // that quantity is assigned to directly.
                this.Item_Width = Convert.ToDecimal(this.txtItem_Width.NumericTextBox.EditValue);
                this.Item_Depth = Convert.ToDecimal(this.txtItem_Depth.NumericTextBox.EditValue);
                this.DialogResult = DialogResult.Yes;
                this.Close();
            }
        }
        private void LoadData()
        {
            DataSet ds = new DataSet();
            GARRERIAMain.TableManager.LoadTableByFilter(ds, "DM_ITEM", "ACTIVE=1");
            this.txtItemID.Set(this.GARRERIAMain, ds, "DM_ITEM", false);
            decimal zero=0;
            this.txtQuantity.NumericTextBox.EditValue=zero;
            this.txtItem_Width.NumericTextBox.EditValue = zero;
            this.txtItem_Depth.NumericTextBox.EditValue = zero;
            // Three decimal places are used for all three numeric fields.
            this.txtItem_Depth.SetDecimalPlace(3);
            this.txtItem_Width.SetDecimalPlace(3);
            this.txtQuantity.SetDecimalPlace(3);
        }
        /// <summary>
        /// Values come from the controls only in btnOk_Click. LoadData never reads these properties
        /// back into the controls.
        /// </summary>
        public string ItemID
        {
            get { return mItemID; }
            set { mItemID = value; }
        }
        public decimal Quantity
        {
            get { return mQuantity; }
            set { mQuantity = value; }
        }
        public decimal Item_Width
        {
            get { return mItem_Width; }
            set { mItem_Width = value; }
        }
        public decimal Item_Depth
        {
            get { return mItem_Depth; }
            set { mItem_Depth = value; }
        }

        private void txtItemID_Leave(object sender, EventArgs e)
        {
            // When focus leaves the item field, ProcessMa handles the typed code.
            this.txtItemID.ProcessMa();
        }

        private void txtItemID_Lookup(object sender, EventArgs e)
        {
            this.txtItemID.ProcessLookup();
        }

        /// <summary>
        /// Maps a dictionary table name to the list form type through GetTypeDicAcc.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
           
            return GetTypeDicAcc.GetTypeList(tablename);
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeDicAcc.GetTypeEditDetail(tablename);
        }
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
            this.txtItemID = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.btnCancel = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnOk = new GARRERIA.Base.Controls.GARRERIAButton();
            this.txtQuantity = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.txtItem_Width = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.txtItem_Depth = new GARRERIA.Base.Controls.GARRERIANumericCom();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            this.groupBox.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox.Appearance.Options.UseBackColor = true;
            this.groupBox.BlankWidth = 4;
            this.groupBox.Controls.Add(this.txtItemID);
            this.groupBox.Controls.Add(this.txtQuantity);
            this.groupBox.Controls.Add(this.txtItem_Width);
            this.groupBox.Controls.Add(this.txtItem_Depth);
            this.groupBox.Controls.Add(this.btnCancel);
            this.groupBox.Controls.Add(this.btnOk);
            this.groupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox.Location = new System.Drawing.Point(0, 0);
            this.groupBox.LookAndFeel.SkinName = "Xmas 2008 Blue";
            this.groupBox.NoBorderColor = true;
            this.groupBox.Size = new System.Drawing.Size(343, 138);
            // 
            // txtItemID
            // 
            this.txtItemID.BackColor = System.Drawing.Color.Transparent;
            this.txtItemID.HelpText = "";
            this.txtItemID.IsChanged = false;
            this.txtItemID.LabelText = "Mã hàng hóa:";
            this.txtItemID.Location = new System.Drawing.Point(12, 12);
            this.txtItemID.Name = "txtItemID";
            this.txtItemID.Size = new System.Drawing.Size(319, 21);
            this.txtItemID.TabIndex = 1;
            this.txtItemID.Text = "Mã hàng hóa:";
            this.txtItemID.TextIDLength = 80;
            this.txtItemID.TextNameLength = 159;
            this.txtItemID.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.txtItemID_Lookup);
            this.txtItemID.Leave += new System.EventHandler(this.txtItemID_Leave);
            // 
            // btnCancel
            // 
            this.btnCancel.HelpText = "";
            this.btnCancel.Location = new System.Drawing.Point(256, 104);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 28;
            this.btnCancel.Text = "Bỏ qua";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.HelpText = "";
            this.btnOk.Location = new System.Drawing.Point(175, 104);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 27;
            this.btnOk.Text = "Đồng ý";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // txtQuantity
            // 
            this.txtQuantity.BackColor = System.Drawing.Color.Transparent;
            this.txtQuantity.HelpText = "";
            this.txtQuantity.IsChanged = false;
            this.txtQuantity.LabelText = "Số lượng";
            this.txtQuantity.Location = new System.Drawing.Point(12, 39);
            this.txtQuantity.Max = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtQuantity.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtQuantity.Name = "txtQuantity";
            this.txtQuantity.Size = new System.Drawing.Size(319, 21);
            this.txtQuantity.TabIndex = 29;
            this.txtQuantity.Text = "Số lượng";
            // 
            // txtItem_Width
            // 
            this.txtItem_Width.BackColor = System.Drawing.Color.Transparent;
            this.txtItem_Width.HelpText = "";
            this.txtItem_Width.IsChanged = false;
            this.txtItem_Width.LabelText = "Dài";
            this.txtItem_Width.Location = new System.Drawing.Point(12, 69);
            this.txtItem_Width.Max = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtItem_Width.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtItem_Width.Name = "txtItem_Width";
            this.txtItem_Width.Size = new System.Drawing.Size(157, 21);
            this.txtItem_Width.TabIndex = 30;
            this.txtItem_Width.Text = "Dài";
            // 
            // txtItem_Depth
            // 
            this.txtItem_Depth.BackColor = System.Drawing.Color.Transparent;
            this.txtItem_Depth.HelpText = "";
            this.txtItem_Depth.IsChanged = false;
            this.txtItem_Depth.LabelText = "Rộng";
            this.txtItem_Depth.Location = new System.Drawing.Point(175, 69);
            this.txtItem_Depth.Max = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtItem_Depth.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtItem_Depth.Name = "txtItem_Depth";
            this.txtItem_Depth.Size = new System.Drawing.Size(156, 21);
            this.txtItem_Depth.TabIndex = 31;
            this.txtItem_Depth.Text = "Rộng";
            // 
            // FrmGetSubItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(343, 138);
            this.ControlBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FrmGetSubItem";
            this.Text = "Tách hàng hóa";
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
