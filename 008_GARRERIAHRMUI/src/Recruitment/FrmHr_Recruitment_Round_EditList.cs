/*
 * An editing list form for recruitment rounds. On construction it derives a default period from
 * the server clock and configured integers, then pushes that period into the date selectors. It
 * then configures the grid, loads the data and layout, and finally stores the last round id as a
 * status filter and checks permissions for the first round. LoadData works in two passes. When no
 * data object exists, it only creates a Hr_Recruitment_Round, assigns round and returns. Later
 * calls fill the SQL parameters once, copy the selected dates into the round, then reload and
 * rebind the grid.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.Recruitment;
using GARRERIA.ShareUI;

namespace GARRERIA.HRMUI.Recruitment
{
    public partial class FrmHr_Recruitment_Round_EditList : FrmDataEditList
    {
        /// <summary>
        /// Typed reference to the same object as DataObject, assigned when LoadData creates it.
        /// </summary>
        private Hr_Recruitment_Round round;
        private bool isColumnEditing;
        private DataRow permissionRow;
        private System.ComponentModel.IContainer components;
        private GARRERIAButton btnNextRound;
        private GARRERIAButton ApproveButton;
        private GARRERIADateCom dateEnd;
        private GARRERIADateCom dateStart;
        private GARRERIASingleComboCom periodCombo;
        private GARRERIAComboCom roundCombo;
        private ContextMenuStrip contextMenu;
        private ToolStripMenuItem menuItemFirst;
        private ToolStripMenuItem editMenuItem;
        private ToolStripMenuItem menuItemNext;
        private GARRERIACheckCom checkActive;
        private GARRERIAButton RejectButton;
        private ToolStripMenuItem menuItemCopy;
        private ToolStripMenuItem menuItemDelete;
        private GARRERIAButton btnPrint;
        /// <summary>
        /// Receives the id from GetLastRoundID at the end of the constructor.
        /// </summary>
        private string StatusFilterValue = string.Empty;
        private List<string> SelectedRows = new List<string>();
        private List<string> CheckedRows = new List<string>();
        /// <summary>
        /// Placeholder bounds that the constructor replaces with server-derived values before the
        /// first load.
        /// </summary>
        private DateTime periodStart = DateTime.Today;
        private DateTime endDate = DateTime.Today;

        public FrmHr_Recruitment_Round_EditList()
        {
            InitializeComponent();
        }

        public FrmHr_Recruitment_Round_EditList(GARRERIAMain ftsmain) : base(ftsmain)
        {
            GARRERIAMain = ftsmain;
            AllowShowNote = Resources.IntConstants.Get(376084) != 0;
            InitializeComponent();
            // Server time anchors the period, and the day of month comes from a configured
            // integer. A value past the month's length makes the DateTime constructor throw.
            DateTime dtNow = Functions.GetDateTimeServer(GARRERIAMain);
            periodStart = new DateTime(dtNow.Year, dtNow.Month, Resources.IntConstants.Get(376088));
            // The end is the start plus a configured month count, then plus a configured day
            // offset.
            DateTime d2 = periodStart.AddMonths(Resources.IntConstants.Get(376092));
            endDate = d2.AddDays(Resources.IntConstants.GetValue(376096));
            SelectPeriodForDates(periodStart, endDate);
            ShowTextFooter = Resources.IntConstants.Get(376104) != 0;
            ConfigGrid();
            LoadData();
            SetControls();
            LoadLayout();

            StatusFilterValue = round.GetLastRoundID();
            CheckRoundPermission(round.GetFirstRoundID());
        }

        #region public method

        public override void LoadData()
        {
            // The first call only constructs the data object, so no query runs and the grid is not
            // bound. The flag is true when its configured integer is nonzero.
            if (DataObject == null)
            {
                DataObject = new Hr_Recruitment_Round(GARRERIAMain, Resources.IntConstants.Get(373024) != 0);
                round = (Hr_Recruitment_Round)DataObject;
                return;
            }

            // FormName acts as a once-only marker, so these parameters keep the constructor's
            // period on every reload. DateStart and DateEnd below follow the editors on each call.
            if (round.FormName == string.Empty)
            {
                round.FormName = Name;
                round.ParaSQL = new System.Collections.Hashtable();
                // Dates are quoted and formatted day/month/year, so the fifth of March becomes
                // '05/03/' plus the year, inside single quotes.
                round.ParaSQL.Add("DateFrom", string.Concat("'", periodStart.ToString("dd/MM/yyyy"), "'"));
                round.ParaSQL.Add("DateTo", string.Concat("'", endDate.ToString("dd/MM/yyyy"), "'"));
            }
            round.Rec_Round_Id = round.GetFirstRoundID();
            // A null editor value converts to DateTime.MinValue, and a non-date value throws.
            round.DateStart = Convert.ToDateTime(dateStart.DateTime.EditValue);
            round.DateEnd = Convert.ToDateTime(dateEnd.DateTime.EditValue);
            DataObject.LoadData();
            grid.BindData();
        }
        #endregion
    }
}
