/*
 * Lists contract provider records in a grid-based Windows Forms screen built on FrmBase2Listing,
 * and opens the detail form FrmHr_Contract_Provider to view, add or delete them. The full
 * constructor runs a fixed sequence. LoadData fills a fresh DataSet with the provider table and a
 * localized dictionary table. LoadFields declares the typed field list, BindGrid configures and
 * binds one column per field, and LoadLayout sets toolbar visibility. The DataSet and DataTable
 * held in base-class properties are the shared state: Filter clears and reloads that table when
 * the form is activated and after a delete, and detail forms report back through their RefreshList
 * event.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data.Common;
using System.Data;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.HRMBusiness.Building;
using GARRERIA.Base.Utilities;
using DevExpress.XtraEditors;
using GARRERIA.HRMUI.Systems;
namespace GARRERIA.HRMUI.Building
{
    /// <summary>
    /// Listing form for provider records; the toolbar actions it offers depend on the transaction
    /// id it was opened with and on the base FindMode.
    /// </summary>
    public class FrmHr_Contract_Provider_Listing : FrmBase2Listing
    {
        #region Instances Variabls
        /// <summary>
        /// Public manager reference; the constructor passes its manager argument to the base
        /// constructor and does not set this field.
        /// </summary>
        public Hr_Contract_Provider_Manager hr_contract_provider_manager;
        /// <summary>
        /// Row most recently matched by LoadTransaction; it keeps its earlier value (null at first)
        /// when no row's provider id matches the key.
        /// </summary>
        private DataRow m_hrContract_Provider;
        #endregion
        #region contructor
        /// <summary>
        /// Builds only the designer controls: no data is loaded and no fields, grid columns or
        /// toolbar settings are applied.
        /// </summary>
        public FrmHr_Contract_Provider_Listing()
        {
            // Creates groupGrid1 and applies the designer sizes and names.
            InitializeComponent();
        }

        /// <summary>
        /// Main constructor; the step order matters because each step reads state that an earlier
        /// step set.
        /// </summary>
        public FrmHr_Contract_Provider_Listing(GARRERIAMain ftsmain, Hr_Contract_Provider_Manager m_hr_contract_provider_manager,
            string tran_class, string tran_id, bool Dialog)
            : base(ftsmain, m_hr_contract_provider_manager, tran_class, tran_id, Dialog)
        {
            // Designer controls are set up before any data or grid step runs.
            InitializeComponent();

            // TableName must be set before the data steps. LoadData uses it as the query target
            // and the DataSet table name, and LoadFields and BindGrid use it for field lookups.
            this.TableName = Hr_Contract_ProviderEntity.TABLE_NAME;

            // With a transaction id other than the listing id, the form name is upper-cased, e.g.
            // "FrmHr_Contract_Provider_Listing" becomes "FRMHR_CONTRACT_PROVIDER_LISTING". A null
            // tran_id skips both checks and keeps the designer name.
            if (tran_id != null)
                if (!tran_id.Equals(HRME_FORM_TRAN_ID.FRM_HRM_CONTRACT_PROVIDER_LISTING))
                    this.Name = this.Name.ToUpper();

            // LoadData runs before BindGrid because BindGrid hands this.DataSet, this.DataTable
            // and the dictionary table DataSet.Tables[_Hr_DicEntity.TABLE_NAME] to the grid.
            LoadData();

            LoadFields(); // load field to fieldcollection
            BindGrid(); // bind field in fieldcollection to grid

            ConfigGrid(); // config grid show column
            LoadLayout();      // load buuton
            GenSQlCommand();
        }
        #endregion
        #region LoadLayout and Field and Methob abstract
        /// <summary>
        /// Shows or hides toolbar buttons. Opened with
        /// HRME_FORM_TRAN_ID.FRM_HRM_CONTRACT_PROVIDER_LISTING, or in FindMode.FIND, the New button
        /// is hidden. With any other id, New and Edit are both forced visible.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            // The base layout runs first so the visibility choices below override whatever it set.
            base.LoadLayout(ftsmain);

            // Tran_Id must be non-null here, since Equals is called on it.
            if (Tran_Id.Equals(HRME_FORM_TRAN_ID.FRM_HRM_CONTRACT_PROVIDER_LISTING) || Mode == FindMode.FIND)
            {
                // Only New is changed in this branch; Edit keeps the visibility the base layout
                // gave it.
                toolbar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            }
            else
            {
                // Matches NewTransaction, which opens a detail form only for a transaction id
                // other than the listing id.
                toolbar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Always;
                toolbar.EditVisible = DevExpress.XtraBars.BarItemVisibility.Always;
            }

            this.groupControl.Visible = (Dialog == false) ? true : true;
        }
        /// <summary>
        /// Rebuilds the field list from scratch on each call, so a second call replaces entries
        /// rather than duplicating them. Each entry is fetched from the shared FieldManager by
        /// table name and column constant, with an explicit DbType and the same true flag. The list
        /// keeps the order of the adds.
        /// </summary>
        public override void LoadFields()
        {
            // A new list drops any fields held from an earlier call.
            this.FieldCollection = new List<FieldInfo>();

            // Numeric columns are declared as Int32 or Double, dates as DateTime and text as
            // AnsiStringFixedLength; the grid editor for each column is chosen separately in
            // BindGrid.
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Contract_ProviderEntity._PROVIDER_ID, DbType.Int32, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Contract_ProviderEntity._PROVIDER_CODE, DbType.AnsiStringFixedLength, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Contract_ProviderEntity._ADDRESS, DbType.AnsiStringFixedLength, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Contract_ProviderEntity._EN_ADDRESS, DbType.AnsiStringFixedLength, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Contract_ProviderEntity._CONTRACT_TYPE_ID, DbType.AnsiStringFixedLength, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Contract_ProviderEntity._NUMBER_CONTRACT, DbType.AnsiStringFixedLength, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Contract_ProviderEntity._CONTRACT_CODE, DbType.AnsiStringFixedLength, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Contract_ProviderEntity._DELEGATE_NAME, DbType.AnsiStringFixedLength, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Contract_ProviderEntity._POSITION, DbType.AnsiStringFixedLength, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Contract_ProviderEntity._DATE_DELEGATE_IN, DbType.DateTime, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Contract_ProviderEntity._DATE_DELEGATE_OUT, DbType.DateTime, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Contract_ProviderEntity._COED, DbType.Int32, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Contract_ProviderEntity._ENGLISH_NAME, DbType.AnsiStringFixedLength, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Contract_ProviderEntity._EN_DELEGATE_NAME, DbType.AnsiStringFixedLength, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Contract_ProviderEntity._EN_POSITION, DbType.AnsiStringFixedLength, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Contract_ProviderEntity._BANK_CODE, DbType.AnsiStringFixedLength, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Contract_ProviderEntity._BANK_ACCCOUNT, DbType.AnsiStringFixedLength, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Contract_ProviderEntity._BANK_NAME, DbType.AnsiStringFixedLength, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Contract_ProviderEntity._CONTACT, DbType.AnsiStringFixedLength, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Contract_ProviderEntity._TELEPHONE, DbType.AnsiStringFixedLength, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Contract_ProviderEntity._FAX, DbType.AnsiStringFixedLength, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Contract_ProviderEntity._TIN, DbType.AnsiStringFixedLength, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Contract_ProviderEntity._EN_TIN, DbType.AnsiStringFixedLength, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Contract_ProviderEntity._FIRST_DAY, DbType.DateTime, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Contract_ProviderEntity._LAST_DAY, DbType.DateTime, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Contract_ProviderEntity._MONEY_UNIT, DbType.Int32, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Contract_ProviderEntity._TOTAL_MONEY, DbType.Double, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Contract_ProviderEntity._CONTRACT_MONEY, DbType.Double, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Contract_ProviderEntity._YEAR_MONEY, DbType.Double, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Contract_ProviderEntity._YEAR, DbType.Double, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Contract_ProviderEntity._CURRENCY_INCASE, DbType.Int32, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Contract_ProviderEntity._RATE_CURRENCY, DbType.Double, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Contract_ProviderEntity._TURM_PAY, DbType.AnsiStringFixedLength, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Contract_ProviderEntity._PERRIOD, DbType.Double, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Contract_ProviderEntity._TYPE_PERRIOD, DbType.Double, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Contract_ProviderEntity._EN_CONTRACT, DbType.AnsiStringFixedLength, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Contract_ProviderEntity._EN_TURM_PAY, DbType.AnsiStringFixedLength, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Contract_ProviderEntity._EN_TIME_TERM, DbType.AnsiStringFixedLength, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Contract_ProviderEntity._TIME_TERM, DbType.AnsiStringFixedLength, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Contract_ProviderEntity._CONTRACT, DbType.AnsiStringFixedLength, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Contract_ProviderEntity._ORG_ENTRY, DbType.Int32, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Contract_ProviderEntity._ORG_ENTRY_1, DbType.Int32, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Contract_ProviderEntity._ORG_ENTRY_2, DbType.Int32, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Contract_ProviderEntity._ORG_ENTRY_3, DbType.Int32, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Contract_ProviderEntity._ACTIVE, DbType.Int32, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Contract_ProviderEntity._ID_CODE, DbType.AnsiStringFixedLength, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Contract_ProviderEntity._ID_EXPLAIN, DbType.AnsiStringFixedLength, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Contract_ProviderEntity._ISSUE_BY, DbType.AnsiStringFixedLength, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Contract_ProviderEntity._ISSUE_PLACE, DbType.AnsiStringFixedLength, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Contract_ProviderEntity._ISSUE_DATE, DbType.DateTime, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Contract_ProviderEntity._NOTE, DbType.AnsiStringFixedLength, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Contract_ProviderEntity._GENDER, DbType.Int32, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Contract_ProviderEntity._FIRST_NAME, DbType.AnsiStringFixedLength, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Contract_ProviderEntity._DATE_OF_BIRTH, DbType.DateTime, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Contract_ProviderEntity._BIRTH_PLACE, DbType.AnsiStringFixedLength, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Contract_ProviderEntity._CITY_ID, DbType.AnsiStringFixedLength, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Contract_ProviderEntity._COUNTRY_ID, DbType.AnsiStringFixedLength, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Contract_ProviderEntity._NATION_ID, DbType.AnsiStringFixedLength, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Contract_ProviderEntity._RACE, DbType.AnsiStringFixedLength, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Contract_ProviderEntity._MARITAL_STATUS, DbType.AnsiStringFixedLength, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Contract_ProviderEntity._EN_ADDRESS_1, DbType.AnsiStringFixedLength, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Contract_ProviderEntity._ADDRESS_1, DbType.AnsiStringFixedLength, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Contract_ProviderEntity._MIDDLE_NAME, DbType.AnsiStringFixedLength, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Contract_ProviderEntity._LAST_NAME, DbType.AnsiStringFixedLength, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Hr_Contract_ProviderEntity._CA, DbType.AnsiStringFixedLength, true));
        }
        /// <summary>
        /// Creates the grid over the current DataSet and table, sets an editor and format per
        /// column, then binds. Each column is looked up through GetFieldInfo with the same
        /// constants LoadFields used.
        /// </summary>
        public override void BindGrid()
        {
            // Needs LoadData to have run, since this.DataSet and this.DataTable are passed as they
            // stand at this point.
            grid.CreateGrid(this.DataSet, this.DataTable, TableName);

            // One decimal-places setting from VIEW_SETTING.DEC_MONEY serves every number and
            // masked decimal column below except the id, so changing it changes them all together.
            Int32 decimalNum = VIEW_SETTING.DEC_MONEY;

            // The id column takes its format from GARRERIAGlobalConst.FXD, which is parsed as an
            // integer here. If that constant ever stops holding an integer, Int32.Parse throws
            // during grid setup.
            grid.SetNumberColumn(this.GetFieldInfo(Hr_Contract_ProviderEntity._PROVIDER_ID), Int32.Parse(GARRERIAGlobalConst.FXD)); // view grid rightnumberalignment
            grid.SetTextColumn(this.GetFieldInfo(Hr_Contract_ProviderEntity._PROVIDER_CODE), true, false); // view grid leftalignment
            grid.SetTextColumn(this.GetFieldInfo(Hr_Contract_ProviderEntity._ADDRESS), true, false); // view grid leftalignment
            grid.SetTextColumn(this.GetFieldInfo(Hr_Contract_ProviderEntity._EN_ADDRESS), true, false); // view grid leftalignment
            grid.SetTextColumn(this.GetFieldInfo(Hr_Contract_ProviderEntity._CONTRACT_TYPE_ID), true, false); // view grid leftalignment
            grid.SetTextColumn(this.GetFieldInfo(Hr_Contract_ProviderEntity._NUMBER_CONTRACT), true, false); // view grid leftalignment
            grid.SetTextColumn(this.GetFieldInfo(Hr_Contract_ProviderEntity._CONTRACT_CODE), true, false); // view grid leftalignment
            grid.SetTextColumn(this.GetFieldInfo(Hr_Contract_ProviderEntity._DELEGATE_NAME), true, false); // view grid leftalignment
            grid.SetTextColumn(this.GetFieldInfo(Hr_Contract_ProviderEntity._POSITION), true, false); // view grid leftalignment
            // Date columns all pass two empty strings as their last arguments.
            grid.SetDateColumn(this.GetFieldInfo(Hr_Contract_ProviderEntity._DATE_DELEGATE_IN), string.Empty, string.Empty); // view grid leftalignment
            grid.SetNumberColumn(this.GetFieldInfo(Hr_Contract_ProviderEntity._COED), decimalNum); // view grid rightnumberalignment
            grid.SetNumberColumn(this.GetFieldInfo(Hr_Contract_ProviderEntity._ENGLISH_NAME), decimalNum); // view grid rightnumberalignment
            grid.SetDateColumn(this.GetFieldInfo(Hr_Contract_ProviderEntity._DATE_DELEGATE_OUT), string.Empty, string.Empty); // view grid leftalignment
            grid.SetTextColumn(this.GetFieldInfo(Hr_Contract_ProviderEntity._EN_DELEGATE_NAME), true, false); // view grid leftalignment
            grid.SetTextColumn(this.GetFieldInfo(Hr_Contract_ProviderEntity._EN_POSITION), true, false); // view grid leftalignment
            grid.SetTextColumn(this.GetFieldInfo(Hr_Contract_ProviderEntity._BANK_CODE), true, false); // view grid leftalignment
            grid.SetTextColumn(this.GetFieldInfo(Hr_Contract_ProviderEntity._BANK_ACCCOUNT), true, false); // view grid leftalignment
            grid.SetTextColumn(this.GetFieldInfo(Hr_Contract_ProviderEntity._BANK_NAME), true, false); // view grid leftalignment
            grid.SetTextColumn(this.GetFieldInfo(Hr_Contract_ProviderEntity._CONTACT), true, false); // view grid leftalignment
            grid.SetTextColumn(this.GetFieldInfo(Hr_Contract_ProviderEntity._TELEPHONE), true, false); // view grid leftalignment
            grid.SetTextColumn(this.GetFieldInfo(Hr_Contract_ProviderEntity._FAX), true, false); // view grid leftalignment
            grid.SetTextColumn(this.GetFieldInfo(Hr_Contract_ProviderEntity._TIN), true, false); // view grid leftalignment
            grid.SetTextColumn(this.GetFieldInfo(Hr_Contract_ProviderEntity._EN_TIN), true, false); // view grid leftalignment
            grid.SetDateColumn(this.GetFieldInfo(Hr_Contract_ProviderEntity._FIRST_DAY), string.Empty, string.Empty); // view grid leftalignment
            grid.SetDateColumn(this.GetFieldInfo(Hr_Contract_ProviderEntity._LAST_DAY), string.Empty, string.Empty); // view grid leftalignment

            grid.SetTextColumn(this.GetFieldInfo(Hr_Contract_ProviderEntity._MONEY_UNIT), true, false); // view grid leftalignment
            // Money and rate values use the masked decimal editor, with the same decimalNum as the
            // plain number columns.
            grid.SetDecimalColumnWithMasking(this.GetFieldInfo(Hr_Contract_ProviderEntity._TOTAL_MONEY), decimalNum); // view grid rightnumberalignment
            grid.SetDecimalColumnWithMasking(this.GetFieldInfo(Hr_Contract_ProviderEntity._CONTRACT_MONEY), decimalNum); // view grid rightnumberalignment
            grid.SetDecimalColumnWithMasking(this.GetFieldInfo(Hr_Contract_ProviderEntity._YEAR_MONEY), decimalNum); // view grid rightnumberalignment
            grid.SetDecimalColumnWithMasking(this.GetFieldInfo(Hr_Contract_ProviderEntity._YEAR), decimalNum); // view grid rightnumberalignment
            grid.SetNumberColumn(this.GetFieldInfo(Hr_Contract_ProviderEntity._CURRENCY_INCASE), decimalNum); // view grid rightnumberalignment
            grid.SetDecimalColumnWithMasking(this.GetFieldInfo(Hr_Contract_ProviderEntity._RATE_CURRENCY), decimalNum); // view grid rightnumberalignment
            grid.SetTextColumn(this.GetFieldInfo(Hr_Contract_ProviderEntity._TURM_PAY), true, false); // view grid leftalignment
            grid.SetDecimalColumnWithMasking(this.GetFieldInfo(Hr_Contract_ProviderEntity._PERRIOD), decimalNum); // view grid rightnumberalignment
            grid.SetDecimalColumnWithMasking(this.GetFieldInfo(Hr_Contract_ProviderEntity._TYPE_PERRIOD), decimalNum); // view grid rightnumberalignment
            grid.SetTextColumn(this.GetFieldInfo(Hr_Contract_ProviderEntity._EN_CONTRACT), true, false); // view grid leftalignment
            grid.SetTextColumn(this.GetFieldInfo(Hr_Contract_ProviderEntity._EN_TURM_PAY), true, false); // view grid leftalignment
            grid.SetTextColumn(this.GetFieldInfo(Hr_Contract_ProviderEntity._EN_TIME_TERM), true, false); // view grid leftalignment
            grid.SetTextColumn(this.GetFieldInfo(Hr_Contract_ProviderEntity._TIME_TERM), true, false); // view grid leftalignment
            grid.SetTextColumn(this.GetFieldInfo(Hr_Contract_ProviderEntity._CONTRACT), true, false); // view grid leftalignment
            // ORG_ENTRY is the only column shown as a check box.
            grid.SetCheckColumn(this.GetFieldInfo(Hr_Contract_ProviderEntity._ORG_ENTRY));
            grid.SetTextColumn(this.GetFieldInfo(Hr_Contract_ProviderEntity._ORG_ENTRY_1), true, false); // view grid leftalignment
            grid.SetTextColumn(this.GetFieldInfo(Hr_Contract_ProviderEntity._ORG_ENTRY_2), true, false); // view grid leftalignment
            // Combo check list over the dictionary table that LoadData loaded into this DataSet,
            // passing _DIC_ID and _DIC_CODE as its columns. DataSet.Tables[...] returns null for a
            // name it does not hold, so the dictionary load must have succeeded before this runs.
            grid.SetComboCheckList(this.GetFieldInfo(Hr_Contract_ProviderEntity._ORG_ENTRY_3), DataSet.Tables[_Hr_DicEntity.TABLE_NAME],
         _Hr_DicEntity._DIC_ID, _Hr_DicEntity._DIC_CODE, ComboComType.NameOnly, true);
            grid.SetTextColumn(this.GetFieldInfo(Hr_Contract_ProviderEntity._ACTIVE), true, false); // view grid leftalignment
            grid.SetTextColumn(this.GetFieldInfo(Hr_Contract_ProviderEntity._ID_CODE), true, false); // view grid leftalignment
            grid.SetTextColumn(this.GetFieldInfo(Hr_Contract_ProviderEntity._ID_EXPLAIN), true, false); // view grid leftalignment
            grid.SetTextColumn(this.GetFieldInfo(Hr_Contract_ProviderEntity._ISSUE_BY), true, false); // view grid leftalignment
            grid.SetTextColumn(this.GetFieldInfo(Hr_Contract_ProviderEntity._ISSUE_PLACE), true, false); // view grid leftalignment
            grid.SetDateColumn(this.GetFieldInfo(Hr_Contract_ProviderEntity._ISSUE_DATE), string.Empty, string.Empty); // view grid leftalignment
            grid.SetTextColumn(this.GetFieldInfo(Hr_Contract_ProviderEntity._NOTE), true, false); // view grid leftalignment
            grid.SetTextColumn(this.GetFieldInfo(Hr_Contract_ProviderEntity._GENDER), true, false); // view grid leftalignment
            grid.SetTextColumn(this.GetFieldInfo(Hr_Contract_ProviderEntity._FIRST_NAME), true, false); // view grid leftalignment
            grid.SetDateColumn(this.GetFieldInfo(Hr_Contract_ProviderEntity._DATE_OF_BIRTH), string.Empty, string.Empty); // view grid leftalignment
            grid.SetTextColumn(this.GetFieldInfo(Hr_Contract_ProviderEntity._BIRTH_PLACE), true, false); // view grid leftalignment
            grid.SetNumberColumn(this.GetFieldInfo(Hr_Contract_ProviderEntity._CITY_ID), decimalNum); // view grid rightnumberalignment
            grid.SetNumberColumn(this.GetFieldInfo(Hr_Contract_ProviderEntity._COUNTRY_ID), decimalNum); // view grid rightnumberalignment
            grid.SetTextColumn(this.GetFieldInfo(Hr_Contract_ProviderEntity._NATION_ID), true, false); // view grid leftalignment
            grid.SetTextColumn(this.GetFieldInfo(Hr_Contract_ProviderEntity._RACE), true, false); // view grid leftalignment
            grid.SetTextColumn(this.GetFieldInfo(Hr_Contract_ProviderEntity._MARITAL_STATUS), true, false); // view grid leftalignment
            grid.SetTextColumn(this.GetFieldInfo(Hr_Contract_ProviderEntity._EN_ADDRESS_1), true, false); // view grid leftalignment
            grid.SetTextColumn(this.GetFieldInfo(Hr_Contract_ProviderEntity._ADDRESS_1), true, false); // view grid leftalignment
            grid.SetTextColumn(this.GetFieldInfo(Hr_Contract_ProviderEntity._MIDDLE_NAME), true, false); // view grid leftalignment
            grid.SetTextColumn(this.GetFieldInfo(Hr_Contract_ProviderEntity._LAST_NAME), true, false); // view grid leftalignment
            grid.SetTextColumn(this.GetFieldInfo(Hr_Contract_ProviderEntity._CA), true, false); // view grid leftalignment


            // Binding comes after column setup, so the rows arrive in columns that are already
            // configured.
            grid.BindData();
            // Recomputes grid summaries for the rows now bound.
            grid.ViewGrid.UpdateSummary();
        }

        /// <summary>
        /// Replaces this.DataSet with a new one and fills two tables in it. One is the provider
        /// table queried by TableName; the other is the localized dictionary table that BindGrid's
        /// combo check list reads.
        /// </summary>
        public override void LoadData()
        {
            // A fresh DataSet on each call; anything still holding the previous DataSet or its
            // tables will not see rows loaded from here on.
            this.DataSet = new DataSet();
            // The query text comes from formatting Sql.SQL_SELECT_FROM_TABLE_TOP_N with the table
            // name and the provider-id column name; Filter builds the identical string.
            this.SqlQuery = string.Format(Sql.SQL_SELECT_FROM_TABLE_TOP_N, TableName, Hr_Contract_ProviderEntity._PROVIDER_ID);

            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(this.SqlQuery), this.DataSet, TableName);
            // DataTable is taken from the table LoadDataSet filled under TableName, so both
            // properties refer to the same rows.
            this.DataTable = this.DataSet.Tables[TableName];

            // Passes this DataSet, the local table name _Hr_DicEntity.TABLE_NAME and a source name
            // made of DbMain.CurrentSchema followed by Hr_DicEntity.TABLE_NAME. It also passes
            // _DIC_ID as the key column.
            DataTable dtDic = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, _Hr_DicEntity.TABLE_NAME, this.GARRERIAMain.DbMain.CurrentSchema + Hr_DicEntity.TABLE_NAME, _Hr_DicEntity._DIC_ID);
        }
        #endregion
        private void GenSQlCommand()
        {

        }

        #region Filter
        /// <summary>
        /// Reloads the provider rows with the same query as LoadData. Unlike LoadData, it keeps the
        /// existing DataSet and does not reload the dictionary table.
        /// </summary>
        public override void Filter()
        {
            // this.DataTable must already exist, so Filter depends on LoadData having run once;
            // emptying it first leaves only the rows this reload returns.
            this.DataTable.Clear();

            this.SqlQuery = string.Format(Sql.SQL_SELECT_FROM_TABLE_TOP_N, TableName, Hr_Contract_ProviderEntity._PROVIDER_ID);

            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(this.SqlQuery);
            // Loads into the TableName table of the existing DataSet.
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, TableName);

            // Re-reads the table reference from the DataSet after loading.
            this.DataTable = this.DataSet.Tables[TableName];
            // Summaries are recomputed because the row set has changed.
            grid.ViewGrid.UpdateSummary();
        }
   
        #endregion
        /// <summary>
        /// Each activation of the form reloads the rows from the database through Filter.
        /// </summary>
        protected override void OnActivated(EventArgs e)
        {
            Filter();
        }
        #region MvcBaseContract Members

        /// <summary>
        /// Opens the detail form for one record. The key must be a non-null boxed Guid:
        /// key.ToString() needs a non-null key, and the (Guid) cast throws for any other type. The
        /// row search compares string forms, so a match needs the provider-id column to print the
        /// same text as the key.
        /// </summary>
        public override void LoadTransaction(string tranid, object key)
        {
            // Scans rows in order and stops at the first match, so with duplicate ids the earliest
            // row wins.
            foreach (DataRow dr in this.DataSet.Tables[TableName].Rows)
            {
                if (key.ToString().Equals(dr[Hr_Contract_ProviderEntity._PROVIDER_ID].ToString()))
                {
                    m_hrContract_Provider = dr;
                    break;
                }
            }
            // The detail form is built from the Guid key itself, not from the matched row.
            FrmHr_Contract_Provider frmtran = new FrmHr_Contract_Provider(GARRERIAMain, HRME_FORM_TRAN_ID.FRM_HRM_CONTRACT_PROVIDER, (Guid)key);
            // Subscribing before the form is shown lets it ask this listing to refresh while it is
            // open.
            frmtran.RefreshList += new RefreshListHandler(BaseListing_RefreshList);
            // The main MDI window owns the modal dialog.
            frmtran.Owner = HrMdiMain.m_main;
            // UpdateInfo is called for an existing record, where NewTransaction calls NewRecord
            // instead.
            frmtran.UpdateInfo();

            // ShowDialog blocks until the detail form closes.
            DialogResult result = frmtran.ShowDialog();

        }
        /// <summary>
        /// Handler for the detail forms' RefreshList event. It passes the event args to the base
        /// RefreshList and sends any exception to the shared exception manager, so a failed refresh
        /// is reported rather than propagating back into the form that raised the event.
        /// </summary>
        private void BaseListing_RefreshList(object sender, RefreshListEventArgs e)
        {
            try
            {
                RefreshList(e);
            }
            catch (GARRERIAException fe)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(fe);
            }
            catch (Exception ex)
            {
                // The general clause comes last; C# rejects a catch clause made unreachable by an
                // earlier, broader one.
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
       
        /// <summary>
        /// Adds a record through a modal detail form, but only when the listing was opened with a
        /// transaction id other than the listing id. This matches LoadLayout, which hides New for
        /// that id.
        /// </summary>
        public override void NewTransaction()
        {
            if (!Tran_Id.Equals(HRME_FORM_TRAN_ID.FRM_HRM_CONTRACT_PROVIDER_LISTING))
            {
                // Same wiring as LoadTransaction: a refresh subscription, the MDI owner, then a
                // modal show.
                FrmHr_Contract_Provider frmtran = new FrmHr_Contract_Provider(GARRERIAMain, HRME_FORM_TRAN_ID.FRM_HRM_CONTRACT_PROVIDER, HRME_FORM_TRAN_ID.FRM_HRM_CONTRACT_PROVIDER);
                frmtran.RefreshList += new RefreshListHandler(BaseListing_RefreshList);
                frmtran.Owner = HrMdiMain.m_main;
                // NewRecord prepares a blank record before the dialog is shown.
                frmtran.NewRecord();

                DialogResult result = frmtran.ShowDialog();
            }
        }
        /// <summary>
        /// Resolves the dictionary list form type for a table name through the shared GetTypeDic
        /// helper; this form adds no mapping of its own.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return (GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename));
        }
        /// <summary>
        /// Deletes one record after the user confirms; a "No" answer does nothing. A separate
        /// manager is built for the given tran id, loads the record by its Guid key, deletes it
        /// only if found, and is then disposed.
        /// </summary>
        public override void DeleteTransaction(string tranid, Object key)
        {
            if (GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.MsgManager.Localize(MSG_BASE_CONST.MSG_BASE_CONFIRM_DELETE)) == DialogResult.Yes)
            {
                // A manager of its own keeps the delete apart from the listing's loaded rows.
                Hr_Contract_Provider_Manager m_manager = new Hr_Contract_Provider_Manager(GARRERIAMain, tranid);
                // key must be a boxed Guid; the cast throws otherwise.
                m_manager.LoadRecordWithPrkey((Guid)key);
                // If no row matches the key, nothing is deleted and the grid is not reloaded, but
                // the manager is still disposed.
                if (m_manager.ObjectList[Hr_Contract_ProviderEntity.TABLE_NAME].DataTable.Rows.Count > 0)
                {
                    m_manager.DeleteData();
                    // Reloading afterwards removes the deleted row from the grid.
                    this.Filter();
                }
                m_manager.Dispose();
                m_manager = null;
            }
        }
        #endregion

        /// <summary>
        /// When called with disposing true, disposes the designer components container, then lets
        /// the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #region Designer
        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupGrid1 = new GARRERIAGroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl)).BeginInit();
            this.groupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palFill)).BeginInit();
            this.palFill.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl
            // 
            this.groupControl.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupControl.Appearance.Options.UseBackColor = true;
            this.groupControl.Controls.Add(this.groupGrid1);
            this.groupControl.Size = new System.Drawing.Size(1000, 400);
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(1000, 25);
            // 
            // groupGrid
            // 
            this.groupGrid.Size = new System.Drawing.Size(948, 385);
            // 
            // palMain
            // 
            this.palMain.Size = new System.Drawing.Size(954, 391);
            // 
            // palFill
            // 
            this.palFill.Location = new System.Drawing.Point(3, 3);
            this.palFill.Size = new System.Drawing.Size(948, 385);
            // 
            // groupBottom
            // 
            this.groupBottom.Location = new System.Drawing.Point(0, 439);
            this.groupBottom.Size = new System.Drawing.Size(1000, 128);
            // 
            // groupBox
            // 
            this.groupBox.Size = new System.Drawing.Size(1002, 434);
            // 
            // palLeft
            // 
            this.palLeft.Size = new System.Drawing.Size(6, 434);
            // 
            // groupGrid1
            // 
            this.groupGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupGrid1.Location = new System.Drawing.Point(0, 0);
            this.groupGrid1.Name = "groupGrid_1";
            this.groupGrid1.Size = new System.Drawing.Size(948, 385);
            this.groupGrid1.TabIndex = 0;
            // 
            // FrmHr_Contract_Provider_Listing
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 564);
            this.Name = "FrmHr_Contract_Provider_Listing";
            this.Text = "FrmHr_Contract_Provider_Listing";
            ((System.ComponentModel.ISupportInitialize)(this.groupControl)).EndInit();
            this.groupControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palFill)).EndInit();
            this.palFill.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
        /// <summary>
        /// Designer components container checked in Dispose; Dispose skips it while it is null.
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// Group box created in InitializeComponent and docked to fill groupControl.
        /// </summary>
        private GARRERIAGroupBox groupGrid1;
    }
}
