/*
 * A grid list of deleted print records built on FrmDataList. Both constructors run the same setup
 * order: designer init, BindGrid, then the base grid, action and layout configuration, and finally
 * hiding the Edit and Delete toolbar buttons. BindGrid builds its columns from DataObject.
 * LoadData creates or reuses a Prints_Delete and caches it in mPrints_Delete, which only the first
 * constructor then asks to load its data.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;

using GARRERIA.AccBusiness.Prints;
using GARRERIA.Tools;
using DevExpress.XtraBars;
using GARRERIA.ShareBusiness.Prints;

namespace GARRERIA.AccUI.Prints
{
	public class FrmPrints_Delete_List : FrmDataList
	{
		private System.ComponentModel.Container components = null;

        /// <summary>
        /// Assigned only in LoadData, as a typed view of DataObject.
        /// </summary>
        private Prints_Delete mPrints_Delete = null;

        public FrmPrints_Delete_List(GARRERIAMain ftsmain)				
            : base(ftsmain,"FrmPrints_Delete_List")
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			BindGrid();
			base.ConfigGrid();
            base.ConfigAction();
            base.LoadLayout();

            toolbar.EditVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            toolbar.DeleteVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            // Unlike the second constructor, this one loads the business object's data itself once
            // the grid and toolbar are configured.
            mPrints_Delete.LoadData();
		}

        /// <summary>
        /// The data set, table name, condition, value and allowempty flag go straight to the base
        /// constructor. This path never calls mPrints_Delete.LoadData.
        /// </summary>
        public FrmPrints_Delete_List(GARRERIAMain ftsmain, DataSet ds, String tablename, String condition, String val, bool allowempty)
            : base(ftsmain, ds, tablename, condition, val, allowempty)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			BindGrid();
			base.ConfigGrid();
            base.ConfigAction();
            base.LoadLayout();

            toolbar.EditVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            toolbar.DeleteVisible = DevExpress.XtraBars.BarItemVisibility.Never;
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Components are released only on an explicit dispose, but base.Dispose runs in both
			// cases.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			// 
			// FrmPrints_Delete_List
            // 
            this.Size = new System.Drawing.Size(300, 300);
            this.Text = "FrmPrints_Delete_List";
			this.Name = "FrmPrints_Delete_List";
		}
		#endregion

        public override void LoadData()
        {
            // Outside LIST mode a fresh Prints_Delete replaces DataObject. In LIST mode the
            // existing DataObject is kept.
            if (Mode != ListMode.LIST)
            {
                DataObject = new Prints_Delete(GARRERIAMain);
            }
            // The cast throws if DataObject is not a Prints_Delete.
            mPrints_Delete = (Prints_Delete)DataObject;
        }        

        public override void BindGrid()
        {
            int decqty = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_QTY");
            int decprice = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE");
            int decpriceorig = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE_ORIG");
            int decamount = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            int decamountorig = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");
            int decexchangerate = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_EXCHANGE_RATE");
            // The grid is created from the data object's set, table and name, and the column
            // setters below then configure it.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetTextColumn(DataObject.GetFieldInfo("PR_KEY"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("TRAN_ID"), false);
            grid.SetDateColumn(DataObject.GetFieldInfo("TRAN_DATE"));
            grid.SetTextColumn(DataObject.GetFieldInfo("TRAN_NO"), true);
            grid.SetTextColumn(DataObject.GetFieldInfo("COMMENTS"), false);
            grid.SetDateColumn(DataObject.GetFieldInfo("TRAN_DATE_DEL"));
            grid.SetTextColumn(DataObject.GetFieldInfo("TRAN_NO_DEL"), true);
            grid.SetTextColumn(DataObject.GetFieldInfo("COMMENTS_DEL"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("FILE_PATH"), false);
            grid.SetDateColumn(DataObject.GetFieldInfo("VAT_TRAN_DATE"));
            grid.SetTextColumn(DataObject.GetFieldInfo("VAT_TRAN_NO"), true);
            grid.SetTextColumn(DataObject.GetFieldInfo("VAT_TRAN_SERIE"), true);
            grid.SetTextColumn(DataObject.GetFieldInfo("PRINTS_ID"), true);
            grid.SetTextColumn(DataObject.GetFieldInfo("PR_DETAIL_ID"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("ADDRESS"), false);
            // TRAN_TYPE is shown as a multi-column combo whose choices come from
            // PrintsDeleteType.GetTranTypeList.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("TRAN_TYPE"), PrintsDeleteType.GetTranTypeList(GARRERIAMain), false);
            // Binding comes last, after every column has been configured.
            grid.BindData();
        }

        public override void GetfrmDataEditDetail(bool isnew, Object id)
        {
                // The detail editor receives this list form, the new-or-existing flag, the record
                // id and the list's Condition filter.
                frmDataEditDetail = new FrmPrints_Delete_EditDetail(GARRERIAMain, this, isnew, true, id,Condition);
        }

        public override Type GetFrmDicEditList(string tablename)
        {
            // The form type for a dictionary table's edit list is resolved by table name through
            // GetTypeDicAcc.
            return AccUI.Systems.GetTypeDicAcc.GetTypeEditList(tablename);
        }

        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            // Hidden after the base layout has loaded, so the base call cannot make the button
            // visible again.
            this.toolbar.EditListVisible = DevExpress.XtraBars.BarItemVisibility.Never;
        }
	}
}
