/* Description: Bussiness class for the treatment of Hr_Emp_Kpi_New */

using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace GARRERIA.HRMBusiness.EVALUATION
{
    public partial class Hr_Emp_Kpi_New : ObjectBase
	{
        #region Constructors
        /// <summary>
        /// Builds the column catalogue for Hr_Emp_Kpi_New: a new list of 165 FieldInfo entries, one
        /// per column name, each from GARRERIAMain.FieldManager.GetFieldInfo given TableName, the
        /// name, its DbType and Constants.NOT_SORT. It then names Kpi_Id in ExcludedFieldList. It
        /// writes FieldCollection and ExcludedFieldList and reads TableName, none of which this
        /// file declares, so TableName must already hold the right table when the method runs. The
        /// order of the Add calls is the order of the list, and all 165 entries share the NOT_SORT
        /// flag. The list is replaced, not cleared, so a second call does not stack entries onto
        /// the first.
        /// </summary>
        public override void LoadFields()
        {
            // A new list is assigned before any entry is added, so whatever FieldCollection held
            // before is dropped rather than appended to. If a GetFieldInfo call throws partway
            // through, FieldCollection is left holding only the entries added so far, and
            // ExcludedFieldList keeps its earlier value because it is set last. List<T>.Add
            // accepts null, so a null result from GetFieldInfo would be stored as is, not rejected
            // here.
            FieldCollection = new List<FieldInfo>();
            // Kpi_Id comes first and is the only name later put in ExcludedFieldList. It is
            // Decimal like the other numeric identifiers here. Kpi_No, which follows it, is a
            // String, so number-like text columns are still typed as String.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Kpi_Id", DbType.Decimal, Constants.NOT_SORT));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Kpi_No", DbType.String, Constants.NOT_SORT));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Kpi_Date", DbType.DateTime, Constants.NOT_SORT));
            // Kpi_Year and Quarter_Id are Decimal, not an integer DbType. Every numeric column in
            // this list is declared Decimal, whether it holds an id, a count or a score, so a new
            // numeric column should follow the same pattern unless its column calls for another
            // type.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Kpi_Year", DbType.Decimal, Constants.NOT_SORT));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Quarter_Id", DbType.Decimal, Constants.NOT_SORT));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Position_Id", DbType.Decimal, Constants.NOT_SORT));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Department_Id", DbType.Decimal, Constants.NOT_SORT));
            // Employee_Id and Supervisor_Id are each followed by a String full-name column
            // (Emp_Fullname, Sup_Fullname). The list keeps each id next to its display text rather
            // than grouping all ids together.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee_Id", DbType.Decimal, Constants.NOT_SORT));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Emp_Fullname", DbType.String, Constants.NOT_SORT));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Supervisor_Id", DbType.Decimal, Constants.NOT_SORT));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Sup_Fullname", DbType.String, Constants.NOT_SORT));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Kpi_Code", DbType.String, Constants.NOT_SORT));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Note", DbType.String, Constants.NOT_SORT));
            // Status columns come in Id/Name pairs: a Decimal Status_*Id followed by a String
            // Status_*Name. There are four pairs: the plain status plus the Sup, Emp and Admin
            // variants. Renaming one half of a pair does not rename the other, since each is a
            // separate name string.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Status_Id", DbType.Decimal, Constants.NOT_SORT));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Status_Name", DbType.String, Constants.NOT_SORT));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Status_SupId", DbType.Decimal, Constants.NOT_SORT));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Status_SupName", DbType.String, Constants.NOT_SORT));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Status_EmpId", DbType.Decimal, Constants.NOT_SORT));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Status_EmpName", DbType.String, Constants.NOT_SORT));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Status_AdminId", DbType.Decimal, Constants.NOT_SORT));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Status_AdminName", DbType.String, Constants.NOT_SORT));
            // These four send columns are declared String, not Decimal or Boolean, so any value
            // bound through these entries follows that declared type.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AllocaSendEmp", DbType.String, Constants.NOT_SORT));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "QuarterSendSup", DbType.String, Constants.NOT_SORT));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "QuarterSendEmp", DbType.String, Constants.NOT_SORT));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "QuarterSendAdmin", DbType.String, Constants.NOT_SORT));
            // Four Decimal point totals sit together here. Total_Point_Detail_Weight differs from
            // Total_Point_Detail only by its suffix, so each must be spelled in full when matched
            // against its column.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Total_Point", DbType.Decimal, Constants.NOT_SORT));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Total_Point_Detail", DbType.Decimal, Constants.NOT_SORT));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Total_Point_Detail_Weight", DbType.Decimal, Constants.NOT_SORT));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Total_Point_Eva", DbType.Decimal, Constants.NOT_SORT));
            // Confirm_Eva is a String even though it sits among the Decimal totals. Each entry's
            // DbType is set one line at a time, not by where the line sits in the list.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Confirm_Eva", DbType.String, Constants.NOT_SORT));
            // Corporation_Id is Decimal, while Department_Name, Corporation_Name and Position_Name
            // just below are String. Their matching ids (Department_Id, Position_Id) were declared
            // earlier in the list, not beside these names.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Corporation_Id", DbType.Decimal, Constants.NOT_SORT));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Department_Name", DbType.String, Constants.NOT_SORT));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Corporation_Name", DbType.String, Constants.NOT_SORT));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Position_Name", DbType.String, Constants.NOT_SORT));
            // Quarter_name and Quarter_nameEN are passed with a lowercase n, unlike most names
            // here. Each string goes to GetFieldInfo exactly as written, so its casing must be
            // kept as it is.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Quarter_name", DbType.String, Constants.NOT_SORT));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Quarter_nameEN", DbType.String, Constants.NOT_SORT));
            // Kpi_timeuse is Decimal. Response_Status on the next line is a String, unlike the
            // Decimal Status_* ids above.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Kpi_timeuse", DbType.Decimal, Constants.NOT_SORT));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Response_Status", DbType.String, Constants.NOT_SORT));
            // Next_Appraiser_Id (Decimal) and Next_Appraiser (String) form another id/text pair,
            // matching the pattern used for the employee and supervisor columns.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Next_Appraiser_Id", DbType.Decimal, Constants.NOT_SORT));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Next_Appraiser", DbType.String, Constants.NOT_SORT));
            // From here to Excute_Comment_Admin every entry is String, a run of free-text columns.
            // HumanCaptital and the Excute_ prefix are used exactly as written, since the name
            // string is what links each entry to its column.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Excute_Comment", DbType.String, Constants.NOT_SORT));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Excute_Plan", DbType.String, Constants.NOT_SORT));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "HumanCaptital", DbType.String, Constants.NOT_SORT));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Nature_Task", DbType.String, Constants.NOT_SORT));
            // Nature_Task_Master follows Nature_Task, and Task_Support_Master follows
            // Task_Support. Task_Relate_Master, however, appears much later in the list, so the
            // two Task_Relate entries are not next to each other.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Nature_Task_Master", DbType.String, Constants.NOT_SORT));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Task_Relate", DbType.String, Constants.NOT_SORT));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Task_Support", DbType.String, Constants.NOT_SORT));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Task_Support_Master", DbType.String, Constants.NOT_SORT));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Remark", DbType.String, Constants.NOT_SORT));
            // Comments repeat in groups of three per role, Comment, Remark and Excute_Comment, for
            // the supervisor, employee and admin. The employee group starts with Emps_Comment,
            // with a trailing s, not Emp_Comment.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Supervisor_Comment", DbType.String, Constants.NOT_SORT));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Remark_Sup", DbType.String, Constants.NOT_SORT));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Excute_Comment_Sup", DbType.String, Constants.NOT_SORT));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Emps_Comment", DbType.String, Constants.NOT_SORT));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Remark_Emp", DbType.String, Constants.NOT_SORT));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Excute_Comment_Emp", DbType.String, Constants.NOT_SORT));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Admin_Comment", DbType.String, Constants.NOT_SORT));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Remark_Admin", DbType.String, Constants.NOT_SORT));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Excute_Comment_Admin", DbType.String, Constants.NOT_SORT));
            // All five approval dates start with Supervisor_ and differ only in the middle part
            // (none, Emp, Admin, AdminFinal, Next). They are all DateTime.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Supervisor_Appr_Date", DbType.DateTime, Constants.NOT_SORT));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Supervisor_EmpAppr_Date", DbType.DateTime, Constants.NOT_SORT));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Supervisor_AdminAppr_Date", DbType.DateTime, Constants.NOT_SORT));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Supervisor_AdminFinalAppr_Date", DbType.DateTime, Constants.NOT_SORT));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Supervisor_NextAppr_Date", DbType.DateTime, Constants.NOT_SORT));
            // Audit columns: CrBy and UpdBy are String, while CrDateTime and UpdDateTime are
            // DateTime. DelFlag is a String, not a Boolean.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CrBy", DbType.String, Constants.NOT_SORT));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CrDateTime", DbType.DateTime, Constants.NOT_SORT));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UpdBy", DbType.String, Constants.NOT_SORT));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UpdDateTime", DbType.DateTime, Constants.NOT_SORT));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DelFlag", DbType.String, Constants.NOT_SORT));
            // DepartmentPid, EmployeePid, Id and RoleId are String, while SupervisorPId,
            // CorporationPid, HrmRecordId and LoginId below are Decimal. A value bound to one of
            // these entries takes the DbType declared on its own line, whatever its name suggests.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DepartmentPid", DbType.String, Constants.NOT_SORT));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EmployeePid", DbType.String, Constants.NOT_SORT));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Id", DbType.String, Constants.NOT_SORT));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RoleId", DbType.String, Constants.NOT_SORT));
            // SupervisorId is a separate entry from Supervisor_Id near the top. The two strings
            // differ by the underscore, so both are kept and both are Decimal. Removing either one
            // changes which columns are described.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SupervisorId", DbType.Decimal, Constants.NOT_SORT));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SupervisorPId", DbType.Decimal, Constants.NOT_SORT));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CorporationPid", DbType.Decimal, Constants.NOT_SORT));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "HrmRecordId", DbType.Decimal, Constants.NOT_SORT));
            // UserCode is String and LoginId is Decimal, so the two login-related values are typed
            // differently here.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UserCode", DbType.String, Constants.NOT_SORT));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LoginId", DbType.Decimal, Constants.NOT_SORT));
            // Status_IsEvaBackId and Status_IsEvaDefaultId are Decimal, like the other Status_*Id
            // entries, but have no String name partner. Reply_Status, which follows, is a String.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Status_IsEvaBackId", DbType.Decimal, Constants.NOT_SORT));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Status_IsEvaDefaultId", DbType.Decimal, Constants.NOT_SORT));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Reply_Status", DbType.String, Constants.NOT_SORT));
            // Date-window columns start here. For Coll_Eva and Collaborate_Eva, each Start is
            // listed directly before its matching End. The Nex suffix here is spelled without a
            // trailing t, unlike Next in later groups.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Start_Coll_Eva_Plan", DbType.DateTime, Constants.NOT_SORT));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "End_Coll_Eva_Plan", DbType.DateTime, Constants.NOT_SORT));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Start_Coll_Eva_Actu", DbType.DateTime, Constants.NOT_SORT));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "End_Coll_Eva_Actu", DbType.DateTime, Constants.NOT_SORT));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Start_Coll_Eva_Plan_Nex", DbType.DateTime, Constants.NOT_SORT));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "End_Coll_Eva_Plan_Nex", DbType.DateTime, Constants.NOT_SORT));
            // Collaborate_Eva adds an Actu_Nex pair that Coll_Eva lacks. So there are three
            // Start/End pairs for Coll_Eva and four for Collaborate_Eva, all DateTime.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Start_Collaborate_Eva_Actu", DbType.DateTime, Constants.NOT_SORT));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "End_Collaborate_Eva_Actu", DbType.DateTime, Constants.NOT_SORT));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Start_Collaborate_Eva_Plan_Nex", DbType.DateTime, Constants.NOT_SORT));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "End_Collaborate_Eva_Plan_Nex", DbType.DateTime, Constants.NOT_SORT));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Start_Collaborate_Eva_Actu_Nex", DbType.DateTime, Constants.NOT_SORT));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "End_Collaborate_Eva_Actu_Nex", DbType.DateTime, Constants.NOT_SORT));
            // The Develop group switches layout: all four Start_ columns are listed first, then
            // all four End_ columns in the same suffix order (Act, Plan, Act_Next, Plan_Next).
            // Anything that reads these entries by position relies on that grouping.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Start_Develop_Act", DbType.DateTime, Constants.NOT_SORT));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Start_Develop_Plan", DbType.DateTime, Constants.NOT_SORT));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Start_Develop_Act_Next", DbType.DateTime, Constants.NOT_SORT));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Start_Develop_Plan_Next", DbType.DateTime, Constants.NOT_SORT));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "End_Develop_Act", DbType.DateTime, Constants.NOT_SORT));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "End_Develop_Plan", DbType.DateTime, Constants.NOT_SORT));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "End_Develop_Act_Next", DbType.DateTime, Constants.NOT_SORT));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "End_Develop_Plan_Next", DbType.DateTime, Constants.NOT_SORT));
            // Growth has three Start and three End columns (Actu, Plan, Plan_Next), with no
            // Actu_Next. It uses Actu where Develop uses Act.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Start_Growth_Actu", DbType.DateTime, Constants.NOT_SORT));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Start_Growth_Plan", DbType.DateTime, Constants.NOT_SORT));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Start_Growth_Plan_Next", DbType.DateTime, Constants.NOT_SORT));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "End_Growth_Actu", DbType.DateTime, Constants.NOT_SORT));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "End_Growth_Plan", DbType.DateTime, Constants.NOT_SORT));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "End_Growth_Plan_Next", DbType.DateTime, Constants.NOT_SORT));
            // Spirit follows the Develop layout, with four Starts then four Ends, but uses Actu
            // and Actu_Next. This brings the DateTime window columns to 28.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Start_Spirit_Actu", DbType.DateTime, Constants.NOT_SORT));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Start_Spirit_Plan", DbType.DateTime, Constants.NOT_SORT));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Start_Spirit_Actu_Next", DbType.DateTime, Constants.NOT_SORT));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Start_Spirit_Plan_Next", DbType.DateTime, Constants.NOT_SORT));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "End_Spirit_Actu", DbType.DateTime, Constants.NOT_SORT));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "End_Spirit_Plan", DbType.DateTime, Constants.NOT_SORT));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "End_Spirit_Actu_Next", DbType.DateTime, Constants.NOT_SORT));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "End_Spirit_Plan_Next", DbType.DateTime, Constants.NOT_SORT));
            // Task_Relate_Master is String and is listed after the date windows, away from
            // Task_Relate. Human_Captital_Eva_Spirit on the next line is Decimal, while
            // HumanCaptital earlier is String.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Task_Relate_Master", DbType.String, Constants.NOT_SORT));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Human_Captital_Eva_Spirit", DbType.Decimal, Constants.NOT_SORT));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Date_Up", DbType.DateTime, Constants.NOT_SORT));
            // Score columns start here, all Decimal. Score_Goals through Score_Spirit are listed
            // first, then the one-letter Score_Y, Score_K and Score_P, whose names are kept as
            // they stand.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Score_Goals", DbType.Decimal, Constants.NOT_SORT));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Score_Effect", DbType.Decimal, Constants.NOT_SORT));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Score_Mobilize", DbType.Decimal, Constants.NOT_SORT));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Score_Corporation", DbType.Decimal, Constants.NOT_SORT));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Score_Spirit", DbType.Decimal, Constants.NOT_SORT));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Score_Y", DbType.Decimal, Constants.NOT_SORT));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Score_K", DbType.Decimal, Constants.NOT_SORT));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Score_P", DbType.Decimal, Constants.NOT_SORT));
            // Total_Score_Weight is Decimal. It is followed by Sup_Review, Review_Type,
            // Emp_Review, Update_Score and Apply_Baseline, all Decimal, with names that do not
            // start with Score_.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Total_Score_Weight", DbType.Decimal, Constants.NOT_SORT));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Sup_Review", DbType.Decimal, Constants.NOT_SORT));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Review_Type", DbType.Decimal, Constants.NOT_SORT));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Emp_Review", DbType.Decimal, Constants.NOT_SORT));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Update_Score", DbType.Decimal, Constants.NOT_SORT));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Apply_Baseline", DbType.Decimal, Constants.NOT_SORT));
            // A second set of letter scores, O, D, C1, C2, C3 and C, then O_Pass and C_Pass. They
            // are all Decimal and are kept as separate entries, so each needs its own line.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Score_O", DbType.Decimal, Constants.NOT_SORT));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Score_D", DbType.Decimal, Constants.NOT_SORT));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Score_C1", DbType.Decimal, Constants.NOT_SORT));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Score_C2", DbType.Decimal, Constants.NOT_SORT));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Score_C3", DbType.Decimal, Constants.NOT_SORT));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Score_C", DbType.Decimal, Constants.NOT_SORT));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Score_O_Pass", DbType.Decimal, Constants.NOT_SORT));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Score_C_Pass", DbType.Decimal, Constants.NOT_SORT));
            // Score_Manager, Score_Leadership and Score_Independence are Decimal. Name_Leader,
            // right after them, is the only String in this stretch.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Score_Manager", DbType.Decimal, Constants.NOT_SORT));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Score_Leadership", DbType.Decimal, Constants.NOT_SORT));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Score_Independence", DbType.Decimal, Constants.NOT_SORT));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Name_Leader", DbType.String, Constants.NOT_SORT));
            // Total_Score_Down is Decimal. App_Id_Old and Version after it are also Decimal, so
            // Version is numeric here, not text.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Total_Score_Down", DbType.Decimal, Constants.NOT_SORT));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "App_Id_Old", DbType.Decimal, Constants.NOT_SORT));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Version", DbType.Decimal, Constants.NOT_SORT));
            // Name_Sup/Date_Sup and Name_Emp/Date_Emp are String/DateTime pairs, each name
            // directly followed by its date.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Name_Sup", DbType.String, Constants.NOT_SORT));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Date_Sup", DbType.DateTime, Constants.NOT_SORT));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Name_Emp", DbType.String, Constants.NOT_SORT));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Date_Emp", DbType.DateTime, Constants.NOT_SORT));
            // View_Kpi_Count and App_Id_Old_Count are Decimal counts. View_Kpi_No is a String,
            // like Kpi_No.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "View_Kpi_Count", DbType.Decimal, Constants.NOT_SORT));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "App_Id_Old_Count", DbType.Decimal, Constants.NOT_SORT));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "View_Kpi_No", DbType.String, Constants.NOT_SORT));
            // Start_Train and End_Train form one more DateTime window, listed apart from the other
            // windows above.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Start_Train", DbType.DateTime, Constants.NOT_SORT));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "End_Train", DbType.DateTime, Constants.NOT_SORT));
            // Send_HRM_Type and Update_Status are Decimal, and Submit_Sup_Date between them is
            // DateTime. Name_Emp_Pass/Date_Emp_Pass then repeat the String/DateTime name-and-date
            // pairing.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Send_HRM_Type", DbType.Decimal, Constants.NOT_SORT));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Submit_Sup_Date", DbType.DateTime, Constants.NOT_SORT));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Update_Status", DbType.Decimal, Constants.NOT_SORT));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Name_Emp_Pass", DbType.String, Constants.NOT_SORT));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Date_Emp_Pass", DbType.DateTime, Constants.NOT_SORT));
            // Db_Name and Table_Name are ordinary String entries in this collection. Table_Name is
            // a column name passed to GetFieldInfo and is separate from the TableName value passed
            // as the first argument.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Db_Name", DbType.String, Constants.NOT_SORT));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Table_Name", DbType.String, Constants.NOT_SORT));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Revised_Corporation_Code", DbType.String, Constants.NOT_SORT));
            // Max_Kpi_Version is the last entry, so the list holds 165 entries. A new column added
            // after it becomes the last entry, and inserting one higher up moves the position of
            // every entry below it.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Max_Kpi_Version", DbType.Decimal, Constants.NOT_SORT));
            // ExcludedFieldList is a single string holding one name, Kpi_Id, which matches the
            // first entry. It is set only after the list is built, so it is only updated if every
            // GetFieldInfo call above succeeds.
            ExcludedFieldList = "Kpi_Id";
        }
        #endregion
    }
}
