/*
 * Loads and describes rows of the recruitment expense table for the framework's ObjectBase data
 * layer. A constructor fills DataSet through LoadData unless asked for an empty object, then
 * LoadFields registers the column metadata. Each LoadData variant fills the same named table and
 * rebinds DataTable to it. LoadOtherDm adds the expense type and CA lookup tables to the shared
 * DataSet only when they are not already there.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System;

namespace GARRERIA.HRMBusiness.Recruitment
{
   public class Hr_Recruitment_Expense : ObjectBase
   {

      /// <summary>
      /// Filters LoadData when non-empty. It is still empty while a constructor runs, so
      /// construction loads every row, and callers set it and call LoadData again to narrow the
      /// result.
      /// </summary>
      public string Fr_Key = string.Empty;



      public Hr_Recruitment_Expense(GARRERIAMain ftsmain)
         : base(ftsmain, "tb_HR_Recruitment_Expense")
      {
         this.LoadData();
         this.LoadFields();
      }

      /// <summary>
      /// With isempty true no rows are read, yet field metadata is still registered.
      /// </summary>
      public Hr_Recruitment_Expense(GARRERIAMain ftsmain, bool isempty)
         : base(ftsmain, "tb_HR_Recruitment_Expense")
      {
         if (!isempty)
         {
            this.LoadData();
         }
         this.LoadFields();
      }

      public override void LoadFields()
      {
         this.FieldCollection = new System.Collections.Generic.List<FieldInfo>();
         // The last argument evaluates to true only for FR_KEY; every other column passes false.
         this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FR_AUTO", System.Data.DbType.Boolean, false == true));
         this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FR_KEY", System.Data.DbType.Guid, true != false));
         this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Rec_Job_Id", System.Data.DbType.Guid, false != false));
         this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Exp_Type_Id", System.Data.DbType.Int32, false != false));
         this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Budget", System.Data.DbType.Decimal, false != false));
         this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CA_ID", System.Data.DbType.String, false != false));
         this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Job_ID", System.Data.DbType.String, false != false));
      }
      public override void LoadOtherDm()
      {
         // Each lookup is loaded once per DataSet, and an existing table of that name is reused.
         if (DataSet.Tables.IndexOf("tb_HR_Expense_Type") < 0)
         {
            string filterValue = "";
            try
            {
               // If reading the system variable throws, the error is dropped and filterValue stays
               // empty, which falls through to loading every type.
               filterValue = Convert.ToString(GARRERIAMain.SystemVars.GetSystemVar("HR_EXPENSE_TYPE_LIST"));
            }
            catch
            {
            }
            string condition = "";
            if (!string.IsNullOrEmpty(filterValue))
            {
               // The variable's text is placed directly inside IN (...), so a value of 1,2,5
               // yields ID IN (1,2,5). An empty value gives 1=1, meaning no filter.
               condition = "ID IN (" + filterValue + ")";
            }
            else
            {
               condition = "1=1";
            }
            System.Data.DataTable expenseTypeTable = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "tb_HR_Expense_Type", "ID", "FR_KEY", condition);
         }
         if (DataSet.Tables.IndexOf("tb_CA") < 0)
         {
            System.Data.DataTable caTable = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "tb_CA", "ID", "FR_KEY");
         }
      }
      public override void LoadData()
      {
         string sqlComm = "SELECT * FROM [tb_HR_Recruitment_Expense]";
         if (Fr_Key != string.Empty)
         {
            // Without a key the WHERE is left off and the whole table is loaded.
            sqlComm += " WHERE FR_KEY=@FR_KEY";
         }

         System.Data.Common.DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlComm);
         GARRERIAMain.DbMain.AddInParameter(dbCommand, "FR_KEY", System.Data.DbType.String, Fr_Key);
         GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
         DataTable = DataSet.Tables[(TableName)];
      }
      public override void LoadDataByFrkey(object fr_key)
      {
         string sqlComm = "SELECT * FROM [tb_HR_Recruitment_Expense] WHERE FR_KEY=" + (GARRERIAMain.DbMain.BuildParameterName("FR_KEY"));
         System.Data.Common.DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlComm);
         // fr_key must be non-null and its text must be a GUID, or ToString or Guid.Parse throws
         // before any query runs.
         GARRERIAMain.DbMain.AddInParameter(dbCommand, "FR_KEY", System.Data.DbType.Guid, System.Guid.Parse(fr_key.ToString()));
         GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
         DataTable = DataSet.Tables[(TableName)];
      }
      public override void LoadDataByIDList(string lisIdKey)
      {
         // The text PopulateString returns for lisIdKey forms the entire WHERE condition, and no
         // parameters are bound.
         string sqlComm = "SELECT * FROM [tb_HR_Recruitment_Expense] WHERE " + GARRERIA.Base.Utilities.Functions.PopulateString(lisIdKey) + "";
         System.Data.Common.DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlComm);
         GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
         DataTable = DataSet.Tables[(TableName)];
      }
   }

}
