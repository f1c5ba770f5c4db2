/*
 * Shows one production-output sheet for a fixed work date, item, shift and organization, and lets
 * the user view, delete and regenerate its rows in a grid. The constructor stores these keys and
 * calls LoadData once to create the Pr_Item_Output_New data object. BindGrid then builds the
 * columns: fixed ones, a pair for each step listed in ListColStep, and the m/t/h series.
 * LoadLayout styles and orders the step columns from the PR_ITEM_OUTPUT_PLAN table. Later LoadData
 * calls push the keys into the data object and reload it. Buttons and menu items create rows from
 * devices, plans or employee picks, or open the V1 detail form, and reload when it reports an
 * update.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;

using GARRERIA.Base;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;

using GARRERIA.ReportBase;
using GARRERIA.ShareUI.HRM;

using GARRERIA.HRMBusiness;
using GARRERIA.HRMBusiness.PR_ITEM;
using GARRERIA.HRMUI.Systems;

namespace GARRERIA.HRMUI.PR_ITEM
{
    /// <summary>
    /// Edit-list form bound to one Pr_Item_Output_New data object; the filter keys never change
    /// after construction, and the header controls that show them are read-only.
    /// </summary>
    public class FrmPr_Item_Output_New_EditList : FrmDataEditList
    {
        /// <summary>
        /// Typed view of DataObject. It is assigned on the first LoadData call and then reused for
        /// filtering, step lists, the plan table and row generation.
        /// </summary>
        Pr_Item_Output_New m_drClass;
        DateTime date_work = DateTime.Today;
        string item_id = string.Empty;
        string pr_organization_id = string.Empty;
        string shift_id = string.Empty;
        string item_name = string.Empty;
        string pr_organization_name = string.Empty;
        string shift_name = string.Empty;
        /// <summary>
        /// Passed to the data object as TimeKeepingType and as a SQL parameter, and used as the
        /// pr_work_group_id value in the print filter.
        /// </summary>
        string _TimeKeepingType = string.Empty;

        public FrmPr_Item_Output_New_EditList(GARRERIAMain ftsmain, DateTime date_work, string item_id, string shift_id, string pr_organization_id, string item_name, string shift_name, string pr_organization_name, string timeKeepingType)
            : base(ftsmain)
        {
            #region Lấy giá trị cho Form FrmPr_Item_Output_New_EditList
            // Stores the keys first, because LoadData, BindGrid and every button handler read them
            // from these fields rather than from the controls.
            this.date_work = date_work;
            this.item_id = item_id;
            this.item_name = item_name;
            this.shift_id = shift_id;
            this.pr_organization_id = pr_organization_id;
            this.pr_organization_name = pr_organization_name;
            this.shift_name = shift_name;
            this._TimeKeepingType = timeKeepingType;
            #endregion

            #region Tạo giá trị ban đầu
            m_drClass.LoadDmPrStepItemPrice(this.item_id, this.date_work);
            // BindGrid needs DataObject, which only exists after this first LoadData call, so
            // LoadData must come before BindGrid and ConfigGrid.
            InitializeComponent();
            grid.ContextMenuStrip = contextMenu;
            ShowContextMenu = true;
            ShowTextFooter = true;
            LoadData();
            BindGrid();
            ConfigGrid();
            // LoadLayout runs after BindGrid because it looks up step columns by field name and
            // dereferences them without a null check.
            LoadLayout();
            #endregion

            #region Đổ dữ liệu vào control
            // The read-only header boxes show "id - name", for example an item "A1" named "Plate"
            // displays as "A1 - Plate".
            this.cboItem.Textbox.EditValue = item_id + " - " + item_name;
            this.cboShift.Textbox.EditValue = shift_id + " - " + shift_name;
            this.cboPrOrganization.Textbox.EditValue = pr_organization_id + " - " + pr_organization_name;
            this.cboDateWork.DateTime.EditValue = date_work;
            #endregion

            #region Thiết lập trạng thái đối với Control nhập liệu
            this.cboItem.Textbox.Properties.ReadOnly = true;
            this.cboShift.Textbox.Properties.ReadOnly = true;
            this.cboPrOrganization.Textbox.Properties.ReadOnly = true;
            this.cboDateWork.DateTime.Properties.ReadOnly = true;
            #endregion

            #region Kiểm tra sử dụng tab nhân viên
            try
            {
                // If the setting is missing or cannot be converted, the exception is swallowed and
                // the flag keeps its default false, which hides the employee picker.
                _IsUsingEmployeeTab = Convert.ToBoolean(GARRERIAMain.SystemVars.GetSystemVar("ISUSINGEMPLOYEETAB"));
            }
            catch { }

            if (_IsUsingEmployeeTab)
            {
                cboEmployee.Visible = true;

                // Loads every employee ordered by id into a table named "NhayKhau" to feed the
                // picker.
                DataTable _tblCombo = GARRERIAMain.DbMain.LoadDataTable(
                    GARRERIAMain.DbMain.GetSqlStringCommand("SELECT EMPLOYEE_ID, EMPLOYEE_NAME FROM DM_EMPLOYEE ORDER BY EMPLOYEE_ID"), "NhayKhau");

                this.cboEmployee.Set(GARRERIAMain, _tblCombo, "EMPLOYEE_ID", "EMPLOYEE_NAME", ComboComType.NameOnly, false);
                // Starts with no employee selected, so btnCreateTimeSheet takes the device path
                // until the user picks one.
                this.cboEmployee.ComboBox.EditValue = string.Empty;
            }
            else
            {
                cboEmployee.Visible = false;
            }
            #endregion
        }

        #region Khởi tạo giá trị cho Form FrmPr_Item_Output_New_EditList

        /// <summary>
        /// Set once in the constructor. It decides whether the employee picker is shown and which
        /// creation routine btnCreateTimeSheet calls.
        /// </summary>
        bool _IsUsingEmployeeTab;

        #endregion        

        #region Khởi tạo giá trị mặc định cho Form
        /// <summary>
        /// Description: Khởi tạo dữ liệu
        /// </summary>
        public override void LoadData()
        {
            // The first call only creates the data object and returns without loading rows. Rows
            // are loaded on later calls, such as after creation buttons or detail-form updates.
            if (m_drClass == null)
            {
                DataObject = new Pr_Item_Output_New(GARRERIAMain);
                m_drClass = (Pr_Item_Output_New)DataObject;
                return;
            }
            else
            {
                // FormName works as a run-once marker: the SQL parameter table is built only on
                // the first loading call, and later calls keep the same values.
                if (m_drClass.FormName == string.Empty)
                {
                    m_drClass.FormName =this.Name;
                    m_drClass.ParaSQL = new Hashtable();
                    // Parameters are stored as quoted SQL literals. The "/" in the format is
                    // replaced by the current culture's date separator, and the keeping type has
                    // its quotes doubled by EscapeSql.
                    m_drClass.ParaSQL.Add("date_work", "'" + date_work.ToString("yyyy/MM/dd") + "'");
                    m_drClass.ParaSQL.Add("TimeKeepingType", "'" + EscapeSql(_TimeKeepingType) + "'");
                }
            }

            m_drClass.DateWork = this.date_work;
            m_drClass.ItemId = this.item_id;
            m_drClass.PrOrganizationId = this.pr_organization_id;
            m_drClass.ShiftId = this.shift_id;
            m_drClass.TimeKeepingType = _TimeKeepingType;
            // Keys are copied in before every load so the data object always filters by this
            // form's date, item, organization, shift and keeping type.
            m_drClass.LoadData();
            #region Check Hàm Excel Tính Toán
            try
            {
                string msg = string.Empty;
                // Runs the configured form calculations over the loaded table. AcceptChanges
                // afterwards marks the computed values as unchanged, so HasChanged does not report
                // them as unsaved edits.
                bool ret = DataObject.CheckSysFormCalculation(DataObject.DataTable, ref msg, false, false);
                m_drClass.AcceptChanges();
            }
            catch (GARRERIAException ex)
            {
                // Only GARRERIAException is caught here; any other exception from the calculation
                // escapes LoadData.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            #endregion
        }
        public override void ExpressionCalculation()
        {
            base.ExpressionCalculation();
        }

        /// <summary>
        /// Description: Thiết lập giá trị cho lưới
        /// </summary>
        public void BindGrid()
        {
            //1. Tạo lưới
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            //2. Tạo cột
            #region Cột cố định
            //Id
            grid.SetTextColumn(DataObject.GetFieldInfo("ROW_ID"), false, false);
            //Ngày làm việc
            grid.SetDateColumn(DataObject.GetFieldInfo("date_work"), "", "");
            //Ngày trong tuần
            grid.SetTextColumn(DataObject.GetFieldInfo("DAY_NAME"), false, false);
            //Ca sx
            grid.SetTextColumn(DataObject.GetFieldInfo("shift_id"), false, false);
            //Bộ phận
            grid.SetTextColumn(DataObject.GetFieldInfo("pr_organization_id"), false, false);
            //Mã hàng
            grid.SetTextColumn(DataObject.GetFieldInfo("item_id"), false, false);
            //Tên hàng
            grid.SetTextColumn(DataObject.GetFieldInfo("item_name"), false, false);
            grid.SetDateColumn(DataObject.GetFieldInfo("date_in"), "", "");
            //Mã phương pháp
            grid.SetTextColumn(DataObject.GetFieldInfo("pr_step_id"), false, false);
            //Phương pháp
            grid.SetTextColumn(DataObject.GetFieldInfo("pr_step_name"), false, false);
            //Mã bậc ngâm
            grid.SetTextColumn(DataObject.GetFieldInfo("pr_rank_id"), false, false);
            //Bậc ngâm
            grid.SetTextColumn(DataObject.GetFieldInfo("pr_rank_name"), false, false);
            #endregion

            #region Các cột công đoạn
            
            // Comma-separated step field names. Each name X gets two 2-decimal columns, X and
            // value_X, which LoadLayout later pairs up again.
            string _ListColStepItemPrice = m_drClass.ListColStep;

            // String.Split on an empty list still yields one empty entry, so the loop always runs
            // at least once.
            string[] fields = _ListColStepItemPrice.Split(new char[] { ',' });
            int i = 0;
            while (i < fields.Length)
            {
                grid.SetNumberColumn(DataObject.GetFieldInfo(fields[i]), 2);
                grid.SetNumberColumn(DataObject.GetFieldInfo("value_"+fields[i]), 2);

                i += 1;
            }
            // Fixed series of 36 numeric columns, m1..m12, t1..t12 and h1..h12, followed by two
            // flag columns shown as numbers.
            grid.SetNumberColumn(DataObject.GetFieldInfo("m1"), 2);
            grid.SetNumberColumn(DataObject.GetFieldInfo("t1"), 2);
            grid.SetNumberColumn(DataObject.GetFieldInfo("h1"), 2);
            grid.SetNumberColumn(DataObject.GetFieldInfo("m2"), 2);
            grid.SetNumberColumn(DataObject.GetFieldInfo("t2"), 2);
            grid.SetNumberColumn(DataObject.GetFieldInfo("h2"), 2);
            grid.SetNumberColumn(DataObject.GetFieldInfo("m3"), 2);
            grid.SetNumberColumn(DataObject.GetFieldInfo("t3"), 2);
            grid.SetNumberColumn(DataObject.GetFieldInfo("h3"), 2);
            grid.SetNumberColumn(DataObject.GetFieldInfo("m4"), 2);
            grid.SetNumberColumn(DataObject.GetFieldInfo("t4"), 2);
            grid.SetNumberColumn(DataObject.GetFieldInfo("h4"), 2);
            grid.SetNumberColumn(DataObject.GetFieldInfo("m5"), 2);
            grid.SetNumberColumn(DataObject.GetFieldInfo("t5"), 2);
            grid.SetNumberColumn(DataObject.GetFieldInfo("h5"), 2);
            grid.SetNumberColumn(DataObject.GetFieldInfo("m6"), 2);
            grid.SetNumberColumn(DataObject.GetFieldInfo("t6"), 2);
            grid.SetNumberColumn(DataObject.GetFieldInfo("h6"), 2);
            grid.SetNumberColumn(DataObject.GetFieldInfo("m7"), 2);
            grid.SetNumberColumn(DataObject.GetFieldInfo("t7"), 2);
            grid.SetNumberColumn(DataObject.GetFieldInfo("h7"), 2);
            grid.SetNumberColumn(DataObject.GetFieldInfo("m8"), 2);
            grid.SetNumberColumn(DataObject.GetFieldInfo("t8"), 2);
            grid.SetNumberColumn(DataObject.GetFieldInfo("h8"), 2);
            grid.SetNumberColumn(DataObject.GetFieldInfo("m9"), 2);
            grid.SetNumberColumn(DataObject.GetFieldInfo("t9"), 2);
            grid.SetNumberColumn(DataObject.GetFieldInfo("h9"), 2);
            grid.SetNumberColumn(DataObject.GetFieldInfo("m10"), 2);
            grid.SetNumberColumn(DataObject.GetFieldInfo("t10"), 2);
            grid.SetNumberColumn(DataObject.GetFieldInfo("h10"), 2);
            grid.SetNumberColumn(DataObject.GetFieldInfo("m11"), 2);
            grid.SetNumberColumn(DataObject.GetFieldInfo("t11"), 2);
            grid.SetNumberColumn(DataObject.GetFieldInfo("h11"), 2);
            grid.SetNumberColumn(DataObject.GetFieldInfo("m12"), 2);
            grid.SetNumberColumn(DataObject.GetFieldInfo("t12"), 2);
            grid.SetNumberColumn(DataObject.GetFieldInfo("h12"), 2);
            grid.SetNumberColumn(DataObject.GetFieldInfo("Is_Dong_Gio_1"), 2);
            grid.SetNumberColumn(DataObject.GetFieldInfo("Is_Hand_working"), 2);
            #endregion

            #region Thiết lập trường cột đặc biệt
            // IS_Read_Only is shown as a checkbox; DeleteRecord reads this flag to decide which
            // selected rows are passed to DeleteRow.
            grid.SetCheckColumn(DataObject.GetFieldInfo("IS_Read_Only"));
            #endregion

            grid.BindData();
        }
        /// <summary>
        /// Sets toolbar buttons, locks every column, then makes each step column editable,
        /// captioned from its PR_ITEM_OUTPUT_PLAN row, and positioned after the fixed columns.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            
            ToolBar.EditVisible = BarItemVisibility.Never;
            ToolBar.NewVisible = BarItemVisibility.Always;
            ToolBar.DeleteVisible = BarItemVisibility.Always;
            ToolBar.CopyVisible = BarItemVisibility.Never;
            ToolBar.ImportExcelVisible = BarItemVisibility.Never;
            ToolBar.PrintVisible = BarItemVisibility.Never;

            grid.ViewGrid.OptionsView.AllowHtmlDrawHeaders = true;
            // Pipe-separated list matched against each column's Name (not FieldName); each visible
            // match moves the starting position of the step columns one place further right.
            string _unVisibleCol = "Id|Item_Id|Item_Name|Shift_id|Shift_Name|Pr_Step_id|Pr_Step_Name|Pr_Rank_id|Pr_Rank_Name|NomOfHour|ProductionTime|DAY_NAME";
            // Base visible position; step columns are placed at visableIndex+1, +2 and so on,
            // after any increments made in the loop below.
            int visableIndex = 20;
            
            foreach (GridColumn col in grid.ViewGrid.Columns)
            {
                // Every column is locked first; only step columns that have a plan row are
                // unlocked again further down.
                col.OptionsColumn.AllowEdit = false;
                if (Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(col.Name, _unVisibleCol))
                {
                    if (col.Visible)
                        visableIndex += 1;
                }
                // Flag columns and any IS_KPI_RANK_ column get a bold, centered, wrapped blue
                // header.
                if (col.FieldName == "Is_Dong_Gio_1" || col.FieldName== "Is_Hand_working" || col.FieldName.StartsWith("IS_KPI_RANK_"))
                {
                    col.AppearanceHeader.Font = new Font("Tahoma", 8, FontStyle.Bold);
                    col.AppearanceHeader.Options.UseFont = true;
                    col.AppearanceHeader.Options.UseTextOptions = true;
                    col.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                    col.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
                    col.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
                    col.AppearanceHeader.ForeColor = System.Drawing.Color.Blue;
                }
            }
            
            DevExpress.XtraGrid.Columns.GridColumn bndCol = null;
            System.Data.DataRow drCol = null;
            // Same split as BindGrid, so both loops see the same step names and the columns looked
            // up here exist.
            string[] dlFieldStep = m_drClass.ListColStep.Split(new char[] { ',' });
            
            for (int j = 0; j < dlFieldStep.Length; j++)
            {
                bndCol = grid.ViewGrid.Columns[dlFieldStep[j]];
                bndCol.AppearanceHeader.Font = new Font("Tahoma", 8, FontStyle.Bold);
                bndCol.AppearanceHeader.Options.UseFont = true;
                bndCol.AppearanceHeader.Options.UseTextOptions = true;
                bndCol.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                bndCol.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
                bndCol.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;

                // Rows.Find matches on the primary key, so PR_ITEM_OUTPUT_PLAN must have a key
                // whose values are the step field names. Steps with no plan row keep their default
                // caption, stay locked and are not repositioned.
                drCol = m_drClass.DataSet.Tables["PR_ITEM_OUTPUT_PLAN"].Rows.Find(dlFieldStep[j]);
                if (drCol != null)
                {
                    // Caption is HTML (headers allow HTML drawing). Example: CAPTION "Cut", empty
                    // NOTE, MASTER_ID "M1", WIDTH 12.5 gives "<b>Cut</b>\r\nM1~12.5".
                    string c = "<b>" + drCol["CAPTION"].ToString() + "</b>";
                    if ((int)GARRERIAMain.Customer == 2)
                    {
                        // For customer 2 the width is also prefixed as a whole percent.
                        // Convert.ToInt32 rounds half to even, so 12.5 gives "12%", and a width of
                        // 0 formats with "##" as an empty string, leaving just "%".
                        int r = Convert.ToInt32(drCol["WIDTH"]);
                        c = r.ToString("##") + "%" + c;
                    }
                    if (drCol["NOTE"].ToString().Trim() != string.Empty)
                    {
                        c = c + "\r\n" + drCol["NOTE"].ToString().Trim();
                    }
                    else
                    {
                        c = c + "\r\n" + drCol["MASTER_ID"].ToString().Trim();
                    }
                    decimal w = Convert.ToDecimal(drCol["WIDTH"]);
                    string c1 = c + "~" + w.ToString("#,##0.##");
                    // Assigns only when the text differs, so an unchanged caption is not set
                    // again.
                    if (bndCol.Caption != c1)
                    {
                        bndCol.Caption = c1;
                    }

                    bndCol.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
                    bndCol.AppearanceCell.Options.UseTextOptions = true;
                    
                    // Tooltip repeats field name and caption and adds the raw WIDTH, for example
                    // "S1-<b>Cut</b>\r\nM1~12.5 TGT: 12.5".
                    string str7 = bndCol.FieldName + "-" + bndCol.Caption;
                    str7 = str7 + " TGT: " + drCol["WIDTH"].ToString();
                    bndCol.ToolTip = str7;
                    bndCol.Visible = true;
                    visableIndex = visableIndex + 1;
                    bndCol.VisibleIndex = visableIndex;
                    bndCol.OptionsColumn.AllowEdit = true;
                    // Adds this step column's summary to the grid under the "Menu" key.
                    grid.SetSummary(bndCol, "Menu");
                }

                // The paired value_ column gets a red header captioned with its own field name
                // plus NOTE or MASTER_ID.
                bndCol = grid.ViewGrid.Columns["value_" + dlFieldStep[j]];
                bndCol.AppearanceHeader.Font = new Font("Tahoma", 8, FontStyle.Bold);
                bndCol.AppearanceHeader.Options.UseFont = true;
                bndCol.AppearanceHeader.Options.UseTextOptions = true;
                bndCol.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                bndCol.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
                bndCol.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
                bndCol.AppearanceHeader.ForeColor = System.Drawing.Color.Red;
                drCol = m_drClass.DataSet.Tables["PR_ITEM_OUTPUT_PLAN"].Rows.Find(dlFieldStep[j]);
                if (drCol != null)
                {
                    string c = "<b>" + bndCol.FieldName + "</b>";
                    if (drCol["NOTE"].ToString().Trim() != string.Empty)
                    {
                        c = c + "\r\n" + drCol["NOTE"].ToString().Trim();
                    }
                    else
                    {
                        c = c + "\r\n" + drCol["MASTER_ID"].ToString().Trim();
                    }
                                        
                    if (bndCol.Caption != c)
                    {
                        bndCol.Caption = c;
                    }

                    bndCol.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
                    bndCol.AppearanceCell.Options.UseTextOptions = true;
                    string str7 = bndCol.FieldName + "-" + bndCol.Caption;
                    str7 = str7 + " TGT: " + drCol["WIDTH"].ToString();
                    bndCol.ToolTip = str7;
                    // value_ columns are visible only for customer 2, where they are placed at
                    // position 3. For other customers they are hidden but still take the next
                    // position number.
                    bndCol.Visible = (int)GARRERIAMain.Customer == 2;
                    visableIndex = visableIndex + 1;
                    if ((int)GARRERIAMain.Customer != 2)
                        bndCol.VisibleIndex = visableIndex;
                    else
                        bndCol.VisibleIndex = 3;
                    bndCol.OptionsColumn.AllowEdit = true;
                    grid.SetSummary(bndCol, "Menu");
                }
            }
        }
        #endregion

        /// <summary>
        /// Both overrides resolve dictionary form types by table name through shared lookup
        /// helpers.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        #region Khởi tạo giao diện
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPr_Item_Output_New_EditList));
            this.cboDateWork = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.cboItem = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.cboPrOrganization = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.cboShift = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.btnCreateTimeSheet = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnHistoryCreateTimeSheet = new GARRERIA.Base.Controls.GARRERIAButton();
            this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDetail = new System.Windows.Forms.ToolStripMenuItem();
            this.btnSave = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cboEmployee = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.btnPlanTimeSheet = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.groupTop.SuspendLayout();
            this.contextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Location = new System.Drawing.Point(0, 75);
            this.groupGrid.Margin = new System.Windows.Forms.Padding(2);
            this.groupGrid.Size = new System.Drawing.Size(981, 0);
            // 
            // groupBox
            // 
            this.groupBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupBox.Location = new System.Drawing.Point(832, 22);
            this.groupBox.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox.Size = new System.Drawing.Size(149, 53);
            // 
            // split
            // 
            this.split.Margin = new System.Windows.Forms.Padding(2);
            this.split.Size = new System.Drawing.Size(981, 428);
            // 
            // groupTop
            // 
            this.groupTop.Controls.Add(this.btnPlanTimeSheet);
            this.groupTop.Controls.Add(this.cboEmployee);
            this.groupTop.Controls.Add(this.btnSave);
            this.groupTop.Controls.Add(this.btnHistoryCreateTimeSheet);
            this.groupTop.Controls.Add(this.btnCreateTimeSheet);
            this.groupTop.Controls.Add(this.cboDateWork);
            this.groupTop.Controls.Add(this.cboItem);
            this.groupTop.Controls.Add(this.cboShift);
            this.groupTop.Controls.Add(this.cboPrOrganization);
            this.groupTop.Margin = new System.Windows.Forms.Padding(2);
            this.groupTop.Size = new System.Drawing.Size(981, 75);
            // 
            // cboDateWork
            // 
            this.cboDateWork.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboDateWork.HelpText = "";
            this.cboDateWork.IsChanged = true;
            this.cboDateWork.LabelLength = 70;
            this.cboDateWork.LabelText = "Ngày SX";
            this.cboDateWork.Location = new System.Drawing.Point(11, 7);
            this.cboDateWork.Margin = new System.Windows.Forms.Padding(3);
            this.cboDateWork.Name = "cboDateWork";
            this.cboDateWork.Size = new System.Drawing.Size(199, 21);
            this.cboDateWork.TabIndex = 0;
            this.cboDateWork.Text = "Ngày SX";
            // 
            // cboPrOrganization
            // 
            this.cboPrOrganization.BackColor = System.Drawing.Color.Transparent;
            this.cboPrOrganization.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboPrOrganization.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboPrOrganization.HelpText = "";
            this.cboPrOrganization.LabelText = "Bàn máy";
            this.cboPrOrganization.Location = new System.Drawing.Point(223, 33);
            this.cboPrOrganization.Margin = new System.Windows.Forms.Padding(3);
            this.cboPrOrganization.Name = "cboPrOrganization";
            this.cboPrOrganization.Size = new System.Drawing.Size(219, 21);
            this.cboPrOrganization.TabIndex = 4;
            this.cboPrOrganization.Text = "Bàn máy";
            // 
            // cboItem
            // 
            this.cboItem.BackColor = System.Drawing.Color.Transparent;
            this.cboItem.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboItem.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboItem.HelpText = "";
            this.cboItem.LabelText = "Mã vân";
            this.cboItem.Location = new System.Drawing.Point(219, 7);
            this.cboItem.Margin = new System.Windows.Forms.Padding(3);
            this.cboItem.Name = "cboItem";
            this.cboItem.Size = new System.Drawing.Size(150, 21);
            this.cboItem.TabIndex = 2;
            this.cboItem.Text = "Mã vân";
            // 
            // cboShift
            // 
            this.cboShift.BackColor = System.Drawing.Color.Transparent;
            this.cboShift.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboShift.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboShift.HelpText = "";
            this.cboShift.LabelLength = 75;
            this.cboShift.LabelText = "Ca";
            this.cboShift.Location = new System.Drawing.Point(11, 53);
            this.cboShift.Margin = new System.Windows.Forms.Padding(3);
            this.cboShift.Name = "cboShift";
            this.cboShift.Size = new System.Drawing.Size(200, 21);
            this.cboShift.TabIndex = 1;
            this.cboShift.Text = "Ca";
            // 
            // btnCreateTimeSheet
            // 
            this.btnCreateTimeSheet.HelpText = "";
            this.btnCreateTimeSheet.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnCreateTimeSheet.Image")));
            this.btnCreateTimeSheet.Location = new System.Drawing.Point(455, 50);
            this.btnCreateTimeSheet.Margin = new System.Windows.Forms.Padding(3);
            this.btnCreateTimeSheet.Name = "btnCreateTimeSheet";
            this.btnCreateTimeSheet.Size = new System.Drawing.Size(148, 24);
            this.btnCreateTimeSheet.TabIndex = 7;
            this.btnCreateTimeSheet.Text = "Tạo phiếu từ thiết bị";
            this.btnCreateTimeSheet.ToolTip = "Tạo phiếu từ thiết bị chấm công";
            this.btnCreateTimeSheet.Click += new System.EventHandler(this.btnCreateTimeSheet_Click);
            // 
            // btnHistoryCreateTimeSheet
            // 
            this.btnHistoryCreateTimeSheet.HelpText = "";
            this.btnHistoryCreateTimeSheet.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnHistoryCreateTimeSheet.Image")));
            this.btnHistoryCreateTimeSheet.Location = new System.Drawing.Point(607, 50);
            this.btnHistoryCreateTimeSheet.Margin = new System.Windows.Forms.Padding(3);
            this.btnHistoryCreateTimeSheet.Name = "btnHistoryCreateTimeSheet";
            this.btnHistoryCreateTimeSheet.Size = new System.Drawing.Size(156, 24);
            this.btnHistoryCreateTimeSheet.TabIndex = 8;
            this.btnHistoryCreateTimeSheet.Text = "Tạo phiếu từ thiết bị(Q.Khứ)";
            this.btnHistoryCreateTimeSheet.ToolTip = "Tạo phiếu từ thiết bị chấm công(Q.Khứ)";
            this.btnHistoryCreateTimeSheet.Click += new System.EventHandler(this.btnHistoryCreateTimeSheet_Click);
            // 
            // contextMenu
            // 
            this.contextMenu.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuAdd,
            this.menuDetail});
            this.contextMenu.Name = "contextMenu";
            this.contextMenu.Size = new System.Drawing.Size(109, 52);
            // 
            // menuAdd
            // 
            this.menuAdd.Image = ((System.Drawing.Image)(resources.GetObject("menuAdd.Image")));
            this.menuAdd.Name = "menuAdd";
            this.menuAdd.Size = new System.Drawing.Size(108, 24);
            this.menuAdd.Text = "Thêm";
            this.menuAdd.Click += new System.EventHandler(this.menuDetail_Click);
            // 
            // menuDetail
            // 
            this.menuDetail.Image = ((System.Drawing.Image)(resources.GetObject("menuDetail.Image")));
            this.menuDetail.Name = "menuDetail";
            this.menuDetail.Size = new System.Drawing.Size(108, 24);
            this.menuDetail.Text = "Chi tiết";
            this.menuDetail.Click += new System.EventHandler(this.menuDetail_Click);
            // 
            // btnSave
            // 
            this.btnSave.HelpText = "";
            this.btnSave.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.Location = new System.Drawing.Point(595, 7);
            this.btnSave.Margin = new System.Windows.Forms.Padding(3);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(108, 24);
            this.btnSave.TabIndex = 29;
            this.btnSave.ToolTip = "Nhấn vào để lưu dữ liệu";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // cboEmployee
            // 
            this.cboEmployee.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboEmployee.HelpText = "";
            this.cboEmployee.IsChanged = false;
            this.cboEmployee.LabelLength = 105;
            this.cboEmployee.LabelText = "Nhân viên(Nhảy)";
            this.cboEmployee.Location = new System.Drawing.Point(11, 31);
            this.cboEmployee.Margin = new System.Windows.Forms.Padding(3);
            this.cboEmployee.Name = "cboEmployee";
            this.cboEmployee.Size = new System.Drawing.Size(198, 21);
            this.cboEmployee.TabIndex = 30;
            this.cboEmployee.Text = "Nhân viên(Nhảy)";
            // 
            // btnPlanTimeSheet
            // 
            this.btnPlanTimeSheet.Appearance.Options.UseTextOptions = true;
            this.btnPlanTimeSheet.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnPlanTimeSheet.HelpText = "";
            this.btnPlanTimeSheet.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnPlanTimeSheet.Image")));
            this.btnPlanTimeSheet.Location = new System.Drawing.Point(381, 7);
            this.btnPlanTimeSheet.Name = "btnPlanTimeSheet";
            this.btnPlanTimeSheet.Size = new System.Drawing.Size(197, 41);
            this.btnPlanTimeSheet.TabIndex = 31;
            this.btnPlanTimeSheet.Text = "Tạo phiếu từ kế hoạch(Cảng)";
            this.btnPlanTimeSheet.ToolTip = "Tạo phiếu từ kế hoạch(Cảng)";
            this.btnPlanTimeSheet.Click += new System.EventHandler(this.btnPlanTimeSheet_Click);
            // 
            // FrmPr_Item_Output_New_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(981, 428);
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "FrmPr_Item_Output_New_EditList";
            this.Text = "FrmPr_Item_Output_New_EditList";
            this.Controls.SetChildIndex(this.groupTop, 0);
            this.Controls.SetChildIndex(this.groupBox, 0);
            this.Controls.SetChildIndex(this.groupGrid, 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.groupTop.ResumeLayout(false);
            this.contextMenu.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        #region Thiết lập phương thức Khởi tạo tương tác đến các Control
        /// <summary>
        /// Handles both context-menu items and dispatches on the sender's Name. A focused row is
        /// required even for "menuAdd", and its ROW_ID is read before branching.
        /// </summary>
        private void menuDetail_Click(object sender, EventArgs e)
        {
            try
            {
                if (grid.ViewGrid.FocusedRowHandle < 0)
                {
                    return;
                }

                string row_id = grid.ViewGrid.GetFocusedRowCellValue("ROW_ID").ToString();
                string conString = ((ToolStripMenuItem)sender).Name;

                if (conString == "menuAdd")
                {
                    ShowAdd_Fast();
                }
                else if (conString == "menuDetail")
                {
                    //Kiểm tra nếu có thay đổi thì update hoặc undo    
                    if (DataObject.HasChanged())
                    {
                        DialogResult result = GARRERIAMessageBox.ShowYesNoCancelMessage(GARRERIAMain.ResourceManager.GetLocalizedText("Confirm", "Lưu dữ liệu !"));
                        if (result == DialogResult.Yes)
                        {
                            UpdateRecord();
                        }
                        else if (result == DialogResult.Cancel)
                        {
                            return; //Trả về màn hình nhập liệu
                        }
                        else
                        {
                            RestoreRecord();
                        }
                    }

                    // Opens the V1 detail form on the focused ROW_ID; the grid is reloaded only if
                    // that form sets IsUpdate.
                    FrmPr_Item_Output_New_V1_EditList f = new FrmPr_Item_Output_New_V1_EditList(GARRERIAMain, date_work, item_id, shift_id,
                        pr_organization_id, item_name, pr_organization_name, shift_name, _TimeKeepingType, row_id);

                    f.MdiParent = null;
                    DialogResult result1 = f.ShowDialog(this);
                    if (f.IsUpdate)
                    {
                        LoadData();
                    }
                }
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }
        /// <summary>
        /// Generates rows in one of two ways: copying for the selected employee when the employee
        /// picker is in use and has a value, or otherwise Creat_TimeSheet on the data object.
        /// Either way the grid is reloaded.
        /// </summary>
        private void btnCreateTimeSheet_Click(object sender, EventArgs e)
        {
            try
            {
                string strOutcputMsg = string.Empty;
                if (_IsUsingEmployeeTab && cboEmployee.ComboBox.EditValue != null
                    && !string.IsNullOrEmpty(cboEmployee.ComboBox.EditValue.ToString()))
                {
                    // Declining returns before the wait dialog is shown, so there is nothing to
                    // hide on that path.
                    if (GARRERIAMessageBox.ShowYesNoMessage("Xác nhận công đoạn " + cboEmployee.ComboBox.Text + " import?") == DialogResult.No)
                    {
                        return;
                    }

                    //Thiết lập thời gian chờ
                    GARRERIAMain.WaitDialogShow("", "", 0, 0);

                    bool ret = Pr_Item_Output_New.GetUsp_CopyPrItemOutputNew(GARRERIAMain,
                        pr_organization_id, _TimeKeepingType, cboEmployee.ComboBox.EditValue.ToString(), date_work, shift_id, item_id, ref strOutcputMsg);
                }
                else
                {
                    //Thiết lập thời gian chờ
                    GARRERIAMain.WaitDialogShow("", "", 0, 0);
                    bool ret = m_drClass.Creat_TimeSheet(ref strOutcputMsg);

                }

                // Reloads before hiding the wait dialog so the grid already shows the generated
                // rows when the message appears.
                this.LoadData();

                //Đóng thời gian chờ
                GARRERIAMain.WaitDialogHide();
                //Thông báo kết quả
                if (!string.IsNullOrEmpty(strOutcputMsg))
                {
                    GARRERIAMessageBox.ShowInfoMessage(strOutcputMsg);
                }

            }
            catch (Exception ex)
            {
                //Đóng thời gian chờ,Hiển thị lỗi để người dùng biết
                GARRERIAMain.WaitDialogHide();
                // Failures are shown with the info box after hiding the wait dialog, so the dialog
                // never stays open after an exception.
                GARRERIAMessageBox.ShowInfoMessage(ex.Message);
            }
        }
        /// <summary>
        /// Lets the user pick employees for date_work and passes the result table to
        /// AddEmployeeNhayKhau. A false return shows the message it filled in; the grid is not
        /// reloaded here.
        /// </summary>
        private void btnHistoryCreateTimeSheet_Click(object sender, EventArgs e)
        {
            try
            {
                ShareUI.HRM.FrmSelectEmployee f = new ShareUI.HRM.FrmSelectEmployee(GARRERIAMain, date_work);

                if (f.ShowDialog(this) == DialogResult.OK)
                {
                    string s = string.Empty;
                    if (!m_drClass.AddEmployeeNhayKhau(f.TblResult, ref s))
                    {
                        GARRERIAMessageBox.ShowErrorMessage(s);
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        public override void NewRecord()
        {
            // The toolbar's New button reuses the employee-pick flow with null sender and
            // arguments, which that handler does not read.
            btnHistoryCreateTimeSheet_Click(null, null);            
        }
        /// <summary>
        /// Ends the current edit first so pending cell values are committed. Selected rows are then
        /// split by IS_Read_Only: rows with a true flag go to DeleteRow, the rest are listed by
        /// ROW_ID, one per line, in an error message.
        /// </summary>
        public override void DeleteRecord()
        {
            this.EndEdit();
            string noDeleteTemp = string.Empty;
            if (grid.ViewGrid.GetSelectedRows() != null)
            {
                // Rows are collected before any deletion so that deleting does not shift the row
                // handles still to be read.
                List<DataRow> _lstRowDelete = new List<DataRow>();
                int[] selectRowidxs = grid.ViewGrid.GetSelectedRows();
                for (int i = 0; i < selectRowidxs.Length; i++)
                {
                    int xc = selectRowidxs[i];
                    DataRow drDetail = (DataRow)grid.ViewGrid.GetDataRow(xc);
                    _lstRowDelete.Add(drDetail);
                }
                foreach (DataRow _Row in _lstRowDelete)
                {
                    if (Convert.ToBoolean(_Row["IS_Read_Only"]))
                    {
                        DataObject.DeleteRow(_Row);
                    }
                    else
                    {
                        noDeleteTemp = noDeleteTemp + (noDeleteTemp == string.Empty ? _Row["ROW_ID"].ToString() : "\r\n" + _Row["ROW_ID"].ToString());
                    }
                }
            }
            else if (grid.ViewGrid.FocusedRowHandle >= 0)
            {
                DataRow drDetail = (DataRow)grid.ViewGrid.GetDataRow(grid.ViewGrid.FocusedRowHandle);
                if (Convert.ToBoolean(drDetail["IS_Read_Only"]))
                {
                    DataObject.DeleteRow(drDetail);
                }
                else
                {
                    noDeleteTemp = noDeleteTemp + (noDeleteTemp == string.Empty ? drDetail["ROW_ID"].ToString() : "\r\n" + drDetail["ROW_ID"].ToString());
                }
            }
            // Resizes the row indicator to the new row count and refreshes the form's info
            // display.
            grid.SetIndicatorWidth(grid.ViewGrid.RowCount);
            UpdateInfo();
            if (noDeleteTemp != string.Empty)
            {
                GARRERIAMessageBox.ShowErrorMessage("Không thể xoá dòng này: " + noDeleteTemp);
            }
        }
        /// <summary>
        /// Saves the base layout, then records each non-separator menu item's availability, width
        /// and position, using -1 for hidden items, and pushes all UI attributes for this form.
        /// </summary>
        public override void SaveLayout(GARRERIAMain ftsmain)
        {
            base.SaveLayout(ftsmain);

            if (contextMenu != null)
            {
                ToolStripItem item = null;
                for (int i = 0; i < contextMenu.Items.Count; i++)
                {
                    // Indexes the grid's ContextMenuStrip with the same i as contextMenu; they
                    // match because the constructor assigns contextMenu to the grid.
                    if (!(((Control)grid).ContextMenuStrip.Items[i] is ToolStripSeparator))
                    {
                        item = contextMenu.Items[i];

                        GARRERIAMain.GridManager.UpdateMenuPart(this.Name, "Menu", item.Name, false, item.Available, item.Width,
                            item.Available ? i : -1, 0, false, false, false, "Menu", "");
                    }
                }
                GARRERIAMain.GridManager.UpdateAllUIAttribute(this.Name);
            }
        }
        /// <summary>
        /// Applies the same save, discard or cancel prompt as the detail menu, then opens the V1
        /// form without a row id and reloads if it reports an update.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (DataObject.HasChanged())
                {
                    DialogResult result = GARRERIAMessageBox.ShowYesNoCancelMessage(GARRERIAMain.ResourceManager.GetLocalizedText("Confirm", "Lưu dữ liệu !"));
                    if (result == DialogResult.Yes)
                    {
                        UpdateRecord();
                    }
                    else if (result == DialogResult.Cancel)
                    {
                        return; //Trả về màn hình nhập liệu
                    }
                    else
                    {
                        RestoreRecord();
                    }
                }

                FrmPr_Item_Output_New_V1_EditList f = new FrmPr_Item_Output_New_V1_EditList(GARRERIAMain, date_work, item_id, shift_id,
                    pr_organization_id, item_name, pr_organization_name, shift_name, _TimeKeepingType);

                f.MdiParent = null;
                DialogResult result1 = f.ShowDialog(this);
                if (f.IsUpdate)
                {
                    LoadData();
                }
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }

        }
        #endregion

        #region In biên bản giao số
        /// <summary>
        /// Runs the output report only when both item and organization are set; otherwise it does
        /// nothing.
        /// </summary>
        public override void PrintRecord()
        {
            if (item_id.Length > 0 && pr_organization_id.Length > 0)
            {
                GARRERIAReport report = new HRMReport.PR.Rpt_Sa_Item_OutPut("Rpt_Sa_Item_OutPut", GARRERIAMain);
                ReportManager reports = new ReportManager(report, GARRERIAMain);

                string title = GARRERIAMain.MsgManager.Localize("MT00433");

                // The report period covers the whole calendar month of date_work, from its first
                // to its last day.
                DateTime fromDate = Functions.DayStartOfMonth(date_work.Month, date_work.Year);
                DateTime toDate = Functions.DayEndOfMonth(date_work.Month, date_work.Year);
                string reportPeriodString = string.Concat(new string[7]
                {
                GARRERIAMain.MsgManager.Localize("MT00402"), " ", date_work.Month.ToString("##"), " ",
                GARRERIAMain.MsgManager.Localize("MT00012"), " ", GARRERIAMain.DayStartOfCurrentYear.Year.ToString()
                });
                ReportPeriod reportPeriod = new ReportPeriod(reportPeriodString, GARRERIAMain.DayStartOfFirstYear, fromDate,
                    toDate, GARRERIAMain.DayStartOfCurrentYear);
                reports.Report.ReportPeriod = reportPeriod;
                reports.Report = report;
                // Values are embedded as quoted literals with quotes doubled, for example shift
                // "A'1" becomes 'A''1'.
                reports.Report.FilterStringWithoutOrganization = string.Concat(new string[9]
                {
                "pr_work_group_id = '", EscapeSql(_TimeKeepingType),
                "' AND shift_id = '", EscapeSql(shift_id),
                "' AND item_id = '", EscapeSql(item_id),
                "' AND pr_organization_id = '", EscapeSql(pr_organization_id), "'"
                });
                // Subtitles add the organization name and item name to localized titles, with
                // fallbacks used when no translation exists.
                reports.Report.SubtitleString[0] = GARRERIAMain.ResourceManager.GetLocalizedText(report.Report_ID + "_TITLE", "SẢN XUẤT NGÀY") + pr_organization_name;
                reports.Report.SubtitleString[1] = GARRERIAMain.ResourceManager.GetLocalizedText(report.Report_ID + "_TITLE1", "PHÂN XƯỞNG") + item_name;
                reports.RunReportDialog();
            }
            return;
        }
        #endregion

        /// <summary>
        /// Opens the plan editor on this form's item, organization and shift with the
        /// PR_ITEM_OUTPUT_PLAN table. The dialog result is ignored and nothing is reloaded
        /// afterwards.
        /// </summary>
        private void btnPlanTimeSheet_Click(object sender, EventArgs e)
        {
            try
            {
                Form ff = new FrmPr_Item_Output_Plan_EditList(GARRERIAMain, this.item_id, this.pr_organization_id, this.shift_id, m_drClass.DataSet.Tables["PR_ITEM_OUTPUT_PLAN"]);
                ff.MdiParent = null;
                DialogResult result1 = ff.ShowDialog(this);
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Doubles single quotes for use inside SQL string literals, for example "A'B" becomes
        /// "A''B"; null is returned unchanged.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Disposes the designer container, which owns the context menu, before the base form
        /// cleans up.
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

        private System.ComponentModel.IContainer components;
        private GARRERIA.Base.Controls.GARRERIADateCom cboDateWork;
        private GARRERIA.Base.Controls.GARRERIATextCom cboPrOrganization;
        private GARRERIA.Base.Controls.GARRERIATextCom cboItem;
        private GARRERIA.Base.Controls.GARRERIATextCom cboShift;
        private GARRERIA.Base.Controls.GARRERIAButton btnCreateTimeSheet;
        private GARRERIA.Base.Controls.GARRERIAButton btnHistoryCreateTimeSheet;
        private System.Windows.Forms.ContextMenuStrip contextMenu;
        private System.Windows.Forms.ToolStripMenuItem menuAdd;
        private GARRERIA.Base.Controls.GARRERIAButton btnSave;
        private System.Windows.Forms.ToolStripMenuItem menuDetail;
        private GARRERIA.Base.Controls.GARRERIAComboCom cboEmployee;
        private GARRERIA.Base.Controls.GARRERIAButton btnPlanTimeSheet;
    }
}
