/*
 * Describes the columns of the Job_RQ_File_Attach table to the shared ObjectBase machinery. Each
 * constructor passes the main application object and the module table name to the base, may load
 * rows, and then always builds the field list. The field list pairs each column name with a DbType
 * through GARRERIAMain.FieldManager, starting with the SEQ_NO constant.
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

namespace GARRERIA.HRMBusiness.JobOfferManagement{
public class Job_RQ_File_Attach : ObjectBase{


#region"Constructors"

public Job_RQ_File_Attach (GARRERIAMain ftsmain) :base(ftsmain,ModuleTableName.Job_RQ_File_Attach)
{
// Rows are loaded before the field list is built; LoadData here is the inherited implementation,
// since this class does not override it.
LoadData();
LoadFields();
}

/// <summary>
/// When isempty is true, LoadData is skipped so no rows are loaded, but LoadFields still runs, so
/// the column descriptions exist either way.
/// </summary>
public Job_RQ_File_Attach (GARRERIAMain ftsmain,bool isempty) :base(ftsmain,ModuleTableName.Job_RQ_File_Attach)
{
	if(!isempty)
	{
		LoadData();
	}
LoadFields();
}

#endregion

#region"Methods"
/// <summary>
/// Replaces FieldCollection with a new list on each call, so calling it again does not duplicate
/// entries; eleven columns are registered in this order, each with the same true flag.
/// </summary>
public override void LoadFields()
{  
this.FieldCollection = new List<FieldInfo>();
this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIA.Global.Const.FieldName.SEQ_NO, System.Data.DbType.Decimal, true));
this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"FILE_ID",System.Data.DbType.Decimal,true));
this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"MODIFIED_DATE",System.Data.DbType.DateTime,true));
this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"REQUEST_ID",System.Data.DbType.String,true));
this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"FILE_TYPE",System.Data.DbType.String,true));
this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"FILE_NUMBER",System.Data.DbType.String,true));
this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"FILE_SOURCE",System.Data.DbType.String,true));
this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"FILE_NAME",System.Data.DbType.String,true));
this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"FILE_SIZE",System.Data.DbType.Decimal,true));
this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"FILE_DESCRIPTION",System.Data.DbType.String,true));
this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"FILE_EXTENSIONS",System.Data.DbType.String,true));
}
#endregion
}
}
