/*
 * Loads the rows of TBPR_Emp_Doc_Signature that match one PR_KEY into the shared DataSet,
 * optionally narrowed by ORDER. Callers set the public PR_KEY and ORDER fields before calling
 * LoadData, because the query reads them at call time. LoadEmptyData and LoadDataByID fill the
 * same named table through other commands. Each loader ends with LoadOtherDm, which adds the
 * TBPR_ORGANIZATION lookup table once and keys it by PR_KEY.
 */
using System;
using System.Collections.Generic;
using GARRERIA.HRMBusiness;
using System.Data;
using System.Data.Common;
using System.Linq;
using GARRERIA.HRMBusiness;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;


namespace GARRERIA.HRMBusiness.OfficeManagement.DirectiveDocument
{
    public class Ofm_Emp_Doc_Signature: ObjectBase
    {
        public string PR_ORGANIZATION;
        public string PR_KEY;
        public string ORDER;
        /// <summary>
        /// PR_KEY and ORDER are still null when this constructor loads. The query therefore matches
        /// PR_KEY against an empty string and adds no order filter.
        /// </summary>
        public Ofm_Emp_Doc_Signature(GARRERIAMain ftsmain) : base(ftsmain, "TBPR_Emp_Doc_Signature")
        {
            IsCheckId = true;

            LoadData();
            LoadFields();    
        }
        public Ofm_Emp_Doc_Signature(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "TBPR_Emp_Doc_Signature")
        {
            IsCheckId = true;

            if(!isempty)LoadData();
            LoadFields();
        }
        
        /// <summary>
        /// Unlike the two-argument overload, this one builds the fields before any data load.
        /// </summary>
        public Ofm_Emp_Doc_Signature(GARRERIAMain ftsmain, bool isempty,bool nodanhmuc) : base(ftsmain, "TBPR_Emp_Doc_Signature", nodanhmuc)
        {
            IsCheckId = true;
           
            LoadFields();
            if (!isempty)LoadData();
        }
        public override void LoadFields()
        {
            // The list holds eleven fields, and PR_KEY is the only one created with the flag set
            // to true.
            FieldCollection = new List<FieldInfo>();
            
                        
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", DbType.String, true));
                        
            
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_ORGANIZATION", DbType.String, false));
                        
            
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CFG_ORGANIZATION", DbType.String, false));
                        
            
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DEPT", DbType.String, false));
                        
            
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_EMP_ID", DbType.String, false));
                        
            
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FULL_NAME", DbType.String, false));
                        
            
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TITLE", DbType.String, false));
                        
            
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POSITION", DbType.String, false));
                        
            
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "APPROVED", DbType.String, false));
                        
            
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACTIVE", DbType.String, false));
            
            
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORDER", DbType.String, false));
            // ORDER stays in FieldCollection and is also named here; the assignment replaces any
            // earlier ExcludedFieldList value.
            ExcludedFieldList = "ORDER";
        }
        public override void LoadEmptyData()
        {
            // Passes the literal 'END' in the position where LoadData passes the user's
            // organization list.
            string commandText = string.Format("{0} TBPR_Emp_Doc_Signature 'END'", FrameworkParams.CommandText);
            if (DataTable != null) DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(commandText), DataSet, TableName);
            DataTable = DataSet.Tables[TableName];

            LoadOtherDm();
        }
        public override void LoadData()
        {
            // For a prefix P and organization list L, the text becomes "P TBPR_Emp_Doc_Signature
            // 'L' WHERE PR_KEY=@PR_KEY".
            string commandText = string.Format("{0} {1} '{2}'", FrameworkParams.CommandText, TableName, GARRERIAMain.UserInfo.ListOrganizationID);
            commandText = string.Format("{0} WHERE {1}=@PR_KEY", commandText, "PR_KEY");
            bool hasOrder = false;

            // The filter is added only when ORDER is neither null nor empty. For example, ORDER
            // "2" appends " AND [ORDER]=@ORDER", and the value is bound below.
            if(ORDER != null)
            {
                if (!string.Equals(ORDER, ""))
                {
                    // ORDER is a SQL reserved word, so the column name must be bracketed.
                    commandText = string.Format("{0} AND [ORDER]=@ORDER", commandText);
                    hasOrder = true;
                }
            }


            commandText = string.Format("{0}", commandText);

            if (DataTable != null) DataTable.Clear();
            DbCommand dbCmd = GARRERIAMain.DbMain.GetSqlStringCommand(commandText);
            // A null PR_KEY is sent as an empty string and so matches rows whose key is ''.
            GARRERIAMain.DbMain.AddInParameter(dbCmd, "@PR_KEY", DbType.String, PR_KEY ?? string.Empty);
            // hasOrder keeps the @ORDER parameter paired with the clause added above. Adding
            // either one without the other would leave the command text and the parameters out of
            // step.
            if (hasOrder) GARRERIAMain.DbMain.AddInParameter(dbCmd, "@ORDER", DbType.String, ORDER);
            GARRERIAMain.DbMain.LoadDataSet(dbCmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];

            LoadOtherDm();
        }
        public override void LoadDataByID(Object idvalue)
        {
            // The table, organization list, id field name and its DbType name go into the text
            // itself. The id value goes in only as a parameter.
            string[] sRS = new string[] { FrameworkParams.CommandText, TableName, GARRERIAMain.UserInfo.ListOrganizationID, IdField, IdFieldType.ToString(), GARRERIAMain.BuildParameterName(IdField), "'" };
            string commandText = string.Concat(sRS);

            if (DataTable != null) DataTable.Clear();
            DbCommand dbCmd = GARRERIAMain.DbMain.GetSqlStringCommand(commandText);
            GARRERIAMain.DbMain.AddInParameter(dbCmd, IdField, IdFieldType, idvalue);
            GARRERIAMain.DbMain.LoadDataSet(dbCmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];

            LoadOtherDm();
        }

        public override void LoadOtherDm()
        {
            // The organization table is loaded only when DataSet lacks it, so later loads reuse
            // the first copy.
            if (DataSet.Tables.IndexOf("TBPR_ORGANIZATION") < 0)
            {
                DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "TBPR_ORGANIZATION", "PR_ORGANIZATION", "BU");
                // Making PR_KEY the primary key lets organization rows be found by key, for
                // example with Rows.Find.
                DataColumn[] pk = { DataSet.Tables["TBPR_ORGANIZATION"].Columns["PR_KEY"] };
                dt.PrimaryKey = pk;
            }
        }
    }
}
