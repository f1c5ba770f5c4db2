/*
 * Builds a data-entry form for asset records on a layout-based base form, wiring a manager's
 * dataset to header controls and a detail grid. The three constructors that take arguments run the
 * same setup chain: bind header controls, bind the grid, load the context menu, configure the
 * grid, set controls, restore the saved layout, then lay out items. They differ in where the
 * manager comes from: two call LoadData from a transaction id, and the third receives a ready
 * manager. BindGrid reads mHr_Inv_Asset_Manager, so that field must be set before the setup chain
 * reaches it.
 */
using System.ComponentModel;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.ASSET_V2;
using DevExpress.XtraLayout;
using Resources;

namespace GARRERIA.HRMUI.ASSET_V2
{
    public partial class FrmHr_Inv_Asset : FrmBase2_Layout
    {
        /// <summary>
        /// Typed handle on the manager whose DataSet and detail table feed the grid. The third
        /// constructor points it at ObjectManager; BindGrid and LoadRecordWithPrkey dereference it,
        /// so a null here throws during construction.
        /// </summary>
        public Hr_Inv_Asset_Manager mHr_Inv_Asset_Manager;
        private bool isInitialized;

        private IContainer components;

        /// <summary>
        /// Only creates the designer components; no data, grid binding or layout is loaded.
        /// </summary>
        public FrmHr_Inv_Asset()
        {
            this.InitializeComponent();
        }

        public FrmHr_Inv_Asset(GARRERIAMain ftsmain, string tranid)
            : base(ftsmain)
        {
            this.InitializeComponent();
            // TranId must be assigned before the next line, because the form Name is built from
            // it.
            this.TranId = tranid;
            // The form Name gets a table string and the TranId appended, so two forms of this
            // class with different TranIds end up with different Names.
            this.Name = string.Concat(this.Name, StringTable.Get(6469), this.TranId);
            this.LoadData();
            this.BindHeaderControls();
            this.BindGrid();
            this.LoadContextMenu();
            // Runs after BindGrid, so the grid columns already exist when the base class
            // configures the grid.
            base.ConfigGrid();
            this.SetControls();
            base.LoadLayout();
            this.LayoutItems();
            // Both branches assign firstTextBox, so the focus control is the same whether or not
            // multi-organization is on.
            if (GARRERIAMain.IsMultiOrganization)
            {
                FocusControl = firstTextBox;
            }
            else
            {
                FocusControl = firstTextBox;
            }

            // Two system flags pick the starting record. If the first is true, a new record is
            // started and the return skips the second check. Otherwise the second flag may move to
            // the next record, so at most one of the two actions runs.
            if ((bool)this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(47955)))
            {
                this.NewRecord();
                return;
            }

            if ((bool)this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(47992)))
            {
                this.NextRecord();
            }
        }

        public FrmHr_Inv_Asset(GARRERIAMain ftsmain, string tran_id, object pr_key)
            : base(ftsmain)
        {
            this.TranId = tran_id;
            this.InitializeComponent();
            this.Name = string.Concat(this.Name, StringTable.Get(6469), this.TranId);
            this.LoadData();
            this.BindHeaderControls();
            this.BindGrid();
            this.LoadContextMenu();
            base.ConfigGrid();
            this.SetControls();
            base.LoadLayout();
            // Loads the record for pr_key only after the grid and layout are in place, then sets
            // Mode to NONE. The pr_key value is passed through unchecked.
            this.mHr_Inv_Asset_Manager.LoadRecordWithPrkey(pr_key);
            this.Mode = DataMode.NONE;
            this.LayoutItems();
            if (GARRERIAMain.IsMultiOrganization)
            {
                FocusControl = firstTextBox;
            }
            else
            {
                FocusControl = firstTextBox;
            }
        }

        public FrmHr_Inv_Asset(GARRERIAMain ftsmain, Hr_Inv_Asset_Manager hr_inv_asset_manager)
            : base(ftsmain)
        {
            // Reads TranId from the passed manager before anything else, so a null manager throws
            // a NullReferenceException here.
            this.TranId = hr_inv_asset_manager.TranId;
            this.InitializeComponent();
            this.Name = string.Concat(this.Name, StringTable.Get(6469), this.TranId);
            // The manager is stored as the base ObjectManager and then cast back to fill the typed
            // field. This skips LoadData, so the caller owns the manager and its loaded data.
            this.ObjectManager = hr_inv_asset_manager;
            this.mHr_Inv_Asset_Manager = (Hr_Inv_Asset_Manager)this.ObjectManager;
            this.BindHeaderControls();
            this.BindGrid();
            this.LoadContextMenu();
            base.ConfigGrid();
            this.SetControls();
            base.LoadLayout();
            this.Mode = DataMode.NONE;
            this.LayoutItems();
            if (GARRERIAMain.IsMultiOrganization)
            {
                FocusControl = firstTextBox;
            }
            else
            {
                FocusControl = firstTextBox;
            }
        }

        #region BindGrid
        /// <summary>
        /// Creates the detail grid over the manager's detail table, sets each column's editor by
        /// field, then binds the data.
        /// </summary>
        public override void BindGrid()
        {
            // Five precision settings are unboxed from system variables with an (int) cast. A
            // variable that is not stored as a boxed int throws an InvalidCastException.
            int DecimalPlace = (int)this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(1149550));
            int DecimalPlaceMarketPrice = (int)this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(1212805));
            int DecimalPlaceCost = (int)this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(1212832));
            int DecimalPlaceLength = (int)this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(249173));
            int DecimalPlaceUnit = (int)this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(605173));
            // The grid has to be created over the dataset and detail table before any column
            // setter runs.
            Grid.CreateGrid(mHr_Inv_Asset_Manager.DataSet, mHr_Inv_Asset_Manager.Hr_Inv_Asset_Detail.DataTable, mHr_Inv_Asset_Manager.Hr_Inv_Asset_Detail.TableName);

            // Text columns take two boolean flags, each made by testing an integer constant for
            // nonzero.
            Grid.SetTextColumn(mHr_Inv_Asset_Manager.Hr_Inv_Asset_Detail.GetFieldInfo(StringTable.Get(4761)), IntConstants.Get(452748) != 0, IntConstants.Get(452752) != 0);
            Grid.SetTextColumn(mHr_Inv_Asset_Manager.Hr_Inv_Asset_Detail.GetFieldInfo(StringTable.Get(5781)), IntConstants.Get(452756) != 0, IntConstants.Get(452760) != 0);
            Grid.SetNumberColumn(mHr_Inv_Asset_Manager.Hr_Inv_Asset_Detail.GetFieldInfo(StringTable.Get(627630)), IntConstants.Get(452764));
            Grid.SetTextColumn(mHr_Inv_Asset_Manager.Hr_Inv_Asset_Detail.GetFieldInfo(StringTable.Get(1234666)), IntConstants.Get(452768) != 0, IntConstants.Get(452772) != 0);
            Grid.SetDateColumn(mHr_Inv_Asset_Manager.Hr_Inv_Asset_Detail.GetFieldInfo(StringTable.Get(1234679)), "", "");
            Grid.SetNumberColumn(mHr_Inv_Asset_Manager.Hr_Inv_Asset_Detail.GetFieldInfo(StringTable.Get(1234698)), IntConstants.Get(452776));
            Grid.SetDateColumn(mHr_Inv_Asset_Manager.Hr_Inv_Asset_Detail.GetFieldInfo(StringTable.Get(1234723)), "", "");
            Grid.SetLookupTextColumn(mHr_Inv_Asset_Manager.Hr_Inv_Asset_Detail.GetFieldInfo(StringTable.Get(1213052)));
            Grid.SetTextColumn(mHr_Inv_Asset_Manager.Hr_Inv_Asset_Detail.GetFieldInfo(StringTable.Get(1213448)), IntConstants.Get(452780) != 0, IntConstants.Get(452784) != 0);
            Grid.SetTextColumn(mHr_Inv_Asset_Manager.Hr_Inv_Asset_Detail.GetFieldInfo(StringTable.Get(307945)), IntConstants.Get(452788) != 0, IntConstants.Get(452792) != 0);
            Grid.SetLookupTextColumn(mHr_Inv_Asset_Manager.Hr_Inv_Asset_Detail.GetFieldInfo(StringTable.Get(22259)));
            Grid.SetTextColumn(mHr_Inv_Asset_Manager.Hr_Inv_Asset_Detail.GetFieldInfo(StringTable.Get(1234748)), IntConstants.Get(452796) != 0, IntConstants.Get(452800) != 0);
            Grid.SetTextColumn(mHr_Inv_Asset_Manager.Hr_Inv_Asset_Detail.GetFieldInfo(StringTable.Get(1149638)), IntConstants.Get(452804) != 0, IntConstants.Get(452808) != 0);
            // From here on, number columns share the five precision values read above instead of
            // fixed constants, so changing a system variable changes every column that uses it.
            Grid.SetNumberColumn(mHr_Inv_Asset_Manager.Hr_Inv_Asset_Detail.GetFieldInfo(StringTable.Get(3775)), DecimalPlace);
            Grid.SetNumberColumn(mHr_Inv_Asset_Manager.Hr_Inv_Asset_Detail.GetFieldInfo(StringTable.Get(1234769)), DecimalPlace);
            Grid.SetNumberColumn(mHr_Inv_Asset_Manager.Hr_Inv_Asset_Detail.GetFieldInfo(StringTable.Get(1234798)), DecimalPlace);
            Grid.SetNumberColumn(mHr_Inv_Asset_Manager.Hr_Inv_Asset_Detail.GetFieldInfo(StringTable.Get(24379)), DecimalPlaceCost);
            Grid.SetNumberColumn(mHr_Inv_Asset_Manager.Hr_Inv_Asset_Detail.GetFieldInfo(StringTable.Get(23130)), DecimalPlaceMarketPrice);
            Grid.SetNumberColumn(mHr_Inv_Asset_Manager.Hr_Inv_Asset_Detail.GetFieldInfo(StringTable.Get(1234821)), DecimalPlaceMarketPrice);
            Grid.SetNumberColumn(mHr_Inv_Asset_Manager.Hr_Inv_Asset_Detail.GetFieldInfo(StringTable.Get(1234848)), DecimalPlaceUnit);
            Grid.SetNumberColumn(mHr_Inv_Asset_Manager.Hr_Inv_Asset_Detail.GetFieldInfo(StringTable.Get(284414)), DecimalPlaceLength);
            Grid.SetNumberColumn(mHr_Inv_Asset_Manager.Hr_Inv_Asset_Detail.GetFieldInfo(StringTable.Get(1234871)), DecimalPlaceUnit);
            Grid.SetNumberColumn(mHr_Inv_Asset_Manager.Hr_Inv_Asset_Detail.GetFieldInfo(StringTable.Get(1234916)), DecimalPlaceLength);
            Grid.SetLookupTextColumn(mHr_Inv_Asset_Manager.Hr_Inv_Asset_Detail.GetFieldInfo(StringTable.Get(1234951)));
            Grid.SetNumberColumn(mHr_Inv_Asset_Manager.Hr_Inv_Asset_Detail.GetFieldInfo(StringTable.Get(1234972)), IntConstants.Get(452812));
            Grid.SetNumberColumn(mHr_Inv_Asset_Manager.Hr_Inv_Asset_Detail.GetFieldInfo(StringTable.Get(1234997)), DecimalPlaceLength);
            Grid.SetNumberColumn(mHr_Inv_Asset_Manager.Hr_Inv_Asset_Detail.GetFieldInfo(StringTable.Get(1235026)), DecimalPlaceUnit);
            Grid.SetNumberColumn(mHr_Inv_Asset_Manager.Hr_Inv_Asset_Detail.GetFieldInfo(StringTable.Get(1235065)), DecimalPlaceUnit);
            Grid.SetNumberColumn(mHr_Inv_Asset_Manager.Hr_Inv_Asset_Detail.GetFieldInfo(StringTable.Get(299472)), DecimalPlaceLength);
            Grid.SetLookupTextColumn(mHr_Inv_Asset_Manager.Hr_Inv_Asset_Detail.GetFieldInfo(StringTable.Get(1215864)));
            // A multi-column combo draws its rows from another table in the same dataset. It
            // passes two field names, one of which matches the column's own field, and shows names
            // only. Its last flag is a nonzero test on a constant.
            grid.SetComboMultiColumn(mHr_Inv_Asset_Manager.Hr_Inv_Asset_Detail.GetFieldInfo(StringTable.Get(1235100)), mHr_Inv_Asset_Manager.DataSet.Tables[StringTable.Get(155740)], StringTable.Get(1235123), StringTable.Get(1235100), ComboComType.NameOnly, IntConstants.Get(452820) != 0);

            // BindData comes last, once every column editor has been defined.
            Grid.BindData();
        }
        #endregion
    }
}
