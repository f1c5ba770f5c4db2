/*
 * Lists building provider head records in a grid form built on FrmBase2Listing. Each full
 * constructor first sets the form Name, then runs LoadIssueCodes, LoadData, the field, grid and
 * layout setup, and optionally Filter. That order is required: LoadIssueCodes puts Name into its
 * query, and LoadData puts the resulting issueCodes and TableName into its own query. LoadLayout
 * sets which toolbar buttons and panels are visible, and LoadDm reloads one lookup table on
 * request.
 */
#region

using DevExpress.XtraBars;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Layout;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.Building;
using GARRERIA.ShareUI;
using Resources;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
#endregion

namespace GARRERIA.HRMUI.Building
{
    public partial class FrmHr_Building_Provider_Listing : FrmBase2Listing
    {
        #region Members Variable

        /// <summary>
        /// Stays false unless the filter or purchase-link constructor sets it from a
        /// CtlDefaultManager setting.
        /// </summary>
        private bool configFlagA = false;
        /// <summary>
        /// Only the third constructor sets this, together with prDetailId.
        /// </summary>
        private bool linkPurchase = false;
        private bool configFlagC = false;
        private System.ComponentModel.IContainer components = null;
        private GARRERIADateCom dateStart;
        private GARRERIASingleComboCom comboStatus;
        private GARRERIADateCom dateEnd;
        private GARRERIAButton buttonFilter;
        protected GARRERIAShadowPanel groupFilter;
        protected GARRERIANameIDCom txtPr_Detail_Id;
        protected GARRERIANameIDCom txtDm_Building;
        private GARRERIAButton actionButton;
        private GARRERIACheckCom checkActive;
        private string tranSubClass = string.Empty;
        private string filterText = string.Empty;

        public System.Data.DataTable tblIssueTran = new System.Data.DataTable();
        private string prDetailId = string.Empty;
        /// <summary>
        /// Starts as HRM_Table.TRANS_CLASS_PR, and LoadIssueCodes appends a separator plus each
        /// accepted transaction id to it; LoadData splices the result straight into its SQL.
        /// </summary>
        private string issueCodes = string.Empty;

        #endregion

        #region Constructor
        /// <summary>
        /// Builds the controls only, with no table name, data, grid or layout setup, so the form
        /// stays empty.
        /// </summary>
        public FrmHr_Building_Provider_Listing()
        {
            BuildLayout();
        }

        public FrmHr_Building_Provider_Listing(GARRERIAMain ftsmain, Hr_Building_Provider_Manager hr_building_provider_manager, string tran_class, string tran_sub_class, string tran_id, bool Dialog)
            : base(ftsmain, hr_building_provider_manager, tran_class, tran_id, Dialog)
        {
            this.tranSubClass = tran_sub_class;
            BuildLayout();

            TableName = HRM_Tables.HR_BUILDING_PROVIDER_HEAD_TB;
            // tran_id takes precedence over the sub class; for a tran_id of "X" the Name becomes
            // the upper-cased Name plus Slash plus "X".
            if (!string.IsNullOrEmpty(tran_id))
            {
                Name = Name.ToUpper() + SysString.Slash + tran_id;
            }
            else if (!string.IsNullOrEmpty(this.tranSubClass))
            {
                Name = Name.ToUpper() + SysString.Slash + this.tranSubClass;
            }
            // LoadIssueCodes must come after Name is final, because its query is built around
            // Name.
            LoadIssueCodes();
            LoadData();
            LoadFields();
            BindGrid();
            base.ConfigGrid();
            base.LoadLayout();
            SetControls();
            LayoutItems();

            // Read after the layout is applied, so it has no effect on the LoadLayout call above.
            configFlagC = CtlDefaultManager.I00003189_Save_Layout() != 0;

            // The stored value is unboxed, so it must be a bool.
            if ((bool)GARRERIAMain.SystemVars.GetSystemVar(Hr_Register_KeyCode.CBO_DEFAULT_FILTER))
            {
                Filter();
            }

        }

        /// <summary>
        /// Runs the same sequence as the first constructor and also keeps the filter argument, but
        /// reads configFlagA before the layout is built and takes configFlagC from a different
        /// setting.
        /// </summary>
        public FrmHr_Building_Provider_Listing(GARRERIAMain ftsmain, Hr_Building_Provider_Manager hr_building_provider_manager, string tran_class, string tran_sub_class, string tran_id, string filter, bool Dialog)
            : base(ftsmain, hr_building_provider_manager, tran_class, tran_id, Dialog)
        {
            configFlagA = CtlDefaultManager.I00003262_Int_Save_Size() != 0;
            this.tranSubClass = tran_sub_class;
            filterText = filter;

            BuildLayout();

            TableName = HRM_Tables.HR_BUILDING_PROVIDER_HEAD_TB;
            if (!string.IsNullOrEmpty(tran_id))
            {
                Name = Name.ToUpper() + SysString.Slash + tran_id;
            }
            else if (!string.IsNullOrEmpty(this.tranSubClass))
            {
                Name = Name.ToUpper() + SysString.Slash + this.tranSubClass;
            }

            LoadIssueCodes();
            LoadData();
            LoadFields();
            BindGrid();
            base.ConfigGrid();
            base.LoadLayout();
            SetControls();
            LayoutItems();

            // Uses a different setting from the other constructors, so each form variant keeps its
            // own layout choice.
            configFlagC = CtlDefaultManager.I00003195_Save_Layout() != 0;

            if ((bool)GARRERIAMain.SystemVars.GetSystemVar(Hr_Register_KeyCode.CBO_DEFAULT_FILTER))
            {
                Filter();
            }
        }

        /// <summary>
        /// Runs the purchase-link variant, which keeps the purchase detail id and the link flag
        /// before the common load sequence.
        /// </summary>
        public FrmHr_Building_Provider_Listing(GARRERIAMain ftsmain,
            Hr_Building_Provider_Manager hr_building_provider_manager, string tran_class, string tran_sub_class, string tran_id,
            bool Dialog, bool linkPurchase, string prdetailid)
            : base(ftsmain, hr_building_provider_manager, tran_class, tran_id, Dialog)
        {
            prDetailId = prdetailid;
            this.linkPurchase = linkPurchase;

            configFlagA = CtlDefaultManager.I00003200_Int_Save_Size() != 0;
            this.tranSubClass = tran_sub_class;
            BuildLayout();

            TableName = HRM_Tables.HR_BUILDING_PROVIDER_HEAD_TB;
            if (!string.IsNullOrEmpty(tran_id))
            {
                // Unlike the other constructors, a tran_id here only upper-cases Name and adds no
                // suffix.
                Name = Name.ToUpper();
            }
            else if (!string.IsNullOrEmpty(this.tranSubClass))
            {
                Name = Name.ToUpper() + SysString.Slash + this.tranSubClass;
            }
            LoadIssueCodes();
            LoadData();
            LoadFields();
            BindGrid();
            base.ConfigGrid();
            base.LoadLayout();
            SetControls();
            LayoutItems();

            configFlagC = CtlDefaultManager.I00003201_Save_Layout() != 0;

            if ((bool)GARRERIAMain.SystemVars.GetSystemVar(Hr_Register_KeyCode.CBO_DEFAULT_FILTER))
            {
                Filter();
            }
        }

        /// <summary>
        /// Queries the transaction ids tied to this form's Name and builds the list of codes that
        /// LoadData filters on.
        /// </summary>
        private void LoadIssueCodes()
        {
            DataTable tb = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand(
                  StringTable.Get(1160220) + Name + StringTable.Get(6511)), StringTable.Get(313705));

            // Resetting here means a repeated call rebuilds the list; if the query returns no
            // rows, only TRANS_CLASS_PR remains.
            issueCodes = HRM_Table.TRANS_CLASS_PR;

            foreach (DataRow dr in tb.Rows)
            {
                // The nested checks append a row only when its id matches none of the four
                // excluded values; for rows "A" and "B", issueCodes becomes TRANS_CLASS_PR,
                // separator, "A", separator, "B".
                if (dr[HRM_Table.TRAN_ID].ToString() != HRM_Table.AC_CLASS_BARCODE)
                {
                    if (dr[HRM_Table.TRAN_ID].ToString() != StringTable.Get(51618))
                    {
                        if (dr[HRM_Table.TRAN_ID].ToString() != StringTable.Get(11042))
                        {
                            if (dr[HRM_Table.TRAN_ID].ToString() != StringTable.Get(1160374))
                            {
                                issueCodes = issueCodes + StringTable.Get(11829) + dr[HRM_Table.TRAN_ID].ToString().Trim();
                            }
                        }
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Runs the base layout first, then overrides toolbar and panel visibility.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            // New and Delete are shown for any transaction other than NEW_PRO, and for NEW_PRO
            // when the form is in FIND mode.
            if (this.Tran_Id != Hr_Building_Provider_Tran_Type.NEW_PRO || Mode == FindMode.FIND)
            {
                this.toolbar.NewVisible = BarItemVisibility.Always;
                this.toolbar.DeleteVisible = BarItemVisibility.Always;
            }
            else
            {
                // Delete visibility is left as the base layout set it, and the window is
                // minimized.
                toolbar.NewVisible = BarItemVisibility.Never;
                this.WindowState = FormWindowState.Minimized;
            }
            // Each of these three visibilities depends on a stored setting being non-zero.
            this.groupControl.Visible = IntConstants.Get(426692) != 0;
            this.groupFilter.Visible = CtlDefaultManager.I00003192_Show_Panel_Find() != 0;
            actionButton.Visible = CtlDefaultManager.I00003193_Show_Filter_But() != 0;

        }

        /// <summary>
        /// Creates three flow layouts: the header (groupBox) and filter panel (groupFilter) use
        /// zero margins and gaps, and the grid container (groupControl) uses 2-pixel margins with a
        /// horizontal gap of 3.
        /// </summary>
        public override void LayoutItems()
        {
            FlowLayout fLowHeader = new FlowLayout
            {
                Alignment = FlowAlignment.Near,
                TopMargin = 0,
                BottomMargin = 0,
                HorzNearMargin = 0,
                VGap = 0,
                HGap = 0,
                ContainerControl = groupBox,
                AutoHeight = false,
                AutoLayout = true
            };

            FlowLayout fLowNoMarks = new FlowLayout
            {
                Alignment = FlowAlignment.Near,
                TopMargin = 0,
                BottomMargin = 0,
                HorzNearMargin = 0,
                VGap = 0,
                HGap = 0,
                ContainerControl = groupFilter,
                AutoHeight = false,
                AutoLayout = true
            };

            FlowLayout fLowGrid = new FlowLayout
            {
                Alignment = FlowAlignment.Near,
                TopMargin = 2,
                BottomMargin = 2,
                HorzNearMargin = 2,
                VGap = 2,
                HGap = 3,
                ContainerControl = groupControl,
                AutoHeight = false,
                AutoLayout = true
            };
        }

        #region Functions

        /// <summary>
        /// Rebuilds the DataSet from scratch on each call, replacing any earlier one along with its
        /// lookup tables.
        /// </summary>
        public override void LoadData()
        {
            DataSet = new DataSet();

            // The query concatenates issueCodes and TableName, so LoadIssueCodes and the TableName
            // assignment must both run first.
            SqlQuery = StringTable.Get(812263) + issueCodes + StringTable.Get(1160385) + TableName + StringTable.Get(1160398);

            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(SqlQuery), DataSet, TableName);
            DataTable = DataSet.Tables[TableName];

            // Lookup tables are attached only when a manager exists and returns them; a null table
            // is skipped.
            if (ObjectManager != null)
            {
                DataTable tb;
                tb = ObjectManager.GetDmNoLoad(HRM_Register_KeyCode.I00000012_Dm_Building);
                if (tb != null)
                {
                    // A copy is added because an ADO.NET DataTable can belong to only one DataSet;
                    // adding the manager's own table would throw if it already has one.
                    DataSet.Tables.Add(tb.Copy());
                }

                tb = ObjectManager.GetDmNoLoad(HRM_Register_KeyCode.I00000008_Dm_Employee);
                if (tb != null)
                {
                    DataSet.Tables.Add(tb.Copy());
                }
            }

            // Loads the localized table, filtering it by this form's Tran_Class.
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, SysTable.TB_1, SysTable.TB_2, StringTable.Get(1160421) + Tran_Class + StringTable.Get(6511));

        }

        /// <summary>
        /// Only one table name triggers a reload, filtered by EMP_ID; any other name does nothing.
        /// </summary>
        public override void LoadDm(string tablename)
        {

            if (tablename == StringTable.Get(155860))
            {
                GARRERIAMain.TableManager.LoadTableByFilter(DataSet, StringTable.Get(155860), HRM_Table.EMP_ID);
            }
        }
        #endregion
    }
}
