/*
 * Represents the Job_Request table for the job offer module. It loads request rows through a
 * module query with an optional filter, records how many rows came back, and describes each column
 * through the field manager. An empty variant loads the table through a separate query and then
 * attaches lookup tables for transaction status and two employee views to the same DataSet. Both
 * constructors build the field list, and only the one without a true isempty flag loads rows
 * first.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Data;

using GARRERIA.Tools;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;


using System.Data.Common;
using Functions = GARRERIA.Base.Utilities.Functions;

namespace GARRERIA.HRMBusiness.JobOfferManagement{
public class Job_Request : ObjectBase{

/// <summary>
/// Row count from the latest LoadData call; LoadEmptyData does not update it, so it keeps its
/// previous value, which is zero on a new object.
/// </summary>
public int count;

#region"Constructors"

public Job_Request (GARRERIAMain ftsmain) :base(ftsmain,ModuleTableName.Job_Request)
{
LoadData();
LoadFields();
}

/// <summary>
/// Passing true skips LoadData, leaving count at zero and no request rows loaded, while LoadFields
/// still runs.
/// </summary>
public Job_Request (GARRERIAMain ftsmain,bool isempty) :base(ftsmain,ModuleTableName.Job_Request)
{
	if(!isempty)
	{
		LoadData();
	}
LoadFields();
}

#endregion

#region"Methods"
public override void LoadFields()
{  
this.FieldCollection = new List<FieldInfo>();
this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIA.Global.Const.FieldName.SEQ_NO, System.Data.DbType.Decimal, true));
this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIA.Global.Const.FieldName.RECORD_DATE, System.Data.DbType.DateTime, true));
this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"MODIFIED_DATE",System.Data.DbType.DateTime,true));
this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"EMPLOYEE_ID_REQ",System.Data.DbType.String,true));
this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"EMPLOYEE_ID",System.Data.DbType.String,true));
this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"EMPLOYEE_ID_CONFIRM",System.Data.DbType.String,true));
this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"REQUEST_ID",System.Data.DbType.String,true));
this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"DEP_ID_REQ",System.Data.DbType.String,true));
this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"DEP_ID",System.Data.DbType.String,true));
this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"TYPE_ID",System.Data.DbType.String,true));
this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"REQ_COMMENTS",System.Data.DbType.String,true));
this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"DATE_START",System.Data.DbType.DateTime,true));
this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"DATE_END",System.Data.DbType.DateTime,true));
this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"AMOUNT",System.Data.DbType.Decimal,true));
this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"AMOUNT_REAL",System.Data.DbType.Decimal,true));
this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"RESPONSE_COMMENTS",System.Data.DbType.String,true));
this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"STATUS_ID",System.Data.DbType.String,true));
this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"FILE_SIZE",System.Data.DbType.Decimal,true));
this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"FILE_NAME",System.Data.DbType.String,true));
this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"FILE_NAME_INT",System.Data.DbType.String,true));
this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"FILE_EXTENSION",System.Data.DbType.String,true));
this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"DRIVER_RESUME",System.Data.DbType.String,true));
this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"DRIVER_URL",System.Data.DbType.String,true));
// SEQ_NO is the only name assigned to ExcludedFieldList, even though it is also registered in the
// field list above.
this.ExcludedFieldList = GARRERIA.Global.Const.FieldName.SEQ_NO;
}

/// <summary>
/// Appends " Where " and Condittion to the master query only when Condittion is longer than
/// Constants.EmptyNumber; otherwise the unfiltered master query runs.
/// </summary>
public override void LoadData()
{
string sqlcommand=ModuleQuery.Job_Request_Master();
if(this.Condittion.Length>Constants.EmptyNumber){
sqlcommand=GARRERIA.Global.Functions.JoinString(sqlcommand," Where ",this.Condittion);
}
DbCommand dbCommand=GARRERIAMain.DbMain.GetSqlStringCommand(sqlcommand);
// Existing rows are cleared before the reload so the fill does not mix in earlier results; on the
// first call DataTable is null and this step is skipped.
if(this.DataTable!=null)
	this.DataTable.Clear();
GARRERIAMain.DbMain.LoadDataSet(dbCommand,this.DataSet,this.TableName);
this.DataTable=this.DataSet.Tables[this.TableName];
// AcceptChanges marks the freshly loaded rows as Unchanged, so change tracking reflects only edits
// made after loading.
this.DataTable.AcceptChanges(); 
 count=this.DataTable.Rows.Count; 
}

/// <summary>
/// Unlike LoadData, this neither clears the table nor sets count, and it is the path that attaches
/// the lookup tables through LoadOtherDm.
/// </summary>
public override void LoadEmptyData()
{
	string sqlcommand=ModuleQuery.Job_Request_Master_Empty();
	GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sqlcommand),this.DataSet,this.TableName);
	this.DataTable=this.DataSet.Tables[this.TableName];
	LoadOtherDm();
}



/// <summary>
/// Each lookup table is added only when the DataSet has no table under that name, so repeated calls
/// do not try to add it twice.
/// </summary>
public override void LoadOtherDm()
{
if(this.DataSet.Tables.IndexOf(TableName.Job_Tran_Status)<Constants.EmptyNumber){
// A copy is added because a DataTable can belong to only one DataSet, and the table returned by
// LoadStatus2 may already be owned by another.
this.DataSet.Tables.Add(Job_Tran_Status.LoadStatus2(GARRERIAMain).Copy());
}
if(this.DataSet.Tables.IndexOf(TableName.HR_EMPLOYEE)<Constants.EmptyNumber){
DataTable myDataTable= GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet,TableName.HR_EMPLOYEE,ViewName.SEARCH_EMPLOYEE,FieldName.EMPLOYEE_ID);
}
if(this.DataSet.Tables.IndexOf(TableName.HR_EMPLOYEE_PR)<Constants.EmptyNumber){
// Same check as for HR_EMPLOYEE, using the HR_EMPLOYEE_PR table with its own search view.
DataTable myDataTable1= GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet,TableName.HR_EMPLOYEE_PR,ViewName.SEARCH_EMPLOYEE_PR,FieldName.EMPLOYEE_ID);
}
}


#endregion
}
}
