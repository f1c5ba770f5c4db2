/*
 * Lists zone records in a grid and opens FrmDm_Zone_EditDetail to add or edit one. One constructor
 * works on its own data under the table name DM_ZONE. The other passes a DataSet, table name,
 * condition, value and allow-empty flag to the base list. LoadData uses that DataSet when the list
 * is in SELECT mode. Both constructors run BindGrid, ConfigGrid, ConfigAction and LoadLayout in
 * that order, so the columns exist before the grid is configured.
 */
#region

using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.Hotel;
using GARRERIA.ShareUI.Common;

#endregion

namespace GARRERIA.ShareUI.Hotel
{
    /// <summary>
    ///     List form for zones.
    /// </summary>
    public class FrmDm_Zone_List : FrmDataList
    {
        /// <summary>
        ///     Required designer variable.
        /// </summary>
        private Container components = null;

        public FrmDm_Zone_List()
        {
            InitializeComponent();
        }

        public FrmDm_Zone_List(GARRERIAMain ftsmain) : base(ftsmain, "DM_ZONE")
        {
            InitializeComponent();
            //Begin
            BindGrid();
            ConfigGrid();
            ConfigAction();
            LoadLayout();
        }

        /// <summary>
        /// Constructor for use with a caller's DataSet; the base list keeps the table name,
        /// condition, value and allow-empty flag.
        /// </summary>
        public FrmDm_Zone_List(GARRERIAMain ftsmain, DataSet ds, string tablename, string condition, string val,
            bool alowempty) : base(ftsmain, ds, tablename, condition, val, alowempty)
        {
            InitializeComponent();
            //Begin
            BindGrid();
            ConfigGrid();
            ConfigAction();
            LoadLayout();
        }

        public override void LoadData()
        {
            // In SELECT mode the Dm_Zone wraps the DataSet held by the base list; in any other
            // mode it gets a data set of its own.
            if (Mode == ListMode.SELECT)
            {
                DataObject = new Dm_Zone(GARRERIAMain, base.DataSet);
            }
            else
            {
                DataObject = new Dm_Zone(GARRERIAMain);
            }
        }
        
        public override void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);

            // The columns match those of FrmDm_Zone_EditList: id, name, both unit numbers with 0
            // decimals, the active check and user id.
            grid.SetTextColumn(DataObject.GetFieldInfo("ZONE_ID"), true);
            grid.SetTextColumn(DataObject.GetFieldInfo("ZONE_NAME"), false);

            grid.SetNumberColumn(DataObject.GetFieldInfo("FIRST_UNIT"), 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo("NEXT_UNIT"), 0);

            grid.SetCheckColumn(DataObject.GetFieldInfo("ACTIVE"));

            grid.SetTextColumn(DataObject.GetFieldInfo("USER_ID"), false);

            grid.BindData();
        }

        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            // The detail form gets this list as its parent, SaveandClose set to true and the
            // list's Condition. isnew and id decide whether it starts a record or loads one.
            frmDataEditDetail = new FrmDm_Zone_EditDetail(GARRERIAMain, this, isnew, true, id, Condition);
        }

        /// <summary>
        /// The edit list form type is looked up in GetTypeDic by table name.
        /// </summary>
        public override Type GetFrmDicEditList(string tablename)
        {
            return GetTypeDic.GetTypeEditList(tablename);
        }

        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is released here before the base form disposes.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary>
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "FrmDm_Zone_List";
            this.Name = "FrmDm_Zone_List";
        }

        #endregion
    }
}
