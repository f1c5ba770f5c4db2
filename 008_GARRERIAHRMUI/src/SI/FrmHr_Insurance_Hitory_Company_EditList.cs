/*
 * Shows an editable grid of insurance history records that are held in a
 * Hr_Insurance_History_Company object, on top of the FrmDataEditList base form. Each constructor
 * runs InitializeComponent, reads the footer setting from IntConstants, and then calls ConfigGrid
 * and LoadLayout. Only the employee constructor also calls LoadData. LoadData creates or reloads
 * the data object, and BindGrid turns that object's DataSet into typed grid columns. After the
 * first LoadData, DataObject and pHr_Insurance_History_Company refer to the same instance, so
 * later reloads reach the grid through either reference.
 */
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.SI;
using GARRERIA.HRMUI.Systems;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraBars;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Classes;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using Resources;

namespace GARRERIA.HRMUI.SI
{
    public class FrmHr_Insurance_Hitory_Company_EditList : FrmDataEditList
    {
        /// <summary>
        /// Typed reference to the same object stored in DataObject; LoadData treats null here as
        /// "not yet created".
        /// </summary>
        public Hr_Insurance_History_Company pHr_Insurance_History_Company;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Employee filter for loading; an empty string means no employee has been given, and
        /// LoadData then skips the reload branch.
        /// </summary>
        string pEmployeeId = string.Empty;
        /// <summary>
        /// Builds only the designer state, without grid setup, layout or data; the other
        /// constructors add those steps.
        /// </summary>
        public FrmHr_Insurance_Hitory_Company_EditList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Starts with no employee filter and sets up grid and layout, but loads no data itself.
        /// </summary>
        public FrmHr_Insurance_Hitory_Company_EditList(GARRERIAMain ftsmain)
            : base(ftsmain)
        {
            pEmployeeId = string.Empty;
            InitializeComponent();
            ShowTextFooter = IntConstants.ReadInt(59792) != 0;
            ConfigGrid();
            LoadLayout();
        }
        /// <summary>
        /// Keeps employee_id before the LoadData call, because LoadData passes pEmployeeId into the
        /// data object; this is the only constructor that fills the grid at construction time.
        /// </summary>
        public FrmHr_Insurance_Hitory_Company_EditList(GARRERIAMain ftsmain, string employee_id, bool isdlg)
            : base(ftsmain, IntConstants.ReadInt(59796) != 0)
        {
            InitializeComponent();
            pEmployeeId = employee_id;

            ShowTextFooter = IntConstants.ReadInt(59800) != 0;
            ConfigGrid();
            LoadLayout();
            LoadData();

        }
        /// <summary>
        /// Sets up the same way as the single-argument constructor.
        /// </summary>
        public FrmHr_Insurance_Hitory_Company_EditList(GARRERIAMain ftsmain, bool isdlg)
            : base(ftsmain)
        {
            pEmployeeId = string.Empty;
            InitializeComponent();
            ShowTextFooter = IntConstants.ReadInt(59804) != 0;
            ConfigGrid();
            LoadLayout();
        }

        /// <summary>
        /// On the first call it creates the data object for pEmployeeId; later calls with a
        /// non-empty id reassign EMPLOYEE_ID and reload. A later call while the id is empty leaves
        /// the existing data unchanged.
        /// </summary>
        public override void LoadData()
        {
            try
            {
                // Creation passes the current employee id into the data object's constructor, so
                // an empty id at this point also reaches that object.
                if (pHr_Insurance_History_Company == null)
                {
                    DataObject = new Hr_Insurance_History_Company
                        (this.GARRERIAMain, pEmployeeId);
                    pHr_Insurance_History_Company = (Hr_Insurance_History_Company)DataObject;
                }
                else if (pEmployeeId != string.Empty)
                {
                    // The id is assigned before LoadData so that the reload uses the new employee.
                    pHr_Insurance_History_Company.EMPLOYEE_ID = pEmployeeId;
                    pHr_Insurance_History_Company.LoadData();
                }

            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Builds the grid from DataObject's DataSet and table. Each field gets an editor chosen by
        /// its kind: text, combo, date, date-time, number or check.
        /// </summary>
        public override void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetTextColumn(DataObject.GetFieldInfo("EMPLOYEE_ID"), IntConstants.ReadInt(59608) != 0, IntConstants.ReadInt(59612) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("EMPLOYEE_NAME"), IntConstants.ReadInt(59616) != 0, IntConstants.ReadInt(59620) != 0);
            // The transaction-type and reason-type combos take their lists from the Si_Tran_Type
            // and Si_Reason_Type business classes, not from the form's DataSet.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("TRAN_TYPE_ID"), Si_Tran_Type.GetAllTranTypeList(this.GARRERIAMain));
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("REASON_TYPE_ID"), Si_Reason_Type.GetReasonTypeList_All_Reason(this.GARRERIAMain));
            // The position combo reads the "Pl_Position" table from the same DataSet, so the data
            // object must supply that table before BindGrid runs.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("POSITION_ID"), DataObject.DataSet.Tables["Pl_Position"], "POSITION_NAME", "POSITION_ID", (ComboComType)IntConstants.ReadInt(59624), IntConstants.ReadInt(59628) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("PL_OFFICE_ID"), IntConstants.ReadInt(59632) != 0, IntConstants.ReadInt(59636) != 0);
            grid.SetDateColumn(DataObject.GetFieldInfo("EFFECT_DATE"), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo("APPLY_DATE_FROM"), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo("APPLY_DATE_TO"), "", "");
            // Both paid-date bounds share one date-time format taken from StringTable.
            grid.SetDateTimeColumn(DataObject.GetFieldInfo("PAID_DATE_FROM"), StringTable.Get(184937));
            grid.SetDateTimeColumn(DataObject.GetFieldInfo("PAID_DATE_TO"), StringTable.Get(184937));
            grid.SetTextColumn(DataObject.GetFieldInfo("REASON"), IntConstants.ReadInt(59640) != 0, IntConstants.ReadInt(59644) != 0);
            grid.SetDateColumn(DataObject.GetFieldInfo("REASON_DATE"));
            grid.SetTextColumn(DataObject.GetFieldInfo("REASON_NO"), IntConstants.ReadInt(59648) != 0, IntConstants.ReadInt(59652) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("REASON_DESCRIPTION"), IntConstants.ReadInt(59656) != 0, IntConstants.ReadInt(59660) != 0);
            // Some field names are looked up through StringTable rather than written as literals;
            // the looked-up name must match a field the data object knows.
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(184837)), IntConstants.ReadInt(59664) != 0, IntConstants.ReadInt(59668) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(184887)), IntConstants.ReadInt(59672) != 0, IntConstants.ReadInt(59676) != 0);
            grid.SetDateColumn(DataObject.GetFieldInfo("PAID_DATE_FROM_DELIVERY"));
            grid.SetDateColumn(DataObject.GetFieldInfo("PAID_DATE_TO_DELIVERY"));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(181356)), IntConstants.ReadInt(59680));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(199579)), IntConstants.ReadInt(59684));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(199145)), IntConstants.ReadInt(59688));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(199180)), IntConstants.ReadInt(59692));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(199215)), IntConstants.ReadInt(59696));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(199614)), IntConstants.ReadInt(59700));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(199657)), IntConstants.ReadInt(59704));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(199700)), IntConstants.ReadInt(59708));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(188887)), IntConstants.ReadInt(59712));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(199743)), IntConstants.ReadInt(59716));
            grid.SetCheckColumn(DataObject.GetFieldInfo("CANCEL_FLAG"));
            grid.SetDateColumn(DataObject.GetFieldInfo("CANCEL_DATE"), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo("NOTE"), IntConstants.ReadInt(59720) != 0, IntConstants.ReadInt(59724) != 0);
            grid.SetCheckColumn(DataObject.GetFieldInfo("COMPANY_FLAG"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("WORKING_DAY_FLAG"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("OUT_COMPANY_FLAG"));
            grid.SetTextColumn(DataObject.GetFieldInfo("CANCEL_BY_"), IntConstants.ReadInt(59728) != 0, IntConstants.ReadInt(59732) != 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo("MONEY_REAL"), IntConstants.ReadInt(59736));
            grid.SetNumberColumn(DataObject.GetFieldInfo("MONEY_LAST_MONTH"), IntConstants.ReadInt(59740));
            grid.SetNumberColumn(DataObject.GetFieldInfo("MONEY_THIS_MONTH"), IntConstants.ReadInt(59744));
            // BindData comes last, so every column editor is in place before rows are shown.
            grid.BindData();
        }

        /// <summary>
        /// Changes toolbar visibility and the per-column edit permissions after the base layout is
        /// applied.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            // Calling the base first stops its layout from overwriting the settings made below.
            base.LoadLayout(ftsmain);
            ToolBar.NewVisible = (BarItemVisibility)IntConstants.ReadInt(59748);
            ToolBar.SaveNewVisible = (BarItemVisibility)IntConstants.ReadInt(59752);
            // Columns are looked up by name, so each named column must already exist on ViewGrid
            // when this runs.
            grid.ViewGrid.Columns["EMPLOYEE_NAME"].OptionsColumn.AllowEdit = IntConstants.ReadInt(59756) != 0;
            grid.ViewGrid.Columns["TRAN_TYPE_ID"].OptionsColumn.AllowEdit = IntConstants.ReadInt(59760) != 0;
            grid.ViewGrid.Columns["REASON_TYPE_ID"].OptionsColumn.AllowEdit = IntConstants.ReadInt(59764) != 0;
            grid.ViewGrid.Columns["POSITION_ID"].OptionsColumn.AllowEdit = IntConstants.ReadInt(59768) != 0;

            grid.ViewGrid.Columns["EFFECT_DATE"].OptionsColumn.AllowEdit = IntConstants.ReadInt(59772) != 0;
            grid.ViewGrid.Columns["APPLY_DATE_FROM"].OptionsColumn.AllowEdit = IntConstants.ReadInt(59776) != 0;
            grid.ViewGrid.Columns["APPLY_DATE_TO"].OptionsColumn.AllowEdit = IntConstants.ReadInt(59780) != 0;
            grid.ViewGrid.Columns["CANCEL_BY_"].OptionsColumn.AllowEdit = IntConstants.ReadInt(59784) != 0;
        }

        /// <summary>
        /// Hands the mapping from table name to form type to the shared GetTypeDic helper.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);

        }
        #region Events & Methods

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only when disposing is true; base.Dispose still runs
            // in both cases.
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
        /// Creates the component container that Dispose releases and sets the form's scaling mode
        /// from IntConstants.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = (System.Windows.Forms.AutoScaleMode)IntConstants.ReadInt(59788);
            this.Text = "FrmHr_Insurance_Hitory_Company_EditList";
            this.Name = "FrmHr_Insurance_Hitory_Company_EditList";

        }
        #endregion

    }
}
