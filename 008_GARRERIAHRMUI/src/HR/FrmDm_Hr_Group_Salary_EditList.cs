/*
 * Edits a grid of group salary records held by an HR business object: the constructor creates the
 * object through LoadData, then ConfigGrid and LoadLayout run, BindGrid maps each field to a text,
 * combo, number, date or button column, and the LoadLayout override sets editing for two columns
 * from stored flags. Column names, formats and flags all come from the Lookups tables. A grid
 * button on the focused row either opens a document form for that row or opens a salary form, and
 * the data is reloaded when the salary form reports success.
 */
using System;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using DevExpress.XtraGrid.Columns;
using GARRERIA.HRMUI.Systems;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.ShareBusiness.HR;

namespace GARRERIA.HRMUI.HR
{
    public class FrmDm_Hr_Group_Salary_EditList : FrmDataEditList
    {
        /// <summary>
        /// Typed reference to the same object as DataObject, assigned only when LoadData creates
        /// it; LoadData's reload path reads it.
        /// </summary>
        private GARRERIA.HRMBusiness.HR.Dm_Hr_Group_Salary objdata;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Passed to both the document form and the salary form; this class only ever assigns it
        /// string.Empty.
        /// </summary>
        private string empid= string.Empty;
        private DateTime reportPeriodDate = DateTime.Today;
        /// <summary>
        /// Builds the controls only, without loading data or configuring the grid.
        /// </summary>
        public FrmDm_Hr_Group_Salary_EditList()
        {
            InitializeComponent();
        }
        public FrmDm_Hr_Group_Salary_EditList(GARRERIAMain ftsmain): base(ftsmain)
        {
            empid = string.Empty; reportPeriodDate = DateTime.Today;
            InitializeComponent();
            // LoadData runs before ConfigGrid and LoadLayout, so DataObject is already set when
            // the grid and layout steps run.
            LoadData();
            // The footer flag is read as a stored integer, with nonzero meaning true, and is set
            // before ConfigGrid runs.
            ShowTextFooter = Lookups.IntLookup.ReadInt(478336) != 0;
            ConfigGrid();
            LoadLayout();
        }
        /// <summary>
        /// Applies the base layout first and then sets whether two columns are editable from stored
        /// flags, so these flags win over whatever the base layout set. Both columns must be in the
        /// grid, because the DevExpress column indexer returns null for an unknown name.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            grid.ViewGrid.Columns[Lookups.StringLookup.Get(396455)].OptionsColumn.AllowEdit = Lookups.IntLookup.ReadInt(478124) != 0;
            grid.ViewGrid.Columns[Lookups.StringLookup.Get(396537)].OptionsColumn.AllowEdit = Lookups.IntLookup.ReadInt(478128) != 0;
        }
        /// <summary>
        /// The first call only creates the business object and caches it in objdata, without
        /// calling its LoadData; later calls refill the existing object.
        /// </summary>
        public override void LoadData()
        {
            if (DataObject == null)
            {
                DataObject = new GARRERIA.HRMBusiness.HR.Dm_Hr_Group_Salary(GARRERIAMain, Lookups.IntLookup.ReadInt(478132) != 0);
                objdata = (GARRERIA.HRMBusiness.HR.Dm_Hr_Group_Salary)DataObject;
            }
            else
            {
                // An empty or missing FormName is replaced with this form's Name and a new, empty
                // parameter table before loading. When FormName is already set, ParaSQL is left as
                // it is.
                if (GARRERIA.HRMBusiness.HR.ConvertUtility.ToString(objdata.FormName, string.Empty) == string.Empty)
                {
                    objdata.FormName = Name;
                    objdata.ParaSQL = new System.Collections.Hashtable();
                }
                objdata.LoadData();
            }
        }
        /// <summary>
        /// Creates the grid from the object's data set and table, then configures each column from
        /// its field info, and binds data last so every column is set up before rows are shown.
        /// </summary>
        public override void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetTextColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(4761)), Lookups.IntLookup.ReadInt(478136) != 0, Lookups.IntLookup.ReadInt(478140) != 0);
            // The combo's items come from another table in the same data set, and the two named
            // columns of that table supply its value and the text it shows.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(396424)), DataObject.DataSet.Tables[Lookups.StringLookup.Get(145889)], Lookups.StringLookup.Get(396455), Lookups.StringLookup.Get(396424), ComboComType.NameOnly, Lookups.IntLookup.ReadInt(478148) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(396455)), Lookups.IntLookup.ReadInt(478152) != 0, Lookups.IntLookup.ReadInt(478156) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(396537)), Lookups.IntLookup.ReadInt(478160) != 0, Lookups.IntLookup.ReadInt(478164) != 0);

            // Number columns take a stored integer as their second argument rather than a flag.
            grid.SetNumberColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(196961)), Lookups.IntLookup.ReadInt(478168));

            grid.SetTextColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(196778)), Lookups.IntLookup.ReadInt(478172) != 0, Lookups.IntLookup.ReadInt(478176) != 0);

            grid.SetNumberColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(379505)), Lookups.IntLookup.ReadInt(478180));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(196751)), Lookups.IntLookup.ReadInt(478184));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(188927)), Lookups.IntLookup.ReadInt(478188));

            grid.SetNumberColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(911567)), Lookups.IntLookup.ReadInt(478192));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(1462126)), Lookups.IntLookup.ReadInt(478196));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(1462153)), Lookups.IntLookup.ReadInt(478200));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(1462180)), Lookups.IntLookup.ReadInt(478204));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(1462207)), Lookups.IntLookup.ReadInt(478208));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(1462234)), Lookups.IntLookup.ReadInt(478212));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(1462261)), Lookups.IntLookup.ReadInt(478216));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(1462288)), Lookups.IntLookup.ReadInt(478220));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(1462319)), Lookups.IntLookup.ReadInt(478224));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(1462350)), Lookups.IntLookup.ReadInt(478228));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(1462381)), Lookups.IntLookup.ReadInt(478232));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(1462412)), Lookups.IntLookup.ReadInt(478236));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(1462443)), Lookups.IntLookup.ReadInt(478240));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(1462474)), Lookups.IntLookup.ReadInt(478244));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(1462505)), Lookups.IntLookup.ReadInt(478248));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(1462536)), Lookups.IntLookup.ReadInt(478252));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(197097)), Lookups.IntLookup.ReadInt(478256));

            // The date column gets empty strings for both of its format arguments.
            grid.SetDateColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(24457)), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo(Lookups.StringLookup.Get(4591)), Lookups.IntLookup.ReadInt(478260) != 0, Lookups.IntLookup.ReadInt(478264) != 0);

            // GridButtonClick matches this same field name to open the document form.
            grid.SetButton(DataObject.GetFieldInfo(Lookups.StringLookup.Get(57600)), Lookups.StringLookup.Get(57613));
            grid.BindData();
        }
        /// <summary>
        /// List forms are resolved by the shared helper, which maps the table name to a form type.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }
        /// <summary>
        /// Edit-detail forms come from the HRM helper instead of the shared one used for list
        /// forms.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GARRERIA.HRMUI.Systems.GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        /// <summary>
        /// Acts only when the focused row handle is at least a stored threshold. It then picks a
        /// branch by comparing the clicked column's Name with two looked-up names, and does nothing
        /// for any other column.
        /// </summary>
        public override void GridButtonClick(GARRERIADataGrid buttongrid, DevExpress.XtraEditors.Controls.EditorButton button, int nrow, GridColumn ncol)
        {
            if (grid.ViewGrid.FocusedRowHandle >= Lookups.IntLookup.ReadInt(478268))
                if (GARRERIA.HRMBusiness.HR.ConvertUtility.ToString(ncol.Name, string.Empty) == Lookups.StringLookup.Get(57600))
                {
                    string empno_autoid = string.Empty;
                    string folder = string.Empty;
                    string formcategory = string.Empty;
                    string tablecategory = HR_Table_Name.DM_HR_GROUP_SALARY;
                    formcategory = grid.ViewGrid.GetFocusedRowCellValue(Lookups.StringLookup.Get(396424)).ToString();
                    DateTime formcategorydate = Convert.ToDateTime(grid.ViewGrid.GetFocusedRowCellValue(Lookups.StringLookup.Get(24457)));
                    // Joins the first row value, a looked-up separator and the row date in a
                    // looked-up format, so a value X and a date D give X, then the separator, then
                    // D formatted.
                    formcategory = formcategory + Lookups.StringLookup.Get(6469) + formcategorydate.ToString(Lookups.StringLookup.Get(26117));
                    empno_autoid=grid.ViewGrid.GetFocusedRowCellValue(Lookups.StringLookup.Get(4761)).ToString();
                    string extend_autoid = grid.ViewGrid.GetFocusedRowCellValue(Lookups.StringLookup.Get(396455)).ToString();
                    // The folder and the two string.Empty arguments are passed empty, and the
                    // table category is the group salary table name.
                    Form frm = new FrmHr_Document_Filestream_EditList(GARRERIAMain, empid, folder, formcategory, string.Empty, tablecategory, empno_autoid, string.Empty);
                    // The owner is set before ShowDialog, and the dialog blocks until it
                    // closes.
                    frm.Owner = Lookups.MdiParentHolder.MainForm;
                    DialogResult result = frm.ShowDialog();
                }
                else if (GARRERIA.HRMBusiness.HR.ConvertUtility.ToString(ncol.Name, string.Empty) == Lookups.StringLookup.Get(1462567))
                {
                    try
                    {
                        // The focused row handle is saved because LoadData may rebuild the rows,
                        // and it is restored afterwards whether or not the salary form reported a
                        // change.
                        int rowhandle = grid.ViewGrid.FocusedRowHandle;
                        // Reloads only when the salary form returns true.
                        if (GARRERIA.HRMUI.PR.FrmPr_Employee_Salary_Base_New_EditList.ShowFormSalary(GARRERIAMain, empid, grid.ViewGrid.GetFocusedRowCellValue(Lookups.StringLookup.Get(1110)).ToString()))
                        {
                            LoadData();
                        }
                        grid.ViewGrid.FocusedRowHandle = rowhandle;
                    }
                    catch (Exception ex)
                    {
                        // Any exception from the salary form, the reload or a null cell value is
                        // shown as a message instead of escaping the click handler.
                        GARRERIAMessageBox.ShowErrorMessage(ex.Message);
                    }

                }
        }

        #region Designer generated code

        /// <summary>
        /// Disposes the designer components container when disposing, then lets the base form
        /// release the rest.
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        void InitializeComponent()
        {
            this.groupGrid.BeginInit();
            this.groupGrid.SuspendLayout();
            this.groupBox.BeginInit();
            this.groupTop.BeginInit();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupGrid.Appearance.Options.UseBackColor = true;
            this.groupGrid.Location = new System.Drawing.Point(0, 30);
            this.groupGrid.Size = new System.Drawing.Size(1000, 470);
            //
            // split
            //
            this.split.Size = new System.Drawing.Size(1000, 470);
            // 
            // groupTop
            // 
            this.groupTop.Size = new System.Drawing.Size(1000, 30);
            // 
            // FrmDm_Hr_Group_Salary_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 500);
            this.Name = "FrmDm_Hr_Group_Salary_EditList";
            this.Text = "Mẫu lương, CK chuẩn";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion


    }
}
