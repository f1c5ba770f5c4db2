/*
 * Lists asset records in a grid with three combo filters, and opens a separate detail form to add,
 * edit or delete a record. The constructor fills DataSet with the asset rows plus department,
 * employee and company lookup tables. It then builds the field list, binds the grid and wires the
 * combos to those lookup tables, so each step works on what the earlier ones left in DataSet and
 * DataTable. Filter is the shared refresh path: combo changes, the clear button, form activation,
 * the close of a detail dialog and a delete all call it. It either applies column filters or, when
 * no combo holds a value, reloads the asset rows. Saves made in the detail form come back through
 * RefreshList, which patches DataTable in place without querying again.
 */
using DevExpress.XtraGrid.Columns;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.ASM
{
    /// <summary>
    /// Listing form built on FrmBase2Listing. The base supplies grid, toolbar, groupControl and the
    /// overridable steps used here (LoadData, LoadFields, BindGrid, Filter and the transaction
    /// actions).
    /// </summary>
    public class FrmHr_Assets_Listing : FrmBase2Listing
    {
        /// <summary>
        /// Public and left null here; the constructor passes its manager argument to the base
        /// constructor, not to this field.
        /// </summary>
        public GARRERIA.HRMBusiness.ASM.Hr_Assets_Manager hr_assets_manager = null;
        /// <summary>
        /// Set by LoadTransaction to the first row whose first column matches the opened key; it
        /// keeps its previous value when nothing matches.
        /// </summary>
        private System.Data.DataRow iddata = null;
        private IContainer components;
        /// <summary>
        /// comboCom filters the Department_Id column, comboCom2 the Employee_Id column and
        /// comboCom3 the Responsible_For_Id column; their item lists are bound in ConfigControl.
        /// </summary>
        private GARRERIAComboCom comboCom;
        private GARRERIAComboCom comboCom3;
        private GARRERIAComboCom comboCom2;
        /// <summary>
        /// Clears all three combo filters at once; see button2_Click.
        /// </summary>
        private GARRERIAButton button2;

        /// <summary>
        /// Builds the controls only: no TableName, data, grid binding or combo lists are set,
        /// unlike the other constructor.
        /// </summary>
        public FrmHr_Assets_Listing()
        {
            InitializeComponent();
        }

        public FrmHr_Assets_Listing(GARRERIAMain ftsmain, GARRERIA.HRMBusiness.ASM.Hr_Assets_Manager hr_assets_manager, string tran_class, string tran_id, bool Dialog)
            : base(ftsmain, hr_assets_manager, tran_class, tran_id, Dialog)
        {
            InitializeComponent();

            // TableName has to be set first, because LoadData, LoadFields and BindGrid all key
            // their work on it.
            TableName = SystemLanguage.Hr_Assets;
            // A non-empty tran_id makes the form name unique per id: a form named Abc opened with
            // tran_id 01 becomes ABC_01. A null or empty tran_id leaves the name unchanged.
            if (tran_id != null)
            {
                if (tran_id.Equals(string.Empty) == false)
                {
                    this.Name = this.Name.ToUpper() + "_" + tran_id;
                }
            }

            // Order matters. LoadData fills DataSet and DataTable, which BindGrid passes to
            // grid.CreateGrid; DataSet also holds the three lookup tables that ConfigControl binds
            // the combos to, so ConfigControl runs last. LoadFields runs before BindGrid, whose
            // column setup looks each column up through GetFieldInfo.
            LoadData();
            LoadFields();
            BindGrid();
            ConfigGrid();
            LoadLayout();
            ConfigControl();
        }

        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            // With no Tran_Id, or in FIND mode, the New button is hidden and Edit keeps whatever
            // the base layout gave it. NewTransaction also does nothing on an empty Tran_Id, so
            // the two checks agree.
            if (Tran_Id.Equals(string.Empty) || this.Mode == FindMode.FIND)
            {
                toolbar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            }
            else
            {
                // Outside FIND mode and with a Tran_Id, both New and Edit are shown.
                toolbar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Always;
                toolbar.EditVisible = DevExpress.XtraBars.BarItemVisibility.Always;
            }

            // groupControl holds the three filter combos and the clear button, so it is made
            // visible whatever the base layout decided.
            groupControl.Visible = true;
        }

        public override void LoadFields()
        {
            // Rebuilds FieldCollection from scratch on each call, so calling it again replaces the
            // entries instead of adding duplicates.
            FieldCollection = new List<FieldInfo>();
            // Each entry asks FieldManager for one Hr_Assets column's metadata together with the
            // DbType it is read as; the trailing true is passed for every column.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StructTable.Hr_Assets.Hr_Assets_PrKey, System.Data.DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StructTable.Hr_Assets.Hr_Assets_Tran_Id, System.Data.DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StructTable.Hr_Assets.Hr_Assets_Tran_Date, System.Data.DbType.Date, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StructTable.Hr_Assets.Hr_Assets_Description, System.Data.DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StructTable.Hr_Assets.Hr_Assets_Decision_Id, System.Data.DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StructTable.Hr_Assets.Hr_Assets_Decision_Prkey, System.Data.DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StructTable.Hr_Assets.Hr_Assets_Decision_No, System.Data.DbType.AnsiString, true));
            // Decision_Eff_Date is registered as AnsiString rather than Date, and BindGrid matches
            // that with a text column.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StructTable.Hr_Assets.Hr_Assets_Decision_Eff_Date, System.Data.DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StructTable.Hr_Assets.Hr_Assets_Department_Id, System.Data.DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StructTable.Hr_Assets.Hr_Assets_Category_Ram_Id, System.Data.DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StructTable.Hr_Assets.Hr_Assets_Employee_Id, System.Data.DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StructTable.Hr_Assets.Hr_Assets_Serial_Number, System.Data.DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StructTable.Hr_Assets.Hr_Assets_Quantity, System.Data.DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StructTable.Hr_Assets.Hr_Assets_Number_Months, System.Data.DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StructTable.Hr_Assets.Hr_Assets_IsCheck, System.Data.DbType.Boolean, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StructTable.Hr_Assets.Hr_Assets_Viewed_Date, System.Data.DbType.Date, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StructTable.Hr_Assets.Hr_Assets_Closed_Date, System.Data.DbType.Date, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StructTable.Hr_Assets.Hr_Assets_Category_Ram, System.Data.DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StructTable.Hr_Assets.Hr_Assets_Expired_Date, System.Data.DbType.Date, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StructTable.Hr_Assets.Hr_Assets_Original_Price, System.Data.DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StructTable.Hr_Assets.Hr_Assets_Decision_Date, System.Data.DbType.Date, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StructTable.Hr_Assets.Hr_Assets_Extends_Id, System.Data.DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StructTable.Hr_Assets.Hr_Assets_TranClass, System.Data.DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StructTable.Hr_Assets.Hr_Assets_Status, System.Data.DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StructTable.Hr_Assets.Hr_Assets_CreateBy, System.Data.DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StructTable.Hr_Assets.Hr_Assets_Responsible_For_Id, System.Data.DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StructTable.Hr_Assets.Hr_Assets_Method, System.Data.DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StructTable.Hr_Assets.Hr_Assets_CA_Unit, System.Data.DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StructTable.Hr_Assets.Hr_Assets_Table_Name, System.Data.DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StructTable.Hr_Assets.Hr_Assets_Ins_Date, System.Data.DbType.Date, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StructTable.Hr_Assets.Hr_Assets_Depreciation_Month, System.Data.DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StructTable.Hr_Assets.Hr_Assets_Depreciation_Diff, System.Data.DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StructTable.Hr_Assets.Hr_Assets_Extends_Prkey, System.Data.DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StructTable.Hr_Assets.Hr_Assets_Warranty_Status, System.Data.DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StructTable.Hr_Assets.Hr_Assets_Count_Sheet, System.Data.DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StructTable.Hr_Assets.Hr_Assets_Depreciation_IsClosed_Balance, System.Data.DbType.Boolean, true));
        }

        public override void BindGrid()
        {
            // CreateGrid builds the grid over DataSet and DataTable under TableName, so LoadData
            // must have run. Columns are then configured one by one, and BindData is called only
            // after all of them are set.
            grid.CreateGrid(DataSet, DataTable, TableName);
            // Second argument of SetNumberColumn for Quantity, Number_Months, Original_Price, the
            // two depreciation columns and Extends_Prkey; PrKey and Category_Ram pass 0 instead.
            int numberinter = 2;

            grid.SetNumberColumn(GetFieldInfo(StructTable.Hr_Assets.Hr_Assets_PrKey), 0);
            grid.SetTextColumn(GetFieldInfo(StructTable.Hr_Assets.Hr_Assets_Tran_Date), false, false);
            grid.SetTextColumn(GetFieldInfo(StructTable.Hr_Assets.Hr_Assets_Description), false, false);
            grid.SetTextColumn(GetFieldInfo(StructTable.Hr_Assets.Hr_Assets_Decision_Id), false, false);
            grid.SetTextColumn(GetFieldInfo(StructTable.Hr_Assets.Hr_Assets_Decision_Prkey), false, false);
            grid.SetTextColumn(GetFieldInfo(StructTable.Hr_Assets.Hr_Assets_Decision_No), false, false);
            grid.SetTextColumn(GetFieldInfo(StructTable.Hr_Assets.Hr_Assets_Decision_Eff_Date), false, false);
            grid.SetTextColumn(GetFieldInfo(StructTable.Hr_Assets.Hr_Assets_Department_Id), false, false);
            grid.SetTextColumn(GetFieldInfo(StructTable.Hr_Assets.Hr_Assets_Category_Ram_Id), false, false);
            grid.SetTextColumn(GetFieldInfo(StructTable.Hr_Assets.Hr_Assets_Employee_Id), false, false);
            grid.SetTextColumn(GetFieldInfo(StructTable.Hr_Assets.Hr_Assets_Serial_Number), false, false);
            grid.SetNumberColumn(GetFieldInfo(StructTable.Hr_Assets.Hr_Assets_Quantity), numberinter);
            grid.SetTextColumn(GetFieldInfo(StructTable.Hr_Assets.Hr_Assets_Responsible_For_Id), false, false);
            grid.SetTextColumn(GetFieldInfo(StructTable.Hr_Assets.Hr_Assets_Method), false, false);
            grid.SetNumberColumn(GetFieldInfo(StructTable.Hr_Assets.Hr_Assets_Number_Months), numberinter);
            // IsCheck and Depreciation_IsClosed_Balance, the two Boolean fields, are the only
            // check-box columns.
            grid.SetCheckColumn(GetFieldInfo(StructTable.Hr_Assets.Hr_Assets_IsCheck));
            // Date columns pass two empty strings as their extra arguments.
            grid.SetDateColumn(GetFieldInfo(StructTable.Hr_Assets.Hr_Assets_Viewed_Date), "", "");
            grid.SetDateColumn(GetFieldInfo(StructTable.Hr_Assets.Hr_Assets_Closed_Date), "", "");
            grid.SetNumberColumn(GetFieldInfo(StructTable.Hr_Assets.Hr_Assets_Category_Ram), 0);
            grid.SetDateColumn(GetFieldInfo(StructTable.Hr_Assets.Hr_Assets_Expired_Date), "", "");
            grid.SetNumberColumn(GetFieldInfo(StructTable.Hr_Assets.Hr_Assets_Original_Price), numberinter);
            grid.SetDateColumn(GetFieldInfo(StructTable.Hr_Assets.Hr_Assets_Decision_Date), "", "");
            grid.SetTextColumn(GetFieldInfo(StructTable.Hr_Assets.Hr_Assets_Extends_Id), false, false);
            grid.SetTextColumn(GetFieldInfo(StructTable.Hr_Assets.Hr_Assets_TranClass), false, false);
            grid.SetTextColumn(GetFieldInfo(StructTable.Hr_Assets.Hr_Assets_Status), false, false);
            grid.SetTextColumn(GetFieldInfo(StructTable.Hr_Assets.Hr_Assets_CreateBy), false, false);
            grid.SetTextColumn(GetFieldInfo(StructTable.Hr_Assets.Hr_Assets_CA_Unit), false, false);
            grid.SetTextColumn(GetFieldInfo(StructTable.Hr_Assets.Hr_Assets_Table_Name), false, false);
            grid.SetDateColumn(GetFieldInfo(StructTable.Hr_Assets.Hr_Assets_Ins_Date), "", "");
            grid.SetNumberColumn(GetFieldInfo(StructTable.Hr_Assets.Hr_Assets_Depreciation_Month), numberinter);
            grid.SetNumberColumn(GetFieldInfo(StructTable.Hr_Assets.Hr_Assets_Depreciation_Diff), numberinter);
            grid.SetNumberColumn(GetFieldInfo(StructTable.Hr_Assets.Hr_Assets_Extends_Prkey), numberinter);
            grid.SetTextColumn(GetFieldInfo(StructTable.Hr_Assets.Hr_Assets_Warranty_Status), false, false);
            grid.SetTextColumn(GetFieldInfo(StructTable.Hr_Assets.Hr_Assets_Count_Sheet), false, false);
            grid.SetCheckColumn(GetFieldInfo(StructTable.Hr_Assets.Hr_Assets_Depreciation_IsClosed_Balance));

            grid.BindData();
            // Recomputes grid summaries after binding; Filter does the same after it changes
            // filters.
            grid.ViewGrid.UpdateSummary();
        }

        public override void LoadData()
        {
            //lookup command
            if (DataSet == null)
            {
                // The first call creates the DataSet. Later calls, such as the reload from Filter,
                // clear the existing asset table instead, so the same DataSet and the lookup
                // tables already in it are reused.
                DataSet = new DataSet();
            }
            else
            {
                DataSet.Tables[TableName].Clear();
            }

            // On the first call DataTable is still null, so this is skipped.
            if (DataTable != null)
            {
                DataTable.Clear();
            }

            // The SQL text is StructTable.QUERY.Hr_Assets_Query followed by TableName and the
            // character 0. LoadDataSet runs it and puts the rows into DataSet under TableName.
            SqlQuery = StructTable.QUERY.Hr_Assets_Query + TableName + "0";
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(SqlQuery), DataSet, TableName);

            // DataTable is pointed at the loaded asset table, which the grid and RefreshList both
            // work on.
            DataTable = DataSet.Tables[TableName];
            // Each lookup table is loaded only if DataSet does not hold it yet. Reloads from
            // Filter therefore fetch the asset rows again but not departments, employees or
            // companies. ConfigControl later finds these tables in DataSet by name.
            if (DataSet.Tables.IndexOf(StructTable.Hr_Department.TableName) < 0)
            {
                System.Data.DataTable tableInfo = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, StructTable.Hr_Department.TableName, StructTable.Hr_Department.Hr_Department_Department_Name, LanguageMain.code_company);
            }

            if (DataSet.Tables.IndexOf(StructTable.Hr_Employee.TableName) < 0)
            {
                System.Data.DataTable tableInfo = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, StructTable.Hr_Employee.TableName, StructTable.Hr_Employee.Hr_Employee_Id, LanguageMain.code_company);
            }

            if (DataSet.Tables.IndexOf(StructTable.Hr_Company.TableName) < 0)
            {
                System.Data.DataTable tableInfo = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, StructTable.Hr_Company.TableName, StructTable.Hr_Company.Hr_Company_Id, LanguageMain.code_company);
            }
        }

        /// <summary>
        /// CONFIGCONTROL
        /// </summary>
        private void ConfigControl()
        {
            // Each combo is bound to one lookup table in DataSet, given a name column followed by
            // an id column. Departments use their name, employees their full name and companies
            // their name; all three use NameOnly and Char mode.
            this.comboCom.Set(GARRERIAMain, StructTable.Hr_Department.TableName, DataSet, StructTable.Hr_Department.Hr_Department_Department_Name, StructTable.Hr_Department.Hr_Department_Department_Id, GARRERIA.Base.Controls.ComboComType.NameOnly, false, GARRERIAComboCom.GARRERIAComboComMode.Char);
            this.comboCom2.Set(GARRERIAMain, StructTable.Hr_Employee.TableName, DataSet, StructTable.Hr_Employee.Hr_Employee_Full_Name, StructTable.Hr_Employee.Hr_Employee_Id, GARRERIA.Base.Controls.ComboComType.NameOnly, false, GARRERIAComboCom.GARRERIAComboComMode.Char);
            this.comboCom3.Set(GARRERIAMain, StructTable.Hr_Company.TableName, DataSet, StructTable.Hr_Company.Hr_Company_Name, StructTable.Hr_Company.Hr_Company_Id, GARRERIA.Base.Controls.ComboComType.NameOnly, false, GARRERIAComboCom.GARRERIAComboComMode.Char);
        }

        /// <summary>
        /// Filter grid
        /// </summary>
        public override void Filter()
        {
            // Filter reads each combo's displayed text, trimmed, rather than its EditValue.
            string tmpphongban = this.comboCom.ComboBox.Text.ToString().Trim();
            string tmpnguoisudung = this.comboCom2.ComboBox.Text.ToString().Trim();
            string tmpnguoidaidien = this.comboCom3.ComboBox.Text.ToString().Trim();

            // A combo filters only when its text is neither empty nor the Caption.AllObject text
            // the combos start with. The value goes into a filter expression with single quotes
            // doubled, so the text A'B becomes Department_Id='A''B' and the quote cannot end the
            // literal early. Filters on different columns combine, so a row must match every
            // active combo.
            if (!StringEx.Compare(tmpphongban, string.Empty) && !StringEx.Compare(tmpphongban, Caption.AllObject))
            {
                grid.ViewGrid.Columns[StructTable.Hr_Assets.Hr_Assets_Department_Id].FilterInfo = new ColumnFilterInfo(StructTable.Hr_Assets.Hr_Assets_Department_Id + "='" + tmpphongban.Replace("'", "''") + "'");
            }
            else
            {
                // An empty or AllObject combo removes only this column's filter; the other combos
                // still apply.
                grid.ViewGrid.Columns[StructTable.Hr_Assets.Hr_Assets_Department_Id].ClearFilter();
            }

            if (!StringEx.Compare(tmpnguoisudung, string.Empty) && !StringEx.Compare(tmpnguoisudung, Caption.AllObject))
            {
                grid.ViewGrid.Columns[StructTable.Hr_Assets.Hr_Assets_Employee_Id].FilterInfo = new ColumnFilterInfo(StructTable.Hr_Assets.Hr_Assets_Employee_Id + "='" + tmpnguoisudung.Replace("'", "''") + "'");
            }
            else
            {
                grid.ViewGrid.Columns[StructTable.Hr_Assets.Hr_Assets_Employee_Id].ClearFilter();
            }

            if (!StringEx.Compare(tmpnguoidaidien, string.Empty) && !StringEx.Compare(tmpnguoidaidien, Caption.AllObject))
            {
                grid.ViewGrid.Columns[StructTable.Hr_Assets.Hr_Assets_Responsible_For_Id].FilterInfo = new ColumnFilterInfo(StructTable.Hr_Assets.Hr_Assets_Responsible_For_Id + "='" + tmpnguoidaidien.Replace("'", "''") + "'");
            }
            else
            {
                grid.ViewGrid.Columns[StructTable.Hr_Assets.Hr_Assets_Responsible_For_Id].ClearFilter();
            }

            // When none of the three combos holds a value, the asset rows are reloaded from the
            // database. This is how activation, the clear button and closing a dialog pick up
            // changes. With any filter set, only the rows in memory are filtered and no query
            // runs.
            if (StringEx.Compare(tmpphongban, string.Empty) || StringEx.Compare(tmpphongban, Caption.AllObject))
            {
                if (StringEx.Compare(tmpnguoisudung, string.Empty) || StringEx.Compare(tmpnguoisudung, Caption.AllObject))
                {
                    if (StringEx.Compare(tmpnguoidaidien, string.Empty) || StringEx.Compare(tmpnguoidaidien, Caption.AllObject))
                    {
                        LoadData();
                    }
                }
            }

            // Summaries are recomputed for the rows left visible after filtering or reloading.
            grid.ViewGrid.UpdateSummary();
        }

        public override void LoadTransaction(string tranid, object key)
        {
            // Scans the first table in DataSet, the asset table LoadData adds first. It looks for
            // the row whose first column's text equals the key's text and stops at the first
            // match.
            foreach (System.Data.DataRow rows in this.DataSet.Tables[0].Rows)
            {
                if (StringEx.Compare(key.ToString(), rows[0].ToString()))
                {
                    iddata = rows;
                    break;
                }
            }

            // key must be a Guid, since the cast throws for any other type. RefreshList is hooked
            // before ShowDialog, so events raised while the modal dialog is open reach this list
            // through TestCallBack.
            FrmHr_Assets frm = new FrmHr_Assets(GARRERIAMain, StructTable.Hr_Assets.TableName, (Guid)key);
            frm.RefreshList += new RefreshListHandler(this.TestCallBack);
            frm.MdiParent = GARRERIA.Base.FrmMain.Default;
            frm.UpdateInfo();
            DialogResult result = frm.ShowDialog();
            // After the dialog closes, Filter reapplies the combos, or reloads everything when
            // none is set.
            Filter();
        }

        /// <summary>
        /// action new transaction
        /// </summary>
        public override void NewTransaction()
        {
            // Does nothing when Tran_Id is empty, which matches LoadLayout hiding the New button
            // in that case.
            if (!Tran_Id.Equals(string.Empty))
            {
                // Opened without a record key and switched to a blank record by NewRecord; the
                // table name fills both string arguments.
                FrmHr_Assets frm = new FrmHr_Assets(GARRERIAMain, StructTable.Hr_Assets.TableName, StructTable.Hr_Assets.TableName);
                frm.RefreshList += new RefreshListHandler(this.TestCallBack);
                frm.MdiParent = GARRERIA.Base.FrmMain.Default;
                frm.NewRecord();
                DialogResult result = frm.ShowDialog();
                Filter();
            }
        }

        /// <summary>
        /// action delete on grid
        /// </summary>
        /// <param name="tranid"></param>
        /// <param name="key"></param>
        public override void DeleteTransaction(string tranid, object key)
        {
            // Deletion runs only on a Yes answer to the localized Tran_Delete message. A new
            // manager for tranid then loads the record by its Guid key, and the cast throws for
            // other key types.
            if (GARRERIAMessageBox.ShowYesNoMessage((GARRERIAMain.MsgManager.Localize(Message.Tran_Delete))) == DialogResult.Yes)
            {
                GARRERIA.HRMBusiness.ASM.Hr_Assets_Manager assets_manager = new GARRERIA.HRMBusiness.ASM.Hr_Assets_Manager(GARRERIAMain, tranid);
                assets_manager.LoadRecordWithPrkey((Guid)key);

                // If the key matches no stored record, ObjectList[0] has no rows, so nothing is
                // deleted or refreshed; the manager is disposed in either case.
                if (assets_manager.ObjectList[0].DataTable.Rows.Count > 0)
                {
                    assets_manager.DeleteData();
                    Filter();
                }

                assets_manager.Dispose();
                assets_manager = null;
            }
        }

        protected override void OnActivated(System.EventArgs e)
        {
            // Every activation reruns Filter, so coming back to this form with no combo set
            // reloads the asset rows.
            Filter();
        }

        private void TestCallBack(object sender, RefreshListEventArgs args)
        {
            // Passes the detail form's RefreshList event on to RefreshList below. Both exception
            // types go to ExceptionManager, so a failure while patching the list is reported
            // instead of escaping into the form that raised the event.
            try
            {
                this.RefreshList(args);
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        public override void RefreshList(RefreshListEventArgs args)
        {
            // Patches DataTable in place from the action the detail form reports, without running
            // a query.
            switch (args.Action)
            {
                case TranActions.Delete:
                    {
                        // Selects rows whose Tran_Id equals the deleted key. Every matching row
                        // is deleted here, and AcceptChanges then commits the
                        // table so no row is left in a pending state.
                        DataView dv = new DataView(this.DataTable, StructTable.Hr_Assets.TableName + "." + StructTable.Hr_Assets.Hr_Assets_Tran_Id + "='" + args.PrKeyTran + "'", StructTable.Hr_Assets.Hr_Assets_PrKey, DataViewRowState.CurrentRows);
                        foreach (System.Data.DataRowView dr in dv)
                        {
                            if (dr.Row.RowState != DataRowState.Deleted)
                            {
                                dr.Delete();
                            }
                        }

                        this.DataTable.AcceptChanges();
                        break;
                    }
                case TranActions.Update:
                    {
                        // An update arrives as the manager's ObjectList[0] table. Only its first
                        // row supplies the key, and a deleted first row skips the whole update.
                        if (args.ManagerBase.ObjectList[0].DataTable.Rows.Count > 0)
                        {
                            int insertindex = -1;
                            DataRow old_rowdata = args.ManagerBase.ObjectList[0].DataTable.Rows[0];
                            if (old_rowdata.RowState != DataRowState.Deleted)//update hoac add moi deu bang table viet
                            {
                                // The record key is read from the manager's IdField and must be a
                                // Guid. Listing rows whose Tran_Id equals it are the old copies of
                                // that record.
                                System.Guid prkeytran = (System.Guid)old_rowdata[args.ManagerBase.ObjectList[0].IdField];
                                DataView dv = new DataView(this.DataTable, StructTable.Hr_Assets.TableName + "." + StructTable.Hr_Assets.Hr_Assets_Tran_Id + "='" + prkeytran.ToString() + "'", StructTable.Hr_Assets.Hr_Assets_PrKey, DataViewRowState.CurrentRows);
                                foreach (DataRowView dr in dv)
                                {
                                    if (dr.Row.RowState != DataRowState.Deleted)
                                    {
                                        // Records the position of the first old copy, as reported
                                        // by Functions.GetRowIndex, so replacements go to the same
                                        // place. Example: an old copy at index 5 and two manager
                                        // rows gives inserts at 5 and 6. With no old copy,
                                        // insertindex stays -1 and the new rows are appended.
                                        if (insertindex == -1)
                                        {
                                            insertindex = Functions.GetRowIndex(this.DataTable, dr.Row);
                                        }

                                        dr.Delete();
                                    }
                                }

                                // One listing row is built for each live row in the manager table.
                                foreach (System.Data.DataRow dr in args.ManagerBase.ObjectList[0].DataTable.Rows)
                                {
                                    if (dr.RowState != DataRowState.Deleted)
                                    {
                                        DataRow newrow = this.DataTable.NewRow();
                                        // PrKey is set to the record key first, but the column
                                        // loop below also reaches the PrKey column and writes the
                                        // manager row's own PrKey value over it.
                                        newrow[StructTable.Hr_Assets.Hr_Assets_PrKey] = prkeytran;
                                        foreach (DataColumn item in this.DataTable.Columns)
                                        {
                                            // Every other column is copied from the first manager
                                            // row, old_rowdata, even when dr is a later row. Only
                                            // if that read or write throws does dr supply the
                                            // value; if that also throws, the column keeps its
                                            // default. This way listing columns that the manager
                                            // table lacks do not stop the copy.
                                            if (!StringEx.Compare(item.ColumnName.Trim().ToUpper(), StructTable.Hr_Assets.Hr_Assets_PrKey.Trim().ToUpper()))
                                            {
                                                try
                                                {
                                                    newrow[item.ColumnName] = old_rowdata[item.ColumnName];
                                                }
                                                catch
                                                {
                                                    try
                                                    {
                                                        newrow[item.ColumnName] = dr[item.ColumnName];
                                                    }
                                                    catch { }
                                                }
                                            }
                                            else
                                            {
                                                newrow[item.ColumnName] = dr[item.ColumnName];
                                            }

                                            newrow.EndEdit();
                                        }

                                        // Appends when there was no old copy; otherwise inserts at
                                        // the remembered position and moves it on by one, so
                                        // several new rows keep their order.
                                        if (insertindex == -1)
                                        {
                                            this.DataTable.Rows.Add(newrow);
                                        }
                                        else
                                        {
                                            this.DataTable.Rows.InsertAt(newrow, insertindex);
                                            insertindex = insertindex + 1;
                                        }
                                    }
                                }

                                // Commits the deletes and inserts, so the old copies leave the
                                // table and the new rows count as unchanged.
                                this.DataTable.AcceptChanges();
                            }
                        }

                        break;
                    }
                case TranActions.New:
                    {
                        // A new record only has its Guid key read from the manager's first row,
                        // and then the table is committed. No row is added to DataTable here, so
                        // the record appears only after a later LoadData, such as the reload
                        // Filter runs when no combo is set.
                        if (args.ManagerBase.ObjectList[0].DataTable.Rows.Count > 0)
                        {
                            DataRow new_rowdata = args.ManagerBase.ObjectList[0].DataTable.Rows[0];
                            if (new_rowdata.RowState != DataRowState.Deleted)
                            {
                                System.Guid refkey = (System.Guid)new_rowdata[args.ManagerBase.ObjectList[0].IdField];
                                this.DataTable.AcceptChanges();
                            }
                        }

                        break;
                    }
            }
        }

        public override Type GetFrmDicList(string tablename)
        {
            // Resolves a table name to a form type through GetTypeDic.GetTypeList and returns that
            // result unchanged.
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        private void comboCom_ComboChange(object sender, System.EventArgs e)
        {
            // Any combo change reapplies all three filters, not only the one that changed.
            Filter();
        }

        private void comboCom2_ComboChange(object sender, System.EventArgs e)
        {
            Filter();
        }

        private void comboCom3_ComboChange(object sender, System.EventArgs e)
        {
            Filter();
        }

        private void button2_Click(object sender, System.EventArgs e)
        {
            // Empties all three combos and then calls Filter. Finding no filter set, Filter clears
            // the column filters and reloads the asset rows.
            comboCom.ComboBox.EditValue = string.Empty;
            comboCom2.ComboBox.EditValue = string.Empty;
            comboCom3.ComboBox.EditValue = string.Empty;
            Filter();
        }

        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true; the base Dispose then runs in
            // both cases.
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// khai báo control
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Assets_Listing));
            this.comboCom = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.button2 = new GARRERIA.Base.Controls.GARRERIAButton();
            this.comboCom2 = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.comboCom3 = new GARRERIA.Base.Controls.GARRERIAComboCom();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl)).BeginInit();
            this.groupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palFill)).BeginInit();
            this.palFill.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palLeft)).BeginInit();
            this.SuspendLayout();
            //
            //groupControl
            //
            this.groupControl.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupControl.Controls.Add(this.button2);
            this.groupControl.Controls.Add(this.comboCom);
            this.groupControl.Controls.Add(this.comboCom2);
            this.groupControl.Controls.Add(this.comboCom3);
            this.groupControl.Size = new System.Drawing.Size(908, 82);
            //
            //toolbar
            //
            this.toolbar.Size = new System.Drawing.Size(912, 32);
            //
            //groupGrid
            //
            this.groupGrid.Size = new System.Drawing.Size(908, 425);
            //
            //palMain
            //
            this.palMain.Size = new System.Drawing.Size(912, 591);
            //
            //palFill
            //
            this.palFill.Location = new System.Drawing.Point(0, 0);
            this.palFill.Size = new System.Drawing.Size(912, 509);
            //
            //groupBottom
            //
            this.groupBottom.Location = new System.Drawing.Point(0, 509);
            this.groupBottom.Size = new System.Drawing.Size(912, 50);
            //
            //groupBox
            //
            this.groupBox.Size = new System.Drawing.Size(912, 509);
            //
            //palLeft
            //
            this.palLeft.Size = new System.Drawing.Size(0, 509);
            //
            //comboCom
            //
            this.comboCom.BackColor = System.Drawing.Color.Transparent;
            this.comboCom.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.comboCom.HelpText = "";
            this.comboCom.IsChanged = false;
            this.comboCom.LabelLength = 100;
            this.comboCom.LabelText = Caption.AllObject;
            this.comboCom.Location = new System.Drawing.Point(16, 8);
            this.comboCom.Name = "comboCom";
            this.comboCom.Size = new System.Drawing.Size(236, 20);
            this.comboCom.TabIndex = 1;
            this.comboCom.Text = Caption.AllObject;
            this.comboCom.ComboChange += new System.EventHandler(this.comboCom_ComboChange);
            //
            //button2
            //
            this.button2.HelpText = "";
            this.button2.Image = ((System.Drawing.Image)(resources.GetObject("button2.Image")));
            this.button2.Location = new System.Drawing.Point(256, 8);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(24, 20);
            this.button2.TabIndex = 4;
            this.button2.Text = "C";
            this.button2.Click += new System.EventHandler(this.button2_Click);
            //
            //comboCom2
            //
            this.comboCom2.BackColor = System.Drawing.Color.Transparent;
            this.comboCom2.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.comboCom2.HelpText = "";
            this.comboCom2.IsChanged = false;
            this.comboCom2.LabelLength = 100;
            this.comboCom2.LabelText = Caption.AllObject;
            this.comboCom2.Location = new System.Drawing.Point(16, 31);
            this.comboCom2.Name = "comboCom2";
            this.comboCom2.Size = new System.Drawing.Size(236, 20);
            this.comboCom2.TabIndex = 2;
            this.comboCom2.Text = Caption.AllObject;
            this.comboCom2.ComboChange += new System.EventHandler(this.comboCom2_ComboChange);
            //
            //comboCom3
            //
            this.comboCom3.BackColor = System.Drawing.Color.Transparent;
            this.comboCom3.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.comboCom3.HelpText = "";
            this.comboCom3.IsChanged = false;
            this.comboCom3.LabelText = Caption.AllObject;
            this.comboCom3.Location = new System.Drawing.Point(16, 54);
            this.comboCom3.Name = "comboCom3";
            this.comboCom3.Size = new System.Drawing.Size(236, 20);
            this.comboCom3.TabIndex = 3;
            this.comboCom3.Text = Caption.AllObject;
            this.comboCom3.ComboChange += new System.EventHandler(this.comboCom3_ComboChange);
            //
            //FrmHr_Assets_Listing
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(912, 591);
            this.Name = Caption.AssetsManagement;
            this.Text = Caption.AssetsManagement;
            ((System.ComponentModel.ISupportInitialize)(this.groupControl)).EndInit();
            this.groupControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palFill)).EndInit();
            this.palFill.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palLeft)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
