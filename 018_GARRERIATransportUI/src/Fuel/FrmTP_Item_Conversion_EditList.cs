/*
 * Edits item conversion rates held in a TP_Item_Conversion business object. LoadData puts the
 * object in DataObject. BindGrid builds the grid from its DataSet, with ITEM_ID as a combo over
 * DM_ITEM that shows ITEM_NAME, and CONVERSION_RATE as a number column with 2 as its argument. The
 * constructor turns off the text footer and then calls ConfigGrid and LoadLayout. Dictionary form
 * types for a table name come from GetTypeDic.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.TransportBusiness.Fuel;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System.Data;
using GARRERIA.TransportReport;
using GARRERIA.ShareBusiness;

namespace GARRERIA.TransportUI.Fuel
{
    public class FrmTP_Item_Conversion_EditList : FrmDataEditList
    {
        private System.ComponentModel.IContainer components;

        public FrmTP_Item_Conversion_EditList()
        {
            InitializeComponent();
        }

        public FrmTP_Item_Conversion_EditList(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
            : base(ftsmain)
        {
            InitializeComponent();
            ShowTextFooter = false;

            ConfigGrid();
            LoadLayout();
        }
        public override void LoadData()
        {
            DataObject = new TP_Item_Conversion(GARRERIAMain);
        }
        public override void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            // DM_ITEM must be present in DataObject.DataSet, because Tables returns null when the
            // name is missing.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("ITEM_ID"), DataObject.DataSet.Tables["DM_ITEM"], "ITEM_NAME", "ITEM_ID", ComboComType.NameOnly, true);
            grid.SetNumberColumn(DataObject.GetFieldInfo("CONVERSION_RATE"), 2);
            grid.BindData();
        }
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeEditDetail(tablename);
        }
        /// <summary>
        /// components is disposed only when disposing is true, and base.Dispose always runs last.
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
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "FrmTP_Item_Conversion_EditList";
            this.Name = "FrmTP_Item_Conversion_EditList";
        }
    }
}
