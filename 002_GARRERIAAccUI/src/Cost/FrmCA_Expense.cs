/*
 * A Windows Forms edit list for cost allocation expense rows, built on FrmDataEditList and showing
 * one reporting period at a time. The constructor checks execute permission, sets up the grid, and
 * fills the period combo from one of three loaders chosen by system variables. LoadData creates
 * the CA_Expense object that BindGrid displays; mCA_Expense and DataObject refer to that same
 * object. Changing the period points the object at the new date range and reloads it. The buttons
 * reload, allocate all rows or the focused row, delete all, show results or open account
 * configuration, and the ComboFire flag lets the period handler ignore a change it makes itself.
 */
namespace GARRERIA.AccUI.Cost
{
	using System;
	using System.Data;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Collections;
	using GARRERIA.Base.Systems;
	using GARRERIA.Base.Classes;
	using GARRERIA.Base.Controls;
	using GARRERIA.Base.Utilities;
    using GARRERIA.Base.Forms;
    using GARRERIA.Base.Security;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid.Views.Base;
    using GARRERIA.AccBusiness.Cost;

	public class FrmCA_Expense : FrmDataEditList
	{
		/// <summary>
		/// Typed reference to the same object held in DataObject, assigned in LoadData; the methods
		/// below use the two names for that one object.
		/// </summary>
		CA_Expense mCA_Expense;
        private System.ComponentModel.IContainer components;
        GARRERIA.Base.Controls.GARRERIASingleComboCom cboPeriod;
        private GARRERIAButton cmdExecute;
        private GARRERIAButton btnOk;
        private GARRERIAButton btnCA_Account_Config;
        private GARRERIAButton cmdExpenseResult;
        private GARRERIAButton cmdDeleteAll;
        private GARRERIAButton cmdPb1dong;
        /// <summary>
        /// When false, the next ComboChange is consumed without reloading and the flag is set back
        /// to true; it is cleared only just before the period handler reselects an item itself.
        /// </summary>
        bool ComboFire = true;

		#region Constructor
        public FrmCA_Expense(GARRERIAMain ftsmain)
			: base(ftsmain)
		{
			AllowCopy = false;
            AllowNew = false;
            AllowDelete = false;
			// Required for Windows Form Designer support
			InitializeComponent();

            // The execute permission for the expense-result function is checked before the grid is
            // configured or any period is loaded.
            GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.CA_EXPENSE_RESULT, GARRERIA.Base.Classes.DataAction.ExecuteAction, string.Empty);
            ShowTextFooter = true;
            ConfigGrid();
            LoadLayout();

            System.Collections.ArrayList elReportPeriod;

            // COSTING_BY_ALL is tested first, then COSTING_BY_MONTH, and quarters are the
            // fallback; each variable is unboxed as bool, so a null value throws
            // NullReferenceException and a value of another type throws InvalidCastException.
            if ((bool)GARRERIAMain.SystemVars.GetSystemVar("COSTING_BY_ALL"))
            {
                elReportPeriod = ReportPeriod.LoadReportPeriod(GARRERIAMain, false);
            }
            else if ((bool)GARRERIAMain.SystemVars.GetSystemVar("COSTING_BY_MONTH"))
            {
                elReportPeriod = ReportPeriod.LoadReportPeriodByMonth(GARRERIAMain);
            }
            else
            {
                elReportPeriod = ReportPeriod.LoadReportPeriodByQuarter(GARRERIAMain);
            }

            cboPeriod.Set(elReportPeriod);
            cboPeriod.ComboBox.SelectedIndex = 0;
            ShowToolBarMSG(string.Empty);

            this.groupBox.SendToBack();
            this.grid.ShowFilterRow();
		}
        #endregion

        #region ImplementMethod




        /// <summary>
        /// Always builds the data object from the first entry of the full LoadReportPeriod list,
        /// whichever loader filled the combo; a later period change switches its range through
        /// SetDataPeriod, and an empty list makes the [0] index throw.
        /// </summary>
        public override void LoadData()
        {
            System.Collections.ArrayList elReportPeriod = ReportPeriod.LoadReportPeriod(GARRERIAMain, false);
            DataObject = new CA_Expense(GARRERIAMain, (ReportPeriod)elReportPeriod[0]);
            mCA_Expense = (CA_Expense)DataObject;
        }
        /// <summary>
        /// Column precision comes from system variables: QUANTITY uses DECIMAL_QTY, AMOUNT uses
        /// DECIMAL_AMOUNT and AMOUNT_EXTRA uses DECIMAL_AMOUNT_ORIG.
        /// </summary>
        public override void BindGrid()
        {
            int DecimalQty = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_QTY");
            int DecimalPrice = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE");
            int DecimalPrice_Orig = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE_ORIG");
            int DecimalAmount = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            int DecimalAmount_Orig = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");

            //Set show Grid
            grid.CreateGrid(this.mCA_Expense.DataSet, this.mCA_Expense.DataTable, this.mCA_Expense.TableName);
            grid.SetTextColumn(DataObject.GetFieldInfo("PR_KEY"), false);
            grid.SetDateColumn(this.mCA_Expense.GetFieldInfo("DAY_START"));
            grid.SetDateColumn(this.mCA_Expense.GetFieldInfo("DAY_END"));
            grid.SetCheckColumn(this.mCA_Expense.GetFieldInfo("IS_COMPLETED"));
            grid.SetTextColumn(this.mCA_Expense.GetFieldInfo("ORGANIZATION_ID"), false);
            grid.SetTextColumn(this.mCA_Expense.GetFieldInfo("ACCOUNT_ID"), false);
            grid.SetTextColumn(this.mCA_Expense.GetFieldInfo("ACCOUNT_ID_CONTRA"), false);
            grid.SetTextColumn(this.mCA_Expense.GetFieldInfo("PR_DETAIL_ID"), false);
            grid.SetTextColumn(this.mCA_Expense.GetFieldInfo("EXPENSE_ID"), false);
            grid.SetTextColumn(this.mCA_Expense.GetFieldInfo("EXPENSE_CLASS_ID"), false);
            grid.SetTextColumn(this.mCA_Expense.GetFieldInfo("EXPENSE_CLASS_NAME"), false);
            grid.SetTextColumn(this.mCA_Expense.GetFieldInfo("JOB_ID"), false);
            grid.SetTextColumn(this.mCA_Expense.GetFieldInfo("JOB_NAME"), false);
            grid.SetTextColumn(this.mCA_Expense.GetFieldInfo("ITEM_ID"), false);
            grid.SetNumberColumn(this.mCA_Expense.GetFieldInfo("QUANTITY"), DecimalQty);
            grid.SetNumberColumn(this.mCA_Expense.GetFieldInfo("AMOUNT"), DecimalAmount);
            grid.SetNumberColumn(this.mCA_Expense.GetFieldInfo("AMOUNT_EXTRA"), DecimalAmount_Orig);
            // COST_APPLICATION_ID is the only lookup column; GridValidatingCell and
            // GridTextBoxLookup keep COST_APPLICATION_NAME filled from it.
            grid.SetLookupTextColumn(this.mCA_Expense.GetFieldInfo("COST_APPLICATION_ID"));
            grid.SetTextColumn(this.mCA_Expense.GetFieldInfo("COST_APPLICATION_NAME"), false);
            // Both button columns raise the same grid event, and grid_ButtonClick tells them apart
            // by FieldName.
            grid.SetButton(this.mCA_Expense.GetFieldInfo("APPLICATION_DATA"), "...");
            grid.SetButton(this.mCA_Expense.GetFieldInfo("APPLICATION_RESULT"), "...");
            grid.BindData();
            grid.ButtonClick += new ButtonClickEventHandler(grid_ButtonClick);
        }

        /// <summary>
        /// Acts only when CheckChanged reports no changes or a save, and the focused handle is a
        /// data row, since negative handles are not data rows. The row's COST_APPLICATION_ID is
        /// looked up by primary key, so nothing opens if no match exists. APPLICATION_DATA opens
        /// the data dialog for the period's DayStart to DayEnd, but only when BY_ACCOUNT is 1. Any
        /// other button column opens the results for this row's key.
        /// </summary>
        private void grid_ButtonClick(object sender, GARRERIA.Base.Controls.ButtonClickEventArgs e)
        {

            try
            {
                ChangedStatus Statusc = CheckChanged();

                if (Statusc == ChangedStatus.NoChanged || Statusc== ChangedStatus.Saved)
                {
                    if (grid.ViewGrid.FocusedRowHandle >= 0)
                    {
                        DataRow row = Grid.ViewGrid.GetDataRow(grid.ViewGrid.FocusedRowHandle);
                        // Rows.Find works only when the COST_APPLICATION table has a primary key
                        // defined.
                        DataRow hr_row = DataObject.DataSet.Tables["COST_APPLICATION"].Rows.Find(row["COST_APPLICATION_ID"]);
                        if (hr_row != null)
                        {
                            if (e.Col.FieldName == "APPLICATION_DATA")
                            {
                                // The cast requires BY_ACCOUNT to be stored as Int16; any other
                                // type throws InvalidCastException, which the general catch below
                                // handles.
                                if ((short)hr_row["BY_ACCOUNT"] == 1)
                                {
                                    Cost_Application lApp = new Cost_Application(GARRERIAMain, true);
                                    DataTable elDataApp = lApp.GetData(hr_row, ((CA_Expense)DataObject).DayStart, ((CA_Expense)DataObject).DayEnd);
                                    FrmCost_Application_Data frm = new FrmCost_Application_Data(GARRERIAMain, elDataApp);
                                    frm.ShowDialog();
                                }

                            }
                            else
                            {
                                // The lowercase "pr_key" still resolves to PR_KEY because DataRow
                                // column lookup ignores case when no exact match exists.
                                FrmCA_Expense_Result frm = new FrmCA_Expense_Result(GARRERIAMain, row["pr_key"]);
                                frm.ShowDialog();
                            }
                        }
                    }
                }
            }
            catch ( GARRERIA.Base.Systems.GARRERIAException ex )
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        private void btnOk_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Reloads through the data object without calling CheckChanged first, unlike the
                // allocation buttons.
                mCA_Expense.RefreshData();
            }
            catch (GARRERIA.Base.Systems.GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// If CheckChanged returns CanceledCondition, the handler looks for the combo item whose
        /// DayStart and DayEnd exactly equal the data object's range and reselects it, clearing
        /// ComboFire first. For example, data is on Q1, the user picks Q2 and cancels: Q1 is
        /// reselected, the event that follows sees ComboFire false, resets it and does not reload.
        /// If no item matches, the combo keeps the new selection while the data stays on the old
        /// range.
        /// </summary>
        private void cboPeriod_ComboChange(object sender, GARRERIA.Base.Controls.ComboChangedEventArgs e)
        {
            try
            {
                if (ComboFire)
                {
                    ReportPeriod elReportPeriod;
                    if (CheckChanged() == ChangedStatus.CanceledCondition)
                    {
                        foreach (object o in cboPeriod.ComboBox.Properties.Items)
                        {
                            if (DateTime.Compare(((ReportPeriod)o).DayStart, ((CA_Expense)DataObject).DayStart) == 0
                                && DateTime.Compare(((ReportPeriod)o).DayEnd, ((CA_Expense)DataObject).DayEnd) == 0)
                            {
                                ComboFire = false;
                                cboPeriod.ComboBox.SelectedItem = o;
                                break;
                            }
                        }
                        return;
                    }


                    // The period must be set before LoadData so that the load uses the new date
                    // range.
                    elReportPeriod = (ReportPeriod)cboPeriod.ComboBox.SelectedItem;
                    ((CA_Expense)DataObject).SetDataPeriod(elReportPeriod);
                    DataObject.LoadData();
                }
                else
                {
                    ComboFire = true;
                }
            }
            catch (GARRERIA.Base.Systems.GARRERIAException ex)
            {
                // The flag is reset on failure so that a later selection change is not swallowed
                // by a stale false value. Only GARRERIAException is caught here; other exceptions
                // leave the handler.
                ComboFire = true;
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        #endregion

        #region Grid

        /// <summary>
        /// Handles only plain TextEdit editors that are not LookUpEdit, on a data row, whose Tag is
        /// true. The value is written into the row and both edit layers are ended before the lookup
        /// runs. For COST_APPLICATION_ID, ProcessGridColumn resolves the code against every
        /// COST_APPLICATION row (filter "1=1") and copies COST_APPLICATION_NAME. Whatever the
        /// lookup leaves in the editor then becomes the validated value.
        /// </summary>
        public override void GridValidatingCell(GridView gridview, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {

            try
            {

                BaseEdit edit = gridview.ActiveEditor;


                bool AllowValidate = false;

                // The empty catch turns a null editor, a null Tag or a non-bool Tag into
                // AllowValidate = false instead of an error.
                try
                {
                    AllowValidate = (bool)edit.Tag;
                }
                catch (Exception)
                {
                }

                if ((!(gridview.ActiveEditor is LookUpEdit))
                    && gridview.ActiveEditor is TextEdit
                    && (gridview.FocusedRowHandle >= 0)
                    && edit != null
                    && edit.Tag != null && AllowValidate
                    && gridview.FocusedColumn != null)
                {

                    GridColumn foo = gridview.FocusedColumn;
                    int currentrow = gridview.FocusedRowHandle;

                    base.Grid.SetValue(currentrow, foo.FieldName, e.Value);
                    // EndCurrentEdit pushes the pending binding edit into the DataRow before
                    // mCA_Expense.EndEdit commits it, so the lookup reads the new value.
                    grid.BindingContext[grid.DataSource, grid.DataMember].EndCurrentEdit();
                    mCA_Expense.EndEdit();


                    if (foo.FieldName.ToUpper() == "COST_APPLICATION_ID")
                    {
                        base.ProcessGridColumn(base.Grid, edit, "COST_APPLICATION", "1=1", currentrow, foo, new string[] { "COST_APPLICATION_NAME" }, new string[] { "COST_APPLICATION_NAME" });
                        e.Value = edit.EditValue;
                    }

                }
            }
            catch (GARRERIA.Base.Systems.GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }



        /// <summary>
        /// Uses the same table, filter and mapped name column as GridValidatingCell, so typing and
        /// lookup fill COST_APPLICATION_NAME the same way; other columns are ignored.
        /// </summary>
        public override void GridTextBoxLookup(GARRERIADataGrid gr, TextEdit textbox, int nrow, GridColumn ncol)
        {

            try
            {

                if (ncol.FieldName.ToUpper() == "COST_APPLICATION_ID")
                {
                    base.ProcessLookupColumn(gr, textbox, "COST_APPLICATION", "1=1", nrow, ncol, new string[] { "COST_APPLICATION_NAME" }, new string[] { "COST_APPLICATION_NAME" });
                }
            }
            catch (GARRERIA.Base.Systems.GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        #endregion

        /// <summary>
        /// Resolves the list form type for a dictionary table name through GetTypeDicAcc.
        /// </summary>
        public override System.Type GetFrmDicList(string tablename)
        {
            return GARRERIA.AccUI.Systems.GetTypeDicAcc.GetTypeList(tablename);
        }

        /// <summary>
        /// Resolves the edit form type for a dictionary table name through GetTypeDicAcc.
        /// </summary>
        public override System.Type GetFrmDicEditDetail(string tablename)
        {
            return GARRERIA.AccUI.Systems.GetTypeDicAcc.GetTypeEditDetail(tablename);
        }

        public override void SetTextFooter()
        {
            string lFieldName = grid.CurrentColumnName.ToUpper();
            string lValue = grid.CurrentCellValue.ToString();
            // The footer text is always set to empty, whatever cell is current.
            grid.SetTextFooter(string.Empty);
        }


        /// <summary>
        /// Permission is checked again at click time, then the whole data object is allocated
        /// unless CheckChanged returns CanceledCondition. The completion message appears only if
        /// Execute returns without throwing.
        /// </summary>
        private void cmdExecute_Click(object sender, EventArgs e)
        {
            try
            {
                GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.CA_EXPENSE_RESULT, GARRERIA.Base.Classes.DataAction.ExecuteAction, string.Empty);

                if (CheckChanged() != ChangedStatus.CanceledCondition)
                {
                    ((CA_Expense)DataObject).Execute();
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize("MSG_OPERATION_COMPLETED"));
                }
            }
            catch (GARRERIA.Base.Systems.GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        /// <summary>
        /// After the base layout, AMOUNT_EXTRA is placed right after AMOUNT when the main and
        /// second currencies differ, and hidden otherwise. For example, AMOUNT at visible index 5
        /// puts AMOUNT_EXTRA at 6; if AMOUNT is hidden (-1), AMOUNT_EXTRA gets index 0 and becomes
        /// the first column.
        /// </summary>
        protected override void LayoutGrid()
        {
            base.LayoutGrid();


            if (GARRERIAMain.MainCurrency != GARRERIAMain.SecondCurrency)
            {
                grid.ViewGrid.Columns["AMOUNT_EXTRA"].VisibleIndex = grid.ViewGrid.Columns["AMOUNT"].VisibleIndex + 1;
            }
            else
            {
                grid.ViewGrid.Columns["AMOUNT_EXTRA"].VisibleIndex = -1;
            }
        }

        private void btnCA_Account_Config_Click(object sender, EventArgs e)
        {
            try
            {
                FrmCA_Account_Config_EditList frm = new FrmCA_Account_Config_EditList(GARRERIAMain);
                // A form that still has an MDI parent cannot be shown with ShowDialog, so
                // MdiParent is cleared first.
                frm.MdiParent = null;
                frm.ShowDialog();
            }
            catch (GARRERIA.Base.Systems.GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        private void cmdExpenseResult_Click(object sender, EventArgs e)
        {
            try
            {
                // The period comes from the combo's current selection rather than from the data
                // object's range.
                ReportPeriod elReportPeriod = (ReportPeriod)cboPeriod.ComboBox.SelectedItem;
                FrmCA_Expense_Result frm = new FrmCA_Expense_Result(GARRERIAMain, elReportPeriod);
                frm.ShowDialog();
            }
            catch (GARRERIA.Base.Systems.GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Runs after the permission check only; unlike the two allocation buttons it does not call
        /// CheckChanged.
        /// </summary>
        private void cmdDeleteAll_Click(object sender, EventArgs e)
        {
            try
            {
                GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.CA_EXPENSE_RESULT, GARRERIA.Base.Classes.DataAction.ExecuteAction, string.Empty);
                mCA_Expense.DeleteAll();
                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize("MSG_OPERATION_COMPLETED"));
            }
            catch (GARRERIA.Base.Systems.GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Allocates only the focused data row by passing its DataRow to Execute. With no data row
        /// focused, or when CheckChanged returns CanceledCondition, nothing runs and no message is
        /// shown.
        /// </summary>
        private void cmdPb1dong_Click(object sender, EventArgs e)
        {
            try
            {
                GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.CA_EXPENSE_RESULT, GARRERIA.Base.Classes.DataAction.ExecuteAction, string.Empty);

                if (CheckChanged() != ChangedStatus.CanceledCondition && grid.ViewGrid.FocusedRowHandle >= 0)
                {
                    DataRow row = Grid.ViewGrid.GetDataRow(grid.ViewGrid.FocusedRowHandle);
                    mCA_Expense.Execute(row);
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize("MSG_OPERATION_COMPLETED"));
                }
            }
            catch (GARRERIA.Base.Systems.GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        #region Dispose

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only when disposing from managed code and it
            // was created; the base class then disposes its own resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        #region WindowsFormDesigner generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.cboPeriod = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.btnOk = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cmdExecute = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnCA_Account_Config = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cmdExpenseResult = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cmdDeleteAll = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cmdPb1dong = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.SuspendLayout();
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(5, 281);
            // 
            // groupTop
            // 
            this.groupTop.Size = new System.Drawing.Size(903, 70);
            // 
            // groupGrid
            // 
            this.groupGrid.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupGrid.Appearance.Options.UseBackColor = true;
            this.groupGrid.Location = new System.Drawing.Point(0, 96);
            this.groupGrid.Size = new System.Drawing.Size(903, 281);
            // 
            // groupBox
            // 
            this.groupBox.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox.Appearance.Options.UseBackColor = true;
            this.groupBox.Controls.Add(this.cmdPb1dong);
            this.groupBox.Controls.Add(this.cmdDeleteAll);
            this.groupBox.Controls.Add(this.cmdExpenseResult);
            this.groupBox.Controls.Add(this.btnCA_Account_Config);
            this.groupBox.Controls.Add(this.cmdExecute);
            this.groupBox.Controls.Add(this.btnOk);
            this.groupBox.Controls.Add(this.cboPeriod);
            this.groupBox.Location = new System.Drawing.Point(0, 377);
            this.groupBox.Size = new System.Drawing.Size(903, 43);
            // 
            // cboPeriod
            // 
            this.cboPeriod.BackColor = System.Drawing.Color.Transparent;
            this.cboPeriod.HelpText = "";
            this.cboPeriod.LabelText = "Kỳ số liệu:";
            this.cboPeriod.Location = new System.Drawing.Point(3, 13);
            this.cboPeriod.Name = "cboPeriod";
            this.cboPeriod.Size = new System.Drawing.Size(271, 21);
            this.cboPeriod.TabIndex = 2;
            this.cboPeriod.Text = "Kỳ số liệu:";
            this.cboPeriod.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.cboPeriod_ComboChange);
            // 
            // btnOk
            // 
            this.btnOk.HelpText = "";
            this.btnOk.Location = new System.Drawing.Point(291, 12);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(92, 23);
            this.btnOk.TabIndex = 28;
            this.btnOk.Text = "Lấy lại số liệu";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // cmdExecute
            // 
            this.cmdExecute.HelpText = "";
            this.cmdExecute.Location = new System.Drawing.Point(398, 12);
            this.cmdExecute.Name = "cmdExecute";
            this.cmdExecute.Size = new System.Drawing.Size(92, 23);
            this.cmdExecute.TabIndex = 29;
            this.cmdExecute.Text = "Phân bổ tất cả";
            this.cmdExecute.Click += new System.EventHandler(this.cmdExecute_Click);
            // 
            // btnCA_Account_Config
            // 
            this.btnCA_Account_Config.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCA_Account_Config.HelpText = "";
            this.btnCA_Account_Config.Location = new System.Drawing.Point(808, 12);
            this.btnCA_Account_Config.Name = "btnCA_Account_Config";
            this.btnCA_Account_Config.Size = new System.Drawing.Size(83, 23);
            this.btnCA_Account_Config.TabIndex = 30;
            this.btnCA_Account_Config.Text = "Khai báo...";
            this.btnCA_Account_Config.Click += new System.EventHandler(this.btnCA_Account_Config_Click);
            // 
            // cmdExpenseResult
            // 
            this.cmdExpenseResult.HelpText = "";
            this.cmdExpenseResult.Location = new System.Drawing.Point(601, 12);
            this.cmdExpenseResult.Name = "cmdExpenseResult";
            this.cmdExpenseResult.Size = new System.Drawing.Size(92, 23);
            this.cmdExpenseResult.TabIndex = 31;
            this.cmdExpenseResult.Text = "Xem kết quả";
            this.cmdExpenseResult.Click += new System.EventHandler(this.cmdExpenseResult_Click);
            // 
            // cmdDeleteAll
            // 
            this.cmdDeleteAll.HelpText = "";
            this.cmdDeleteAll.Location = new System.Drawing.Point(701, 12);
            this.cmdDeleteAll.Name = "cmdDeleteAll";
            this.cmdDeleteAll.Size = new System.Drawing.Size(92, 23);
            this.cmdDeleteAll.TabIndex = 33;
            this.cmdDeleteAll.Text = "Xóa tất cả";
            this.cmdDeleteAll.Click += new System.EventHandler(this.cmdDeleteAll_Click);
            // 
            // cmdPb1dong
            // 
            this.cmdPb1dong.HelpText = "";
            this.cmdPb1dong.Location = new System.Drawing.Point(497, 12);
            this.cmdPb1dong.Name = "cmdPb1dong";
            this.cmdPb1dong.Size = new System.Drawing.Size(92, 23);
            this.cmdPb1dong.TabIndex = 34;
            this.cmdPb1dong.Text = "Phân bổ 1 dòng";
            this.cmdPb1dong.Click += new System.EventHandler(this.cmdPb1dong_Click);
            // 
            // FrmCA_Expense
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(903, 420);
            this.Name = "FrmCA_Expense";
            this.Text = "FrmCA_Expense";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
