/*
 * A WinForms edit-list form that shows employee tax-reduction rows in a grid and lets the user
 * edit them. The rows come from a Pr_Employee_Reduce_Tax data object built in LoadData, and
 * BindGrid lays out the columns. Column lock and visibility flags are read from the "FrmDataEdit"
 * config section, where any non-zero integer counts as true. When the form closes, the edited
 * table is copied into a property and the dialog result is set to OK, so the caller can read the
 * table back afterwards.
 */
using DevExpress.XtraGrid.Columns;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.ShareUI.Common;
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using GARRERIA.HRMBusiness.PR;
using DevExpress.XtraEditors;
using System.ComponentModel;


namespace GARRERIA.HRMUI.PR
{
    public class FrmPr_Employee_Reduce_Tax_EditList : FrmDataEditList
    {
        /// <summary>
        /// Typed reference to the same object as DataObject, assigned in LoadData; CloseForm reads
        /// its DataTable, so LoadData must run before CloseForm.
        /// </summary>
        private Pr_Employee_Reduce_Tax obj;
        /// <summary>
        /// Backing field for TBLWORKING_DAYS; CloseForm overwrites it with the edited table.
        /// </summary>
        private DataTable _tblworking_days;
        private IContainer components = null;
        /// <summary>
        /// Runs only the layout setup and skips the config reads, ConfigGrid and LoadLayout done by
        /// the other constructor.
        /// </summary>
        public FrmPr_Employee_Reduce_Tax_EditList()
        {
            InitializeComponent();
        }

        public FrmPr_Employee_Reduce_Tax_EditList(GARRERIAMain ftsmain)
            : base(ftsmain)
        {
            InitializeComponent();
            // The footer is shown when "ShowTotal" is anything but 0, for example 1 or -1.
            this.ShowTextFooter = GARRERIAMain.ConfigManager.GetInteger("FrmDataEdit", "ShowTotal") != 0;
            ConfigGrid();
            LoadLayout();
        }
        /// <summary>
        /// The caller reads this after the dialog returns OK; any value set before showing the form
        /// is replaced in CloseForm.
        /// </summary>
        public DataTable TBLWORKING_DAYS
        {
            set
            {
                _tblworking_days = value;
            }
            get
            {
                return _tblworking_days;
            }
        }

        public override void BindGrid()
        {
            // The grid must be built from the data object's dataset before any column is
            // configured; BindData at the end applies the setup.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetTextColumn(
                DataObject.GetFieldInfo("NOTE"),
                GARRERIAMain.ConfigManager.GetInteger("FrmDataEdit", "NOTE_LOCK") != 0, 
                GARRERIAMain.ConfigManager.GetInteger("FrmDataEdit", "NOTE_VISIBLE") != 0
                );

            // The date column takes no config flags; its two format arguments are passed empty.
            grid.SetDateColumn(
                DataObject.GetFieldInfo("REDUCE_TAX_DATE"),
                "",
                ""
                );

            // EMPLOYEE_ID reads only a lock flag, with no visibility flag, and is set up as a
            // lookup column handled by GridTextBoxLookup.
            grid.SetLookupTextColumn(
                        DataObject.GetFieldInfo("EMPLOYEE_ID"),
                        0 != GARRERIAMain.ConfigManager.GetInteger("FrmDataEdit", "EMPLOYEE_ID_LOCK")
                        );
            grid.SetTextColumn(
                DataObject.GetFieldInfo("VALUE_SELF"),
                GARRERIAMain.ConfigManager.GetInteger("FrmDataEdit", "VALUE_SELF_LOCK") != 0,
                GARRERIAMain.ConfigManager.GetInteger("FrmDataEdit", "VALUE_SELF_VISIBLE") != 0
                );
            grid.SetTextColumn(
                DataObject.GetFieldInfo("VALUE_RELATION"),
                GARRERIAMain.ConfigManager.GetInteger("FrmDataEdit", "VALUE_RELATION_LOCK") != 0,
                GARRERIAMain.ConfigManager.GetInteger("FrmDataEdit", "VALUE_RELATION_VISIBLE") != 0
                );

            grid.SetTextColumn(
              DataObject.GetFieldInfo("VALUE_DEPENDENT"),
              GARRERIAMain.ConfigManager.GetInteger("FrmDataEdit", "VALUE_DEPENDENT_LOCK") != 0,
              GARRERIAMain.ConfigManager.GetInteger("FrmDataEdit", "VALUE_DEPENDENT_VISIBLE") != 0
              );

            grid.SetTextColumn(
             DataObject.GetFieldInfo("VALUE_UNINSURED"),
             GARRERIAMain.ConfigManager.GetInteger("FrmDataEdit", "VALUE_UNINSURED_LOCK") != 0,
             GARRERIAMain.ConfigManager.GetInteger("FrmDataEdit", "VALUE_UNINSURED_VISIBLE") != 0
             );

            grid.SetTextColumn(
             DataObject.GetFieldInfo("VALUE_PENSION_INSURANCE"),
             GARRERIAMain.ConfigManager.GetInteger("FrmDataEdit", "VALUE_PENSION_INSURANCE_LOCK") != 0,
             GARRERIAMain.ConfigManager.GetInteger("FrmDataEdit", "VALUE_PENSION_INSURANCE_VISIBLE") != 0
             );

            grid.SetTextColumn(
              DataObject.GetFieldInfo("REDUCE_TAX_TYPE_ID"),
              GARRERIAMain.ConfigManager.GetInteger("FrmDataEdit", "REDUCE_TAX_TYPE_ID_LOCK") != 0,
              GARRERIAMain.ConfigManager.GetInteger("FrmDataEdit", "REDUCE_TAX_TYPE_ID_VISIBLE") != 0
              );

            grid.SetTextColumn(
              DataObject.GetFieldInfo("REDUCE_TAX_CATEGORY_ID"),
              GARRERIAMain.ConfigManager.GetInteger("FrmDataEdit", "REDUCE_TAX_CATEGORY_ID_LOCK") != 0,
              GARRERIAMain.ConfigManager.GetInteger("FrmDataEdit", "REDUCE_TAX_CATEGORY_ID_VISIBLE") != 0
              );

            grid.SetTextColumn(
             DataObject.GetFieldInfo("CURRENCY_ID"),
             GARRERIAMain.ConfigManager.GetInteger("FrmDataEdit", "CURRENCY_ID_LOCK") != 0,
             GARRERIAMain.ConfigManager.GetInteger("FrmDataEdit", "CURRENCY_ID_VISIBLE") != 0
             );

            // Unlike the text columns, this passes the raw config integer rather than a boolean
            // comparison.
            grid.SetNumberColumn(
                DataObject.GetFieldInfo("VALUE_MONTH_WORK"),
                GARRERIAMain.ConfigManager.GetInteger("FrmDataEdit", "VALUE_MONTH_WORK_LOCK")
                );

            grid.SetTextColumn(
                DataObject.GetFieldInfo("APPROVED"),
                GARRERIAMain.ConfigManager.GetInteger("FrmDataEdit", "APPROVED_LOCK") != 0,
                GARRERIAMain.ConfigManager.GetInteger("FrmDataEdit", "APPROVED_VISIBLE") != 0
                );

            grid.SetTextColumn(
                 DataObject.GetFieldInfo("APPROVED_EMPLOYEE_ID"),
                 GARRERIAMain.ConfigManager.GetInteger("FrmDataEdit", "APPROVED_EMPLOYEE_ID_LOCK") != 0,
                 GARRERIAMain.ConfigManager.GetInteger("FrmDataEdit", "APPROVED_EMPLOYEE_ID_VISIBLE") != 0
                 );

            grid.BindData();
        }

        public override void LoadData()
        {
            // Each call replaces the data object, so any previously loaded rows are dropped.
            DataObject = new Pr_Employee_Reduce_Tax(GARRERIAMain);
            obj = (Pr_Employee_Reduce_Tax)DataObject;
        }

        public override void GridTextBoxLookup(GARRERIADataGrid gr, TextEdit textbox, int nrow, GridColumn ncol)
        {
            try
            {
                // The field name is upper-cased first, so "employee_id" also matches; every other
                // column does nothing here. The two arrays list the employee fields passed to
                // ProcessLookupColumn.
                if (Equals(ncol.FieldName.ToUpper(), "EMPLOYEE_ID"))
                    ProcessLookupColumn(gr, textbox, "TBLEMPLOYEE", "GETEMPLOYEE", nrow, ncol, new[] { "EMPLOYEE_ID", "EMPLOYEE_CODE" }, new[] { "EMPLOYEE_ID", "EMPLOYEE_CODE" });
            }
            catch (GARRERIAException exc)
            {
                // Exceptions of either type go to the exception manager and are not rethrown, so a
                // failed lookup leaves the cell as it was.
                GARRERIAMain.ExceptionManager.ProcessException(exc);
            }
            catch (Exception exc)
            {
                GARRERIAMain.ExceptionManager.ProcessException(exc);
            }
        }

        public override Type GetFrmDicList(string tablename)
        {
            // Resolves the list form for a dictionary table through GetTypeDic instead of a
            // mapping kept in this form.
            return GetTypeDic.GetTypeList(tablename); 
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeDic.GetTypeEditDetail(tablename);
        }

        public override void CloseForm()
        {
            // Copies the table before the dialog result is set, so TBLWORKING_DAYS already holds
            // the edited rows when the caller resumes.
            _tblworking_days = obj.DataTable;
            DialogResult = DialogResult.OK;

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The top group is 50 high and the grid group starts at y=50 with a height of 400, which
        /// fills the 500-high client area; the split inside it is 4 pixels smaller in each
        /// direction.
        /// </summary>
        private void InitializeComponent()
        {
            ((ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((ISupportInitialize)(this.groupBox)).BeginInit();
            ((ISupportInitialize)(this.groupTop)).BeginInit();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Location = new Point(0, 50);
            this.groupGrid.Size = new Size(800, 400);
            // 
            // groupBox
            // 
            this.groupBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            // 
            // split
            // 
            this.split.Size = new Size(796, 396);
            // 
            // groupTop
            // 
            this.groupTop.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupTop.Size = new Size(800, 50);
            // 
            // FrmPr_Employee_Reduce_Tax_EditList
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(800, 500);
            this.Name = "FrmPr_Employee_Reduce_Tax_EditList";
            this.Text = "FrmPr_Employee_Reduce_Tax_EditList";
            ((ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((ISupportInitialize)(this.groupBox)).EndInit();
            ((ISupportInitialize)(this.groupTop)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
