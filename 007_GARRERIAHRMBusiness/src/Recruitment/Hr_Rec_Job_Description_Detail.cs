/*
 * Business object for job description detail rows that queries its table directly with SQL and
 * loads the result into the DataSet under TableName. Set the public FR_KEY field before LoadData
 * to narrow the load to one key; an empty key loads every row. LoadEmptyData fetches only the
 * column layout and then adds the position lookup through LoadOtherDm. RefreshDm does nothing.
 */
using System; 
using System.Data;
using System.Data.SqlClient;
using GARRERIA.Base.Classes;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using GARRERIA.Tools;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
namespace GARRERIA.HRMBusiness.Recruitment
{
    public partial class Hr_Rec_Job_Description_Detail:ObjectBase
    {
        /// <summary>
        /// Filter for LoadData, where an empty string means no filter; constructors that load run
        /// before a caller can set it, so a filtered load needs a later LoadData call.
        /// </summary>
        public string FR_KEY = string.Empty;

        /// <summary>
        /// FR_KEY is still empty here, so this LoadData reads every row of the table.
        /// </summary>
        public Hr_Rec_Job_Description_Detail(GARRERIAMain ftsmain)
            :base(ftsmain, MaHr.TableEmptyHr_Rec_Job_Description_Detail)
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// Passing isempty as true skips the database read and leaves the object with no loaded
        /// rows.
        /// </summary>
        public Hr_Rec_Job_Description_Detail(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, MaHr.TableEmptyHr_Rec_Job_Description_Detail)
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }
        /// <summary>
        /// Takes its rows from ds as given and runs no query.
        /// </summary>
        public Hr_Rec_Job_Description_Detail(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, MaHr.TableEmptyHr_Rec_Job_Description_Detail, COMM.Table_IF_EXIST == 1)
        {
            
            LoadFields();
        }

      
        /// <summary>
        /// FR_KEY is the only field passed true as the last argument; ExcludedFieldList is reset to
        /// an empty string after the list is built.
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strFR_KEY, DbType.String,true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strDM_LEVEL, DbType.String,false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strDM_FR_KEY, DbType.String,false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strTYPE_CODE, DbType.String,false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strSTATUS, DbType.String,false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strCRE_BY, DbType.String,false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, strCRE_DATE, DbType.DateTime,false));
            ExcludedFieldList = "";
        }

        public override void LoadData()
        {
            // WHERE 1=1 lets the optional filter be appended with " AND"; for example, FR_KEY "A1"
            // gives "WHERE 1=1 AND FR_KEY=@FR_KEY" with @FR_KEY bound to "A1".
            string sCmd = @"SELECT *
                            FROM Hr_Rec_Job_Description_Detail
                            WHERE 1=1";
            if (!string.IsNullOrEmpty(FR_KEY))
            {
                sCmd = string.Concat(sCmd, " AND FR_KEY=@FR_KEY");
            }
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sCmd);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, strFR_KEY, DbType.String, FR_KEY);
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, TableName);
            // Points the DataTable property at the freshly filled table so later base operations
            // see the loaded rows.
            DataTable = this.DataSet.Tables[TableName];
        }

        public override void LoadDataByFrkey(object fr_key)
        {
            base.LoadDataByFrkey(fr_key);
        }

        public override void LoadDataByID(object idvalue)
        {
            base.LoadDataByID(idvalue);
        }

       
        public override void LoadEmptyData()
        {
            // WHERE 1=2 matches no row, so only the schema comes back and new rows get correctly
            // typed columns.
            string sCmd = @"SELECT *
                            FROM Hr_Rec_Job_Description_Detail
                            WHERE 1=2";
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sCmd);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, strFR_KEY, DbType.String, FR_KEY);
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, TableName);
            DataTable = this.DataSet.Tables[TableName];
            // Only this empty load pulls in the lookup; LoadData in this class does not call
            // LoadOtherDm.
            LoadOtherDm();
        }

        public override void LoadOtherDm()
        {
            // The position view is added only when its index is below COMM.Table_IF_EXIST, so an
            // existing copy in the DataSet is kept.
            if (this.DataSet.Tables.IndexOf(MaPS.DmpViewMyPosition) < COMM.Table_IF_EXIST)
            {
                DataTable dt = this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, MaPS.DmpViewMyPosition, strROUTE_TYPE, MaHr.TablePr_Hr_Route_Type_Cols);
            }
            
        }

        /// <summary>
        /// Deliberately empty, so refreshing adds or reloads no lookup tables for this object.
        /// </summary>
        public override void RefreshDm()
        {
            
        }
        public override void SetRole()
        {
            this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_REC_JOB_DESCRIPTION_DETAIL;
        }
    }

}
