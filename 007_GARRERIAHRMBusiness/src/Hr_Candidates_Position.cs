/*
 * Keeps a DataTable of candidate applications to recruitment positions, loaded from
 * Hr_Candidates_Position and saved through the ObjectBase base class. Every load path clears the
 * table, fills it by SQL, loads lookup tables into the same DataSet through LoadOtherDm and caches
 * the user's approval levels in ListLevel, which CheckBusinessRules reads before a save. Rows pass
 * through three status columns in turn, Status_Level1, Status_Level2 and Status. The UpdateData
 * overloads fill decision columns, open the next step when one is accepted and call
 * Hr_Candidates_Info.Swicth_Status_Candidates with a matching recruitment status before the base
 * save writes the rows. Static helpers query or update the table directly by candidate ID or
 * primary key, with no instance.
 */
using System;using GARRERIA.Base.Systems;using GARRERIA.ShareBusiness.Basic;using GARRERIA.ShareBusiness.HR;using System.Data;namespace GARRERIA.HRMBusiness.Recruitment {public partial class Hr_Candidates_Position:GARRERIA.Base.Classes.ObjectBase {private string candidatesId=string.Empty;private string organizationId=string.Empty;private string tranId=string.Empty;
#region Constructors
/// <summary>
/// Approval permission list for the current user, refreshed from
/// Hr_Permission_Approval.GetPermission by every load method; it stays empty until a load runs, and
/// CheckBusinessRules treats empty as the most restricted case.
/// </summary>
public string ListLevel=string.Empty;
/// <summary>
/// Loads rows before building the field list, with no filter beyond the organization clause that
/// LoadData always adds.
/// </summary>
public Hr_Candidates_Position(GARRERIA.Base.Systems.GARRERIAMain ftsmain):base(ftsmain,"Hr_Candidates_Position") 
{LoadData();LoadFields();}
/// <summary>
/// With isempty true no query runs, so DataTable and ListLevel stay unset until a load method is
/// called.
/// </summary>
public Hr_Candidates_Position(GARRERIA.Base.Systems.GARRERIAMain ftsmain,bool isempty):base(ftsmain,"Hr_Candidates_Position") 
{if(!isempty){LoadData();}
LoadFields();}
/// <summary>
/// The caller's filter is stored in Condittion before LoadData so it is ANDed into the query.
/// </summary>
public Hr_Candidates_Position(GARRERIA.Base.Systems.GARRERIAMain ftsmain,string condistion):base(ftsmain,"Hr_Candidates_Position") 
{
Condittion=condistion;LoadFields();LoadData();}

/// <summary>
/// Behaves like the two-argument condition constructor.
/// </summary>
public Hr_Candidates_Position(GARRERIA.Base.Systems.GARRERIAMain ftsmain,string condistion,string form_name):base(ftsmain,"Hr_Candidates_Position")
{
Condittion=condistion;LoadFields();LoadData();}
/// <summary>
/// tranId is stored before any load so that later AddNew calls copy it into Plan_Tran_ID.
/// </summary>
public Hr_Candidates_Position( GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isempty ,string tran_id) : base(ftsmain, "Hr_Candidates_Position")
{
tranId = tran_id;if(!isempty){LoadData();}LoadFields();}
/// <summary>
/// Wraps an already filled DataSet through the base constructor and does not query the database;
/// ListLevel stays empty, which CheckBusinessRules treats as having no approval level.
/// </summary>
public Hr_Candidates_Position( GARRERIA.Base.Systems.GARRERIAMain ftsmain, DataSet ds ,string tran_id) : base( ftsmain, ds, "Hr_Candidates_Position", true)
{
tranId = tran_id;LoadFields();}
#endregion
/// <summary>
/// Candidate key that AddNew writes into new rows and LoadDataProfile uses as a filter; no load
/// method sets it.
/// </summary>
public string Candidates_ID
{
get{return candidatesId;}
set{candidatesId=value;}
}

public string Organiztion_ID
{
get{return organizationId;}
set{organizationId=value;}
}

/// <summary>
/// Load cac truong
/// </summary>
public override void LoadFields()
{FieldCollection=new System.Collections.Generic.List<FieldInfo>();FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"Hr_Candidates_Position_ID",DbType.String,false));
// Each call replaces FieldCollection with a new list, so repeated calls do not duplicate entries;
// the columns are registered in this fixed order after the primary key column.
FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"Candidates_ID",DbType.String,false));
FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"Employee_ID",DbType.String,false));
FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"Org_ID",DbType.String,false));
FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"Designation_ID",DbType.String,false));
FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"Joining_Date",DbType.Date,true));
FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"Task_Description",DbType.String,false));
FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"Status",DbType.String,false));
FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"Notes",DbType.String,true));
FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"Join_Date",DbType.Date,true));
FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"Comments",DbType.String,true));
FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"Fail_Note",DbType.String,true));
FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"Created_Date",DbType.Date,true));
FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"Created_By",DbType.String,true));
FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"Modified_Date",DbType.Date,true));
FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"Modified_By",DbType.String,true));
// Plan_Tran_ID is the column AddNew fills from tranId.
FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"Plan_Tran_ID",DbType.String,true));
FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"Plan_Join_Date",DbType.Date,true));


ExcludedFieldList="";}
/// <summary>
/// Load cac bang phu nguoi dung
/// </summary>
public override void LoadOtherDm() {if(DataSet.Tables.IndexOf("Hr_Candidates_Info")<0){DataTable dt=GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,"Hr_Candidates_Info","ID","Name");}
if(DataSet.Tables.IndexOf("Hr_Employee_Info")<0){DataTable ft=GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,"Hr_Employee_Info","Employee_ID","Employee_Name");}
if(DataSet.Tables.IndexOf("Hr_Bank")<0){string para="";DataTable gf=GARRERIAMain.TableManager.LoadTableByCommand(DataSet,"Hr_Bank","ID","Name",para);}
if(DataSet.Tables.IndexOf("Hr_Designation")<0){string para1="";DataTable gr=GARRERIAMain.TableManager.LoadTableByCommand(DataSet,"Hr_Designation","ID","Name",para1);}
if(DataSet.Tables.IndexOf("Hr_Recruitment_Position")<0){string para2="";DataTable hd=GARRERIAMain.TableManager.LoadTableByCommand(DataSet,"Hr_Recruitment_Position","ID","Hr_Recruitment_Position_ID",para2);}
if(DataSet.Tables.IndexOf("Hr_Position_Grade")<0){DataTable ho=GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,"Hr_Position_Grade","ID","Name");}
// The organization table is copied so that changes in this DataSet do not touch the shared table
// on GARRERIAMain.
if(DataSet.Tables.IndexOf("PR_Organization")<0){DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());}
if(DataSet.Tables.IndexOf("GARRERIA_User")<0){DataTable ih=GARRERIAMain.TableManager.LoadTableByFilter(DataSet,"GARRERIA_User","User_ID");}
if(DataSet.Tables.IndexOf("Gender")<0){DataTable ir=GARRERIAMain.TableManager.LoadTableByFilter(DataSet,"Gender","Gender_ID");}
// The status lookup is built in code by Hr_Candidates_Position_Status.GetStatusTable and added as
// returned, not read through TableManager.
if(DataSet.Tables.IndexOf("Hr_Candidates_Position_Status")<0){DataSet.Tables.Add(Hr_Candidates_Position_Status.GetStatusTable(GARRERIAMain));}
if(DataSet.Tables.IndexOf("Src_Emp_Type")<0){DataTable jk=GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,"Src_Emp_Type","ID","Name");}
// Hr_Permission_Approval must be present before saving, because UpdateData searches it by Type to
// fill the decision columns of new rows.
if(DataSet.Tables.IndexOf("Hr_Permission_Approval")<0){DataTable jv=GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,"Hr_Permission_Approval","ID","Employee_ID");}
// The command argument is built from five pieces: items 0, 2 and 4 keep the literals ID, Plan and
// Cancel, while items 1 and 3 are replaced by Hr_Recruitment_Status.Plan and
// Hr_Recruitment_Status.Cancel; string.Concat joins all five with no separator.
if(DataSet.Tables.IndexOf("Record_Status")<0){string[] ka=new string[]{"ID","Type","Plan","New","Cancel"};ka[1]=Hr_Recruitment_Status.Plan;
ka[3]=Hr_Recruitment_Status.Cancel;string Valuex=string.Concat(ka);DataTable kr=GARRERIAMain.TableManager.LoadTableByCommand(DataSet,"Record_Status",
"ID","Name",Valuex);}

}
/// <summary>
/// Refresh cac bang phu
/// </summary>
public override void RefreshDm() {System.Data.DataTable dt=GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,"Hr_Candidates_Info","ID","Name");System.Data.DataTable ds=GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,"Hr_Employee_Info","Employee_ID","Name");
}
/// <summary>
/// Ham load data dung chung
/// </summary>
public override void LoadData() {string sqlstr="";if(this.DataTable!=null){this.DataTable.Clear();}
// Condittion is appended only when it is non-empty.
sqlstr="Select * from Hr_Candidates_Position Where 1=1 ";if(this.Condittion.Length!=0){sqlstr =GARRERIA.ShareBusiness.Basic.StringUtil.AddWhereAnd(sqlstr,this.Condittion);}
// Every load is limited by Org_ID: with IsOrganizationFilter the instance's GetOrganizationFilter
// list is used, otherwise the IDs that IdManager returns for this table and the user's
// OrganizationID; either list is placed as text inside IN (...).
if (IsOrganizationFilter){sqlstr =GARRERIA.ShareBusiness.Basic.StringUtil.AddWhereAnd(sqlstr,"Org_ID IN "+"("+this.GetOrganizationFilter()+")" );}else{sqlstr =GARRERIA.ShareBusiness.Basic.StringUtil.AddWhereAnd(sqlstr,"Org_ID IN "+"("+GARRERIAMain.IdManager.GetIDOrganizationRight(TableNameOrig,GARRERIAMain.UserInfo.OrganizationID)+")" );}
// DataTable is pointed at the DataSet table named TableName after LoadDataSet, so it refers to the
// table the rows were just loaded into.
System.Data.Common.DbCommand cmd=GARRERIAMain.DbMain.GetSqlStringCommand(sqlstr);GARRERIAMain.DbMain.LoadDataSet(cmd,this.DataSet,TableName);DataTable=DataSet.Tables[TableName];
// Lookups load after the main table, and ListLevel is refreshed on each load so the rule checks
// use the current user's levels.
LoadOtherDm();
ListLevel=GARRERIA.ShareBusiness.HR.Hr_Permission_Approval.GetPermission(GARRERIAMain, GARRERIA.ShareBusiness.HR.Hr_Permission_Approval_Type.Hr_Candidates_Position);

}
/// <summary>
/// Starts from the always-false WHERE 1=0, so the ORed Candidates_ID clause is the only one that
/// can match; idvalue is therefore a candidate ID, not the row's primary key, and several rows can
/// come back. No organization clause is added here, unlike LoadData.
/// </summary>
public override void LoadDataByID(object idvalue) {string sqlstr="Select * from Hr_Candidates_Position Where 1=0 ";sqlstr=GARRERIA.ShareBusiness.Basic.StringUtil.AddWhereOr(sqlstr,"Candidates_ID="+GARRERIAMain.BuildParameterName("Candidates_ID"));
System.Data.Common.DbCommand cmd=GARRERIAMain.DbMain.GetSqlStringCommand(sqlstr);GARRERIAMain.DbMain.AddInParameter(cmd,"Candidates_ID", DbType.String, idvalue);
if(this.DataTable!=null){this.DataTable.Clear();}
GARRERIAMain.DbMain.LoadDataSet(cmd,this.DataSet,TableName);DataTable=DataSet.Tables[TableName];LoadOtherDm();ListLevel=GARRERIA.ShareBusiness.HR.Hr_Permission_Approval.GetPermission(GARRERIAMain, GARRERIA.ShareBusiness.HR.Hr_Permission_Approval_Type.Hr_Candidates_Position);}
/// <summary>
/// WHERE 1=0 returns no rows, giving the table its schema only, ready for AddNew; lookups and
/// ListLevel still load so new rows can be edited and checked.
/// </summary>
public override void LoadEmptyData() {string sqlstr="Select * from Hr_Candidates_Position Where 1=0 ";System.Data.Common.DbCommand cmd=GARRERIAMain.DbMain.GetSqlStringCommand(sqlstr);if(this.DataTable!=null){this.DataTable.Clear();}
GARRERIAMain.DbMain.LoadDataSet(cmd,this.DataSet,TableName);DataTable=DataSet.Tables[TableName];LoadOtherDm();ListLevel=GARRERIA.ShareBusiness.HR.Hr_Permission_Approval.GetPermission(GARRERIAMain, GARRERIA.ShareBusiness.HR.Hr_Permission_Approval_Type.Hr_Candidates_Position);}
/// <summary>
/// Uses the same WHERE 1=0 base with ORed clauses; the Candidates_ID clause is added only when that
/// property is set.
/// </summary>
public void LoadDataProfile(){String SQLstr="Select * from Hr_Candidates_Position Where 1=0 ";if (!string.IsNullOrEmpty(Candidates_ID)) {SQLstr=StringUtil.AddWhereOr(SQLstr,"Candidates_ID="+GARRERIAMain.BuildParameterName("Candidates_ID"));}
// Users outside ADMINGROUP, compared in upper case, also get rows whose Employee_ID is their own
// EmployeeId. For example, a non-admin with Candidates_ID set sees that candidate's rows plus rows
// assigned to them, while an admin with no Candidates_ID gets no rows.
if(!GARRERIAMain.UserInfo.UserGroupID.ToUpper().Equals("ADMINGROUP")){SQLstr =GARRERIA.ShareBusiness.Basic.StringUtil.AddWhereOr(SQLstr,"Employee_ID="+GARRERIAMain.BuildParameterName("Employee_ID"));}
System.Data.Common.DbCommand cmd=GARRERIAMain.DbMain.GetSqlStringCommand(SQLstr);if(this.DataTable!=null){this.DataTable.Clear();}GARRERIAMain.DbMain.AddInParameter(cmd,"Candidates_ID", DbType.String, Candidates_ID);GARRERIAMain.DbMain.AddInParameter(cmd,"Employee_ID", DbType.String, GARRERIAMain.UserInfo.EmployeeId);GARRERIAMain.DbMain.AddInParameter(cmd,"Desicion_ID_Level4", DbType.String, GARRERIAMain.UserInfo.EmployeeId);GARRERIAMain.DbMain.AddInParameter(cmd,"Desicion_ID_Level5", DbType.String, GARRERIAMain.UserInfo.EmployeeId);
GARRERIAMain.DbMain.LoadDataSet(cmd,this.DataSet,TableName);DataTable=DataSet.Tables[TableName];LoadOtherDm();ListLevel=GARRERIA.ShareBusiness.HR.Hr_Permission_Approval.GetPermission(GARRERIAMain, GARRERIA.ShareBusiness.HR.Hr_Permission_Approval_Type.Hr_Candidates_Position);}
/// <summary>
/// Plan_Tran_ID is filled only when tranId is non-null and non-empty; Candidates_ID comes from the
/// property, and Status_Level1 starts at New so a fresh row enters the first approval step.
/// </summary>
public override DataRow AddNew() {DataRow row=base.AddNew();if(tranId!=null){if(tranId.Length>0){row["Plan_Tran_ID"]=tranId;}}
row["Candidates_ID"]=Candidates_ID;row["Status_Level1"]=Hr_Candidates_Position_Status.New;row.EndEdit();return row;}
/// <summary>
/// Set quyen cho form
/// </summary>
public override void SetRole() {if (GARRERIAMain.IsCheckSecurityNew)
{
// IsCheckSecurityNew chooses which security scheme's function code the form is checked against;
// only one of the two fields is set.
mMIRORIAFunction=GARRERIA.Base.Security.MIRORIAFunctionCollection.CRUD_HR_CANDIDATES_POSITION;}else{GARRERIAFunction=GARRERIA.Base.Security.GARRERIAFunctionCollection.HR_CANDIDATES_POSITION;}}
/// <summary>
/// Kiem tra loi logic
/// </summary>
public override void CheckBusinessRules() {base.CheckBusinessRules();
// i counts every row in DataTable.Rows, skipped ones included, so the reported index matches the
// row's position in the table. Candidates_ID and Org_ID must be non-empty, and the status checks
// below apply only when ListLevel does not grant Level4.
int i=0;foreach(DataRow row in this.DataTable.Rows){if(row.RowState==DataRowState.Added || row.RowState==DataRowState.Modified){if(row["Candidates_ID"].ToString()==string.Empty){throw new GARRERIA.Base.Systems.GARRERIAException(null,"Mã ứng viên chưa nhập!",this.TableName, "Candidates_ID",i);}if(row["Org_ID"].ToString()==string.Empty){throw new GARRERIA.Base.Systems.GARRERIAException(null,"Đơn vị chưa chọn!",this.TableName, "Org_ID",i);}if(!GARRERIA.ShareBusiness.HR.Hr_Level_Permission_Type.CheckPermission(ListLevel, GARRERIA.ShareBusiness.HR.Hr_Level_Permission_Type.Level4))
                    { 
                        // An empty ListLevel means no approval level: such a user may not save a
                        // row where any of the three status columns is Accepted or Can_Transfer,
                        // so a row with only Status_Level1 Accepted already throws.
                        if (ListLevel.Equals(""))
                        {
                            if (row["Status"].ToString().Equals(Hr_Candidates_Position_Status.Accepted) || row["Status"].ToString().Equals(Hr_Candidates_Position_Status.Can_Transfer)
                            || row["Status_Level1"].ToString().Equals(Hr_Candidates_Position_Status.Accepted) || row["Status_Level1"].ToString().Equals(Hr_Candidates_Position_Status.Can_Transfer)
                            || row["Status_Level2"].ToString().Equals(Hr_Candidates_Position_Status.Accepted) || row["Status_Level2"].ToString().Equals(Hr_Candidates_Position_Status.Can_Transfer))
                            {
                                throw new GARRERIA.Base.Systems.GARRERIAException(null, "Không có quyền thao tác vào vị trí ứng tuyển!", this.TableName, "Status", i);
                            }
                        }
                        // A Level1 approver may set Status_Level1 freely but may not leave
                        // Status_Level2 or Status at Accepted or Can_Transfer; for example
                        // Status_Level1 Accepted with Status_Level2 New passes, while
                        // Status_Level2 Accepted throws.
                        if (GARRERIA.ShareBusiness.HR.Hr_Level_Permission_Type.CheckPermission(ListLevel, GARRERIA.ShareBusiness.HR.Hr_Level_Permission_Type.Level1))
                        {
                            if (row["Status"].ToString().Equals(Hr_Candidates_Position_Status.Accepted) || row["Status"].ToString().Equals(Hr_Candidates_Position_Status.Can_Transfer)
                            || row["Status_Level2"].ToString().Equals(Hr_Candidates_Position_Status.Accepted) || row["Status_Level2"].ToString().Equals(Hr_Candidates_Position_Status.Can_Transfer))
                            {
                                throw new GARRERIA.Base.Systems.GARRERIAException(null, "Không có quyền thao tác vào vị trí ứng tuyển!", this.TableName, "Status_Level2", i);
                            }
                        }
                        // A Level2 approver is blocked only on the final Status column; the checks
                        // add up, so a list holding both Level1 and Level2 is still held to the
                        // Level1 rule.
                        if (GARRERIA.ShareBusiness.HR.Hr_Level_Permission_Type.CheckPermission(ListLevel, GARRERIA.ShareBusiness.HR.Hr_Level_Permission_Type.Level2))
                        {
                            if (row["Status"].ToString().Equals(Hr_Candidates_Position_Status.Accepted) || row["Status"].ToString().Equals(Hr_Candidates_Position_Status.Can_Transfer))
                            {
                                throw new GARRERIA.Base.Systems.GARRERIAException(null, "Không có quyền thao tác vào vị trí ứng tuyển!", this.TableName, "Status_Level2", i);
                            }
                        }
                    }                    
                    // At every level, a row whose final Status is Accepted must have a
                    // Designation_ID that is neither empty nor the text 0.
                    if (row["Status"].ToString().Equals(Hr_Candidates_Position_Status.Accepted))
                    {
                        if (row["Designation_ID"].ToString().Equals("") || row["Designation_ID"].ToString().Equals("0"))
                        {
                            throw new GARRERIA.Base.Systems.GARRERIAException(null, "Chức danh vị trí apply chưa chọn!", this.TableName, "Designation_ID", i);
                        }
                        
                    }
            }
            i++;
        }

        
}
/// <summary>
/// Ham ghi xuong CSDL
/// </summary>
public override void UpdateData(System.Data.Common.DbTransaction tran)
        {
            // Adjusts each changed row and the candidate's status before base.UpdateData(tran)
            // writes the table, so values set here are part of the saved row.
            try
            {
                foreach (DataRow row in DataTable.Rows)
                {
                    // A new row moves its candidate to Joining_Recruitment.
                    if (row.RowState == DataRowState.Added)
                    {
                        Hr_Candidates_Info.Swicth_Status_Candidates(GARRERIAMain, row["Candidates_ID"].ToString(), Hr_Candidates_Rec_Status.Joining_Recruitment);
                        //cap nhat thong tin cho cac level
                        DataRow[] rowls = DataSet.Tables["Hr_Permission_Approval"].Select("Type='" + row["Hr_Recruitment_Position_ID"].ToString() + "'");
                        // Approval rows whose Type equals the row's Hr_Recruitment_Position_ID
                        // name the decision maker for each level; if several rows share a level,
                        // the last one found wins, and with no match the columns keep their
                        // values.
                        if (rowls.LongLength > 0)
                        {
                            foreach (DataRow rows in rowls)
                            {
                                if (rows["Level"].ToString().Equals(Hr_Level_Permission_Type.Level1.ToString()))
                                {
                                    row["Desicion_ID_Level1"] = rows["Employee_ID"];
                                }
                                else if (rows["Level"].ToString().Equals(Hr_Level_Permission_Type.Level2.ToString()))
                                {
                                    row["Desicion_ID_Level2"] = rows["Employee_ID"];
                                }
                                else if (rows["Level"].ToString().Equals(Hr_Level_Permission_Type.Level3.ToString()))
                                {
                                    // In this overload the Level3 approver is written into
                                    // Employee_ID, the column LoadDataProfile matches against the
                                    // current user.
                                    row["Employee_ID"] = rows["Employee_ID"];
                                }
                            }
                        }
                    }
                    else if (row.RowState == DataRowState.Modified)
                    {

                        // For modified rows the next step opens: with Type 1, an accepted level 1
                        // and an empty level 2 set Status_Level2 to New.
                        if (row["Status_Level1"].ToString().Equals(Hr_Candidates_Position_Status.Accepted) && row["Status_Level2"].ToString().Equals("")
                            && row["Type"].ToString().Equals("1"))
                        {
                            row["Status_Level2"] = Hr_Candidates_Position_Status.New;
                            row.EndEdit();
                        }
                        else if (row["Status_Level1"].ToString().Equals(Hr_Candidates_Position_Status.Accepted) && row["Type"].ToString().Equals("2")
                            && row["Status_Level2"].ToString().Equals("") && row["Status"].ToString().Equals(""))
                        {
                            // With Type 2 the second level is skipped: an accepted level 1 with
                            // Status_Level2 and Status both empty leaves Status at New, so the row
                            // goes straight to the final step.
                            row["Status"] = Hr_Candidates_Position_Status.Accepted;
                            row["Status"] = Hr_Candidates_Position_Status.New;
                            row.EndEdit();
                        }
                        else if (row["Status_Level2"].ToString().Equals(Hr_Candidates_Position_Status.Accepted) && row["Status"].ToString().Equals(""))
                        {
                            // When level 2 is accepted and Status is still empty, the final step
                            // opens with Status New.
                            row["Status"] = Hr_Candidates_Position_Status.New;
                            row.EndEdit();
                        }
                        // Maps the row's final Status to the candidate's recruitment status: New
                        // and Wait give Waiting_browse, Accepted gives Can_Approved, Not_Accepted
                        // and Not_Working give Fail_Recruitment, and any other value leaves the
                        // candidate unchanged. It runs after the step above, so a Status just set
                        // to New already counts.
                        if (row["Status"].ToString().Equals(Hr_Candidates_Position_Status.New))
                        {
                            Hr_Candidates_Info.Swicth_Status_Candidates(GARRERIAMain, row["Candidates_ID"].ToString(), Hr_Candidates_Rec_Status.Waiting_browse);
                        }
                        else if (row["Status"].ToString().Equals(Hr_Candidates_Position_Status.Accepted))
                        {
                            Hr_Candidates_Info.Swicth_Status_Candidates(GARRERIAMain, row["Candidates_ID"].ToString(), Hr_Candidates_Rec_Status.Can_Approved);
                        }
                        else if (row["Status"].ToString().Equals(Hr_Candidates_Position_Status.Not_Accepted))
                        {
                            Hr_Candidates_Info.Swicth_Status_Candidates(GARRERIAMain, row["Candidates_ID"].ToString(), Hr_Candidates_Rec_Status.Fail_Recruitment);
                        }
                        else if (row["Status"].ToString().Equals(Hr_Candidates_Position_Status.Wait))
                        {
                            Hr_Candidates_Info.Swicth_Status_Candidates(GARRERIAMain, row["Candidates_ID"].ToString(), Hr_Candidates_Rec_Status.Waiting_browse);
                        }
                        else if (row["Status"].ToString().Equals(Hr_Candidates_Position_Status.Not_Working))
                        {
                            Hr_Candidates_Info.Swicth_Status_Candidates(GARRERIAMain, row["Candidates_ID"].ToString(), Hr_Candidates_Rec_Status.Fail_Recruitment);
                        }
                    }
                    else if (row.RowState == DataRowState.Deleted)
                    {
                        // A deleted row only exposes its Original version, so the candidate ID is
                        // read from it; reading the current version would throw
                        // DeletedRowInaccessibleException. The candidate goes back to
                        // Not_Join_Recruitment.
                        Hr_Candidates_Info.Swicth_Status_Candidates(GARRERIAMain, row["Candidates_ID", DataRowVersion.Original].ToString(), Hr_Candidates_Rec_Status.Not_Join_Recruitment);
                    }
                }
                // The base save runs only after every row has been adjusted.
                base.UpdateData(tran);
            }
            catch (GARRERIA.Base.Systems.GARRERIAException ex)
            {
                throw ex;
            }

        }
/// <summary>
/// Handles rows like the transaction overload, but also records which user decided each step, and
/// saves without a transaction.
/// </summary>
public override void UpdateData()
        {
            try
            {
                foreach (DataRow row in DataTable.Rows)
                {
                    if (row.RowState == DataRowState.Added)
                    {
                        Hr_Candidates_Info.Swicth_Status_Candidates(GARRERIAMain, row["Candidates_ID"].ToString(), Hr_Candidates_Rec_Status.Joining_Recruitment);
                        //cap nhat thong tin cho cac level
                        DataRow[] rowls = DataSet.Tables["Hr_Permission_Approval"].Select("Type='" + row["Hr_Recruitment_Position_ID"].ToString() + "'");
                        // Same approval lookup by Type; here the Level3 approver goes into
                        // Desicion_ID_Level3.
                        if (rowls.LongLength > 0)
                        {
                            foreach (DataRow rows in rowls)
                            {
                                if (rows["Level"].ToString().Equals(Hr_Level_Permission_Type.Level1.ToString()))
                                {
                                    row["Desicion_ID_Level1"] = rows["Employee_ID"];
                                }
                                else if (rows["Level"].ToString().Equals(Hr_Level_Permission_Type.Level2.ToString()))
                                {
                                    row["Desicion_ID_Level2"] = rows["Employee_ID"];
                                }
                                else if (rows["Level"].ToString().Equals(Hr_Level_Permission_Type.Level3.ToString()))
                                {
                                    row["Desicion_ID_Level3"] = rows["Employee_ID"];
                                }
                            }
                        }
                        // After the approval-table defaults, any status already filled on a new
                        // row is credited to the current user, overwriting that level's default:
                        // Status_Level1 to Desicion_ID_Level1, Status_Level2 to
                        // Desicion_ID_Level2, Status to Employee_ID.
                        if (!row["Status_Level1"].ToString().Equals(""))
                        {
                            row["Desicion_ID_Level1"] = GARRERIAMain.UserInfo.EmployeeId;
                        }
                        if (!row["Status_Level2"].ToString().Equals(""))
                        {
                            row["Desicion_ID_Level2"] = GARRERIAMain.UserInfo.EmployeeId;
                        }
                        if (!row["Status"].ToString().Equals(""))
                        {
                            row["Employee_ID"] = GARRERIAMain.UserInfo.EmployeeId;
                        }
                    }
                    else if (row.RowState == DataRowState.Modified)
                    {

                        // A modified row stamps the current user only on the levels whose status
                        // differs from the value first loaded, so saving unrelated edits keeps
                        // earlier deciders.
                        if (!row["Status_Level1"].ToString().Equals(row["Status_Level1",DataRowVersion.Original].ToString()))
                        {
                            row["Desicion_ID_Level1"] = GARRERIAMain.UserInfo.EmployeeId;
                        }
                        if (!row["Status_Level2"].ToString().Equals(row["Status_Level2", DataRowVersion.Original].ToString()))
                        {
                            row["Desicion_ID_Level2"] = GARRERIAMain.UserInfo.EmployeeId;
                        }
                        if (!row["Status"].ToString().Equals(row["Status", DataRowVersion.Original].ToString()))
                        {
                            row["Employee_ID"] = GARRERIAMain.UserInfo.EmployeeId;
                        }
                        // Here the next step opens with no Type check. Example: a row loaded with
                        // Status_Level1 New that the user sets to Accepted gets Desicion_ID_Level1
                        // equal to the user's EmployeeId and Status_Level2 New; Status stays
                        // empty, so no candidate status is switched.
                        if (row["Status_Level1"].ToString().Equals(Hr_Candidates_Position_Status.Accepted) && row["Status_Level2"].ToString().Equals(""))
                        {
                            row["Status_Level2"] = Hr_Candidates_Position_Status.New;
                            row.EndEdit();
                        }
                        else if (row["Status_Level2"].ToString().Equals(Hr_Candidates_Position_Status.Accepted) && row["Status"].ToString().Equals(""))
                        {
                            row["Status"] = Hr_Candidates_Position_Status.New;
                            row.EndEdit();
                        }
                        // Same Status-to-candidate mapping as in the transaction overload.
                        if (row["Status"].ToString().Equals(Hr_Candidates_Position_Status.New))
                        {
                            Hr_Candidates_Info.Swicth_Status_Candidates(GARRERIAMain, row["Candidates_ID"].ToString(), Hr_Candidates_Rec_Status.Waiting_browse);
                        }
                        else if (row["Status"].ToString().Equals(Hr_Candidates_Position_Status.Accepted))
                        {
                            Hr_Candidates_Info.Swicth_Status_Candidates(GARRERIAMain, row["Candidates_ID"].ToString(), Hr_Candidates_Rec_Status.Can_Approved);
                        }
                        else if (row["Status"].ToString().Equals(Hr_Candidates_Position_Status.Not_Accepted))
                        {
                            Hr_Candidates_Info.Swicth_Status_Candidates(GARRERIAMain, row["Candidates_ID"].ToString(), Hr_Candidates_Rec_Status.Fail_Recruitment);
                        }
                        else if (row["Status"].ToString().Equals(Hr_Candidates_Position_Status.Wait))
                        {
                            Hr_Candidates_Info.Swicth_Status_Candidates(GARRERIAMain, row["Candidates_ID"].ToString(), Hr_Candidates_Rec_Status.Waiting_browse);
                        }
                        else if (row["Status"].ToString().Equals(Hr_Candidates_Position_Status.Not_Working))
                        {
                            Hr_Candidates_Info.Swicth_Status_Candidates(GARRERIAMain, row["Candidates_ID"].ToString(), Hr_Candidates_Rec_Status.Fail_Recruitment);
                        }
                    }
                    else if (row.RowState == DataRowState.Deleted)
                    {
                        // The candidate ID comes from the Original version because the deleted
                        // row's current values cannot be read.
                        Hr_Candidates_Info.Swicth_Status_Candidates(GARRERIAMain, row["Candidates_ID", DataRowVersion.Original].ToString(), Hr_Candidates_Rec_Status.Not_Join_Recruitment);
                    }
                }
                // Written only after all rows were adjusted, so the decision columns and opened
                // steps are saved with them.
                base.UpdateData();
            }
            catch (GARRERIA.Base.Systems.GARRERIAException ex)
            {
                throw ex;
            }

        }
public override void DeleteInData(object id) {base.DeleteInData(id);}
/// <summary>
/// Later AddNew calls copy this value into Plan_Tran_ID; rows added before the call keep their
/// value.
/// </summary>
public void SetTranId(string tranid){
tranId=tranid;
}
/// <summary>
/// Copies Org_ID from the chosen recruitment position into the given row. Rows.Find searches by the
/// lookup table's primary key and throws if that table has none; when no position matches, Org_ID
/// is left as it was. Nothing happens while this instance's table has no rows.
/// </summary>
public void Position_Change(DataRow row) {
if (this.DataTable.Rows.Count > 0) {DataRow Recruitment =DataSet.Tables["Hr_Recruitment_Position"].Rows.Find(row["Hr_Recruitment_Position_ID"]);if (Recruitment!=null){row["Org_ID"]=Recruitment["Org_ID"].ToString();}row.EndEdit();
}
}
/// <summary>
/// Queries the database directly, ignoring this instance's DataTable and any unsaved rows, and
/// returns true when at least one row for the candidate exists; no organization filter applies.
/// </summary>
public static bool CheckCandidatesPosition(string candidates_id, GARRERIA.Base.Systems.GARRERIAMain garreriaMain) {String SQlQuery  ="Select * from Hr_Candidates_Position Where Candidates_ID="+garreriaMain.BuildParameterName("Candidates_ID");System.Data.Common.DbCommand cmd=garreriaMain.DbMain.GetSqlStringCommand(SQlQuery);garreriaMain.DbMain.AddInParameter(cmd,"Candidates_ID",DbType.String,candidates_id);DataTable dt=garreriaMain.DbMain.LoadDataTable(cmd,"Hr_Candidates_Position");
if (dt.Rows.Count > 0)
{
    return true;
}
else
{
    return false;
}

}
/// <summary>
/// Returns the stored primary key only when exactly one row matches the candidate; zero or several
/// matches both return a default Guid, so callers cannot tell those cases apart.
/// </summary>
public static Guid Check_Prkey_Candidates(GARRERIA.Base.Systems.GARRERIAMain garreriaMain, string candidates_id)
{
    string SQlQuery = "Select * from Hr_Candidates_Position Where Candidates_ID=" + garreriaMain.BuildParameterName("Candidates_ID");
    System.Data.Common.DbCommand Command = garreriaMain.DbMain.GetSqlStringCommand(SQlQuery);
    garreriaMain.DbMain.AddInParameter(Command, "Candidates_ID", DbType.String, candidates_id);
    DataTable dt = garreriaMain.DbMain.LoadDataTable(Command, "Hr_Candidates_Position");
    Guid prkey_return = new Guid();
    if (dt.Rows.Count == 1)
    {
        try
        {
            // Guid.Parse throws FormatException when the stored key is not a GUID; the catch
            // passes it on to the caller.
            prkey_return = Guid.Parse(dt.Rows[0]["Hr_Candidates_Position_ID"].ToString());
        }
        catch (Exception)
        {
            throw;
        }
    }
    return prkey_return;
}
/// <summary>
/// Writes one row's final Status by primary key straight to the database inside the caller's
/// transaction, without CheckBusinessRules, the UpdateData step logic or the candidate status
/// switch; rows already loaded in a DataTable are not refreshed.
/// </summary>
public static void Swicth_Status_Candidates_Position(GARRERIA.Base.Systems.GARRERIAMain garreriaMain, string pr_key, string status, System.Data.Common.DbTransaction tran) {string SQlQuery=string.Empty;System.Data.Common.DbCommand cmd = null;SQlQuery = string.Concat("Update Hr_Candidates_Position SET Status=", garreriaMain.BuildParameterName("Status"), " Where Hr_Candidates_Position_ID=", garreriaMain.BuildParameterName("Hr_Candidates_Position_ID"));
cmd=garreriaMain.DbMain.GetSqlStringCommand(SQlQuery);garreriaMain.DbMain.AddInParameter(cmd,"Status",DbType.String,status);garreriaMain.DbMain.AddInParameter(cmd,"Hr_Candidates_Position_ID",DbType.String, pr_key);
int status_code_row = garreriaMain.DbMain.ExecuteNonQuery(cmd, tran);
}
/// <summary>
/// Same single-row Status update, run outside any transaction.
/// </summary>
public static void Swicth_Status_Candidates_Position(GARRERIA.Base.Systems.GARRERIAMain garreriaMain, string pr_key, string status) {string SQlQuery=string.Empty;System.Data.Common.DbCommand cmd=null;SQlQuery =string.Concat("Update Hr_Candidates_Position SET Status=", garreriaMain.BuildParameterName("Status"), " Where Hr_Candidates_Position_ID=", garreriaMain.BuildParameterName("Hr_Candidates_Position_ID"));
cmd=garreriaMain.DbMain.GetSqlStringCommand(SQlQuery);garreriaMain.DbMain.AddInParameter(cmd,"Status",DbType.String,status);garreriaMain.DbMain.AddInParameter(cmd,"Hr_Candidates_Position_ID",DbType.String,pr_key);
int status_code_row = garreriaMain.DbMain.ExecuteNonQuery(cmd);
}
/// <summary>
/// Scans the Hr_Recruitment_Position lookup and compares ID as text; returns the first matching
/// Name or an empty string. The lookup must already be in the DataSet, which the load methods
/// ensure through LoadOtherDm.
/// </summary>
public string GetPosition(string recruitment_position_id) {foreach(DataRow row in DataSet.Tables["Hr_Recruitment_Position"].Rows) {if (row["ID"].ToString()==recruitment_position_id) {
return row["Name"].ToString();}
}
return string.Empty;}
/// <summary>
/// Ham lay danh sach email can nhan khi khoi tao vi tri
/// </summary>
public string Group_Receive_Mail(GARRERIA.Base.Systems.GARRERIAMain ftsmain) {
// Builds a semicolon-separated list of Employee_ID values from Hr_Permission_Approval rows that
// match the Level parameter, bound from order_der; for example rows E1 and E2 give E1;E2, and no
// rows give an empty string.
string order_der = string.Empty;string strresult=String.Empty;string sqlstr=String.Empty;sqlstr="Select * from Hr_Permission_Approval Where Level=" + ftsmain.BuildParameterName("Level");System.Data.Common.DbCommand cmd=ftsmain.DbMain.GetSqlStringCommand(sqlstr);ftsmain.DbMain.AddInParameter(cmd,"Level",DbType.String,order_der);DataTable dt=ftsmain.DbMain.LoadDataTable(cmd,"Hr_Permission_Approval");foreach(DataRow row in dt.Rows) {if (strresult.Equals(string.Empty)) {strresult=(row["Employee_ID"].ToString());}else{strresult=strresult+";"+row["Employee_ID"].ToString();}}return strresult;}}}
