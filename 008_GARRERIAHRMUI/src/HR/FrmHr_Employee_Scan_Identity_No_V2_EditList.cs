/*
 * Keeps an edit-list form over a Hr_Employee_Temp_Import data object and adds a computed period
 * column to its rows. The full constructor resets its string state, sets up the grid, layout and
 * controls, and then reads a boolean system variable. LoadData creates the data object on its
 * first call and reloads it on later calls. Both paths then refill the period column through
 * CalculateServiceDurations and FormatPeriod. Read-only properties expose private string and flag
 * fields, and callers can also set IsUpdateSuccess.
 */
using System;
using System.ComponentModel;
using System.Net.Sockets;
using System.Data;
using System.Windows.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.HRMBusiness.HR;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_Employee_Scan_Identity_No_V2_EditList : FrmDataEditList
    {
        public string Employee_id
        {
            get { return employeeId; }
        }

        public string Employee_name
        {
            get
            {
                return employeeName;
            }
        }

        public string Pr_org_name
        {
            get
            {
                return prOrgName;
            }
        }

        public bool IsUpdateSuccess
        {
            get
            {
                return updateSucceeded;
            }
            set
            {
                updateSucceeded = value;
            }
        }

        public bool Is_open_detail
        {
            get
            {
                return isOpenDetail;
            }
        }

        /// <summary>
        /// Runs only the designer setup, so none of the grid, layout or system-variable steps of
        /// the other constructor happen here.
        /// </summary>
        public FrmHr_Employee_Scan_Identity_No_V2_EditList()
        {
            InitializeComponent();
        }

        public FrmHr_Employee_Scan_Identity_No_V2_EditList(GARRERIAMain ftsmain)
            : base(ftsmain)
        {
            tcpClient = new TcpClient();
            employeeId = string.Empty;
            lastScanValue = string.Empty;
            employeeName = string.Empty;
            prOrgName = string.Empty;
            Key_position = string.Empty;
            idFilter = string.Empty;
            systemValue = string.Empty;
            TranId = string.Empty;

            InitializeComponent();

            this.ShowTextFooter = Resources.IntConstants.Get(666396) != 0;

            // These run after InitializeComponent and in this order: grid configuration, saved
            // layout, item layout, then control setup.
            base.ConfigGrid();
            base.LoadLayout();
            this.LayoutItems();
            SetControls();

            try
            {
                // If the variable is missing or is not a valid boolean string, the exception is
                // swallowed and isSystemEnabled keeps its false default.
                isSystemEnabled = Convert.ToBoolean(GARRERIAMain.SystemVars.GetSystemVar(Resources.StringTable.Get(1661159)).ToString());
            }
            catch (Exception p)
            {
            }
        }

        private Hr_Employee_Temp_Import tempImport = null;
        private bool isInitialized = false;
        private bool isOpenDetail = false;
        private bool updateSucceeded = false;
        private bool isSystemEnabled = false;
        private IContainer components = null;
        private GARRERIAComboCom comboFilter;
        private RichTextBox descriptionBox;
        private GARRERIANameIDCom employeeIdField;
        private GARRERIAComboCom categoryCombo;
        private GARRERIADateCom dateCom;
        private GARRERIAButton buttonScan;
        private GARRERIACheckCom checkShowDetail;
        private GARRERIACheckCom checkCom;
        private GARRERIACheckCom checkOption3;
        private GARRERIAButton buttonClose;
        private TcpClient tcpClient = new TcpClient();
        private string employeeId = string.Empty;
        private string lastScanValue = string.Empty;
        private string employeeName = string.Empty;
        private string prOrgName = string.Empty;
        public string Key_position = string.Empty;
        private string idFilter = string.Empty;
        private string systemValue = string.Empty;
        public string TranId = string.Empty;

        public override void LoadData()
        {
            // The first call creates the data object and keeps a typed reference to it in
            // tempImport. Later calls reuse that object and only reload its data.
            if (tempImport == null)
            {
                DataObject = new Hr_Employee_Temp_Import(GARRERIAMain, Resources.IntConstants.Get(664048) != 0);
                tempImport = (Hr_Employee_Temp_Import)this.DataObject;
            }
            else
            {
                tempImport.LoadData();
            }

            // This runs after both branches, so the period column is refilled on every load, not
            // just the first.
            CalculateServiceDurations();
            systemValue = GARRERIAMain.SystemVars.GetSystemVar(Resources.StringTable.Get(84090)).ToString();
        }

        private void CalculateServiceDurations()
        {
            foreach (DataRow dtRow in tempImport.DataTable.Rows)
            {

                // Rows whose RowState, read as an integer, equals a configured constant are left
                // untouched.
                if ((int)dtRow.RowState != Resources.IntConstants.Get(664052))
                {
                    try
                    {
                      // The target column gets FormatPeriod applied to two date columns. A value
                      // that cannot convert to DateTime throws, and the empty catch skips that
                      // row, so it keeps its previous value.
                      dtRow[Resources.StringTable.Get(1722506)] = FormatPeriod(Convert.ToDateTime(dtRow[Resources.StringTable.Get(1271)]), Convert.ToDateTime(dtRow[Resources.StringTable.Get(26092)]));
                    }
                    catch (Exception e)
                    {
                    }


                }
            }
        }
        /// <summary>
        /// Subtracts the dates part by part, then borrows between parts. When days falls below a
        /// configured limit, a configured count is taken from months, and days gains the length of
        /// the month found by shifting birthDate by a configured offset. When months falls below
        /// its limit, years is reduced and months raised by configured amounts. The three parts are
        /// then placed into a format string.
        /// </summary>
        private string FormatPeriod(DateTime birthDate, DateTime now)
        {
            int years = now.Year - birthDate.Year;
            int months = now.Month - birthDate.Month;
            int days = now.Day - birthDate.Day;

            if (days < Resources.IntConstants.Get(664056))
            {
                months -= Resources.IntConstants.Get(664060);
                var nowPriorMonth = birthDate.AddMonths(Resources.IntConstants.Get(664064));
                days += DateTime.DaysInMonth(nowPriorMonth.Year, nowPriorMonth.Month);

            }
            if (months < Resources.IntConstants.Get(664068))
            {
                years -= Resources.IntConstants.Get(664072);
                months += Resources.IntConstants.Get(664076);
            }
            return String.Format(Resources.StringTable.Get(1722525), years, months, days);
        }
        
    }
}
