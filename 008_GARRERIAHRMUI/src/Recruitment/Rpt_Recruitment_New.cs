/*
 * Builds the data for a recruitment report from a manager object that holds a header table and a
 * detail table. The constructor stores the manager and fills the data at once. RunReport fills it
 * again before setting parameters, so each run works on fresh copies of the manager's current
 * tables. With no manager, the table given to the base class is used instead.
 */
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.XtraEditors;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Classes;

using GARRERIA.HRMBusiness.Recruitment;

namespace GARRERIA.HRMUI.Recruitment
{
    public class Rpt_Recruitment_New : TransactionOutput
    {

        #region Fields


        private Hr_Recruitment_New_Manager mHr_Recruitment_New_Manager;

        private System.ComponentModel.IContainer components;
        private string _pr_key = string.Empty;


        #endregion

        #region Constructors
        public Rpt_Recruitment_New()
        {
            InitializeComponent();
        }


        public Rpt_Recruitment_New(GARRERIAMain garreriaMain, Hr_Recruitment_New_Manager mHr_Recruitment_New_Manager, DataTable datatable, string tablename, string filename, int numberblank, string _pr_key)
            : base(garreriaMain, mHr_Recruitment_New_Manager, datatable, tablename, filename, numberblank)
        {
            this._pr_key = _pr_key;
            // Must be set before SetDataSource runs; otherwise the field is still null and the
            // fallback branch runs.
            this.mHr_Recruitment_New_Manager = mHr_Recruitment_New_Manager;
            SetDataSource();

        }


        #endregion

        #region Methods

        #region RunReport
        /// <summary>
        /// Data is reloaded before parameters are set, so the report shows the manager's tables as
        /// they are at run time.
        /// </summary>
        public override void RunReport()
        {
          
            SetDataSource();
            SetParameter();
        }
        #endregion

        #region SetDataSource

        public override void SetDataSource()
        {

            DataSet = new DataSet();

            if (mHr_Recruitment_New_Manager != null)
            {
                // Copy gives the report its own tables, because a DataTable can belong to only one
                // DataSet and the manager's tables already belong to its set.
                DataSet.Tables.Add(mHr_Recruitment_New_Manager.DataSet.Tables[mHr_Recruitment_New_Manager.Hr_Recruitment_New.TableName].Copy());
                DataSet.Tables.Add(mHr_Recruitment_New_Manager.DataSet.Tables[mHr_Recruitment_New_Manager.Hr_Recruitment_New_Detail.TableName].Copy());
            }
            else if (DataSet != null)
            {
                // Without a manager, the table given to the constructor is added as it is.
                DataSet.Tables.Add(DataTable);
            }
            DataSource = DataSet;

            if (mHr_Recruitment_New_Manager != null)
            {
                // Binds the report to the header table; the detail table stays available in the
                // same set.
                DataMember = mHr_Recruitment_New_Manager.Hr_Recruitment_New.TableName;
            }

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
            this.components = new System.ComponentModel.Container();
        }
        #endregion

        #endregion

    }
}
