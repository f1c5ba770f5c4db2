/*
 * Rpt_Training_Year is a TransactionOutput report over yearly training-plan data. Each constructor
 * stores its inputs, creates a DataSet, and then calls LoadData, SetDataSource and SetParameter in
 * that order. LoadData runs an organization-and-year stored procedure when pr_key has text;
 * otherwise it runs an unfiltered command. After loading, it stores the first row's HIER_GROUP_ID
 * back into pr_key. GetPrarameterList names six header parameters, and GetParameter answers each
 * one from system variables or today's date.
 */
namespace GARRERIA.HRMBusiness.Training
{
    using System;
    using System.Collections;
    using System.Data;
    using System.Data.SqlClient;
    using GARRERIA.Base.Systems;
    using System.ComponentModel;

    public class Rpt_Training_Year : GARRERIA.Base.Forms.TransactionOutput
    {
        public System.String mOrganizationFilter = "ALL";
        
        /// <summary>
        /// Defaults to the current year when the object is created, and the parameterized
        /// constructor overwrites it. LoadData sends it only in the ORG_ID branch, as a Decimal
        /// parameter.
        /// </summary>
        public int YEAR_PLAN = System.DateTime.Now.Year;
        /// <summary>
        /// Organization filter: null, or a value whose text is empty, means no filter. After a load
        /// that returns rows, it holds the first row's HIER_GROUP_ID as a string.
        /// </summary>
        private System.Object pr_key=null;
        private System.Data.DataSet dataSet;
        System.Data.Common.DbCommand Command;
        private System.Boolean distinct;

        
        private System.ComponentModel.IContainer components = null;

        private string reportTableName = string.Empty;

        public Rpt_Training_Year()
        {
           
            InitializeComponent();
        }
        /// <summary>
        /// The DataSet is created before LoadData because LoadDataSet fills it. SetDataSource then
        /// binds that filled DataSet.
        /// </summary>
        public Rpt_Training_Year(GARRERIA.Base.Systems.GARRERIAMain garreriaMain,string filename,int numberblank, Object pr_key, int YEAR_PLAN) 
            : base(garreriaMain,null,null,"HU_Training_Year_Plan",filename,numberblank)
        {
            this.pr_key=pr_key;
            this.YEAR_PLAN = YEAR_PLAN;

           this.  dataSet = new System.Data.DataSet();
           InitializeComponent();
            LoadData(null);
            this.SetDataSource();
            this.SetParameter();
        }
        /// <summary>
        /// This overload never sets pr_key, so pr_key stays null and the constructor's LoadData
        /// call takes the unfiltered branch.
        /// </summary>
        public Rpt_Training_Year(GARRERIA.Base.Systems.GARRERIAMain garreriaMain, string filename, int numberblank,System.Boolean distinct)
            : base(garreriaMain, null, null, "HU_Training_Year_Plan", filename, numberblank)
        {
            this.distinct = distinct;
           
            this.dataSet = new System.Data.DataSet();
            
            InitializeComponent();
            LoadData(null);
            this.SetDataSource();
            this.SetParameter();
        }
        public void LoadData(System.Data.DataTable data)
        {
            string SQL = string.Empty;
            DataRow row = null;
            // These two checks send null keys and empty keys alike to the unfiltered command. For
            // example, pr_key "12" runs the ORG_ID procedure with @ORG_ID set to "12" and with
            // YEAR_PLAN.
            if (this.pr_key != null)
            {
                if (!string.IsNullOrEmpty(this.pr_key.ToString()))
                {
                    SQL = "GetData_Rpt_Training_Year_By_ORG_ID";
                    Command = GARRERIAMain.DbMain.GetStoredProcCommand(SQL);
                    GARRERIAMain.DbMain.AddInParameter(Command, "@ORG_ID", System.Data.DbType.AnsiString, this.pr_key);
                    GARRERIAMain.DbMain.AddInParameter(Command, "YEAR_PLAN", System.Data.DbType.Decimal, this.YEAR_PLAN);
                    
                    GARRERIAMain.DbMain.LoadDataSet(Command, dataSet, this.tablename);
                }
                else
                {
                    SQL = "GetData_Rpt_Training_Year_Not_Input_ORG_ID";
                    // The procedure name is passed as plain command text rather than through
                    // GetStoredProcCommand, and no parameters are added, so YEAR_PLAN has no
                    // effect on this result.
                    Command = GARRERIAMain.DbMain.GetSqlStringCommand(SQL);
                    GARRERIAMain.DbMain.LoadDataSet(Command, dataSet, this.tablename);
                }
            }
            else
            {
                SQL = "GetData_Rpt_Training_Year_Not_Input_ORG_ID";
                Command = GARRERIAMain.DbMain.GetSqlStringCommand(SQL);
                GARRERIAMain.DbMain.LoadDataSet(Command, dataSet, this.tablename);
            }
            // When there is at least one row, pr_key is replaced by the first row's HIER_GROUP_ID,
            // so a later LoadData call filters by that value. A DBNull there becomes an empty
            // string, which sends the next call to the unfiltered branch. When there are no rows,
            // pr_key keeps its old value.
            if (dataSet.Tables[this.tablename].Rows.Count > 0)
            {
                row = dataSet.Tables[this.tablename].Rows[0];
                this.pr_key = row["HIER_GROUP_ID"].ToString();
            }
            
        }
      
        
        /// <summary>
        /// The whole DataSet is bound, and DataMember picks out the table that LoadData filled,
        /// named by tablename.
        /// </summary>
        public override void SetDataSource()
        {
            this.DataSource = dataSet;
            this.DataMember = this.tablename;
        }

        protected override string GetParameter(string paraname)
        {
            if (dataSet.Tables[this.tablename].Rows.Count > 0)
            {
                DataRow row = dataSet.Tables[this.tablename].Rows[0];
            }
            // Each ORGANIZATION_ name other than ORGANIZATION_TAX returns the matching system
            // variable with surrounding spaces trimmed. A name that matches no branch falls
            // through to an empty string.
            if (UtilityCollection.Equals(paraname, "ORGANIZATION_NAME"))
            {
                return GARRERIAMain.SystemVars.GetSystemVar("ORGANIZATION_NAME").ToString().Trim();

            }
            else if (UtilityCollection.Equals(paraname, "ORGANIZATION_ADDRESS"))
            {
                return GARRERIAMain.SystemVars.GetSystemVar("ORGANIZATION_ADDRESS").ToString().Trim();

            }
            else if (UtilityCollection.Equals(paraname, "ORGANIZATION_TEL"))
            {
                return GARRERIAMain.SystemVars.GetSystemVar("ORGANIZATION_TEL").ToString().Trim();

            }
            else if (UtilityCollection.Equals(paraname, "ORGANIZATION_FAX"))
            {
                return GARRERIAMain.SystemVars.GetSystemVar("ORGANIZATION_FAX").ToString().Trim();

            }
            else if (UtilityCollection.Equals(paraname, "ORGANIZATION_EMAIL"))
            {
                return GARRERIAMain.SystemVars.GetSystemVar("ORGANIZATION_EMAIL").ToString().Trim();

            }
            else if (UtilityCollection.Equals(paraname, "ORGANIZATION_TAX"))
            {
                // This entry returns today's date as text: the localized Date word, the day, the
                // Month word, the month, the Year word and the year, each separated by a single
                // space. Day and month are not zero-padded.
                return GARRERIAMain.MsgManager.Localize(M.Language.Date) +
                              " " +
                                  DateTime.Today.Day.ToString() +
                              " " + GARRERIAMain.MsgManager.Localize(M.Language.Month) +
                              " " +
                                    DateTime.Today.Month.ToString() +
                              " " + GARRERIAMain.MsgManager.Localize(M.Language.Year) +
                              " " +
                                    DateTime.Today.Year.ToString();
            }
            return "";
        }
        /// <summary>
        /// Lists the six names in the same order that GetParameter tests them, and each one has a
        /// branch there. The index returned by Add is discarded.
        /// </summary>
        public override System.Collections.ArrayList GetPrarameterList()
        {
            System.Collections.ArrayList parameterlist = new System.Collections.ArrayList();
            int temp = parameterlist.Add("ORGANIZATION_NAME");
            temp = parameterlist.Add("ORGANIZATION_ADDRESS");
            temp = parameterlist.Add("ORGANIZATION_TEL");
            temp = parameterlist.Add("ORGANIZATION_FAX");
            temp = parameterlist.Add("ORGANIZATION_EMAIL");
            temp = parameterlist.Add("ORGANIZATION_TAX");
            return parameterlist;
        }

        /// <summary>
        /// Disposes the designer container only when called with disposing true. It then always
        /// calls the base implementation.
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

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }//end class
}//end namespace
