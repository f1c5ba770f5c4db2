/*
 * Provides an editable grid of payroll mapping rows keyed by employee, with a hidden employee tree
 * from the table named by cTreeList used for lookups. The constructor sets the relation fields,
 * builds the tree, configures and restores the grid, and then calls LoadData. LoadData creates the
 * business object on its first run and reloads it on later runs, so mappingObject is set only
 * after that first call. Lookup edits (GridTextBoxLookup) and the fast-add action (ShowAdd_Fast)
 * both find a lookup-table row by the edited value and copy one of its columns into a companion
 * grid column. The add button opens an employee picker, appends the chosen rows through
 * mappingObject, then calls UpdateRecord and LoadData.
 */
using DevExpress.XtraGrid.Columns;
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using DevExpress.XtraEditors.DXErrorProvider;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMUI.Systems;
using GARRERIA.Base.Controls;

namespace GARRERIA.HRMUI.PIT
{
    public class FrmPr_Mapping_Salary_Emp_Erp_EditList : GARRERIA.Base.Forms.FrmDataEditList
    {
        /// <summary>
        /// Typed reference to DataObject, assigned only in the first branch of LoadData;
        /// ShowAdd_Fast and btnSelectEmp_Click dereference it, so both depend on LoadData having
        /// created the object.
        /// </summary>
        GARRERIA.HRMBusiness.PIT.Pr_Mapping_Salary_Emp_Erp mappingObject;
        private System.ComponentModel.IContainer components = null;
        GARRERIAButton btnSelectEmp;
        public FrmPr_Mapping_Salary_Emp_Erp_EditList()
        {
            InitializeComponent();
        }
        public FrmPr_Mapping_Salary_Emp_Erp_EditList(GARRERIAMain garreRiaMain) : base(garreRiaMain)
        {
            InitializeComponent();
            // Relation field names handed to the base form; the parent field WorkFlowStepID is the
            // same parent column that BindTreeList passes to CreateTreeList.
            this.RelTreeListIdField = "EmployeeID";
            this.RelGridIdField = "EmployeeID";
            this.ParentRelGridIdField = "WorkFlowStepID";
            this.ShowTextFooter = true;
            this.ShowContextMenu = true;
            this.ShowTreeList = false;
            BindTreeList();
            base.ConfigGrid();
            ConfigTreeList();
            // Guarded because Nodes[0] on an empty tree would throw; with no nodes, nothing is
            // focused.
            if (this.treeList.Nodes.Count > 0)
                this.treeList.SetFocusedNode(this.treeList.Nodes[0]);
            base.LoadLayout();
            LoadData();
            this.groupBox.BringToFront();
            this.groupGrid.BringToFront();
            this.WindowState = FormWindowState.Normal;
            // Multi-selection is what lets ShowAdd_Fast fill the companion column on several
            // selected rows in one action.
            this.grid.ViewGrid.OptionsSelection.MultiSelect = true;
        }

        /// <summary>
        /// When DataObject is still null, creates the business object and keeps the typed
        /// reference. Otherwise reloads the existing object through mappingObject, so repeated
        /// calls reuse one object rather than replacing it.
        /// </summary>
        public override void LoadData()
        {
            if (this.DataObject is null)
            {
                this.DataObject = new GARRERIA.HRMBusiness.PIT.Pr_Mapping_Salary_Emp_Erp(this.GARRERIAMain, false);
                mappingObject = this.DataObject as GARRERIA.HRMBusiness.PIT.Pr_Mapping_Salary_Emp_Erp;
            }
            else
            {
                mappingObject.LoadData();
            }
        }

        public override void BindTreeList()
        {
            // Builds the tree from the table named by cTreeList, with EmployeeID as the node key
            // and WorkFlowStepID as the parent link; GridTextBoxLookup and GetValueLookupEdit read
            // employee details from this same table.
            this.treeList.CreateTreeList(this.DataObject.DataSet.Tables[cTreeList], "EmployeeID", "WorkFlowStepID");
            this.treeList.SetTextColumn(this.DataObject.GetFieldInfo("EmployeeID"), true);
            this.treeList.SetTextColumn(this.DataObject.GetFieldInfo("WorkFlowStepID"), false);
            this.treeList.SetTextColumn(this.DataObject.GetFieldInfo("EmployeeName"), false);
            this.treeList.BindData();
        }

        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            // Runs after the base layout restore, so a saved layout cannot make IsSystem editable
            // again. The column must exist in the grid, or the indexer gives no column to set.
            this.grid.ViewGrid.Columns["IsSystem"].OptionsColumn.AllowEdit = false;
        }

        public override void BindGrid()
        {
            // Registers the grid columns from the business object's field info. PayCodeID, Year,
            // Month, TypeMonthID and EmployeeID are set as lookup columns, and these are the field
            // names that GridTextBoxLookup and ShowAdd_Fast handle.
            grid.CreateGrid(this.DataObject.DataSet, this.DataObject.DataTable, this.DataObject.DataTable.TableName);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("Pr_Mapping_Salary_Emp_Erp_ID"), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("PayrollERecordID"), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("PayrollEmployeeRecordID"), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("IsSystem"), false, false);
            grid.SetLookupTextColumn(this.DataObject.GetFieldInfo("PayCodeID"));
            grid.SetLookupTextColumn(this.DataObject.GetFieldInfo("Year"));
            grid.SetLookupTextColumn(this.DataObject.GetFieldInfo("Month"));
            grid.SetLookupTextColumn(this.DataObject.GetFieldInfo("TypeMonthID"));
            grid.SetTextColumn(this.DataObject.GetFieldInfo("PayMonth"), false, false);
            grid.SetLookupTextColumn(this.DataObject.GetFieldInfo("EmployeeID"));
            grid.SetTextColumn(this.DataObject.GetFieldInfo("CodeEmployee"), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("EmployeeTypeName"), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("PayCodeName"), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("MobilePhone"), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("EmployeeTypeID"), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("SectionID"), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("NRID"), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("Amount"), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("ProductivityBonus"), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("ReceiptBonus"), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("KPIBonus"), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("Taxrate"), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("A1"), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("Quantity1"), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("OldWorkCode"), false, false);
            grid.SetCheckColumn(this.DataObject.GetFieldInfo("DataImport"));
            grid.SetTextColumn(this.DataObject.GetFieldInfo("EmployeeCode"), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("EmployeeID"), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("EmployeeName"), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("WorkFlowStepID"), false, false);
            grid.SetDateColumn(this.DataObject.GetFieldInfo("DateOnExcel"), "", "");
            grid.BindData();
        }

        /// <summary>
        /// Handles a lookup on one cell. The field name is upper-cased, so the case labels match
        /// whatever casing the column uses. Each case runs the base lookup against a table, then
        /// fills a companion column of the same row with a value that GetValueLookupEdit finds from
        /// the row's current key.
        /// </summary>
        public override void GridTextBoxLookup(GARRERIADataGrid sendgrid, DevExpress.XtraEditors.TextEdit textbox, int nrow, GridColumn ncol)
        {
            // The row is fetched before the lookup runs, but its fields are read afterwards, so
            // GetValueLookupEdit receives the value the row holds at that moment.
            DataRow r = this.grid.ViewGrid.GetDataRow(nrow);
            string fieldname = ncol.FieldName.ToUpper();
            switch (fieldname)
            {
                case "EMPLOYEEID":
                    bool result1 = this.ProcessLookupColumnTree(sendgrid, textbox, cTreeList, GetTable.cObjectid, nrow, ncol, new string[] { "EmployeeName", "CodeEmployee" }, new string[] { "EmployeeName", "CodeEmployee" });
                    // For example, after an employee is chosen, CodeEmployee receives the
                    // CodeEmployee of the tree-table row keyed by that EmployeeID, or null when no
                    // row matches.
                    this.grid.SetValue(nrow, this.grid.ViewGrid.Columns["CodeEmployee"], GetValueLookupEdit(r["EmployeeID"], "CodeEmployee", cTreeList));
                    break;
                case "PAYCODEID":
                    bool result = this.ProcessLookupColumn(sendgrid, textbox, "Pr_PayCode", GetTable.cObjectid, nrow, ncol, new string[] { "PayCodeName", "PayCodeID" }, new string[] { "PayCodeName", "PayCodeID" });
                    this.grid.SetValue(nrow, this.grid.ViewGrid.Columns["PayCodeName"], GetValueLookupEdit(r["PayCodeID"], "PayCodeName", "Pr_PayCode"));
                    break;
                case "YEAR":
                    bool result2 = this.ProcessLookupColumn(sendgrid, textbox, "Pr_PayCode", GetTable.cObjectid, nrow, ncol, new string[] { "PayCodeName", "PayCodeID" }, new string[] { "PayCodeName", "PayCodeID" });
                    this.grid.SetValue(nrow, this.grid.ViewGrid.Columns["EmployeeTypeName"], GetValueLookupEdit(r["Year"], "PayCodeName", "Pr_PayCode"));
                    break;
                case "MONTH":
                    bool result4 = this.ProcessLookupColumn(sendgrid, textbox, "Pr_Section", GetTable.cObjectid, nrow, ncol, new string[] { "SectionID", "Month" }, new string[] { "SectionID", "Month" });
                    this.grid.SetValue(nrow, this.grid.ViewGrid.Columns["SectionID"], GetValueLookupEdit(r["Month"], "SectionID", "Pr_Section"));
                    break;
                case "TYPEMONTHID":
                    bool result5 = this.ProcessLookupColumn(sendgrid, textbox, "Pr_Section", GetTable.cObjectid, nrow, ncol, new string[] { "SectionID", "Month" }, new string[] { "SectionID", "Month" });
                    this.grid.SetValue(nrow, this.grid.ViewGrid.Columns["EmployeeTypeID"], GetValueLookupEdit(r["TypeMonthID"], "SectionID", "Pr_Section"));
                    break;
            }
        }

        /// <summary>
        /// Runs the base fast-add first. Then, if the focused column is editable and is one of the
        /// four lookup fields, it finds each selected row's cell value in the matching lookup table
        /// and copies one column of the found row into a companion grid column.
        /// </summary>
        public override void ShowAdd_Fast()
        {
            try
            {
                base.ShowAdd_Fast();
                int currentrow = this.grid.ViewGrid.FocusedRowHandle;
                string tentruong = this.grid.CurrentColumnName;
                // The current column name must resolve to a grid column; the edit check keeps
                // read-only columns from triggering the fill.
                if (this.grid.ViewGrid.Columns[tentruong].OptionsColumn.AllowEdit)
                {
                    if (currentrow >= 0)
                    {
                        // Any other column returns after the base action with no fill.
                        if (Functions.InListAbsolute(tentruong, "PayCodeID,Year,Month,TypeMonthID"))
                        {
                            string ctable1 = string.Empty;
                            string ccol1 = string.Empty;
                            string ccol2 = string.Empty;
                            // ctable1 is the lookup table, ccol1 the grid column to write and
                            // ccol2 the source column in the found row. For example, TypeMonthID
                            // is looked up in Pr_Section, and that row's SectionID is written into
                            // EmployeeTypeID.
                            switch (tentruong.ToUpper())
                            {
                                case "PAYCODEID":
                                    {
                                        ctable1 = "Pr_PayCode";
                                        ccol1 = "PayCodeName";
                                        ccol2 = "PayCodeName";
                                        break;
                                    }
                                case "YEAR":
                                    {
                                        ctable1 = "Pr_PayCode";
                                        ccol1 = "EmployeeTypeName";
                                        ccol2 = "PayCodeName";
                                        break;
                                    }
                                case "MONTH":
                                    {
                                        ctable1 = "Pr_Section";
                                        ccol1 = "SectionID";
                                        ccol2 = "SectionID";
                                        break;
                                    }
                                case "TYPEMONTHID":
                                    {
                                        ctable1 = "Pr_Section";
                                        ccol1 = "EmployeeTypeID";
                                        ccol2 = "SectionID";
                                        break;
                                    }
                                default:
                                    {
                                        break;
                                    }
                            }

                            // The default branch leaves ctable1 empty, so an unmatched name stops
                            // here before any table access.
                            if (ctable1.Length == 0)
                                return;
                            DataTable tbl = mappingObject.DataSet.Tables[ctable1];
                            // Uses the lookup table when the dataset already holds it; otherwise
                            // loads it into mappingObject's dataset, so later calls find it there.
                            if (tbl is null)
                                tbl = this.GARRERIAMain.TableManager.LoadOrganizationTable(mappingObject.DataSet, ctable1);
                            DataRow r = null;
                            try
                            {
                                // Batches the cell writes into one repaint; EndUpdate sits in
                                // finally so the grid is unlocked even if Find or SetRowCellValue
                                // throws.
                                this.grid.ViewGrid.BeginUpdate();
                                int[] selected2 = grid.ViewGrid.GetSelectedRows();
                                for (int index = 0;
                                index < this.grid.ViewGrid.SelectedRowsCount; index += 1)
                                {
                                    // Rows.Find searches by the table's primary key and throws if
                                    // the table has none; a value with no matching row leaves that
                                    // grid row unchanged.
                                    r = tbl.Rows.Find(this.grid.ViewGrid.GetRowCellValue(selected2[index], tentruong));
                                    if (r != null)
                                    {
                                        grid.ViewGrid.SetRowCellValue(selected2[index], ccol1, r[ccol2].ToString());
                                    }
                                }
                            }
                            finally
                            {
                                this.grid.ViewGrid.EndUpdate();
                            }
                        }
                    }
                }
            }
            catch (GARRERIAException exp)
            {
                GARRERIAMain.ExceptionManager.ProcessException(exp);
            }
            catch (Exception exp)
            {
                GARRERIAMain.ExceptionManager.ProcessException(exp);
            }
        }

        /// <summary>
        /// Returns the colresult value of the ncTableEdit row whose third column equals valuecol.
        /// It returns null when valuecol is null or empty, or when no row matches.
        /// </summary>
        private object GetValueLookupEdit(object valuecol, string colresult, string ncTableEdit)
        {
            // When ncTableEdit is absent from the dataset, loads the HRM dictionary table into it
            // before the lookup continues.
            if (this.DataObject.DataSet.Tables.IndexOf(ncTableEdit) < 0)
            {
                DataTable tbl = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataObject.DataSet, HRMTable.TABLE_HRM_DIC, HRMDatabase.cDBNameHRM, GetTable.cObjectid);
            }

            DataTable tblIN = this.DataObject.DataSet.Tables[ncTableEdit]; 
            // The primary key is reset to column index 2 on every call, so Find below always
            // matches against the third column, whatever key the table had before.
            tblIN.PrimaryKey = new DataColumn[] { this.DataObject.DataSet.Tables[ncTableEdit].Columns[2] };
            DataRow rowresult = null;
            // The value is cast to string for the empty check. For example, "" skips the search
            // and yields null.
            if (valuecol != null)
                if ((string)valuecol != string.Empty)
                {
                    rowresult = this.DataObject.DataSet.Tables[ncTableEdit].Rows.Find(valuecol);
                }

            if (rowresult != null)
                return rowresult[colresult];
            else
                return null;
        }

        /// <summary>
        /// Resolves which dictionary list form type opens for a given lookup table name, using the
        /// shared helper.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// Opens the employee picker with today as both dates. On OK, passes the picked table to
        /// AddRowBySelected, then calls UpdateRecord before LoadData, so the appended rows pass
        /// through UpdateRecord before the business object reloads. A cancelled dialog changes
        /// nothing, and errors are reported rather than rethrown.
        /// </summary>
        private void btnSelectEmp_Click(object sender, EventArgs e)
        {
            try
            {
                var frm = new GARRERIA.HRMUI.Common.FrmSelectEmployeeTax(this.GARRERIAMain, DateTime.Today, DateTime.Today, string.Empty, true, string.Empty, string.Empty, string.Empty);
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    DataTable tbl = frm.TblResult;
                    mappingObject.AddRowBySelected(tbl);
                    this.UpdateRecord();
                    this.LoadData();
                }
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        #region Designer

        /// <summary>
        /// Releases the designer container only on explicit disposal, then lets the base form
        /// release its own controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the add button in groupTop with the shared add image and name constant, wires
        /// its Click to btnSelectEmp_Click, and sizes the inherited containers within their
        /// BeginInit/EndInit and layout-suspend pairs.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPr_Mapping_Salary_Emp_Erp_EditList));
            this.btnSelectEmp = new GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)this.groupGrid).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.groupBox).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.groupTop).BeginInit();
            this.groupTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Location = new System.Drawing.Point(0, 29);
            this.groupGrid.Size = new System.Drawing.Size(389, 365);
            // 
            // groupBox
            // 
            this.groupBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.groupBox.Location = new System.Drawing.Point(0, 0);
            this.groupBox.Size = new System.Drawing.Size(389, 365);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(5, 365);
            // 
            // groupTop
            // 
            this.groupTop.Controls.Add(this.btnSelectEmp);
            this.groupTop.Size = new System.Drawing.Size(389, 29);
            // 
            // btnSelectEmp
            // 
            this.btnSelectEmp.Appearance.Options.UseTextOptions = true;
            this.btnSelectEmp.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            this.btnSelectEmp.HelpText = "";
            this.btnSelectEmp.Image = ((System.Drawing.Image)(resources.GetObject(cImageAdd)));
            this.btnSelectEmp.Location = new System.Drawing.Point(3, 3);
            this.btnSelectEmp.Margin = new System.Windows.Forms.Padding(3);
            this.btnSelectEmp.Name = cbtnAdd;
            this.btnSelectEmp.Size = new System.Drawing.Size(80, 23);
            this.btnSelectEmp.TabIndex = 1;
            this.btnSelectEmp.Text = @"&Thêm";
            this.btnSelectEmp.Click += new System.EventHandler(this.btnSelectEmp_Click);
            // 
            // FrmPr_Mapping_Salary_Emp_Erp_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(389, 394);
            this.Name = "FrmPr_Mapping_Salary_Emp_Erp_EditList";
            this.Text = "Quản Lý ĐS Gửi Lên Payroll";
            ((System.ComponentModel.ISupportInitialize)this.groupGrid).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.groupBox).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.groupTop).EndInit();
            this.groupTop.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
