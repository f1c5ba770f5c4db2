/*
 * Lists airports, either browsing DM_AIRPORT directly or, through the second constructor, serving
 * as a selection list over a caller's DataSet. Both constructors bind the grid, configure grid and
 * actions and load the layout in one fixed order. LoadData picks the data object by list mode, and
 * opening a row builds a FrmDm_Airport_EditDetail with this list as its parent.
 */
namespace GARRERIA.ShareUI.Hotel
{
    using DevExpress.Data;
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.DXErrorProvider;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Repository;
    using DevExpress.XtraGrid.Views.Grid;
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Controls;
    using GARRERIA.Base.Forms;
    using GARRERIA.Base.Systems;
    using GARRERIA.ReportBase;
    using GARRERIA.ShareUI.Common;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public class FrmDm_Airport_List : FrmDataList
    {
        private IContainer components = null;

        public FrmDm_Airport_List()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// BindGrid reads DataObject, so the data object has to exist before this constructor body
        /// runs.
        /// </summary>
        public FrmDm_Airport_List(GARRERIAMain ftsmain) : base(ftsmain, "DM_AIRPORT")
        {
            this.InitializeComponent();
            this.BindGrid();
            base.ConfigGrid();
            base.ConfigAction();
            base.LoadLayout();
        }

        /// <summary>
        /// Selection variant; the DataSet, table name, condition, value and allow-empty flag are
        /// all handed to the base constructor unchanged.
        /// </summary>
        public FrmDm_Airport_List(GARRERIAMain ftsmain, DataSet ds, string tablename, string condition, string val, bool alowempty) : base(ftsmain, ds, tablename, condition, val, alowempty)
        {
            this.InitializeComponent();
            this.BindGrid();
            base.ConfigGrid();
            base.ConfigAction();
            base.LoadLayout();
        }

        public override void LoadData()
        {
            // In SELECT mode the data object wraps the base form's DataSet, so selection works on
            // the caller's data; any other mode gets a data object of its own.
            if (base.Mode == ListMode.SELECT)
            {
                base.DataObject = new GARRERIA.ShareBusiness.Hotel.Dm_Airport(base.GARRERIAMain, base.DataSet);
            }
            else
            {
                base.DataObject = new GARRERIA.ShareBusiness.Hotel.Dm_Airport(base.GARRERIAMain);
            }
        }

        public override void BindGrid()
        {
            this.grid.CreateGrid(base.DataObject.DataSet, base.DataObject.DataTable, base.DataObject.TableName);
            // AIRPORT_ID is the only column passed true; columns match the editable airport grid.
            this.grid.SetTextColumn(base.DataObject.GetFieldInfo("AIRPORT_ID"), true);
            this.grid.SetTextColumn(base.DataObject.GetFieldInfo("AIRPORT_NAME"), false);
            this.grid.SetCheckColumn(base.DataObject.GetFieldInfo("ACTIVE"));
            this.grid.SetTextColumn(base.DataObject.GetFieldInfo("USER_ID"), false);
            this.grid.BindData();
        }

        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            // The detail form gets true for save-and-close, this list as parent and the current
            // list condition.
            frmDataEditDetail = new FrmDm_Airport_EditDetail(base.GARRERIAMain, this, isnew, true, id, base.Condition);
        }

        public override Type GetFrmDicEditList(string tablename)
        {
            // The editable list form type comes from the table name via GetTypeDic.
            return GetTypeDic.GetTypeEditList(tablename);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Text = "FrmDm_Airport_List";
            base.Name = "FrmDm_Airport_List";
        }
    }
}
