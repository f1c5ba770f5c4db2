/*
 * Builds a transaction data-entry form on FrmBase2, with many panel and input controls held as
 * fields. Five constructors differ only in how they get the transaction id and the starting
 * record: an interactive selector, a passed id, a passed id with an MDI flag, or a passed id plus
 * a record key. Each id-setting constructor runs the same setup chain, from LoadData through
 * LayoutItems, in a fixed order before any record is touched. Two boolean system variables pick
 * the starting record, and four of the five constructors then refresh equipment balances from a
 * date read out of a provider row.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.Building;
using Resources;
using System;

namespace GARRERIA.HRMUI.Building
{
    public partial class FrmHr_Building_Provider : FrmBase2
    {
        /// <summary>
        /// Four constructors use this manager after the setup chain without checking the manager
        /// itself for null, so it must be set by then. Its hr_provider and hr_building_equipment
        /// members are null-checked before use.
        /// </summary>
        private Hr_Building_Provider_Manager providerManager;
        /// <summary>
        /// Holds the key passed to the two key-taking constructors. Both assign it before LoadData,
        /// so every setup call that follows can see it.
        /// </summary>
        private object providerContext;

        protected GARRERIA.Base.Controls.GARRERIAShadowPanel groupVoucher;

        protected GARRERIA.Base.Controls.GARRERIAShadowPanel group_Contract;

        protected GARRERIA.Base.Controls.GARRERIAShadowPanel group_Contract1;

        protected GARRERIA.Base.Controls.GARRERIAShadowPanel group_Building;

        protected GARRERIA.Base.Controls.GARRERIAShadowPanel group_Contract2;

        /// <summary>
        /// Designer component container. It is protected, like the panels and header fields, so
        /// derived forms can reach it, while most input controls are private.
        /// </summary>
        protected System.ComponentModel.IContainer components;

        /// <summary>
        /// Given initial focus through FocusControl in every constructor except the one that takes
        /// the showdialog flag.
        /// </summary>
        protected GARRERIA.Base.Controls.GARRERIATextCom txtTran_No;

        protected GARRERIA.Base.Controls.GARRERIADateCom txtTran_Date;

        private GARRERIA.Base.Controls.GARRERIAComboCom comboSelector1;

        private GARRERIA.Base.Controls.GARRERIAButton buttonCommand1;

        private GARRERIA.Base.Controls.GARRERIAButton buttonCommand2;

        private GARRERIA.Base.Controls.GARRERIAButton buttonCommand3;

        private GARRERIA.Base.Controls.GARRERIAButton buttonCommand4;

        private GARRERIA.Base.Controls.GARRERIAButton buttonCommand5;

        private GARRERIA.Base.Controls.GARRERIAButton buttonCommand6;

        private GARRERIA.Base.Controls.GARRERIAButton buttonCommand7;

        private GARRERIA.Base.Controls.GARRERIAButton buttonCommand8;

        private GARRERIA.Base.Controls.GARRERIAComboCom comboSelector2;

        private GARRERIA.Base.Controls.GARRERIAButton buttonCommand9;

        private GARRERIA.Base.Controls.GARRERIATextCom PrimaryFolderText;

        private GARRERIA.Base.Controls.GARRERIATextCom textField2;

        private GARRERIA.Base.Controls.GARRERIAButton buttonCommand10;

        private GARRERIA.Base.Controls.GARRERIAMemoCom memoField1;

        private GARRERIA.Base.Controls.GARRERIANumericCom UnitPriceNumeric;

        private GARRERIA.Base.Controls.GARRERIANumericCom numericField2;

        private GARRERIA.Base.Controls.GARRERIANumericCom TaxRateNumeric;

        private GARRERIA.Base.Controls.GARRERIANumericCom monthsEdit;

        private GARRERIA.Base.Controls.GARRERIADateCom dateField1;

        private GARRERIA.Base.Controls.GARRERIADateCom dateField2;

        private GARRERIA.Base.Controls.GARRERIATextCom textField3;

        private GARRERIA.Base.Controls.GARRERIADateCom dateField3;

        private GARRERIA.Base.Controls.GARRERIATextCom textField4;

        private GARRERIA.Base.Controls.GARRERIATextCom PrimaryFileText;

        private GARRERIA.Base.Controls.GARRERIAButton buttonCommand11;

        private GARRERIA.Base.Controls.GARRERIADateCom dateField4;

        private GARRERIA.Base.Controls.GARRERIADateCom dateField5;

        private GARRERIA.Base.Controls.GARRERIANumericCom numericField5;

        private GARRERIA.Base.Controls.GARRERIATextCom SecondaryFolderText;

        private GARRERIA.Base.Controls.GARRERIAButton buttonCommand12;

        private GARRERIA.Base.Controls.GARRERIAButton buttonCommand13;

        private GARRERIA.Base.Controls.GARRERIATextCom textField7;

        private GARRERIA.Base.Controls.GARRERIATextCom textField8;

        private GARRERIA.Base.Controls.GARRERIADateCom dateField6;

        private GARRERIA.Base.Controls.GARRERIADateCom dateField7;

        private GARRERIA.Base.Controls.GARRERIADateCom dateField8;

        private GARRERIA.Base.Controls.GARRERIADateCom dateField9;

        protected GARRERIA.Base.Controls.GARRERIAShadowPanel group_Bid;

        private GARRERIA.Base.Controls.GARRERIAButton buttonCommand14;

        private GARRERIA.Base.Controls.GARRERIADateCom dateField10;

        protected GARRERIA.Base.Controls.GARRERIAShadowPanel group_Bid2;

        private GARRERIA.Base.Controls.GARRERIATextCom textField9;

        private GARRERIA.Base.Controls.GARRERIADateCom dateField11;

        protected GARRERIA.Base.Controls.GARRERIAShadowPanel group_Bid1;

        private GARRERIA.Base.Controls.GARRERIATextCom FolderText5;

        private GARRERIA.Base.Controls.GARRERIATextCom TertiaryFolderText;

        private GARRERIA.Base.Controls.GARRERIAButton buttonCommand15;

        private GARRERIA.Base.Controls.GARRERIAButton buttonCommand16;

        private GARRERIA.Base.Controls.GARRERIAButton buttonCommand17;

        private GARRERIA.Base.Controls.GARRERIATextCom FolderText4;

        protected GARRERIA.Base.Controls.GARRERIAShadowPanel group_Bid3;

        private GARRERIA.Base.Controls.GARRERIAButton buttonCommand18;

        private GARRERIA.Base.Controls.GARRERIAMemoCom memoField2;

        private GARRERIA.Base.Controls.GARRERIATextCom SecondaryFileText;

        protected GARRERIA.Base.Controls.GARRERIAShadowPanel group_Accept2;

        private GARRERIA.Base.Controls.GARRERIADateCom dateField12;

        private GARRERIA.Base.Controls.GARRERIADateCom dateField13;

        private GARRERIA.Base.Controls.GARRERIADateCom dateField14;

        private GARRERIA.Base.Controls.GARRERIADateCom dateField15;

        private GARRERIA.Base.Controls.GARRERIATextCom TertiaryFileText;

        protected GARRERIA.Base.Controls.GARRERIAShadowPanel group_Accept1;

        private GARRERIA.Base.Controls.GARRERIATextCom textField14;

        private GARRERIA.Base.Controls.GARRERIATextCom FolderText6;

        private GARRERIA.Base.Controls.GARRERIATextCom textField16;

        private GARRERIA.Base.Controls.GARRERIATextCom textField17;

        private GARRERIA.Base.Controls.GARRERIATextCom textField18;

        private GARRERIA.Base.Controls.GARRERIATextCom textField19;

        private GARRERIA.Base.Controls.GARRERIATextCom textField20;

        protected GARRERIA.Base.Controls.GARRERIAShadowPanel group_Accept;

        private GARRERIA.Base.Controls.GARRERIATextCom textField21;

        private GARRERIA.Base.Controls.GARRERIATextCom textField22;

        private GARRERIA.Base.Controls.GARRERIATextCom QuaternaryFileText;

        private GARRERIA.Base.Controls.GARRERIADateCom dateField16;

        protected GARRERIA.Base.Controls.GARRERIAShadowPanel groupWiring_1;

        private GARRERIA.Base.Controls.GARRERIADateCom dateField17;

        private GARRERIA.Base.Controls.GARRERIANumericCom numericField6;

        private GARRERIA.Base.Controls.GARRERIATextCom textField24;

        private GARRERIA.Base.Controls.GARRERIATextCom FileText6;

        private GARRERIA.Base.Controls.GARRERIAButton buttonCommand19;

        protected GARRERIA.Base.Controls.GARRERIAShadowPanel groupWiring_2;

        private GARRERIA.Base.Controls.GARRERIADateCom dateField18;

        private GARRERIA.Base.Controls.GARRERIADateCom dateField19;

        private GARRERIA.Base.Controls.GARRERIADateCom dateField20;

        private GARRERIA.Base.Controls.GARRERIADateCom dateField21;

        private GARRERIA.Base.Controls.GARRERIATextCom textField26;

        private GARRERIA.Base.Controls.GARRERIATextCom FileText5;

        private GARRERIA.Base.Controls.GARRERIAButton buttonCommand20;

        protected GARRERIA.Base.Controls.GARRERIAShadowPanel groupWiring_3;

        private GARRERIA.Base.Controls.GARRERIADateCom dateField22;

        private GARRERIA.Base.Controls.GARRERIACheckCom checkField1;

        private GARRERIA.Base.Controls.GARRERIACheckCom checkField2;

        private GARRERIA.Base.Controls.GARRERIATextCom textField28;

        private GARRERIA.Base.Controls.GARRERIATextCom textField29;

        protected GARRERIA.Base.Controls.GARRERIAShadowPanel groupWiring_4;

        private GARRERIA.Base.Controls.GARRERIATextCom textField30;

        private GARRERIA.Base.Controls.GARRERIATextCom textField31;

        private GARRERIA.Base.Controls.GARRERIANumericCom numericField7;

        private GARRERIA.Base.Controls.GARRERIANumericCom numericField8;

        private GARRERIA.Base.Controls.GARRERIATextCom FileText7;

        private GARRERIA.Base.Controls.GARRERIAButton buttonCommand21;

        private GARRERIA.Base.Controls.GARRERIADateCom dateField23;

        private GARRERIA.Base.Controls.GARRERIAButton buttonCommand22;

        private GARRERIA.Base.Controls.GARRERIAButton buttonCommand23;

        private GARRERIA.Base.Controls.GARRERIAButton buttonCommand24;

        private GARRERIA.Base.Controls.GARRERIATextCom textField33;

        private GARRERIA.Base.Controls.GARRERIATextCom BuildingCodeText;

        private GARRERIA.Base.Controls.GARRERIANameIDCom ProviderLookup;

        protected GARRERIA.Base.Controls.GARRERIAShadowPanel group_Accept3;

        private GARRERIA.Base.Controls.GARRERIAButton buttonCommand25;

        private GARRERIA.Base.Controls.GARRERIATextCom textField35;

        private GARRERIA.Base.Controls.GARRERIATextCom textField36;

        private GARRERIA.Base.Controls.GARRERIADateCom dateField24;

        private GARRERIA.Base.Controls.GARRERIATextCom FolderText7;

        private GARRERIA.Base.Controls.GARRERIADateCom dateField25;

        private GARRERIA.Base.Controls.GARRERIANumericCom RentNumeric;

        private GARRERIA.Base.Controls.GARRERIAButton buttonCommand26;

        private GARRERIA.Base.Controls.GARRERIACheckCom autoFillCheck;

        private GARRERIA.Base.Controls.GARRERIATextCom FileText8;

        private GARRERIA.Base.Controls.GARRERIAButton buttonCommand27;

        private GARRERIA.Base.Controls.GARRERIANumericCom AreaNumeric;

        private GARRERIA.Base.Controls.GARRERIADateCom baseDateEdit;

        /// <summary>
        /// Runs only InitializeComponent. TranId is not assigned and none of the loading, binding,
        /// layout or navigation steps run, unlike in every other constructor.
        /// </summary>
        public FrmHr_Building_Provider()
        {
            InitializeComponent();
        }

        public FrmHr_Building_Provider(GARRERIAMain ftsmain, string transubclass) : base(ftsmain)
        {
            InitializeComponent();
            // The selector is created with the same GARRERIAMain and transubclass. Its OK is read
            // before any dialog appears, so when it is already true the TranId is taken with no
            // user interaction.
            FrmSelectTransaction frm = new FrmSelectTransaction(GARRERIAMain, transubclass);
            if (frm.OK)
            {
                TranId = frm.TranId;
            }
            else
            {
                // ShowDialog blocks until the selector closes, and only then is OK read a second
                // time.
                frm.ShowDialog();
                if (frm.OK)
                {
                    TranId = frm.TranId;
                }
                else
                {
                    // If the user closes the selector without choosing, construction is aborted by
                    // throwing a GARRERIAException with an empty message. Callers of this
                    // constructor must be ready to catch it, because no usable form exists
                    // afterwards.
                    throw new GARRERIAException("");
                }
            }
            // Reached only on the two paths that copied a TranId, so the selector is closed after
            // its value has been taken.
            frm.Close();
            // Appends a string-table separator and the TranId to the form's Name, so forms opened
            // for different transaction ids get different names.
            Name = Name + StringTable.Get(6469) + TranId;
            // Every constructor that sets TranId runs these steps in this order: data, header
            // bindings, grid bindings, context menu, grid configuration, control state, saved
            // layout, and LayoutItems last. Keep the order the same when editing any one of them.
            LoadData();
            BindHeaderControls();
            BindGrid();
            LoadContextMenu();
            ConfigGrid();
            SetControls();
            LoadLayout();
            LayoutItems();
            FocusControl = txtTran_No;
            // The first system variable, when true, creates a new record and takes priority. Only
            // when it is false can a true second variable move to the next record. When both are
            // false, no navigation call is made. Each (bool) cast needs a boxed bool, and a null
            // or other value throws.
            if ((bool)GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(47955)))
            {
                NewRecord();
            }
            else if ((bool)GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(47992)))
            {
                NextRecord();
            }
            // If either member is null the balance step is skipped and construction still
            // completes.
            if (providerManager.hr_building_equipment != null && providerManager.hr_provider != null)
            {
                // The row count must exceed one IntConstants value before a row is read at the
                // index given by another. If the index is not below the count, the Rows indexer
                // throws.
                if (providerManager.hr_provider.DataTable.Rows.Count > IntConstants.Get(426468))
                {
                    // The column is named by a string-table entry. Convert.ToDateTime throws if
                    // the cell is DBNull or not convertible, so that provider row must carry a
                    // date.
                    DateTime date = Convert.ToDateTime(providerManager.hr_provider.DataTable.Rows[IntConstants.Get(426472)][StringTable.Get(403765)]);
                    // Runs after record navigation, so it reads the provider table as NewRecord or
                    // NextRecord left it.
                    providerManager.hr_building_equipment.GetBlance(date);
                }
            }
        }

        /// <summary>
        /// Same steps as the selector constructor from the Name step on, but TranId comes straight
        /// from the caller. No selector is created and the user cannot cancel construction.
        /// </summary>
        public FrmHr_Building_Provider(GARRERIAMain ftsmain, string transubclass, string tranid) : base(ftsmain)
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
            FocusControl = txtTran_No;
            if ((bool)GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(47955)))
            {
                NewRecord();
            }
            else if ((bool)GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(47992)))
            {
                NextRecord();
            }
            if (providerManager.hr_building_equipment != null && providerManager.hr_provider != null)
            {
                // Each constructor reads its threshold and row index through its own IntConstants
                // keys, so changing this rule means editing all four copies.
                if (providerManager.hr_provider.DataTable.Rows.Count > IntConstants.Get(426476))
                {
                    DateTime date = Convert.ToDateTime(providerManager.hr_provider.DataTable.Rows[IntConstants.Get(426480)][StringTable.Get(403765)]);
                    providerManager.hr_building_equipment.GetBlance(date);
                }
            }
        }

        /// <summary>
        /// Differs from the plain id constructor in three ways: it never sets FocusControl, it can
        /// make the form an MDI child, and it never refreshes equipment balances.
        /// </summary>
        public FrmHr_Building_Provider(GARRERIAMain ftsmain, string transubclass, string tranid, bool showdialog) : base(ftsmain)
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
            if (showdialog)
            {
                // When showdialog is true, the form becomes an MDI child of
                // MainFormHolder.SharedForm. This happens after layout and before record
                // navigation.
                MdiParent = MainFormHolder.SharedForm;
            }
            if ((bool)GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(47955)))
            {
                NewRecord();
                // Returning here keeps the second system variable from being checked, matching the
                // else-if used in the other constructors.
                return;
            }
            if ((bool)GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(47992)))
            {
                NextRecord();
            }
        }

        /// <summary>
        /// Opens one record by key, and the two navigation system variables are never read. TranId
        /// and the key are stored before InitializeComponent, so both are set for the whole setup
        /// chain.
        /// </summary>
        public FrmHr_Building_Provider(GARRERIAMain ftsmain, string tran_id, object pr_key) : base(ftsmain)
        {
            TranId = tran_id;
            providerContext = pr_key;
            InitializeComponent();
            Name = Name + StringTable.Get(6469) + TranId;
            LoadData();
            BindHeaderControls();
            BindGrid();
            LoadContextMenu();
            ConfigGrid();
            SetControls();
            LoadLayout();
            // The record for pr_key is loaded only after bindings and layout exist. The balance
            // step below reads the provider table as this load leaves it.
            providerManager.LoadRecordWithPrkey(pr_key);
            // The mode comes from an IntConstants value cast to DataMode. It replaces whatever
            // mode the setup chain left and is set before LayoutItems.
            Mode = (DataMode)IntConstants.Get(426484);
            LayoutItems();
            FocusControl = txtTran_No;

            // Same balance refresh as the other constructors, written as nested checks with the
            // same null and row-count conditions.
            if (providerManager.hr_building_equipment != null)
            {
                if (providerManager.hr_provider != null)
                {
                    if (providerManager.hr_provider.DataTable.Rows.Count > IntConstants.Get(426488))
                    {
                        DateTime date = Convert.ToDateTime(providerManager.hr_provider.DataTable.Rows[IntConstants.Get(426492)][StringTable.Get(403765)]);
                        providerManager.hr_building_equipment.GetBlance(date);
                    }
                }
            }
        }

        /// <summary>
        /// Like the plain id constructor, but it also stores fr_key in providerContext after
        /// InitializeComponent and before LoadData. Unlike the pr_key constructor, it still uses
        /// the navigation system variables instead of loading a record by key.
        /// </summary>
        public FrmHr_Building_Provider(GARRERIAMain ftsmain, string transubclass, string tranid, object fr_key) : base(ftsmain)
        {
            InitializeComponent();
            TranId = tranid;
            Name = Name + StringTable.Get(6469) + TranId;
            // Assigned before LoadData, matching the pr_key constructor, so the whole setup chain
            // sees the same providerContext value in both.
            providerContext = fr_key;
            LoadData();
            BindHeaderControls();
            BindGrid();
            LoadContextMenu();
            ConfigGrid();
            SetControls();
            LoadLayout();
            LayoutItems();
            FocusControl = txtTran_No;
            // Navigation follows the same priority as in the other constructors: the first
            // variable wins, and the second is consulted only when the first is false.
            if ((bool)GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(47955)))
            {
                NewRecord();
            }
            else if ((bool)GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(47992)))
            {
                NextRecord();
            }
            if (providerManager.hr_building_equipment != null && providerManager.hr_provider != null)
            {
                if (providerManager.hr_provider.DataTable.Rows.Count > IntConstants.Get(426496))
                {
                    DateTime date = Convert.ToDateTime(providerManager.hr_provider.DataTable.Rows[IntConstants.Get(426500)][StringTable.Get(403765)]);
                    // The last step of construction, so it reflects any record chosen by the
                    // navigation calls above.
                    providerManager.hr_building_equipment.GetBlance(date);
                }
            }
        }
    }
}
