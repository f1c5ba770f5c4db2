/*
 * Lists job description records in a grid bound to a Dm_Job_Description business object and opens
 * a detail form for a chosen record. Both data constructors load data, bind the grid, configure it
 * and restore its layout, in that order. The six-argument constructor also runs ConfigAction and
 * hides the New toolbar button. LoadData creates the business object once and reloads it on later
 * calls.
 */
using System;
using System.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMUI.Systems;

namespace GARRERIA.HRMUI.HR
{

    public class FrmDm_Job_Description_List : FrmDataList
    {
        #region private variable
        private GARRERIA.HRMBusiness.HR.Dm_Job_Description mDm_Job_Description;
        #endregion

        #region private components
        private System.ComponentModel.IContainer components;
        #endregion

        #region Constructors
        public FrmDm_Job_Description_List()
        {
            InitializeComponent();
        }

        public FrmDm_Job_Description_List(GARRERIAMain ftsmain)
            : base(ftsmain, "frmHO_EstablishmentSize.Text")
        {
            Name = "frmDm_Job_Description.Text";
            InitializeComponent();
            LoadData();
            BindGrid();
            ConfigGrid();
            LoadLayout();
        }

        /// <summary>
        /// Constructor nay dung khi goi tu form detail
        /// </summary>
        public FrmDm_Job_Description_List(GARRERIAMain ftsmain, DataSet ds, string tablename, string condition, string val, bool allowempty)
            : base(ftsmain, ds, "frmHO_EstablishmentSize.Text", condition, val, allowempty)
        {
            Name = "frmDm_Job_Description.Text";
            InitializeComponent();
            LoadData();
            BindGrid();
            ConfigGrid();
            ConfigAction();
            LoadLayout();
            // This runs last, so in this mode the New button is never visible.
            ToolBar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
        }
        #endregion

        #region public methodd
        /// <summary>
        /// Phuong thuc tai du lieu
        /// </summary>
        public override void LoadData()
        {
            // The typed field is set only when the object is created here, and the else branch
            // depends on that assignment.
            if (DataObject == null)
            {
                DataObject = new Dm_Job_Description(GARRERIAMain, true);
                mDm_Job_Description = (GARRERIA.HRMBusiness.HR.Dm_Job_Description)DataObject;
            }
            else mDm_Job_Description.LoadData();
        }

        /// <summary>
        /// Phuong thuc databind vao grid
        /// </summary>
        public override void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.DataTable.TableName);
            grid.SetTextColumn(DataObject.GetFieldInfo("System_Code"), true, false);
            // Here every code column is plain text, whereas the edit list gives JobDesCode and
            // JobRankCode combo or lookup editors.
            grid.SetTextColumn(DataObject.GetFieldInfo("JobDesCode"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("JobRankCode"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("Discription"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("JobPerRequire"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("JobPerInclusion"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("Note"), true, false);
            grid.SetCheckColumn(DataObject.GetFieldInfo("JobDesStatus"));
            grid.SetTextColumn(DataObject.GetFieldInfo("JobDesID"), true, false);
            grid.BindData();
        }
        /// <summary>
        /// Phuong thuc lay kieu Form nhap lieu
        /// </summary>
        public override Type GetFrmDicEditList(string tablename)
        {
            // Edit-list form types are resolved by table name through GetTypeHRMDic, while the
            // edit list resolves its dictionary lists through GetTypeDic.GetTypeList.
            return GetTypeHRMDic.GetTypeEditList(tablename);
        }
        /// <summary>
        /// Phuong thuc hien thi Form chi tiet
        /// </summary>
        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            // The detail form receives this list as its owner, the new-record flag, the record id
            // and the list's current Condition. This method only stores that form in
            // frmDataEditDetail.
            frmDataEditDetail = new FrmDm_Job_Description_EditDetail(GARRERIAMain, this, isnew, true, id, Condition);
        }
        #endregion

        #region Components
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
            components = new System.ComponentModel.Container();
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(800, 450);
            Text = "frmDm_Job_Description.Text";
        }
        #endregion
    }
}
