/*
 * Shows timekeeping data per organization unit: the organization tree is built from the data
 * object's Ts_HRM_Organization table, and selecting a node stores its id in searchText and reloads
 * the grid. LoadData copies the shared filter fields (dayStart, dayEnd, employeeId, listPrOrg,
 * timeWorkTypeId) into the Hr_Time_Work_V4 business object and reloads it. The first LoadData call
 * only creates that object and loads nothing, so a data load needs a later call. Period combo
 * changes fill dayStart and dayEnd, capped at the server date, and only act while hasLoadError is
 * false. The calculate button runs a server-side check before reloading.
 */
using System;
using System.Collections.Generic;
using System.Text;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

using System.Data;
using GARRERIA.Base.Controls;
using System.Drawing;

using GARRERIA.HRMBusiness.TimeKeeping;
using GARRERIA.HRMUI.Systems;

using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;

namespace GARRERIA.HRMUI.TimeKeeping
{
    //Đã nâng cấp
    //Phòng ban - Load theo tháng
    public partial class FrmHr_Time_Work_V4_Month_List : GARRERIA.Base.Forms.FrmDataList
    {
        public override void BindTreeList()
        {
            //xxxx do Tree dc tao tu dau cha, con toi cuoi cung
            //nen tao day mac dinh cach thuc sap xep theo thu tu dinh danh (Tree_Item_Id)
            treeList.CreateTreeList(DataObject.DataSet.Tables["Ts_HRM_Organization"],
                                    "Item_Name", "Tree_Item_Id");

            treeList.SetTextColumn(DataObject.GetFieldInfo("Order1"), true);//Id : Code            
            treeList.SetTextColumn(DataObject.GetFieldInfo("Id"), false);//Id : Code            
            treeList.SetTextColumn(DataObject.GetFieldInfo("Id_Root"), false);

            treeList.BindData();
        }

        public override void FocusedNodeChanged(TreeListNode node)
        {
            base.FocusedNodeChanged(node);
            // Reads the id column named by RelTreeListIdField from the node's bound DataRowView;
            // it becomes the search key for the reload below.
            string m_Id = ((DataRowView)treeList.GetDataRecordByNode(node))[RelTreeListIdField].ToString();
            searchText = m_Id;
            //Hien thong tin chi tiey cua phong ban duoc chon
            grid.SetIndicatorWidth(grid.ViewGrid.RowCount);
            LoadDataCall();
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            // Resolves the edit-detail form type for a table through the HRM dictionary lookup.
            return GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        public override Type GetFrmDicList(string tablename)
        {
            // Resolves the list form type through the shared dictionary lookup, not the HRM one
            // used for edit details.
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }
        public override void GridColumnHeaderCustomDraw(ColumnHeaderCustomDrawEventArgs e)
        {
            try
            {
                if (e.Column != null)
                {
                    e.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;

                    // The branches are tested in order and the first match wins. A field "E1_CN"
                    // is blue because the prefix test comes first, and "T1L" is orange because
                    // "T1" is tested before "L". The tests are case-sensitive, so "TOTAL" matches
                    // "L" but "Total" does not.
                    if (e.Column.FieldName.StartsWith("E1_"))
                    {
                        e.Appearance.ForeColor = Color.Blue;
                        e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
                    }
                    else if (e.Column.FieldName.IndexOf("CN") != -1)
                    {
                        e.Appearance.ForeColor = Color.Red;
                        e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
                    }
                    else if (e.Column.FieldName.IndexOf("T1") != -1)
                    {
                        e.Appearance.ForeColor = Color.Orange;
                        e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
                    }
                    else if (e.Column.FieldName.IndexOf("L") != -1)
                    {
                        e.Appearance.ForeColor = Color.Red;
                        e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is logged and not rethrown, so the header is still drawn with whatever
                // appearance was set before the failure.
                ExceptionManager.SaveLogError("GridColumnHeaderCustomDraw", ex);
            }
        }


        /// <summary>
        /// load du lieu
        /// </summary>
        public override void LoadData()
        {
            try
            {
                GARRERIAMain.WaitDialogShow(GARRERIAMain.ResourceManager.GetLocalizedText("FrmHr_Profile_Rewardzed_List", "Đang tải dữ liệu"), "");
                // The first call assigns the new object to both DataObject and timeWorkBusiness
                // and returns without loading.
                if (timeWorkBusiness == null)
                {
                    DataObject = new Hr_Time_Work_V4(GARRERIAMain);
                    timeWorkBusiness = (Hr_Time_Work_V4)DataObject;
                }
                else
                {
                    timeWorkBusiness.Day_Start = dayStart;
                    timeWorkBusiness.Day_End = dayEnd;
                    timeWorkBusiness.EmployeeId = employeeId;
                    timeWorkBusiness.ListPrOrg = listPrOrg;
                    timeWorkBusiness.TimeWorkTypeId = timeWorkTypeId;
                    // Filters must be copied before this call, because the business object loads
                    // using its own properties.
                    timeWorkBusiness.LoadData();
                    // Set true only after a successful load; the catch sets it false.
                    // OnPeriodComboChanged checks this flag before it updates the dates.
                    hasLoadError = true;
                }
            }
            catch (Exception ex)
            {
                hasLoadError = false;
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            finally
            {
                // Runs on success and on failure, so the wait dialog shown above is always closed.
                GARRERIAMain.WaitDialogHide();
            }
        }

        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            // The base layout is applied first; the hiding below then overrides the toolbar and
            // bottom panel settings it may have made.
            base.LoadLayout(ftsmain);
            ToolBar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.DeleteVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.EditVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.ChoiceVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            palBottom.Visible = false;
            ClearFilter = false;
        }

        public override void SaveLayout(GARRERIAMain ftsmain)
        {
        }

        public void SetControls()
        {

            // Each item pairs a period code with a localized caption. Some captions are looked up
            // under other forms' resource groups.
            List<ItemCombobox> _reportPeriod = new List<ItemCombobox>();
            _reportPeriod.Add(new ItemCombobox("THANG_TRUOC", GARRERIAMain.ResourceManager.GetLocalizedText("FrmHr_Time_Work_V4_S_Day_List", "Tháng vừa rồi")));
            _reportPeriod.Add(new ItemCombobox("THANG_NAY", GARRERIAMain.ResourceManager.GetLocalizedText("FrmHr_Time_Work_V4_Month_List", "Tháng này")));
            _reportPeriod.Add(new ItemCombobox("QUY_TRUOC", GARRERIAMain.ResourceManager.GetLocalizedText("FrmHr_Time_Work_V4_Month_List", "Quý vừa rồi")));
            _reportPeriod.Add(new ItemCombobox("QUY_NAY", GARRERIAMain.ResourceManager.GetLocalizedText("FrmHr_Time_Work_V4_Month_List", "Quý này")));
            _reportPeriod.Add(new ItemCombobox("NAM_TRUOC", GARRERIAMain.ResourceManager.GetLocalizedText("FrmHr_Profile_Evaluate_Basic_List", "Năm vừa rồi")));
            _reportPeriod.Add(new ItemCombobox("NAM_NAY", GARRERIAMain.ResourceManager.GetLocalizedText("FrmHr_Profile_Evaluate_Basic_List", "Năm này")));
            _reportPeriod.Add(new ItemCombobox("TATCA", GARRERIAMain.ResourceManager.GetLocalizedText("FrmRpt_Customer_Debt_List", "Tất cả")));
            _reportPeriod.Add(new ItemCombobox("KHAC", GARRERIAMain.ResourceManager.GetLocalizedText("FrmHr_Time_Work_V4_Month_List", "Khác")));
            _reportPeriod.Add(new ItemCombobox("NGAY_TRUOC", GARRERIAMain.ResourceManager.GetLocalizedText("FrmHr_Time_Work_V4_S_Day_List", "Hôm qua")));
            _reportPeriod.Add(new ItemCombobox("NGAY_NAY", GARRERIAMain.ResourceManager.GetLocalizedText("FrmHr_Time_Work_V4_Month_List", "Hôm nay")));
            _reportPeriod.Add(new ItemCombobox("TUAN_TRUOC", GARRERIAMain.ResourceManager.GetLocalizedText("FrmHr_Time_Work_V4_Month_List", "Tuần vừa rồi")));
            _reportPeriod.Add(new ItemCombobox("TUAN_NAY", GARRERIAMain.ResourceManager.GetLocalizedText("FrmHr_Time_Work_V4_Month_List", "Tuần này")));

            timeWorkTypeCombo.Set(_reportPeriod, "STATUS", false, true);
            // Null input is allowed on both editors so the date range can be left empty.
            dayStartEditor.DateTime.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            dayEndEditor.DateTime.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
        }

        private void OnPeriodComboChanged(object sender, ComboChangedEventArgs e)
        {
            try
            {
                if (!hasLoadError)
                {
                    DateTime dSTimeSv = Functions.GetShortDateTimeServer(GARRERIAMain);
                    // The period comes from monthSingleCombo, not from timeWorkTypeCombo, which
                    // holds the period list built in SetControls.
                    ReportPeriod oReportPeriod = (ReportPeriod)monthSingleCombo.ComboBox.SelectedItem;
                    // Caps both ends at the server date. With the server date on day 15 and a
                    // period from day 1 to day 30, DayEnd becomes day 15 and DayStart stays day 1.
                    // A period lying wholly in the future collapses to the server date at both
                    // ends.
                    if (oReportPeriod.DayEnd.CompareTo(dSTimeSv) > 0)
                        oReportPeriod.DayEnd = dSTimeSv;
                    if (oReportPeriod.DayStart.CompareTo(dSTimeSv) > 0)
                        oReportPeriod.DayStart = dSTimeSv;

                    dayStart = oReportPeriod.DayStart;
                    dayEnd = oReportPeriod.DayEnd;
                    // Keeps the editors in step with the fields that LoadData later copies into
                    // the business object.
                    dayStartEditor.DateTime.EditValue = dayStart;
                    dayEndEditor.DateTime.EditValue = dayEnd;
                }
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        private void OnCalculateClicked(object sender, EventArgs e)
        {
            try
            {
                string StrServer = string.Empty;
                // StrServer is filled by the check and holds the message shown when it fails; no
                // reload happens in that case.
                if (!Hr_Time_Work_V4.CheckTimeCalcuTimeWork(GARRERIAMain, ref StrServer))
                {
                    GARRERIAMessageBox.ShowErrorMessage(StrServer);
                    return;
                }
                // Runs the current-row handling before the reload, in this order.
                CurrentRowChanged();

                LoadDataCall();
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
    }
}
