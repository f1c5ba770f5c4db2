/*
 * Shows hospital records in a grid and opens a detail form to edit them. One constructor builds a
 * plain list. The other also takes a DataSet, condition, value and empty-allowed flag for the base
 * class, stores the condition, and also runs ConfigAction. LoadData picks the data object by Mode,
 * BindGrid lays columns over that object's table, and GetfrmDataEditDetail hands the stored
 * condition to the detail form.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using GARRERIA.Tools;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.ShareUI.Common;
using GARRERIA.ShareBusiness.HR;

namespace GARRERIA.ShareUI.HRM
{
    public class FrmDm_Hospital_List : Base.Forms.FrmDataList
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Condition passed on to the detail form; it stays empty unless the selection constructor
        /// sets it.
        /// </summary>
        private string curCondition = string.Empty;

        #region Constructor

        public FrmDm_Hospital_List()
        {
            InitializeComponent();
        }
        public FrmDm_Hospital_List(GARRERIAMain ftsmain) : base(ftsmain, TableNames.Dm_Hospital_TableName)
        {
            InitializeComponent();
            BindGrid();
            ConfigGrid();
            LoadLayout();
        }
        public FrmDm_Hospital_List(GARRERIAMain ftsmain, DataSet ds, string tablename, string condition, string val, bool allowempty)
            : base(ftsmain, ds, TableNames.Dm_Hospital_TableName, condition, val, allowempty)
        {
            // "-1" stands for no condition: "-1" is stored as an empty string, while any other
            // text, such as "A", is kept as given.
            if (condition == "-1")
            {
                curCondition = string.Empty;
            }
            else
            {
                curCondition = condition;
            }

            InitializeComponent();

            BindGrid();
            ConfigGrid();
            ConfigAction();
            LoadLayout();
        }
        #endregion Constructor

        public override void LoadData()
        {
            // In SELECT mode the data object is built over this form's DataSet and TableName;
            // otherwise it is built from the main object alone.
            if (Mode == GARRERIA.Base.Classes.ListMode.SELECT)
            {
                DataObject = new Dm_Hospital(GARRERIAMain, this.DataSet, this.TableName);
            }
            else
            {
                DataObject = new Dm_Hospital(GARRERIAMain);
            }
        }

        #region Controls
        public override void BindGrid()
        {
            // Reads DataObject, so the data object must already exist; columns are declared on the
            // new grid and only then bound with BindData.
            grid.CreateGrid(DataObject.DataSet, this.DataObject.DataTable, DataObject.TableName);

            grid.SetTextColumn(DataObject.GetFieldInfo("Hospital_NameVN"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("Hospital_NameEN"), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("Address1"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("Email"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("Des"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("BranchName"), true, false);
            grid.SetCheckColumn(DataObject.GetFieldInfo("Chkbox"));
            grid.BindData();
        }
        #endregion Controls

        #region ShowData
        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            // The detail form receives curCondition, so a list opened with "-1" passes an empty
            // condition.
            this.frmDataEditDetail = new FrmDm_Hospital_EditDetail(this.GARRERIAMain, this, isnew, false, id, curCondition);
        }
        #endregion ShowData

        #region Events

        public override Type GetFrmDicEditList(string tablename)
        {
            return GetTypeDic.GetTypeEditList(tablename);
        }
        #endregion Events

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose, while the base class
            // is called in both cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion Dispose

        #region Designer
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;

            this.Text = "FrmDm_Hospital_List";
            this.Name = "FrmDm_Hospital_List";
        }
        #endregion Designer
    }
}
