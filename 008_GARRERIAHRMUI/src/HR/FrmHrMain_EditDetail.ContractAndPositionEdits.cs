/*
 * Handles the employee detail form's lookup filters and its contract, position and status grids.
 * Three filter handlers rebuild a table in the form's data set as a filtered copy of a source
 * table, then rebind a combo to that table. The grid handlers open a modal detail dialog for the
 * focused row, or for a new record, with the employee id, the employee text box value and a
 * next-record date. Afterwards they reload the affected employee table and Hr_Info. All handlers
 * share employeeMain, employeeId and GARRERIAMain.
 */
namespace GARRERIA.HRMUI.HR
{
    #region

    using System;
    using System.Data;
    using System.Windows.Forms;

    using DevExpress.XtraGrid;

    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Controls;
    using GARRERIA.Base.Forms;
    using GARRERIA.Base.Systems;
    using GARRERIA.Base.Utilities;
    using GARRERIA.HRMBusiness.HR;

    #endregion

    public partial class FrmHrMain_EditDetail : FrmDataEditDetail_Layout
    {
        #region Delegates and Events

        /// <summary>
        /// Convert.ToString turns a null EditValue into empty text, so a cleared first combo makes
        /// ReplaceFilteredTable copy every source row unfiltered. The rebuild must come before
        /// FirstComboCom.Set, because the rebuild removes the table object the combo was bound to
        /// and adds a new one under the same name.
        /// </summary>
        private void OnFirstFilterChanged(object sender, EventArgs e)
        {
            this.ReplaceFilteredTable(
                this.DataObject.DataSet, 
                Lookups.StringLookup.Get(915481), 
                Lookups.StringLookup.Get(136572), 
                Lookups.FilterBuilder.Format(
                    Lookups.StringLookup.Get(446064), 
                    Convert.ToString(this.FirstFilterCombo.ComboBox.EditValue), 
                    Lookups.StringLookup.Get(6511)), 
                Convert.ToString(this.FirstFilterCombo.ComboBox.EditValue));

            this.FirstComboCom.Set(
                this.GARRERIAMain, 
                Lookups.StringLookup.Get(915481), 
                this.DataObject.DataSet, 
                Lookups.StringLookup.Get(189212), 
                Lookups.StringLookup.Get(189185), 
                ComboComType.NameOnly, 
                true);
        }

        /// <summary>
        /// Works like OnFirstFilterChanged, but reads SecondFilterCombo, writes a different target
        /// table and rebinds SecondComboCom; the source table and filter pattern are the same as
        /// for the first combo.
        /// </summary>
        private void OnSecondFilterChanged(object sender, EventArgs e)
        {
            this.ReplaceFilteredTable(
                this.DataObject.DataSet, 
                Lookups.StringLookup.Get(915396), 
                Lookups.StringLookup.Get(136572), 
                Lookups.FilterBuilder.Format(
                    Lookups.StringLookup.Get(446064), 
                    Convert.ToString(this.SecondFilterCombo.ComboBox.EditValue), 
                    Lookups.StringLookup.Get(6511)), 
                Convert.ToString(this.SecondFilterCombo.ComboBox.EditValue));

            this.SecondComboCom.Set(
                this.GARRERIAMain, 
                Lookups.StringLookup.Get(915396), 
                this.DataObject.DataSet, 
                Lookups.StringLookup.Get(189212), 
                Lookups.StringLookup.Get(189185), 
                ComboComType.NameOnly, 
                true);
        }

        /// <summary>
        /// Uses a different source table and filter pattern from the first two handlers. Its value
        /// is read from SecondComboCom, the combo that OnSecondFilterChanged fills, so this table
        /// follows that combo's selection.
        /// </summary>
        private void OnThirdFilterChanged(object sender, EventArgs e)
        {
            // The value is null when nothing is selected; it is then passed on as empty text so
            // no filter is applied.
            object editValue = this.SecondComboCom.ComboBox.EditValue;

            this.ReplaceFilteredTable(
                this.DataObject.DataSet, 
                Lookups.StringLookup.Get(915425), 
                Lookups.StringLookup.Get(136485), 
                Lookups.FilterBuilder.Format(
                    Lookups.StringLookup.Get(446095), 
                    editValue == null ? null : editValue.ToString(), 
                    Lookups.StringLookup.Get(6511)), 
                editValue == null ? string.Empty : editValue.ToString());

            // The rebind uses different lookup keys from the first two combos, matching the
            // different source table copied above.
            this.ThirdComboCom.Set(
                this.GARRERIAMain, 
                Lookups.StringLookup.Get(915425), 
                this.DataObject.DataSet, 
                Lookups.StringLookup.Get(189320), 
                Lookups.StringLookup.Get(189293), 
                ComboComType.NameOnly, 
                true);
        }

        /// <summary>
        /// Replaces a table of the data set with a filtered copy of another table.
        /// </summary>
        /// <param name="theDataSet">DataSet</param>
        /// <param name="newtable">Name of the table to replace</param>
        /// <param name="oldtable">Name of the source table</param>
        /// <param name="filter">Row filter</param>
        /// <param name="editvalue">Selected value; no filter is applied when it is empty</param>
        private void ReplaceFilteredTable(DataSet theDataSet, String newtable, String oldtable, String filter, String editvalue)
        {
            // Only GARRERIAException is caught here, so a missing table, a missing key column or a
            // bad filter expression reaches the caller.
            try
            {
                DataTable dtbLocaltmp = null;
                // With no RowFilter set, the view exposes every row of the source table.
                var view = new DataView(theDataSet.Tables[oldtable]);

                // A null editvalue throws here before any filtering, and that exception is not a
                // GARRERIAException, so it escapes the catch below.
                if (!editvalue.Equals(string.Empty))
                {
                    view.RowFilter = filter;
                }

                // ToTable copies the rows visible through the view into a new, independent
                // DataTable. For example, a source of 12 rows with a filter matching 3 gives a
                // 3-row table, and empty editvalue gives all 12.
                dtbLocaltmp = view.ToTable();
                dtbLocaltmp.TableName = newtable;

                // Only the first column of the source's primary key is carried over. If the source
                // has no primary key, cc is empty and cc[0] throws IndexOutOfRangeException.
                DataColumn[] cc = theDataSet.Tables[oldtable].PrimaryKey;
                dtbLocaltmp.PrimaryKey = new[] { dtbLocaltmp.Columns[cc[0].ColumnName] };

                if (dtbLocaltmp != null)
                {
                    // DataTableCollection.Remove(string) throws ArgumentException when no table
                    // has that name, so the target table must already exist. It is removed first
                    // because Add rejects a second table with the same name.
                    theDataSet.Tables.Remove(newtable);
                    theDataSet.Tables.Add(dtbLocaltmp);
                }

            }
            catch (GARRERIAException Ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(Ex.Message);
            }
        }

        /// <summary>
        /// Opens the contract dialog for a new record: it passes true and a null id where
        /// EditContract passes false and the focused row's id.
        /// </summary>
        private void AddContract(object sender, EventArgs e)
        {
            try
            {
                if (this.employeeMain.Hr_Contract == null)
                {
                    // The next line dereferences Hr_Contract, so this load with the condition "1 =
                    // 0", which no row satisfies, is relied on to create it.
                    this.employeeMain.LoadData("1 = 0");
                }

                // The next-record date is computed before the dialog opens and passed as its last
                // argument.
                DateTime DateTimeNextRecord = this.employeeMain.Hr_Contract.GetDateTimeNextRecord(string.Empty);

                var frmDataEdit = new FrmHr_Employee_Contract_EditDetail(
                    this.GARRERIAMain, 
                    null, 
                    true, 
                    true, 
                    null, 
                    string.Empty, 
                    this.employeeId, 
                    this.EmployeeTextCom.Textbox.EditValue.ToString(), 
                    DateTimeNextRecord);

                // ReturnValue is not read, so the reloads below run whether the dialog was
                // confirmed or cancelled.
                DialogResult ReturnValue = frmDataEdit.ShowDialog();

                // Hr_Info is reloaded too because EditContractFromInfo reads the contract id from
                // its first row.
                this.employeeMain.Hr_Contract.LoadData();
                this.employeeMain.Hr_Info.LoadData();
            }
            catch (GARRERIAException Ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(Ex.Message);
            }
        }

        private void EditContract(object sender, EventArgs e)
        {
            // A negative handle means no data row is focused, for example no selection or a group
            // row, and nothing happens.
            if (this.ContractGrid.ViewGrid.FocusedRowHandle >= 0)
            {
                if (this.employeeMain.Hr_Contract == null)
                {
                    this.employeeMain.LoadData("1 = 0");
                }

                DateTime DateTimeNextRecord = this.employeeMain.Hr_Contract.GetDateTimeNextRecord(string.Empty);

                // The id is taken from the focused DataRow by Hr_Contract's IdField column.
                object Id = this.ContractGrid.ViewGrid.GetDataRow(
                    this.ContractGrid.ViewGrid.FocusedRowHandle)[
                        this.employeeMain.Hr_Contract.IdField];

                var frmDataEdit = new FrmHr_Employee_Contract_EditDetail(
                    this.GARRERIAMain, 
                    null, 
                    false, 
                    true, 
                    Id, 
                    string.Empty, 
                    this.employeeId, 
                    this.EmployeeTextCom.Textbox.EditValue.ToString(), 
                    DateTimeNextRecord);

                DialogResult ReturnValue = frmDataEdit.ShowDialog();

                this.employeeMain.Hr_Contract.LoadData();
                this.employeeMain.Hr_Info.LoadData();
            }
        }

        /// <summary>
        /// Passes exactly the same arguments as EditContract, so the dialog opens in the same mode.
        /// Only the handler name differs.
        /// </summary>
        private void ViewContract(object sender, EventArgs e)
        {
            if (this.ContractGrid.ViewGrid.FocusedRowHandle >= 0)
            {
                if (this.employeeMain.Hr_Contract == null)
                {
                    this.employeeMain.LoadData("1 = 0");
                }

                DateTime DateTimeNextRecord = this.employeeMain.Hr_Contract.GetDateTimeNextRecord(string.Empty);

                object Id = this.ContractGrid.ViewGrid.GetDataRow(
                    this.ContractGrid.ViewGrid.FocusedRowHandle)[
                        this.employeeMain.Hr_Contract.IdField];

                var frmDataEdit = new FrmHr_Employee_Contract_EditDetail(
                    this.GARRERIAMain, 
                    null, 
                    false, 
                    true, 
                    Id, 
                    string.Empty, 
                    this.employeeId, 
                    this.EmployeeTextCom.Textbox.EditValue.ToString(), 
                    DateTimeNextRecord);

                DialogResult ReturnValue = frmDataEdit.ShowDialog();

                this.employeeMain.Hr_Contract.LoadData();
                this.employeeMain.Hr_Info.LoadData();
            }
        }

        /// <summary>
        /// Unlike the contract handlers, this does not check Hr_Position for null. It calls
        /// GetDateTimeNextRecord without an argument.
        /// </summary>
        private void EditPosition(object sender, EventArgs e)
        {
            if (this.PositionGrid.ViewGrid.FocusedRowHandle >= 0)
            {
                DateTime DateTimeNextRecord = this.employeeMain.Hr_Position.GetDateTimeNextRecord();

                object Id = this.PositionGrid.ViewGrid.GetDataRow(
                    this.PositionGrid.ViewGrid.FocusedRowHandle)[
                        this.employeeMain.Hr_Position.IdField];

                var frmDataEdit = new FrmHr_Employee_Position_EditDetail(
                    this.GARRERIAMain, 
                    null, 
                    false, 
                    true, 
                    Id, 
                    string.Empty, 
                    this.employeeId, 
                    this.EmployeeTextCom.Textbox.EditValue.ToString(), 
                    DateTimeNextRecord);

                DialogResult ReturnValue = frmDataEdit.ShowDialog();

                this.employeeMain.Hr_Position.LoadData();
                this.employeeMain.Hr_Info.LoadData();
            }
        }

        /// <summary>
        /// Passes one extra trailing false to the status dialog. Like EditPosition, it assumes
        /// Hr_Status is already loaded.
        /// </summary>
        private void EditStatus(object sender, EventArgs e)
        {
            if (this.StatusGrid.ViewGrid.FocusedRowHandle >= 0)
            {
                DateTime DateTimeNextRecord = this.employeeMain.Hr_Status.GetDateTimeNextRecord();
                object Id = this.StatusGrid.ViewGrid.GetDataRow(
                    this.StatusGrid.ViewGrid.FocusedRowHandle)[this.employeeMain.Hr_Status.IdField];

                var frmDataEdit = new FrmHr_Employee_Status_EditDetail(
                    this.GARRERIAMain, 
                    null, 
                    false, 
                    true, 
                    Id, 
                    string.Empty, 
                    this.employeeId, 
                    this.EmployeeTextCom.Textbox.EditValue.ToString(), 
                    DateTimeNextRecord, 
                    false);

                DialogResult ReturnValue = frmDataEdit.ShowDialog();

                this.employeeMain.Hr_Status.LoadData();
                this.employeeMain.Hr_Info.LoadData();
            }
        }

        /// <summary>
        /// GARRERIAException is caught first, and every other exception is caught second. Both go
        /// to the same ProcessException, so neither kind reaches the form.
        /// </summary>
        private void HandleButtonClick(object sender, ButtonClickEventArgs e)
        {
            try
            {
                // The sender is cast to GARRERIADataGrid; a handler attached to any other control
                // throws here and is routed to the exception manager.
                this.ExecGARRERIAButtonClick(
                    (GARRERIADataGrid)sender, 
                    e.Button, 
                    e.Row, 
                    e.Col);
            }
            catch (GARRERIAException Ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(Ex);
            }
            catch (Exception Ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(Ex);
            }
        }

        /// <summary>
        /// Reads the contract id from the first Hr_Info row, not from the grid focus. When Hr_Info
        /// is empty, nothing happens and no message is shown.
        /// </summary>
        private void EditContractFromInfo(object sender, EventArgs e)
        {
            if (this.employeeMain.Hr_Info.DataTable.Rows.Count > 0)
            {
                if (this.employeeMain.Hr_Contract == null)
                {
                    this.employeeMain.LoadData("1 = 0");
                }

                DateTime DateTimeNextRecord = this.employeeMain.Hr_Contract.GetDateTimeNextRecord(string.Empty);

                // The column name comes from Hr_Contract's tb_Employee_Contract_ID, so Hr_Info
                // must have a column of that name.
                object Id = this.employeeMain.Hr_Info.DataTable.Rows[0][
                    this.employeeMain.Hr_Contract.tb_Employee_Contract_ID];

                var frmDataEdit = new FrmHr_Employee_Contract_EditDetail(
                    this.GARRERIAMain, 
                    null, 
                    false, 
                    true, 
                    Id, 
                    string.Empty, 
                    this.employeeId, 
                    this.EmployeeTextCom.Textbox.EditValue.ToString(), 
                    DateTimeNextRecord);

                DialogResult ReturnValue = frmDataEdit.ShowDialog();

                this.employeeMain.Hr_Contract.LoadData();
                this.employeeMain.Hr_Info.LoadData();
            }
        }

        private void DeleteContract(object sender, EventArgs e)
        {
            if (this.ContractGrid.ViewGrid.FocusedRowHandle >= 0)
            {
                // The security check runs before the confirmation prompt, so the user is only
                // asked once the check returns.
                this.CheckSecurityBussiess(DataAction.DeleteAction);

                if (GARRERIAMessageBox.ShowYesNoMessage(
                    this.GARRERIAMain.MsgManager.Localize("ARE_YOU_SURE_WANT_DELETE_THIS_ITEM")) 
                == 
                DialogResult.Yes)
                {
                    object Id = this.ContractGrid.ViewGrid.GetDataRow(
                        this.ContractGrid.ViewGrid.FocusedRowHandle)[
                            this.employeeMain.Hr_Contract.IdField];

                    // AcceptChanges commits every pending change in Hr_Contract's DataTable. A row
                    // marked deleted is therefore dropped from the table before the grid
                    // refreshes.
                    this.employeeMain.Hr_Contract.DeleteInData(Id);
                    this.employeeMain.Hr_Contract.DataTable.AcceptChanges();

                    this.ContractGrid.ViewGrid.RefreshData();
                    // The indicator column is resized for the new row count. For example, deleting
                    // one of ten rows sizes it for 9.
                    this.ContractGrid.SetIndicatorWidth(this.ContractGrid.ViewGrid.RowCount);

                    // The reload after the local delete brings the grid back in line with what the
                    // data layer now returns.
                    this.employeeMain.Hr_Contract.LoadData();
                    this.employeeMain.Hr_Info.LoadData();

                    // The employee's current state is updated only after the contract and info
                    // tables have been reloaded.
                    Hr_Employee_Infor.Update_EmployeeNow(
                        this.GARRERIAMain, 
                        this.employeeId, 
                        Process_Change_Departmnet, 
                        Proceess_Change_EmployeeStatus);

                    // Of these handlers, only DeleteContract, AddPosition and ViewPosition set
                    // Result_close to OK.
                    this.Result_close = DialogResult.OK;
                }
            }
            else
            {
                // Shown when no data row is focused, so the delete has nothing to act on.
                GARRERIAMessageBox.ShowErrorMessage(
                    this.GARRERIAMain.ResourceManager.GetLocalizedText("InformationTitle", "Msg_Warning_Empty_Value"));
            }
        }

        private void AddPosition(object sender, EventArgs e)
        {
            try
            {
                if (this.employeeMain.Hr_Position == null)
                {
                    // Unlike the contract handlers, the load condition here comes from a string
                    // lookup rather than "1 = 0".
                    this.employeeMain.LoadData(Lookups.StringLookup.Get(1484712));
                }

                DateTime DateTimeNextRecord = this.employeeMain.Hr_Position.GetDateTimeNextRecord();
                var frmDataEdit = new FrmHr_Employee_Position_EditDetail(
                    this.GARRERIAMain, 
                    null, 
                    true, 
                    true, 
                    null, 
                    string.Empty, 
                    this.employeeId, 
                    this.EmployeeTextCom.Textbox.EditValue.ToString(), 
                    DateTimeNextRecord);

                // ReturnValue is not read, so the reload and Result_close run even when the dialog
                // is cancelled.
                DialogResult ReturnValue = frmDataEdit.ShowDialog();

                this.employeeMain.Hr_Position.LoadData();
                this.employeeMain.Hr_Info.LoadData();

                this.Result_close = DialogResult.OK;
            }
            catch (GARRERIAException Ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(Ex.Message);
            }
        }

        /// <summary>
        /// Passes the same arguments as EditPosition. It also sets Result_close to OK after the
        /// reload, even if nothing was changed.
        /// </summary>
        private void ViewPosition(object sender, EventArgs e)
        {
            if (this.PositionGrid.ViewGrid.FocusedRowHandle >= 0)
            {
                DateTime DateTimeNextRecord = this.employeeMain.Hr_Position.GetDateTimeNextRecord();

                object Id = this.PositionGrid.ViewGrid.GetDataRow(
                    this.PositionGrid.ViewGrid.FocusedRowHandle)[
                        this.employeeMain.Hr_Position.IdField];

                var frmDataEdit = new FrmHr_Employee_Position_EditDetail(
                    this.GARRERIAMain, 
                    null, 
                    false, 
                    true, 
                    Id, 
                    string.Empty, 
                    this.employeeId, 
                    this.EmployeeTextCom.Textbox.EditValue.ToString(), 
                    DateTimeNextRecord);

                DialogResult ReturnValue = frmDataEdit.ShowDialog();

                this.employeeMain.Hr_Position.LoadData();
                this.employeeMain.Hr_Info.LoadData();
                this.Result_close = DialogResult.OK;
            }
        }
        #endregion
    }
}
