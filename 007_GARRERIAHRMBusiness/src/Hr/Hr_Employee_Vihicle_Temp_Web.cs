/*
 * Holds one employee's records from the Hr_Employee_Vihicle_Temp_Web table, each with a GUID key,
 * description, reason, from/to times and approver. Constructors either load by employee ID through
 * LoadData, load by a key through the inherited LoadDataByFrkey, or build only the schema.
 * LoadFields declares the columns, and LoadData refreshes the matching table inside the shared
 * DataSet.
 */
using System; 
using System.Collections.Generic; 
using System.Data; 
using System.Data.Common; 
using System.Windows.Forms; 
using GARRERIA.Base.Classes; 
using GARRERIA.Base.Systems; 
using GARRERIA.ShareBusiness;

namespace GARRERIA.HRMBusiness.HR 
{ 
    public class Hr_Employee_Vihicle_Temp_Web : ObjectBase
    {
       /// <summary>
       /// Employee value sent to the SQL lookup; only the employee_id constructors set it, so it
       /// must be assigned before LoadData runs.
       /// </summary>
       public string pEmployee_ID = string.Empty;
        

        public Hr_Employee_Vihicle_Temp_Web(GARRERIAMain ftsmain, DataSet ds, bool nodanhmuc, string employee_id)
            : base(ftsmain, ds, nodanhmuc, "Hr_Employee_Vihicle_Temp_Web")
        {
			this.pEmployee_ID = employee_id;
		
            LoadFields();
            LoadData();
        }
        public Hr_Employee_Vihicle_Temp_Web(GARRERIAMain ftsmain, DataSet ds, bool nodanhmuc, object pr_key)
            : base(ftsmain, ds, nodanhmuc, "Hr_Employee_Vihicle_Temp_Web")
        {

			
            LoadFields();
            // The key goes through its string form, so it must be a Guid or a GUID-formatted
            // string, or the Guid constructor throws FormatException.
            LoadDataByFrkey(new Guid(pr_key.ToString()));
        }

        public Hr_Employee_Vihicle_Temp_Web(GARRERIAMain ftsmain, string employee_id)
            : base(ftsmain, "Hr_Employee_Vihicle_Temp_Web")
        {
           this.pEmployee_ID = employee_id;
		
            LoadFields();
            LoadData();
        }
         
        public Hr_Employee_Vihicle_Temp_Web(GARRERIAMain ftsmain, bool isemty)
            : base(ftsmain, "Hr_Employee_Vihicle_Temp_Web")
        {
        	// When true, the query is skipped and only the schema is built; when false, LoadData
        	// runs with pEmployee_ID still empty because this constructor never sets it.
        	if (!isemty)
            {
                LoadData();
            }
            LoadFields();
        }
      
       

        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();

			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Hr_Employee_Vihicle_Temp_Web_PrKey", DbType.Guid, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee_ID", DbType.Guid, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Description", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Reason_ID", DbType.Guid, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FromTime", DbType.DateTime, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ToTime", DbType.DateTime, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ApprovedBy", DbType.Guid, true));
			   
        }      
       public override void LoadData()
        {
            string syn = SqlStoreManager.GetSqlString("Hr_Employee_Vihicle_Temp_Web_GetByEmpID", pEmployee_ID, "dbo");
            DbCommand dm = GARRERIAMain.DbMain.GetSqlStringCommand(syn);
            // Existing rows are cleared first, so a reload replaces the table's contents instead
            // of appending to them.
            if(DataSet.Tables[TableName] != null) 
                DataSet.Tables[TableName].Clear();
            GARRERIAMain.DbMain.LoadDataSet(dm, DataSet, TableName);
            // DataTable is re-pointed after the fill, which may have created the table.
            DataTable = DataSet.Tables[TableName];
        }
       

      
    }

}
