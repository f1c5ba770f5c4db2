/*
 * Builds an options dialog whose setup runs in a fixed order inside the main constructor. It
 * creates the controls, restores the layout, fills the combo and list sources, and only then loads
 * the stored option values, so the combos already hold their items. Enabled and visible states
 * come from NumberTable integers, where any nonzero value means on. The view-option security check
 * runs last, once the form is fully populated.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using System.Data;
using GARRERIA.Base.Forms;
using TypeHandles;

namespace GARRERIA.ShareUI.Common
{
    public partial class FrmOption : FrmBaseForm
    {
        private IContainer components;
        private XtraTabPage generalPage;
        private XtraTabPage advancedPage;
        private GARRERIATextCom TextEntry01;
        private GARRERIATextCom TextEntry02;
        private GARRERIATextCom TextEntry03;
        private GARRERIATextCom TextEntry04;
        private GARRERIATextCom TextEntry05;
        private GARRERIATextCom TextEntry06;
        private GARRERIATextCom TextEntry07;
        private GARRERIATextCom TextEntry08;
        private GARRERIATextCom TextEntry09;
        private GARRERIAGroupBox connectionGroup;
        private GARRERIASingleComboCom ComboEntry01;
        private GARRERIASingleComboCom ComboEntry02;
        private GARRERIATextCom TextEntry10;
        private GARRERIASingleComboCom ComboEntry03;
        private GARRERIASingleComboCom ComboEntry04;
        private GARRERIAGroupBox displayGroup;
        private GARRERIACheckCom CheckEntry01;
        private GARRERIACheckCom CheckEntry02;
        private GARRERIACheckCom CheckEntry03;
        private GARRERIACheckCom CheckEntry04;
        private GARRERIAGroupBox buttonGroup;
        private GARRERIAButton okButton;
        private GARRERIAButton cancelButton;
        private GARRERIAComboCom ComboBoxEntry01;
        private GARRERIAComboCom ComboBoxEntry02;
        private XtraTabPage otherPage;
        private GARRERIAUpDownCom UpDownEntry01;
        private GARRERIAUpDownCom UpDownOption2;
        private GARRERIAUpDownCom UpDownEntry03;
        private GARRERIAUpDownCom UpDownEntry04;
        private GARRERIAUpDownCom UpDownEntry05;
        private GARRERIAUpDownCom UpDownEntry06;
        private GARRERIACheckCom CheckEntry05;
        private GARRERIATextCom TextEntry11;
        private GARRERIATextCom TextEntry12;
        private GARRERIACheckCom CheckEntry06;
        private GARRERIACheckCom CheckEntry07;
        private GARRERIACheckCom CheckEntry08;
        private GARRERIAUpDownCom UpDownEntry07;
        private GARRERIACheckCom CheckEntry09;
        private GARRERIACheckCom CheckEntry10;
        private GARRERIATextCom TextEntry13;
        private GARRERIATextCom TextEntry14;
        private GARRERIACheckCom CheckEntry11;
        private GARRERIAButton showPasswordButton;
        private GARRERIATextCom CleanCodeText;
        private GARRERIACheckListCom CheckListEntry01;

        /// <summary>
        /// Builds the controls only. It skips the layout, data, value, enable and security steps
        /// that the other constructor performs.
        /// </summary>
        public FrmOption()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The base form receives a flag that is true when NumberTable entry 50604 is nonzero.
        /// </summary>
        public FrmOption(GARRERIAMain garreriaMain) : base(garreriaMain, NumberTable.GetInt32(50604) != 0)
        {

            InitializeComponent();

            this.LoadLayout();

            LoadOptionData();

            this.LoadOptionValues();

            // These are set after LoadOptionValues, so they are the final enabled states of the
            // three text fields when the constructor returns.
            TextEntry02.Enabled = NumberTable.GetInt32(50608) != 0;
            TextEntry01.Enabled = NumberTable.GetInt32(50612) != 0;
            TextEntry09.Enabled = NumberTable.GetInt32(50616) != 0;

            // Runs after every field is filled and enabled, so nothing afterwards in this
            // constructor changes the form's state.
            this.GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.OPTION, MIRORIAFunctionCollection.VIEW_OPTION, DataAction.ExecuteAction, "");

        }
       
        /// <summary>
        /// Fills the item sources for the combos and the check list, showing or hiding some
        /// controls depending on system variables and the user's group.
        /// </summary>
        private void LoadOptionData()
        {
            // Every table is loaded into this one DataSet, and the Set calls below receive ds
            // together with a table name.
            DataSet ds = new DataSet();
            DataTable dtLanguage = GARRERIAMain.TableManager.LoadLocalizedTable(ds, TableList.VIEW_GUI_LANGUAGE, TableList.DATA_LANGUAGE, ViewColumn.VW_GUI_LANGUAGE.LANGUAGECODE);
            DataTable dtCorporation = GARRERIAMain.TableManager.LoadOrganizationTable(ds, TableList.DATA_CORPORATION);
            DataTable dtLoginMap = GARRERIAMain.TableManager.LoadOrganizationTable(ds, TableList.VIEW_GUI_LOGIN_MAP);
            DataTable dtInvoicePrefixSettingListUse = this.GARRERIAMain.TableManager.LoadTableByFilter(ds, TableList.VIEW_GUI_INVOICE_PREFIX_SETTING_LIST_USE, TableList.DATA_INVOICE_TYPE);
            // The GUI name column serves as both display and value, so the selected value equals
            // the shown text; the display type is cast from NumberTable entry 48872.
            ComboBoxEntry01.Set(GARRERIAMain, TableList.VIEW_GUI_LOGIN_MAP, ds, ViewColumn.VW_GUI_LOGIN_MAP.GUINAME, ViewColumn.VW_GUI_LOGIN_MAP.GUINAME,
                (ComboComType)NumberTable.GetInt32(48872), NumberTable.GetInt32(48876) != 0);
            // Shows corporation names but uses corporation IDs as values.
            ComboBoxEntry02.Set(GARRERIAMain, TableList.DATA_CORPORATION, ds, ViewColumn.DAT_CORPORATION.CORPORATIONNAME, ViewColumn.DAT_CORPORATION.CORPORATIONID, ComboComType.NameOnly,
                NumberTable.GetInt32(48884) != 0);
            // ArrayList.Add returns the new item's index, so SALEDATE gets 0 and RESERVEDATE gets
            // 1.
            System.Collections.ArrayList comboItems = new System.Collections.ArrayList();
            int sSalesDate = comboItems.Add(ColumnList.OPT_WORKINGDATE.SALEDATE);
            int sBookingDate = comboItems.Add(ColumnList.OPT_WORKINGDATE.RESERVEDATE);
            ComboEntry02.Set(comboItems);

            // A new list is created here, so ComboEntry02 keeps its own two items and STARTDATE is
            // 0 and ENDDATE is 1 in this list.
            comboItems = new System.Collections.ArrayList();
            int iStartDate = comboItems.Add(ColumnList.OPT_DATEPARAM.STARTDATE);
            int iEndDate = comboItems.Add(ColumnList.OPT_DATEPARAM.ENDDATE);
            ComboEntry01.Set(comboItems);

            // CURRENTDATE, LASTDATE and ENDDATE get indices 0, 1 and 2; this same ArrayList
            // instance is passed to both ComboEntry04 and ComboEntry03.
            comboItems = new System.Collections.ArrayList();
            int iFillDateNow = comboItems.Add(ColumnList.OPT_FILLINGTYPE.CURRENTDATE);
            int iFillLastDate = comboItems.Add(ColumnList.OPT_FILLINGTYPE.LASTDATE);
            int iFillEndDate = comboItems.Add(ColumnList.OPT_FILLINGTYPE.ENDDATE);
            ComboEntry04.Set(comboItems);
            ComboEntry03.Set(comboItems);

            // Masks the typed code with character 42, which is an asterisk in ASCII.
            CleanCodeText.Textbox.Properties.PasswordChar = ((char)42);
            // Only when this system variable converts to true are the code box and its show button
            // changed, using NumberTable flags; otherwise both keep their designer visibility.
            if (Convert.ToBoolean(GARRERIAMain.SystemVars[SystemVarsList.SYS_TKW_IFORCE_DEMO])) 
            {
                CleanCodeText.Visible = NumberTable.GetInt32(48892) != 0;
                showPasswordButton.Visible = NumberTable.GetInt32(48896) != 0;
            }
            // Only users in the admin group get the module check list shown and filled.
            if (StringEqualityChecker.AreEqual(GARRERIAMain.UserInfo.UserGroupID, OperatorGroup.USER_GROUP_ADMIN))
            {
                CheckListEntry01.Visible = NumberTable.GetInt32(48900) != 0;
                CheckListEntry01.Set(GARRERIAMain, GARRERIA.Base.Security.ModuleList.GetObjInfoModuleList(GARRERIAMain), FunctionList.GEN_CORPORATION.NAME, FunctionList.GEN_CORPORATION.SKIP_INVALID_PRODUCT_LIST_CHECK);
            }

        }
    }
}
