/*
 * Builds a KPI summary for employees in a period by running three stored procedures in sequence
 * against the caller's DataSet. The first call binds the organization, position and employee as
 * parameters and loads a Results table. The Code and Id values from Results are joined into a
 * UNION ALL text, which the second procedure receives as one quoted argument and which fills
 * TempLog. The Code values from TempLog then drive the third procedure, whose rows set the
 * KPI_IsTime flag on each TempLog row that has an Id.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Linq;
using GARRERIA.Base;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;

namespace GARRERIA.HRMBusiness.EVALUATION
{
    public partial class Hr_Employee_Kpi_Summary :   ObjectBase
    {
        /// <summary>
        /// Day_End is passed for both date arguments of the first two procedures, and Day_Start
        /// appears only in the third call. KPI_TUDONG is inserted into the last call as written,
        /// without its quotes being doubled.
        /// </summary>
        public static DataSet GetEmployeePosition(GARRERIAMain GARRERIAMain, DataSet ds, string PrOrganizationId,string PositionId, string EmployeeId, DateTime Day_Start,DateTime Day_End,string KPI_TUDONG="''")
        {
            string query = string.Empty;
            string querycon = "select ";
            string querydt = string.Empty;

            // The values for the three names wrapped by BuildParameterName are bound below as
            // AnsiString parameters rather than concatenated into the text.
            string[] v_Query = new string[]{
                 "exec [dbo].[Hr_Employee_Kpi_Summary_INSERT] " ,  
                "'" ,  
                GARRERIA.Base.Utilities.Functions.ParseDate(Day_End) ,
                "','" ,  
                 GARRERIA.Base.Utilities.Functions.ParseDate(Day_End) ,
                "','" ,  
               cc27ddc0eaf59ebb685ac2b206afc3413 ,
                "','" ,  
                GARRERIAMain.BuildParameterName("', @PrOrganizationId, '"),
                "','" ,  
               GARRERIAMain.BuildParameterName("', @PositionId, '"),
                "','" ,  
                    GARRERIAMain.BuildParameterName("', @EmployeeId, '"),
                       "'" ,  
            };
            query = String.Concat(v_Query);

            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@PrOrganizationId", DbType.AnsiString, PrOrganizationId);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@PositionId", DbType.AnsiString, PositionId);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@EmployeeId", DbType.AnsiString, EmployeeId);

            GARRERIAMain.DbMain.LoadDataSet(dbCommand, ds, "Results"); 
            if ((ds.Tables["Results"].Rows.Count > 0))
            {
                foreach (DataRow drs in ds.Tables["Results"].Rows)
                {
                    DataRow dr = drs;
                    // IndexOf gives the row's position so that UNION ALL follows every row except
                    // the last; three rows give two separators.
                    int k = ds.Tables["Results"].Rows.IndexOf(dr);
                    string[] vs_now = new string[]{
                    querydt,  
                    "', 'System', N'" ,
                    dr["Code"].ToString() ,
                    "', N'" ,
                    dr["Id"].ToString() ,
                    "')"               
                     };
                    // Each pass prepends the text built so far, so the fragments follow the
                    // table's row order.
                    querydt = String.Concat(vs_now);


                    if (k < ds.Tables["Results"].Rows.Count - 1)
                    {
                        querydt = querydt + " UNION ALL ";
                    }
                }
            }
            else
            {
                // With no Results rows, a query that returns no rows is sent instead, so the
                // second procedure still receives a SELECT.
                querydt = @"SELECT 0
FROM DUAL
WHERE 1=0";
            }
            // Every single quote in querydt is doubled so the whole text can be embedded as one
            // quoted argument.
            string[] v_Query2 = new string[]{
                "exec [dbo].[Hr_Employee_Kpi_Summary_INSERTL] " ,  
                "'" ,  
                GARRERIA.Base.Utilities.Functions.ParseDate(Day_End) ,
                "','" ,  
                 GARRERIA.Base.Utilities.Functions.ParseDate(Day_End) ,
                "','" ,  
               cc27ddc0eaf59ebb685ac2b206afc3413 ,
                "','" ,    
                querydt.Replace("'", "''") ,
                "'" ,            
            };
            query = String.Concat(v_Query2);

            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(query), ds, "TempLog");
          
            // TempLog is copied through its default view and added back under the same name,
            // replacing the loaded table with the copy whose rows are updated at the end.
            DataTable tb = ds.Tables["TempLog"].DefaultView.ToTable(false);
            ds.Tables.Remove("TempLog");
            ds.Tables.Add(tb);

            // The initial "select " is discarded here; a null Code becomes an empty entry in the
            // joined text.
            querycon = String.Join(CSAGlobal.v13821, ds.Tables["TempLog"].AsEnumerable().Select(r => r.Field<string>("Code")).ToArray());
            string[] v_Query3 = new string[]{
                "exec [dbo].[Hr_Employee_Kpi_Summary_INSERTL2] '" ,  
                (EmployeeId ?? string.Empty).Replace("'", "''") ,  
                "', '" ,  
                GARRERIA.Base.Utilities.Functions.ParseDate(Day_End) ,  
                "','" ,  
                    GARRERIA.Base.Utilities.Functions.ParseDate(Day_End),
                "','" ,  
                    GARRERIA.Base.Utilities.Functions.ParseDate(Day_End),
                "','" ,  
                    GARRERIA.Base.Utilities.Functions.ParseDate(Day_End),
                "','" ,  
                    GARRERIA.Base.Utilities.Functions.PopulateString(querycon).Replace("'", "''"),
                "','" ,  
                    GARRERIA.Base.Utilities.Functions.ParseDate(Day_Start),
                "','" ,  
                    GARRERIA.Base.Utilities.Functions.ParseDate(Day_End),
                "','" ,  
                KPI_TUDONG ,  
                "'" ,  

            };
            query = String.Concat(v_Query3);
         
            // The third result goes into a standalone table, tk, which is only used as a lookup.
            DataTable tk = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand(query), "Temp");
            DataRow[] dr_lis = ds.Tables["TempLog"].Select("Id is not null");
            for (int k = 0; k < dr_lis.Length; k++)
            {
                DataRow dr = dr_lis[k];

                // If tk has no row with KPI_IsTime = 1 for the employee, the flag becomes 0; then
                // any row with KPI_IsTime = 0 sets it to 1, so the second check wins. For example,
                // rows with 1 and with 0 give 1, only 0 gives 1, and only 1 leaves the flag
                // unchanged.
                if (tk.Select("EmployeeId = '" + (string)dr["EmployeeId"] + "' and KPI_IsTime = 1").Length == 0)
                {
                    dr["KPI_IsTime"] = 0;
                }

                if (tk.Select("EmployeeId = '" + (string)dr["EmployeeId"] + "' and KPI_IsTime = 0").Length > 0)
                {
                    dr["KPI_IsTime"] = 1;

                }
            }



            // The same DataSet instance that was passed in is returned, now holding Results and
            // the updated TempLog.
            return ds;
        }
    }
}
