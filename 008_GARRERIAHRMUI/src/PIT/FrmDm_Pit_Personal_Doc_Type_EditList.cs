/*
 * Shows the personal document type records in an editable grid. The constructor loads data before
 * it configures the grid and the layout, so the grid has a data set to build on. It also turns on
 * the footer text. LoadData creates the business object on first use and after that only reloads
 * it.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using GARRERIA.Base.Forms;
using System.Data.SqlClient;
using GARRERIA.HRMUI.Systems;

namespace GARRERIA.HRMUI.PIT
{
    public partial class FrmDm_Pit_Personal_Doc_Type_EditList : FrmDataEditList
    {
        public FrmDm_Pit_Personal_Doc_Type_EditList()
        {
            InitializeComponent();
        }

        public FrmDm_Pit_Personal_Doc_Type_EditList(GARRERIA.Base.Systems.GARRERIAMain ftsmain) : base(ftsmain)
        {
            InitializeComponent();

            LoadData();

            ShowTextFooter = true;

            ConfigGrid();

            this.LoadLayout();
        }

        public override void LoadData()
        {
            if (DataObject == null)
            {
                DataObject = new HRMBusiness.PIT.Dm_Pit_Personal_Doc_Type(GARRERIAMain, false);
            }
            else
            DataObject.LoadData();
        }

        public override void BindGrid()
        {
            // The grid is created from the data set first. The columns are then declared in this
            // order: name, code, note, order and the ISUSE check column. Data is bound only after
            // all of them are declared.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetTextColumn(DataObject.GetFieldInfo("TYPE_NAME"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("TYPE_CODE"), false, false);

            grid.SetTextColumn(DataObject.GetFieldInfo("NOTE"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("ORDERBY"), false, false);
            grid.SetCheckColumn(DataObject.GetFieldInfo("ISUSE"));
            grid.BindData();
        }

        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        public override void SetTextFooter()
        {
            string colname = this.grid.CurrentColumnName.ToUpper();
            string cellValue = (this.grid.CurrentCellValue).ToString();
            
            // The footer is set to empty text whatever column or cell is current.
            this.grid.SetTextFooter(string.Empty);
        }
    }
}
