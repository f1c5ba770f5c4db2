/*
 * Shows and edits a shift plan as a grid with one row per employee and one column per day.
 * LoadData creates the Hr_Shift_Plan_V4 data object on its first call. Later calls reload it for
 * the dayStart to dayEnd range, then call SaveShiftPlan and UpdateLockedColumns. LayoutGrid
 * restores saved column settings and gives each day column a caption built from a date in the
 * month of dayStart. GridColumnHeaderCustomDraw reads the day number back from the text before the
 * colon in that caption to color holiday and Sunday headers. All of these share the
 * mHr_Shift_Plan_V4 object and the dayStart field.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.TimeKeeping;
using GARRERIA.HRMUI.Systems;

namespace GARRERIA.HRMUI.TimeKeeping
{
	public partial class FrmHr_Shift_Plan_V4_Editlist : FrmDataEditList
    {
		public override void BindTreeList()
		{
			// Builds the tree from one table of the data object, using the two string-table keys
			// as the node and parent fields; the three text columns must be set before BindData so
			// they are in place when the data is bound.
			this.treeList.CreateTreeList(base.DataObject.DataSet.Tables[Resources.StringTable.Get(3119)], Resources.StringTable.Get(3162), Resources.StringTable.Get(59603));
			this.treeList.SetTextColumn(base.DataObject.GetFieldInfo(Resources.StringTable.Get(3162)), false);
			this.treeList.SetTextColumn(base.DataObject.GetFieldInfo(Resources.StringTable.Get(59603)), false);
			this.treeList.SetTextColumn(base.DataObject.GetFieldInfo(Resources.StringTable.Get(3199)), true);
			this.treeList.BindData();
		}
        public override Type GetFrmDicEditDetail(string tablename)
        {
            // Looks up the detail edit form type for the given table name in the HRM dictionary
            // registry.
            return GetTypeHRMDic.GetTypeEditDetail(tablename);
        }
        public override Type GetFrmDicList(string tablename)
        {
            // Unlike the detail form, the list form type comes from the shared UI dictionary
            // lookup.
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }
        public override void GridColumnHeaderCustomDraw(ColumnHeaderCustomDrawEventArgs e)
		{
			try
			{
				if (e.Column != null)
				{
					// Columns named in excludedColumnNames keep their default header look.
					if (!Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(e.Column.Name, this.excludedColumnNames))
					{
						// A column whose name is a key in this plan table only gets a bold header
						// and skips the date logic below.
						if (this.mHr_Shift_Plan_V4.DataSet.Tables[Resources.StringTable.Get(80977)].Rows.Find(e.Column.Name) != null)
						{
							e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
						}
						else
						{
							// Relies on captions set in LayoutGrid starting with the day number
							// and a colon, for example "7:..." gives day 7. A caption without a
							// colon makes IndexOf return -1, so Substring throws and the catch
							// logs it.
							int colonIndex = e.Column.Caption.IndexOf(':');
							int day = Convert.ToInt16(e.Column.Caption.Substring(0, colonIndex));
							DateTime colDatetime = new DateTime(this.dayStart.Year, this.dayStart.Month, day);
							// The holiday check runs first, so a holiday that falls on a Sunday is
							// drawn red, not orange.
							if (this.mHr_Shift_Plan_V4.IsHoliday(colDatetime))
							{
								e.Appearance.ForeColor = Color.Red;
								e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
							}
							else if (colDatetime.DayOfWeek == DayOfWeek.Sunday)
							{
								e.Appearance.ForeColor = Color.Orange;
								e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				// A failed header draw is only logged, so painting goes on for the other columns.
				ExceptionManager.SaveLogError(MethodBase.GetCurrentMethod().Name, ex);
			}
		}
		public override void LoadData()
		{
			try
			{
				// The first call only creates the data object and does not set the date range or
				// reload; the branch below runs on every call after that.
				if (this.mHr_Shift_Plan_V4 == null)
				{
					base.DataObject = new Hr_Shift_Plan_V4(base.GARRERIAMain, true);
					this.mHr_Shift_Plan_V4 = base.DataObject as Hr_Shift_Plan_V4;
				}
				else
				{
					// The range must be set before LoadData so the reload reads the chosen period;
					// the save and the column locking then work on the fresh data.
					this.mHr_Shift_Plan_V4.Day_Start = this.dayStart;
					this.mHr_Shift_Plan_V4.Day_End = this.dayEnd;
					this.mHr_Shift_Plan_V4.LoadData();
					this.SaveShiftPlan();
					this.UpdateLockedColumns();
				}
			}
			catch (Exception ex)
			{
				base.GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
		}
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            // The context menu is set before base.LoadLayout runs.
            this.grid.ContextMenuStrip = this.contextMenuExport;
            base.ShowContextMenu = true;
            base.LoadLayout(ftsmain);
            // These toolbar items are hidden after the base layout has run.
            base.ToolBar.NewVisible = BarItemVisibility.Never;
            base.ToolBar.CopyVisible = BarItemVisibility.Never;
            base.ToolBar.DeleteVisible = BarItemVisibility.Never;
            base.ToolBar.ConfigVisible = BarItemVisibility.Never;
            base.ToolBar.PrintVisible = BarItemVisibility.Never;
            base.ToolBar.MsgVisible = BarItemVisibility.Never;
            this.grid.ViewGrid.OptionsView.ShowGroupPanel = false;
            this.buttonBrowse.ToolTip = base.GARRERIAMain.ResourceManager.GetLocalizedText("FrmHrPicPlanV4Editlist.btnNamePeriod.ToolTip", "Thiết lập chọn tên kỳ.");
            this.comboPlan.ComboBox.ToolTipTitle = base.GARRERIAMain.ResourceManager.GetLocalizedText("FrmHrPicPlanV4Editlist.cboNumMonths.ToolTipTitle", "Chú ý tính ngày mới xuất hiện dữ liệu hiển thị, khi phải nhỏ hơn hoặc bằng số ngày của tháng hiện tại");
            this.comboPlan.ComboBox.ToolTip = base.GARRERIAMain.ResourceManager.GetLocalizedText("FrmHrPicPlanV4Editlist.btnNumMonths.ToolTip", "Chú ý tính ngày mới xuất hiện dữ liệu hiển thị, khi phải nhỏ hơn hoặc bằng số ngày của tháng hiện tại");
            this.browseButton.ToolTip = base.GARRERIAMain.ResourceManager.GetLocalizedText("FrmHrPicPlanV4Editlist.btnShowDepartment.ToolTip", "Mỗi lần load danh sách nhân viên thì load theo đơn vị thay vì load tất cả nhân viên, hạn chế lỗi luôn luôn hiển thị \"Bạn chưa có bất cứ thông báo chấm công mới nào!\"");
            this.buttonSaveAs.ToolTip = base.GARRERIAMain.ResourceManager.GetLocalizedText("FrmHrPicPlanV4Editlist.btnPreview.ToolTip", "(Tạm sử dung hỗ trợ cho xử lý bảng đánh dấu mã chấm công vẫn còn điểm lỗi, sẽ xóa khi đã chắc chấn không cần đến)");
            this.auxiliaryButton.ToolTip = base.GARRERIAMain.ResourceManager.GetLocalizedText("FrmHrPicPlanV4Editlist.btnViewEmployee.ToolTip", "Bạn có thể hạ thấp chức vụ nhỏ hơn quyền hạn của bạn!");
            this.browseButton.Enabled = true;
            this.comboPlan.ComboBox.Enabled = true;
            // Employee detail columns are made read-only by name. LayoutGrid also sets AllowEdit
            // from the saved column info, so whichever of the two runs last decides.
            this.grid.ViewGrid.Columns["EmpID"].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns["DepartmentID"].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns["ClassID"].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns["EmpNo"].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns["Full_Name"].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns["Em_Group"].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns["Em_Group_Name"].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns["Grade"].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns["Pos_Name"].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns["Job_Description"].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns["Group_Ids"].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns["Group_Names"].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns["DepartmentNPName"].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns["DepartmentNP"].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns["PosNPName"].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns["Tel_Number"].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns["Address"].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns["EmployeeOrder"].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns["Count_AL_Child"].OptionsColumn.AllowEdit = false;
            this.BuildShiftLegend();
        }
        public override void PrintRecord()
        {
            // Reads the print-enabled flag into a local and does nothing else.
            bool printEnabled = base.ToolBar.PrintEnable;
        }

		public void ReleaseObject(object obj)
		{
			try
			{
				// Lowers the runtime wrapper's reference count on a COM object; the returned count
				// is not used.
				int referenceCount = Marshal.ReleaseComObject(obj);
				obj = null;
			}
			catch (Exception ex)
			{
				obj = null;
				// Wraps any release failure in a new exception whose message holds the original
				// error text.
				throw new Exception("Exception Occured while releasing object " + ex.ToString());
			}
			finally
			{
				// Forces a full garbage collection on every call, whether the release worked or
				// not.
				GC.Collect();
			}
		}
		public override void SetControls()
		{
			// Binds the column combo to the table named by the same string-table key that
			// GridColumnHeaderCustomDraw searches.
			this.columnComboBox.Set(base.GARRERIAMain, Resources.StringTable.Get(80977), base.DataObject.DataSet, Resources.StringTable.Get(81609), Resources.StringTable.Get(671379), ComboComType.NameID, true);
			this.checkListDays.Set(base.GARRERIAMain, this.checkListItems, Resources.StringTable.Get(81514), Resources.StringTable.Get(81514));
		}
		public override void UpdateRecord()
		{
			try
			{
				base.UpdateRecord();
			}
			catch (Exception ex)
			{
				// After a save failure the error is processed, shown to the user and the form is
				// closed, so unsaved edits on it are lost.
				base.GARRERIAMain.ExceptionManager.ProcessException(ex);
				GARRERIAMessageBox.ShowErrorMessage(base.GARRERIAMain.MsgManager.Localize("FrmBase.Net.SaveRecordFaile") + "FrmBase.Title.InformError" + ex.ToString());
				this.CloseForm();
			}
		}
        protected override void LayoutGrid()
        {
            this.grid.ViewGrid.OptionsView.ShowAutoFilterRow = true;
            // Holds the width of the Em_Card_0101_Pr column, which is copied to every visible day
            // column. Day columns handled before that one in the loop still see 0 and get width 0.
            int startDateCol = Convert.ToInt32(0);
            foreach (GridColumn current in this.grid.ViewGrid.Columns)
            {
                // Sets an order from stored integers, falling back to each column's absolute
                // index; the next loop assigns VisibleIndex again from the loaded column info.
                current.VisibleIndex = base.GARRERIAMain.GridManager.ResolveIntWithDefault(base.Name, Resources.StringTable.Get(24628), current.FieldName, current.AbsoluteIndex);
            }
            foreach (GridColumn gridColumn in this.grid.ViewGrid.Columns)
            {
                GARRERIAGridColumnInfo gridColumnInfo = base.GARRERIAMain.GridManager.LoadColumnInfo(base.Name, Resources.StringTable.Get(24628), gridColumn.FieldName);
                gridColumn.VisibleIndex = gridColumnInfo.VisibleIndex;
                gridColumn.Width = gridColumnInfo.Width;
                gridColumn.OptionsColumn.AllowEdit = gridColumnInfo.Enabled;
                gridColumn.OptionsFilter.AllowFilter = gridColumnInfo.Filtered;
                // Columns whose field name starts with this prefix are day columns; every other
                // column takes its caption from the saved display name.
                if (gridColumn.FieldName.IndexOf(Resources.StringTable.Get(672147)) == 0)
                {
                    if (gridColumn.FieldName == "Em_Card_0101_Pr")
                    {
                        startDateCol = gridColumn.Width;
                    }
                    // The text from position 7 onward is read as the day of the month. A day that
                    // does not exist in dayStart's month, such as 30 in February, makes the
                    // DateTime constructor throw. The catch then captions the column "None" and
                    // hides it.
                    int day = Convert.ToInt32(gridColumn.FieldName.Substring(7));
                    try
                    {
                        DateTime columnDate = new DateTime(this.dayStart.Year, this.dayStart.Month, day);
                        gridColumn.Caption = Functions.Get_Weed_Day(base.GARRERIAMain, base.Name, columnDate);
                        gridColumn.Visible = true;
                    }
                    catch
                    {
                        gridColumn.Caption = "None";
                        gridColumn.Visible = false;
                    }
                }
                else
                {
                    gridColumn.Caption = gridColumnInfo.DisplayName;
                }
                // Saved info can pin a column to the left edge; otherwise the column scrolls with
                // the grid.
                gridColumn.Fixed = gridColumnInfo.FixColumn ? FixedStyle.Left : FixedStyle.None;
                if (gridColumnInfo.IsSum)
                {
                    this.grid.SetSummary(gridColumn, gridColumnInfo.SumType);
                }
                // Only columns that implement IRequire can be marked required; those that are get
                // the system info color as a cell background.
                IRequire require = gridColumn as IRequire;
                if (require != null)
                {
                    require.Require = gridColumnInfo.Require;
                    if (require.Require)
                    {
                        gridColumn.AppearanceCell.BackColor = SystemColors.Info;
                        gridColumn.AppearanceCell.Options.UseBackColor = true;
                    }
                }
                if (gridColumn.FieldName.IndexOf(Resources.StringTable.Get(672147)) == 0)
                {
                    if (gridColumn.Visible)
                    {
                        // This second parse reads from position 7, like the one above; it runs
                        // only for columns still visible after the caption step.
                        int day = Convert.ToInt32(gridColumn.FieldName.Substring(7));
                        try
                        {
                            // This check repeats the date test only to pick the width: a valid day
                            // gets the width taken from the Em_Card_0101_Pr column, an invalid one
                            // gets 0.
                            new DateTime(this.dayStart.Year, this.dayStart.Month, day);
                            gridColumn.Width = startDateCol;
                        }
                        catch
                        {
                            gridColumn.Width = Convert.ToInt32(0);
                        }
                    }
                }
            }
            // For Japanese the whole grid switches to a font that can draw Japanese text.
            if (base.GARRERIAMain.Language == Language.JP)
            {
                this.grid.SetFont("MS PGothic");
            }
        }
    }
}
