/*
 * Builds the list of column descriptors for the table named by TableName and marks a subset of
 * those columns as excluded. LoadFields works in three steps on shared state. First it assigns
 * FieldCollection a fixed list of descriptors, each fetched from GARRERIAMain.FieldManager with a
 * column name and a DbType. Then it appends one Int32 descriptor for each name in
 * ARR_LIST_COLUMN_TMP. Last it sets ExcludedFieldList. The order is required: the loop adds to the
 * list that the first step just created, and the exclusion string names columns from that fixed
 * list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMBusiness.PR
{
    public partial class Pr_Employee_Salary_Eva : ObjectBase
    {
        /// <summary>
        /// Overrides the ObjectBase member. TableName must already hold the right table before this
        /// runs, because every descriptor, fixed or appended, is requested for that name. The
        /// DbType chosen for each column is what FieldManager receives. Ids, question scores and
        /// flags such as IsUpdate use Int32. IsDelete and Check_Out_Pass use Boolean, ISaccept uses
        /// Byte, and the date columns use DateTime. A column added to the fixed list therefore
        /// needs both a name and a DbType that match the table. The method returns nothing; its
        /// result is the state it leaves in FieldCollection and ExcludedFieldList.
        /// </summary>
        public override void LoadFields()
        {
            // A new list replaces FieldCollection on each call, so calling LoadFields twice does
            // not stack fields from the earlier call. The entries keep the order written here. The
            // same cast of GARRERIAMain to GARRERIAMainBase is repeated for each entry. If
            // GARRERIAMain is not that type, the first entry throws InvalidCastException and
            // FieldCollection keeps its previous value. AnsiString marks non-Unicode text and
            // String marks Unicode text, so changing one to the other changes how that column's
            // text is passed to the database. Each entry passes false as the last argument.
            FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo> { GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("Eva_ID"), DbType.Int32, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("Pack_ID"), DbType.Int32, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("FromDate"), DbType.DateTime, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("ToDate"), DbType.DateTime, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("Lookups"), DbType.AnsiString, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("Remarks"), DbType.AnsiString, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("IsDelete"), DbType.Boolean, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("Displays"), DbType.AnsiString, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("Userid"), DbType.AnsiString, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("Datetimes"), DbType.DateTime, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("Proposed_FromDate"), DbType.DateTime, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("Proposed_ToDate"), DbType.DateTime, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("Add_No"), DbType.String, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("MobileUpdate"), DbType.DateTime, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("IsUpdate"), DbType.Int32, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("ISaccept"), DbType.Byte, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("DPosition_ID"), DbType.Int32, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("Work_For"), DbType.Int32, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("Feedback"), DbType.String, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("Refusereasons"), DbType.Int32, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("InterviewResult"), DbType.Int32, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("InterviewCommit"), DbType.AnsiString, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("Interview"), DbType.Int32, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("InterviewLevel"), DbType.Int32, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("InterviewLevelRefusereasons"), DbType.Int32, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("InterviewLevelCommit"), DbType.AnsiString, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("B_Q1"), DbType.Int32, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("B_Q2"), DbType.Int32, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("B_Q3"), DbType.Int32, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("B_Q4"), DbType.Int32, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("B_Q5"), DbType.Int32, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("B_Q6"), DbType.Int32, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("B_Q7"), DbType.Int32, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("B_Q8"), DbType.Int32, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("B_Q9"), DbType.Int32, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("B_Total"), DbType.Int32, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("BComment"), DbType.AnsiString, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("BComDateS"), DbType.DateTime, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("wbqz"), DbType.AnsiString, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("wbqzy"), DbType.AnsiString, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("wsjsj"), DbType.AnsiString, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("wsjsjy"), DbType.AnsiString, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("wgbbm"), DbType.AnsiString, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("wgbbmy"), DbType.AnsiString, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("wgbzw"), DbType.AnsiString, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("wgbzwy"), DbType.AnsiString, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("wxzw"), DbType.AnsiString, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("wxzwy"), DbType.AnsiString, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("wgwzw"), DbType.AnsiString, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("wgwzwy"), DbType.AnsiString, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("wgbzb"), DbType.AnsiString, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("wgbzby"), DbType.AnsiString, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("Check_Out_Audit_Id"), DbType.Int32, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("Check_Out_Audit_Date"), DbType.DateTime, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("Check_Out_Audit_Note"), DbType.String, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("Check_Out_Audit_User"), DbType.String, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("Check_Out_Status"), DbType.Int32, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("Check_Out_Pass"), DbType.Boolean, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("Check_Out_Reason_Fail"), DbType.String, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("Check_Out_ID_Approve"), DbType.Int32, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("Check_Out_ID_Proposal"), DbType.Int32, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("Check_Out_Position_Label"), DbType.AnsiString, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("Check_Out_Department_Label"), DbType.AnsiString, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("d_tratienhanh_vp"), DbType.Int32, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("d_hieutoc_vp"), DbType.Int32, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("d_anhhuong_vp"), DbType.Int32, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("d_yeuthich_vp"), DbType.Int32, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("d_tratienhanh_ct"), DbType.Int32, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("d_hieutoc_ct"), DbType.Int32, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("d_anhhuong_ct"), DbType.Int32, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("d_yeuthich_ct"), DbType.Int32, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("d_tratienhanh_CV"), DbType.Int32, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("d_hieutoc_CV"), DbType.Int32, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("d_anhhuong_CV"), DbType.Int32, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("d_yeuthich_CV"), DbType.Int32, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("D_DEXUAT"), DbType.AnsiString, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("D_CFP"), DbType.Int32, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("D_PTCP"), DbType.AnsiString, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("D_CV_PT"), DbType.Int32, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("H_Q1"), DbType.Int32, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("H_Q2"), DbType.Int32, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("H_Q3"), DbType.Int32, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("H_Q4"), DbType.Int32, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("H_Q5"), DbType.Int32, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("H_Q6"), DbType.Int32, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("H_Q7"), DbType.Int32, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("H_Q8"), DbType.Int32, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("H_Q9"), DbType.Int32, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("H_Q10"), DbType.Int32, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("H_Q11"), DbType.Int32, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("H_Q12"), DbType.Int32, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("H_Q13"), DbType.Int32, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("H_Q14"), DbType.Int32, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("H_CP"), DbType.Int32, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("G_COMMENT"), DbType.String, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("G_COMDATE"), DbType.DateTime, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("G_ISAPPROVE"), DbType.Int32, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("G_USERCODE"), DbType.String, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("G_CFN"), DbType.Int32, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("G_TTTUYEN"), DbType.String, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("G_CV_PT"), DbType.Int32, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("Manager_Note"), DbType.String, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("Select_Yes_or_No"), DbType.Int32, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("Priority"), DbType.String, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("Note_Reason"), DbType.String, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("IsGopY_TD"), DbType.Int32, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("GopYTD"), DbType.String, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("IsGopYTBP"), DbType.Int32, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("GopYTBP"), DbType.String, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("IsGopYCB"), DbType.Int32, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("GopYCB"), DbType.String, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("IsGopYLD"), DbType.Int32, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("GopYLD"), DbType.String, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("IsGopYTGD"), DbType.Int32, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("GopYTGD"), DbType.String, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("IsNhanXet"), DbType.Int32, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("NhanXet"), DbType.String, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("KetLuan"), DbType.String, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("IsKyLuat"), DbType.Int32, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("IsNangLuong"), DbType.Int32, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("IsViec1"), DbType.Int32, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("IsViec2"), DbType.Int32, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("IsViec3"), DbType.Int32, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("BD_IMPORT_TADD"), DbType.Int32, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("IS_SEND_TGD"), DbType.Int32, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("ID_NEW"), DbType.Int32, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("IsGopYTGD_TGD"), DbType.Int32, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("GopYTGD_TGD"), DbType.String, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("IsGopYTGD_TGD2"), DbType.Int32, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("GopYTGD_TGD2"), DbType.String, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("IsGopYP_TGD_TGD"), DbType.Int32, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("GopYP_TGD_TGD"), DbType.String, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("IsYkien_PD"), DbType.Int32, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("Ykien_PD"), DbType.String, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("IsYkien_LD"), DbType.Int32, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("Ykien_LD"), DbType.String, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("IsYkien_BP"), DbType.Int32, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("Ykien_BP"), DbType.String, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("IsYkien_CB"), DbType.Int32, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("Ykien_CB"), DbType.String, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("IsYkien_TP"), DbType.Int32, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("Ykien_TP"), DbType.String, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("IsYkien_TCB"), DbType.Int32, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("Ykien_TCB"), DbType.String, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("IsDXNB"), DbType.Int32, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("ID_OLD"), DbType.Int32, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("Project_Signed_Date"), DbType.DateTime, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("Project_Check_Date"), DbType.DateTime, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("Project_Paid_Date"), DbType.DateTime, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("Pack_FromDate"), DbType.DateTime, false)
, GARRERIAMain.FieldManager.GetFieldInfo(TableName, ("Pack_ToDate"), DbType.DateTime, false)
};
            // Runs after the fixed list is assigned, so these descriptors come after all the fixed
            // entries, in array order. Every one is typed Int32 whatever the real column type is.
            // An array entry that repeats a fixed column name adds a second descriptor, because
            // List allows duplicates. With an empty array, nothing is added. If
            // ARR_LIST_COLUMN_TMP is null, reading Length throws NullReferenceException. In that
            // case FieldCollection keeps only the fixed entries, and the ExcludedFieldList
            // assignment below is never reached.
            for (int i = 0; i < ARR_LIST_COLUMN_TMP.Length; i++) FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ARR_LIST_COLUMN_TMP[i], DbType.Int32, false));
            // A single comma-separated string with no spaces. It names the first thirteen fixed
            // entries, Eva_ID through Add_No, in the same order as the list above. None of the
            // appended Int32 columns or the later fixed columns are in it. Any name added here
            // must be spelled exactly as in FieldCollection and separated by a comma. Because this
            // assignment comes last, it only takes effect when both the list and the loop complete
            // without throwing.
            ExcludedFieldList = ("Eva_ID,Pack_ID,FromDate,ToDate,Lookups,Remarks,IsDelete,Displays,Userid,Datetimes,Proposed_FromDate,Proposed_ToDate,Add_No");
        }
    }

}
