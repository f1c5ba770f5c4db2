/*
 * Shows rate records in a grid where many rows are edited in place. LoadData supplies an HT_Rate
 * data object, and BindGrid builds the grid over its table, giving each column an editor: lookup
 * combos for the id columns, whole-number columns for the amounts, a date column and checkboxes.
 * The constructor turns footer text off before configuring the grid and loading the layout. Form
 * types for lookup lists and detail editors are resolved by table name through a shared helper.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HotelBusiness.Hotel;

namespace GARRERIA.HotelUI.Hotel
{
    public class FrmHT_Rate_EditList : FrmDataEditList
    {
        private IContainer components;

        public FrmHT_Rate_EditList()
        {
            InitializeComponent();
        }

        public FrmHT_Rate_EditList(GARRERIAMain ftsmain)
            : base(ftsmain)
        {
            InitializeComponent();
            // Set before ConfigGrid runs; SetTextFooter below also writes only an empty string.
            ShowTextFooter = false;
            ConfigGrid();
            LoadLayout();
        }

        #region DataBindings
        public override void BindGrid()
        {
            // CreateGrid must come first so the column calls have a grid over DataObject's table;
            // BindData comes last, after every column has its editor.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            /*==========================TextColumn===========================*/
            grid.SetTextColumn(DataObject.GetFieldInfo("PR_KEY"), false);
            // Each combo column shows the name from a lookup table in the same DataSet for the
            // stored id; the last flag is false for room class and season and true for the other
            // combos.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("ROOM_CLASS_ID"), DataObject.DataSet.Tables["DM_ROOM_CLASS"], "ROOM_CLASS_NAME",
                                             "ROOM_CLASS_ID", ComboComType.NameOnly, false);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("RATE_TYPE_ID"), DataObject.DataSet.Tables["DM_RATE_TYPE"], "RATE_TYPE_NAME",
                                              "RATE_TYPE_ID", ComboComType.NameOnly, true);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("SEASON_ID"), DataObject.DataSet.Tables["DM_SEASON"], "SEASON_NAME",
                                             "SEASON_ID", ComboComType.NameOnly, false);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("MARKET_ID"), DataObject.DataSet.Tables["DM_MARKET"], "MARKET_NAME",
                                             "MARKET_ID", ComboComType.NameOnly, true);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("BUSINESS_SOURCE_ID"), DataObject.DataSet.Tables["DM_PR_DETAIL"], "PR_DETAIL_NAME",
                                             "PR_DETAIL_ID", ComboComType.NameOnly, true);
            // This grid also edits CURRENCY_ID, looked up from DM_CURRENCY, which neither the
            // detail form nor the plain list offers.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("CURRENCY_ID"), DataObject.DataSet.Tables["DM_CURRENCY"], "CURRENCY_NAME",
                                            "CURRENCY_ID", ComboComType.NameOnly, true);    
            // Zero decimal places, so rate and extra amounts appear as whole numbers, matching the
            // detail form.
            grid.SetNumberColumn(DataObject.GetFieldInfo("RATE"),0);
            grid.SetNumberColumn(DataObject.GetFieldInfo("EXTRA_ADULT"),0);
            grid.SetNumberColumn(DataObject.GetFieldInfo("EXTRA_CHILD"),0);
            grid.SetDateColumn(DataObject.GetFieldInfo("VALID_DATE"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("IS_HOLIDAYS"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("IS_WEEKEND"));
            grid.BindData();
        }

        public override void LoadData()
        {
            // Created with only GARRERIAMain, unlike the detail form, which passes an extra true.
            DataObject = new HT_Rate(GARRERIAMain);
        }
        #endregion

        #region Additional
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return ShareUI.Common.GetTypeDic.GetTypeEditDetail(tablename);
        }
        public override Type GetFrmDicList(string tablename)
        {
            return ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        public override void SetTextFooter()
        {
            // Writes an empty footer, so no summary text appears under the grid.
            grid.SetTextFooter(string.Empty);
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent here always assigns components, so after construction the check
            // passes and the container is disposed.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.components = new Container();
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Text = "FrmDm_HT_Rate_EditList";
            this.Name = "FrmDm_HT_Rate_EditList";
        }
        #endregion
    }
}
