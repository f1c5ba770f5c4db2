/*
 * Lists salary group view records in a grid. Both constructors pass HR_GRADE as the dictionary
 * table to the base, but LoadData builds a Dm_Hr_Group_Salary_View object. Each constructor runs
 * InitializeComponent, BindGrid, ConfigGrid, ConfigAction and LoadLayout in that order, and
 * neither calls LoadData itself. The filter comes from the base Condition property, with no local
 * copy or rewriting. BindGrid sets up text columns from ConfigList flags, a run of plain number
 * columns, one date column and DELETED before binding.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.Base.Forms;

namespace GARRERIA.HRMUI.HR
{
	public class FrmDm_Hr_Group_Salary_View_List : FrmDataList
	{
        /// <summary>
        /// Unlike its sibling list, this class's InitializeComponent creates this container, so
        /// Dispose has a non-null object to release.
        /// </summary>
        private System.ComponentModel.IContainer components;

        public FrmDm_Hr_Group_Salary_View_List()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The condition and allowempty arguments go straight to the base. Unlike the salary group
        /// list, this constructor does not call LoadData at its end.
        /// </summary>
        public FrmDm_Hr_Group_Salary_View_List(Base.Systems.GARRERIAMain ftsmain, DataSet ds, string tablename, string condition, string val, bool allowempty)
            : base(ftsmain, ds, HRMBusiness.Systems.DictionaryTable.HR_GRADE, condition, val, allowempty)
        {
            InitializeComponent();
            BindGrid();
            ConfigGrid();
            ConfigAction();
            this.LoadLayout();

        }

        /// <summary>
        /// Same setup sequence as the selector constructor, with no DataSet or condition.
        /// </summary>
        public FrmDm_Hr_Group_Salary_View_List(Base.Systems.GARRERIAMain ftsmain)
            : base(ftsmain, HRMBusiness.Systems.DictionaryTable.HR_GRADE)
        {
            InitializeComponent();
            BindGrid();
            ConfigGrid();
            ConfigAction();
            this.LoadLayout();
        }

        /// <summary>
        /// In EDITDIC mode the object uses the shared DataSet and the base Condition exactly as it
        /// was passed in. Otherwise it uses only the main object.
        /// </summary>
        public override void LoadData()
        {
            if (Mode == Base.Systems.GARRERIA.FTSEDITMODE.EDITDIC)
                DataObject = new HRMBusiness.HR.Dm_Hr_Group_Salary_View(GARRERIAMain, DataSet, Condition);
            else
                DataObject = new HRMBusiness.HR.Dm_Hr_Group_Salary_View(GARRERIAMain);
        }

        public override void BindGrid()
        {

            // Columns can only be configured after the grid exists on the data object's table.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);


            // These text columns read visibility and read-only flags from ConfigList keys with the
            // "EditDic_HR_GradeView+" prefix.
            grid.SetTextColumn(DataObject.GetFieldInfo(DictionaryFields.CODE), ConfigList.isvisible["EditDic_HR_GradeView+CODE"], ConfigList.isreadonly["EditDic_HR_GradeView+CODE"]);
            grid.SetTextColumn(DataObject.GetFieldInfo(DictionaryFields.NAME), ConfigList.isvisible["EditDic_HR_GradeView+NAME"], ConfigList.isreadonly["EditDic_HR_GradeView+NAME"]);
            grid.SetTextColumn(DataObject.GetFieldInfo(DictionaryFields.NAMEE), ConfigList.isvisible["EditDic_HR_GradeView+NAMEE"], ConfigList.isreadonly["EditDic_HR_GradeView+NAMEE"]);
            grid.SetTextColumn(DataObject.GetFieldInfo(DictionaryFields.NOTE), ConfigList.isvisible["EditDic_HR_GradeView+NOTE"], ConfigList.isreadonly["EditDic_HR_GradeView+NOTE"]);
            grid.SetTextColumn(DataObject.GetFieldInfo(DictionaryFields.ISADI), ConfigList.isvisible["EditDic_HR_GradeView+ISADI"], ConfigList.isreadonly["EditDic_HR_GradeView+ISADI"]);
            // The number columns from here through F16 use the single-argument overload, so
            // ConfigList plays no part in their setup.
            grid.SetNumberColumn(DataObject.GetFieldInfo(DictionaryFields.TIMEBETWEENCHANGEING));
            grid.SetNumberColumn(DataObject.GetFieldInfo(DictionaryFields.ORDERINDEX));
            grid.SetNumberColumn(DataObject.GetFieldInfo(DictionaryFields.STAFFLEVEL));
            grid.SetNumberColumn(DataObject.GetFieldInfo(DictionaryFields.SALARYLEVEL));
            grid.SetNumberColumn(DataObject.GetFieldInfo(DictionaryFields.F1));
            grid.SetNumberColumn(DataObject.GetFieldInfo(DictionaryFields.F2));
            grid.SetNumberColumn(DataObject.GetFieldInfo(DictionaryFields.F3));
            grid.SetNumberColumn(DataObject.GetFieldInfo(DictionaryFields.F4));
            grid.SetNumberColumn(DataObject.GetFieldInfo(DictionaryFields.F5));
            grid.SetNumberColumn(DataObject.GetFieldInfo(DictionaryFields.F6));
            grid.SetNumberColumn(DataObject.GetFieldInfo(DictionaryFields.F7));
            grid.SetNumberColumn(DataObject.GetFieldInfo(DictionaryFields.F8));
            grid.SetNumberColumn(DataObject.GetFieldInfo(DictionaryFields.F9));
            grid.SetNumberColumn(DataObject.GetFieldInfo(DictionaryFields.F10));
            grid.SetNumberColumn(DataObject.GetFieldInfo(DictionaryFields.F11));
            grid.SetNumberColumn(DataObject.GetFieldInfo(DictionaryFields.F12));
            grid.SetNumberColumn(DataObject.GetFieldInfo(DictionaryFields.F13));
            grid.SetNumberColumn(DataObject.GetFieldInfo(DictionaryFields.F14));
            grid.SetNumberColumn(DataObject.GetFieldInfo(DictionaryFields.F15));
            grid.SetNumberColumn(DataObject.GetFieldInfo(DictionaryFields.F16));

            // DATAENTRY is set as a date column with both string arguments empty.
            grid.SetDateColumn(DataObject.GetFieldInfo(DictionaryFields.DATAENTRY), "", "");
            // DELETED reads its flags under the "EditDic_HR_Grade+" prefix rather than
            // "EditDic_HR_GradeView+". Changing the GradeView entries therefore does not affect
            // this column.
            grid.SetTextColumn(DataObject.GetFieldInfo(DictionaryFields.DELETED), ConfigList.isvisible["EditDic_HR_Grade+DELETED"], ConfigList.isreadonly["EditDic_HR_Grade+DELETED"]);

            // BindData runs after every column is configured, so the grid binds with the full
            // column set.
            grid.BindData();
        }
        /// <summary>
        /// Resolves the edit-list form type for a table name through the shared HRM dictionary
        /// lookup, the same call the salary group list uses.
        /// </summary>
        public override Type GetFrmDicEditList(string tablename)
        {
            return HRMUI.Systems.GetTypeHRMDic.GetTypeEditList(tablename);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "FrmGradeViewList";
            this.Name = "FrmGradeViewList";
        }
        #endregion

        /// <summary>
        /// Releases the container created in InitializeComponent before base disposal, when called
        /// with disposing true.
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
