/*
 * Lists rate records and hands editing to other forms. Both constructors run the same steps: bind
 * the grid, configure it, set up the actions and load the layout. LoadData decides where rows come
 * from: in SELECT mode it wraps the DataSet the list already holds, otherwise it creates its own
 * HT_Rate. Single-record editing opens FrmHT_Rate_EditDetail with this list as its parent, and the
 * grid-edit form type is resolved by table name through a shared helper.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HotelBusiness.Hotel;

namespace GARRERIA.HotelUI.Hotel
{
    public class FrmHT_Rate_List : FrmDataList
    {
        private IContainer components;

        public FrmHT_Rate_List()
        {
            InitializeComponent();
        }

        #region Construction
        /// <summary>
        /// Opens the list on its own over the HT_RATE table.
        /// </summary>
        public FrmHT_Rate_List(GARRERIAMain ftsmain)
            : base(ftsmain, "HT_RATE")
        {
            InitializeComponent();
            BindGrid();
            ConfigGrid();
            ConfigAction();
            LoadLayout();
        }

        /// <summary>
        /// Passes a caller's DataSet, table name, condition, value and empty-allowed flag to the
        /// base, for a list opened over existing data.
        /// </summary>
        public FrmHT_Rate_List(GARRERIAMain ftsmain, DataSet ds, string tablename, string condition, string val, bool alowempty)
            : base(ftsmain, ds, tablename, condition, val, alowempty)
        {
            InitializeComponent();
            BindGrid();
            ConfigGrid();
            ConfigAction();
            LoadLayout();
        }
        #endregion

        #region DataBindings
        public override  void LoadData()
        {
            // In SELECT mode the data object is built on the DataSet property, so the list works
            // on the caller's data instead of loading its own.
            if (Mode == ListMode.SELECT)
            {
                DataObject = new HT_Rate(GARRERIAMain, DataSet);
            }
            else
            {
                DataObject = new HT_Rate(GARRERIAMain);
            }
        }

        public override void BindGrid()
        {
            // Same column setup as the grid-edit form, but without the currency column.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            /*==========================TextColumn===========================*/
            grid.SetTextColumn(DataObject.GetFieldInfo("PR_KEY"), false);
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
            // Zero decimal places, so rate and extra amounts appear as whole numbers.
            grid.SetNumberColumn(DataObject.GetFieldInfo("RATE"), 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo("EXTRA_ADULT"),0);
            grid.SetNumberColumn(DataObject.GetFieldInfo("EXTRA_CHILD"),0);
            grid.SetDateColumn(DataObject.GetFieldInfo("VALID_DATE"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("IS_HOLIDAYS"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("IS_WEEKEND"));
            grid.BindData();
        }
        #endregion

        #region Interface process
        /// <summary>
        /// The base supplies isnew and id; the new detail form gets this list as its parent, true
        /// for SaveandClose, and the list's Condition.
        /// </summary>
        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            frmDataEditDetail = new FrmHT_Rate_EditDetail(GARRERIAMain, this, isnew, true, id, Condition);
        }

        public override Type GetFrmDicEditList(string tablename)
        {
            // Resolves the grid-edit form type by table name instead of naming FrmHT_Rate_EditList
            // directly.
            return ShareUI.Common.GetTypeDic.GetTypeEditList(tablename);
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // components is assigned in InitializeComponent, so after construction the container
            // is disposed along with the form.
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
            this.Text = "FrmDm_HT_Rate_List";
            this.Name = "FrmDm_HT_Rate_List";
        }
        #endregion
    }
}
