/*
 * Defines a list form for monthly timekeeping records whose parameterized constructor drives the
 * whole setup. That constructor stores the date range and work-type id, hands the timekeeping
 * config to the business object, and builds the tree list and grid. It then loads the saved layout
 * and the data, configures the controls, and finally loads time data for the given range. A wait
 * dialog covers this sequence and is closed in a finally block.
 */
using DevExpress.Charts.Native;
using DevExpress.DataProcessing;
using DevExpress.XtraBars;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.HRMBusiness;
using GARRERIA.ShareBusiness;
using GARRERIA.HRMBusiness.TimeKeeping;
using GARRERIA.Tools;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Windows.Forms;
using System.Web;
using Excel = Microsoft.Office.Interop.Excel;
using zkemkeeper;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.ShareUI;
using DevExpress.XtraReports.UI;
using Microsoft.Office.Interop.Excel;
using GARRERIA.HRMReport.TimeKeeping;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmHr_Time_Work_V4_Month_List : FrmDataList
    {
        /// <summary>
        /// Stays true from this initializer in the parameterized constructor; only the
        /// parameterless constructor recomputes it from the kiosk config value.
        /// </summary>
        bool hasLoadError = true;
        DateTime dayEnd = DateTime.Today;
        DateTime dayStart = DateTime.Today;
        Hr_Time_Work_V4 timeWorkBusiness = new Hr_Time_Work_V4();
        string searchText = string.Empty;
        string timeWorkTypeId = string.Empty;
        string employeeId = string.Empty;
        string listPrOrg = string.Empty;
        string orderField = string.Empty;
        private System.ComponentModel.IContainer components;

        public FrmHr_Time_Work_V4_Month_List()
        {
            InitializeComponent();
            // True when IS_USER_KIOSKWEB_CHAMCONG converts to 0, false for any other number.
            hasLoadError = SystemCRMConfig.IS_USER_KIOSKWEB_CHAMCONG.ToAsNumInt() == 0;

            dayStart = DateTime.Today;
            dayEnd = DateTime.Today;
            searchText = string.Empty;
            timeWorkTypeId = string.Empty;
            employeeId = string.Empty;
            listPrOrg = string.Empty;
            orderField = string.Empty;
        }

        public FrmHr_Time_Work_V4_Month_List(GARRERIAMain ftsmain, DateTime day_start, DateTime day_end, string timeWorkTypeId, Hr_Time_Work_Config mHr_Time_Work_Config) : base(ftsmain, "FrmHr_Time_Work_V4_Month_List")
        {
            try
            {
                RelTreeListIdField = "FrmHr_Time_Work_V4_Month_List";
                RelGridIdField = "FrmHr_Time_Work_V4_Month_List";
                ParentRelGridIdField = "FrmHr_Product_List";

                this.timeWorkTypeId = timeWorkTypeId;
                this.dayStart = day_start;
                this.dayEnd = day_end;

                InitializeComponent();
                // Appends the work-type id to the name, e.g. id "X" adds "FrmSystemControlX", so
                // forms opened for different work types get different names.
                this.Name = this.Name + "FrmSystemControl" + timeWorkTypeId;
                timeWorkBusiness.mHr_Time_Work_Config = mHr_Time_Work_Config;

                // The tree list is shown only when IS_USER_SUPPORT converts to a number greater
                // than zero.
                this.ShowTreeList = SystemCRMConfig.IS_USER_SUPPORT.ToAsNumInt() > 0;

                BindTreeList();
                BindGrid();
                base.GARRERIAMain.WaitDialogShow("Khởi tạo giao diện", "", ref base.ic_Wait, ref base.WaitDialogF);

                base.LoadLayout();

                // Replaces the first wait message with the localized loading text, falling back to
                // the given default when no translation exists.
                base.GARRERIAMain.WaitDialogShow(base.GARRERIAMain.ResourceManager.GetLocalizedText("Lmsg_LoadingData", "Đang tải dữ liệu"), "", ref base.ic_Wait, ref base.WaitDialogF);
                ApplyColumnLayout();
                LoadData();
                SetControls();
                ConfigGrid();
                ConfigTreeList();
                // Focuses the first root node only if one exists, so an empty tree does not index
                // past its node collection.
                if (this.treeList.Nodes.Count > 0) this.treeList.SetFocusedNode(this.treeList.Nodes[0]);
                LoadTimeData(day_start, day_end);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Runs on success and on failure, so the wait dialog opened above is always
                // hidden.
                GARRERIAMain.WaitDialogHide();
            }
        }
    }
}
