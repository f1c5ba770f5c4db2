/*
 * Lists an employee's identity records from a Hr_Employee_Identity data object in a grid form.
 * LoadData creates that object on its first call, and on later calls sets EMPLOYEE_ID and loads
 * it. BindGrid lays out text, date and check columns. LoadLayout runs the base layout and then
 * applies one edit flag to every grid column. The form also maps table names to dictionary list
 * and edit-detail form types through GetTypeDic.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.Common;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.ShareUI.Common;
using Resources;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.HR
{
    public class FrmHr_Employee_Identity_Edit_List : Base.Forms.FrmDataEditList
    {
        #region constructor
        public Hr_Employee_Identity pHr_Employee_Identity;

        
        private IContainer components = null;
        /// <summary>
        /// Public so callers can set the employee before a later LoadData, which copies it into
        /// EMPLOYEE_ID.
        /// </summary>
        public string mEmployee_ID = string.Empty;

        public FrmHr_Employee_Identity_Edit_List()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Clears the employee ID, so the first LoadData only creates the data object; LoadLayout
        /// runs after it and applies the column edit flag.
        /// </summary>
        public FrmHr_Employee_Identity_Edit_List(GARRERIAMain ftsmain)
            : base(ftsmain)
        {

            mEmployee_ID = string.Empty;

            InitializeComponent();

            base.ShowTextFooter = IntConstants.Get(556832) != 0;
            LoadData();
            LoadLayout(ftsmain);
        }
        /// <summary>
        /// Sets GARRERIAMain before LoadData because LoadData passes it to the new data object. This
        /// path never calls LoadLayout, so the column edit flag below is not applied.
        /// </summary>
        public FrmHr_Employee_Identity_Edit_List(GARRERIAMain ftsmain, string employee_id, bool iscontrol)
        {
            mEmployee_ID = employee_id;
            base.GARRERIAMain = ftsmain;

            InitializeComponent();
            LoadData();
        }
        #endregion

        /// <summary>
        /// Every column gets the same AllowEdit value, so any AllowEdit setting left by the base
        /// layout is replaced.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            foreach (GridColumn col in this.grid.ViewGrid.Columns)
            {
                this.grid.ViewGrid.Columns[col.FieldName].OptionsColumn.AllowEdit = IntConstants.Get(556740) != 0;
            }
        }

        #region override function
        public override void LoadData()
        {
            // Tests the typed field rather than DataObject. While the field is null, the object is
            // created but not loaded; later calls load rows for mEmployee_ID.
            if (pHr_Employee_Identity == null)
            {
                base.DataObject = new Hr_Employee_Identity(GARRERIAMain, IntConstants.Get(556744) != 0);
                pHr_Employee_Identity = (Hr_Employee_Identity)base.DataObject;
            }
            else
            {
                pHr_Employee_Identity.EMPLOYEE_ID = mEmployee_ID;
                ((ObjectBase)pHr_Employee_Identity).LoadData();
            }
        }
        /// <summary>
        /// Creates the grid from the data object's DataSet and table, then formats each named field
        /// as text, date or check before binding; the two date columns get empty format arguments.
        /// </summary>
        public override void BindGrid()
        {
            this.grid.CreateGrid(this.DataObject.DataSet, DataObject.DataTable, this.DataObject.TableName);

            // Set texts for columns
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(4761)), IntConstants.Get(556748) != 0, IntConstants.Get(556752) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(4996)), IntConstants.Get(556756) != 0, IntConstants.Get(556760) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(1640595)), IntConstants.Get(556764) != 0, IntConstants.Get(556768) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(1640622)), IntConstants.Get(556772) != 0, IntConstants.Get(556776) != 0);
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo(StringTable.Get(1640641)), "", "");
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo(StringTable.Get(980751)), "", "");
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(1640662)), IntConstants.Get(556780) != 0, IntConstants.Get(556784) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(1640685)), IntConstants.Get(556788) != 0, IntConstants.Get(556792) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(1640714)), IntConstants.Get(556796) != 0, IntConstants.Get(556800) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(1149783)), IntConstants.Get(556804) != 0, IntConstants.Get(556808) != 0);
            this.grid.SetCheckColumn(this.DataObject.GetFieldInfo(StringTable.Get(11042)));
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(4591)), IntConstants.Get(556812) != 0, IntConstants.Get(556816) != 0);
            this.grid.BindData();
        }
        #endregion


        /// <summary>
        /// Returns the form type for a table's dictionary list view, as GetTypeDic resolves it.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// Returns the form type for a table's dictionary edit-detail view, as GetTypeDic resolves
        /// it.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeDic.GetTypeEditDetail(tablename);
        }
        #region "Windows Form Designer generated code "

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = (AutoScaleMode)IntConstants.Get(556820);
            this.ClientSize = new System.Drawing.Size(IntConstants.Get(556824), IntConstants.Get(556828));
            this.Text = StringTable.Get(1640749);
            this.Name = StringTable.Get(1640749);
        }
        #endregion

        /// <summary>
        /// Frees the designer container before handing over to the base form's disposal.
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
    }
}
