/*
 * Loads PIT detail rows and their lookup tables into the shared DataSet, creates new rows with
 * default values, reads a currency conversion rate and reports the lock state of the loaded
 * period. LoadData and LoadEmptyData fill DataTable, then both call LoadOtherDm so the lookup
 * tables exist alongside it. LoadData also creates or refreshes the Pr_Sa_Lock object held in
 * c4a841666063bdbbc31903bdc2b737e2f for the same Day_Start to Day_End window. Check_LockData reads
 * that object, so it gives a meaningful answer only after LoadData has run.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Tools;
using GARRERIA.HRMBusiness.PR;
using RestSharp.Extensions;
using DevExpress.XtraPrinting;

namespace GARRERIA.HRMBusiness.PIT
{
    public partial class Pr_Pit_Detail : ObjectBase
    {
        /// <summary>
        /// Returns 1 when foreign currency is off or no row qualifies; otherwise the rate of the
        /// newest conversion effective on or before the date. Example: rows effective on day 1 at
        /// rate 2 and day 10 at rate 3 give 3 for day 15, 2 for day 5 and 1 for any day before day
        /// 1.
        /// </summary>
        public decimal GetExchangeRate(DateTime effective_date)
        {
            decimal rate = 1;
            if (GARRERIAMain.UseForeignCurrency)
            {
                string sql = @"select FROM_CURRENCY
                                    , TO_CURRENCY
                                    , RATE
                                    , EFFECTIVE_DATE 
                                    , CONVERT(NVARCHAR(30) ,EFFECTIVE_DATE,112) + '#' + FROM_CURRENCY + '#' + TO_CURRENCY AS CURRENCY 
                                from 
                                    SYS_Conversion 
								where FROM_CURRENCY =@FROM_CURRENCY and TO_CURRENCY =@TO_CURRENCY and EFFECTIVE_DATE<=@EFFECTIVE_DATE
								order by EFFECTIVE_DATE
								";

                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                // Only rows from the main currency into the second currency qualify.
                GARRERIAMain.DbMain.AddInParameter(cmd, "FROM_CURRENCY", DbType.String, GARRERIAMain.MainCurrency);
                GARRERIAMain.DbMain.AddInParameter(cmd, "TO_CURRENCY", DbType.String, GARRERIAMain.SecondCurrency);
                GARRERIAMain.DbMain.AddInParameter(cmd, "EFFECTIVE_DATE", DbType.DateTime, effective_date);
                using (IDataReader reader = GARRERIAMain.DbMain.ExecuteReader(cmd))
                {
                    // Rows come ordered by EFFECTIVE_DATE, so the rate kept is from the latest
                    // matching row.
                    while (reader.Read())
                    {
                        rate = reader.GetDecimal(reader.GetOrdinal("RATE"));
                    }
                }

            }
            return rate;
        }

        /// <summary>
        /// Returns true when the lock table has no rows or its first row's PR_SA_LOCK_TYPE_ID is 0,
        /// and false for any other type id. It also returns false when reading fails, for example
        /// when the lock object has not been created yet.
        /// </summary>
        public bool Check_LockData()
        {
            try
            {
                bool isLockData = true;
                if (c4a841666063bdbbc31903bdc2b737e2f.DataTable.Rows.Count == 0)
                {
                    isLockData = true;
                }
                else if (Convert.ToInt16(c4a841666063bdbbc31903bdc2b737e2f.GetValue(0, "PR_SA_LOCK_TYPE_ID")) == 0)
                {
                    isLockData = true;
                }
                else
                {
                    isLockData = false;
                }
                return isLockData;
            }
            catch
            {
                return false;
            }

        }

        /// <summary>
        /// Builds a row and adds it to DataTable, so the caller receives a row already attached to
        /// the table. Unbound fields and TABLE_RESOURCE are left untouched.
        /// </summary>
        public override DataRow AddNew()
        {
            try
            {
                DataRow newRow = DataTable.NewRow();
                // Despite its name, this flag records whether the ID field was filled inside the
                // loop, so the fallback after the loop does not generate a second ID.
                bool IsSysDate = false;
                foreach (FieldInfo objField in FieldCollection)
                {
                    if (objField.FieldName != "TABLE_RESOURCE")
                    {
                        if (objField.IsBound)
                        {
                            if (objField.FieldName == this.IdField)
                            {
                                // A Guid key gets a fresh Guid; any other key type takes the next
                                // ID from TableManager for this table.
                                if ((objField.FieldType).ToString() == "System.Guid")
                                {
                                    newRow[objField.FieldName] = Guid.NewGuid();
                                }
                                else
                                {
                                    newRow[objField.FieldName] = this.GARRERIAMain.TableManager.GenerateNewId(this.TableName);
                                }
                                IsSysDate = true;
                            }
                            else if (objField.FieldName == "USER_ID")
                            {
                                newRow[objField.FieldName] = GARRERIAMain.UserInfo.UserID;
                            }
                            else if (objField.FieldName == "ACTIVED")
                            {
                                newRow[objField.FieldName] = true;
                            }
                            else if (objField.FieldName == "ORDERS")
                            {
                                // Numbers the new row one past the current highest order, so a
                                // table whose last order is 7 gets 8.
                                newRow[objField.FieldName] = this.GetLastOrder() + 1;
                            }
                            else if (!objField.AllowDbNull)
                            {
                                if ((objField.FieldType).ToString() == "System.String")
                                {
                                    newRow[objField.FieldName] = string.Empty;
                                }
                                else if ((objField.FieldType).ToString() == "System.DateTime")
                                {
                                    newRow[objField.FieldName] = GARRERIAMain.WorkingDay;
                                }
                                else
                                {
                                    newRow[objField.FieldName] = 0;
                                }
                            }
                            // Defaults registered in DefaultHashTable are applied last and replace
                            // any value set above, including a generated ID.
                            if (this.DefaultHashTable[objField.FieldName] != null)
                            {
                                newRow[objField.FieldName] = this.DefaultHashTable[objField.FieldName];
                            }
                        }
                    }
                }
                // If the ID field was not among the bound fields, a string key is still generated;
                // an empty result leaves the key unset.
                if (!IsSysDate)
                {
                    if (this.IdFieldType.ToString() == "System.String")
                    {
                        string strID = GARRERIAMain.TableManager.GenerateNewId(this.TableName);
                        if (!string.IsNullOrEmpty(strID))
                        {
                            newRow[this.IdField] = strID;
                        }
                    }
                }
                DataTable.Rows.Add(newRow);
                return newRow;
            }
            catch (GARRERIAException fe)
            {
                throw fe;
            }

        }

        public override void SetRole()
        {

        }

        /// <summary>
        /// Each lookup table is loaded only when the DataSet lacks it, so repeated loads reuse the
        /// tables already present.
        /// </summary>
        public override void LoadOtherDm()
        {
            lblthang = GARRERIAMain.MsgManager.Localize("PR_PIT_DETAIL");

            if (this.DataSet.Tables.IndexOf("SYS_V_TYPE_DATA") < 0)
            {
                DataTable dt = GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "SYS_V_TYPE_DATA", "NAME");
            }
            if (this.DataSet.Tables.IndexOf("Pit_Tax_Progressive") < 0)
            {
                DataTable dt = GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "Pit_Tax_Progressive", "NAME");
            }

            if (this.DataSet.Tables.IndexOf("Pr_Hr_Organization") < 0)
            {
                // A copy is added rather than the shared table, because a DataTable can belong to
                // only one DataSet.
                this.DataSet.Tables.Add(this.GARRERIAMain.TablePr_Hr_Organization.Copy());
            }

            if (this.DataSet.Tables.IndexOf("PR_SV_V_EMPLOYEE_ROLE_DR") < 0)
            {
                DataTable dt = GARRERIAMain.TableManager.LoadTableByCommand(this.DataSet, "PR_SV_V_EMPLOYEE_ROLE_DR", "FULL_NAME", "NAME", "ORDERS");
            }
          

            // The union fee salary type setting is kept as a string for use elsewhere in the
            // class.
            Salary_Type_Is_Union_Fee = GARRERIAMain.SystemVars.GetSystemVar("Salary_Type_Is_Union_Fee").ToString();

        }

        /// <summary>
        /// Unlike LoadOtherDm, this reloads the type, tax progressive and employee role tables on
        /// every call; the organization table is still added only when missing.
        /// </summary>
        public override void RefreshDm()
        {
            DataTable dt = GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "SYS_V_TYPE_DATA", "NAME");
            DataTable dt1 = GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "Pit_Tax_Progressive", "NAME");
        

            if (this.DataSet.Tables.IndexOf("Pr_Hr_Organization") < 0)
            {
                this.DataSet.Tables.Add(this.GARRERIAMain.TablePr_Hr_Organization.Copy());
            }


            DataTable dt3 = GARRERIAMain.TableManager.LoadTableByCommand(this.DataSet, "PR_SV_V_EMPLOYEE_ROLE_DR", "FULL_NAME", "NAME", "ORDERS");




        }

        /// <summary>
        /// The WHERE 1=0 filter returns no rows, so the table gets its column schema with no data
        /// and is ready for AddNew.
        /// </summary>
        public override void LoadEmptyData()
        {
            string sql = "SELECT * FROM " + this.TableName + " where 1=0";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // The existing rows are cleared first so the load does not mix them with the new
            // result.
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            this.LoadOtherDm();
        }

        public override void LoadData()
        {
            // Selects sort and PIT detail rows for one SORT_ID whose sort period lies wholly
            // inside the Day_Start to Day_End window. The join to Pr_Hr_Organization keeps only
            // sort rows whose organization exists.
            string sql = @"
					SELECT Pr_SORT.* ,Pit_Detail.* 
					FROM [PR_Sort] 
					JOIN Pr_Hr_Organization on Pr_Hr_Organization.Organization_Id=PR_Sort.Organization_Id
					join Pit_Detail on Pr_Sort.Employee_Id = Pit_Detail.Employee_Id
                    and Pr_SORT.Day_Start>=@Day_Start and Pr_SORT.Day_End<=@Day_End
						and Pr_SORT.SORT_ID=@SORT_ID
					";

            // mListOrganization is inserted as-is inside IN (...), so it must already be a
            // comma-separated list of organization IDs.
            if (!string.IsNullOrEmpty(this.mListOrganization))
            {
                sql += " and Pr_SORT.Organization_Id in (" + mListOrganization + ")";
            }

            if (GARRERIAMain.IsMultiOrganization)
            {
                // The filter is a whole " ORGANIZATION_ID IN (...) " condition; its column is
                // pointed at Pr_SORT.
                sql = sql + " and " + this.GetOrganizationFilter().Replace("ORGANIZATION_ID", "Pr_SORT.ORGANIZATION_ID");
            }
            // Rows are returned in the sort table's display order.
            sql += " order By Pr_SORT.ORDERS";

            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "Day_Start", DbType.DateTime, this.mDay_Start);
            GARRERIAMain.DbMain.AddInParameter(cmd, "Day_End", DbType.DateTime, this.mDay_End);
            GARRERIAMain.DbMain.AddInParameter(cmd, "SORT_ID", DbType.String, this.mTypeData);
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            // The employee ID is set as the key, so CreateData and the dependant passes can find
            // rows by it.
            this.DataTable.PrimaryKey = new DataColumn[] { this.DataTable.Columns[Tbl_HU_Employee.ID] };
            this.LoadOtherDm();
            // Both branches set the same period and the PR_SALARY lock type and then reload the
            // lock data; the first branch also creates the object, so the lock state always
            // follows the most recent period loaded.
            if (this.c4a841666063bdbbc31903bdc2b737e2f == null)
            {
                this.c4a841666063bdbbc31903bdc2b737e2f = new Pr_Sa_Lock(GARRERIAMain, mDay_Start, mDay_End);
                c4a841666063bdbbc31903bdc2b737e2f.Day_Start = mDay_Start;
                c4a841666063bdbbc31903bdc2b737e2f.Day_End = mDay_End;
                c4a841666063bdbbc31903bdc2b737e2f.Pr_SaLockType = Pr_Sa_Lock_Type.PR_SALARY;
                c4a841666063bdbbc31903bdc2b737e2f.LoadData();
            }
            else
            {
                c4a841666063bdbbc31903bdc2b737e2f.Day_Start = mDay_Start;
                c4a841666063bdbbc31903bdc2b737e2f.Day_End = mDay_End;
                c4a841666063bdbbc31903bdc2b737e2f.Pr_SaLockType = Pr_Sa_Lock_Type.PR_SALARY;
                c4a841666063bdbbc31903bdc2b737e2f.LoadData();
            }
           
        }
    }
}
