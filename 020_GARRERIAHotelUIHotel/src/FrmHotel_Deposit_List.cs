/*
 * Lists hotel deposits from HT_DEPOSIT in a grid and opens FrmHotel_Deposit_EditDetail to add or
 * edit them. Every constructor binds and configures the grid, loads the layout and hides the
 * edit-list button. The link-scoped constructor also stores a link key and deposit type, then
 * applies a fixed PR_KEY_LINK filter to the grid. Changes of focus record the focused row's
 * PR_KEY, which GetfrmDataEditDetail passes to the editor together with the link and the type.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using static GARRERIA.ShareBusiness.Hotel.HotelEnum;


namespace GARRERIA.HotelUI.Hotel
{
    public class FrmHotel_Deposit_List : GARRERIA.Base.Forms.FrmDataList
    {
        /// <summary>
        /// PR_KEY of the last focused data row. It stays null until a row is focused.
        /// </summary>
        private object mPr_Key;
        /// <summary>
        /// Set only by the link-scoped constructor and null otherwise, so editors opened from other
        /// constructors get no preset link.
        /// </summary>
        private object mPr_Key_Link;
        /// <summary>
        /// Left at the enum's default value unless the link-scoped constructor sets it.
        /// </summary>
        private GARRERIA.ShareBusiness.Hotel.HotelEnum.DepositType mDepositType;
        private System.ComponentModel.IContainer components;
        public FrmHotel_Deposit_List()
        {
            InitializeComponent();
        }

        public FrmHotel_Deposit_List(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
            : base(ftsmain, "HT_DEPOSIT")
        {
            InitializeComponent();
            this.BindGrid();
            this.ConfigGrid();
            this.ConfigAction();
            this.LoadLayout();
            this.toolbar.EditListVisible = DevExpress.XtraBars.BarItemVisibility.Never;
        }
        public FrmHotel_Deposit_List(GARRERIA.Base.Systems.GARRERIAMain ftsmain, object pr_key_link, DepositType deposittype, bool showdialog)
            : base(ftsmain, "HT_DEPOSIT", showdialog)
        {
            mPr_Key_Link = pr_key_link;
            mDepositType = deposittype;
            InitializeComponent();
            this.BindGrid();
            this.ConfigGrid();
            this.ConfigAction();
            this.LoadLayout();
            this.toolbar.EditListVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            // pr_key_link must not be null, because ToString is called on it. With the caption
            // "Link" and key 15, the display text is [Link] = '15' and the criteria is
            // [PR_KEY_LINK] = '15'.
            string displayText = string.Format("[" + this.grid.ViewGrid.Columns["PR_KEY_LINK"].Caption + "] = '{0}'", this.mPr_Key_Link.ToString().Trim());
            this.grid.ViewGrid.Columns["PR_KEY_LINK"].FilterInfo = new ColumnFilterInfo("[PR_KEY_LINK] = '" + this.mPr_Key_Link.ToString().Trim() + "'", displayText, this.mPr_Key_Link.ToString().Trim(), ColumnFilterType.Custom);
            // With the filter panel hidden, the fixed link filter is not shown there.
            this.grid.ViewGrid.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
        }
        public FrmHotel_Deposit_List(GARRERIA.Base.Systems.GARRERIAMain ftsmain,
           DataSet ds, string tablename, string condition, string val, bool allowempty)
            : base(ftsmain, ds, tablename, condition, val, allowempty)
        {
            InitializeComponent();
            this.BindGrid();
            this.ConfigGrid();
            this.ConfigAction();
            this.LoadLayout();
            this.toolbar.EditListVisible = DevExpress.XtraBars.BarItemVisibility.Never;
        }
        public override void LoadData()
        {
            this.DataObject = new GARRERIA.HotelBusiness.Hotel.Ht_Deposit(this.GARRERIAMain);
        }

        public override void BindGrid()
        {
            // The number of decimal places for the exchange rate column comes from a system
            // variable, and the cast requires that variable to hold an int.
            int decimalexchangerate = (int)this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_EXCHANGE_RATE");

            // The grid is built over the deposit table. The combo columns below map stored ids to
            // display names using lookup tables from the same DataSet.
            this.grid.CreateGrid(this.DataObject.DataSet, this.DataObject.DataTable, this.DataObject.TableName);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("PR_KEY"), false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("PR_KEY_LINK"), false);
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("ROOM_ID"),this.DataObject.DataSet.Tables["DM_ROOM"],
                "ROOM_NAME", "ROOM_ID", GARRERIA.Base.Controls.ComboComType.NameOnly, false);
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo("DEPOSIT_DATE"));
           
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("DEPOSIT_TYPE"),
                  DepositTypeToBind.GetDepositTypeList( this.GARRERIAMain));
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("PAYMENT_METHOD_ID"),
               this.DataObject.DataSet.Tables["DM_PAYMENT_METHOD"],
               "PAYMENT_METHOD_NAME", "PAYMENT_METHOD_ID", GARRERIA.Base.Controls.ComboComType.NameOnly, true);
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("CURRENCY_ID"), this.DataObject.DataSet.Tables["DM_CURRENCY"],
               "CURRENCY_NAME", "CURRENCY_ID", GARRERIA.Base.Controls.ComboComType.NameOnly, true);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("EXCHANGE_RATE"), decimalexchangerate);
            // The original amount uses TPSTNTE decimals, and the converted amount below uses
            // TPSTVND.
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("DEPOSIT_AMOUNT_ORIG"), this.GARRERIAMain.TPSTNTE);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("DEPOSIT_AMOUNT"),this.GARRERIAMain.TPSTVND);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("COMMENTS"), false);
            this.grid.BindData();
            // The focus handler is attached after BindData, once the view has its columns.
            this.grid.ViewGrid.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(ViewGrid_FocusedRowChanged);
        }
        /// <summary>
        /// Only non-negative handles, which are data rows, update mPr_Key. Any other handle leaves
        /// the previous key in place.
        /// </summary>
        private void ViewGrid_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            try
            {
                int irow = this.grid.ViewGrid.FocusedRowHandle;
                if (irow >= 0)
                {
                    this.mPr_Key = this.grid.ViewGrid.GetRowCellValue(irow, "PR_KEY");
                }
            }
            catch (System.Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
      
        public override Type GetFrmDicEditList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeEditList(tablename);
        }
        /// <summary>
        /// Opens the editor in save-and-close mode, with mPr_Key as the record id and the stored
        /// link and deposit type.
        /// </summary>
        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            this.frmDataEditDetail = new FrmHotel_Deposit_EditDetail(this.GARRERIAMain, this, isnew, true, this.mPr_Key,this.Condition,this.mPr_Key_Link,this.mDepositType);
            
        }
        /// <summary>
        /// Opens the editor in new mode, then resizes the row indicator to fit the current row
        /// count.
        /// </summary>
        public override void NewRecord()
        {
            this.ShowFormEditor(true);
            this.grid.SetIndicatorWidth(this.grid.ViewGrid.RowCount);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "FrmHotel_Deposit_List";
            this.Name = "FrmHotel_Deposit_List";
        }

        /// <summary>
        /// Disposes the designer container before the base form's resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

    }
}
