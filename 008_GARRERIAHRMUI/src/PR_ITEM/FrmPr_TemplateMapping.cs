/*
 * Shows an editable grid that pairs data columns with spreadsheet columns for one data type,
 * backed by a Pr_Template_Mapping business object. The constructor stores the two column tables
 * and the type string, then runs LoadData, BindGrid, SetControls, ConfigGrid and LoadLayout in
 * that order. That order makes the business object exist before the grid is built from its data
 * set. LoadData creates that object once; on later calls it pushes the current tables and type
 * into it and reloads.
 */
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using System.Data;
using GARRERIA.Base.Utilities;

namespace GARRERIA.HRMUI.PR_ITEM
{
    public class FrmPr_TemplateMapping : FrmDataEditList
    {
        #region khai bao
        /// <summary>
        /// Typed view of the base DataObject. Both refer to the same instance once LoadData has
        /// run. BindGrid dereferences it, so BindGrid must not run before LoadData.
        /// </summary>
        GARRERIA.HRMBusiness.PR_ITEM.Pr_Template_Mapping _data;
        DataTable _tblExcelColumn, _tblDataColumn;
        private System.ComponentModel.IContainer components;

        string _sExrID = string.Empty;
        string _type_data = string.Empty;

        #endregion

        #region Contructer
        public FrmPr_TemplateMapping()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The fields are assigned before InitializeComponent and LoadData because LoadData hands
        /// them straight to the business object.
        /// </summary>
        public FrmPr_TemplateMapping(GARRERIAMain garreriaMain, DataTable tbldatacolumn, DataTable tblexcelcolumn, string stype)
            : base(garreriaMain, true)
        {
            _tblDataColumn = tbldatacolumn;
            _tblExcelColumn = tblexcelcolumn;
            _type_data = stype;
            
            this.InitializeComponent();
            this.LoadData();
            this.BindGrid();
            this.SetControls();
            ShowTextFooter = true;
            this.ConfigGrid();
            this.LoadLayout();
        }
        #endregion

        #region Method
        public override void LoadData()
        {
            if (_data == null)
            {
                DataObject = new GARRERIA.HRMBusiness.PR_ITEM.Pr_Template_Mapping(GARRERIAMain, _tblDataColumn, _tblExcelColumn, _type_data);
                _data = (GARRERIA.HRMBusiness.PR_ITEM.Pr_Template_Mapping)DataObject;
            }
            else
            {
                // The inputs are reassigned before the reload so that it sees any change made to
                // the fields since construction.
                _data.TblDataColumn = _tblDataColumn;
                _data.DtExcelColumn = _tblExcelColumn;
                _data.TYPE_DATA = _type_data;
                _data.LoadData();
            }
        }

        public void BindGrid()
        {
            // The grid structure comes from the business object's data set and table name, so
            // LoadData must already have filled them.
            this.grid.CreateGrid(_data.DataSet, _data.DataTable, _data.TableName);

            this.grid.SetTextColumn(_data.GetFieldInfo(GARRERIA.HRMBusiness.PR_ITEM.Pr_Template_Mapping.FLD_Data_COL), true, false);
            // The data column gets a dropdown drawn from the TBL_DataColumn table of the same data
            // set. FLD_Data_COL serves as both the stored value and the displayed text.
            this.grid.SetComboMultiColumn(_data.GetFieldInfo(GARRERIA.HRMBusiness.PR_ITEM.Pr_Template_Mapping.FLD_Data_COL), _data.DataSet.Tables[GARRERIA.HRMBusiness.PR_ITEM.Pr_Template_Mapping.TBL_DataColumn],
                GARRERIA.HRMBusiness.PR_ITEM.Pr_Template_Mapping.FLD_Data_COL, GARRERIA.HRMBusiness.PR_ITEM.Pr_Template_Mapping.FLD_Data_COL, GARRERIA.Base.Controls.ComboComType.NameOnly, true);

            // The mapping column stores FLD_COL_ID but shows the FLD_COL_EXCEL text, taken from
            // the TBL_MapCol table.
            this.grid.SetComboMultiColumn(base.DataObject.GetFieldInfo(GARRERIA.HRMBusiness.PR_ITEM.Pr_Template_Mapping.FLD_Mapping_COL), _data.DataSet.Tables[GARRERIA.HRMBusiness.PR_ITEM.Pr_Template_Mapping.TBL_MapCol],
                GARRERIA.HRMBusiness.PR_ITEM.Pr_Template_Mapping.FLD_COL_ID, GARRERIA.HRMBusiness.PR_ITEM.Pr_Template_Mapping.FLD_COL_EXCEL, GARRERIA.Base.Controls.ComboComType.NameOnly, true);
            this.grid.BindData();
        }
        #endregion

        #region Events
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
            this.Name = "FrmPr_TemplateMapping";
            this.Text = "FrmPr_TemplateMapping";
        }
        #endregion
    }
}
