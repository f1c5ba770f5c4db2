/*
 * Shows and edits one employee's profile rows in a grid, covering ID card, country, organization,
 * position, date ranges, leave amounts and deduction flags, on top of FrmDataEditList with a
 * Hr_Profile_Exit business object stored in DataObject. Each constructor stores the employee id,
 * foreign flag and permission list, sets up the grid and saved layout, then calls LoadData.
 * LoadData creates the business object on its first call and reloads it on later calls, either
 * directly or from JSON through Json_Data. During editing, cell validation writes values back and
 * keeps EMARGIN_DATE_TO at EMARGIN_DATE_FROM plus LEAVE_DAY_REMAIN months, and a permission check
 * can block an editor from opening. Most switches and indexes are read from Lookups.IntLookup,
 * where 0 means false and any other value means true.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace GARRERIA.HRMUI.HR
{
   public class FrmHr_Profile_Exit : GARRERIA.Base.Forms.FrmDataEditList
   {
      #region Biến

      /// <summary>
      /// Nghiệp vụ xử lý
      /// </summary>
      public GARRERIA.HRMBusiness.HR.Hr_Profile_Exit hr_profile_exit;

      #endregion

      #region File Properties
      /// <summary>
      /// Checking foreign 
      /// </summary>
      private bool Is_foreign = false;
      /// <summary>
      /// Chooses how UpdateRecord saves; only the first constructor sets it, so a form built with
      /// the JSON constructor always takes the non-dialog save path.
      /// </summary>
      private bool IsDlg = false;
      /// <summary>
      /// When null, no column is blocked in ViewGridShowingEditor and reloads call
      /// hr_profile_exit.LoadData directly; when set, reloads may go through the JSON path.
      /// </summary>
      private List<HRMBusiness.Common.UserPermission> permissions;

      #endregion

      #region Các biến private
      /// <summary>
      /// Components
      /// </summary>
      private System.ComponentModel.IContainer components = null;
      #endregion

      #region Các biến protected

      /// <summary>
      /// Mã nhân viên
      /// </summary>
      private string _employee_id = string.Empty;
      /// <summary>
      /// Master key for the JSON reload path; an empty value makes LoadData fall back to
      /// hr_profile_exit.LoadData even when permissions are present.
      /// </summary>
      private string _fr_Json = string.Empty;


      /// <summary>
      /// Mã bước
      /// </summary>
      private int _Step_ID = 0;


      #endregion
      #region Phương thức khởi tạo

      /// <summary>
      /// Khởi tạo form
      /// </summary>
      public FrmHr_Profile_Exit()
      {
         InitializeComponent();
      }

      public FrmHr_Profile_Exit(Base.Systems.GARRERIAMain ftsmain, string employee_id, bool isshowtoolbar, bool isdlg, bool _is_foreign, List<HRMBusiness.Common.UserPermission> permissions, int step_id = 0) :
      base(ftsmain, isdlg)
      {
         // Both fields are reset before being assigned, so stale values never carry over.
         _employee_id = string.Empty;
         _fr_Json = string.Empty;
         //======================================
         _employee_id = employee_id;
         Is_foreign = _is_foreign;
         IsDlg = isdlg;
         this.permissions = permissions;
         // The step_id argument is not used here; the step comes from the lookup.
         _Step_ID = Lookups.IntLookup.Get(686600);
         // This call is required by the Windows Forms Designer.
         InitializeComponent();

         // Runs after InitializeComponent, which sets Name to "FrmHr_Profile_Exit"; doing it
         // earlier would be overwritten. The result is "FrmHr_Profile_ExitTrue" or
         // "FrmHr_Profile_ExitFalse", so the foreign and local variants carry different names.
         this.Name = string.Concat(this.Name, Is_foreign.ToString());

         //Form setting
         this.ShowTextFooter = Lookups.IntLookup.Get(686604) == 0 ? false : true;
         this.ShowGroupPanel = Lookups.IntLookup.Get(686608) == 0 ? false : true;

         // Outside dialog mode the full toolbar is configured, each visibility value being cast
         // from a lookup integer to BarItemVisibility; in dialog mode only the print button is
         // set.
         if (!isdlg)
         {
            this.ToolBar.CloseVisible = (DevExpress.XtraBars.BarItemVisibility)Lookups.IntLookup.Get(686612);
            this.ToolBar.CopyVisible = (DevExpress.XtraBars.BarItemVisibility)Lookups.IntLookup.Get(686616);
            this.ToolBar.SaveCloseVisible = (DevExpress.XtraBars.BarItemVisibility)Lookups.IntLookup.Get(686620);
            this.ToolBar.SaveVisible = (DevExpress.XtraBars.BarItemVisibility)Lookups.IntLookup.Get(686624);
            this.ToolBar.SaveNewVisible = (DevExpress.XtraBars.BarItemVisibility)Lookups.IntLookup.Get(686628);
            this.ToolBar.SaveEnable = Lookups.IntLookup.Get(686632) == 0 ? false : true;
            this.ToolBar.FilterVisible = (DevExpress.XtraBars.BarItemVisibility)Lookups.IntLookup.Get(686636);
            this.ToolBar.PreviousVisible = (DevExpress.XtraBars.BarItemVisibility)Lookups.IntLookup.Get(686640);
            this.ToolBar.NextVisible = (DevExpress.XtraBars.BarItemVisibility)Lookups.IntLookup.Get(686644);
            this.ToolBar.RefreshVisible = (DevExpress.XtraBars.BarItemVisibility)Lookups.IntLookup.Get(686648);
            this.ToolBar.UndoVisible = (DevExpress.XtraBars.BarItemVisibility)Lookups.IntLookup.Get(686652);
            this.ToolBar.HelpVisible = (DevExpress.XtraBars.BarItemVisibility)Lookups.IntLookup.Get(686656);
         }
         else
         {
            this.ToolBar.PrintVisible = (DevExpress.XtraBars.BarItemVisibility)Lookups.IntLookup.Get(686660);
         }


         //Cấu hình grid
         BindGrid();
         // Order matters: columns and data binding exist before ConfigGrid, the saved layout is
         // applied to those columns, and the data load comes last.
         ConfigGrid();

         //Load layout đã được lưu
         LoadLayout();

         //Load data
         LoadData();
      }

      /// <summary>
      /// Used when the rows are to be loaded from JSON by fr_key_Json. Unlike the other
      /// constructor, it calls neither the toolbar setup nor BindGrid, and it leaves IsDlg false
      /// and _Step_ID at 0.
      /// </summary>
      public FrmHr_Profile_Exit(Base.Systems.GARRERIAMain ftsmain, string fr_key_Json,  string employeeID, bool _is_foreign, List<HRMBusiness.Common.UserPermission> listPermission = null) :
      base(ftsmain)
      {

         _employee_id = string.Empty;
         _fr_Json = string.Empty;
         //======================================
         _fr_Json = fr_key_Json;
         _employee_id = employeeID;
         Is_foreign = _is_foreign;
         this.permissions = listPermission;
         // This call is required by the Windows Forms Designer.
         InitializeComponent();

         this.Name = string.Concat(this.Name, Is_foreign.ToString());

         //Form setting
         this.ShowTextFooter = Lookups.IntLookup.Get(686664) == 0 ? false : true;
         this.ShowGroupPanel = Lookups.IntLookup.Get(686668) == 0 ? false : true;



         //Cấu hình grid
         ConfigGrid();

         //Load layout đã được lưu
         LoadLayout();

         //Load data
         LoadData();
      }
      #endregion

      #region Load Data
      /// <summary>
      /// Khởi tạo dữ liệu
      /// </summary>
      public override void LoadData()
      {
         // The first call creates the business object for the stored employee and keeps the typed
         // alias; Is_foreign is not pushed on this path, only on later reloads.
         if (this.DataObject == null)
         {
            this.DataObject = new GARRERIA.HRMBusiness.HR.Hr_Profile_Exit(this.GARRERIAMain, _employee_id);
            hr_profile_exit = (GARRERIA.HRMBusiness.HR.Hr_Profile_Exit)DataObject;
         }
         else
         {
            // On reload the current employee and foreign flag are pushed into the existing object
            // before any data is fetched.
            hr_profile_exit.Employee_ID = _employee_id;
            hr_profile_exit.Is_foreign = Is_foreign;
            if (permissions == null)
               hr_profile_exit.LoadData();
            else
            {
               // The Json_Data helper is built whenever permissions exist, even if _fr_Json is
               // empty and it ends up unused.
               HRMBusiness.Common.Json_Data data = new HRMBusiness.Common.Json_Data(this.GARRERIAMain, Lookups.IntLookup.Get(686348) == 0 ? false : true);
               hr_profile_exit.Fr_Key_Json = _fr_Json;
               hr_profile_exit.IsUsingJsonData = Lookups.IntLookup.Get(686352) == 0 ? false : true;
               hr_profile_exit.Step_ID = _Step_ID;


               // With no JSON key, a plain reload is done; otherwise the master rows for the key
               // and step are fetched first, and only then copied into the business object, so the
               // two calls must stay in this order.
               if (_fr_Json == string.Empty)
                  hr_profile_exit.LoadData();
               else
               {
                  data.LoadDataByMasterFrKey(_fr_Json, _Step_ID);

                  data.LoadJsonDataToObjectBase(hr_profile_exit);
               }
            }
         }
      }
      #endregion

      #region Xử lý Grid

      /// <summary>
      /// Hiển thị Grid
      /// </summary>
      public void BindGrid()
      {  // Hiển thị và format grid
         // The grid is built from the business object's DataSet and table, so DataObject must
         // already be set when this runs.
         grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);

         // Each text column takes two lookup-driven booleans; any non-zero lookup value reads as
         // true.
         grid.SetTextColumn(DataObject.GetFieldInfo("EMPLOYEE_ID"), Lookups.IntLookup.Get(686356) == 0 ? false : true, Lookups.IntLookup.Get(686360) == 0 ? false : true);
         grid.SetTextColumn(DataObject.GetFieldInfo("PAYROLL_NO"), Lookups.IntLookup.Get(686364) == 0 ? false : true, Lookups.IntLookup.Get(686368) == 0 ? false : true);
         grid.SetTextColumn(DataObject.GetFieldInfo("ID_CARD"), Lookups.IntLookup.Get(686372) == 0 ? false : true, Lookups.IntLookup.Get(686376) == 0 ? false : true);
         grid.SetLookupTextColumn(DataObject.GetFieldInfo("IS_FOREIGN"), Lookups.IntLookup.Get(686380) == 0 ? false : true);
         grid.SetTextColumn(DataObject.GetFieldInfo("COUNTRY"), Lookups.IntLookup.Get(686384) == 0 ? false : true, Lookups.IntLookup.Get(686388) == 0 ? false : true);
         grid.SetDateColumn(DataObject.GetFieldInfo("EMARGIN_DATE_FROM"), "", "");
         grid.SetNumberColumn(DataObject.GetFieldInfo("LEAVE_DAY_REMAIN"), Lookups.IntLookup.Get(686392));
         grid.SetDateColumn(DataObject.GetFieldInfo("EMARGIN_DATE_TO"), "", "");
         grid.SetTextColumn(DataObject.GetFieldInfo("PR_ORGANIZATION_LVL_NM"), Lookups.IntLookup.Get(686396) == 0 ? false : true, Lookups.IntLookup.Get(686400) == 0 ? false : true);
         grid.SetComboMultiColumn(DataObject.GetFieldInfo("PR_ORGANIZATION_ID"), DataObject.DataSet.Tables["DIC_PR_ORGANIZATION"], "FULL_ORGANIZATION_NM", "PR_ORGANIZATION_ID", GARRERIA.Base.Controls.ComboComType.NameOnly, Lookups.IntLookup.Get(686408) == 0 ? false : true);
         // Foreign employees pick positions from HR_EMPLOYEE_POSITION_LKUP shown by POSITION_NAME,
         // others from DIC_HR_POSITION shown by POSITION_NM; both store PR_POSITION_ID.
         if (Is_foreign)
            grid.SetComboCheckList(DataObject.GetFieldInfo("PR_POSITION_ID"), DataObject.DataSet.Tables["HR_EMPLOYEE_POSITION_LKUP"], "POSITION_NAME", "PR_POSITION_ID", GARRERIA.Base.Controls.ComboComType.NameOnly, Lookups.IntLookup.Get(686416) == 0 ? false : true);
         else
            grid.SetComboCheckList(DataObject.GetFieldInfo("PR_POSITION_ID"), DataObject.DataSet.Tables["DIC_HR_POSITION"], "POSITION_NM", "PR_POSITION_ID", GARRERIA.Base.Controls.ComboComType.NameOnly, Lookups.IntLookup.Get(686424) == 0 ? false : true);

         grid.SetTextColumn(DataObject.GetFieldInfo("PR_POSITION_NM"), Lookups.IntLookup.Get(686428) == 0 ? false : true, Lookups.IntLookup.Get(686432) == 0 ? false : true);
         grid.SetNumberColumn(DataObject.GetFieldInfo("LEAVE_DAY_AMT"), Lookups.IntLookup.Get(686436));
         grid.SetNumberColumn(DataObject.GetFieldInfo("REGULAR_WORKING_TIME"), Lookups.IntLookup.Get(686440));
         grid.SetNumberColumn(DataObject.GetFieldInfo("OVERTIME"), Lookups.IntLookup.Get(686444));
         grid.SetCheckColumn(DataObject.GetFieldInfo("DEDUCT_AGE"));
         grid.SetCheckColumn(DataObject.GetFieldInfo("DEDUCT_LEVEL"));
         grid.SetCheckColumn(DataObject.GetFieldInfo("DEDUCT_YEAR"));
         grid.SetTextColumn(DataObject.GetFieldInfo("MUST_CONTRIBUTE_MONTH"), Lookups.IntLookup.Get(686448) == 0 ? false : true, Lookups.IntLookup.Get(686452) == 0 ? false : true);
         grid.SetDateColumn(DataObject.GetFieldInfo("COMPENSION_DATE_FROM"), "", "");
         grid.SetDateColumn(DataObject.GetFieldInfo("COMPENSION_DATE_TO"), "", "");
         grid.SetTextColumn(DataObject.GetFieldInfo("DIPLOMAS_ISSUED"), Lookups.IntLookup.Get(686456) == 0 ? false : true, Lookups.IntLookup.Get(686460) == 0 ? false : true);
         grid.SetDateColumn(DataObject.GetFieldInfo("DIPLOMAS_ISSUED_DATE"), "", "");

         grid.SetCheckColumn(DataObject.GetFieldInfo("IS_INSERT"));
         grid.SetCheckColumn(DataObject.GetFieldInfo("LABOUR_BOOK_ISSUED"));

         grid.SetTextColumn(DataObject.GetFieldInfo("NOTE"), Lookups.IntLookup.Get(686464) == 0 ? false : true, Lookups.IntLookup.Get(686468) == 0 ? false : true);
         // The button on EMPLOYEE_ID is what routes clicks to GridButtonClick.
         grid.SetButton(DataObject.GetFieldInfo("EMPLOYEE_ID"), "EMPLOYEE_ID");
         //Hiển thị dữ liệu
         grid.BindData();

         // The handler is attached each time BindGrid runs, after the data is bound.
         grid.ViewGrid.ShowingEditor += (sender, e) => ViewGridShowingEditor(sender, e);
      }

      /// <summary>
      /// Blocks the editor when a permission entry exists for this table and the focused column is
      /// not in its ListColumnEdit. If permissions is null or no entry matches the table name,
      /// every column may open. When several entries match, only the first is used.
      /// </summary>
      private void ViewGridShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
      {
         DevExpress.XtraGrid.Views.Grid.GridView view = (DevExpress.XtraGrid.Views.Grid.GridView)sender;
         DevExpress.XtraGrid.Columns.GridColumn fcolumn = view.FocusedColumn;
         int row = view.FocusedRowHandle;

         if (permissions != null)
         {
            var permission = permissions.Where(p => p.TableName == DataObject.TableName).FirstOrDefault();
            if (permission != null)
            {
               if (!permission.ListColumnEdit.Contains(fcolumn.FieldName))
               {
                  GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowErrorMessage(string.Format(GARRERIAMain.ResourceManager.GetLocalizedText("GARRERIAMessage", "HavePermissionEdit"), DataObject.TableName, fcolumn.FieldName));
                  // The message is always shown, but whether the editor is actually cancelled
                  // depends on the lookup value.
                  e.Cancel = Lookups.IntLookup.Get(686472) == 0 ? false : true;
               }
            }
         }
      }



      /// <summary>
      /// Cấu hình Grid
      /// </summary>
      protected override void LayoutGrid()
      {
         //Cho phép sửa hay không
         base.LayoutGrid();

         // The base layout is applied first and then these six columns get their AllowEdit flag
         // from lookups; the permission check in ViewGridShowingEditor applies on top of this.
         this.grid.ViewGrid.Columns["EMPLOYEE_ID"].OptionsColumn.AllowEdit = Lookups.IntLookup.Get(686476) == 0 ? false : true;
         this.grid.ViewGrid.Columns["PAYROLL_NO"].OptionsColumn.AllowEdit = Lookups.IntLookup.Get(686480) == 0 ? false : true;
         this.grid.ViewGrid.Columns["NOTE"].OptionsColumn.AllowEdit = Lookups.IntLookup.Get(686484) == 0 ? false : true;

         this.grid.ViewGrid.Columns["IS_INSERT"].OptionsColumn.AllowEdit = Lookups.IntLookup.Get(686488) == 0 ? false : true;
         this.grid.ViewGrid.Columns["ID_CARD"].OptionsColumn.AllowEdit = Lookups.IntLookup.Get(686492) == 0 ? false : true;
         this.grid.ViewGrid.Columns["COUNTRY"].OptionsColumn.AllowEdit = Lookups.IntLookup.Get(686496) == 0 ? false : true;
      }

      /// <summary>
      /// Nhập liệu trên texboxlookup
      /// </summary>
      public override void GridTextBoxLookup(GARRERIA.Base.Controls.GARRERIADataGrid sendgrid, DevExpress.XtraEditors.TextEdit textbox, int nrow, DevExpress.XtraGrid.Columns.GridColumn ncol)
      {
         // Only the IS_FOREIGN column is handled; any exception is passed to the ExceptionManager
         // instead of reaching the grid.
         try
         {
            if (ncol.FieldName.ToUpper() == "IS_FOREIGN")
            {
               // The array sizes and every slot index come from lookups, and the source and target
               // arrays are filled at matching slots. Some target names are themselves lookup
               // strings, while ID_CARD, IS_FOREIGN, COUNTRY, PR_ORGANIZATION_ID and
               // PR_POSITION_ID map to the same names.
               string[] sourcecolumns = new string[Lookups.IntLookup.Get(686500)];
               sourcecolumns[Lookups.IntLookup.Get(686504)] = "ID_CARD";
               sourcecolumns[Lookups.IntLookup.Get(686508)] = "IS_FOREIGN";
               sourcecolumns[Lookups.IntLookup.Get(686512)] = "COUNTRY";
               sourcecolumns[Lookups.IntLookup.Get(686516)] = "PR_ORGANIZATION_LVL_NM";
               sourcecolumns[Lookups.IntLookup.Get(686520)] = "EMARGIN_DATE_FROM";
               sourcecolumns[Lookups.IntLookup.Get(686524)] = "EMARGIN_DATE_TO";
               sourcecolumns[Lookups.IntLookup.Get(686528)] = "PR_ORGANIZATION_ID";
               sourcecolumns[Lookups.IntLookup.Get(686532)] = "PR_POSITION_ID";
               sourcecolumns[Lookups.IntLookup.Get(686536)] = "MUST_CONTRIBUTE_MONTH";

               string[] targetcolumns = new string[Lookups.IntLookup.Get(686540)];
               targetcolumns[Lookups.IntLookup.Get(686544)] = "ID_CARD";
               targetcolumns[Lookups.IntLookup.Get(686548)] = "IS_FOREIGN";
               targetcolumns[Lookups.IntLookup.Get(686552)] = "COUNTRY";
               targetcolumns[Lookups.IntLookup.Get(686556)] = Lookups.StringLookup.Get(30672);
               targetcolumns[Lookups.IntLookup.Get(686560)] = Lookups.StringLookup.Get(1210);
               targetcolumns[Lookups.IntLookup.Get(686564)] = Lookups.StringLookup.Get(1231);
               targetcolumns[Lookups.IntLookup.Get(686568)] = "PR_ORGANIZATION_ID";
               targetcolumns[Lookups.IntLookup.Get(686572)] = "PR_POSITION_ID";
               targetcolumns[Lookups.IntLookup.Get(686576)] = Lookups.StringLookup.Get(315573);

               // Passes both arrays with a lookup-supplied name and ORGANIZATION_LVL_NM to
               // ProcessLookupColumn; the returned flag is not used afterwards.
               bool processed = ProcessLookupColumn(sendgrid, textbox, Lookups.StringLookup.Get(144238), "ORGANIZATION_LVL_NM"
                   , nrow, ncol
                   , sourcecolumns
                   , targetcolumns);
            }
         }
         catch (Exception errMsg)
         {
            this.GARRERIAMain.ExceptionManager.ProcessException(errMsg);
         }
      }

      /// <summary>
      /// Kiểm tra xem ô nhập liệu có đúng với dữ liệu ngưồn riêng trong Grid
      /// </summary>
      public override void GridValidatingCell(DevExpress.XtraGrid.Views.Grid.GridView gridview, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
      {
         // Only GARRERIAException is caught here, so conversion failures on blank dates propagate
         // to the grid's own handling.
         try
         {
            DevExpress.XtraEditors.BaseEdit cedit = gridview.ActiveEditor;
            try
            {
               // The conversion result is discarded and any failure is swallowed, so an unparsable
               // Tag does not stop validation.
               bool acceptvalues = Convert.ToBoolean(cedit.Tag);
            }
            catch (Exception)
            {
            }

            //1. Điền giá trị cho cột combotree hoặc textbox liên kết
            if ((gridview.ActiveEditor as GARRERIA.Base.Controls.GARRERIALookUpEdit) == null)
            {
               // The date recalculation runs only for non-lookup editors on a focused cell whose
               // row handle is at least the lookup threshold.
               if (gridview.FocusedColumn != null)
               {
                  if (gridview.FocusedRowHandle >= Lookups.IntLookup.Get(686580))
                  {
                     DevExpress.XtraGrid.Columns.GridColumn focuscol = gridview.FocusedColumn;
                     int fr = gridview.FocusedRowHandle;

                     //Gán Value mới
                     grid.SetValue(fr, focuscol.FieldName, e.Value);
                     // The new value is written and committed before the dates are recomputed, so
                     // the row already holds it when EMARGIN_DATE_TO is derived.
                     grid.BindingContext[grid.DataSource, grid.DataMember].EndCurrentEdit();


                     string colname = focuscol.FieldName.ToUpper();
                     DateTime datetmp = new DateTime();
                     if (colname == "LEAVE_DAY_REMAIN")
                     {
                        // Recomputes the end date from the row's current start date plus the
                        // entered value read as whole months, e.g. a start of 15 Jan with 3 gives
                        // 15 Apr. An empty start date makes the conversion throw, and only
                        // GARRERIAException is caught below.
                        datetmp = Convert.ToDateTime(((DevExpress.XtraGrid.Views.Grid.GridView)grid.ViewGrid).GetFocusedRowCellValue("EMARGIN_DATE_FROM").ToString());
                        // AddMonths clamps to the month's last day, so 31 Jan plus 1 gives 28 Feb,
                        // or 29 Feb in a leap year.
                        datetmp = datetmp.AddMonths(Convert.ToInt32(e.Value));
                        ((DevExpress.XtraGrid.Views.Grid.GridView)grid.ViewGrid).SetRowCellValue(fr, "EMARGIN_DATE_TO", datetmp);
                     }
                     else if (colname == "EMARGIN_DATE_FROM")
                     {
                        // Mirror case: the end date is the entered start date plus the row's
                        // LEAVE_DAY_REMAIN months, e.g. 1 Mar with 6 gives 1 Sep.
                        datetmp = Convert.ToDateTime(e.Value);
                        datetmp = datetmp.AddMonths(Convert.ToInt32(((DevExpress.XtraGrid.Views.Grid.GridView)grid.ViewGrid).GetFocusedRowCellValue("LEAVE_DAY_REMAIN")));
                        ((DevExpress.XtraGrid.Views.Grid.GridView)grid.ViewGrid).SetRowCellValue(fr, "EMARGIN_DATE_TO", datetmp);
                     }
                  }
               }
            }
            //Gán Value mới

            DevExpress.XtraGrid.Columns.GridColumn col = gridview.FocusedColumn;
            // This write runs for every validated cell, including lookup editors, so the focused
            // cell always ends up holding e.Value.
            int rowindex = gridview.FocusedRowHandle;

            grid.SetValue(rowindex, col.FieldName, e.Value);
            grid.BindingContext[grid.DataSource, grid.DataMember].EndCurrentEdit();
         }
         catch (Base.Systems.GARRERIAException errMsg)
         {
            this.GARRERIAMain.ExceptionManager.ProcessException(errMsg);
         }
      }


      /// <summary>
      /// Click nút điều chỉnh
      /// </summary>
      public override void GridButtonClick(GARRERIA.Base.Controls.GARRERIADataGrid buttongrid, DevExpress.XtraEditors.Controls.EditorButton button, int nrow, DevExpress.XtraGrid.Columns.GridColumn ncol)
      {
         // Acts only when the focused row handle is at least the lookup threshold.
         if (((DevExpress.XtraGrid.Views.Grid.GridView)grid.ViewGrid).FocusedRowHandle >= Lookups.IntLookup.Get(686584))
         {
            string emp_id = string.Empty;
            string ds_id = string.Empty;
            string pr_position_id = string.Empty;
            // The same lookup string is passed both as the change id and as the position id, and
            // ds_id stays empty.
            string id_change = Lookups.StringLookup.Get(1744732);
            pr_position_id = id_change;
            emp_id = ((DevExpress.XtraGrid.Views.Grid.GridView)grid.ViewGrid).GetFocusedRowCellValue("EMPLOYEE_ID").ToString();
            // The organization is resolved for the form's own _employee_id as of the row's
            // EMARGIN_DATE_FROM, while the row's EMPLOYEE_ID is passed separately as emp_id.
            DateTime effective_date = Convert.ToDateTime(((DevExpress.XtraGrid.Views.Grid.GridView)grid.ViewGrid).GetFocusedRowCellValue("EMARGIN_DATE_FROM").ToString());
            string pr_organization_id = HRMBusiness.HR.Hr_Employee_Position.GetPrOrganizationIdMaxByDate(GARRERIAMain, _employee_id, effective_date);
            System.Windows.Forms.Form form = new FrmHr_Document_Filestream_EditList(this.GARRERIAMain, _employee_id, ds_id, id_change, string.Empty, pr_position_id, emp_id, pr_organization_id);
            // The owner is set before ShowDialog, and the dialog result is ignored.
            form.Owner = Lookups.MdiParentHolder.MainForm;
            System.Windows.Forms.DialogResult result = form.ShowDialog();
         }
      }

      #endregion

      /// <summary>
      /// Xóa data liên quan đến Nhân viên
      /// </summary>
      public void DeleteAllRecord()
      {
         // Only the UpdateData call that follows writes the change to storage.
         hr_profile_exit.DeleteAll();

         hr_profile_exit.UpdateData();
      }

      /// <summary>
      /// Cập nhật thông tin
      /// </summary>
      public override void UpdateRecord()
      {
         try
         {
            // Dialog forms use the base save. Other forms first commit the pending cell edit, then
            // check required grid fields, then save. If the check throws, UpdateData is not
            // reached and the exception goes to the ExceptionManager.
            if (IsDlg)
            {
               base.UpdateRecord();
            }
            else
            {
               EndEdit();

               CheckGridRequire(grid);

               hr_profile_exit.UpdateData();
            }
         }
         catch (Exception errMsg)
         {
            this.GARRERIAMain.ExceptionManager.ProcessException(errMsg);
         }
      }

      /// <summary>
      /// Resolves the dictionary edit-list form type for a table through the HRM resolver, while
      /// GetFrmDicList uses the shared resolver.
      /// </summary>
      public override Type GetFrmDicEditList(string tablename)
      {
         return GARRERIA.HRMUI.Systems.GetTypeHRMDic.GetTypeEditList(tablename);
      }

      public override Type GetFrmDicList(string tablename)
      {
         return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
      }

      public bool Check_Edit_HrMain()
      {
         // The pending cell edit is committed first so that HasChanged also sees it; the result is
         // one of two lookup-driven booleans, depending on whether anything changed.
         EndEdit();
         if (base.DataObject.HasChanged())
         {
            return Lookups.IntLookup.Get(686588) == 0 ? false : true;
         }
         return Lookups.IntLookup.Get(686592) == 0 ? false : true;
      }

      /// <summary>
      /// clean up memory
      /// </summary>
      /// <param name="disposing"></param>
      protected override void Dispose(bool disposing)
      {
         // The designer container is disposed only on explicit disposal, and base cleanup runs in
         // both cases.
         if (disposing)
         {
            if (components != null)
            {
               components.Dispose();
            }
         }
         base.Dispose(disposing);
      }

      #region Windows Form Designer generated code

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         //
         // FrmHr_Profile_Exit
         //
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Text = "FrmHr_Profile_Exit";
         this.Name = "FrmHr_Profile_Exit";
      }
      #endregion
   }


}
