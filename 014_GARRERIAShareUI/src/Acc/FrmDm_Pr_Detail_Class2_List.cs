/*
 * Shows the Dm_Pr_Detail_Class2 records in a grid list form and opens an edit form for one record.
 * Both constructors run the designer setup, then bind the grid, configure the grid, configure
 * actions and load the layout, in that order. BindGrid reads DataObject, which LoadData creates,
 * so DataObject must be set before binding. LoadData either wraps a DataSet passed in from outside
 * (select mode) or builds its own data object.
 */
#region

using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.Acc;
using GARRERIA.ShareUI.Common;

#endregion

namespace GARRERIA.ShareUI.Acc
{
    public class FrmDm_Pr_Detail_Class2_List : FrmDataList
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private Container components;

        /// <summary>
        /// Passes the fixed table name "Dm_Pr_Detail_Class2" to the base form.
        /// </summary>
        public FrmDm_Pr_Detail_Class2_List(GARRERIAMain ftsmain)
            : base(ftsmain, "Dm_Pr_Detail_Class2")
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            BindGrid();
            ConfigGrid();
            ConfigAction();
            LoadLayout();
        }

        /// <summary>
        /// Passes a caller's DataSet, table name, condition, value and empty-allowed flag to the
        /// base form; the Condition is later handed to the edit form.
        /// </summary>
        public FrmDm_Pr_Detail_Class2_List(GARRERIAMain ftsmain, DataSet ds, string tablename, string condition, string val,
                                           bool allowempty)
            : base(ftsmain, ds, tablename, condition, val, allowempty)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            BindGrid();
            ConfigGrid();
            ConfigAction();
            LoadLayout();
        }

        /// <summary> 
        /// Clean up any resources being used.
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

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            Size = new Size(300, 300);
            Text = "FrmDm_Pr_Detail_Class_2_List";
            Name = "FrmDm_Pr_Detail_Class_2_List";
        }

        #endregion

        public override void LoadData()
        {
            // In select mode the data object wraps the DataSet the caller supplied, so the list
            // works on that data instead of creating its own.
            if (Mode == ListMode.SELECT)
            {
                DataObject = new Dm_Pr_Detail_Class2(GARRERIAMain, DataSet);
            }
            else
            {
                DataObject = new Dm_Pr_Detail_Class2(GARRERIAMain);
            }
        }

        public override void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetTextColumn(DataObject.GetFieldInfo("PR_DETAIL_CLASS2_ID"), true);
            grid.SetTextColumn(DataObject.GetFieldInfo("PR_DETAIL_CLASS2_NAME"), false);

            // Stores PR_DETAIL_CLASS1_ID but shows PR_DETAIL_CLASS1_NAME, looked up in the
            // DM_PR_DETAIL_CLASS1 table, which must already be in the same DataSet.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("PR_DETAIL_CLASS1_ID"),
                                     DataObject.DataSet.Tables["DM_PR_DETAIL_CLASS1"], "PR_DETAIL_CLASS1_NAME",
                                     "PR_DETAIL_CLASS1_ID", ComboComType.NameOnly, false);

            grid.SetCheckColumn(DataObject.GetFieldInfo("ACTIVE"));
            grid.SetTextColumn(DataObject.GetFieldInfo("USER_ID"), false);
            // Runs after all columns are defined, so the grid binds with its full column setup.
            grid.BindData();
        }

        public override void GetfrmDataEditDetail(bool isnew, Object id)
        {
            {
                // Each call creates a new edit form and replaces the previous one; it gets this
                // list, the new-record flag, the record id and the list's Condition.
                frmDataEditDetail = new FrmDm_Pr_Detail_Class2_EditDetail(GARRERIAMain, this, isnew, true, id, Condition);
            }
        }

        public override Type GetFrmDicEditList(string tablename)
        {
            // Looks up the edit-list form type for the given table name through GetTypeDic.
            return GetTypeDic.GetTypeEditList(tablename);
        }
    }
}
