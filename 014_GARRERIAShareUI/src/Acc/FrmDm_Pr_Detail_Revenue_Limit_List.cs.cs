/*
 * Lets users edit revenue-limit rows directly in a grid and look up branches for the branch
 * column. LoadData creates the business object and keeps a typed reference to it. BindGrid builds
 * the columns, including a lookup column for ID_BRANCH. LayoutGrid then makes the template column
 * read-only. GridTextBoxLookup handles lookups for the branch column only and ignores every other
 * column.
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
    public class FrmDm_Pr_Detail_Revenue_Limit_EditList : GARRERIA.Base.Forms.FrmDataEditList
    {
        /// <summary>
        /// Points to the same object as DataObject, typed as the revenue-limit business object; it
        /// is set in LoadData.
        /// </summary>
        private GARRERIA.ShareBusiness.Acc.Dm_Pr_Detail_Revenue_Limit Dm_Pr_Detail_Revenue_Limit_Temp;
        private System.ComponentModel.IContainer components;

        #region FrmDm_Pr_Detail_Revenue_Limit_EditList
        public FrmDm_Pr_Detail_Revenue_Limit_EditList()
        {
            InitializeComponent();           
        } 

        public FrmDm_Pr_Detail_Revenue_Limit_EditList(GARRERIAMain ftsmain) : base(ftsmain)
        {
            InitializeComponent();

            // The footer text is switched off before ConfigGrid and LoadLayout run.
            this.ShowTextFooter = false;

            this.ConfigGrid();
            this.LoadLayout();
        }

        public override void LoadData()
        {
            this.DataObject = new GARRERIA.ShareBusiness.Acc.Dm_Pr_Detail_Revenue_Limit(this.GARRERIAMain);
            this.Dm_Pr_Detail_Revenue_Limit_Temp = (GARRERIA.ShareBusiness.Acc.Dm_Pr_Detail_Revenue_Limit)this.DataObject;
        }

        public override void BindGrid()
        {
            // Passes the business object's TableName, which the read-only list leaves empty.
            this.grid.CreateGrid(this.DataObject.DataSet, this.DataObject.DataTable, this.DataObject.TableName);

            this.grid.SetCheckColumn(this.DataObject.GetFieldInfo(Dm_Pr_Detail_Revenue_Limit_TableData.INACTIVE));

            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Dm_Pr_Detail_Revenue_Limit_TableData.ID_NUMBER), false, false);

            // ID_BRANCH is set up as a lookup text column; its lookups are served by
            // GridTextBoxLookup.
            this.grid.SetLookupTextColumn(this.DataObject.GetFieldInfo(Dm_Pr_Detail_Revenue_Limit_TableData.ID_BRANCH));

            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Dm_Pr_Detail_Revenue_Limit_TableData.ID_TEMPLATE), false, false);

            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Dm_Pr_Detail_Revenue_Limit_TableData.MONEY_LIMIT));

            this.grid.SetDateColumn(this.DataObject.GetFieldInfo(Dm_Pr_Detail_Revenue_Limit_TableData.FROM_DATE), "", "");

            this.grid.SetDateColumn(this.DataObject.GetFieldInfo(Dm_Pr_Detail_Revenue_Limit_TableData.TO_DATE), "", "");

            this.grid.BindData();

            this.grid.ViewGrid.UpdateSummary();
        }

        protected override void LayoutGrid()
        {
            base.LayoutGrid();

            // Looks the column up by field name, so it depends on BindGrid having created the
            // ID_TEMPLATE column; this runs after base.LayoutGrid.
            this.grid.ViewGrid.Columns[Dm_Pr_Detail_Revenue_Limit_TableData.ID_TEMPLATE].OptionsColumn.AllowEdit = false;
        }
        #endregion

        #region GetTypeDic
        public override Type GetFrmDicList(String tablename)
        {
            // Resolves the list form type for a dictionary table through the shared GetTypeDic
            // lookup.
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        public override Type GetFrmDicEditDetail(String tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeEditDetail(tablename);
        }
        #endregion

        #region SetTextFooter
        public override void SetTextFooter()
        {
            // The column name and cell value are read here, but the footer below is always set to
            // an empty string.
            string fieldname = grid.CurrentColumnName.ToUpper();
            string val = grid.CurrentCellValue.ToString();

            grid.SetTextFooter(String.Empty);
        }
        #endregion

        #region GridTextBoxLookup
        public override void GridTextBoxLookup(GARRERIADataGrid gr, TextEdit textbox, int nrow, GridColumn ncol)
        {
            try
            {
                // The field name is upper-cased before it is compared, so the match does not
                // depend on the column's letter case.
                if (ncol.FieldName.ToUpper() == Dm_Pr_Detail_Revenue_Limit_TableData.ID_BRANCH)
                {
                    // Passes the view V_Dm_Branch, its key ID_DM_BRANCH, the display fields
                    // CODE_BRANCH and NAME_BRANCH, and ID_BRANCH as the target field.
                    base.ProcessLookupColumn(gr, textbox, "V_Dm_Branch", "ID_DM_BRANCH", nrow, ncol, new string[] { "CODE_BRANCH", "NAME_BRANCH" }, new string[] { Dm_Pr_Detail_Revenue_Limit_TableData.ID_BRANCH });
                }
            }
            catch (GARRERIA.Base.Systems.GARRERIAException exs)
            {
                // Only GARRERIAException is caught and handed to the exception manager; any other
                // exception type propagates to the caller.
                GARRERIAMain.ExceptionManager.ProcessException(exs);
            }
        }
        #endregion

        #region using Components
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
            this.Text = "FrmDm_Pr_Detail_Revenue_Limit_EditList";
            this.Name = "FrmDm_Pr_Detail_Revenue_Limit_EditList";
        }
        #endregion
    }
}
