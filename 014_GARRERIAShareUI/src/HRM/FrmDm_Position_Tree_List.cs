/*
 * Shows position records as a tree that can be edited and used for selection. Both full
 * constructors run InitializeComponent, then BindGrid, ConfigTree, ConfigAction and LoadLayout, in
 * that order. BindGrid builds the tree over DataObject's table, so DataObject must already be set
 * by LoadData. LoadData picks the data source by mode. GetfrmDataEditDetail opens the detail
 * editor for the focused node.
 */
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using GARRERIA.ShareUI.Common;
using GARRERIA.Base.Business;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Net.Http;
using System.Windows.Forms;

namespace GARRERIA.ShareUI.HRM
{
    public class FrmDm_Position_Tree_List : FrmDataTreeList
    {
        private IContainer components;

        public FrmDm_Position_Tree_List()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Passes the table name "Dm_Position" to the base form, which links this list to that
        /// table.
        /// </summary>
        public FrmDm_Position_Tree_List(GARRERIAMain ftsmain)
        : base(ftsmain, "Dm_Position")
        {
            InitializeComponent();
            BindGrid();
            ConfigTree();
            ConfigAction();
            LoadLayout();
        }

        /// <summary>
        /// Used when the list is opened for picking. The caller supplies the DataSet, table name,
        /// condition, value and an allow-empty flag, and the base form receives all of them.
        /// </summary>
        public FrmDm_Position_Tree_List(GARRERIAMain ftsmain, DataSet ds, string tablename, string condition, string val, bool allowempty)
        : base(ftsmain, ds, tablename, condition, val, allowempty)
        {
            InitializeComponent();
            BindGrid();
            ConfigTree();
            ConfigAction();
            LoadLayout();
        }

        #region ILayoutUser

        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
        }

        #endregion

        public override void LoadData()
        {
            // In SELECT mode the business object wraps the caller's DataSet, so the picker works
            // on the caller's rows; in other modes it gets no DataSet to wrap.
            if (Mode == GARRERIA.Base.Classes.ListMode.SELECT)
                DataObject = new ShareBusiness.HR.Dm_Position(GARRERIAMain, DataSet);
            else
                DataObject = new ShareBusiness.HR.Dm_Position(GARRERIAMain);
        }

        public override void BindGrid()
        {
            Tree.CreateTreeList(DataObject.DataTable, "Code", "Name");

            Tree.SetTextColumn(DataObject.GetFieldInfo("Code"), false);
            Tree.SetTextColumn(DataObject.GetFieldInfo("Short_Name"), true);
            Tree.SetTextColumn(DataObject.GetFieldInfo("Eng_Name"), true);
            Tree.SetTextColumn(DataObject.GetFieldInfo("Short_Eng"), true);
            Tree.SetTextColumn(DataObject.GetFieldInfo("Name"), true);
            Tree.SetTextColumn(DataObject.GetFieldInfo("Code"), true);
            // Parent choices come from the same Dm_Position table: the combo displays Name and
            // stores Code.
            Tree.SetComboMultiColumn(DataObject.GetFieldInfo("Parent_Code"), DataObject.DataSet.Tables["Dm_Position"], "Name", "Code", ComboComType.NameOnly, false);
            Tree.SetComboMultiColumn(DataObject.GetFieldInfo("Organization_Type"), Hr_Organization_Type.GetOrganizationTypeList(GARRERIAMain));
            Tree.SetNumberColumn(DataObject.GetFieldInfo("Sort_Order"), true);
            Tree.SetCheckColumn(DataObject.GetFieldInfo("Active"));

            // Binds the data only after every column has been declared.
            Tree.BindData();
        }


        public override void GetfrmDataEditDetail(Boolean isnew, object id)
        {
            string str = string.Empty;
            // With no focused node, an empty string is passed to the editor.
            if (Tree.FocusedNode != null)
                str = Tree.FocusedNode.GetValue(DataObject.IdField).ToString();

            // The editor gets the new-record flag, the record id, the focused node's IdField value
            // and this form's Condition.
            frmDataEditDetail = new FrmDm_Position_EditDetail(GARRERIAMain, this, isnew, false, id, str, this.Condition);

        }
        public override Type GetFrmDicEditList(string tablename)
        {
            return Common.GetTypeDic.GetTypeEditList(tablename);
        }

        /// <summary>
        /// Disposes the container made in InitializeComponent before the base form cleans up.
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
            components = new Container();
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Text = "FrmDm_Position_Tree_List";
            this.Name = "FrmDm_Position_Tree_List";
        }
    }
}
