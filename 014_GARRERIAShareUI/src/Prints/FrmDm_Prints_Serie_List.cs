/*
 * Lists print series (PRINTS_ID, PRINTS_SERIE, ACTIVE, USER_ID) in a grid on the shared list-form
 * base. The constructors run the same setup steps, in the same order, as the print list. LoadData
 * builds Dm_Prints_Serie on the form's DataSet in SELECT mode, and otherwise from GARRERIAMain
 * alone. GetfrmDataEditDetail opens FrmDm_Prints_Serie_EditDetail with only the id and the form's
 * Condition.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
using GARRERIA.ShareUI.Common;
using GARRERIA.Base.Controls;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using GARRERIA.ShareBusiness.Prints;
using DevExpress.XtraTab;


namespace GARRERIA.ShareUI.Prints
{
    public class FrmDm_Prints_Serie_List : FrmDataList
    {
		private System.ComponentModel.Container components = null;

        /// <summary>
        /// "Dm_Prints_Serie" is the key passed to the base for this list.
        /// </summary>
        public FrmDm_Prints_Serie_List(GARRERIAMain ftsmain) : base(ftsmain, "Dm_Prints_Serie")
		{
			InitializeComponent();
            BindGrid();
            ConfigGrid();
            ConfigAction();
            LoadLayout();
		}

        public FrmDm_Prints_Serie_List(GARRERIAMain ftsmain, DataSet ds, string tablename, string condition, string val, bool allowempty)
            : base(ftsmain, ds, tablename, condition, val, allowempty)
        {
            InitializeComponent();
            BindGrid();
            ConfigGrid();
            ConfigAction();
            LoadLayout();
        }

        #region Component Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Size = new System.Drawing.Size(300, 300);
            this.Text = "FrmDm_Prints_Serie_List";
            this.Name = "FrmDm_Prints_Serie_List";
        }
        #endregion

        public override void LoadData()
        {
            // SELECT mode reuses the form's DataSet; other modes build the object from
            // GARRERIAMain only.
            if (Mode == GARRERIA.Base.Classes.ListMode.SELECT)
                DataObject = new Dm_Prints_Serie(GARRERIAMain, DataSet);
            else
                DataObject = new Dm_Prints_Serie(GARRERIAMain);
        }

        public override void BindGrid()
        {
            // Four columns are set up between CreateGrid and BindData; as in the print list,
            // PRINTS_ID gets the extra true argument.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            // Thiết lập và hiển thị thông tin lên lưới
            grid.SetTextColumn(DataObject.GetFieldInfo("PRINTS_ID"), true);
            grid.SetTextColumn(DataObject.GetFieldInfo("PRINTS_SERIE"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("ACTIVE"));
            grid.SetTextColumn(DataObject.GetFieldInfo("USER_ID"));

            grid.BindData();
        }

        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            // Unlike the print list, no values are read from the focused row before the edit form
            // is built.
            this.frmDataEditDetail = new FrmDm_Prints_Serie_EditDetail(this.GARRERIAMain, this, isnew, true, id, Condition);
        }

        public override System.Type GetFrmDicEditList(string tablename)
        {
            // The form type for a lookup table comes from GetTypeDic.
            return GetTypeDic.GetTypeEditList(tablename);
        }
    }
}
