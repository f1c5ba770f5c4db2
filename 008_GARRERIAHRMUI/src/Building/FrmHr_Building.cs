/*
 * Builds the form for one building transaction, on top of FrmBase2. Every constructor except the
 * parameterless one sets TranId and then runs the same setup chain: LoadData, BindHeaderControls,
 * BindGrid, LoadContextMenu, ConfigGrid, SetControls, LoadLayout and LayoutItems. After setup, two
 * system variables decide whether the form starts on a new record or steps to the next one. The
 * key-based constructor instead loads one stored record in READ mode. Each constructor ends by
 * passing the first building row's Tran_Date to hr_building_equipment.GetBlance.
 */
using System;
using System.Windows.Forms;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.Building;
using Resources;

namespace GARRERIA.HRMUI.Building
{
    public partial class FrmHr_Building : FrmBase2
    {
        /// <summary>
        /// Manager whose hr_building and hr_building_equipment tables the constructors read once
        /// the setup chain has run.
        /// </summary>
        private Hr_Building_Manager buildingManager;
        /// <summary>
        /// Assigned only by the constructor that takes pr_key; the other constructors leave it
        /// null.
        /// </summary>
        private object primaryKey;

        protected GARRERIAShadowPanel groupVoucher;
        protected GARRERIAShadowPanel group_Contract;
        protected GARRERIAShadowPanel group_Ground;
        protected GARRERIAShadowPanel group_BTS;
        protected GARRERIAShadowPanel Group_Electricity;
        protected GARRERIAShadowPanel groupDesign_1;
        protected GARRERIAShadowPanel groupDesign_2;
        protected GARRERIAShadowPanel groupDesign_3;
        protected System.ComponentModel.IContainer components;
        protected GARRERIATextCom txtTran_No;
        protected GARRERIADateCom txtTran_Date;
        private GARRERIAComboCom comboStatus;
        private GARRERIAButton buttonContractSearch;
        private GARRERIATextCom textContractNo;
        private GARRERIADateCom dateContractStart;
        private GARRERIATextCom textContractName;
        private GARRERIAButton buttonContractBrowse;
        private GARRERIANumericCom monthsCount;
        private GARRERIADateCom dateGroundEnd;
        private GARRERIANumericCom numericBtsCount;
        private GARRERIANumericCom numericBtsHeight;
        private GARRERIANumericCom numericElectricPower;
        private GARRERIANumericCom numericElectricCost;
        private GARRERIANumericCom numericDesignWidth;
        private GARRERIANumericCom numericDesignDepth;
        private GARRERIANumericCom numericDesignLoad;
        private GARRERIANumericCom numericDesignArea;
        private GARRERIATextCom textOwnerName;
        private GARRERIAButton buttonOwnerBrowse;
        private GARRERIADateCom dateOwnerSigned;
        private GARRERIATextCom textOwnerPhone;
        private GARRERIAButton buttonOwnerClear;
        private GARRERIAMemoCom memoRemarks;
        private GARRERIAMemoCom memoDescription;
        private GARRERIAMemoCom memoNotes;
        private GARRERIACheckCom checkActive;
        private GARRERIADateCom dateVoucherStart;
        private GARRERIADateCom dateVoucherEnd;
        private GARRERIADateCom dateVoucherIssued;
        private GARRERIATextCom textVoucherNo;
        private GARRERIATextCom textVoucherRef;
        private GARRERIATextCom textVoucherAmount;
        private GARRERIAButton buttonVoucherSearch;
        private GARRERIATextCom textBuildingCode;
        private GARRERIAButton buttonBuildingBrowse;
        private GARRERIATextCom textBuildingAddress;
        private GARRERIAButton buttonBuildingClear;
        private GARRERIATextCom textBuildingArea;
        private GARRERIAButton buttonBuildingLink;
        private GARRERIATextCom textPlotNo;
        private GARRERIAButton buttonPlotBrowse;
        private GARRERIATextCom textPlotName;
        private GARRERIAButton buttonPlotClear;
        private GARRERIANameIDCom buildingLookup;
        private GARRERIAComboCom comboDepartment;
        private GARRERIALabel labelSummary;
        protected GARRERIAShadowPanel groupContruct_2;
        protected GARRERIAShadowPanel groupContruct_1;
        protected GARRERIAShadowPanel groupContruct_3;
        private GARRERIATextCom textContractorCode;
        private GARRERIADateCom dateContractorStart;
        private GARRERIATextCom textContractorName;
        private GARRERIATextCom textContractorPhone;
        private GARRERIANumericCom numericContractorRate;
        private GARRERIADateCom dateContractorEnd;
        private GARRERIAMemoCom memoContractorNotes;
        private GARRERIATextCom textSupplierCode;
        private GARRERIATextCom textSupplierName;
        private GARRERIADateCom dateSupplierStart;
        private GARRERIATextCom textSupplierPhone;
        private GARRERIAButton buttonSupplierBrowse;
        private GARRERIATextCom textSupplierAddress;
        private GARRERIAButton buttonSupplierClear;
        private GARRERIATextCom textSupplierEmail;
        private GARRERIAButton buttonSupplierLink;
        private GARRERIAButton buttonRecordFirst;
        private GARRERIAButton buttonRecordPrevious;
        private GARRERIAButton buttonRecordNext;
        private GARRERIADateCom dateRecordLast;
        private GARRERIAButton buttonRecordLast;

        /// <summary>
        /// Only builds the controls: no TranId is set, no data is loaded and buildingManager is
        /// never used.
        /// </summary>
        public FrmHr_Building()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Opens under a transaction type picked through FrmSelectTransaction. If the selector
        /// reports no choice, a dialog is shown, and cancelling it throws GARRERIAException so the
        /// form is never created.
        /// </summary>
        public FrmHr_Building(GARRERIAMain ftsmain, string transubclass)
            : base(ftsmain)
        {
            InitializeComponent();
            // The selector can report OK as soon as it is constructed, and in that case no dialog
            // is shown at all.
            FrmSelectTransaction trans = new FrmSelectTransaction(GARRERIAMain, transubclass);
            if (trans.OK)
            {
                TranId = trans.TranId;
            }
            else
            {
                trans.ShowDialog();
                if (trans.OK)
                    TranId = trans.TranId;
                else
                    throw new GARRERIAException(string.Empty);
            }
            // Reached only when a TranId was obtained, because the cancel path throws before this
            // line.
            trans.Close();
            // Appends a string-table entry and the TranId to the form's name, so forms opened for
            // different transaction ids get different names.
            Name = Name + StringTable.Get(6469) + TranId;
            // The setup chain runs in the same order in every constructor; keep that order when
            // adding steps, since the record navigation and balance lookup below read state it
            // produces.
            LoadData();
            BindHeaderControls();
            BindGrid();
            LoadContextMenu();
            ConfigGrid();
            SetControls();
            LoadLayout();
            LayoutItems();

            this.FocusControl = txtTran_No;
            // NewRecord takes precedence, and NextRecord runs only when the first flag is false.
            // Unboxing with (bool) throws if a variable is null or holds any other type.
            if ((bool)this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(47955)))
            {
                this.NewRecord();
            }
            else if ((bool)this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(47992)))
            {
                this.NextRecord();
            }

            // Skips the balance lookup when the table is null or has no rows. Only row 0 counts:
            // with three rows, GetBlance gets the first row's Tran_Date. A DBNull date makes
            // Convert.ToDateTime throw InvalidCastException.
            if (buildingManager.hr_building != null)
            {
                if (buildingManager.hr_building.DataTable.Rows.Count > 0)
                {
                    var date = Convert.ToDateTime(buildingManager.hr_building.DataTable.Rows[0]["Tran_Date"]);
                    buildingManager.hr_building_equipment.GetBlance(date);
                }
            }

        }

        /// <summary>
        /// Takes TranId straight from the caller, so no transaction-type dialog is shown and
        /// construction cannot be cancelled here.
        /// </summary>
        public FrmHr_Building(GARRERIAMain ftsmain, string transubclass, string tranid)
            : base(ftsmain)
        {
            InitializeComponent();
            TranId = tranid;
            Name = Name + StringTable.Get(6469) + TranId;
            LoadData();
            BindHeaderControls();
            BindGrid();
            LoadContextMenu();
            ConfigGrid();
            SetControls();
            LoadLayout();
            LayoutItems();

            this.FocusControl = txtTran_No;
            if ((bool)this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(47955)))
            {
                this.NewRecord();
            }
            else if ((bool)this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(47992)))
            {
                this.NextRecord();
            }

            // Same guard as above: null or empty tables skip GetBlance, and otherwise only the
            // first row's date is used.
            if (buildingManager.hr_building != null)
            {
                if (buildingManager.hr_building.DataTable.Rows.Count > 0)
                {
                    var date = Convert.ToDateTime(buildingManager.hr_building.DataTable.Rows[0]["Tran_Date"]);
                    buildingManager.hr_building_equipment.GetBlance(date);
                }
            }
        }

        /// <summary>
        /// Same chain as the tranid constructor, with an MDI option. This constructor does not set
        /// FocusControl.
        /// </summary>
        public FrmHr_Building(GARRERIAMain ftsmain, string transubclass, string tranid, bool showdialog)
            : base(ftsmain)
        {
            InitializeComponent();
            TranId = tranid;
            Name = Name + StringTable.Get(6469) + TranId;
            LoadData();
            BindHeaderControls();
            BindGrid();
            LoadContextMenu();
            ConfigGrid();
            SetControls();
            LoadLayout();
            LayoutItems();
            // With showdialog true, the form becomes an MDI child of MainFormHolder.SharedForm.
            // With false, MdiParent is left as the base class set it.
            if (showdialog)
            {
                this.MdiParent = MainFormHolder.SharedForm;
            }

            // Same precedence as the other constructors: a new record if the first flag is true,
            // otherwise the next record if the second is.
            if ((bool)this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(47955)))
            {
                this.NewRecord();
            }
            else if ((bool)this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(47992)))
            {
                this.NextRecord();
            }
            // Runs after any NewRecord or NextRecord call, so the date comes from whatever row 0
            // holds at that point.
            if (buildingManager.hr_building != null)
            {
                if (buildingManager.hr_building.DataTable.Rows.Count > 0)
                {
                    var date = Convert.ToDateTime(buildingManager.hr_building.DataTable.Rows[0]["Tran_Date"]);
                    buildingManager.hr_building_equipment.GetBlance(date);
                }
            }
        }

        /// <summary>
        /// Opens one stored record by key. TranId and primaryKey are assigned before
        /// InitializeComponent, so both already hold their values while the controls are built.
        /// </summary>
        public FrmHr_Building(GARRERIAMain ftsmain, string tran_id, object pr_key)
            : base(ftsmain)
        {
            TranId = tran_id;
            primaryKey = pr_key;
            InitializeComponent();
            Name = Name + StringTable.Get(6469) + TranId;

            LoadData();
            BindHeaderControls();
            BindGrid();
            LoadContextMenu();
            ConfigGrid();
            SetControls();
            LoadLayout();

            // Loads the keyed record after LoadLayout and before LayoutItems. The system-variable
            // checks are skipped, so the form shows this record rather than a new or next one.
            buildingManager.LoadRecordWithPrkey(pr_key);
            // Forces read mode for the loaded record, whatever mode the setup chain left behind.
            Mode = DataMode.READ;
            LayoutItems();
            this.FocusControl = txtTran_No;
            // Because the keyed record is already loaded, the balance date here comes from that
            // record's first row.
            if (buildingManager.hr_building != null)
            {
                if (buildingManager.hr_building.DataTable.Rows.Count > 0)
                {
                    var date = Convert.ToDateTime(buildingManager.hr_building.DataTable.Rows[0]["Tran_Date"]);
                    buildingManager.hr_building_equipment.GetBlance(date);
                }
            }
        }

    }
}
