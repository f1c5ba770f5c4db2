/*
 * Lists pending "other" employee records from Hr_Employee_Other_Temp in an editable grid and
 * pushes the approved ones into the Hr_Employee_Other table. LoadData creates the business object,
 * BindGrid lays out its columns, and the employee column gets a lookup into Hr_Employee. The
 * column named by ApproverColumn.Status drives the workflow: cmdRegistry_Click sets it to 1 or 0
 * on every row, and cmdCopy_Click copies only rows holding 1, then sets them to 2. The copy
 * matches rows on EMPLOYEE_ID, writes the changes inside one database transaction and reports the
 * outcome per row in the ProcessMessageColumn.Status column.
 */
namespace GARRERIA.HRMUI.TimeKeeping
{
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid.Columns;
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Controls;
    using GARRERIA.Base.Forms;
    using GARRERIA.Base.Systems;
    using GARRERIA.Base.Utilities;
    using GARRERIA.HRMBusiness.TimeKeeping;
    using GARRERIA.HRMUI.Systems;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.Common;
    using System.Drawing;
    using System.Windows.Forms;

    public class FrmHr_Employee_Other_Temp_EditList : FrmDataEditList
    {
        /// <summary>
        /// Typed reference to the same object as base.DataObject; both button handlers read it, so
        /// they need LoadData to have run first.
        /// </summary>
        private Hr_Employee_Other_Temp hrEmployeeOtherTemp;
        private IContainer components;
        private GARRERIAButton cmdCopy;
        private GARRERIAButton cmdRegistry;
        private GARRERIACheckCom chkCopyData;
        /// <summary>
        /// Click counter whose parity picks the next action of cmdRegistry_Click: odd clears the
        /// flag, even sets it.
        /// </summary>
        private int count = 1;

        public FrmHr_Employee_Other_Temp_EditList()
        {
            this.InitializeComponent();
        }

        public FrmHr_Employee_Other_Temp_EditList(GARRERIAMain ftsmain) : base(ftsmain)
        {
            this.count = 1;
            this.InitializeComponent();
            // The row-count footer shows unless the system property RowsCountHide is true; a
            // missing property counts as false.
            base.ShowTextFooter = !base.GARRERIAMain.SystemProperties.GetProperty("RowsCountHide", false);
            base.ConfigGrid();
            base.LoadLayout();
        }

        /// <summary>
        /// Each call replaces the data object with a new one, and the cached typed reference is
        /// updated to match.
        /// </summary>
        public override void LoadData()
        {
            base.DataObject = new Hr_Employee_Other_Temp(base.GARRERIAMain);
            this.hrEmployeeOtherTemp = (Hr_Employee_Other_Temp) base.DataObject;
        }

        /// <summary>
        /// Builds the grid from the data object's DataSet and table, configures each column by its
        /// field info, then binds the data only after every column is set.
        /// </summary>
        public override void BindGrid()
        {
            this.grid.CreateGrid(base.DataObject.DataSet, base.DataObject.DataTable, base.DataObject.TableName);
            this.grid.SetTextColumn(base.DataObject.GetFieldInfo(Hr_Employee_Other_Temp.Organization_TypeColumn), false, true);
            this.grid.SetNumberColumn(base.DataObject.GetFieldInfo(Hr_Employee_Other_Temp.Organization_NameColumn), 15);
            this.grid.SetTextColumn(base.DataObject.GetFieldInfo(Hr_Employee_Other_Temp.EMPLOYEE_CODEColumn), false, true);
            this.grid.SetTextColumn(base.DataObject.GetFieldInfo(Hr_Employee_Other_Temp.EMPLOYEE_CODE_TKColumn), false, true);
            this.grid.SetLookupTextColumn(base.DataObject.GetFieldInfo(Hr_Employee_Other_Temp.EMPLOYEE_IDColumn));
            this.grid.SetTextColumn(base.DataObject.GetFieldInfo(Hr_Employee_Other_Temp.STATUSColumn), false, true);
            this.grid.SetTextColumn(base.DataObject.GetFieldInfo(Hr_Employee_Other_Temp.DECLARECODEColumn), false, true);
            this.grid.SetTextColumn(base.DataObject.GetFieldInfo(Hr_Employee_Other_Temp.DECLARE_NAMEColumn), false, true);
            this.grid.SetTextColumn(base.DataObject.GetFieldInfo(Hr_Employee_Other_Temp.Plant_CodeColumn), false, true);
            this.grid.SetTextColumn(base.DataObject.GetFieldInfo(Hr_Employee_Other_Temp.Plant_NameColumn), false, true);
            this.grid.SetTextColumn(base.DataObject.GetFieldInfo(Hr_Employee_Other_Temp.Plant_Dept_CodeColumn), false, true);
            this.grid.SetTextColumn(base.DataObject.GetFieldInfo(Hr_Employee_Other_Temp.Plant_Dept_NameColumn), false, true);
            this.grid.SetTextColumn(base.DataObject.GetFieldInfo(Hr_Employee_Other_Temp.PW_CODEColumn), false, true);
            this.grid.SetNumberColumn(base.DataObject.GetFieldInfo(Hr_Employee_Other_Temp.PW_NAMEColumn));
            this.grid.SetTextColumn(base.DataObject.GetFieldInfo(Hr_Employee_Other_Temp.Job_CodeColumn), false, true);
            this.grid.SetCheckColumn(base.DataObject.GetFieldInfo(Hr_Employee_Other_Temp.ISAPPROVEDColumn));
            this.grid.SetDateColumn(base.DataObject.GetFieldInfo(Hr_Employee_Other_Temp.EffectFrom_Month), "", "");
            this.grid.BindData();
        }

        /// <summary>
        /// Opens the Hr_Employee lookup only for the EMPLOYEE_ID column; the field name is
        /// upper-cased before comparing, so letter case in the grid does not matter. Other columns
        /// do nothing here.
        /// </summary>
        public override void GridTextBoxLookup(GARRERIADataGrid gr, TextEdit textbox, int nrow, GridColumn ncol)
        {
            try
            {
                if (ncol.FieldName.ToUpper().Equals(Hr_Employee_Other_Temp.EMPLOYEE_IDColumn))
                {
                    // Passes two column lists: the first names Hr_Employee-qualified columns and
                    // the second names bare columns, followed by the current row and column.
                    base.ProcessLookupColumn(gr, textbox, "Hr_Employee", "Hr_Employee.EMPLOYEE_ID", nrow, ncol, new string[] { "Hr_Employee.EMPLOYEE_ID", "Hr_Employee.EMPLOYEE_CODE", "Hr_Employee.EMPLOYEE_CODE_TK", "Hr_Employee.FULL_NAME", "Hr_Employee.GENDER", "Hr_Employee.BIRTH_DATE", "Hr_Employee.ID_NUM", "Hr_Employee.PLANT_CODE", "Hr_Employee.PLANT_NAME", "Hr_Employee.DEPT_CODE", "Hr_Employee.DEPT_NAME" }, new string[] { "EMPLOYEE_ID", "FULL_NAME", "EMPLOYEE_CODE_TK", "GENDER", "BIRTH_DATE", "ID_NUM", "PLANT_CODE", "PLANT_NAME", "DEPT_CODE", "DEPT_NAME" });
                }
            }
            catch (GARRERIAException exception)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(exception);
            }
            catch (Exception exception2)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(exception2);
            }
        }

        /// <summary>
        /// Resolves the dictionary list form type for a table name through the shared UI resolver,
        /// while the edit-detail form below uses the HRM resolver.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        /// <summary>
        /// Does nothing when the data table is null. Trace: count starts at 1, so the first click
        /// clears the flag to 0 on every row and count becomes 2; the second click sets it to 1.
        /// </summary>
        private void cmdRegistry_Click(object sender, EventArgs e)
        {
            if (this.hrEmployeeOtherTemp.DataTable != null)
            {
                if (this.count % 2 == 0)
                {
                    foreach (DataRow row in this.hrEmployeeOtherTemp.DataTable.Rows)
                    {
                        // Only non-detached rows are changed.
                        if (row.RowState != DataRowState.Detached)
                        {
                            row[ApproverColumn.Status] = 1;
                        }
                    }
                    this.cmdRegistry.Text = "Huỷ đồng ý";
                }
                else
                {
                    foreach (DataRow row2 in this.hrEmployeeOtherTemp.DataTable.Rows)
                    {
                        if (row2.RowState != DataRowState.Detached)
                        {
                            row2[ApproverColumn.Status] = 0;
                        }
                    }
                    this.cmdRegistry.Text = "Đồng ý tất cả";
                }
                this.count++;
            }
        }

        /// <summary>
        /// Rows are copied only when they are not detached, their flag is 1 and their EMPLOYEE_ID
        /// text is longer than 30 characters. A matching Hr_Employee_Other row must also exist;
        /// rows without one are left untouched and keep flag 1.
        /// </summary>
        private void cmdCopy_Click(object sender, EventArgs e)
        {
            // The wait dialog is hidden on the success path and also in the outer catch.
            WaitDialogForm form = new WaitDialogForm("Hey, I'm working!", base.GARRERIAMain.MsgManager.Localize("m_Loading_data_is_running"), new Size(0x12e, 50));
            try
            {
                bool saved = false;
                DbTransaction transaction = null;
                string tablename = "Hr_Employee_Other";
                // Loads Hr_Employee_Other through the table manager, using the temp object's
                // DataSet; the rows matched and saved below come from the DataSet table with that
                // name.
                DataTable table = base.GARRERIAMain.TableManager.LoadTableByFilter(this.hrEmployeeOtherTemp.DataSet, "Hr_Employee_Other", tablename);
                DataTable table2 = this.hrEmployeeOtherTemp.DataSet.Tables["Hr_Employee_Other"];
                DataTable table3 = this.hrEmployeeOtherTemp.DataSet.Tables["Hr_Employee_Other"];
                // The primary key on EMPLOYEE_ID lets Rows.Find match rows. Setting it throws if
                // the loaded table holds duplicate IDs, and the outer catch then shows the error.
                table3.PrimaryKey = new DataColumn[] { this.hrEmployeeOtherTemp.DataSet.Tables["Hr_Employee_Other"].Columns[Hr_Employee_Other.EMPLOYEE_IDColumn] };
                foreach (DataRow row in base.DataObject.DataTable.Rows)
                {
                    try
                    {
                        // Convert.ToInt16 throws on a DBNull flag; the per-row catch then marks
                        // that row failed and moves to the next.
                        if ((row.RowState != DataRowState.Detached) && (Convert.ToInt16(row[ApproverColumn.Status]) == 1))
                        {
                            if (row[Hr_Employee_Other.EMPLOYEE_IDColumn].ToString().Length > 30)
                            {
                                DataRow row2 = table2.Rows.Find(new object[] { row[Hr_Employee_Other.EMPLOYEE_IDColumn].ToString() });
                                if (row2 != null)
                                {
                                    // Each field is copied only when its text is longer than 30
                                    // characters; an empty or DBNull value (ToString gives an
                                    // empty string) leaves the target's value as it is.
                                    if (row[Hr_Employee_Other.Plant_CodeColumn].ToString().Length > 30)
                                    {
                                        row2[Hr_Employee_Other.Plant_CodeColumn] = row[Hr_Employee_Other.Plant_CodeColumn].ToString();
                                    }
                                    if (row[Hr_Employee_Other.Dept_CodeColumn].ToString().Length > 30)
                                    {
                                        row2[Hr_Employee_Other.Dept_CodeColumn] = row[Hr_Employee_Other.Dept_CodeColumn].ToString();
                                    }
                                    // Any source status above 1 sets the target status to 1; a
                                    // status of 0 or 1 leaves the target unchanged.
                                    if (Convert.ToInt16(row[Hr_Employee_Other.StatusColumn]) > 1)
                                    {
                                        row2[Hr_Employee_Other.StatusColumn] = 1;
                                    }
                                    if (row[Hr_Employee_Other.EffectTo_Month] != null)
                                    {
                                        if (row[Hr_Employee_Other.EffectTo_Month].ToString().Length > 30)
                                        {
                                            row2[Hr_Employee_Other.EffectTo_Month] = row[Hr_Employee_Other.EffectTo_Month].ToString();
                                        }
                                    }
                                    if (row[Hr_Employee_Other.Payroll_GroupColumn] != null)
                                    {
                                        if (row[Hr_Employee_Other.Payroll_GroupColumn].ToString().Length > 30)
                                        {
                                            row2[Hr_Employee_Other.Payroll_GroupColumn] = row[Hr_Employee_Other.Payroll_GroupColumn].ToString();
                                        }
                                    }
                                    // The checkbox adds EffectFrom_Month to the copied fields, and
                                    // that field is copied without the length test.
                                    if (this.chkCopyData.CheckBox.Checked)
                                    {
                                        row2[Hr_Employee_Other.EffectFrom_MonthColumn] = row[Hr_Employee_Other.EffectFrom_MonthColumn].ToString();
                                    }
                                    row[ProcessMessageColumn.Status] = base.GARRERIAMain.ResourceManager.GetLocalizedText(ForderLanguageColumn.Database, "TableManagement.Success");
                                    // Flag 2 marks the row as copied, so a later run, which takes
                                    // only flag 1, skips it.
                                    row[ApproverColumn.Status] = 2;
                                    row.EndEdit();
                                    row2.EndEdit();
                                }
                            }
                        }
                    }
                    catch
                    {
                        // A failure in one row records the localized failure text on that row
                        // only, and the loop goes on with the others.
                        row[ProcessMessageColumn.Status] = base.GARRERIAMain.ResourceManager.GetLocalizedText(ForderLanguageColumn.Grid, "TableManagement.Fail");
                        continue;
                    }
                }
                if (table2 != null)
                {
                    // An empty table skips the save. saved then stays false, so no success message
                    // appears.
                    if (table2.Rows.Count > 0)
                    {
                        using (DbConnection connection = base.GARRERIAMain.DbMain.CreateConnection())
                        {
                            connection.Open();
                            transaction = connection.BeginTransaction();
                            // Writes the pending inserts, updates and deletes of the target table
                            // in the transaction; update and delete commands key on EMPLOYEE_ID.
                            base.GARRERIAMain.DbMain.UpdateTable(table2, base.GARRERIAMain.DbMain.CreateInsertCommand(table2.TableName, table2, string.Empty), base.GARRERIAMain.DbMain.CreateUpdateCommand(table2.TableName, table2, Hr_Employee_Other.EMPLOYEE_IDColumn, string.Empty), base.GARRERIAMain.DbMain.CreateDeleteCommand(table2.TableName, table2, Hr_Employee_Other.EMPLOYEE_IDColumn), transaction);
                            transaction.Commit();
                            // AcceptChanges runs only after the commit succeeds, so the saved rows
                            // stop counting as pending and a later click does not send them again.
                            table2.AcceptChanges();
                            saved = true;
                        }
                    }
                }
                form.Hide();
                // saved is true only after a commit, so a failed save shows the full exception
                // text instead of a success message.
                if (saved)
                {
                    GARRERIAMessageBox.ShowInfoMessage(base.GARRERIAMain.MsgManager.Localize("s_save_message_success"));
                }
            }
            catch (Exception exception)
            {
                form.Hide();
                GARRERIAMessageBox.ShowErrorMessage(exception.ToString());
            }
        }

        /// <summary>
        /// Disposes the designer container, if one was created, before the base form cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: adds the two buttons and the checkbox to the top group, wires the
        /// button click handlers, and pairs each BeginInit or SuspendLayout with an EndInit or
        /// ResumeLayout at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.cmdCopy = new GARRERIAButton();
            this.cmdRegistry = new GARRERIAButton();
            this.chkCopyData = new GARRERIACheckCom();
            this.groupGrid.BeginInit();
            this.groupGrid.SuspendLayout();
            this.groupBox.BeginInit();
            this.groupTop.BeginInit();
            this.groupTop.SuspendLayout();
            base.SuspendLayout();
            this.groupGrid.Appearance.BackColor = SystemColors.Control;
            this.groupGrid.Appearance.Options.UseBackColor = true;
            this.groupGrid.Location = new Point(8, 0x51);
            this.groupGrid.Size = new Size(0x3d8, 320);
            this.split.Size = new Size(0x3e0, 3);
            this.groupTop.Appearance.BackColor = SystemColors.Control;
            this.groupTop.Appearance.Options.UseBackColor = true;
            this.groupTop.Controls.Add(this.chkCopyData);
            this.groupTop.Controls.Add(this.cmdRegistry);
            this.groupTop.Controls.Add(this.cmdCopy);
            this.groupTop.Size = new Size(0x3e0, 0x49);
            this.cmdCopy.HelpText = "";
            this.cmdCopy.Location = new Point(0x10, 0x20);
            this.cmdCopy.Name = "cmdCopy";
            this.cmdCopy.Size = new Size(120, 0x19);
            this.cmdCopy.TabIndex = 0;
            this.cmdCopy.Text = "Đồng ý tất cả";
            this.cmdCopy.ToolTip = "Đồng ý tất cả";
            this.cmdCopy.Click += new EventHandler(this.cmdCopy_Click);
            this.cmdRegistry.HelpText = "";
            this.cmdRegistry.Location = new Point(0x88, 0x20);
            this.cmdRegistry.Name = "cmdRegistry";
            this.cmdRegistry.Size = new Size(0x68, 0x19);
            this.cmdRegistry.TabIndex = 2;
            this.cmdRegistry.Text = "Nhắc hiệu lực";
            this.cmdRegistry.Click += new EventHandler(this.cmdRegistry_Click);
            this.chkCopyData.BackColor = Color.Transparent;
            this.chkCopyData.HelpText = "";
            this.chkCopyData.LabelLenght = 150;
            this.chkCopyData.LabelText = "Copy Hiệu lực đến ngày";
            this.chkCopyData.Location = new Point(0x15c, 0x20);
            this.chkCopyData.Name = "chkCopyData";
            this.chkCopyData.Size = new Size(0x162, 0x18);
            this.chkCopyData.TabIndex = 3;
            this.chkCopyData.Text = "Copy Hiệu lực đến ngày";
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x3e8, 0x168);
            base.Name = "FrmHr_Employee_Other_Temp_EditList";
            this.Text = "FrmHr_Employee_Other_Temp_EditList";
            this.groupGrid.EndInit();
            this.groupGrid.ResumeLayout(false);
            this.groupBox.EndInit();
            this.groupTop.EndInit();
            this.groupTop.ResumeLayout(false);
            base.ResumeLayout(false);
        }
    }
}
