/*
 * Builds SQL text for an overtime plan from resource-held fragments and loads the rows into this
 * object's DataSet. The To and Cc helpers fill a resource template with a closing fragment chosen
 * by platform plus the two fields c727a8c4568e65945ee8da0d192fbae88 and
 * cf0aea9af25a156ac9043e198853417d4. Get_sqlInfoMailNextStep wraps a filter, by default the Cc
 * text, in a select and join. LoadEmptyData and LoadDataByID both run that query through
 * DbMain.LoadDataSet under TableName, then reassign DataTable and call LoadOtherDm.
 */
using GARRERIA.Base.Classes;
using GARRERIA.ShareBusiness.HR;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Data;
using System.Data.Common;
using System.Linq;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Plan_OverTime_New : ObjectBase
    {
        /// <summary>
        /// Puts the platform-chosen fragment in slot {0} and the two fields in slots {1} and {2} of
        /// the template; Get_Email_Info_Cc has the same shape with different resources.
        /// </summary>
        private string Get_Email_Info_To()
        {
            string stClosePara = string.Empty;
            // Web and desktop builds get different closing fragments, so the same template yields
            // different SQL on each platform.
            if (GARRERIAMain.IsWeb)
            {
                stClosePara = GARRERIAMain.GetResource(2092669);
            }
            else
            {
                stClosePara = GARRERIAMain.GetResource(2093705);
            }
            return string.Format(GARRERIAMain.GetResource(2094101), stClosePara, c727a8c4568e65945ee8da0d192fbae88, cf0aea9af25a156ac9043e198853417d4);
        }
        /// <summary>
        /// Its result is the default filter of Get_sqlInfoMailNextStep and the base filter of
        /// LoadEmptyData.
        /// </summary>
        private string Get_Email_Info_Cc()
        {
            string stClosePara = string.Empty;
            if (GARRERIAMain.IsWeb)
            {
                stClosePara = GARRERIAMain.GetResource(2097533);
            }
            else
            {
                stClosePara = GARRERIAMain.GetResource(2098779);
            }
            return string.Format(GARRERIAMain.GetResource(2099145), stClosePara, c727a8c4568e65945ee8da0d192fbae88, cf0aea9af25a156ac9043e198853417d4);
        }

        /// <summary>
        /// Concatenates the select fragment, the filter, a join fragment and a tail into one query
        /// string.
        /// </summary>
        private string Get_sqlInfoMailNextStep(string stWhere = "")
        {
            try
            {
                int ovType = Convert.ToInt32(GARRERIAMain.SystemVars.GetSystemVar(GARRERIAMain.GetResource(213506)));
            }
            catch (Exception)
            {
            }
            string stLeftJoinScript = string.Empty;
            if (GARRERIAMain.IsWeb)
            {
                // On web the join comes from Job_Tran_FrKey_Step.LeftJoinScript wrapped in a
                // resource template; desktop uses one fixed fragment.
                stLeftJoinScript = string.Format(GARRERIAMain.GetResource(1670081), GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_New.Job_Tran_FrKey_Step.LeftJoinScript(GARRERIAMain.GetResource(2104459), string.Empty), GARRERIAMain.GetResource(2104472));
            }
            else
            {
                stLeftJoinScript = GARRERIAMain.GetResource(2105438);
            }
            // An empty argument falls back to the Cc text, so LoadDataByID, which passes "", still
            // gets a filtered query.
            if (string.IsNullOrEmpty(stWhere))
            {
                stWhere = Get_Email_Info_Cc();
            }
            // string.Concat treats null slots as empty, so slot 0 and slots 6 to 10 add nothing.
            string[] lsBD = new string[11];
            lsBD[1] = GARRERIAMain.GetResource(299171);
            lsBD[2] = stWhere;
            lsBD[3] = GARRERIAMain.GetResource(2105688);
            lsBD[4] = stLeftJoinScript;
            lsBD[5] = GARRERIAMain.GetResource(2107326);
            return string.Concat(lsBD);
        }
        /// <summary>
        /// Returns an empty string when Step_Employee_Id is null or empty, so a caller can append
        /// the result without checking.
        /// </summary>
        private string Get_sqlInfoNextStep(string stWhere = "STEP_1")
        {
            if (!string.IsNullOrEmpty(Step_Employee_Id))
            {
                return string.Format(GARRERIAMain.GetResource(227519), GARRERIAMain.ConvertNumberToStringDB(GARRERIAMain.GetResource(84612)), GARRERIAMain.GetResource(5021));
            }
            return string.Empty;
        }

        /// <summary>
        /// Gives the department fragment only when ListPrKey has a value, else an empty string.
        /// </summary>
        private string Get_sqlInfoDepartment()
        {
            if (!string.IsNullOrEmpty(ListPrKey))
            {
                return GARRERIAMain.GetResource(2109090);
            }
            else
            {
                return string.Empty;
            }
        }
        /// <summary>
        /// Gives its fragment only when Status has a value, else an empty string.
        /// </summary>
        private string Get_sqlInfoDepartmentType()
        {
            if (!string.IsNullOrEmpty(Status))
            {
                return GARRERIAMain.GetResource(411834);
            }
            return string.Empty;
        }

        private string Get_sqlInfoAccept(string stWhere = "ACCEPT_NOW")
        {
            if (!string.IsNullOrEmpty(Step_Employee_Id))
            {
                // Empty and null entries add nothing to the concatenation, so the result is
                // resource 37289, then stWhere, then three more fragments.
                string[] lsBD = new string[13]
                {
                string.Empty,
                GARRERIAMain.GetResource(37289),
                string.Empty,
                stWhere,
                string.Empty,
                GARRERIAMain.GetResource(418961),
                GARRERIAMain.ConvertNumberToStringDB(GARRERIAMain.GetResource(411724)),
                GARRERIAMain.GetResource(5021),
                string.Empty,
                null,
                null,
                null,
                null
                };
                return string.Concat(lsBD);
            }
            return string.Empty;
        }

        private string Get_sqlInfoAccept_Final(string stWhere = "ACCEPT_NOW")
        {
            if (!string.IsNullOrEmpty(Step_Employee_Id))
            {
                // Formats resource 37289 as a template with stWhere and a closing fragment.
                return string.Format(GARRERIAMain.GetResource(37289), stWhere, GARRERIAMain.GetResource(418992));
            }
            return string.Empty;
        }

        public override void LoadEmptyData()
        {
            // Extends the Cc filter with one more fragment before it goes inside the mail query.
            string stWhere = Get_Email_Info_Cc() + GARRERIAMain.GetResource(2109240);
            string stSql = string.Format(GARRERIAMain.GetResource(5021), Get_sqlInfoMailNextStep(stWhere), GARRERIAMain.GetResource(273413));
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(stSql);
            // Clears the old table so the fill holds only this load's rows.
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // When Customer equals 257 the key has two columns, otherwise four; setting PrimaryKey
            // throws if the loaded rows already repeat a key.
            if ((int)GARRERIAMain.Customer == 257)
            {
                DataTable loadedTable = DataTable;
                DataColumn[] primaryKey = new DataColumn[2]
                {
                DataTable.Columns[GARRERIAMain.GetResource(36984)],
                DataTable.Columns[GARRERIAMain.GetResource(2038966)]
                };
                loadedTable.PrimaryKey = primaryKey;
            }
            else
            {
                DataTable loadedTable = DataTable;
                DataColumn[] primaryKey = new DataColumn[4]
                {
                DataTable.Columns[GARRERIAMain.GetResource(36984)],
                DataTable.Columns[GARRERIAMain.GetResource(2038966)],
                DataTable.Columns[GARRERIAMain.GetResource(2038949)],
                DataTable.Columns[GARRERIAMain.GetResource(2089738)]
                };
                loadedTable.PrimaryKey = primaryKey;
            }
            LoadOtherDm();
            // Each empty load replaces the held Sys_SendMail with a new one.
            cb95559af9d7067a0492dbe701b073801 = new Sys_SendMail(GARRERIAMain);
        }

        public override void LoadDataByID(object idvalue)
        {
            // The query is the wrapper, the mail query with its default Cc filter, then a
            // condition on IdField written with a parameter name from ConvertNumberToStringDB.
            string[] lsBD = new string[6]
            {
            GARRERIAMain.GetResource(5021),
            Get_sqlInfoMailNextStep(""),
            GARRERIAMain.GetResource(2109275),
            IdField,
            GARRERIAMain.GetResource(105576),
            GARRERIAMain.ConvertNumberToStringDB(IdField)
            };
            string stSql = string.Concat(lsBD);
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(stSql);
            // The id is bound as a typed parameter, not spliced into the SQL text.
            GARRERIAMain.DbMain.AddInParameter(dbCommand, IdField, IdFieldType, idvalue);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // Unlike LoadEmptyData, this sets no primary key and creates no mail sender.
            LoadOtherDm();
        }
    }
}
