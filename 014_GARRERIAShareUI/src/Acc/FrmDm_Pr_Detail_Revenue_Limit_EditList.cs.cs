/*
 * Shows revenue-limit records in a read-only list grid and opens a detail editor for the chosen
 * row. The business object is built by LoadData and stored in DataObject. BindGrid builds the grid
 * columns from that object's field info. The full constructors then call BindGrid, ConfigGrid,
 * ConfigAction and LoadLayout in that order. GetfrmDataEditDetail creates the edit-detail form and
 * passes it this list and the current Condition.
 */
using System;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using DevExpress.XtraEditors;
using System.Data;
using DevExpress.XtraGrid.Columns;
using GARRERIA.Base.Controls;
using GARRERIA.ShareBusiness.Acc;

namespace GARRERIA.ShareUI.Acc
{
    public class FrmDm_Pr_Detail_Revenue_Limit_List : GARRERIA.Base.Forms.FrmDataList
    {
        /// <summary>
        /// Holds the condition passed to the selection constructor; a null or empty condition is
        /// stored as string.Empty, so the field is never null.
        /// </summary>
        private string conditionTemporary = string.Empty;
        private System.ComponentModel.IContainer components;

        #region FrmDm_Pr_Detail_Revenue_Limit_List
        /// <summary>
        /// Builds only the form's components; no grid is bound and no actions are configured.
        /// </summary>
        public FrmDm_Pr_Detail_Revenue_Limit_List()
        {
            InitializeComponent();
        } 

        public FrmDm_Pr_Detail_Revenue_Limit_List(GARRERIAMain ftsmain) : base(ftsmain, string.Empty)
        {
            InitializeComponent();

            // BindGrid reads this.DataObject, so the business object must already exist before
            // this call.
            this.BindGrid();
            this.ConfigGrid();
            this.ConfigAction();
            this.LoadLayout();
        }

        public FrmDm_Pr_Detail_Revenue_Limit_List(GARRERIAMain ftsmain, DataSet ds, String tablename, String condition, String val, Boolean allowempty) : base(ftsmain, ds, string.Empty, condition, val, allowempty)
        {
            if (String.IsNullOrEmpty(condition))
            {
                this.conditionTemporary = string.Empty;
            }
            else
            {
                this.conditionTemporary = condition;
            }

            InitializeComponent();
            this.BindGrid();
            this.ConfigGrid();
            this.ConfigAction();
            this.LoadLayout();
        }

        /// <summary>
        /// In SELECT mode the business object is built over the form's existing DataSet; in any
        /// other mode it is built from GARRERIAMain alone.
        /// </summary>
        public override void LoadData()
        {
            if(this.Mode == GARRERIA.Base.Classes.ListMode.SELECT)
            {
                this.DataObject = new GARRERIA.ShareBusiness.Acc.Dm_Pr_Detail_Revenue_Limit(this.GARRERIAMain, this.DataSet);
            }
            else
            {
                this.DataObject = new GARRERIA.ShareBusiness.Acc.Dm_Pr_Detail_Revenue_Limit(this.GARRERIAMain);
            }      
        }

        public override void BindGrid()
        {
            // The table-name argument is empty here, whereas the editable list passes
            // DataObject.TableName.
            this.grid.CreateGrid(this.DataObject.DataSet, this.DataObject.DataTable, string.Empty);

            this.grid.SetCheckColumn(this.DataObject.GetFieldInfo(Dm_Pr_Detail_Revenue_Limit_TableData.INACTIVE));

            // The ID_NUMBER, ID_BRANCH and ID_ITEM columns all use the same (true, false)
            // text-column flags.
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Dm_Pr_Detail_Revenue_Limit_TableData.ID_NUMBER), true, false);

            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Dm_Pr_Detail_Revenue_Limit_TableData.ID_BRANCH), true, false);

            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Dm_Pr_Detail_Revenue_Limit_TableData.ID_ITEM), true, false);

            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Dm_Pr_Detail_Revenue_Limit_TableData.MONEY_LIMIT));

            this.grid.SetDateColumn(this.DataObject.GetFieldInfo(Dm_Pr_Detail_Revenue_Limit_TableData.FROM_DATE), "", "");

            this.grid.SetDateColumn(this.DataObject.GetFieldInfo(Dm_Pr_Detail_Revenue_Limit_TableData.TILL_DATE), "", "");

            this.grid.BindData();

            // The summary is refreshed only after BindData, so it covers the rows just bound.
            this.grid.ViewGrid.UpdateSummary();
        }

        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            // The new detail form receives this list as its owner together with isnew, id and the
            // list's current Condition.
            this.frmDataEditDetail = new FrmDm_Pr_Detail_Revenue_Limit_EditDetail(this.GARRERIAMain, this, isnew, true, id, this.Condition);
        }
        #endregion

        #region GetTypeDic
        public override Type GetFrmDicEditList(String tablename)
        {
            // Resolves the edit-list form type for a dictionary table through the shared
            // GetTypeDic lookup.
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeEditList(tablename);
        }
        #endregion

        #region using Components
        /// <summary>
        /// The components container is disposed only when disposing is true; base.Dispose runs in
        /// either case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "FrmDm_Pr_Detail_Revenue_Limit_List";
            this.Name = "FrmDm_Pr_Detail_Revenue_Limit_List";
        }
        #endregion
    }
}
