/*
 * Shows job description records in an editable grid backed by a Dm_Job_Description business
 * object. The GARRERIAMain constructor reads two system variables, then loads data, configures the
 * grid and restores its layout. BindGrid uses the multi-language flag to choose combo or lookup
 * editors for JobDesCode and JobRankCode, and GridTextBoxLookup serves those lookup editors by
 * field name.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraCharts;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Controls;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.Tools;
using DevExpress.XtraGrid;
using GARRERIA.HRMUI.Systems;

namespace GARRERIA.HRMUI.HR
{
    public class FrmDm_Job_Description_EditList : FrmDataEditList
    {
        public GARRERIA.HRMBusiness.HR.Dm_Job_Description mDm_Job_Description;
        private bool mHasManyLanguage = false;
        #region private Components
        private System.ComponentModel.IContainer components;
        #endregion
        private string mTable = string.Empty;

        #region Constructors
        public FrmDm_Job_Description_EditList()
        {
            InitializeComponent();
        }

        public FrmDm_Job_Description_EditList(GARRERIAMain garreriaMain)
            : base(garreriaMain)
        {
            Name = "frmDm_Job_Description_EditList.Text";
            InitializeComponent();
            // Convert.ToBoolean on the string accepts only "True" or "False" in any case and
            // throws FormatException otherwise; the flag must be set before BindGrid runs, since
            // it decides the editor type of two columns.
            mHasManyLanguage = Convert.ToBoolean(GARRERIAMain.SystemVars["HasManyLanguage"].ToString());
            mTable = GARRERIAMain.SystemVars["LanguageTable"].ToString();
            LoadData();
            ConfigGrid();
            LoadLayout();
        }
        #endregion

        #region LoadData
        public override void LoadData()
        {
            // The first call creates the business object and keeps a typed reference to it; later
            // calls reload through that reference, so DataObject and mDm_Job_Description are the
            // same object.
            if (DataObject == null)
            {
                DataObject = new Dm_Job_Description(GARRERIAMain, true);
                mDm_Job_Description = (GARRERIA.HRMBusiness.HR.Dm_Job_Description)DataObject;
            }
            else mDm_Job_Description.LoadData();
        }
        #endregion

        #region BindGrid
        public override void BindGrid()
        {
            // The grid is created over the object's table before any column is configured, and
            // BindData runs only after every column is set.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.DataTable.TableName);
            grid.SetTextColumn(DataObject.GetFieldInfo("System_Code"), false, false);
            if (mHasManyLanguage)
            {
                // The combo columns read from the Dm_Job_Description and Dm_Job_Rank tables in the
                // same DataSet, showing Discription and storing the code, so both tables must
                // already be loaded when the flag is on.
                grid.SetComboMultiColumn(DataObject.GetFieldInfo("JobDesCode"), DataObject.DataSet.Tables["Dm_Job_Description"], "Discription", "JobDesCode", ComboComType.NameOnly, true);
                grid.SetComboMultiColumn(DataObject.GetFieldInfo("JobRankCode"), DataObject.DataSet.Tables["Dm_Job_Rank"], "Discription", "JobRankCode",ComboComType.NameOnly, true);
            }
            else
            {
                // Without the flag, these become lookup text columns, and GridTextBoxLookup
                // handles their text-box lookups.
                grid.SetLookupTextColumn(DataObject.GetFieldInfo("JobDesCode"));
                grid.SetLookupTextColumn(DataObject.GetFieldInfo("JobRankCode"));
            }
            grid.SetTextColumn(DataObject.GetFieldInfo("Discription"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("JobPerRequire"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("JobPerInclusion"), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("Note"), false, false);
            grid.SetCheckColumn(DataObject.GetFieldInfo("JobDesStatus"));
            grid.SetTextColumn(DataObject.GetFieldInfo("JobDesID"), false, false);
            grid.BindData();
        }
        #endregion

        #region GetFrmDicList
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }
        #endregion

        #region GridTextBoxLookup
        public override void GridTextBoxLookup(GARRERIADataGrid sendgrid, TextEdit textbox, int nrow, GridColumn ncol)
        {
            // Any exception raised by the lookups is caught and discarded, so a failed lookup
            // leaves the cell as it was.
            try
            {
                // Upper-casing makes the match case-insensitive, so "JobDesCode" and "jobdescode"
                // both take the first branch; any other column does nothing.
                string _fieldname = ncol.FieldName.ToUpper();
                if (_fieldname == "JOBDESCODE")
                {
                    // Job description codes use the tree lookup over Dm_Job_Description keyed by
                    // System_Code and list Discription and JobDesCode; job ranks use the flat
                    // lookup on Dm_Job_Rank with no column lists.
                    ProcessLookupColumnTree(sendgrid, textbox, "Dm_Job_Description", "System_Code", nrow, ncol, new string[] { "Discription", "JobDesCode" }, new string[] { "Discription", "JobDesCode" });

                }
                else if (_fieldname == "JOBRANKCODE")
                {
                    ProcessLookupColumn(sendgrid, textbox, "Dm_Job_Rank", "System_Code", nrow, ncol, null, null);
                }
            }
            catch { }
        }
        #endregion

        #region Dispose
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
        #endregion

        #region InitializeComponent
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(800, 450);
            Text = "frmDm_Job_Description_EditList.Text";
        }
        #endregion
    }
}
