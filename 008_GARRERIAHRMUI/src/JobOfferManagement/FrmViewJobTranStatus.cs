/*
 * Shows a grid of the status records for one job transaction of an employee. The constructor
 * stores the transaction id, key and employee details, then runs LoadData, BindGrid, ConfigGrid
 * and LoadLayout in that order and sets a localized title. LoadData keeps a JobTran_StatusView as
 * the form's DataObject. BindGrid builds the grid columns from that object's field info and binds
 * the data. LoadLayout hides the edit-list toolbar item.
 */
using System.Data;
using System.Drawing;

using System.Windows.Forms;

using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.JobOfferManagement;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Tools;
using GARRERIA.Tools;

//Add Receuitment
using GARRERIA.HRMUI.Recruitment;

using GARRERIA.Base.Business;

using DevExpress.Utils;
using GARRERIA.Base.Forms;



namespace GARRERIA.HRMUI.JobOfferManagement
{
    public class FrmViewJobTranStatus : FrmDataList
    {
        /// <summary>
        /// Typed reference to the same JobTran_StatusView held in DataObject, assigned when
        /// LoadData creates it, so the filter properties can be set without casting each time.
        /// </summary>
        private JobTran_StatusView mobjDataObject;
        private string mEmp_Number_ID=string.Empty;
        private string mKeyEmp_ID=string.Empty;
        private string mEmp_Name=string.Empty;
        private string jobtran_id=string.Empty;

        public FrmViewJobTranStatus()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The fields are assigned before LoadData runs because LoadData copies jobtran_id and the
        /// key into the data object. The base receives the component id and whether the global
        /// develop-program flag is true.
        /// </summary>
        public FrmViewJobTranStatus(GARRERIAMain garreriaMain,string jobtranid,string employee_id,string employee_name,string pPr_key_contract)
            : base(garreriaMain, JobTran_StatusView.ComponentObjectID, (GARRERIAGlobalBase.Global_DevelopProgram == true))
        {
            jobtran_id = jobtranid;
            mKeyEmp_ID = pPr_key_contract;
            mEmp_Number_ID = employee_id;
            mEmp_Name = employee_name;
            InitializeComponent();

            LoadData();
            
            BindGrid();
            ConfigGrid();
            LoadLayout();
            // The formatted text with the employee name is passed alongside the resource key, as
            // the fallback title.
            this.Text = GARRERIAMain.ResourceManager.GetLocalizedText("IDS_VIEW_JOBTRAN_STATUS",string.Format("Trình độ ngoại ngữ của nhân viên {0}",employee_name));
        }

        #region LoadData
        public override void LoadData()
        {
            // With no data object yet, one is created and cached in mobjDataObject. JOB_TRAN_ID
            // and PR_KEY are set from the fields and the data reloaded only when an object already
            // exists.
            if (DataObject == null)
            {
                DataObject = new JobTran_StatusView(GARRERIAMain, GARRERIAGlobalBase.Global_DevelopProgram);

                mobjDataObject = (JobTran_StatusView)DataObject;
            }
            else
            {
                mobjDataObject.JOB_TRAN_ID = jobtran_id;
                mobjDataObject.PR_KEY = mKeyEmp_ID;
                mobjDataObject.LoadData();
            }
        }
        #endregion

        #region BindGrid
        public override void BindGrid()
        {
            // The grid is built from the data object's DataSet and DataTable, then each column
            // type is set from its field info. BindData comes last so the data binds with these
            // column settings.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, JobTran_StatusView.ComponentObjectID);
            grid.SetDateColumn(DataObject.GetFieldInfo(JobTran_StatusView.__ISSUE_DATE));
            grid.SetTextColumn(DataObject.GetFieldInfo(JobTran_StatusView.__SKILL_TYPE), false);
            grid.SetTextColumn(DataObject.GetFieldInfo(JobTran_StatusView.__SKILL_TYPE_NAME),false);
            grid.SetTextColumn(DataObject.GetFieldInfo(JobTran_StatusView.__STATUS_BY),false);
            grid.SetTextColumn(DataObject.GetFieldInfo(JobTran_StatusView.__STATUS_NAME), false);
            grid.SetTextColumn(DataObject.GetFieldInfo(JobTran_StatusView.__REMARK), false);
            grid.SetTextColumn(DataObject.GetFieldInfo(JobTran_StatusView.__VALUE_MARK_PERCENT_SHORT_NAME), false);
            grid.SetTextColumn(DataObject.GetFieldInfo(JobTran_StatusView.__VALUE_MARK_GRADE_SHORT_NAME), false);
            grid.SetTextColumn(DataObject.GetFieldInfo(JobTran_StatusView.__VALUE_MARK_LEVEL_SHORT_NAME), false);
            grid.SetTextColumn(DataObject.GetFieldInfo(JobTran_StatusView.__VALUE_MARK_INFO_SHORT_NAME), false);

            grid.BindData();

        }
        #endregion

        #region LoadLayout
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);

            // This runs after the base layout and hides the edit-list toolbar item whatever that
            // layout set.
            toolbar.EditListVisible = DevExpress.XtraBars.BarItemVisibility.Never;
        }
        #endregion

        #region InitializeComponent
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).BeginInit();
            this.SuspendLayout();
            // 
            // palMain
            // 
            this.palMain.Size = new System.Drawing.Size(784, 411);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(780, 407);
            // 
            // palBottom
            // 
            this.palBottom.Location = new System.Drawing.Point(0, 411);
            this.palBottom.Size = new System.Drawing.Size(784, 50);
            // 
            // palRight
            // 
            this.palRight.Size = new System.Drawing.Size(2, 411);
            // 
            // splitRight
            // 
            this.splitRight.Size = new System.Drawing.Size(2, 411);
            // 
            // FrmViewJobTranStatus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(784, 461);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmViewJobTranStatus";
            this.ShowIcon = false;
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
