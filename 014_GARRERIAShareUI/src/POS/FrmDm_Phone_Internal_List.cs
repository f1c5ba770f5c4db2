/*
 * Browse list for internal phone records, opened against the DM_PHONE_INTERNAL table name passed
 * to the base form. Both full constructors bind the grid, configure it, set up actions and restore
 * the layout. LoadData picks how the data object is built from the form's Mode. Opening a record
 * creates FrmDm_Phone_Internal_EditDetail with this list as parent, save-and-close turned on, and
 * the list's Condition.
 */
#region

using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraReports.UI;
using DevExpress.XtraTreeList.Nodes;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.ReportBase;
using GARRERIA.ShareBusiness.POS;
using GARRERIA.ShareUI.Common;
using GARRERIA.Tools;

#endregion

namespace GARRERIA.ShareUI.POS
{
    public class FrmDm_Phone_Internal_List : FrmDataList
    {
        #region. variable .

        private System.ComponentModel.IContainer components = null;

        #endregion

        #region. Constructor .

        /// <summary>
        /// FrmDm_Phone_Internal_List
        /// </summary>
        public FrmDm_Phone_Internal_List()
        {
            InitializeComponent();
        }

        /// <summary>
        /// FrmDm_Phone_Internal_List
        /// </summary>
        /// <param name="ftsmain"></param>
        public FrmDm_Phone_Internal_List(GARRERIAMain ftsmain)
            : base(ftsmain, "DM_PHONE_INTERNAL")
        {
            InitializeComponent();
            // Columns are created first, then grid settings, actions and the saved layout are
            // applied on top of them.
            BindGrid();
            ConfigGrid();
            ConfigAction();
            LoadLayout();
        }
        #endregion

        /// <summary>
        /// FrmDm_Phone_Internal_List
        /// </summary>
        /// <param name="ftsmain"></param>
        public FrmDm_Phone_Internal_List(GARRERIAMain ftsmain, DataSet ds, string tablename, string condition, string val, bool allowempty)
            : base(ftsmain, ds, "DM_PHONE_INTERNAL", condition, val, allowempty)
        {
            InitializeComponent();
            BindGrid();
            ConfigGrid();
            ConfigAction();
            LoadLayout();
        }

        #region load
        public override void LoadData()
        {
            // In LIST mode the data object is built over the form's existing DataSet; any other
            // mode gets a fresh one of its own.
            if (Mode == ListMode.LIST)
                DataObject = new Dm_Phone_Internal(GARRERIAMain, DataSet);
            else
                DataObject = new Dm_Phone_Internal(GARRERIAMain);
        }

        public override void BindGrid()
        {
            // Same columns as the edit list: ACTIVE as a check column, the rest as text.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetTextColumn(DataObject.GetFieldInfo("PHONE"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("NAME"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("COMMENTS"), false);
            grid.SetCheckColumn(DataObject.GetFieldInfo("ACTIVE"));
            grid.SetTextColumn(DataObject.GetFieldInfo("USER_ID"), false);
            grid.BindData();
        }

        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            // Passes true for SaveandClose and forwards the list's Condition, so the detail form
            // gets the same filter text.
            frmDataEditDetail = new FrmDm_Phone_Internal_EditDetail(GARRERIAMain, this, isnew, true, id, Condition);
        }

        /// <summary>
        /// Delegates to GetTypeDic to find the edit-list form type for a table name.
        /// </summary>
        public override Type GetFrmDicEditList(string tablename)
        {
            return GetTypeDic.GetTypeEditList(tablename);
        }
        #endregion
        #region. component designer .

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the component container and sets the form captions.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            AutoScaleMode = AutoScaleMode.Font;
            Text = "FrmDm_Phone_Internal_List";
            Name = "FrmDm_Phone_Internal_List";
        }

        #endregion
    }
}
