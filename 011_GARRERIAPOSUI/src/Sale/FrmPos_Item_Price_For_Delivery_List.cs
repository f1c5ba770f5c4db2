/*
 * A list form for the POS_ITEM_PRICE_FOR_DELIVERY table, built on the shared data-list base form.
 * The working constructors pass that table name to the base, then bind the grid, configure the
 * grid and actions, and restore the saved layout, in that order. LoadData chooses how the data
 * object is created, and BindGrid maps its fields to typed grid columns.
 */
using GARRERIA.Base.Classes;
using GARRERIA.POSBusiness.Sale;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace GARRERIA.POSUI.Sale
{
    public class FrmPos_Item_Price_For_Delivery_List : GARRERIA.Base.Forms.FrmDataList
    {
        private IContainer components = null;
        string mPos_Item_Price_For_Delivery = string.Empty;

        /// <summary>
        /// Only creates the components; it neither binds nor configures the grid.
        /// </summary>
        public FrmPos_Item_Price_For_Delivery_List()
        {
            InitializeComponent();
        }
        public FrmPos_Item_Price_For_Delivery_List(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
            : base(ftsmain, "POS_ITEM_PRICE_FOR_DELIVERY")
        {
            InitializeComponent();
            // BindGrid reads DataObject, so it must already be set when the constructor gets here.
            BindGrid();
            this.ConfigGrid();
            this.ConfigAction();
            this.LoadLayout();

        }
        public FrmPos_Item_Price_For_Delivery_List(GARRERIA.Base.Systems.GARRERIAMain ftsmain, DataSet ds, string tablename, string condition, string val, bool allowempty)
            : base(ftsmain, ds, "POS_ITEM_PRICE_FOR_DELIVERY", condition, val, allowempty)
        {
            // A condition of "1=1" means no filter, so it is stored as an empty string.
            if (condition == "1=1")
            {
                this.mPos_Item_Price_For_Delivery = string.Empty;
            }
            else
            {
                this.mPos_Item_Price_For_Delivery = condition;
            }

            InitializeComponent();
            BindGrid();
            this.ConfigGrid();
            this.ConfigAction();
            this.LoadLayout();

        }
        public override void LoadData()
        {
            // In SELECT mode the data object works on the DataSet passed in; otherwise it is built
            // from the main object alone.
            if (this.Mode == ListMode.SELECT)
            {
                DataObject = new Pos_Item_Price_For_Delivery(GARRERIAMain, DataSet);
            }
            else
            {
                DataObject = new Pos_Item_Price_For_Delivery(GARRERIAMain);
            }
        }

        public override void BindGrid()
        {
             grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, "POS_ITEM_PRICE_FOR_DELIVERY");
             grid.SetTextColumn(this.DataObject.GetFieldInfo("PR_KEY"), false);
        grid.SetLookupTextColumn(DataObject.GetFieldInfo("ORGANIZATION_ID"));
        grid.SetLookupTextColumn(DataObject.GetFieldInfo("ITEM_ID"));
        // Shows UNIT_NAME and stores UNIT_ID, so the DataSet must hold a DM_UNIT table.
        grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("UNIT_ID"), this.DataObject.DataSet.Tables["DM_UNIT"], "UNIT_NAME", "UNIT_ID", GARRERIA.Base.Controls.ComboComType.NameOnly, true);
             grid.SetNumberColumn(this.DataObject.GetFieldInfo("UNIT_PRICE"), 3);
             grid.SetDateColumn(this.DataObject.GetFieldInfo("EFFECTIVE_DATE"));
             // Runs after every column is set up.
             grid.BindData();
        }

        public override Type GetFrmDicEditList(string tablename)
        {
            // The edit form type is looked up by table name.
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeEditList(tablename);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "FrmPos_Item_Price_For_Delivery_List";
            this.Name = "FrmPos_Item_Price_For_Delivery_List";
        }
    }
}
