/*
 * Runs the stored procedure Proc_HrOtherIncomeTagIdCheck with the object's organization list,
 * start and end days, timekeeping type and a host flag, and fills the table named by TableName in
 * the object's DataSet. Both load methods then call LoadOtherDm, which adds a copy of the main
 * organization table the first time it is missing. SetRole picks which security function guards
 * the view, and CheckBusinessRules and RefreshDm add nothing beyond the base.
 */
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    using GARRERIA.Base.Classes;  
    using System.Data.Common;
    using System.Data;
    using GARRERIA.Base.Security;
    using GARRERIA.Base.Systems;

   public partial class Hr_Time_Work_Ot_Total_PLC : ObjectBase
   {

       public override void LoadData()
       {
           string sSql = "Proc_HrOtherIncomeTagIdCheck";  
           DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
           dbCommand.CommandType = CommandType.StoredProcedure;
           this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "@Lang", DbType.String, ListPrOrganization);
           this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "@TSTUpdate", DbType.Date, Day_Start);
           this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "@TSTApply", DbType.Date, Day_End);
           this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "@RoleName", DbType.String, TimeKeepingType);
           // Sends true only when the main object is a Raldaro.GARRERIAWeb instance, false for any
           // other host, so web and non-web callers can get different results from the same
           // procedure.
           this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "@TypeOtMax", DbType.Boolean, GARRERIAMain is Raldaro.GARRERIAWeb ? true : false); 
           // Clearing the current table first keeps rows from an earlier load from staying
           // alongside the fresh result when the same table is filled again.
           if (this.DataTable != null)
           {
               this.DataTable.Clear();
           }

           this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
           // The reference is read back from the DataSet after the fill, because the table may
           // have been created by LoadDataSet.
           this.DataTable = this.DataSet.Tables[this.TableName] ;
         
           this.LoadOtherDm();
           // Marks every loaded row, including the copied organization rows, as unchanged, so the
           // fresh data does not count as pending edits.
           this.DataSet.AcceptChanges();
       }

       public override void LoadEmptyData()
       {           
           string sSql = "Proc_HrOtherIncomeTagIdCheck";  
           DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
           dbCommand.CommandType = CommandType.StoredProcedure;
           this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "@Lang", DbType.String, ListPrOrganization);
           this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "@TSTUpdate", DbType.Date, Day_Start);
           this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "@TSTApply", DbType.Date, Day_End);
           this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "@RoleName", DbType.String, TimeKeepingType);
           this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "@TypeOtMax", DbType.Boolean, GARRERIAMain is Raldaro.GARRERIAWeb ? true : false); 
           if (this.DataTable != null)
           {
               this.DataTable.Clear();
           }

           // Unlike LoadData, this sets a four-column primary key and skips AcceptChanges;
           // duplicate key combinations in the result make setting the key throw.
           this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
           this.DataTable = this.DataSet.Tables[this.TableName]; 
           //tao khoa chinh 
           this.DataTable.PrimaryKey = new[]
                                           {
                                               DataTable.Columns["Code"],
                                               DataTable.Columns["Day"],
                                               DataTable.Columns["Time_Type_Id"],
                                               DataTable.Columns["Employee_Id"] 
                                           };
           this.LoadOtherDm();
       }
    
       public override void SetRole()
       {
           // Only one function field is set: the newer one when the new security check is on,
           // otherwise the older one.
           if (GARRERIAMain.IsCheckSecurityNew)
           {
               this.mMIRORIAFunction = MIRORIAFunctionCollection.VIEW_HR_TIME_WORK_OT_TOTAL_PLC;
               return;
           }

           this.GARRERIAFunction = GARRERIAFunctionCollection.HR_TIME_WORK_OT_MAX;
       }
    
       public override void CheckBusinessRules()
       {
           base.CheckBusinessRules();
       }
    
       public override void LoadOtherDm()
       {
           // Copy is needed because a DataTable can belong to only one DataSet, and the name check
           // means later changes to the main table are not picked up.
           if (this.DataSet.Tables.IndexOf("Pr_Organization") < 0)
           {
               this.DataSet.Tables.Add(this.GARRERIAMain.TablePr_Hr_Organization.Copy());
           }
       }
    
       public override void RefreshDm()
       {
       }
   }
}
