/*
 * A list form shows Sys_File_Role_Permission records in a grid and is built on the shared
 * data-list layout. The two constructors that take GARRERIAMain run the same setup after
 * InitializeComponent: BindGrid, ConfigGrid, ConfigAction, then LoadLayout. BindGrid reads
 * DataObject and TableName, so both must already be set when it runs. Opening a record goes
 * through GetfrmDataEditDetail, which builds the matching edit-detail form with this list as its
 * owner.
 */
using GARRERIA.Base.Systems;
using System.Windows.Forms;
using System.Data;

namespace GARRERIA.Base.Business
{
    public class FrmSys_File_Role_Permission_List : GARRERIA.Base.Forms.FrmDataList_Layout
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// This constructor only lays out the controls. It binds no grid and sets up no actions.
        /// </summary>
        public FrmSys_File_Role_Permission_List()
        {
            InitializeComponent();
        }
        public FrmSys_File_Role_Permission_List(GARRERIAMain ftsmain) : base(ftsmain, "90867")
        {
            InitializeComponent();

            BindGrid();
            ConfigGrid();
            ConfigAction();
            LoadLayout();
        }
        /// <summary>
        /// The caller's DataSet, table name, condition, value and allowempty flag go to the base
        /// form unchanged. Setup then follows the same four steps as the constructor above.
        /// </summary>
        public FrmSys_File_Role_Permission_List(GARRERIAMain ftsmain, System.Data.DataSet ds, string tablename, string condition, string val, bool allowempty) : base(ftsmain, ds, tablename, condition, val, allowempty)
        {
            InitializeComponent();

            BindGrid();
            ConfigGrid();
            ConfigAction();
            LoadLayout();
        }

        public override void LoadData()
        {
            // In SELECT mode the data object is built over the form's DataSet. In every other mode
            // it gets its own.
            if (Mode == GARRERIA.Base.Classes.ListMode.SELECT)
            {
                DataObject = new Sys_File_Role_Permission(GARRERIAMain, DataSet);
            }
            else
            {
                DataObject = new Sys_File_Role_Permission(GARRERIAMain);
            }
        }
        public override void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, TableName); //binding data to gridcontrol after load form
            // Columns are added in this order. Boolean fields use SetCheckColumn and date fields
            // use SetDateColumn.
            grid.SetTextColumn(DataObject.GetFieldInfo("91007"), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("91022"), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("95752"), true, true);
            grid.SetCheckColumn(DataObject.GetFieldInfo("2877"));
            grid.SetTextColumn(DataObject.GetFieldInfo("4141"));
            grid.SetTextColumn(DataObject.GetFieldInfo("15275"), true, true);
            grid.SetDateColumn(DataObject.GetFieldInfo("55876"));
            grid.SetDateColumn(DataObject.GetFieldInfo("4089"));
            grid.SetTextColumn(DataObject.GetFieldInfo("15203"), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("15230"), true, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("372065"), true, true);
            grid.SetCheckColumn(DataObject.GetFieldInfo("21139"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("4809"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("84883"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("84898"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("21161"));

            // BindData runs only after every column has been declared.
            grid.BindData();
        }
        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            // The fourth argument is true only when MaxSeq has a value above zero. For example,
            // MaxSeq 3 gives true, while null or 0 gives false. The list's Condition is forwarded
            // as well.
            frmDataEditDetail_Layout = new GARRERIA.Base.Business.FrmSys_File_Role_Permission_EditDetail(GARRERIAMain, this, isnew, (MaxSeq.HasValue && MaxSeq > 0) ? true : false, id, this.Condition);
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
        /// This method only resizes and repositions inherited controls. palRight and splitRight get
        /// zero width at x = 1000, the right edge of the 1000-wide client area.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).BeginInit();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(1000, 24);
            // 
            // palMain
            // 
            this.palMain.Size = new System.Drawing.Size(1000, 520);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(996, 516);
            // 
            // palBottom
            // 
            this.palBottom.Location = new System.Drawing.Point(0, 544);
            this.palBottom.Size = new System.Drawing.Size(1000, 26);
            // 
            // palRight
            // 
            this.palRight.Location = new System.Drawing.Point(1000, 24);
            this.palRight.Size = new System.Drawing.Size(0, 520);
            // 
            // splitRight
            // 
            this.splitRight.Location = new System.Drawing.Point(1000, 24);
            this.splitRight.Size = new System.Drawing.Size(0, 520);
            // 
            // FrmSys_File_Role_Permission_List
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 570);
            this.Name = "FrmSys_File_Role_Permission_List";
            this.Text = "FrmSys_File_Role_Permission_List";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
