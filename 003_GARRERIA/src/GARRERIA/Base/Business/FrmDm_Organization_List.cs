/*
 * Shows organizations in a list grid and hands off to detail and bulk-edit forms. Both
 * constructors that take the main object run BindGrid, ConfigGrid, ConfigAction and LoadLayout in
 * that order. The longer constructor passes a DataSet, table name, condition, value and
 * allow-empty flag to the base for foreign-key selection. LoadData reuses that DataSet in
 * SelectForeign mode. GetfrmDataEditDetail opens a single record, and GetFrmDicEditList names the
 * grid editor FrmDm_Organization_EditList.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using CastHelpers;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Controls;

namespace GARRERIA.Base.Business
{
    public class FrmDm_Organization_List : GARRERIA.Base.Forms.FrmDataList
    {
        private System.ComponentModel.IContainer components = null;

        public FrmDm_Organization_List()
        {
            InitializeComponent();
        }

        public FrmDm_Organization_List(GARRERIAMain ftsmain)
               : base(ftsmain, "Organization")
        {
            InitializeComponent();
            // BindGrid dereferences DataObject, so it must already be set when the constructor
            // body runs; the grid must be bound before ConfigGrid and LoadLayout act on it.
            BindGrid();
            ConfigGrid();
            ConfigAction();
            LoadLayout();
        }

        /// <summary>
        /// Used when this list serves as a picker for another form's field; the base receives the
        /// caller's DataSet, and Condition is later forwarded to the detail form.
        /// </summary>
        public FrmDm_Organization_List(GARRERIAMain ftsmain,DataSet ds,string tablename,string condition,string val,bool allowempty)
                : base(ftsmain, ds,tablename, condition, val, allowempty)
        {
            InitializeComponent();
            BindGrid();
            ConfigGrid();
            ConfigAction();
            LoadLayout();
        }
 
        public override void LoadData()
        {
            // In SelectForeign mode the data object wraps the caller's DataSet instead of loading
            // its own, so the picker works on the caller's data.
            if (Mode == frmListAssignMode.SelectForeign)
            {
                DataObject = new Dm_Organization(GARRERIAMain,DataSet);
            }
            else
            {
                DataObject = new Dm_Organization(GARRERIAMain);
            }
        }

        public override void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet,DataObject.DataTable, "Organization");

            grid.SetTextColumn(DataObject.GetFieldInfo("OrgCode"));
            grid.SetTextColumn(DataObject.GetFieldInfo("OrgName"));

            grid.SetTextColumn(DataObject.GetFieldInfo("OrgShortName"));
            // Here ParentID is a plain text column showing the stored value, unlike the name combo
            // in the edit list.
            grid.SetTextColumn(DataObject.GetFieldInfo("ParentID"));

            grid.SetTextColumn(DataObject.GetFieldInfo("OrgDirector"));
            grid.SetTextColumn(DataObject.GetFieldInfo("OrgAddress"));

            grid.SetTextColumn(DataObject.GetFieldInfo("OrgDescription"));
            grid.SetTextColumn(DataObject.GetFieldInfo("OrgTel"));

            grid.SetTextColumn(DataObject.GetFieldInfo("OrgFax"));
            grid.SetTextColumn(DataObject.GetFieldInfo("OrgCountry"));

            grid.SetTextColumn(DataObject.GetFieldInfo("OrgAlias"));
            grid.SetTextColumn(DataObject.GetFieldInfo("OrgWebsite"));

            grid.SetTextColumn(DataObject.GetFieldInfo("OrgEmail"));
            grid.SetTextColumn(DataObject.GetFieldInfo("OrgLandline"));

            grid.SetTextColumn(DataObject.GetFieldInfo("DivisionCode"));
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("OrgType"), OrganizationType.GetOrganizationTypeList(GARRERIAMain));

            // Only InEffective is shown as a check column; the other two flags appear only in the
            // edit list.
            grid.SetCheckColumn(DataObject.GetFieldInfo("InEffective"));
            grid.BindData();
        }

         public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            // The second flag is always false here, and the list's Condition goes with the record
            // id to the detail form.
            frmDataEditDetail = new FrmDm_Organization_EditDetail(GARRERIAMain,this, isnew, false,id, Condition);
        }
        public override Type GetFrmDicEditList(string tablename)
        {
            // The tablename argument is ignored; the same editor type is returned for any table.
            return typeof(FrmDm_Organization_EditList);
        }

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

        /// <summary>
        /// Panels and the form are put into BeginInit and SuspendLayout before sizes are set and
        /// resumed afterwards, so layout is computed once at the end rather than after each change.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).BeginInit();
            this.SuspendLayout();
            this.palMain.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(145784), EmbeddedDataReader.ReadInt32(145788));
            this.split.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(145792), EmbeddedDataReader.ReadInt32(145796));
            this.AutoScaleDimensions = new System.Drawing.SizeF(EmbeddedDataReader.ReadSingle(145800), EmbeddedDataReader.ReadSingle(145804));
            this.AutoScaleMode = (System.Windows.Forms.AutoScaleMode)EmbeddedDataReader.ReadInt32(145808);
            this.ClientSize = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(145812), EmbeddedDataReader.ReadInt32(145816));
            this.Name = StringTable.ReadInternedString(455516);
            this.Text = StringTable.ReadInternedString(455516);
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(EmbeddedDataReader.ReadInt32(145820) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
            this.ResumeLayout(EmbeddedDataReader.ReadInt32(145824) != 0);
        }
    }
}
