/*
 * Windows Forms screen for entering a hotel payment against the entry picked in the PR_DETAIL_ID
 * combo, with a header bound to the manager's Ht_Payment table and a grid bound to its
 * Ht_Payment_Detail table. Each constructor first calls LoadData to create the manager, then binds
 * the header and grid and configures the controls. The first constructor then starts a new record;
 * the second loads one by key in EDIT mode. In the grid, each row's AMOUNT, REMAIN_AMOUNT and
 * CHECK move together, and the header total is either re-summed from the rows or, when typed,
 * spread across the rows in order. The flagchanging field lets grid-driven total updates skip that
 * spreading, and printing copies the grid into a PAYABLE_DEBT table for a separate print form.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Tools;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Utilities;
using GARRERIA.ShareUI.Common;

using GARRERIA.HotelBusiness.Hotel; 

namespace GARRERIA.HotelUI.Hotel
{
	/// <summary>
	/// Payment form built on FrmBase2, which supplies the toolbar, header and grid groups, the
	/// grid, Mode, TranId and ObjectManager used below.
	/// </summary>
	public class FrmHt_Payment : GARRERIA.Base.Forms.FrmBase2
	{	
        /// <summary>
        /// Typed reference to the same object as ObjectManager, set in LoadData; every binding and
        /// handler below reads the data set through it.
        /// </summary>
        private Ht_PaymentManager ht_paymentmanager;
        private GARRERIATextCom txtComments;
        private GARRERIATextCom txtAddress;
        private GARRERIATextCom txtContact_Person;
        private GARRERIATextCom txtTran_No;
        private GARRERIADateCom datTran_Date;
        private GARRERIAComboCom cboPr_Detail_Id;
        private GARRERIANumericCom numAmount_Total;
		/// <summary>
		/// Designer container, disposed in Dispose only when it has been created.
		/// </summary>
		private System.ComponentModel.Container components = null;
        private GARRERIACheckCom chkIs_Transfer;
        /// <summary>
        /// Set to true by the grid handlers just before they write numAmount_Total;
        /// NumericTextBox_EditValueChanging resets it and returns, so a total computed from the
        /// rows is not spread back over the rows.
        /// </summary>
        private bool flagchanging = false;

        public FrmHt_Payment()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
        }

        /// <summary>
        /// Opens an empty form for a new payment; LoadData must run before the bind calls because
        /// it creates the manager whose data set they bind to.
        /// </summary>
        public FrmHt_Payment(GARRERIAMain besmain, string transubclass, string tranid)
            : base(besmain, true)
        {
        

            InitializeComponent();

            this.TranId = tranid;
            // Suffixing the form name with the transaction id gives each transaction's form its
            // own name.
            this.Name = this.Name + "_" + this.TranId;
            this.LoadData();

            this.BindHeaderControls();
            this.BindGrid();

            this.LoadContextMenu();
            this.ConfigGrid();
            this.SetControls();
            this.LoadLayout();
            this.LayoutItems();

            grid.ViewGrid.OptionsView.RowAutoHeight = true;

            // Starts in new-record state once bindings, grid and layout are all in place.
            this.NewRecord();
        }


        //constructor used for retrieving record session
        public FrmHt_Payment(GARRERIAMain ftsmain, string tran_id, object pr_key)
            : base(ftsmain, true)
        {
            // TranId is assigned before LoadData, since the manager is constructed with it.
            this.TranId = tran_id;
            InitializeComponent();
            this.Name = this.Name + "_" + this.TranId;
            this.LoadData();

            this.BindHeaderControls();
            this.BindGrid();
            this.LoadContextMenu();
            this.ConfigGrid();
            this.LoadLayout();
            this.SetControls();

            // The record is loaded only after binding, so the bound controls and grid show its
            // values, and the form is then put in EDIT mode.
            ht_paymentmanager.LoadRecordWithPrkey(pr_key);
            this.Mode = GARRERIA.Base.Classes.DataMode.EDIT;

            this.LayoutItems();
            grid.ViewGrid.OptionsView.RowAutoHeight = true;


        }
		#region Component Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Standard Dispose pattern: managed components are released only on an explicit
			// dispose, never from a finalizer call.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

        #region " Windows From Designer generated Code"

        /// <summary>
        /// Designer layout code; besides placing controls, it wires the combo's ComboChange event
        /// to ComboChanged. cboPr_Detail_Id and txtTran_No share the point (12, 6) but sit in
        /// different parents, groupHeader and palExtTop.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtComments = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.numAmount_Total = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.datTran_Date = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.txtTran_No = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.cboPr_Detail_Id = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.txtAddress = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtContact_Person = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.chkIs_Transfer = new GARRERIA.Base.Controls.GARRERIACheckCom();
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupHeader)).BeginInit();
            this.groupHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.palExtTop)).BeginInit();
            this.palExtTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).BeginInit();
            this.palRight.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.TabIndex = 0;
            // 
            // groupBottom
            // 
            this.groupBottom.Location = new System.Drawing.Point(0, 364);
            this.groupBottom.Size = new System.Drawing.Size(711, 52);
            this.groupBottom.TabIndex = 2;
            // 
            // groupBottom0
            // 
            this.groupBottom0.Size = new System.Drawing.Size(711, 52);
            this.groupBottom0.TabIndex = 3;
            // 
            // groupHeader
            // 
            this.groupHeader.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupHeader.Appearance.Options.UseBackColor = true;
            this.groupHeader.Controls.Add(this.chkIs_Transfer);
            this.groupHeader.Controls.Add(this.txtAddress);
            this.groupHeader.Controls.Add(this.cboPr_Detail_Id);
            this.groupHeader.Controls.Add(this.txtContact_Person);
            this.groupHeader.Controls.Add(this.txtComments);
            this.groupHeader.Controls.Add(this.numAmount_Total);
            this.groupHeader.Location = new System.Drawing.Point(0, 34);
            this.groupHeader.Size = new System.Drawing.Size(711, 113);
            this.groupHeader.TabIndex = 1;
            // 
            // groupGrid
            // 
            this.groupGrid.Location = new System.Drawing.Point(0, 147);
            this.groupGrid.Size = new System.Drawing.Size(711, 217);
            // 
            // palExtTop
            // 
            this.palExtTop.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palExtTop.Appearance.Options.UseBackColor = true;
            this.palExtTop.Controls.Add(this.txtTran_No);
            this.palExtTop.Controls.Add(this.datTran_Date);
            this.palExtTop.Size = new System.Drawing.Size(711, 34);
            this.palExtTop.TabIndex = 0;
            // 
            // palRight
            // 
            this.palRight.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palRight.Appearance.Options.UseBackColor = true;
            this.palRight.Location = new System.Drawing.Point(711, 0);
            this.palRight.Size = new System.Drawing.Size(10, 468);
            // 
            // txtComments
            // 
            this.txtComments.BackColor = System.Drawing.Color.Transparent;
            this.txtComments.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtComments.HelpText = "";
            this.txtComments.LabelLength = 85;
            this.txtComments.LabelText = "Comments";
            this.txtComments.Location = new System.Drawing.Point(12, 84);
            this.txtComments.Name = "txtComments";
            this.txtComments.Size = new System.Drawing.Size(508, 20);
            this.txtComments.TabIndex = 3;
            this.txtComments.Text = "Comments";
            // 
            // numAmount_Total
            // 
            this.numAmount_Total.BackColor = System.Drawing.Color.Transparent;
            this.numAmount_Total.HelpText = "";
            this.numAmount_Total.IsChanged = false;
            this.numAmount_Total.LabelLength = 85;
            this.numAmount_Total.LabelText = "Amount total";
            this.numAmount_Total.Location = new System.Drawing.Point(526, 84);
            this.numAmount_Total.Max = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numAmount_Total.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numAmount_Total.Name = "numAmount_Total";
            this.numAmount_Total.Size = new System.Drawing.Size(179, 20);
            this.numAmount_Total.TabIndex = 4;
            this.numAmount_Total.Text = "Amount total";
            // 
            // datTran_Date
            // 
            this.datTran_Date.BackColor = System.Drawing.Color.Transparent;
            this.datTran_Date.HelpText = "";
            this.datTran_Date.IsChanged = false;
            this.datTran_Date.LabelLength = 85;
            this.datTran_Date.LabelText = "Tran date";
            this.datTran_Date.Location = new System.Drawing.Point(198, 6);
            this.datTran_Date.Name = "datTran_Date";
            this.datTran_Date.Size = new System.Drawing.Size(179, 20);
            this.datTran_Date.TabIndex = 1;
            this.datTran_Date.Text = "Tran date";
            // 
            // txtTran_No
            // 
            this.txtTran_No.BackColor = System.Drawing.Color.Transparent;
            this.txtTran_No.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtTran_No.HelpText = "";
            this.txtTran_No.LabelLength = 85;
            this.txtTran_No.LabelText = "Tran no";
            this.txtTran_No.Location = new System.Drawing.Point(12, 6);
            this.txtTran_No.Name = "txtTran_No";
            this.txtTran_No.Size = new System.Drawing.Size(180, 20);
            this.txtTran_No.TabIndex = 0;
            this.txtTran_No.Text = "Tran no";
            // 
            // cboPr_Detail_Id
            // 
            this.cboPr_Detail_Id.BackColor = System.Drawing.Color.Transparent;
            this.cboPr_Detail_Id.HelpText = "";
            this.cboPr_Detail_Id.IsChanged = false;
            this.cboPr_Detail_Id.LabelLength = 85;
            this.cboPr_Detail_Id.LabelText = "Pr detail id";
            this.cboPr_Detail_Id.Location = new System.Drawing.Point(12, 6);
            this.cboPr_Detail_Id.Name = "cboPr_Detail_Id";
            this.cboPr_Detail_Id.Size = new System.Drawing.Size(508, 20);
            this.cboPr_Detail_Id.TabIndex = 0;
            this.cboPr_Detail_Id.Text = "Pr detail id";
            this.cboPr_Detail_Id.ComboChange += new System.EventHandler(this.ComboChanged);
            // 
            // txtAddress
            // 
            this.txtAddress.BackColor = System.Drawing.Color.Transparent;
            this.txtAddress.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtAddress.HelpText = "";
            this.txtAddress.LabelLength = 85;
            this.txtAddress.LabelText = "Address";
            this.txtAddress.Location = new System.Drawing.Point(12, 58);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(508, 20);
            this.txtAddress.TabIndex = 2;
            this.txtAddress.Text = "Address";
            // 
            // txtContact_Person
            // 
            this.txtContact_Person.BackColor = System.Drawing.Color.Transparent;
            this.txtContact_Person.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtContact_Person.HelpText = "";
            this.txtContact_Person.LabelLength = 85;
            this.txtContact_Person.LabelText = "Contact person";
            this.txtContact_Person.Location = new System.Drawing.Point(12, 32);
            this.txtContact_Person.Name = "txtContact_Person";
            this.txtContact_Person.Size = new System.Drawing.Size(236, 20);
            this.txtContact_Person.TabIndex = 1;
            this.txtContact_Person.Text = "Contact person";
            // 
            // chkIs_Transfer
            // 
            this.chkIs_Transfer.BackColor = System.Drawing.Color.Transparent;
            this.chkIs_Transfer.HelpText = "";
            this.chkIs_Transfer.LabelLenght = 69;
            this.chkIs_Transfer.LabelText = "Is transfer";
            this.chkIs_Transfer.Location = new System.Drawing.Point(526, 58);
            this.chkIs_Transfer.Name = "chkIs_Transfer";
            this.chkIs_Transfer.Size = new System.Drawing.Size(89, 20);
            this.chkIs_Transfer.TabIndex = 5;
            this.chkIs_Transfer.Text = "Is transfer";
            // 
            // FrmHt_Payment
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(721, 494);
            this.Name = "FrmHt_Payment";
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupHeader)).EndInit();
            this.groupHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.palExtTop)).EndInit();
            this.palExtTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
            this.palRight.ResumeLayout(false);
            this.ResumeLayout(false);

        }

		#endregion

        #region - Load data -

        public override void LoadData()
        {
            // Creates the manager for this transaction id and keeps a typed copy, because later
            // methods need Ht_PaymentManager members such as Ht_Payment, Ht_Payment_Detail,
            // LoadPayment and UnboundFieldList.
            this.ObjectManager = new Ht_PaymentManager(this.GARRERIAMain, this.TranId);
            ht_paymentmanager = (Ht_PaymentManager)this.ObjectManager;
        }

        public override void BindHeaderControls()
        {
            // Each editor's inner control binds EditValue to a "table.column" path in the
            // manager's data set, so edits flow straight into the current Ht_Payment row.
            cboPr_Detail_Id.ComboBox.DataBindings.Add("EditValue", this.ObjectManager.DataSet, ht_paymentmanager.Ht_Payment.TableName + ".PR_DETAIL_ID");
            txtContact_Person.Textbox.DataBindings.Add("EditValue", this.ObjectManager.DataSet, ht_paymentmanager.Ht_Payment.TableName + ".CONTACT_PERSON");
            txtAddress.Textbox.DataBindings.Add("EditValue", this.ObjectManager.DataSet, ht_paymentmanager.Ht_Payment.TableName + ".ADDRESS");
            txtTran_No.Textbox.DataBindings.Add("EditValue", this.ObjectManager.DataSet, ht_paymentmanager.Ht_Payment.TableName + ".TRAN_NO");
            datTran_Date.DateTime.DataBindings.Add("EditValue", this.ObjectManager.DataSet, ht_paymentmanager.Ht_Payment.TableName + ".TRAN_DATE");
            txtComments.Textbox.DataBindings.Add("EditValue", this.ObjectManager.DataSet, ht_paymentmanager.Ht_Payment.TableName + ".COMMENTS");
            numAmount_Total.NumericTextBox.DataBindings.Add("EditValue", this.ObjectManager.DataSet, ht_paymentmanager.Ht_Payment.TableName + ".AMOUNT_TOTAL");
            chkIs_Transfer.CheckBox.DataBindings.Add("EditValue", this.ObjectManager.DataSet, ht_paymentmanager.Ht_Payment.TableName + ".IS_TRANSFER");
        }

        public override void BindGrid()
        {
            // Grid columns are set up from the detail table's field info. PR_KEY, FR_KEY,
            // BILLING_NO and ROOM_ID are passed false and LIST_ORDER uses 0 decimals, while money
            // columns use GARRERIAMain.TPSTVND.
            grid.CreateGrid(this.ObjectManager.DataSet, ht_paymentmanager.Ht_Payment_Detail.DataTable, ht_paymentmanager.Ht_Payment_Detail.TableName);

            grid.SetTextColumn(ht_paymentmanager.Ht_Payment_Detail.GetFieldInfo("PR_KEY"), false);
            grid.SetTextColumn(ht_paymentmanager.Ht_Payment_Detail.GetFieldInfo("FR_KEY"), false);
            grid.SetNumberColumn(ht_paymentmanager.Ht_Payment_Detail.GetFieldInfo("LIST_ORDER"),0);

            grid.SetTextColumn(ht_paymentmanager.Ht_Payment_Detail.GetFieldInfo("BILLING_NO"),false);
            grid.SetDateColumn(ht_paymentmanager.Ht_Payment_Detail.GetFieldInfo("BILLING_DATE"));
            grid.SetNumberColumn(ht_paymentmanager.Ht_Payment_Detail.GetFieldInfo("AMOUNT_TOTAL"), GARRERIAMain.TPSTVND);
            grid.SetNumberColumn(ht_paymentmanager.Ht_Payment_Detail.GetFieldInfo("REMAIN_AMOUNT"), GARRERIAMain.TPSTVND);
            // DISCOUNT_AMOUNT and AMOUNT get calculator editors; AMOUNT edits reach
            // GridNumberValidating and CHECK toggles reach GridCheckBoxChanged.
            grid.SetCalculatorColumn(ht_paymentmanager.Ht_Payment_Detail.GetFieldInfo("DISCOUNT_AMOUNT"), GARRERIAMain.TPSTVND);
            grid.SetCalculatorColumn(ht_paymentmanager.Ht_Payment_Detail.GetFieldInfo("AMOUNT"), GARRERIAMain.TPSTVND);
            grid.SetCheckColumn(ht_paymentmanager.Ht_Payment_Detail.GetFieldInfo("CHECK"));
            grid.SetTextColumn(ht_paymentmanager.Ht_Payment_Detail.GetFieldInfo("ROOM_ID"),false);
            grid.SetDateColumn(ht_paymentmanager.Ht_Payment_Detail.GetFieldInfo("ARRIVE_DATE"));
            grid.SetDateColumn(ht_paymentmanager.Ht_Payment_Detail.GetFieldInfo("DEPART_DATE"));
            
            grid.BindData();
            this.ShowContextMenu = false;
            // Users cannot sort the grid, so view row order, which the distribution loops walk by
            // index, stays the shown order.
            grid.ViewGrid.OptionsCustomization.AllowSort = false;
           
        }


        #endregion

        #region - Special Print -
        public override void PrintRecord()
        {
            // Printing is skipped entirely when the toolbar has printing disabled.
            if (this.ToolBar.PrintEnable)
            {
                // The PAYABLE_DEBT table is added to the manager's data set on first print and
                // emptied on later prints, so repeated printing never duplicates rows.
                if (ht_paymentmanager.DataSet.Tables.IndexOf("PAYABLE_DEBT") < 0)
                {
                    DataTable table = new DataTable("PAYABLE_DEBT");
                    table.Columns.Add("BILLING_NO", Type.GetType("System.String"));
                    table.Columns.Add("BILLING_DATE", Type.GetType("System.String"));
                    table.Columns.Add("AMOUNT_TOTAL", Type.GetType("System.Decimal"));
                    table.Columns.Add("REMAIN_AMOUNT", Type.GetType("System.Decimal"));
                    table.Columns.Add("DISCOUNT_AMOUNT", Type.GetType("System.Decimal"));
                    table.Columns.Add("AMOUNT", Type.GetType("System.Decimal"));
                    table.Columns.Add("ROOM_ID", Type.GetType("System.String"));
                    table.Columns.Add("ARRIVE_DATE", Type.GetType("System.String"));
                    table.Columns.Add("DEPART_DATE", Type.GetType("System.String"));

                    ht_paymentmanager.DataSet.Tables.Add(table);
                }

                else
                {
                    ht_paymentmanager.DataSet.Tables["PAYABLE_DEBT"].Clear();
                }

                // Copies every grid data row; missing text becomes an empty string and missing
                // money becomes 0, while dates are written as day/month/year strings built with
                // Number2String.
                for (int i = 0; i < Grid.ViewGrid.DataRowCount; i++)
                {
                    DataRow newRow = ht_paymentmanager.DataSet.Tables["PAYABLE_DEBT"].NewRow();

                    object objval = Grid.GetValue(i, "BILLING_NO");
                    if (objval == null || objval == DBNull.Value) newRow["BILLING_NO"] = string.Empty;
                    else newRow["BILLING_NO"] = objval;
                    DateTime dt = Convert.ToDateTime(Grid.GetValue(i, "BILLING_DATE"));
                    newRow["BILLING_DATE"] = GARRERIA.Base.Utilities.Functions.Number2String(dt.Day) + "/"+GARRERIA.Base.Utilities.Functions.Number2String(dt.Month)+"/"+dt.Year;
                    objval = Grid.GetValue(i, "AMOUNT_TOTAL");
                    if (objval == null || objval == DBNull.Value) newRow["AMOUNT_TOTAL"] = 0;
                    else newRow["AMOUNT_TOTAL"] = objval;
                    objval = Grid.GetValue(i, "REMAIN_AMOUNT");
                    if (objval == null || objval == DBNull.Value) newRow["REMAIN_AMOUNT"] = 0;
                    else newRow["REMAIN_AMOUNT"] = objval;
                    
                    objval = Grid.GetValue(i, "DISCOUNT_AMOUNT");
                    if (objval == null || objval == DBNull.Value) newRow["DISCOUNT_AMOUNT"] = 0;
                    else newRow["DISCOUNT_AMOUNT"] = objval;
                    objval = Grid.GetValue(i, "AMOUNT");
                    if (objval == null || objval == DBNull.Value) newRow["AMOUNT"] = 0;
                    else newRow["AMOUNT"] = objval;
                    objval = Grid.GetValue(i, "ROOM_ID");
                    if (objval == null || objval == DBNull.Value) newRow["ROOM_ID"] = string.Empty;
                    else newRow["ROOM_ID"] = objval;
                    dt = Convert.ToDateTime(Grid.GetValue(i, "ARRIVE_DATE"));
                    newRow["ARRIVE_DATE"] = GARRERIA.Base.Utilities.Functions.Number2String(dt.Day) + "/" + GARRERIA.Base.Utilities.Functions.Number2String(dt.Month) + "/" + dt.Year;
                    dt = Convert.ToDateTime(Grid.GetValue(i, "DEPART_DATE"));
                    newRow["DEPART_DATE"] = GARRERIA.Base.Utilities.Functions.Number2String(dt.Day) + "/" + GARRERIA.Base.Utilities.Functions.Number2String(dt.Month) + "/" + dt.Year;

                    newRow.EndEdit();
                    ht_paymentmanager.DataSet.Tables["PAYABLE_DEBT"].Rows.Add(newRow);
                }

                // Marks the copied rows unchanged so this print-only table carries no pending
                // changes in the manager's data set.
                ht_paymentmanager.DataSet.Tables["PAYABLE_DEBT"].AcceptChanges();
                

                // The print form gets the whole manager and reads PAYABLE_DEBT from its data set;
                // it is shown modally.
                FrmHt_Payment_Print frmprint = new FrmHt_Payment_Print(this.GARRERIAMain, ht_paymentmanager);
                frmprint.ShowDialog();
            }
        }
        #endregion

        public override void SetControls()
        {
            // Sets the initial focus and fills the combo from DM_PR_DETAIL, storing PR_DETAIL_ID
            // and showing PR_DETAIL_NAME; ComboChanged later looks rows up in that same table.
            this.FocusControl = cboPr_Detail_Id;
            cboPr_Detail_Id.Set(this.GARRERIAMain, "DM_PR_DETAIL", this.ObjectManager.DataSet, "PR_DETAIL_ID", "PR_DETAIL_NAME", ComboComType.NameOnly, false);
            // Text limits come from the Ht_Payment field definitions for each column.
            txtAddress.SetTextLength(ht_paymentmanager.Ht_Payment.GetFieldInfo("ADDRESS"));
            txtComments.SetTextLength(ht_paymentmanager.Ht_Payment.GetFieldInfo("COMMENTS"));
            txtContact_Person.SetTextLength(ht_paymentmanager.Ht_Payment.GetFieldInfo("CONTACT_PERSON"));
            // Hooks the total box so a typed total can be spread over the grid rows.
            numAmount_Total.NumericTextBox.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(NumericTextBox_EditValueChanging);
        }

        protected override void ShowCalculationForm()
        {
            // Opens the calculation settings for this transaction id as a modal dialog.
            FrmSys_Tran_Calculation_EditList frm = new FrmSys_Tran_Calculation_EditList(this.GARRERIAMain, this.TranId, true);
            frm.ShowDialog();
        }

        protected override void ShowConfigForm()
        {
            // Opens the configuration settings for this transaction id as a modal dialog.
            FrmSys_Tran_Config_EditList frm = new FrmSys_Tran_Config_EditList(this.GARRERIAMain, this.TranId, true);
            frm.ShowDialog();
        }

        // Lay frm dang Grid
        public override Type GetFrmDicEditDetail(string tablename)
        {
            // Resolves the detail editor form type for a lookup table by name through GetTypeDic.
            return GetTypeDic.GetTypeEditDetail(tablename);
        }

        //  Lay frm dang List
        public override Type GetFrmDicList(string tablename)
        {
            // Resolves the list form type for a lookup table by name through GetTypeDic.
            return GetTypeDic.GetTypeList(tablename);
        }

        #region - Find Information -

        public override void LoadFormFind()
        {
            // Opens the listing dialog over HT_PAYMENT; when confirmed, its return value must be a
            // boxed decimal key, as the cast below unboxes it directly.
            FormFind = new FrmHt_Payment_Listing(this.GARRERIAMain,ht_paymentmanager, "HT_PAYMENT", "HT_PAYMENT", ht_paymentmanager.TranId, true);
            FormFind.ShowDialog();
            if (FormFind.Ok)
            {
                ht_paymentmanager.LoadRecordWithPrkey((decimal)FormFind.RetValue);
            }
        }
        #endregion

        /// <summary>
        /// Reacts to a combo selection, but only when Mode is neither EDIT nor NEW.
        /// </summary>
        private void ComboChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.Mode != GARRERIA.Base.Classes.DataMode.EDIT && this.Mode != GARRERIA.Base.Classes.DataMode.NEW)
                {
                    // Rows.Find looks the chosen id up by the primary key of DM_PR_DETAIL; when a
                    // row is found, address and contact are copied from it, the manager loads
                    // payment rows for the trimmed id, and the total is reset to 0.
                    DataRow drow = ht_paymentmanager.DataSet.Tables["DM_PR_DETAIL"].Rows.Find(cboPr_Detail_Id.ComboBox.EditValue);
                    if (drow != null)
                    {
                        txtAddress.Textbox.EditValue = drow["ADDRESS"];
                        txtContact_Person.Textbox.EditValue = drow["CONTACT_PERSON"];
                        ht_paymentmanager.LoadPayment(cboPr_Detail_Id.ComboBox.EditValue.ToString().Trim());
                        numAmount_Total.NumericTextBox.EditValue = 0;
                    }
                    else
                    {
                        // With no matching row, the contact fields are cleared and the total
                        // zeroed without loading any rows.
                        txtAddress.Textbox.EditValue = string.Empty;
                        txtContact_Person.Textbox.EditValue = string.Empty;
                        numAmount_Total.NumericTextBox.EditValue = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        /// <summary>
        /// Supplies and stores values for unbound grid columns, mapping each list-source row index
        /// to the entry at the same index in the manager's UnboundFieldList.
        /// </summary>
        public override void GridCustomUnboundColumnData(DevExpress.XtraGrid.Views.Grid.GridView gridview, DevExpress.XtraGrid.Views.Base.CustomColumnDataEventArgs e)
        {
            try
            {
                // Returns early when the list is empty, the row index is beyond it, or the entry
                // is not an UnboundFields object, leaving the cell unset.
                if (((Ht_PaymentManager)this.ObjectManager).UnboundFieldList.Count == 0) return;
                if (e.ListSourceRowIndex >= ((Ht_PaymentManager)this.ObjectManager).UnboundFieldList.Count) return;
                GARRERIA.HotelBusiness.Hotel.UnboundFields tmp = ((Ht_PaymentManager)this.ObjectManager).UnboundFieldList[e.ListSourceRowIndex] as GARRERIA.HotelBusiness.Hotel.UnboundFields;
                if (tmp == null) return;

                // Columns are matched by unbound type and then by trimmed, upper-cased field name;
                // a column name not listed under its type is ignored.
                switch (e.Column.UnboundType)
                {
                    case DevExpress.Data.UnboundColumnType.Decimal:
                        if (e.Column.FieldName.Trim().ToUpper() == "AMOUNT_TOTAL")
                        {
                            if (e.IsGetData) e.Value = tmp.AmountTotal;
                            else tmp.AmountTotal = (decimal)e.Value;
                        }
                        else if (e.Column.FieldName.Trim().ToUpper() == "REMAIN_AMOUNT")
                        {
                            if (e.IsGetData) e.Value = tmp.RemainAmount;
                            else tmp.RemainAmount = (decimal)e.Value;
                        }
                        break;
                    case DevExpress.Data.UnboundColumnType.Boolean:
                        // Every Boolean unbound column maps to Check, stored as a 16-bit 0 or 1;
                        // for example, a ticked box is written back as 1.
                        if (e.IsGetData) e.Value = Convert.ToInt16(tmp.Check);
                        else tmp.Check = Convert.ToInt16(e.Value);
                        break;
                    case DevExpress.Data.UnboundColumnType.String:
                        if (e.Column.FieldName.Trim().ToUpper() == "ROOM_ID")
                        {
                            if (e.IsGetData) e.Value = tmp.RoomId;
                            else tmp.RoomId = (string)e.Value;
                        }
                        break;
                    case DevExpress.Data.UnboundColumnType.DateTime:
                        if (e.Column.FieldName.Trim().ToUpper() == "ARRIVE_DATE")
                        {
                            if (e.IsGetData) e.Value = tmp.ArriveDate;
                            else tmp.ArriveDate = (DateTime)e.Value;
                        }
                        else if (e.Column.FieldName.Trim().ToUpper() == "DEPART_DATE")
                        {
                            if (e.IsGetData) e.Value = tmp.DepartDate;
                            else tmp.DepartDate = (DateTime)e.Value;
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        #region Override base class method
        /// <summary>
        /// Ticking a row moves its whole remaining debt into AMOUNT; unticking moves AMOUNT back
        /// into REMAIN_AMOUNT. For example, remain 70 and amount 30 become amount 100 and remain 0
        /// when ticked, and remain 100 and amount 0 when unticked.
        /// </summary>
        public override void GridCheckBoxChanged(GARRERIADataGrid checkgrid, GridCheckBoxChangeEventArgs e)
        {
            try
            {
                // Raised before the total is rewritten, so the total's changing handler skips
                // spreading for this update.
                flagchanging = true;
                if (Convert.ToInt16(e.Checkedit.EditValue) == 1)
                {
                    Grid.SetValue(e.Row, "AMOUNT", (decimal.Parse(Grid.GetValue(e.Row, "REMAIN_AMOUNT").ToString(), System.Globalization.NumberStyles.Any) + decimal.Parse(Grid.GetValue(e.Row, "AMOUNT").ToString(), System.Globalization.NumberStyles.Any)));
                    Grid.SetValue(e.Row, "REMAIN_AMOUNT", 0);
                }
                else
                {
                    Grid.SetValue(e.Row, "REMAIN_AMOUNT", (decimal.Parse(Grid.GetValue(e.Row, "REMAIN_AMOUNT").ToString(), System.Globalization.NumberStyles.Any) + decimal.Parse(Grid.GetValue(e.Row, "AMOUNT").ToString(), System.Globalization.NumberStyles.Any)));
                    Grid.SetValue(e.Row, "AMOUNT", 0);
                }
                // Passing row -1 matches no row, so the total becomes the plain sum of every row's
                // AMOUNT.
                UpdateAmountTotal(-1, 0);
                this.Grid.ViewGrid.UpdateTotalSummary();
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        public override void UpdateInfo()
        {
            base.UpdateInfo();
            if (this.Mode == GARRERIA.Base.Classes.DataMode.NONE)
            {
                cboPr_Detail_Id.ComboBox.Enabled = false;
            }
            else
            {
                cboPr_Detail_Id.ComboBox.Enabled = true;
            }
        }
        #endregion

        /// <summary>
        /// Checks a new AMOUNT before the grid commits it, keeping REMAIN_AMOUNT equal to remain +
        /// old - new and the header total in step.
        /// </summary>
        public override void GridNumberValidating(GARRERIADataGrid numbericgrid, GridNumbericValueChangingEventArgs e)
        {
            try
            {
                flagchanging = true;
                // A zero amount unticks the row and returns the old amount to REMAIN_AMOUNT. A
                // positive amount is accepted only if remain + old - new stays at or above 0: with
                // remain 40 and old 60, new 80 leaves 20 and ticks the row, while new 120 gives
                // -20 and cancels the edit. A negative amount is always cancelled.
                if (e.EventChanging.NewValue.ToString().Trim() != "" && e.Col.FieldName.Trim().ToUpper() == "AMOUNT")
                {
                    if (decimal.Parse(e.EventChanging.NewValue.ToString(), System.Globalization.NumberStyles.Any) == 0)
                    {
                        Grid.SetValue(e.Row, "CHECK", 0);
                        // The new value is not yet in the cell, so UpdateAmountTotal is given it
                        // for this row instead of reading the old one.
                        UpdateAmountTotal(e.Row, 0); 
                        Grid.SetValue(e.Row, "REMAIN_AMOUNT", (decimal.Parse(Grid.GetValue(e.Row, "REMAIN_AMOUNT").ToString(), System.Globalization.NumberStyles.Any) + decimal.Parse(e.EventChanging.OldValue.ToString(), System.Globalization.NumberStyles.Any) - decimal.Parse(e.EventChanging.NewValue.ToString(), System.Globalization.NumberStyles.Any)));
                    }
                    else if (decimal.Parse(e.EventChanging.NewValue.ToString(), System.Globalization.NumberStyles.Any) > 0)
                    {
                        if ((decimal.Parse(Grid.GetValue(e.Row, "REMAIN_AMOUNT").ToString(), System.Globalization.NumberStyles.Any) + decimal.Parse(e.EventChanging.OldValue.ToString(), System.Globalization.NumberStyles.Any) - decimal.Parse(e.EventChanging.NewValue.ToString(), System.Globalization.NumberStyles.Any)) >= 0)
                        {
                            Grid.SetValue(e.Row, "CHECK", 1);
                            UpdateAmountTotal(e.Row, decimal.Parse(e.EventChanging.NewValue.ToString(), System.Globalization.NumberStyles.Any));
                            Grid.SetValue(e.Row, "REMAIN_AMOUNT", (decimal.Parse(Grid.GetValue(e.Row, "REMAIN_AMOUNT").ToString(), System.Globalization.NumberStyles.Any) + decimal.Parse(e.EventChanging.OldValue.ToString(), System.Globalization.NumberStyles.Any) - decimal.Parse(e.EventChanging.NewValue.ToString(), System.Globalization.NumberStyles.Any)));
                        }
                        else
                            e.EventChanging.Cancel = true;
                    }
                    else
                        e.EventChanging.Cancel = true; 
                }
                else if (e.EventChanging.NewValue.ToString().Trim() == "")
                {
                    // Clearing the cell is treated like entering 0: the row is unticked, counted
                    // as 0 in the total, and the old amount returns to REMAIN_AMOUNT.
                    Grid.SetValue(e.Row, "CHECK", 0);
                    UpdateAmountTotal(e.Row,0); 
                    Grid.SetValue(e.Row, "REMAIN_AMOUNT", (decimal.Parse(Grid.GetValue(e.Row, "REMAIN_AMOUNT").ToString(), System.Globalization.NumberStyles.Any) + decimal.Parse(e.EventChanging.OldValue.ToString(), System.Globalization.NumberStyles.Any)));
                }
                this.Grid.ViewGrid.UpdateTotalSummary();
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Sums AMOUNT over all view rows, using val in place of the cell for the row at index row;
        /// a row of -1 sums the cells as they are. For example, rows 10, 20, 30 with row 1 and val
        /// 50 give 90.
        /// </summary>
        private void UpdateAmountTotal(int row, decimal val)
        {
            decimal amountTotal = 0;
            for (int i = 0; i < Grid.ViewGrid.RowCount; i++)
                if (row == i) amountTotal += val;
                else amountTotal += decimal.Parse(Grid.GetValue(i, "AMOUNT").ToString(), System.Globalization.NumberStyles.Any);
            numAmount_Total.NumericTextBox.EditValue = amountTotal;
        }

        /// <summary>
        /// Spreads a typed total across the grid rows, but only when Mode is neither EDIT nor NEW
        /// and the change did not come from a grid handler.
        /// </summary>
        private void NumericTextBox_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            try
            {
                // A grid handler set this flag just before writing the total; it is cleared here
                // so that only that one write is skipped.
                if (flagchanging)
                {
                    flagchanging = false;
                    return;
                }
                if (this.Mode != GARRERIA.Base.Classes.DataMode.EDIT && this.Mode != GARRERIA.Base.Classes.DataMode.NEW)
                    if (e.NewValue.ToString().Trim() != "")
                    {
                        // A negative total is neither spread nor cancelled; it leaves the rows as
                        // they are.
                        if (decimal.Parse(e.NewValue.ToString(), System.Globalization.NumberStyles.Any) >= 0)
                        {
                            decimal paymentremain = decimal.Parse(e.NewValue.ToString(), System.Globalization.NumberStyles.Any);
                            // Total debt is the sum over rows of REMAIN_AMOUNT plus AMOUNT, so
                            // money already allocated counts as debt that can be reassigned.
                            decimal debtremain = 0;
                            for (int i = 0; i < Grid.ViewGrid.RowCount; i++)
                                debtremain = debtremain + decimal.Parse(Grid.GetValue(i, "REMAIN_AMOUNT").ToString(), System.Globalization.NumberStyles.Any) + decimal.Parse(Grid.GetValue(i, "AMOUNT").ToString(), System.Globalization.NumberStyles.Any);
                            // A total above the debt is cancelled. Otherwise every row is first
                            // reset to amount 0, unticked, with its full debt in REMAIN_AMOUNT,
                            // before allocation starts.
                            if (paymentremain <= debtremain)
                            {
                                for (int i = 0; i < Grid.ViewGrid.RowCount; i++)
                                {
                                    Grid.SetValue(i, "REMAIN_AMOUNT", decimal.Parse(Grid.GetValue(i, "REMAIN_AMOUNT").ToString(), System.Globalization.NumberStyles.Any) + decimal.Parse(Grid.GetValue(i, "AMOUNT").ToString(), System.Globalization.NumberStyles.Any));
                                    Grid.SetValue(i, "AMOUNT", 0);
                                    Grid.SetValue(i, "CHECK", 0);
                                }
                                // Allocates in row order: each row takes its full debt while money
                                // lasts, the next row takes the leftover, and later rows stay at
                                // 0. For example, debts 100, 50, 30 with 120 typed give amounts
                                // 100, 20, 0 and remains 0, 30, 30.
                                for (int i = 0; i < Grid.ViewGrid.RowCount; i++)
                                {
                                    decimal remainmoney = decimal.Parse(Grid.GetValue(i, "REMAIN_AMOUNT").ToString(), System.Globalization.NumberStyles.Any) + decimal.Parse(Grid.GetValue(i, "AMOUNT").ToString(), System.Globalization.NumberStyles.Any);
                                    if (paymentremain >= remainmoney)
                                    {
                                        Grid.SetValue(i, "AMOUNT", remainmoney);
                                        Grid.SetValue(i, "CHECK", 1);
                                        Grid.SetValue(i, "REMAIN_AMOUNT", 0);
                                        paymentremain -= remainmoney;
                                    }
                                    else if (paymentremain > 0)
                                    {
                                        Grid.SetValue(i, "AMOUNT", paymentremain);
                                        Grid.SetValue(i, "CHECK", 1);
                                        Grid.SetValue(i, "REMAIN_AMOUNT", decimal.Parse(Grid.GetValue(i, "REMAIN_AMOUNT").ToString(), System.Globalization.NumberStyles.Any) - paymentremain);
                                        paymentremain = 0;
                                    }
                                }
                            }
                            else
                                e.Cancel = true;
                        }
                    }
                    else
                    {
                        // An empty total returns every row's amount to REMAIN_AMOUNT and unticks
                        // it.
                        for (int i = 0; i < Grid.ViewGrid.RowCount; i++)
                        {
                            Grid.SetValue(i, "REMAIN_AMOUNT", decimal.Parse(Grid.GetValue(i, "REMAIN_AMOUNT").ToString(), System.Globalization.NumberStyles.Any) + decimal.Parse(Grid.GetValue(i, "AMOUNT").ToString(), System.Globalization.NumberStyles.Any));
                            Grid.SetValue(i, "AMOUNT", 0);
                            Grid.SetValue(i, "CHECK", 0);
                        }
                    }
            }
            catch (Exception ex)
            {
                // Any parsing or grid error is passed to the application's exception manager
                // instead of being thrown to the editor.
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

    }
}
