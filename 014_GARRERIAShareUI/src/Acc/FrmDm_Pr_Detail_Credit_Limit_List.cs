/*
 * Lists credit limit detail rows from the Dm_Pr_Detail_Credit_Limit business object in a grid,
 * with both text flags true on every text column. A list form can be built from its table name
 * alone, or from a caller's DataSet together with a condition, a value and an allow-empty flag.
 * Both full constructors run BindGrid, ConfigGrid, ConfigAction and LoadLayout in that order.
 * LoadData picks how the business object is built according to the list mode. Opening a row
 * creates a FrmDm_Pr_Detail_Credit_Limit_EditDetail form that is given this list.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using DevExpress.XtraLayout;
using GARRERIA.Base.Controls;

namespace GARRERIA.ShareUI.Acc
{
    public class FrmDm_Pr_Detail_Credit_Limit_List : FrmDataList
    {
        #region "Init"
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Stores the condition passed to the second constructor, with "=" reduced to an empty
        /// string.
        /// </summary>
        private string _formCondition = string.Empty;
        /// <summary>
        /// Only builds the components; it does not bind or configure the grid.
        /// </summary>
        public FrmDm_Pr_Detail_Credit_Limit_List()
        {
            InitializeComponent();
        }
        public FrmDm_Pr_Detail_Credit_Limit_List(GARRERIAMain ftsmain)
            : base(ftsmain, GARRERIA.ShareBusiness.Acc.Dm_Pr_Detail_Credit_Limit.Table.TableName)
        {
            InitializeComponent();
            // BindGrid reads DataObject, so DataObject must already be assigned when the
            // constructor body runs.
            BindGrid();
            ConfigGrid();
            base.ConfigAction();
            LoadLayout();
        }
        /// <summary>
        /// The base constructor receives the caller's DataSet and the business class's table name
        /// constant.
        /// </summary>
        public FrmDm_Pr_Detail_Credit_Limit_List(GARRERIAMain ftsmain, DataSet ds, string tablename, string condition, string val, bool allowempty)
            : base(ftsmain, ds, GARRERIA.ShareBusiness.Acc.Dm_Pr_Detail_Credit_Limit.Table.TableName, condition, val, allowempty)
        {
            // For example, "=" is stored as "", while any other condition such as "<>" is kept
            // unchanged.
            if (condition == "=")
            {
                _formCondition = string.Empty;
            }
            else
            {
                _formCondition = condition;
            }
            InitializeComponent();
            BindGrid();
            ConfigGrid();
            base.ConfigAction();
            LoadLayout();
        }
        #endregion
        #region "LoadData"
        /// ------------------------------------------------------------
        /// <summary>Load data of List </summary>
        /// ------------------------------------------------------------
        public override void LoadData()
        {
            // In SELECT mode the object is built over this.DataSet; otherwise it is created with
            // only GARRERIAMain.
            if (this.Mode == ListMode.SELECT)
                this.DataObject = new GARRERIA.ShareBusiness.Acc.Dm_Pr_Detail_Credit_Limit(GARRERIAMain, this.DataSet);
            else
                this.DataObject = new GARRERIA.ShareBusiness.Acc.Dm_Pr_Detail_Credit_Limit(GARRERIAMain);
        }
        #endregion
        #region "Method"
        /// ------------------------------------------------------------
        /// <summary>BindData into Grid </summary>
        /// ------------------------------------------------------------
        public override void BindGrid()
        {
            // The table name is taken from the Table.TableName constant instead of
            // DataObject.TableName.
            grid.CreateGrid(this.DataObject.DataSet, this.DataObject.DataTable, GARRERIA.ShareBusiness.Acc.Dm_Pr_Detail_Credit_Limit.Table.TableName);
            grid.SetCheckColumn(this.DataObject.GetFieldInfo(GARRERIA.ShareBusiness.Acc.Dm_Pr_Detail_Credit_Limit.Table.Ischeck));
            grid.SetTextColumn(this.DataObject.GetFieldInfo(GARRERIA.ShareBusiness.Acc.Dm_Pr_Detail_Credit_Limit.Table.Note), true, true);
            // The id column is bound as plain text here, not as the lookup column used by the edit
            // list.
            grid.SetTextColumn(this.DataObject.GetFieldInfo("dm_pr_type_credit_id"), true, true);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("dm_pr_type_credit_name"), true, true);
            grid.SetNumberColumn(this.DataObject.GetFieldInfo("rate"), 2);
            grid.SetDateColumn(this.DataObject.GetFieldInfo("datestart"), "", "");
            grid.SetDateColumn(this.DataObject.GetFieldInfo("dateend"), "", "");
            grid.BindData();
            grid.ViewGrid.UpdateSummary();
        }
        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            // Passes this list, the isnew flag, a fixed false, the row id and the base Condition
            // property rather than _formCondition.
            this.frmDataEditDetail = new FrmDm_Pr_Detail_Credit_Limit_EditDetail
                (this.GARRERIAMain, this, isnew, false, id, this.Condition);
        }
        public override System.Type GetFrmDicEditList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeEditList(tablename);
        }
        #endregion
        #region "System generated code"
        /// <summary>
        /// Disposes the components container and then the base form.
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
            this.Text = "Chi tiết hạn mức tín dụng";
            this.Name = "Chi tiết hạn mức tín dụng";
        }

        #endregion

    }
}
