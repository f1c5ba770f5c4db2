/*
 * Edits one set of adjustment details for a sale record: the adjustment reason, customer name,
 * address, receiving person and payment method. The constructor sets permissions from isnew, lays
 * out and binds the five controls to columns of DataObject's table, and sets up the payment-method
 * lookup. It then loads the row for the parent key, creating a new one only when none exists and
 * the form is new. Lookup and Leave handlers on the payment-method control write the chosen value
 * back into the bound row.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Layout;
using GARRERIA.Base.Classes;

using DevExpress.XtraPrinting;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;

namespace GARRERIA.AccUI.Sale
{
	/// <summary>
	/// Summary description for FrmSale_Adjust_Info.
	/// </summary>
	public class FrmSale_Adjust_Info : GARRERIA.Base.Forms.FrmDataEditDetail
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
        private GARRERIA.Base.Controls.GARRERIATextCom txtAddress;
        private GARRERIA.Base.Controls.GARRERIATextCom txtContact_Person;
        private GARRERIA.Base.Controls.GARRERIATextCom txtPr_Detail_Name;
        protected GARRERIA.Base.Controls.GARRERIANameIDCom txtPayment_Method_Id;
        /// <summary>
        /// Parent key given to the constructor; it is also copied onto the business object after
        /// loading.
        /// </summary>
        private Guid mPr_key = new Guid();
        private GARRERIA.Base.Controls.GARRERIATextCom txtComments;
        private GARRERIA.Base.Classes.ManagerBase mSaleManager = null;
		public FrmSale_Adjust_Info()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
        public FrmSale_Adjust_Info(GARRERIAMain ftsmain, bool isnew, bool SaveandClose, Guid pr_key)
            : base(ftsmain, SaveandClose)
		{
            mPr_key = pr_key;
            // Edit, save and delete are all enabled only for a new record, so an existing record
            // opens read-only.
            this.AllowEdit = isnew;
            this.AllowSave = isnew;
            this.AllowDelete = isnew;            
            InitializeComponent();
            // Bindings and lookup setup both read DataObject.DataSet, so DataObject must already
            // be set before these calls run.
            LoadLayout();
            LayoutItems();
            BinControls();
            SetControls();
            toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            // Loads the rows whose foreign key equals pr_key; the row count checked below comes
            // from this query.
            DataObject.LoadDataByFrkey(mPr_key);
            ((GARRERIA.AccBusiness.Sale.Sale_Adjust_Info)DataObject).mPr_key = pr_key;
            // A form opened for an existing record that finds no row does not create one; only the
            // isnew case gets a blank record.
            if (DataObject.DataTable.Rows.Count == 0 && isnew)
            {
                this.NewRecord();
            }
            this.FocusControl = txtPr_Detail_Name;
            ConfigAction();
		}
		
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}				
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.txtPr_Detail_Name = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtContact_Person = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtAddress = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtPayment_Method_Id = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.txtComments = new GARRERIA.Base.Controls.GARRERIATextCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Margin = new System.Windows.Forms.Padding(9, 12, 9, 12);
            this.toolbar.Size = new System.Drawing.Size(719, 37);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Controls.Add(this.txtComments);
            this.palMain.Controls.Add(this.txtPr_Detail_Name);
            this.palMain.Controls.Add(this.txtContact_Person);
            this.palMain.Controls.Add(this.txtAddress);
            this.palMain.Controls.Add(this.txtPayment_Method_Id);
            this.palMain.Location = new System.Drawing.Point(0, 37);
            this.palMain.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.palMain.NoBorderColor = true;
            this.palMain.Size = new System.Drawing.Size(719, 202);
            // 
            // txtPr_Detail_Name
            // 
            this.txtPr_Detail_Name.BackColor = System.Drawing.Color.Transparent;
            this.txtPr_Detail_Name.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtPr_Detail_Name.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtPr_Detail_Name.HelpText = "";
            this.txtPr_Detail_Name.LabelLength = 120;
            this.txtPr_Detail_Name.LabelText = "Tên khách hàng:";
            this.txtPr_Detail_Name.Location = new System.Drawing.Point(13, 48);
            this.txtPr_Detail_Name.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtPr_Detail_Name.Name = "txtPr_Detail_Name";
            this.txtPr_Detail_Name.Size = new System.Drawing.Size(694, 31);
            this.txtPr_Detail_Name.TabIndex = 14;
            this.txtPr_Detail_Name.Text = "Tên khách hàng:";
            // 
            // txtContact_Person
            // 
            this.txtContact_Person.BackColor = System.Drawing.Color.Transparent;
            this.txtContact_Person.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtContact_Person.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtContact_Person.HelpText = "";
            this.txtContact_Person.LabelLength = 120;
            this.txtContact_Person.LabelText = "Người nhận hàng:";
            this.txtContact_Person.Location = new System.Drawing.Point(13, 118);
            this.txtContact_Person.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtContact_Person.Name = "txtContact_Person";
            this.txtContact_Person.Size = new System.Drawing.Size(694, 31);
            this.txtContact_Person.TabIndex = 15;
            this.txtContact_Person.Text = "Người nhận hàng:";
            // 
            // txtAddress
            // 
            this.txtAddress.BackColor = System.Drawing.Color.Transparent;
            this.txtAddress.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtAddress.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtAddress.HelpText = "";
            this.txtAddress.LabelLength = 120;
            this.txtAddress.LabelText = "Địa chỉ:";
            this.txtAddress.Location = new System.Drawing.Point(13, 82);
            this.txtAddress.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(694, 31);
            this.txtAddress.TabIndex = 14;
            this.txtAddress.Text = "Địa chỉ:";
            // 
            // txtPayment_Method_Id
            // 
            this.txtPayment_Method_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtPayment_Method_Id.Condition = "";
            this.txtPayment_Method_Id.DisplayName = "";
            this.txtPayment_Method_Id.HelpText = "";
            this.txtPayment_Method_Id.IsChanged = false;
            this.txtPayment_Method_Id.LabelLength = 120;
            this.txtPayment_Method_Id.LabelText = "Pt thanh toán:";
            this.txtPayment_Method_Id.Location = new System.Drawing.Point(13, 155);
            this.txtPayment_Method_Id.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtPayment_Method_Id.Name = "txtPayment_Method_Id";
            this.txtPayment_Method_Id.Size = new System.Drawing.Size(564, 31);
            this.txtPayment_Method_Id.TabIndex = 13;
            this.txtPayment_Method_Id.Text = "Pt thanh toán:";
            this.txtPayment_Method_Id.TextIDLength = 124;
            this.txtPayment_Method_Id.TextNameLength = 320;
            this.txtPayment_Method_Id.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.Control_Lookup);
            this.txtPayment_Method_Id.Leave += new System.EventHandler(this.Control_Leave);
            // 
            // txtComments
            // 
            this.txtComments.BackColor = System.Drawing.Color.Transparent;
            this.txtComments.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtComments.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtComments.HelpText = "";
            this.txtComments.LabelLength = 120;
            this.txtComments.LabelText = "Lý do điều chỉnh:";
            this.txtComments.Location = new System.Drawing.Point(13, 12);
            this.txtComments.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtComments.Name = "txtComments";
            this.txtComments.Size = new System.Drawing.Size(694, 31);
            this.txtComments.TabIndex = 15;
            this.txtComments.Text = "Lý do điều chỉnh:";
            // 
            // FrmSale_Adjust_Info
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.ClientSize = new System.Drawing.Size(719, 239);
            this.Margin = new System.Windows.Forms.Padding(9, 12, 9, 12);
            this.Name = "FrmSale_Adjust_Info";
            this.Text = "Điều chỉnh thông tin";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            // Hides Save-and-New again each time the base layout is applied, matching the
            // constructor.
            toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
        }

        public override void BinControls()
        {
            // form control's bindings
            this.txtPayment_Method_Id.txtID.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".PAYMENT_METHOD_ID");
            // Each binding path is "<table>.<COLUMN>" against the whole DataSet, which is the same
            // key the handlers below use in BindingContext.
            this.txtAddress.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".ADDRESS");
            this.txtPr_Detail_Name.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".PR_DETAIL_NAME");
            this.txtContact_Person.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".CONTACT_PERSON");
            this.txtComments.Textbox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".COMMENTS");
        }

        public override void LoadData()
        {
            // With no manager, the form owns a standalone business object; otherwise it reuses the
            // manager's sale_adjust_info so edits land in the manager's data.
            if (this.mSaleManager == null)
                this.DataObject = new GARRERIA.AccBusiness.Sale.Sale_Adjust_Info(this.GARRERIAMain);
            else if (this.mSaleManager is GARRERIA.AccBusiness.Sale.SaleManager)
                this.DataObject = ((GARRERIA.AccBusiness.Sale.SaleManager)this.mSaleManager).sale_adjust_info;
            else
                this.DataObject = ((GARRERIA.POSBusiness.Sale.Pos_SaleManager)this.mSaleManager).sale_adjust_info;
        }

        public override void SetControls()
        {
            // Points the payment-method control at the DM_PAYMENT_METHOD lookup table within the
            // same DataSet.
            this.txtPayment_Method_Id.Set(this.GARRERIAMain, DataObject.DataSet, "DM_PAYMENT_METHOD", true);
            this.FocusControl = txtPr_Detail_Name;
        }

		public override void LayoutItems()
		{
            // Set win properties
			FlowLayout lm = new FlowLayout();

			lm.ContainerControl = this.palMain;
			lm.TopMargin = 6;
			lm.BottomMargin = 6;
			lm.HorzNearMargin = 6;
			lm.VGap = 6;
			lm.HGap = 6;
			lm.AutoLayout = true;
			lm.Alignment = FlowAlignment.TopLeft;
		}

		public override System.Type GetFrmDicList(string tablename)
		{
			// Maps a dictionary table name to its list form type through the shared lookup.
			return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
		}
		
		public override System.Type GetFrmDicEditDetail(string tablename)
		{
			return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeEditDetail(tablename);
		}

        public override void UpdateInfo()
        {
            // Refreshes the payment-method control's displayed information from its current value.
            txtPayment_Method_Id.UpdateInfo();
        }
        private void Control_Lookup(object sender, EventArgs e)
        {
            try
            {
                ((GARRERIA.Base.Controls.GARRERIANameIDCom)sender).ProcessLookup();
                if (((GARRERIA.Base.Controls.GARRERIANameIDCom)sender).IsChanged)
                {
                    // Ending the current edit pushes the new ID from the control into the DataRow,
                    // so code reading the row sees it before focus changes.
                    BindingContext[DataObject.DataSet, DataObject.TableName].EndCurrentEdit();
                }
            }
            catch (GARRERIAException ex)
            {
                // Only GARRERIAException is handled here; other exceptions propagate to the caller.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        private void Control_Leave(object sender, EventArgs e)
        {
            try
            {
                ((GARRERIA.Base.Controls.GARRERIANameIDCom)sender).ProcessMa();
                if (((GARRERIA.Base.Controls.GARRERIANameIDCom)sender).IsChanged)
                {
                    BindingContext[DataObject.DataSet, DataObject.TableName].EndCurrentEdit();
                }
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
    }
}
