/*
 * Shows a read-only grid of a company's insurance history records, one row per employee entry,
 * with transaction, reason and company codes as drop-down columns and dates, costs, percentages
 * and report flags as typed columns. The constructors run InitializeComponent, then BindGrid and
 * ConfigGrid, then LoadLayout. The employee constructor also reloads the rows through Filter, and
 * the others call ConfigAction. LoadData creates the business object that BindGrid and Filter read
 * through DataObject, so that object must exist before either runs. The toolbar's new, edit and
 * delete buttons are hidden, so rows cannot be changed from this form.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness;
using GARRERIA.HRMBusiness.SI;

namespace GARRERIA.HRMUI.SI
{
    public class FrmHr_Insurance_Hitory_Company_List : FrmDataList
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Employee code used by Filter. While it is empty, Filter only clears the table and loads
        /// nothing.
        /// </summary>
        private string employee_id = string.Empty;
        /// <summary>
        /// Holds the condition passed to the DataSet constructor, except that "Emp_code" is stored
        /// as an empty string.
        /// </summary>
        private string parameter = string.Empty;


        public FrmHr_Insurance_Hitory_Company_List()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Opens the list for one employee. Filter runs last because it needs the grid bound and
        /// DataObject's table set up.
        /// </summary>
        public FrmHr_Insurance_Hitory_Company_List(GARRERIAMain ftsmain, string employee_id)
            : base(ftsmain, "TS320")
        {
            InitializeComponent();
            this.employee_id = employee_id;
            BindGrid();
            ConfigGrid();
            LoadLayout();
            Filter();
        }

        /// <summary>
        /// The DataSet, condition, value and empty-allowed flag go to the base form. Only the
        /// condition is kept here, in the parameter field.
        /// </summary>
        public FrmHr_Insurance_Hitory_Company_List(GARRERIAMain ftsmain, DataSet ds,
                                    string tablename, string condition, string val, bool allowempty)
            : base(ftsmain, ds, "TS320", condition, val, allowempty)
        {
            // The match is exact and case-sensitive, so "EMP_CODE" would be stored in parameter
            // unchanged.
            if (condition == "Emp_code")
            {
                parameter = string.Empty;
            }
            else
            {
                parameter = condition;
            }

            // InitializeComponent runs after the parameter field is set, but still before any grid
            // work.
            InitializeComponent();
            BindGrid();
            ConfigGrid();
            ConfigAction();
            LoadLayout();
        }


        public FrmHr_Insurance_Hitory_Company_List(GARRERIAMain ftsmain)
            : base(ftsmain, "TS320")
        {
            InitializeComponent();
            BindGrid();
            ConfigGrid();
            ConfigAction();
            LoadLayout();
        }

        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);

            // Hiding these three buttons after the base layout loads keeps the base settings from
            // showing them again.
            ToolBar.DeleteVisible = BarItemVisibility.Never;
            ToolBar.NewVisible = BarItemVisibility.Never;
            ToolBar.EditVisible = BarItemVisibility.Never;
        }
        #region Virtual Function

        public override void LoadData()
        {
            try
            {
                // In Edit mode the business object is built for the form's TableName. In any other
                // mode it is built from GARRERIAMain alone.
                if (Mode == Modes.Edit)
                {
                    DataObject = new Hr_Insurance_History_Company(GARRERIAMain, TableName);

                }
                else
                {
                    DataObject = new Hr_Insurance_History_Company(GARRERIAMain);

                }
            }
            catch (Exception e)
            {
                GARRERIAMessageBox.ShowErrorMessage(e.ToString());
            }
        }

        public override void BindGrid()
        {
            // The grid is created on the business object's DataSet and table before any column is
            // set up. BindData at the end attaches the data once all columns are configured.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);

            grid.SetTextColumn(DataObject.GetFieldInfo("EMP_CODE"), false, true);


            grid.SetTextColumn(DataObject.GetFieldInfo("EMP_COM_CODE"), false, true);

            // Transaction and reason codes are shown as multi-column combos, filled from the full
            // lists that the SI business classes return.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("EMP_COM_TRAN_CODE"), HRMBusiness.SI.Si_Tran_Type.GetAllTranTypeList(GARRERIAMain));
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("EMP_COM_REASON_CODE"), HRMBusiness.SI.Si_Reason_Type.GetReasonTypeList_All_Reason(GARRERIAMain));


            // The company combo takes its rows from the New_Emp_Status table in the same DataSet
            // and uses COM_CODE as both the value and the shown field.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("COM_CODE"), DataObject.DataSet.Tables[New_Emp_Status.TABLE_NAME], "COM_CODE", "COM_CODE", ComboComType.NameOnly, false);


            grid.SetTextColumn(DataObject.GetFieldInfo("EMP_COM_CARD_ID"), false, true);

            grid.SetDateColumn(DataObject.GetFieldInfo("EMP_COM_BIRTHDAY"), "", "");

            grid.SetDateColumn(DataObject.GetFieldInfo("EMP_COM_STDATE"), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo("EMP_COM_ENDATE"), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo("EMP_COM_DOE"), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo("EMP_COM_PSCODE"), false, true);

            grid.SetDateColumn(DataObject.GetFieldInfo("EMP_COM_EXTERMINATE_DATE"), "", "");

            grid.SetTextColumn(DataObject.GetFieldInfo("EMP_COM_TEXT"), false, false);

            grid.SetTextColumn(DataObject.GetFieldInfo("EMP_COM_THRUST"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("EMP_RATE_SEQ_DESC"), false, false);

            grid.SetDateColumn(DataObject.GetFieldInfo("EMP_COM_DATE_FROM"), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo("EMP_COM_DATE_TO"), "", "");

            grid.SetNumberColumn(DataObject.GetFieldInfo("EMP_COM_MONTH_DAY"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("EMP_COM_COST1"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("EMP_COM_PERC1"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("EMP_COM_COST2"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("EMP_COM_PERC2"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("EMP_COM_COST3"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("EMP_COM_PERC3"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("EMP_COM_COST4"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("EMP_COM_PERC4"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("EMP_COM_PERCCOST3"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("EMP_COM_PERCCOST4"));

            grid.SetCheckColumn(DataObject.GetFieldInfo("EMP_COM_SCLREPORT1"));
            grid.SetDateColumn(DataObject.GetFieldInfo("EMP_COM_SCLREPORT_DATE"), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo("EMP_COM_SCLREPORT_TEXT"), false, false);
            grid.SetCheckColumn(DataObject.GetFieldInfo("EMP_COM_SCLREPORT2"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("EMP_COM_SCLREPORT3"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("EMP_COM_SCLREPORT4"));
            grid.SetTextColumn(DataObject.GetFieldInfo("EMP_COM_PERSONNEL"), false, false);
            grid.SetNumberColumn(DataObject.GetFieldInfo("EMP_COM_PERSONNEL_COST1"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("EMP_COM_PERSONNEL_COST2"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("EMP_COM_PERSONNEL_COST3"));
            // This must remain the last call, so that every column above is set up before the data
            // is bound.
            grid.BindData();
        }

        /// <summary>
        /// Keeps the base footer behaviour unchanged.
        /// </summary>
        public override void SetTextFooter()
        {
            base.SetTextFooter();
        }
        #endregion
        #region choose List
        #endregion
        #region Even
        /// <summary>
        /// Clears the current rows, then loads the chosen employee's history records in
        /// FIELD_ORDER_BY order.
        /// </summary>
        public void Filter()
        {
            //Clear Data ใน DataTable ก่อน
            if (DataObject.DataTable != null)
            {
                // Clearing first stops rows from a previous employee mixing with the newly loaded
                // ones.
                DataObject.DataTable.Clear();
            }
            if (employee_id != string.Empty)
            {
                string sql = string.Empty;
                // The WHERE clause ends with the text that GetFieldData returns for EMP_CODE. The
                // employee id is supplied through the command parameter named EMP_CODE, so the id
                // is not written into the SQL text.
                sql = string.Concat("SELECT * FROM " + Hr_Insurance_History_Company.TABLE_NAME + " WHERE EMP_CODE = ", GARRERIAMain.GetFieldData("EMP_CODE"), " ORDER BY " + Hr_Insurance_History_Company.FIELD_ORDER_BY);
                DbCommand myCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(myCommand, "EMP_CODE", DbType.String, employee_id);
                // Rows are loaded into the business object's own DataSet under its table name, so
                // the grid bound to that table sees them.
                GARRERIAMain.DbMain.LoadDataSet(myCommand, DataObject.DataSet, DataObject.TableName);

                // The table reference is fetched again from the DataSet after loading, and the
                // summary row is then recalculated.
                DataObject.DataTable = DataObject.DataSet.Tables[DataObject.DataTable.TableName];
                grid.ViewGrid.UpdateSummary();
            }
        }
        #endregion
        #region Close
        public override void CloseForm()
        {
            // Setting DialogResult on a form shown with ShowDialog closes it and returns OK to the
            // caller.
            DialogResult = DialogResult.OK;
        }
        #endregion
        #region Virtual

        /// <summary>
        /// Looks up the edit-list form type for a table name in the HRM dictionary.
        /// </summary>
        public override Type GetFrmDicEditList(string tablename)
        {
            return HRMUI.Systems.GetTypeHRMDic.GetTypeEditList(tablename);
        }
        #endregion

        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose. The base form is
            // disposed in both cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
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
            this.toolbar.Size = new System.Drawing.Size(624, 0);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Size = new System.Drawing.Size(624, 684);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(634, 686);
            // 
            // palBottom
            // 
            this.palBottom.Size = new System.Drawing.Size(625, 28);
            // 
            // palRight
            // 
            this.palRight.Location = new System.Drawing.Point(631, 37);
            // 
            // splitRight
            // 
            this.splitRight.Location = new System.Drawing.Point(631, 37);
            // 
            // PA_Absent_Type_List
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(643, 650);
            this.Name = "PA_Absent_Type_List";
            this.Text = "PA_Absent_Type_List";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
