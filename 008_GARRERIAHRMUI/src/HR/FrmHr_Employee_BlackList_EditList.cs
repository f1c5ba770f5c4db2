/*
 * Shows blacklist records in an editable grid, deletes the rows the user picks and adds employees
 * chosen in a selection dialog as new rows. The form and its business object share one record set:
 * LoadData sets DataObject, BindGrid builds grid columns over DataObject's DataSet and table, and
 * DeleteRecord and btnEmployee_Click change that same DataTable. The main-object constructor runs
 * InitializeComponent, BindGrid, LoadData, then the base grid configuration and saved layout, in
 * that order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.HRMBusiness.HR;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_Employee_BlackList_EditList : GARRERIA.Base.Forms.FrmDataEditList
    {
        #region Khai bao
        /// <summary>
        /// Null until the first LoadData call, so LoadData uses it to tell a first load from a
        /// reload. It then points at the same object as DataObject.
        /// </summary>
        private GARRERIA.HRMBusiness.HR.Hr_Employee_BlackList Business=null;
        #endregion

        public FrmHr_Employee_BlackList_EditList()
        {
            InitializeComponent();

        }
        public FrmHr_Employee_BlackList_EditList(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
            : base(ftsmain)
        {
            InitializeComponent();
            this.BindGrid();
            this.LoadData();
            base.ConfigGrid();
            base.LoadLayout();
        }

        #region Methods
        /// <summary>
        /// The first call builds the business object and stores it as both DataObject and Business.
        /// Later calls keep that object and refresh it through Business.LoadData, so the grid stays
        /// bound to the same DataSet.
        /// </summary>
        public override void LoadData()
        {

            if (Business == null)
            {
                DataObject = new GARRERIA.HRMBusiness.HR.Hr_Employee_BlackList(GARRERIAMain);
                Business = ((GARRERIA.HRMBusiness.HR.Hr_Employee_BlackList)(DataObject));
            }
            else
                Business.LoadData();

        }
        public void BindGrid()
        {
            // The grid binds to the business object's DataSet and main table, so every later
            // column setup and row change goes through this table.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);

            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_BlackList.cEmployee_ID), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_BlackList.cFullName), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_BlackList.cIdentity_Code), false, false);
            grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Employee_BlackList.cBirthday));
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_BlackList.cBorn_Address), false, false);
            grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Employee_BlackList.cDate_Range));
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_BlackList.cIssued_By), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_BlackList.cBirthplace), false, false);
            grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Employee_BlackList.cDate_BlackList));
            grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Employee_BlackList.cTo_Date));
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_BlackList.cTemporary_Residence_Address), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_BlackList.cUser_ID), false, false);
            grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Employee_BlackList.cCreated_Date));
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_BlackList.cPermanent_Residence_Address), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_BlackList.cReason), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_BlackList.cWebsite), false, false);
            // Nationality is shown as a combo whose lookup rows come from the category list table
            // in the same DataSet. Values match on cNationality_ID and only the cNameCategory text
            // is displayed.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Employee_BlackList.cNationality_ID), DataObject.DataSet.Tables[TableNames.App_Gets_Category_List], Hr_Employee_BlackList.cNationality_ID, Hr_Employee_BlackList.cNameCategory, GARRERIA.Base.Controls.ComboComType.NameOnly, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_BlackList.cEmail), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_BlackList.cTelephone_Number), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_BlackList.cMobile), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_BlackList.cFacebook_Account), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_BlackList.cSkype_Account), false, false);

            // The cDel check column lets the user mark rows. DeleteRecord deletes the rows whose
            // cDel value is 1 before it looks at any grid selection.
            grid.SetCheckHeaderColumn(DataObject.GetFieldInfo(Hr_Employee_BlackList.cDel));
            grid.BindData();
        }
        /// <summary>
        /// Picks which rows to delete in a fixed order: rows checked in cDel first, else the grid's
        /// selected rows, else the focused row. For example, if two rows are checked and three are
        /// selected, only the two checked rows are deleted.
        /// </summary>
        public override void DeleteRecord()
        {
            CheckSecurityBussiess(GARRERIA.Base.Classes.DataAction.DeleteAction);
            // Commits pending grid edits first, so a cDel box the user has just ticked is already
            // in the DataTable when the filter reads it.
            EndEdit();
            List<DataRow> ChoseNoDelete = DataObject.DataTable.AsEnumerable().Where(o => o.Field<int>(Hr_Employee_BlackList.cDel) == 1).ToList();
            if (ChoseNoDelete.Count > 0)
            {
                foreach (DataRow row in ChoseNoDelete)
                {
                    DataObject.DeleteRow(row);
                }
            }
            else if (grid.ViewGrid.GetSelectedRows() != null)
            {
                // All row handles are turned into DataRows before any delete, because deleting
                // rows can change which row a later handle refers to.
                List<DataRow> listRow = new List<DataRow>();
                foreach (int handle in grid.ViewGrid.GetSelectedRows())
                {
                    DataRow row = grid.ViewGrid.GetDataRow(handle);
                    listRow.Add(row);
                }
                foreach (DataRow row in listRow)
                {
                    DataObject.DeleteRow(row);
                }
            }
            else if (grid.ViewGrid.FocusedRowHandle >= 0)
            {
                DataRow row = grid.ViewGrid.GetDataRow(grid.ViewGrid.FocusedRowHandle);
                DataObject.DeleteRow(row);
            }
            // After deletes the row count changes, so the indicator column width is recalculated
            // from the new count before the form info is refreshed.
            grid.SetIndicatorWidth(grid.ViewGrid.RowCount);
            UpdateInfo();
        }


        #endregion

        /// <summary>
        /// Opens the employee selection dialog and reads its tableChose. The dialog result is not
        /// checked: a null table ends the handler, and an empty table adds nothing.
        /// </summary>
        private void btnEmployee_Click(object sender, EventArgs e)
        {
            try
            {

                FrmHr_Employee_Status_New_List frm = new FrmHr_Employee_Status_New_List(GARRERIAMain, true);
                DialogResult dlgRes = frm.ShowDialog(this);
                DataTable tableChose = frm.tableChose;
                if (tableChose == null)
                    return;
                if (tableChose.Rows.Count > 0)
                {
                    foreach (DataRow drSource in tableChose.Rows)
                    {
                        // A row is added only if the employee ID passes Is_Identity, is not empty
                        // and is not already a key in the table. Rows.Find looks up the
                        // DataTable's primary key, so picking an employee who is already listed
                        // adds no second row.
                        if (GARRERIA.Base.Utilities.Functions.Is_Identity(GARRERIAMain, drSource[Hr_Employee_BlackList.cEmployee_ID].ToString()))
                        {
                            if (!string.IsNullOrEmpty(drSource[Hr_Employee_BlackList.cEmployee_ID].ToString()))
                            {
                                if (DataObject.DataTable.Rows.Find(drSource[Hr_Employee_BlackList.cEmployee_ID]) == null)
                                {
                                    DataRow drv = DataObject.DataTable.NewRow();
                                    drv[Hr_Employee_BlackList.cEmployee_ID] = drSource[Hr_Employee_BlackList.cEmployee_ID];
                                    drv[Hr_Employee_BlackList.cFullName] = drSource[Hr_Employee_BlackList.cFullName];
                                    drv[Hr_Employee_BlackList.cIdentity_Code] = drSource[Hr_Employee_BlackList.cIdentity_Code];
                                    drv[Hr_Employee_BlackList.cBirthday] = drSource[Hr_Employee_BlackList.cBirthday];
                                    drv[Hr_Employee_BlackList.cBorn_Address] = drSource[Hr_Employee_Basic_Info.cTemporary_Residence_Address];
                                    drv[Hr_Employee_BlackList.cDate_Range] = drSource[Hr_Employee_BlackList.cDate_Range];
                                    drv[Hr_Employee_BlackList.cIssued_By] = drSource[Hr_Employee_Basic_Info.cIssued_By];
                                    drv[Hr_Employee_BlackList.cBirthplace] = drSource[Hr_Employee_BlackList.cBirthplace];
                                    drv[Hr_Employee_BlackList.cDate_BlackList] = drSource[Hr_Employee_BlackList.cDate_BlackList];
                                    // To_Date is set to today and User_ID to the current user
                                    // instead of values from the dialog row.
                                    drv[Hr_Employee_BlackList.cTo_Date] = (DateTime.Today.Date);
                                    drv[Hr_Employee_BlackList.cTemporary_Residence_Address] = drSource[Hr_Employee_BlackList.cTemporary_Residence_Address];
                                    drv[Hr_Employee_BlackList.cUser_ID] = GARRERIAMain.UserInfo.UserID;
                                    DataObject.DataTable.Rows.Add(drv);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The error message is shown to the user and the exception goes to the exception
                // manager. Rows added before the failure stay in the table.
                GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowErrorMessage(ex.Message);
                GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
            }
        }
    }
}
