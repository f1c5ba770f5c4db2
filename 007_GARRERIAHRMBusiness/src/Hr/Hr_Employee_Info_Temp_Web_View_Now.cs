/*
 * Binds an ObjectBase record to the table named Hr_Employee_Info_Temp_Web_View_Now and describes
 * its columns. The table name string goes to the ObjectBase constructor, and LoadFields then asks
 * GARRERIAMain.FieldManager for one FieldInfo per column, passing base.TableName, the column name
 * and its DbType, and stores the results in base.FieldCollection in call order. The two
 * constructors differ in whether LoadData is called at all and whether it runs before or after the
 * field list is built, so callers choose the overload by the state they need on return.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;


namespace GARRERIA.HRMBusiness.HR
{
    /// <summary>
    /// Summary description for Hr_Employee_Info_Temp_Web_View_Now.
    /// </summary>
    public class Hr_Employee_Info_Temp_Web_View_Now : ObjectBase
    {
        /// <summary>
        /// Hands ftsmain and the fixed table name to ObjectBase, then always builds the field list
        /// and calls LoadData, in that order.
        /// </summary>
        public Hr_Employee_Info_Temp_Web_View_Now(GARRERIAMain ftsmain)
            : base(ftsmain, "Hr_Employee_Info_Temp_Web_View_Now")
        {
            // LoadFields runs first here, so base.FieldCollection already holds all 63 entries by
            // the time LoadData is called.
            LoadFields();
            LoadData();
        }
        /// <summary>
        /// With isempty set to true no LoadData call is made and the instance ends up with only the
        /// field list. With false, LoadData is called before this constructor calls LoadFields,
        /// which is the reverse of the order used by the other constructor.
        /// </summary>
        public Hr_Employee_Info_Temp_Web_View_Now(GARRERIAMain ftsmain, Boolean isempty)
            : base(ftsmain, "Hr_Employee_Info_Temp_Web_View_Now")
        {
            // Only a false isempty leads to LoadData; true skips it entirely.
            if (!isempty)
            {
                LoadData();
            }
            // Runs in both branches, so every instance made through this overload ends with the
            // same 63-entry field list whatever isempty was.
            LoadFields();
        }
        /// <summary>
        /// Overrides ObjectBase.LoadFields and rebuilds base.FieldCollection from scratch with 63
        /// FieldInfo entries: 52 typed DbType.AnsiString and 11 typed DbType.Decimal. The position
        /// of each entry in the list is the order of the Add calls below.
        /// </summary>
        public override void LoadFields()
        {
            // A new list is assigned on every call, so calling LoadFields twice replaces the
            // earlier entries rather than appending a second copy of each column.
            base.FieldCollection = new List<FieldInfo>();

            // Every entry is obtained with the same four arguments in the same order:
            // base.TableName, the column name exactly as spelled here (mixed case included), the
            // DbType, and false. The last argument is false for every column in this method.
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Employee_Name", DbType.AnsiString, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Current_E_Status_Id", DbType.AnsiString, false));
            // E_STATUS through CON_NET_ID is the only run of columns typed DbType.Decimal. It
            // covers eleven columns, including log_date_before, which is registered as numeric
            // here rather than as a date or string.
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "E_STATUS", DbType.Decimal, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "PROXY_TYPE", DbType.Decimal, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "USE_PROXY", DbType.Decimal, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "log_date_before", DbType.Decimal, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "EOS", DbType.Decimal, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "UpdateTo_SM", DbType.Decimal, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "UpdateTo_SM_OLD", DbType.Decimal, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "PAYROLL_EXPORT_BEFORE_PAID", DbType.Decimal, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Edit_Checkinnum_Flag", DbType.Decimal, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "MIN_WORKMODE_ID", DbType.Decimal, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "CON_NET_ID", DbType.Decimal, false));
            // From here to the end every column is typed DbType.AnsiString, a non-Unicode string
            // type. This includes HIRING_DATE and END_DATE, so they are described as text rather
            // than as dates.
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "C_FIRST_NAME", DbType.AnsiString, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "HIRING_DATE", DbType.AnsiString, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "END_DATE", DbType.AnsiString, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "BRANCH", DbType.AnsiString, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Group_Of_Company", DbType.AnsiString, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "DLINE", DbType.AnsiString, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "SECTION_EN", DbType.AnsiString, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Section_2_En", DbType.AnsiString, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "SubSection_EN", DbType.AnsiString, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "JOBTITLE_EN", DbType.AnsiString, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "JOBLEVEL_EN", DbType.AnsiString, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Rotation_Section_EN", DbType.AnsiString, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "SM_Name", DbType.AnsiString, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "DIVISIONNAME", DbType.AnsiString, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "BRANCH_CODE", DbType.AnsiString, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "DEPARTMENT", DbType.AnsiString, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "POSITION_CODE", DbType.AnsiString, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "POSITION", DbType.AnsiString, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Group_code_hy", DbType.AnsiString, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "GROUP_NAME", DbType.AnsiString, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Level_Name", DbType.AnsiString, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "JOBTITLE_UP__NAME", DbType.AnsiString, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "DEPT_HR_Name", DbType.AnsiString, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "HCMNAME", DbType.AnsiString, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "JOB_TITLE_ORG_NAME", DbType.AnsiString, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "SECTION_SM_EN", DbType.AnsiString, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Background_UP_Code", DbType.AnsiString, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "BACKGROUND_NAME", DbType.AnsiString, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "SectionManager_ID", DbType.AnsiString, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "SAP_ID", DbType.AnsiString, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "SAP_ID_1", DbType.AnsiString, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "WSCODE", DbType.AnsiString, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "ISSWAP1", DbType.AnsiString, false));
            // The overtime columns OT2, OT1, OT2_HOLIDAY and OT1_HOLIDAY are registered as
            // AnsiString, not Decimal, unlike the numeric block above.
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "OT2", DbType.AnsiString, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "OT1", DbType.AnsiString, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "OT2_HOLIDAY", DbType.AnsiString, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "OT1_HOLIDAY", DbType.AnsiString, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "PART_NAME", DbType.AnsiString, false));
            // Emp_Sub_Group columns come as Id and Name pairs for levels L1, L2 and L3. Each Id is
            // added immediately before its Name, so the pairs sit next to each other in
            // FieldCollection.
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Emp_Sub_Group_L1_Id", DbType.AnsiString, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Emp_Sub_Group_L1_Name", DbType.AnsiString, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Emp_Sub_Group_L2_Id", DbType.AnsiString, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Emp_Sub_Group_L2_Name", DbType.AnsiString, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Emp_Sub_Group_L3_Id", DbType.AnsiString, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "Emp_Sub_Group_L3_Name", DbType.AnsiString, false));
            // The JobTitle_Ver02 columns follow the same pattern as the sub-group block: an ID
            // then a Name for each of levels L1 to L3, six entries in all.
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "JobTitle_Ver02_L1_ID", DbType.AnsiString, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "JobTitle_Ver02_L1_Name", DbType.AnsiString, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "JobTitle_Ver02_L2_ID", DbType.AnsiString, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "JobTitle_Ver02_L2_Name", DbType.AnsiString, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "JobTitle_Ver02_L3_ID", DbType.AnsiString, false));
            // Final entry in the list. A further column would be added with another Add call of
            // the same form, and it would take the next position in FieldCollection after this
            // one.
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "JobTitle_Ver02_L3_Name", DbType.AnsiString, false));

        }




    }
}
