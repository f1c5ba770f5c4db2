/*
 * Shows and edits a grid of uniform exchange headers for one exchange type, employee and
 * organization, and can add header rows from warehouses picked in a dialog. The constructor stores
 * the three filters, builds the designer controls, then runs LoadData, ConfigGrid and LoadLayout
 * in that order. LoadData creates the HR exchange business object, and on later calls pushes the
 * filters into it and reloads. BindGrid and LoadLayout set the type, visibility and edit lock of
 * each column, and a cell-style handler colours rows of one exchange type. The lookup override and
 * the warehouse button fill row values, and the button skips any row whose key already exists in
 * the table.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.ComponentModel;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.ShareBusiness;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.HRMUI.Systems;

namespace GARRERIA.HRMUI.Uniform
{
    /// <summary>
    /// Edit-list form built on FrmDataEditList, which drives the grid through the LoadData,
    /// BindGrid, LoadLayout and GridTextBoxLookup overrides below.
    /// </summary>
    public class FrmHr_Uniform_Exchange_EditList : FrmDataEditList
    {
        /// <summary>
        /// Exchange type this form is opened for. It is pushed into the business object as a
        /// filter, it decides whether WAREHOUSE_ID can be edited in LoadLayout, and it is the last
        /// key value used by the warehouse button. It stays empty when the parameterless
        /// constructor is used.
        /// </summary>
        private string uniform_exchange_type = string.Empty;
        /// <summary>
        /// Employee filter taken from the constructor's _employee_id argument and copied into
        /// hrUniformObj.Employee_id on each reload.
        /// </summary>
        private string employeeCode = string.Empty;
        /// <summary>
        /// Organization filter copied into hrUniformObj.Pr_organization_id on each reload.
        /// </summary>
        private string pr_organization_id = string.Empty;
        /// <summary>
        /// Designer component container, released in Dispose when it is not null.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Button in the top group that opens the warehouse picker. Its Click handler is
        /// btnTaoTheoKho_Click.
        /// </summary>
        private GARRERIAButton btnTaoTheoKho;
        /// <summary>
        /// Typed handle to the same object held in base.DataObject, so the exchange-specific
        /// properties and AddNew can be reached without a cast each time.
        /// </summary>
        private GARRERIA.HRMBusiness.Uniform.Hr_Uniform_Exchange hrUniformObj;

        /// <summary>
        /// Parameterless constructor, used by the designer. It only builds the controls and loads
        /// no data, so every filter stays empty.
        /// </summary>
        public FrmHr_Uniform_Exchange_EditList()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Runtime constructor. The filters must be stored before LoadData runs, because LoadData
        /// and LoadLayout read them.
        /// </summary>
        public FrmHr_Uniform_Exchange_EditList(GARRERIAMain ftsmain, string _uniform_exchange_type, string _employee_id, string _pr_organization_id)
            : base(ftsmain)
        {
            this.uniform_exchange_type = string.Empty;
            this.employeeCode = string.Empty;
            this.pr_organization_id = string.Empty;

            // The three filter fields are set before InitializeComponent and the later load calls,
            // so everything that follows sees the caller's values.
            this.uniform_exchange_type = _uniform_exchange_type;
            this.employeeCode = _employee_id;
            this.pr_organization_id = _pr_organization_id;
            this.InitializeComponent();
            // Opens the form as an MDI child of the application's main window.
            base.MdiParent = AppManager.MainInterface.MdiParentForm;
            base.ShowTextFooter = AppManager.ShowTextFooter;
            // Data is loaded before ConfigGrid and LoadLayout, so the grid is set up over a
            // DataObject that already exists.
            this.LoadData();
            base.ConfigGrid();
            base.LoadLayout();
            base.ShowContextMenu = AppManager.ShowContextMenu;
        }

        /// <summary>
        /// On the first call, hrUniformObj is null, so the method only creates the business object
        /// and stores it in both base.DataObject and hrUniformObj. Only on later calls, when
        /// hrUniformObj is set, does it copy the three filter fields into the object and call its
        /// LoadData.
        /// </summary>
        public override void LoadData()
        {
            if (this.hrUniformObj == null)
            {
                // AccessRights.CheckRight is passed to the business object when it is built.
                base.DataObject = new GARRERIA.HRMBusiness.Uniform.Hr_Uniform_Exchange(base.GARRERIAMain, AccessRights.CheckRight);
                this.hrUniformObj = (GARRERIA.HRMBusiness.Uniform.Hr_Uniform_Exchange)this.DataObject;
            }
            else
            {
                // The filters are copied in again on every reload, so changes made to the form's
                // fields before a refresh reach the query.
                this.hrUniformObj.Uniform_exchange_type = this.uniform_exchange_type;
                this.hrUniformObj.Employee_id = this.employeeCode;
                this.hrUniformObj.Pr_organization_id = this.pr_organization_id;

                this.hrUniformObj.LoadData();
            }
        }

        /// <summary>
        /// Builds the grid from the business object's DataSet and main table. It then sets an
        /// editor type and visibility for each header column and for the detail-derived display
        /// columns, attaches the cell-style handler, and binds last.
        /// </summary>
        public override void BindGrid()
        {
            // The grid has to be created from the DataSet before any Set...Column call, since
            // those calls configure columns that exist only after this line.
            this.grid.CreateGrid(this.DataObject.DataSet, this.DataObject.DataTable, this.DataObject.TableName);

            this.grid.SetLookupTextColumn(this.DataObject.GetFieldInfo(GARRERIA.HRMBusiness.Uniform.Hr_Uniform_Exchange.Fields.STAFF_ID), UniformConstants.PARENT_VISIBLE);

            // Company, cost center and organization combos each read their choices from a DataSet
            // table named after the field constant, and show names only. That table has to be
            // present in DataObject.DataSet.
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(GARRERIA.HRMBusiness.Uniform.Hr_Uniform_Exchange.Fields.CONG_TY_ID), this.DataObject.DataSet.Tables[GARRERIA.HRMBusiness.Uniform.Hr_Uniform_Exchange.Fields.CONG_TY_ID], GARRERIA.HRMBusiness.Uniform.Hr_Uniform_Exchange.Fields.CONG_TY_ID, GARRERIA.HRMBusiness.Uniform.Hr_Uniform_Exchange.Fields.CONG_TY_ID, ComboComType.NameOnly, UniformConstants.PARENT_VISIBLE);
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(GARRERIA.HRMBusiness.Uniform.Hr_Uniform_Exchange.Fields.COST_CENTER_ID), this.DataObject.DataSet.Tables[GARRERIA.HRMBusiness.Uniform.Hr_Uniform_Exchange.Fields.COST_CENTER_ID], GARRERIA.HRMBusiness.Uniform.Hr_Uniform_Exchange.Fields.COST_CENTER_ID, GARRERIA.HRMBusiness.Uniform.Hr_Uniform_Exchange.Fields.COST_CENTER_ID, ComboComType.NameOnly, UniformConstants.PARENT_VISIBLE);
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(GARRERIA.HRMBusiness.Uniform.Hr_Uniform_Exchange.Fields.PR_ORGANIZATION_ID), this.DataObject.DataSet.Tables[GARRERIA.HRMBusiness.Uniform.Hr_Uniform_Exchange.Fields.PR_ORGANIZATION_ID], GARRERIA.HRMBusiness.Uniform.Hr_Uniform_Exchange.Fields.PR_ORGANIZATION_ID, GARRERIA.HRMBusiness.Uniform.Hr_Uniform_Exchange.Fields.PR_ORGANIZATION_ID, ComboComType.NameOnly, UniformConstants.PARENT_VISIBLE);
            // The type combo gets its choices from the uniform exchange status list, not from a
            // DataSet table.
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(GARRERIA.HRMBusiness.Uniform.Hr_Uniform_Exchange.Fields.TYPE_ID), Uniform_Exchange_Status.GetUniformExchangeStatus(base.GARRERIAMain));

            this.grid.SetDateColumn(this.DataObject.GetFieldInfo(GARRERIA.HRMBusiness.Uniform.Hr_Uniform_Exchange.Fields.REF_DATE), "", GARRERIAConstant.DateFormatSql);
            this.grid.SetLookupTextColumn(this.DataObject.GetFieldInfo(GARRERIA.HRMBusiness.Uniform.Hr_Uniform_Exchange.Fields.WAREHOUSE_ID), UniformConstants.PARENT_VISIBLE);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(GARRERIA.HRMBusiness.Uniform.Hr_Uniform_Exchange.Fields.REMARK), UniformConstants.PARENT_VISIBLE, UniformConstants.PARENT_READ_ONLY);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(GARRERIA.HRMBusiness.Uniform.Hr_Uniform_Exchange.Fields.UNIFORM_EXCHANGE_TYPE), UniformConstants.PARENT_VISIBLE, UniformConstants.PARENT_READ_ONLY);
            // The total columns are number columns, all passed
            // UniformConstants.TOTAL_NOT_SHOW_AFTER.
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(GARRERIA.HRMBusiness.Uniform.Hr_Uniform_Exchange.Fields.TOTAL_AMOUNT), UniformConstants.TOTAL_NOT_SHOW_AFTER);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(GARRERIA.HRMBusiness.Uniform.Hr_Uniform_Exchange.Fields.TOTAL_AUTO_NUMBER), UniformConstants.TOTAL_NOT_SHOW_AFTER);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(GARRERIA.HRMBusiness.Uniform.Hr_Uniform_Exchange.Fields.TOTAL_QUANTITY), UniformConstants.TOTAL_NOT_SHOW_AFTER);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(GARRERIA.HRMBusiness.Uniform.Hr_Uniform_Exchange.Fields.TOTAL_WEIGHT), UniformConstants.TOTAL_NOT_SHOW_AFTER);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(GARRERIA.HRMBusiness.Uniform.Hr_Uniform_Exchange.Fields.TOTAL_VOLUME), UniformConstants.TOTAL_NOT_SHOW_AFTER);
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(GARRERIA.HRMBusiness.Uniform.Hr_Uniform_Exchange.Fields.UNIT_ID), this.DataObject.DataSet.Tables[GARRERIA.HRMBusiness.Uniform.Hr_Uniform_Exchange.Fields.UNIT_ID], GARRERIA.HRMBusiness.Uniform.Hr_Uniform_Exchange.Fields.UNIT_ID, GARRERIA.HRMBusiness.Uniform.Hr_Uniform_Exchange.Fields.UNIT_ID, ComboComType.NameOnly, UniformConstants.PARENT_VISIBLE);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(GARRERIA.HRMBusiness.Uniform.Hr_Uniform_Exchange.Fields.TOTAL_CREDIT_AMOUNT), UniformConstants.TOTAL_NOT_SHOW_AFTER);

            // The destination warehouse uses a plain text column with a literal true as its third
            // argument, where the nearby text columns pass UniformConstants.PARENT_READ_ONLY.
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(GARRERIA.HRMBusiness.Uniform.Hr_Uniform_Exchange.Fields.WAREHOUSETO_ID), UniformConstants.PARENT_VISIBLE, true);

            // ACTIVE is shown as a checkbox column.
            this.grid.SetCheckColumn(this.DataObject.GetFieldInfo(GARRERIA.HRMBusiness.Uniform.Hr_Uniform_Exchange.Fields.ACTIVE));
            // The audit columns (creator, IP, MAC) use the same visible and read-only settings as
            // the other text columns.
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(GARRERIA.HRMBusiness.Uniform.Hr_Uniform_Exchange.Fields.CREATED_BY), UniformConstants.PARENT_VISIBLE, UniformConstants.PARENT_READ_ONLY);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(GARRERIA.HRMBusiness.Uniform.Hr_Uniform_Exchange.Fields.CREATED_BY_IP), UniformConstants.PARENT_VISIBLE, UniformConstants.PARENT_READ_ONLY);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(GARRERIA.HRMBusiness.Uniform.Hr_Uniform_Exchange.Fields.CREATED_BY_MAC), UniformConstants.PARENT_VISIBLE, UniformConstants.PARENT_READ_ONLY);

            //Dieu chinh lai hien thi
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(GARRERIA.HRMBusiness.Uniform.Hr_Uniform_Exchangedtl.Fields.STAFF_NO), true, UniformConstants.PARENT_READ_ONLY);
            // Field names from the detail class Hr_Uniform_Exchangedtl are resolved through this
            // form's DataObject. Each one is forced visible with a literal true and given
            // PARENT_READ_ONLY.
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(GARRERIA.HRMBusiness.Uniform.Hr_Uniform_Exchangedtl.Fields.FULLNAME), true, UniformConstants.PARENT_READ_ONLY);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(GARRERIA.HRMBusiness.Uniform.Hr_Uniform_Exchangedtl.Fields.CONG_TY), true, UniformConstants.PARENT_READ_ONLY);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(GARRERIA.HRMBusiness.Uniform.Hr_Uniform_Exchangedtl.Fields.COST_CENTER), true, UniformConstants.PARENT_READ_ONLY);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(GARRERIA.HRMBusiness.Uniform.Hr_Uniform_Exchangedtl.Fields.DEPARTMENT_NAME), true, UniformConstants.PARENT_READ_ONLY);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(GARRERIA.HRMBusiness.Uniform.Hr_Uniform_Exchangedtl.Fields.GIOITINH), true, UniformConstants.PARENT_READ_ONLY);

            // The OLD_* fields and the item fields are configured the same way, as visible text
            // columns with PARENT_READ_ONLY.
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(GARRERIA.HRMBusiness.Uniform.Hr_Uniform_Exchangedtl.Fields.OLD_DATE_REPLACEMENT), true, UniformConstants.PARENT_READ_ONLY);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(GARRERIA.HRMBusiness.Uniform.Hr_Uniform_Exchangedtl.Fields.ITEM_NAME), true, UniformConstants.PARENT_READ_ONLY);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(GARRERIA.HRMBusiness.Uniform.Hr_Uniform_Exchangedtl.Fields.ITEM_NOTE), true, UniformConstants.PARENT_READ_ONLY);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(GARRERIA.HRMBusiness.Uniform.Hr_Uniform_Exchangedtl.Fields.ITEM_DVT_NAME), true, UniformConstants.PARENT_READ_ONLY);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(GARRERIA.HRMBusiness.Uniform.Hr_Uniform_Exchangedtl.Fields.QUANTITY), true, UniformConstants.PARENT_READ_ONLY);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(GARRERIA.HRMBusiness.Uniform.Hr_Uniform_Exchangedtl.Fields.OLD_REASONS_RECALL_NAME), true, UniformConstants.PARENT_READ_ONLY);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(GARRERIA.HRMBusiness.Uniform.Hr_Uniform_Exchangedtl.Fields.OLD_STATUS), true, UniformConstants.PARENT_READ_ONLY);

            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(GARRERIA.HRMBusiness.Uniform.Hr_Uniform_Exchangedtl.Fields.OLD_REMARK), true, UniformConstants.PARENT_READ_ONLY);

            // The row-style handler is attached here, before BindData, so the first paint of the
            // bound rows already uses it.
            this.grid.ViewGrid.RowCellStyle += new RowCellStyleEventHandler(ViewGrid_RowCellStyle);

            // Binding runs last, after every column has its editor and flags.
            this.grid.BindData();
        }

        /// <summary>
        /// Paints the background of the exchange-type cell yellow when its value equals
        /// Uniform_Exchange_Type.IMPORT_EVICTION. All other columns and values keep the default
        /// look.
        /// </summary>
        private void ViewGrid_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            try
            {
                // DevExpress gives negative row handles to non-data rows such as group rows, so
                // only real data rows are styled.
                if (e.RowHandle >= 0)
                {
                    switch (e.Column.FieldName)
                    {
                        // Only the exchange-type column is handled. Every other field name falls
                        // to the empty default branch.
                        case GARRERIA.HRMBusiness.Uniform.Hr_Uniform_Exchange.Fields.UNIFORM_EXCHANGE_TYPE:
                            // The value is compared as a string through ToString. A null CellValue
                            // throws here and ends up in the catch below.
                            if (e.CellValue.ToString().Equals(Uniform_Exchange_Type.IMPORT_EVICTION))
                            {
                                e.Appearance.BackColor = GARRERIA.Base.Utilities.Functions.String2Color("Yellow");
                            }
                            break;
                        default:
                            break;

                    }
                }
            }
            catch (Exception ex)
            {
                // Styling errors go to the application's exception manager, so a failed paint does
                // not stop the grid from drawing.
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Runs when a lookup text box in the grid is used. It maps the column to a search source
        /// and passes the field lists to the base ProcessLookupColumn. Columns other than staff and
        /// warehouse do nothing.
        /// </summary>
        public override void GridTextBoxLookup(GARRERIADataGrid sendgrid, TextEdit textbox, int nrow, GridColumn ncol)
        {
            try
            {
                // The field name is upper-cased before the switch, so it is compared to the case
                // labels in upper case.
                string fieldname = ncol.FieldName.ToUpper();

                switch (fieldname)
                {
                    case GARRERIA.HRMBusiness.Uniform.Hr_Uniform_Exchange.Fields.STAFF_ID:
                        {
                            // A staff lookup searches with the HRM staff search procedure. The two
                            // string arrays are identical, listing staff id, company, cost center,
                            // organization, department, staff number and full name.
                            bool returnvalue = base.ProcessLookupColumn(sendgrid, textbox, GARRERIA.HRMBusiness.Uniform.Hr_Uniform_Exchange.Fields.STAFF_ID, HRMConstants.SP_HRM_CBO_SEARCH_STAFF, nrow, ncol, new string[] {
                                GARRERIA.HRMBusiness.Uniform.Hr_Uniform_Exchange.Fields.STAFF_ID,
                                GARRERIA.HRMBusiness.Uniform.Hr_Uniform_Exchange.Fields.CONG_TY_ID,
                                GARRERIA.HRMBusiness.Uniform.Hr_Uniform_Exchange.Fields.COST_CENTER_ID,
                                GARRERIA.HRMBusiness.Uniform.Hr_Uniform_Exchange.Fields.PR_ORGANIZATION_ID,
                                GARRERIA.HRMBusiness.Uniform.Hr_Uniform_Exchange.Fields.DEPARTMENT_NAME,
                                GARRERIA.HRMBusiness.Uniform.Hr_Uniform_Exchange.Fields.STAFF_NO,
                                GARRERIA.HRMBusiness.Uniform.Hr_Uniform_Exchange.Fields.FULLNAME
                            }, new string[] {
                                GARRERIA.HRMBusiness.Uniform.Hr_Uniform_Exchange.Fields.STAFF_ID,
                                GARRERIA.HRMBusiness.Uniform.Hr_Uniform_Exchange.Fields.CONG_TY_ID,
                                GARRERIA.HRMBusiness.Uniform.Hr_Uniform_Exchange.Fields.COST_CENTER_ID,
                                GARRERIA.HRMBusiness.Uniform.Hr_Uniform_Exchange.Fields.PR_ORGANIZATION_ID,
                                GARRERIA.HRMBusiness.Uniform.Hr_Uniform_Exchange.Fields.DEPARTMENT_NAME,
                                GARRERIA.HRMBusiness.Uniform.Hr_Uniform_Exchange.Fields.STAFF_NO,
                                GARRERIA.HRMBusiness.Uniform.Hr_Uniform_Exchange.Fields.FULLNAME
                            });
                            break;
                        }
                    case GARRERIA.HRMBusiness.Uniform.Hr_Uniform_Exchange.Fields.WAREHOUSE_ID:
                        {
                            // A warehouse lookup uses the uniform warehouse exchange list source.
                            // It passes the same seven-field list twice, covering warehouse id,
                            // company, cost center, organization, warehouse name, warehouse number
                            // and note.
                            bool returnvalue = base.ProcessLookupColumn(sendgrid, textbox, GARRERIA.HRMBusiness.Uniform.Hr_Uniform_Exchange.Fields.WAREHOUSE_ID, GARRERIA.ShareBusiness.HR.Hr_UniformConstant.HR_UNIFORM_WAREHOUSE_EXCHANGE_GET_LIST, nrow, ncol, new string[] {
                                GARRERIA.HRMBusiness.Uniform.Hr_Uniform_Exchange.Fields.WAREHOUSE_ID,
                                GARRERIA.HRMBusiness.Uniform.Hr_Uniform_Exchange.Fields.CONG_TY_ID,
                                GARRERIA.HRMBusiness.Uniform.Hr_Uniform_Exchange.Fields.COST_CENTER_ID,
                                GARRERIA.HRMBusiness.Uniform.Hr_Uniform_Exchange.Fields.PR_ORGANIZATION_ID,
                                GARRERIA.HRMBusiness.Uniform.Hr_Uniform_Exchange.Fields.WAREHOUSE_NAME,
                                GARRERIA.HRMBusiness.Uniform.Hr_Uniform_Exchange.Fields.WAREHOUSE_NO,
                                GARRERIA.HRMBusiness.Uniform.Hr_Uniform_Exchange.Fields.GHI_CHU
                            }, new string[] {
                                GARRERIA.HRMBusiness.Uniform.Hr_Uniform_Exchange.Fields.WAREHOUSE_ID,
                                GARRERIA.HRMBusiness.Uniform.Hr_Uniform_Exchange.Fields.CONG_TY_ID,
                                GARRERIA.HRMBusiness.Uniform.Hr_Uniform_Exchange.Fields.COST_CENTER_ID,
                                GARRERIA.HRMBusiness.Uniform.Hr_Uniform_Exchange.Fields.PR_ORGANIZATION_ID,
                                GARRERIA.HRMBusiness.Uniform.Hr_Uniform_Exchange.Fields.WAREHOUSE_NAME,
                                GARRERIA.HRMBusiness.Uniform.Hr_Uniform_Exchange.Fields.WAREHOUSE_NO,
                                GARRERIA.HRMBusiness.Uniform.Hr_Uniform_Exchange.Fields.GHI_CHU
                            });
                            break;
                        }
                    default:
                        break;
                }
            }
            catch (Exception e)
            {
                // Lookup failures go to the exception manager instead of reaching the grid editor.
                this.GARRERIAMain.ExceptionManager.ProcessException(e);
            }
        }

        /// <summary>
        /// Applies the edit locks after the base layout has been loaded, so these settings are the
        /// ones in force once this method returns.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            // Staff, company, cost center, organization, type and warehouse columns are all set
            // with UniformConstants.PARENT_READ_ONLY.
            this.grid.ViewGrid.Columns[GARRERIA.HRMBusiness.Uniform.Hr_Uniform_Exchange.Fields.STAFF_ID].OptionsColumn.AllowEdit = UniformConstants.PARENT_READ_ONLY;
            this.grid.ViewGrid.Columns[GARRERIA.HRMBusiness.Uniform.Hr_Uniform_Exchange.Fields.DEPARTMENT_NAME].OptionsColumn.AllowEdit = UniformConstants.PARENT_READ_ONLY;
            this.grid.ViewGrid.Columns[GARRERIA.HRMBusiness.Uniform.Hr_Uniform_Exchange.Fields.STAFF_NO].OptionsColumn.AllowEdit = UniformConstants.PARENT_READ_ONLY;
            this.grid.ViewGrid.Columns[GARRERIA.HRMBusiness.Uniform.Hr_Uniform_Exchange.Fields.FULLNAME].OptionsColumn.AllowEdit = UniformConstants.PARENT_READ_ONLY;
            this.grid.ViewGrid.Columns[GARRERIA.HRMBusiness.Uniform.Hr_Uniform_Exchange.Fields.CONG_TY_ID].OptionsColumn.AllowEdit = UniformConstants.PARENT_READ_ONLY;
            this.grid.ViewGrid.Columns[GARRERIA.HRMBusiness.Uniform.Hr_Uniform_Exchange.Fields.COST_CENTER_ID].OptionsColumn.AllowEdit = UniformConstants.PARENT_READ_ONLY;
            this.grid.ViewGrid.Columns[GARRERIA.HRMBusiness.Uniform.Hr_Uniform_Exchange.Fields.PR_ORGANIZATION_ID].OptionsColumn.AllowEdit = UniformConstants.PARENT_READ_ONLY;
            this.grid.ViewGrid.Columns[GARRERIA.HRMBusiness.Uniform.Hr_Uniform_Exchange.Fields.TYPE_ID].OptionsColumn.AllowEdit = UniformConstants.PARENT_READ_ONLY;
            this.grid.ViewGrid.Columns[GARRERIA.HRMBusiness.Uniform.Hr_Uniform_Exchange.Fields.WAREHOUSE_ID].OptionsColumn.AllowEdit = UniformConstants.PARENT_READ_ONLY;
            this.grid.ViewGrid.Columns[GARRERIA.HRMBusiness.Uniform.Hr_Uniform_Exchange.Fields.WAREHOUSETO_ID].OptionsColumn.AllowEdit = UniformConstants.PARENT_READ_ONLY;

            // The remark, exchange type, totals, unit and reference date columns get the same
            // PARENT_READ_ONLY setting.
            this.grid.ViewGrid.Columns[GARRERIA.HRMBusiness.Uniform.Hr_Uniform_Exchange.Fields.REMARK].OptionsColumn.AllowEdit = UniformConstants.PARENT_READ_ONLY;
            this.grid.ViewGrid.Columns[GARRERIA.HRMBusiness.Uniform.Hr_Uniform_Exchange.Fields.UNIFORM_EXCHANGE_TYPE].OptionsColumn.AllowEdit = UniformConstants.PARENT_READ_ONLY;
            this.grid.ViewGrid.Columns[GARRERIA.HRMBusiness.Uniform.Hr_Uniform_Exchange.Fields.TOTAL_AMOUNT].OptionsColumn.AllowEdit = UniformConstants.PARENT_READ_ONLY;
            this.grid.ViewGrid.Columns[GARRERIA.HRMBusiness.Uniform.Hr_Uniform_Exchange.Fields.TOTAL_AUTO_NUMBER].OptionsColumn.AllowEdit = UniformConstants.PARENT_READ_ONLY;
            this.grid.ViewGrid.Columns[GARRERIA.HRMBusiness.Uniform.Hr_Uniform_Exchange.Fields.TOTAL_QUANTITY].OptionsColumn.AllowEdit = UniformConstants.PARENT_READ_ONLY;
            this.grid.ViewGrid.Columns[GARRERIA.HRMBusiness.Uniform.Hr_Uniform_Exchange.Fields.TOTAL_WEIGHT].OptionsColumn.AllowEdit = UniformConstants.PARENT_READ_ONLY;
            this.grid.ViewGrid.Columns[GARRERIA.HRMBusiness.Uniform.Hr_Uniform_Exchange.Fields.UNIT_ID].OptionsColumn.AllowEdit = UniformConstants.PARENT_READ_ONLY;
            this.grid.ViewGrid.Columns[GARRERIA.HRMBusiness.Uniform.Hr_Uniform_Exchange.Fields.TOTAL_CREDIT_AMOUNT].OptionsColumn.AllowEdit = UniformConstants.PARENT_READ_ONLY;
            this.grid.ViewGrid.Columns[GARRERIA.HRMBusiness.Uniform.Hr_Uniform_Exchange.Fields.REF_DATE].OptionsColumn.AllowEdit = UniformConstants.PARENT_READ_ONLY;

            // Only when the form was opened for Uniform_Exchange_Type.IMPORT does WAREHOUSE_ID get
            // PARENT_EDIT. Every other type, including the empty string left by the parameterless
            // constructor, sets it back to PARENT_READ_ONLY.
            if (this.uniform_exchange_type.Equals(Uniform_Exchange_Type.IMPORT))
            {
                this.grid.ViewGrid.Columns[GARRERIA.HRMBusiness.Uniform.Hr_Uniform_Exchange.Fields.WAREHOUSE_ID].OptionsColumn.AllowEdit = UniformConstants.PARENT_EDIT;
            }
            else
            {
                this.grid.ViewGrid.Columns[GARRERIA.HRMBusiness.Uniform.Hr_Uniform_Exchange.Fields.WAREHOUSE_ID].OptionsColumn.AllowEdit = UniformConstants.PARENT_READ_ONLY;
            }            
        }

        /// <summary>
        /// Deletion is passed straight to the base form with no extra checks.
        /// </summary>
        public override void DeleteRecord()
        {
            base.DeleteRecord();
        }

        /// <summary>
        /// Danh sach
        /// </summary>
        /// <param name="tablename"></param>
        /// <returns></returns>
        public override Type GetFrmDicList(string tablename)
        {
            // Maps a table name to the type of its list form through the shared UI helper.
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// Chi tiết
        /// </summary>
        /// <param name="tablename"></param>
        /// <returns></returns>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            // Maps a table name to the type of its detail edit form through the HRM helper, not
            // the shared helper used for the list.
            return GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        /// <summary>
        /// Opens the uniform warehouse list modally. For each row selected there, it adds a new
        /// exchange row unless a row with the same seven-part key already exists.
        /// </summary>
        private void btnTaoTheoKho_Click(object sender, EventArgs e)
        {
            try
            {
                FrmDm_Uniform_Warehouse_EditList frm = new FrmDm_Uniform_Warehouse_EditList(GARRERIAMain, "Danh mục Kho Đồng phục");
                // ShowDialog blocks, so view_selects is read only after the picker is closed.
                frm.ShowDialog();

                // When view_selects is null, the method adds nothing.
                if (frm.view_selects != null)
                {
                    // Each selected warehouse row is handled on its own. For example, 3 selections
                    // where one key already exists add 2 rows.
                    for (int i = 0; i < frm.view_selects.Count; i++)
                    {
                        //Them moi mau tin 
                        DataRowCollection rowsCollection = this.hrUniformObj.DataTable.Rows;
                        //PK
                        if (rowsCollection.Find(new object[] { frm.view_selects[i][GARRERIA.HRMBusiness.Uniform.Dm_Uniform_Warehouse.Fields.CONG_TY_ID].ToString(), frm.view_selects[i][GARRERIA.HRMBusiness.Uniform.Dm_Uniform_Warehouse.Fields.COST_CENTER_ID], frm.view_selects[i][GARRERIA.HRMBusiness.Uniform.Dm_Uniform_Warehouse.Fields.PR_ORGANIZATION_ID], frm.view_selects[i][GARRERIA.HRMBusiness.Uniform.Hr_Uniform_Exchange.Fields.REMARK], ((GARRERIA.Base.Systems.GARRERIAMainBase)(this.GARRERIAMain)).UserInfo.EmployeeId, frm.view_selects[i][GARRERIA.HRMBusiness.Uniform.Dm_Uniform_Warehouse.Fields.REF_DATE], this.uniform_exchange_type }) == null)
                        {
                            //Them moi new row
                            DataRow newRow = this.hrUniformObj.AddNew();
                            //Tu chuyen gia tri gan vao new row
                            newRow[GARRERIA.HRMBusiness.Uniform.Hr_Uniform_Exchange.Fields.STAFF_ID] = frm.view_selects[i][GARRERIA.HRMBusiness.Uniform.Hr_Uniform_Exchange.Fields.STAFF_ID];
                            newRow[GARRERIA.HRMBusiness.Uniform.Dm_Uniform_Warehouse.Fields.CONG_TY_ID] = frm.view_selects[i][GARRERIA.HRMBusiness.Uniform.Dm_Uniform_Warehouse.Fields.CONG_TY_ID];
                            newRow[GARRERIA.HRMBusiness.Uniform.Dm_Uniform_Warehouse.Fields.COST_CENTER_ID] = frm.view_selects[i][GARRERIA.HRMBusiness.Uniform.Dm_Uniform_Warehouse.Fields.COST_CENTER_ID];
                            newRow[GARRERIA.HRMBusiness.Uniform.Dm_Uniform_Warehouse.Fields.PR_ORGANIZATION_ID] = frm.view_selects[i][GARRERIA.HRMBusiness.Uniform.Dm_Uniform_Warehouse.Fields.PR_ORGANIZATION_ID];
                            newRow[GARRERIA.HRMBusiness.Uniform.Hr_Uniform_Exchange.Fields.TOTAL_AMOUNT] = frm.view_selects[i][GARRERIA.HRMBusiness.Uniform.Hr_Uniform_Exchange.Fields.TOTAL_AMOUNT];
                            newRow[GARRERIA.HRMBusiness.Uniform.Hr_Uniform_Exchange.Fields.TOTAL_AUTO_NUMBER] = frm.view_selects[i][GARRERIA.HRMBusiness.Uniform.Hr_Uniform_Exchange.Fields.TOTAL_AUTO_NUMBER];
                            newRow[GARRERIA.HRMBusiness.Uniform.Hr_Uniform_Exchange.Fields.TOTAL_QUANTITY] = frm.view_selects[i][GARRERIA.HRMBusiness.Uniform.Hr_Uniform_Exchange.Fields.TOTAL_QUANTITY];
                            newRow[GARRERIA.HRMBusiness.Uniform.Hr_Uniform_Exchange.Fields.TOTAL_WEIGHT] = frm.view_selects[i][GARRERIA.HRMBusiness.Uniform.Hr_Uniform_Exchange.Fields.TOTAL_WEIGHT];
                            newRow[GARRERIA.HRMBusiness.Uniform.Hr_Uniform_Exchange.Fields.TOTAL_VOLUME] = frm.view_selects[i][GARRERIA.HRMBusiness.Uniform.Hr_Uniform_Exchange.Fields.TOTAL_VOLUME];
                            newRow[GARRERIA.HRMBusiness.Uniform.Hr_Uniform_Exchange.Fields.UNIT_ID] = frm.view_selects[i][GARRERIA.HRMBusiness.Uniform.Hr_Uniform_Exchange.Fields.UNIT_ID];
                            newRow[GARRERIA.HRMBusiness.Uniform.Hr_Uniform_Exchange.Fields.TOTAL_CREDIT_AMOUNT] = frm.view_selects[i][GARRERIA.HRMBusiness.Uniform.Hr_Uniform_Exchange.Fields.TOTAL_CREDIT_AMOUNT];
                            newRow[GARRERIA.HRMBusiness.Uniform.Hr_Uniform_Exchange.Fields.WAREHOUSETO_ID] = frm.view_selects[i][GARRERIA.HRMBusiness.Uniform.Hr_Uniform_Exchange.Fields.WAREHOUSETO_ID];

                            // EndEdit commits the values assigned to the new row.
                            newRow.EndEdit();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure while reading the selections or adding rows is shown to the user in
                // an error box.
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        #region Code Win Form Designer

        /// <summary>
        /// Releases the designer container when disposing is true and components is not null, then
        /// lets the base form release its own resources.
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
            // The base Dispose is called on both the disposing and finalizing paths.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnTaoTheoKho = new GARRERIAButton();
            this.groupGrid.BeginInit();
            this.groupGrid.SuspendLayout();
            this.groupBox.BeginInit();
            this.groupTop.BeginInit();
            this.groupTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupGrid.Appearance.Options.UseBackColor = true;
            this.groupGrid.Location = new System.Drawing.Point(1, 136);
            this.groupGrid.Margin = new System.Windows.Forms.Padding(4);
            this.groupGrid.Size = new System.Drawing.Size(852, 211);
            // 
            // groupBox
            // 
            this.groupBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.groupBox.Margin = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.groupBox.Size = new System.Drawing.Size(860, 388);
            // 
            // split
            // 
            this.split.Margin = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.split.Size = new System.Drawing.Size(856, 5);
            // 
            // groupTop
            // 
            this.groupTop.Controls.Add(this.btnTaoTheoKho);
            this.groupTop.Margin = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.groupTop.Size = new System.Drawing.Size(860, 104);
            // 
            // btnTaoTheoKho
            // 
            this.btnTaoTheoKho.Appearance.Options.UseTextOptions = true;
            this.btnTaoTheoKho.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnTaoTheoKho.HelpText = "";
            this.btnTaoTheoKho.Location = new System.Drawing.Point(20, 27);
            this.btnTaoTheoKho.Margin = new System.Windows.Forms.Padding(4);
            this.btnTaoTheoKho.Name = "btnTaoTheoKho";
            this.btnTaoTheoKho.Size = new System.Drawing.Size(126, 20);
            this.btnTaoTheoKho.TabIndex = 0;
            this.btnTaoTheoKho.Text = "Tạo theo kho...";
            this.btnTaoTheoKho.Click += new System.EventHandler(this.btnTaoTheoKho_Click);
            // 
            // FrmHr_Uniform_Exchange_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(5F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(860, 388);
            this.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.Name = "FrmHr_Uniform_Exchange_EditList";
            this.Text = "Hoán đổi đồng phục";
            this.groupGrid.EndInit();
            this.groupGrid.ResumeLayout(false);
            this.groupBox.EndInit();
            this.groupTop.EndInit();
            this.groupTop.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
