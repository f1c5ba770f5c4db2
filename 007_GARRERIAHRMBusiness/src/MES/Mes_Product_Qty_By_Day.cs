/*
 * Declares the column layout of a per-day production quantity table and loads its rows into the
 * shared DataSet, along with production-process and production-calendar lookup tables. LoadFields
 * registers each column with its database type and leaves Product_Qty out through
 * ExcludedFieldList. LoadData builds its select from Condittion and Pr_Org_Id. LoadEmptyData loads
 * the columns with no rows and then the lookups, so a blank table and its lookups can be used
 * together.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.MES
{
    public class Mes_Product_Qty_By_Day : ObjectBase
    {
        public DateTime dayStart;
        public DateTime dayEnd;
        public DateTime filterDate;
        public string Pr_Org_Id;

        /// <summary>
        /// Set once, when the type is first initialized, from the month at that moment: January
        /// gives 31, February 28, March 31, April 30, and any later month gives month minus one, so
        /// June gives 5.
        /// </summary>
        private static int day = DateTime.Now.Month == 1 ? 31 : DateTime.Now.Month == 2 ? 28 :
            DateTime.Now.Month == 3 ? 31 : DateTime.Now.Month == 4 ? 30 : (DateTime.Now.Month - 1);

        /// <summary>
        /// Like day but without the April case, so April gives 3.
        /// </summary>
        private static int month = DateTime.Now.Month == 1 ? 31 : DateTime.Now.Month == 2 ? 28 :
            DateTime.Now.Month == 3 ? 31 : (DateTime.Now.Month - 1);
        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Org_Id", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Pb_Id", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Pg_Id", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Pm_Id", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Ppm_Is_Active", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Mes_Product_QC", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Production_Qty", DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Production_Weight", DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Production_CBM", DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Fr_Key", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Product_Qty", DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Pb_Name", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Production_Date", DbType.DateTime, false));
            this.ExcludedFieldList = "Product_Qty";
        }
        public override void LoadOtherDm()
        {           
            // Loads the lookup only if the DataSet does not already hold it, so repeated calls do
            // not load it twice.
            if (this.DataSet.Tables.IndexOf("Mes_Production_Process") < 0)
            {
                // Quotes are removed from the user's organization list, and the list is placed
                // directly into the IN clause. Only FAC and WH organization types with active
                // processes are kept, in Pp_Sequence order.
                string query = string.Concat("select * from [Mes_Production_Process] where Org_Id in (",
                    this.GARRERIAMain.UserInfo.ListPrOrganizationID.Replace("'",""), ") and SP_Org_Type in('FAC', 'WH') and Pm_Is_Active=1 order by Pp_Sequence ");

                DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(query);
                this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, "Mes_Production_Process");
            }
            if (this.DataSet.Tables.IndexOf("Mes_Production_Calendar") < 0)
            {
                // The calendar is loaded through TableManager with Org_Id as both key arguments.
                DataTable dtCalendar = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Mes_Production_Calendar", "Org_Id", "Org_Id");
            }
        }
        public override void LoadData()
        {
            string query = string.Concat(@"select * from [", this.TableName, "] ");            

            // An empty Condittion adds no where clause, so every row of the table is loaded.
            if (this.Condittion != string.Empty)
            {
                // @Org_Id is bound below to the whole Condittion string as one value.
                query = string.Concat(query, " where Org_Id in(@Org_Id) ");

                // A set Pr_Org_Id narrows the result to one organization. A null or empty
                // Pr_Org_Id takes the else branch.
                if (!string.IsNullOrEmpty(this.Pr_Org_Id))
                {
                    query = string.Concat(query, " and Org_Id =@Pr_Org_Id");
                }
                else
                {                    
                    // With no Pr_Org_Id, the rows are limited to the user's organization list,
                    // quotes removed, as in the process lookup.
                    query = string.Concat(query, " and Org_Id in(", this.GARRERIAMain.UserInfo.ListPrOrganizationID.Replace("'", ""), ")");
                }
            }

            DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(query);
            // Both parameters are added even when the query text does not use them, for example
            // when Condittion is empty.
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "Org_Id", System.Data.DbType.String, this.Condittion);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "Pr_Org_Id", System.Data.DbType.String, Pr_Org_Id);

            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            // Points DataTable at the table just filled, so later code works on these rows.
            this.DataTable = this.DataSet.Tables[this.TableName];            
        }

        /// <summary>
        ///  Load Empty Data
        /// </summary>
        public override void LoadEmptyData()
        {
            // The query reads from TableNameOrig, but the result is stored under TableName. The
            // always-false 1 = 0 returns the columns with zero rows.
            string query = string.Concat(@"select * from [", this.TableNameOrig, "] where 1 = 0");
            this.GARRERIAMain.DbMain.LoadDataSet(this.GARRERIAMain.DbMain.GetSqlStringCommand(query), this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            this.LoadOtherDm();
        }
    }
}
