/*
 * Filters and checks workflow steps held in DataTables, and builds follow-up rows for referred
 * steps. GetStepHasRunDK reads the current status from the shared system variables. It then
 * queries the step definitions for that status along with a run flag, and returns an error text
 * together with a filtered copy of the input table. InsertRowSendCans appends one row to a
 * caller-supplied final table for each referred step code. IsRangeContain tests a row against a
 * small line-based condition text. The last two helpers work only on the rows and tables passed in
 * and do not touch the database.
 */
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using System;
using System.Data;
using System.Linq;
using System.Data.Common;
using GARRERIA.Base.Classes;

using System.Text.RegularExpressions;
using System.Collections.Generic;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Parameters;
using GARRERIA.Global;
using GARRERIA.Tools;
using GARRERIA.ShareBusiness;
using GARRERIA.HRMBusiness.HR;

namespace GARRERIA.HRMBusiness.JobOfferManagement
{
    public partial class Job_Tran_Config_Employee_Step : ObjectBase
    {
        /// <summary>
        /// Expects dtStep to carry StepCode, OrderNum and Runed columns, with the last two typed as
        /// int. An empty dtStep comes back untouched with an empty error text.
        /// </summary>
        private static (string resultError, DataTable newTable) GetStepHasRunDK(GARRERIAMain GARRERIAMain, DataTable dtStep)
        {

            string resultError = string.Empty;


            if (dtStep.Rows.Count > 0)
            {



                //lấy bước hiện tại ở bảng tran
                string EmployeeStatusCode = Dm_Employee_Status.DLV;


                // If the system variable is missing or null, the exception is swallowed and the
                // default status code set above stays in effect.
                try
                {
                    EmployeeStatusCode = GARRERIAMain.SystemVars[TransKeys.STATUS].ToString();
                }
                catch (Exception ex)
                {

                }

                // lấy danh sách bước trong list final nhằm so sanh, loại bỏ step đã chạy

                //lấy danh sách bước
                string[] StepCode = dtStep.AsEnumerable().Select(r => r.Field<string>("StepCode")).Distinct().ToArray();


                // The distinct codes are joined with commas and passed through
                // Functions.PopulateString before going into the IN list. Only the status value is
                // sent as a real command parameter.
                string StepCodes = string.Join(",", StepCode);
                // The CTE collects which of the given codes have a DKDU record in HR_Tran_Step.
                // The left join then tags every HR_Dm_Step row of the current status with Runed 1
                // or 0.
                string[] TSql = new string[]
                       {
                          "with t as (select distinct HR_Tran_Step.StepCode from HR_Tran_Step(nolock) where HR_Tran_Step.StepCode in (",
                          Functions.PopulateString(StepCodes),
                          ") and Type='DKDU') select HR_Dm_Step.*, case when t.StepCode is not null then 1 else 0 end as Runed FROM HR_Dm_Step(nolock) left join t on HR_Dm_Step.StepCode = t.StepCode  where  Status_Code = @Status_Code",
                       };

                var myExec = string.Concat(TSql);

                DbCommand dbStep = GARRERIAMain.DbMain.GetSqlStringCommand(myExec);
                GARRERIAMain.DbMain.AddInParameter(dbStep, "@Status_Code", DbType.String, EmployeeStatusCode);
                DataTable dt = GARRERIAMain.DbMain.LoadDataTable(dbStep, "Step");

                //lấy danh sách step_code đã được lưu trong bảng trạng thái
                string[] StepCodeReadys = dt.AsEnumerable().Select(r => r.Field<string>("StepCode")).Distinct().ToArray();

                // StepCodeReadys holds every step code defined for the status, whether run or not.
                // When the status has no step definitions, the input table is returned unchanged.
                if (StepCodeReadys.Length != 0)
                {

                    // lọc bỏ step_code đã chạy khỏi danh sách
                    DataTable dtDK = dtStep.AsEnumerable()
                             .Where(myRow =>
                                 !StepCodeReadys.Contains(myRow.Field<string>("StepCode")))
                             .CopyToDataTable();

                    // xác định min, max của thứ tự trong bảng dk
                    int Min = dtDK.AsEnumerable().Min(r => r.Field<int>("OrderNum"));
                    // Min and Max bound the gap check below. For example, remaining OrderNum
                    // values 2, 3 and 5 make the loop cover 2 through 5.
                    int Max = dtDK.AsEnumerable().Max(r => r.Field<int>("OrderNum"));

                    DataTable dtDK_1 = dtDK.AsEnumerable()
                           .Where(myRow =>
                               myRow.Field<int>("Runed") == 1).CopyToDataTable();

                    // Any() is tested first because CopyToDataTable throws on an empty sequence.
                    // Clone() supplies an empty table with the same columns instead.
                    DataTable dtLastRun = (dtDK.AsEnumerable()
                           .Where(myRow =>
                               myRow.Field<int>("Runed") == 1).Any())
                           ? dtDK.AsEnumerable()
                           .Where(myRow =>
                               myRow.Field<int>("Runed") == 1).CopyToDataTable() : dtDK.Clone();

                    //Nếu bị thiếu step bước nào thì sẽ không được lưu
                    Dictionary<int, string> dic = new Dictionary<int, string>();

                    // Every order number in the range needs at least one row with Runed 1. For
                    // example, Min 1, Max 3 and run rows at orders 1 and 3 append "Chưa làm bước
                    // 2\n" to the error text.
                    for (int i = Min; i <= Max; i += 1)
                    {
                        // The filter compares OrderNum with a quoted literal, which the DataTable
                        // expression engine converts to the column's type.
                        DataRow[] result = dtDK_1.Select(string.Format("[OrderNum]='{0}'", i));
                        DataRow[] result2 = dtLastRun.Select(string.Format("[OrderNum]='{0}'", i));
                        if (result.Length == 0)
                        {
                            //Kiểm tra bước trước đã run hay chưa thì mới báo
                            if (result2.Length == 0)
                            {
                                resultError += string.Format("Chưa làm bước {0}\n", i);
                            }
                            else
                            { 
                                // When dtLastRun has rows for this order number, the message also
                                // names their distinct ReferStepCode values as alternatives.
                                string StepBeforeRun = string.Join(",", result2.AsEnumerable().Select(r => r.Field<string>("ReferStepCode")).Distinct().ToArray());
                                resultError += string.Format("Chưa làm bước {0} hoặc {1}\n", i, StepBeforeRun);
                            }
                        }
                    }



                    // The returned table is built from the original dtStep, not from dtDK, and
                    // keeps only rows whose Runed is 0.
                    dtStep = dtStep.AsEnumerable()
                               .Where(myRow =>
                                   myRow.Field<int>("Runed") == 0).CopyToDataTable();

                }




            }


            // An empty resultError means every order number between Min and Max had a run row, or
            // that no check was made.
            return (resultError, dtStep);

        }
        /// <summary>
        /// Each comma-separated code in row's ReferStepCode yields one new row in tableFinal. The
        /// row is filled with fixed values plus Apply_Pro_ID, Send_Date and the approver copied
        /// from the first tableResult row with that StepCode.
        /// </summary>
        private static DataRow InsertRowSendCans(DataRow finalRow, DataTable tableResult, DataTable tableFinal, DataRow row)
        {
            var newRow = finalRow;
            //kh lay nguoi nhan
            string[] StepReferInvite = (row["ReferStepCode"]).ToString().Split(',');
            var emails = StepReferInvite.ToList();

            foreach (var email in emails)
            {


                //lấy info bước duyệt email
                var rowToSendEmail = tableResult.AsEnumerable().FirstOrDefault(r => r.Field<string>("StepCode") == email);

                //muốn tạo thêm mới dòng, sử dụng datatable trả
                //thêm cho datatable của mình 

                newRow = tableFinal.NewRow();
                newRow[TransKeys.CANDIDATE_CODE] = c9fe4290b4b6301c9da62729ceef9c9ac;
                newRow[TransKeys.CUSTOMER_CODE] = c85b3e3ae3a6a532a73f114a75d760457;
                newRow["Org_Code"] = c785f68cc2135a7229cceff3d04c77aa0;
                newRow[TransKeys.CAREER_CENTER_CODE] = ca2cd86e519d6d64c47d4c779fa8f682c;
                newRow[TransKeys.APPROVAL_TYPE_ID] = c3986228b9fc9ef76b015b51ef9e4dcda;
                newRow[TransKeys.APPROVE_USER] = "";
                // Tran_Refer_Order ties each new row back to the Order_Num of the source row.
                newRow["Tran_Refer_Order"] = row["Order_Num"];
                newRow["Step_Code"] = email;
                newRow[TransKeys.EMAIL_DATE] = DateTime.Today;
                newRow[TransKeys.CREATE_DATE] = new DateTime(2020, 5, 5);
                newRow["Is_Back"] = 0;
                newRow[TransKeys.APPLY_PRO_ID] = rowToSendEmail["Apply_Pro_ID"];
                newRow["Send_Date"] = rowToSendEmail["Send_Date"];
                newRow[TransKeys.APPROVE_USER] = rowToSendEmail[TransKeys.APPROVE_USER];
                newRow["In_Progress"] = true;
                newRow["Is_Rate"] = false;
                newRow["Status"] = "";
                newRow["Is_Tran"] = false;
                newRow["Type"] = "LNLV";
                tableFinal.Rows.Add(newRow);


            }
            // The input row comes back as it was, and the rows added here reach the caller only
            // through tableFinal.
            return row;
        }

        /// <summary>
        /// Returns true as soon as any single condition line holds, so the lines act as
        /// alternatives. An empty expression, or one where no line is satisfied, gives false.
        /// </summary>
        private static bool IsRangeContain(DataRow finalRow, string rangeExpression)
        {
            bool result = false;
            rangeExpression = rangeExpression.Trim();
            // Lines are split on ";\r\n", "\r" or "\n". A semicolon with no line break after it
            // stays part of the line.
            string[] defExps = Regex.Split(rangeExpression, @";\r\n|\r|\n");


            // For example, "Age > 30\nDept = [IT]" checked against a row with Age 25 and Dept IT
            // fails the first line and returns true on the second.
            foreach (string exp in defExps)
            {

                // Group 1 takes the field name, group 2 the operator, and group 3 the rest of the
                // line as the value.
                string pattern = @"(\w+)\s*(<|<=|>|>=|=|LIKE|~)\s*(.*)";
                Match m = Regex.Match(exp.Trim(), pattern);
                if (m.Success)
                {
                    string fieldName = m.Groups[1].Value;
                    string oper = m.Groups[2].Value;
                    string value = m.Groups[3].Value;

                    // Square brackets around a value are removed, so "Dept = [IT]" compares the
                    // cell against IT.
                    if (value.StartsWith("[") && value.EndsWith("]"))
                    {
                        value = value.Substring(1, value.Length - 2);
                    }

                    // A line naming a column the row's table lacks, or hitting a DBNull cell, is
                    // passed over and can never make the result true.
                    if (!finalRow.Table.Columns.Contains(fieldName))
                    {
                        continue;
                    }

                    if (finalRow[fieldName] == DBNull.Value)
                    {
                        continue;
                    }


                    // Both "=" and LIKE use plain string equality on the cell's ToString() text,
                    // with no wildcard matching.
                    if (oper == "=" || oper.ToUpper() == "LIKE")
                    {
                        // So với toán tử "=" trong SQL
                        if (finalRow[fieldName].ToString() == value)
                        {
                            return true;
                        }
                        else
                        {
                            
                            continue;
                        }
                    }
                    else if (oper == "<") // Toan tu '<'
                    {
                        //Kiem tra xem co thoa dieu kien khong bang cach chuyen ve so khi can
                        double p, v;
                        // Both the cell text and the value must parse as double, so a non-numeric
                        // side makes this line fail instead of throwing.
                        if ((double.TryParse(finalRow[fieldName].ToString(), out p)
                                    && double.TryParse(value, out v)
                                    && p < v))
                        {
                            return true;
                        }
                        else
                        {
                            continue;
                        }
                    }
                    else if (oper == ">") // Toan tu '>'
                    {
                        //Kiem tra xem co thoa dieu kien khong bang cach chuyen ve so khi can
                        double p, v;
                        if ((double.TryParse(finalRow[fieldName].ToString(), out p)
                                   && double.TryParse(value, out v)
                                   && p > v))
                        {
                            return true;
                        }
                        else
                        {
                            continue;
                        }
                    }
                    else if (oper == "<=") // Toan tu '<='
                    {
                        //Kiem tra xem co thoa dieu kien khong bang cach chuyen ve so khi can
                        double p, v;
                        if ((double.TryParse(finalRow[fieldName].ToString(), out p)
                                   && double.TryParse(value, out v)
                                   && p <= v))
                        {
                            return true;
                        }
                        else
                        {
                            continue;
                        }
                    }
                    else if (oper == ">=") // Toan tu '>='
                    {
                        //Kiem tra xem co thoa dieu kien khong bang cach chuyen ve so khi can
                        double p, v;
                        if ((double.TryParse(finalRow[fieldName].ToString(), out p)
                                   && double.TryParse(value, out v)
                                   && p >= v))
                        {
                            return true;
                        }
                        else
                        {
                            continue;
                        }
                    }



                }


            }
            return result;
        }
    }
}
