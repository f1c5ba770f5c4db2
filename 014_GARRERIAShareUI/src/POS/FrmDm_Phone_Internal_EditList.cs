/*
 * Grid-based editing list for internal phone records. LoadData creates a Dm_Phone_Internal and
 * keeps a typed reference to it. BindGrid then builds the grid: PHONE, NAME, COMMENTS and USER_ID
 * as text columns and ACTIVE as a check column. After binding it refreshes the summary, and
 * LayoutGrid makes USER_ID read-only.
 */
#region

using System;
using System.ComponentModel;
using System.Data;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraReports.UI;
using DevExpress.XtraTreeList.Nodes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.ReportBase;
using GARRERIA.ShareBusiness.POS;
using GARRERIA.ShareUI.Common;
using GARRERIA.Tools;
using GARRERIA.Base.Classes;

#endregion

namespace GARRERIA.ShareUI.POS
{
    public class FrmDm_Phone_Internal_EditList : FrmDataEditList
    {
        #region Private members
        private IContainer components = null;
        /// <summary>
        /// Typed alias of DataObject, assigned in LoadData.
        /// </summary>
        private Dm_Phone_Internal mDm_Phone_Internaly;
        #endregion

        #region constructor

        public FrmDm_Phone_Internal_EditList()
        {
            InitializeComponent();
        }

        public FrmDm_Phone_Internal_EditList(GARRERIAMain ftsmain)
            : base(ftsmain)
        {
            InitializeComponent();
            // Hides the footer text, then configures the grid and restores the saved layout, in
            // that order.
            ShowTextFooter = false;
            ConfigGrid();
            LoadLayout();
        }

        public override void LoadData()
        {
            DataObject = new Dm_Phone_Internal(GARRERIAMain);
            // The cast cannot fail because DataObject was assigned a Dm_Phone_Internal on the line
            // before.
            mDm_Phone_Internaly = (Dm_Phone_Internal)DataObject;
        }

        public override void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetTextColumn(DataObject.GetFieldInfo("PHONE"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("NAME"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("COMMENTS"), false);
            grid.SetCheckColumn(DataObject.GetFieldInfo("ACTIVE"));
            grid.SetTextColumn(DataObject.GetFieldInfo("USER_ID"), false);
            grid.BindData();
            // Summary is recalculated after BindData so it reflects the rows just bound.
            grid.ViewGrid.UpdateSummary();
        }

        protected override void LayoutGrid()
        {
            // The USER_ID lock runs after the base layout, so it is applied last; it needs the
            // USER_ID column that BindGrid created.
            base.LayoutGrid();
            grid.ViewGrid.Columns["USER_ID"].OptionsColumn.AllowEdit = false;
        }


        /// <summary>
        /// Type lookups delegate to GetTypeDic by table name.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GetTypeDic.GetTypeList(tablename);
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeDic.GetTypeEditDetail(tablename);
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
        /// Only sets up the component container and form captions; the grid comes from the base
        /// form.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "FrmDm_Phone_Internal_EditList";
            this.Name = "FrmDm_Phone_Internal_EditList";
        }

        #endregion
    }
}
