/*
 * Fills the form's DataSet with the lookup tables that timekeeping records refer to. Each table is
 * added only when no table of that name is present yet, so repeated calls don't reload it. Some
 * tables come through the localized table manager, one is a copy of a shared organization table,
 * and others are read by SQL and then given a primary key. A second overload loads the "data"
 * table filtered by organization.
 */
using System;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.HR;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
   public partial class Hr_Time_Work_V4 : ObjectBase
   {
      public override void LoadOtherDm()
      {
         // When NoDanhmuc is true, nothing is loaded and the DataSet keeps whatever tables it
         // already has.
         if (!NoDanhmuc)
         {
            if (DataSet.Tables.IndexOf("Hr_Time_Work_type_v4") < 0)
            {
                DataTable tbl = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Time_Work_type_v4", "PR_ALL_DATA", "GETALL");
            }

             if (DataSet.Tables.IndexOf("work_time_status_v4") < 0)
            {
                DataTable tbl = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Work_Time_Status_V4",
                    "PR_ALL_DATA",
                    "GETALL");
            }
            if (DataSet.Tables.IndexOf("Hr_Time_Work_type_v4") < 0)
            {
                DataTable tbl = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Time_Work_type_v4",
                    "PR_ALL_DATA",
                    "GETALL");
            }
            if (DataSet.Tables.IndexOf("Hr_Organization") < 0)
            {
               // Copy is needed because a DataTable can belong to only one DataSet, so the shared
               // table itself can't be added here.
               DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
            }
            
            // Runs only when the earlier loads left no table of this name. Setting WORK_TIME_ID as
            // the primary key lets rows be found by id.
            if (DataSet.Tables.IndexOf("Hr_Time_Work_type_v4") < 0)
            {
               {
                  string sql = @"SELECT * FROM Hr_Time_Work_type_v4
                            WHERE WORK_TIME_ID = @WORK_TIME_ID";

                  System.Data.Common.DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

                  GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "Hr_Time_Work_type_v4");
                  DataTable tbl = DataSet.Tables["Hr_Time_Work_type_v4"];
                  DataColumn[] pkCols = new DataColumn[1];
                  pkCols[0] = DataSet.Tables["Hr_Time_Work_type_v4"].Columns["WORK_TIME_ID"];
                  tbl.PrimaryKey = pkCols;
               }

            }

            if (DataSet.Tables.IndexOf("work_time_status_v4") < 0)
            {
               {
                  // Only statuses with statusid 1 are loaded, and the table is keyed on ID.
                  string sql = @"select id, name from work_time_status_v4 where statusid = 1";

                  System.Data.Common.DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

                  GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "work_time_status_v4");
                  DataTable tbl = DataSet.Tables["work_time_status_v4"];
                  DataColumn[] pkCols = new DataColumn[1];
                  pkCols[0] = DataSet.Tables["work_time_status_v4"].Columns["ID"];
                  tbl.PrimaryKey = pkCols;
               }

            }
            // Bổ sung xử lý danh mục
            if (DataSet.Tables.IndexOf("Hr_Workday_Type") < 0)
            {
               DataSet.Tables.Add(Hr_Workday_Type.DM_WORKDAY_TYPE(GARRERIAMain));
            }
         }
      }

      public override void LoadOtherDm(string tablename)
      {
         // string.Equals compares ordinally here, so only the exact lowercase "data" triggers a
         // load.
         if (string.Equals(tablename, "data"))
         {
            if (DataSet.Tables.IndexOf("" + "data") < 0)
            {
               // In the Pr filter, ORGANIZATION_ID is renamed, so "ORGANIZATION_ID = 5" becomes
               // "EMPLOYEE_ORGANIZATION_ID = 5".
               DataTable tbl = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "" + "data",
                    "PR_ALL_DATA",
                    GetOrganizationFilter() + "" + GetPrOrganizationFilter().Replace(("ORGANIZATION_ID"), "EMPLOYEE_ORGANIZATION_ID") + "");
            }

         }
      }

      public override void RefreshDm()
      {

      }
   }
}
