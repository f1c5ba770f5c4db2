/*
 * Lists rows of the DM_PR_DETAIL_ALLOWANCE table, either on their own or for selection by a caller
 * that supplies a DataSet, condition, value and allowempty flag. Both data constructors run
 * InitializeComponent, BindGrid, ConfigGrid, ConfigAction and LoadLayout in that order. In SELECT
 * mode LoadData wraps the supplied DataSet, and otherwise it creates its own data object. Opening
 * a row builds FrmDm_Pr_Detail_Allowance_EditDetail for this form, and the edit-list form type
 * comes from GetTypeDic.
 */
using System;
using System.Data;
using System.Windows.Forms;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.Acc;
using GARRERIA.ShareUI.Common;

namespace GARRERIA.ShareUI.Acc
{
    public class FrmDm_Pr_Detail_Allowance_List : FrmDataList
    {
        #region Controls
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Caller's condition, empty when the caller passes csIDReferenceListNull, as the edit
        /// list's lookup does.
        /// </summary>
        private string _condition = string.Empty;
        #endregion

        #region Contructors
        public FrmDm_Pr_Detail_Allowance_List()
        {
            this.InitializeComponent();
        }

        public FrmDm_Pr_Detail_Allowance_List(GARRERIAMain ftsmain)
            : base(ftsmain, DbTableName.DM_PR_DETAIL_ALLOWANCE)
        {
            this.InitializeComponent();
            this.BindGrid();
            this.ConfigGrid();
            this.ConfigAction();
            this.LoadLayout();
        }

        /// <summary>
        /// The base always receives DbTableName.DM_PR_DETAIL_ALLOWANCE together with the caller's
        /// DataSet, condition, value and allowempty flag.
        /// </summary>
        public FrmDm_Pr_Detail_Allowance_List(GARRERIAMain ftsmain, DataSet ds, string tablename, string condition, string val, bool allowempty)
            : base(ftsmain, ds, DbTableName.DM_PR_DETAIL_ALLOWANCE, condition, val, allowempty)
        {
            // This check runs before InitializeComponent, so _condition is set before any grid
            // setup.
            if (condition.Equals(Crypto.csIDReferenceListNull))
            {
                _condition = string.Empty;
            }
            else
            {
                _condition = condition;
            }

            this.InitializeComponent();
            this.BindGrid();
            this.ConfigGrid();
            this.ConfigAction();
            this.LoadLayout();
        }

        public override void LoadData()
        {
            // SELECT mode reuses this.DataSet, which the selection constructor passed to the base;
            // other modes load a new object.
            if (this.Mode == GARRERIA.Base.Classes.ListMode.SELECT)
                this.DataObject = new Dm_Pr_Detail_Allowance(this.GARRERIAMain, this.DataSet);
            else
                this.DataObject = new Dm_Pr_Detail_Allowance(this.GARRERIAMain);
        }

        public override void BindGrid()
        {
            // Uses the constant table name rather than DataObject.TableName, unlike the edit list.
            this.grid.CreateGrid(this.DataObject.DataSet, this.DataObject.DataTable, DbTableName.DM_PR_DETAIL_ALLOWANCE);
            this.grid.SetCheckColumn(this.DataObject.GetFieldInfo(IDbDictionary.FIELD_FINDEXID));
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(FieldName.C_FSYSTEMID), ColumnInfo.EnableFilter, ColumnInfo.Visible);
            // Allowance ID is plain filterable text here, whereas the edit list makes it a lookup
            // column.
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(FieldName.C_FALLOWANCEID), ColumnInfo.EnableFilter, ColumnInfo.Visible);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(FieldName.C_FDESCRIPTION), ColumnInfo.EnableFilter, ColumnInfo.Visible);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(IDbDictionary.FIELD_FORDERING), GridColumnInfo.D_2D);
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo(IDbDictionary.FIELD_CUNDOFLAG_DATE), "", "");

            //Init data
            this.grid.BindData();
            //Update TextFooter
            this.grid.ViewGrid.UpdateSummary();
        }

        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            // Forwards isnew and id, fixes the second flag to false, and passes the base Condition
            // property, not _condition.
            this.frmDataEditDetail = new FrmDm_Pr_Detail_Allowance_EditDetail(this.GARRERIAMain, this, isnew, false, id, this.Condition);
        }

        public override Type GetFrmDicEditList(string tablename)
        {
            return GetTypeDic.GetTypeEditList(tablename);
        }
        #endregion

        #region Terminated
        /// <summary>
        /// Disposes the designer container only when disposing is true, and always calls the base.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the container that Dispose releases.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "FrmDm_Pr_Detail_Allowance_List";
            this.Name = "FrmDm_Pr_Detail_Allowance_List";
        }
        #endregion
    }
}
