/*
 * Browse list for print records that works in two modes. One constructor opens it as a normal list
 * over all Dm_Prints data. The other passes a caller's DataSet, table name, condition, current
 * value and allow-empty flag to the base for selection. LoadData picks the data source from Mode.
 * BindGrid reads DataObject, so DataObject must be set before BindGrid runs. Opening a record for
 * editing goes to FrmDm_Prints_EditDetail, which receives this list and its Condition.
 */
using System;
using System.Windows.Forms;
using GARRERIA.Base.Forms;
using GARRERIA.ShareBusiness.POS;
using GARRERIA.ShareBusiness.Prints;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

using GARRERIA.Base.Controls;

using DevExpress.XtraBars;

namespace GARRERIA.ShareUI.POS
{
    public class FrmDm_Prints_List : FrmDataList
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Order is build, bind grid, configure grid, configure actions, then layout. Columns exist
        /// before they are configured.
        /// </summary>
        public FrmDm_Prints_List(GARRERIAMain ftsmain) : base(ftsmain,"Dm_Prints")
        {
            InitializeComponent();
            BindGrid();
            ConfigGrid();
            ConfigAction();

            //Load Layout
            LoadLayout();
        }
        public FrmDm_Prints_List(GARRERIAMain ftsmain, System.Data.DataSet ds, string tablename, string condition, string val, bool allowempty)
            : base(ftsmain, ds, tablename, condition, val, allowempty)
        {
            InitializeComponent();
            BindGrid();
            ConfigGrid();
            ConfigAction();

            //Load Layout
            LoadLayout();
        }
        /// <summary>
        /// Load data
        /// </summary>
        public override void LoadData()
        {
            // In SELECT mode the data object wraps the caller's DataSet, so rows are read from and
            // picked into that set. Otherwise a standalone Dm_Prints is created.
            if (Mode == ListMode.SELECT)
            {
                DataObject = new Dm_Prints(GARRERIAMain, DataSet);
            }
            else
            {
                DataObject = new Dm_Prints(GARRERIAMain);
            }
        }

        /// <summary>
        /// Bind Grid
        /// </summary>
        public override void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
			grid.SetTextColumn(DataObject.GetFieldInfo("PRINTS_ID"), true);  
			grid.SetTextColumn(DataObject.GetFieldInfo("PRINTS_NAME"), false);
			grid.SetComboMultiColumn(DataObject.GetFieldInfo("PRINTS_TYPE_ID"),PrintType.GetPrintTypeList(GARRERIAMain));
			// The unit column resolves names from DM_UNIT inside the data object's DataSet.
			grid.SetComboMultiColumn(DataObject.GetFieldInfo("UNIT_ID"), DataObject.DataSet.Tables["DM_UNIT"],"UNIT_NAME","UNIT_ID",ComboComType.NameOnly,true);
			grid.SetCheckColumn(DataObject.GetFieldInfo("ACTIVE"));
			grid.SetTextColumn(DataObject.GetFieldInfo("USER_ID"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("TEMPLATE_PRINTS"), false);
			grid.SetNumberColumn(DataObject.GetFieldInfo("BATCH_QUANTITY"),0);
			grid.SetNumberColumn(DataObject.GetFieldInfo("TOTAL_CHARACTER"),0);
            grid.BindData();
        }

        /// <summary>
        /// The detail form is opened with SaveandClose true and receives this list as parent plus
        /// the list's Condition. isnew decides whether it starts a blank record or loads id.
        /// </summary>
        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            frmDataEditDetail = new FrmDm_Prints_EditDetail(GARRERIAMain, this, isnew, true, id, Condition);
        }
        /// <summary>
        /// The matching in-grid edit form is looked up by table name through GetTypeDic.
        /// </summary>
        public override System.Type GetFrmDicEditList(string tablename)
        {
            return ShareUI.Common.GetTypeDic.GetTypeEditList(tablename);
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
            this.Text = "FrmDm_Prints_List";
            this.Name = "FrmDm_Prints_List";
        }
    }
}
