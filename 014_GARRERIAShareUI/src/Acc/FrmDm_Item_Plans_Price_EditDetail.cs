/*
 * Edit form for one Dm_Item_Plans_Price record, with price, tax flag, apply date and two ID fields
 * that look up other tables. The full constructor builds the controls, binds them to columns of
 * DataObject.DataSet, sets decimal places and lookup sources, then starts a new record or loads
 * the one matching the given id. Each ID field handles leaving the field and a lookup request by
 * calling the control's own processing.
 */
#pragma warning disable 1591

using System;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;
using GARRERIA.Tools;
using GARRERIA.ShareBusiness.Acc;
using DevExpress.XtraEditors;
using GARRERIA.ShareUI.Common;

namespace GARRERIA.ShareUI.Acc
{
    /// <summary>
    /// Dm_Item_Plans_Price EditDetail GUI.
    /// </summary>
    public class FrmDm_Item_Plans_Price_EditDetail : GARRERIA.Base.Forms.FrmDataEditDetail
    {
        /// <summary>
        /// Each editor here is bound in BinControls to the table column of the same name.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIADateCom DateApply;
        private GARRERIA.Base.Controls.GARRERIACheckCom IS_Tax;
        private GARRERIA.Base.Controls.GARRERIANameIDCom ItemPlansPriceID;
        private GARRERIA.Base.Controls.GARRERIANameIDCom MasterID;
        private GARRERIA.Base.Controls.GARRERIANumericCom Price;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Initialize a Dm_Item_Plans_Price FrmEditDetail.
        /// </summary>
        public FrmDm_Item_Plans_Price_EditDetail()
        {
            // Builds the controls only; no layout, binding or record loading happens here.
            InitializeComponent();            
        }

        /// <summary>
        /// Initialize a Dm_Item_Plans_Price FrmEditDetail.
        /// </summary>
        /// <param name="isnew">Specifies whether it creates a new data.</param>
        /// <param name="condition">Specifies a condition by which it creates a new data.</param>
        public FrmDm_Item_Plans_Price_EditDetail(GARRERIA.Base.Systems.GARRERIAMain ftsmain, GARRERIA.Base.Forms.FrmDataList frm, bool isnew, bool SaveandClose,
            object id, string condition)
            : base(ftsmain, SaveandClose, condition)
        {
            // FlagNew, FrmParent and IdValue are set before any layout, binding or loading step,
            // so those steps can read them.
            this.FlagNew = isnew;
            this.FrmParent = frm;
            this.IdValue = id;   
            InitializeComponent();
            this.LoadLayout();
            this.LayoutItems();
            // Binding reads DataObject.DataSet, so DataObject must already exist here; LoadData is
            // what creates it.
            this.BinControls();
            this.SetControls();
            // A new form starts an empty record; otherwise the stored row with IdValue is loaded
            // into the bound DataSet, which fills the controls.
            if (this.FlagNew)
            {                               
                this.NewRecord();
            }
            else
            {
                this.DataObject.LoadDataByID(this.IdValue);
                this.ConfigAction();
            }   
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null) components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region User code

        private void InitializeComponent()
        {
            this.DateApply = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.IS_Tax = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.MasterID = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.ItemPlansPriceID = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.Price = new GARRERIA.Base.Controls.GARRERIANumericCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(282, 28);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.Color.WhiteSmoke;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Controls.Add(this.MasterID);
            this.palMain.Controls.Add(this.ItemPlansPriceID);
            this.palMain.Controls.Add(this.Price);
            this.palMain.Controls.Add(this.DateApply);
            this.palMain.Controls.Add(this.IS_Tax);
            this.palMain.Location = new System.Drawing.Point(0, 28);
            this.palMain.Size = new System.Drawing.Size(282, 48);
            // 
            // DateApply
            // 
            this.DateApply.BackColor = System.Drawing.Color.Transparent;
            this.DateApply.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.DateApply.HelpText = "";
            this.DateApply.IsChanged = false;
            this.DateApply.LabelText = "Date";
            this.DateApply.Location = new System.Drawing.Point(8, 98);
            this.DateApply.Name = "DateApply";
            this.DateApply.Size = new System.Drawing.Size(200, 21);
            this.DateApply.TabIndex = 101;
            this.DateApply.Text = "Date";
            // 
            // IS_Tax
            // 
            this.IS_Tax.BackColor = System.Drawing.Color.Transparent;
            this.IS_Tax.HelpText = "";
            this.IS_Tax.LabelLenght = 60;
            this.IS_Tax.LabelText = "IS_Tax";
            this.IS_Tax.Location = new System.Drawing.Point(8, 125);
            this.IS_Tax.Name = "IS_Tax";
            this.IS_Tax.Size = new System.Drawing.Size(200, 21);
            this.IS_Tax.TabIndex = 102;
            this.IS_Tax.Text = "IS_Tax";
            // 
            // MasterID
            // 
            this.MasterID.BackColor = System.Drawing.Color.Transparent;
            this.MasterID.DisplayName = "";
            this.MasterID.HelpText = "";
            this.MasterID.IsChanged = false;
            this.MasterID.LabelText = "MasterID";
            this.MasterID.Location = new System.Drawing.Point(8, 35);
            this.MasterID.Name = "MasterID";
            this.MasterID.Size = new System.Drawing.Size(200, 21);
            this.MasterID.TabIndex = 105;
            this.MasterID.Text = "MasterID";
            this.MasterID.TextIDLength = 0;
            this.MasterID.TextNameLength = 0;
            this.MasterID.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.MasterID_Lookup);
            this.MasterID.Leave += new System.EventHandler(this.MasterID_Leave);
            // 
            // ItemPlansPriceID
            // 
            this.ItemPlansPriceID.BackColor = System.Drawing.Color.Transparent;
            this.ItemPlansPriceID.DisplayName = "";
            this.ItemPlansPriceID.HelpText = "";
            this.ItemPlansPriceID.IsChanged = false;
            this.ItemPlansPriceID.LabelText = "ItemPlansPriceID";
            this.ItemPlansPriceID.Location = new System.Drawing.Point(8, 62);
            this.ItemPlansPriceID.Name = "ItemPlansPriceID";
            this.ItemPlansPriceID.Size = new System.Drawing.Size(200, 21);
            this.ItemPlansPriceID.TabIndex = 106;
            this.ItemPlansPriceID.Text = "ItemPlansPriceID";
            this.ItemPlansPriceID.TextIDLength = 0;
            this.ItemPlansPriceID.TextNameLength = 0;
            this.ItemPlansPriceID.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.ItemPlansPriceID_Lookup);
            this.ItemPlansPriceID.Leave += new System.EventHandler(this.ItemPlansPriceID_Leave);
            // 
            // Price
            // 
            this.Price.BackColor = System.Drawing.Color.Transparent;
            this.Price.HelpText = "";
            this.Price.IsChanged = false;
            this.Price.LabelText = "Price";
            this.Price.Location = new System.Drawing.Point(8, 8);
            this.Price.Max = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.Price.Min = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.Price.Name = "Price";
            this.Price.Size = new System.Drawing.Size(200, 21);
            this.Price.TabIndex = 103;
            this.Price.Text = "Price";
            // 
            // FrmDm_Item_Plans_Price_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.ClientSize = new System.Drawing.Size(282, 83);
            this.Name = "FrmDm_Item_Plans_Price_EditDetail";
            this.Text = "FrmDm_Item_Plans_Price_EditDetail";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        public override void LoadData()
        {
            // Creates the business object whose DataSet and TableName the bindings and lookups
            // use.
            this.DataObject = new Dm_Item_Plans_Price(this.GARRERIAMain, false);
        }

        public override void BinControls()
        {
            // Each binding path is the table name plus a column name, so the bound controls show
            // whatever row is loaded into that table.
            MasterID.txtID.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".MasterID");
            ItemPlansPriceID.txtID.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".ItemPlansPriceID");  
            Price.NumericTextBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".Price");
            IS_Tax.CheckBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".IS_Tax");
            DateApply.DateTime.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".DateApply");                                   
        }

        public override void SetControls()
        {
            // Price shows and accepts six decimal places.
            Price.SetDecimalPlace(6);
            ItemPlansPriceID.SetCase(false);
            MasterID.SetCase(false);
            // ItemPlansPriceID looks up the Dm_Item_Plans table and MasterID looks up
            // MasterIdentification, both against the same DataSet.
            ItemPlansPriceID.Set(GARRERIAMain, DataObject.DataSet, "Dm_Item_Plans", true);    
            MasterID.Set(GARRERIAMain, DataObject.DataSet, "MasterIdentification", true);        
            this.FocusControl = ItemPlansPriceID;
        }

        public override void LoadLayout(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain); 
            // The save-and-new toolbar button is shown only when creating a record, and hidden
            // when editing one.
            if (FlagNew)
            {
                toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Always;
            }
            else
            {
                toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            }
        }        

        /// <summary>
        /// Maps a table name to its list form type through GetTypeDic.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// Maps a table name to its edit form type through GetTypeDic.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeDic.GetTypeEditDetail(tablename);
        }

        #endregion

        /// <summary>
        /// Leaving the field passes the typed ID to the control's ProcessMa.
        /// </summary>
        private void MasterID_Leave(object sender, EventArgs e)
        {
            MasterID.ProcessMa();
        }

        private void MasterID_Lookup(object sender, EventArgs e)
        {
            MasterID.ProcessLookup();
        }

        private void ItemPlansPriceID_Leave(object sender, EventArgs e)
        {
            ItemPlansPriceID.ProcessMa();
        }

        private void ItemPlansPriceID_Lookup(object sender, EventArgs e)
        {
            ItemPlansPriceID.ProcessLookup();
        }
       
    }
}

#pragma warning restore 1591
