/*
 * Edits all print records directly in a grid. The constructor builds the form, turns off footer
 * text, configures the grid and loads the layout. LoadData creates a plain Dm_Prints, and BindGrid
 * creates grid columns from that object's field info. Type and unit are lookup combos, ACTIVE is a
 * check box, and the two counts are numeric columns.
 */
using System;
using System.Windows.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.ShareBusiness.POS;
using GARRERIA.ShareBusiness.Prints;
using DevExpress.XtraGrid.Columns;

namespace GARRERIA.ShareUI.POS
{
    public class FrmDm_Prints_EditList : FrmDataEditList 
    { 
        private System.ComponentModel.IContainer components;

        public FrmDm_Prints_EditList()
        {
            InitializeComponent();
        }

        public FrmDm_Prints_EditList(GARRERIAMain ftsmain) : base(ftsmain)
        {
            InitializeComponent();
            this.ShowTextFooter = false;
            ConfigGrid();

            //Load Layout
            LoadLayout();
        }
        /// <summary>
        /// Bind Grid
        /// </summary>
        public override void BindGrid()
        {
            // The grid is created over the data object's DataSet and table. Each later Set call
            // adds one column defined by that field's info.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable,DataObject.TableName);
			grid.SetTextColumn(DataObject.GetFieldInfo("PRINTS_ID"), true); 
			grid.SetTextColumn(DataObject.GetFieldInfo("PRINTS_NAME"), false);

	        grid.SetComboMultiColumn(DataObject.GetFieldInfo("PRINTS_TYPE_ID"), PrintType.GetPrintTypeList(GARRERIAMain));

			// Unit names come from a DM_UNIT table expected inside DataObject.DataSet, so that
			// table has to be loaded alongside the print rows.
			grid.SetComboMultiColumn(DataObject.GetFieldInfo("UNIT_ID"), DataObject.DataSet.Tables["DM_UNIT"],"UNIT_NAME","UNIT_ID",ComboComType.NameOnly,true); 

			grid.SetCheckColumn(DataObject.GetFieldInfo("ACTIVE")); 

			grid.SetTextColumn(DataObject.GetFieldInfo("USER_ID"), false);
			// BATCH_QUANTITY and TOTAL_CHARACTER both use the number column with 0 as the second
			// argument.
			grid.SetNumberColumn(DataObject.GetFieldInfo("BATCH_QUANTITY"),0);
            grid.SetTextColumn(DataObject.GetFieldInfo("TEMPLATE_PRINTS"), false);
			grid.SetNumberColumn(DataObject.GetFieldInfo("TOTAL_CHARACTER"),0);
            grid.BindData();
        }

        #region Keyboard functions

        /// <summary>
        /// Load Data
        /// </summary>
        public override void LoadData()
        {
            DataObject = new Dm_Prints(GARRERIAMain);
        }

        #endregion

        #region Support Functions Form
        public override System.Type GetFrmDicList(string tablename)
        {
            return ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }
        public override System.Type GetFrmDicEditDetail(string tablename)
        {
            return ShareUI.Common.GetTypeDic.GetTypeEditDetail(tablename);
        }

        #endregion
        /// <summary>
        /// The footer is always set to an empty string, whatever column or cell is current.
        /// </summary>
        public override void SetTextFooter()
        {
            string columnname = grid.CurrentColumnName.ToUpper();
            string cellValue = grid.CurrentCellValue.ToString();

            grid.SetTextFooter(string.Empty);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Only the component container, scaling and names are set. All grid setup comes from the
        /// base form and BindGrid.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "FrmDm_Prints_EditList";
            this.Name = "FrmDm_Prints_EditList";
        }
    }
}
