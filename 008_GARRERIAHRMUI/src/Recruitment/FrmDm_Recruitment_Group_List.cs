/*
 * Shows the Dm_Recruitment_Group records in a grid on a FrmDataList form. Both main constructors
 * set up the grid columns, configure the grid and then restore the saved layout. LoadData picks
 * how the business object is built based on Mode: in NormalMode it is built on the list's DataSet
 * and TableName, otherwise from GARRERIAMain alone. GetfrmDataEditDetail creates the edit form for
 * a row and passes it this list, Condition, and whether Mode is NormalMode.
 */
using DevExpress.XtraEditors.Filter;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMUI.Systems;

namespace GARRERIA.HRMUI.Recruitment
{
    public class FrmDm_Recruitment_Group_List:FrmDataList
    {
        private System.ComponentModel.IContainer components;

        public FrmDm_Recruitment_Group_List()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Standalone constructor: BindGrid creates the columns first, then ConfigGrid and
        /// LayoutGrid run, and LoadLayout comes last so it applies to columns that already exist.
        /// </summary>
        public FrmDm_Recruitment_Group_List(GARRERIAMain ftsmain):base(ftsmain, "Dm_Recruitment_Group")
        {
            this.InitializeComponent();

            this.BindGrid();
            this.ConfigGrid();
            this.LayoutGrid();

            this.LoadLayout();
        }

        /// <summary>
        /// Constructor for use with an existing DataSet, condition, value and allowempty flag,
        /// which go to the base class; it calls ConfigAction where the other constructor calls
        /// LayoutGrid.
        /// </summary>
        public FrmDm_Recruitment_Group_List(GARRERIAMain ftsmain, DataSet ds, string tablename, string condition, string val, bool allowempty) : base(ftsmain, ds, "Dm_Recruitment_Group", condition, val, allowempty)
        {
            this.InitializeComponent();


            this.BindGrid();
            this.ConfigGrid();

            ConfigAction();
            LoadLayout();
        }

        /// <summary>
        /// BindGrid reads the DataObject set here, so this must run before BindGrid.
        /// </summary>
        public override void LoadData()
        {
            if (Mode == DataListMode.NormalMode)
            {
                DataObject = new HRMBusiness.Recruitment.Dm_Recruitment_Group(GARRERIAMain, DataSet, TableName);
            }
            else
            {
                DataObject = new HRMBusiness.Recruitment.Dm_Recruitment_Group(GARRERIAMain);
            }
        }

        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            frmDataEditDetail = new FrmDm_Recruitment_Group_EditDetail(GARRERIAMain, this, isnew, Mode == DataListMode.NormalMode, id, Condition);
        }

        public override void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);

            // Each column gets its field metadata from DataObject by field name; every text column
            // passes the same two false flags.
            grid.SetTextColumn(DataObject.GetFieldInfo("Code"), false,false);
            
            grid.SetTextColumn(DataObject.GetFieldInfo("Name"), false,false);
            grid.SetTextColumn(DataObject.GetFieldInfo("Comment"), false,false);
            // IsSys is shown as a check box column, not as text.
            grid.SetCheckColumn(DataObject.GetFieldInfo("IsSys"));
            grid.SetTextColumn(DataObject.GetFieldInfo("CreatedUser"), false,false);
            grid.SetTextColumn(DataObject.GetFieldInfo("CreatedBy"), false,false);
            // Both date columns pass empty strings for their two format arguments.
            grid.SetDateColumn(DataObject.GetFieldInfo("CreatedTime"),"","");
            grid.SetDateColumn(DataObject.GetFieldInfo("ModifiedTime"),"","");
            
            grid.SetTextColumn(DataObject.GetFieldInfo("ModifiedUser"), false,false);
            grid.SetTextColumn(DataObject.GetFieldInfo("ModifiedBy"), false,false);

            // BindData runs only after every column has been declared.
            grid.BindData();
        }

        public override Type GetFrmDicEditList(string tablename)
        {
            // GetTypeHRMDic looks up the dictionary edit-list form type by table name.
            return GetTypeHRMDic.GetTypeEditList(tablename);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // components is disposed only when disposing is true and it is not null;
                // base.Dispose runs in every case.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Text = "Công ty Dm_Recruitment_Group";
            this.Name = "Công ty Dm_Recruitment_Group";
        }

    }
}
