/*
 * Creates one new employee from the values entered on this form and writes that employee to
 * several HR tables inside a single transaction. The handler first checks the entered identifier
 * and the selected combo values, and any failed check ends it early. It then generates an employee
 * id, and from that id an enroll number. Next it splits a delimited address into province,
 * district and commune codes. Finally it adds one linked row to each table held by
 * Hr_Employee_Manager and writes every table with the same transaction. The generated id, kept in
 * auto_employee_id, is the key that ties all of these rows together.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Utilities;
using System.Data.Common;
using GARRERIA.Base.Classes;
namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_Employee_Info_EditList: FrmDataEditList
    {
        /// <summary>
        /// The whole body is wrapped in a try with an empty catch. Any exception that escapes the
        /// inner handlers, including one raised before the connection is created, ends the handler
        /// without showing a message.
        /// </summary>
        private void SaveEmployeeClick(object sender, EventArgs e)
        {
            try
            {
                // The sequence text box value is used three ways: it is compared with a lookup
                // string, it is checked for an existing employee, and it is passed into the
                // Hr_Employee_Manager constructor.
                string isBelong = sequenceTextBox.Textbox.Text;
                // When the text equals the lookup string, the user must confirm with Yes. Any
                // other answer returns focus to the text box and stops the save.
                if (isBelong == Lookups.StringLookup.Get(1660820))
                {
                    if (GARRERIAMessageBox.ShowYesNoMessage(this.GARRERIAMain.MsgManager.Localize(Lookups.StringLookup.Get(1660946))) != System.Windows.Forms.DialogResult.Yes)
                    {
                        sequenceTextBox.Focus();
                        return;
                    }
                }
                // When Check_Employee_ID returns true, an info message is shown and the handler
                // returns with focus on the text box, so the user can enter a different value.
                if (Hr_Employee_Infor.Check_Employee_ID(this.GARRERIAMain, isBelong))
                {
                    GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText(Lookups.StringLookup.Get(1661023), Lookups.StringLookup.Get(1661066)));
                    sequenceTextBox.Focus();
                    return;
                }
                // With no rows in the bound data table, the handler returns quietly. This happens
                // before the wait dialog is shown, so there is nothing to hide.
                if (base.DataObject.DataTable.Rows.Count == 0)
                {
                    return;
                }
                // The wait dialog opened here is hidden after the connection block. Some branches
                // also hide it earlier.
                GARRERIAMain.WaitDialogShow(GARRERIAMain.ResourceManager.GetLocalizedText(Lookups.StringLookup.Get(725356), Lookups.StringLookup.Get(648027)), "", 2, 5);
               
                DataSet srcDataSet = employeeInfoView.DataSet.Copy();
                // The transaction stays null unless WorkingMode is 1. The commit and rollback code
                // below check for null before using it.
                DbTransaction transaction = null;
                // The manager receives "1", the sequence text and a flag. The flag is true when
                // the integer lookup is non-zero.
                Hr_Employee_Manager hrManager = new Hr_Employee_Manager(this.GARRERIAMain, "1", isBelong, Lookups.IntLookup.Get(580796) != 0);
                Hr_Employee_Infor hr_Info = new Hr_Employee_Infor(this.GARRERIAMain, Lookups.IntLookup.Get(580800) != 0);
                bool isUnicodeEmployeeName = true;
                // If the system variable is missing or its text is not a boolean, the empty catch
                // keeps the default of true.
                try
                {
                    isUnicodeEmployeeName = System.Convert.ToBoolean(GARRERIAMain.SystemVars.GetSystemVar(Lookups.StringLookup.Get(1661159)).ToString());
                }
                catch { }
                // Moves focus to the toolbar before any editor values are read below.
                ToolBar.Focus();
                #region Variable declare
                // empIdMethod and autoEmpID are passed by ref to AutoCreateEmployeeId, which may
                // overwrite them. The resulting empIdMethod is then passed on to
                // AutoCreateEnrollNumber.
                decimal empIdMethod = 1;
                string autoEmpID = "0";
                DateTime now = System.DateTime.Today;
                List<string> lstListSuccess = new List<string>();
                List<string> lstListWarming = new List<string>();
                // ht gives AutoCreateEmployeeId the organisation values, keyed by lookup strings.
                // At this point most of its values are empty strings.
                Hashtable ht = new Hashtable();
                string pid = string.Empty;
                string branchId = string.Empty;
                string departmentId = string.Empty;
                string sectionId = string.Empty;
                string mainOrg = string.Empty;
                string passWord = string.Empty;
                string loginName = string.Empty;
                ht.Add(Lookups.StringLookup.Get(5273), pid);
                ht.Add(Lookups.StringLookup.Get(3162), branchId);
                ht.Add(Lookups.StringLookup.Get(3463), departmentId);
                ht.Add(Lookups.StringLookup.Get(3536), sectionId);
                ht.Add(Lookups.StringLookup.Get(45140), mainOrg);
                ht.Add(Lookups.StringLookup.Get(48992), passWord);
                ht.Add(Lookups.StringLookup.Get(49013), loginName);
                ht.Add(Lookups.StringLookup.Get(49013), identityNumber);
                ht.Add(Lookups.StringLookup.Get(25989), "");
                #endregion
                // The employee id comes from the identity combo. An empty value shows a localized
                // error and stops the save before any database work starts.
                string employee_id = identityCombo.txtID.EditValue.ToString();
                if (string.IsNullOrEmpty(employee_id))
                {
                    GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText(Lookups.StringLookup.Get(1661208), Lookups.StringLookup.Get(1661269)));
                    return;
                }
                // Only the date part is kept, so a time of day picked in the control is dropped.
                // This date then fills many date columns below.
                DateTime effectDate = System.Convert.ToDateTime(dateCom.DateTime.EditValue.ToString()).Date;
                
                // belongID and depID are checked in the same way as the employee id. Each empty
                // value stops the save with its own localized error.
                string belongID = comboSecond.ComboBox.EditValue.ToString();
                if (string.IsNullOrEmpty(belongID))
                {
                    GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText(Lookups.StringLookup.Get(1661316), Lookups.StringLookup.Get(1661373)));
                    return;
                }
                string depID = comboCom.ComboBox.EditValue.ToString();
                if (string.IsNullOrEmpty(depID))
                {
                    GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText(Lookups.StringLookup.Get(1661418), Lookups.StringLookup.Get(1661463)));
                    return;
                }
                // The using block disposes the connection when the block ends, whether the writes
                // committed or a catch ran.
                using (DbConnection conn = GARRERIAMain.DbMain.CreateConnection())
                {
                    try
                    {
                        // In WorkingMode 1 the local connection is opened and a DbTransaction
                        // begins on it. Any other mode starts an online transaction through
                        // DbMain, and the local transaction variable stays null.
                        if (((int)GARRERIAMain.DbMain.WorkingMode) == 1)
                        {
                            conn.Open();
                            transaction = conn.BeginTransaction();
                        }
                        else
                            GARRERIAMain.DbMain.BeginTransactionOnline();

                        #region Auto check employee
                        // auto_employee_id starts empty and is filled by AutoCreateEmployeeId
                        // through ref. After that it becomes the key copied into every row added
                        // below.
                        string auto_employee_id = "";
                        GARRERIAMain.WaitDialogSetCaption(this.GARRERIAMain.ResourceManager.GetLocalizedText(Lookups.StringLookup.Get(1661506), Lookups.StringLookup.Get(1661541) + identityNumber));
                        // issueDate and computedExpiryDate are fields of this partial class. Their
                        // values are later written to the info row.
                        DateTime tmp_effect_date_ = issueDate;
                        DateTime end_effect_date_ = computedExpiryDate;
                        // When the computed expiry date is today or later, a yes/no prompt
                        // appears. Answering anything but Yes hides the wait dialog, and the code
                        // then moves on to id generation.
                        if (end_effect_date_ >= DateTime.Today)
                        {
                            if (GARRERIAMessageBox.ShowYesNoMessage(string.Format("Ngày hiệu lực vượt quá ngày hiện tại {0:yyyy/MM/dd}, bạn có muốn tiếp tục xử lý... ", DateTime.Today)) != System.Windows.Forms.DialogResult.Yes)
                            {
                                GARRERIAMain.WaitDialogHide();
                            }
                        }
                        int effectiveDays = 0;

                        // Employee_Id is assigned while auto_employee_id is still empty, so the
                        // manager receives an empty string here.
                        hrManager.Employee_Id = auto_employee_id;
                        // A non-empty error string is turned into an exception. The catch below
                        // then rolls back the transaction and shows the text.
                        string errMsg = Hr_Employee_Infor.AutoCreateEmployeeId(this.GARRERIAMain, transaction, ht, now, ref autoEmpID, ref auto_employee_id, ref empIdMethod);
                        if (errMsg != "")
                        {
                            throw new System.Exception(errMsg);
                        }
                        // The enroll number is built from the id just generated and the method
                        // value returned through ref. effectiveDays also comes back through ref
                        // and is stored later in the other row.
                        errMsg = Hr_Employee_Infor.AutoCreateEnrollNumber(this.GARRERIAMain, transaction, auto_employee_id, empIdMethod, ref effectiveDays);
                        if (errMsg != "")
                        {
                            throw new System.Exception(errMsg);
                        }


                        // These four values default to empty. They stay empty when positionKeyword
                        // is null or blank, or when nothing in it matches, and they are written to
                        // the info row in either case.
                        string province_swiftcode = "", district_swiftcode = "", communes_swiftcode = "", home_address_2 = "";
                        // positionKeyword is treated as an address. It is split on '@' when the
                        // text contains one, otherwise on '.'. Only a split into 3 or 4 parts is
                        // looked up.
                        if (positionKeyword != null)
                        {
                            if (positionKeyword.ToString().Trim().Length > 0)
                            {
                                string addr = positionKeyword.ToString().Trim();
                                string[] addrLst = { };
                                if (addr.Contains("@"))
                                {
                                    string tempAddr = addr.Trim();
                                    addrLst = tempAddr.Split('@');
                                }
                                else
                                {
                                    string tempAddr = addr.Trim();
                                    addrLst = tempAddr.Split('.');
                                }

                                // In four parts the order is commune, district, province, extra
                                // line. For example "A@B@C@D" looks up province C, then district B
                                // within it, then commune A within that district, and keeps D as
                                // the second address line.
                                if (addrLst.Length == 4)
                                {
                                    // A part is looked up only when it is longer than 3
                                    // characters. Shorter parts are treated the same as a failed
                                    // match.
                                    if (addrLst[2].Length > 3)
                                    {
                                        // Each lookup runs twice: once to test for a non-empty
                                        // result, and once more to take that result.
                                        if (hrManager.Hr_Info.Check_PROVINCES_ID_NEW(addrLst[2].Trim()) != "")
                                        {
                                            province_swiftcode = hrManager.Hr_Info.Check_PROVINCES_ID_NEW(addrLst[2].Trim());
                                            bool districtFound = false;
                                            if (addrLst[1].Length > 3)
                                            {
                                                if (hrManager.Hr_Info.Check_DISTRICT_ID_NEW(addrLst[1].Trim(), province_swiftcode) != "")
                                                {
                                                    districtFound = true;
                                                    district_swiftcode = hrManager.Hr_Info.Check_DISTRICT_ID_NEW(addrLst[1].Trim(), province_swiftcode);
                                                    bool communesFound = false;
                                                    if (addrLst[0].Length > 3)
                                                    {
                                                        if (hrManager.Hr_Info.Check_DM_COMMUNES_ID_NEW(addrLst[0].Trim(), district_swiftcode) != "")
                                                        {
                                                            communesFound = true;
                                                            communes_swiftcode = hrManager.Hr_Info.Check_DM_COMMUNES_ID_NEW(addrLst[0].Trim(), district_swiftcode.ToString());
                                                            // The fourth part is kept only when the commune
                                                            // matched and the part itself is longer than 3
                                                            // characters.
                                                            if (addrLst[3].Length > 3)
                                                            {
                                                                home_address_2 = addrLst[3].Trim();
                                                            }
                                                        }
                                                    }
                                                    // A commune that was not matched, whether too short
                                                    // or not found, leads to a prompt.
                                                    if (!communesFound)
                                                    {
                                                        // A No answer takes the empty branch. Any other
                                                        // answer shows an error message and hides the wait
                                                        // dialog.
                                                        if (GARRERIAMessageBox.ShowYesNoMessage("詳細資料的鎮村異常! 如果要繼續寫入資料，請按「Yes」。\\n??? ") == System.Windows.Forms.DialogResult.No)
                                                        {

                                                        }
                                                        else
                                                        {
                                                            GARRERIAMessageBox.ShowErrorMessage("已停止匯入... ");
                                                            GARRERIAMain.WaitDialogHide();
                                                        }
                                                    }
                                                }
                                            }
                                            // A district that was not matched leads to a prompt
                                            // with the same two outcomes as the commune prompt.
                                            if (!districtFound)
                                            {
                                                if (GARRERIAMessageBox.ShowYesNoMessage("詳細資料的縣市異常! 如果要繼續寫入資料，請按「Yes」。\\n??? ") == System.Windows.Forms.DialogResult.No)
                                                {

                                                }
                                                else
                                                {
                                                    GARRERIAMessageBox.ShowErrorMessage("已停止匯入... ");
                                                    GARRERIAMain.WaitDialogHide();
                                                }
                                            }
                                        }
                                    }
                                }
                                else if (addrLst.Length == 3)
                                {
                                    // In three parts the order is district, province, commune. For
                                    // example "X.Y.Z" looks up province Y, then district X, then
                                    // commune Z. No second address line is set in this case.
                                    if (addrLst[1].Length > 3)
                                    {
                                        if (hrManager.Hr_Info.Check_PROVINCES_ID_NEW(addrLst[1].Trim()) != "")
                                        {
                                            province_swiftcode = hrManager.Hr_Info.Check_PROVINCES_ID_NEW(addrLst[1].Trim());
                                            bool districtFound = false;
                                            if (addrLst[0].Length > 3)
                                            {
                                                if (hrManager.Hr_Info.Check_DISTRICT_ID_NEW(addrLst[0].Trim(), province_swiftcode) != "")
                                                {
                                                    districtFound = true;
                                                    district_swiftcode = hrManager.Hr_Info.Check_DISTRICT_ID_NEW(addrLst[0].Trim(), province_swiftcode);
                                                    bool communesFound = false;
                                                    if (addrLst[2].Length > 3)
                                                    {
                                                        if (hrManager.Hr_Info.Check_DM_COMMUNES_ID_NEW(addrLst[2].Trim(), district_swiftcode) != "")
                                                        {
                                                            communesFound = true;
                                                            communes_swiftcode = hrManager.Hr_Info.Check_DM_COMMUNES_ID_NEW(addrLst[2].Trim(), district_swiftcode);
                                                        }
                                                    }
                                                    // Same prompt and outcomes as in the four-part case,
                                                    // here for a commune that was not matched.
                                                    if (!communesFound)
                                                    {
                                                        if (GARRERIAMessageBox.ShowYesNoMessage("詳細資料的鎮村異常! 如果要繼續寫入資料，請按「Yes」。\\n??? ") == System.Windows.Forms.DialogResult.No)
                                                        {

                                                        }
                                                        else
                                                        {
                                                            GARRERIAMessageBox.ShowErrorMessage("已停止匯入... ");
                                                            GARRERIAMain.WaitDialogHide();
                                                        }
                                                    }
                                                }
                                            }
                                            // Same prompt and outcomes as in the four-part case,
                                            // here for a district that was not matched.
                                            if (!districtFound)
                                            {
                                                if (GARRERIAMessageBox.ShowYesNoMessage("詳細資料的縣市異常! 如果要繼續寫入資料，請按「Yes」。\\n??? ") == System.Windows.Forms.DialogResult.No)
                                                {

                                                }
                                                else
                                                {
                                                    GARRERIAMessageBox.ShowErrorMessage("已停止匯入... ");
                                                    GARRERIAMain.WaitDialogHide();
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        #endregion
                        // The info row is filled first because every other table copies its key
                        // column from this row.
                        DataRow assmentRow = hrManager.Hr_Info.AddNew();
                        assmentRow[Lookups.StringLookup.Get(4996)] = auto_employee_id;
                        assmentRow[Lookups.StringLookup.Get(1110)] = departmentKeyword;
                        assmentRow[Lookups.StringLookup.Get(48992)] = passWord;
                        assmentRow[Lookups.StringLookup.Get(49013)] = loginName;
                        assmentRow[Lookups.StringLookup.Get(3724)] = gender;
                        // The issue date goes to one column, and the computed expiry date is
                        // written further down.
                        assmentRow[Lookups.StringLookup.Get(1271)] = tmp_effect_date_;
                        assmentRow[Lookups.StringLookup.Get(25718)] = identityNumber;
                        assmentRow[Lookups.StringLookup.Get(25741)] = endDate;
                        // effectDate is written to four different date columns of the info row.
                        assmentRow[Lookups.StringLookup.Get(26092)] = effectDate;
                        assmentRow[Lookups.StringLookup.Get(341725)] = effectDate;
                        assmentRow[Lookups.StringLookup.Get(398156)] = effectDate;
                        assmentRow[Lookups.StringLookup.Get(125088)] = effectDate;
                        assmentRow[Lookups.StringLookup.Get(25989)] = belongID;
                        assmentRow[Lookups.StringLookup.Get(29148)] = employee_id;
                        assmentRow[Lookups.StringLookup.Get(189039)] = positionKeyword;
                        assmentRow[Lookups.StringLookup.Get(1662050)] = end_effect_date_;
                        assmentRow[Lookups.StringLookup.Get(189100)] = province_swiftcode;
                        assmentRow[Lookups.StringLookup.Get(189158)] = district_swiftcode;
                        assmentRow[Lookups.StringLookup.Get(189266)] = communes_swiftcode;
                        assmentRow[Lookups.StringLookup.Get(189083)] = home_address_2;


                        // Each child row copies the key column from the info row, so all the
                        // tables share the generated employee id.
                        DataRow positionRow = hrManager.Hr_Position.AddNew();
                        positionRow[Lookups.StringLookup.Get(4996)] = assmentRow[Lookups.StringLookup.Get(4996)];
                        // The position row also takes the employee id from the identity combo and
                        // the department chosen in comboCom.
                        positionRow[Lookups.StringLookup.Get(3162)] = employee_id;
                        positionRow[Lookups.StringLookup.Get(3463)] = depID;
                        positionRow[Lookups.StringLookup.Get(1210)] = effectDate;

                        DataRow contractRow = hrManager.Hr_Contract.AddNew();
                        contractRow[Lookups.StringLookup.Get(4996)] = assmentRow[Lookups.StringLookup.Get(4996)];
                        contractRow[Lookups.StringLookup.Get(25989)] = belongID;
                        contractRow[Lookups.StringLookup.Get(1210)] = effectDate;
                        // Calculate_ContractPeriod is called only after the key, belongID and
                        // effectDate are set on the row, so it works from those values.
                        hrManager.Hr_Contract.Calculate_ContractPeriod(contractRow);

                        DataRow statusRow = hrManager.Hr_Status.AddNew();
                        statusRow[Lookups.StringLookup.Get(4996)] = assmentRow[Lookups.StringLookup.Get(4996)];
                        statusRow[Lookups.StringLookup.Get(69162)] = effectDate;
                        // The status row gets the code that Dm_Employee_Status reports for a
                        // working employee.
                        statusRow[Lookups.StringLookup.Get(25636)] = Dm_Employee_Status.GetEmployee_Status_IsWorking(this.GARRERIAMain);

                        DataRow imgRow = hrManager.Hr_Img.AddNew();
                        imgRow[Lookups.StringLookup.Get(4996)] = assmentRow[Lookups.StringLookup.Get(4996)];

                        DataRow otherRow = hrManager.Hr_Other.AddNew();
                        otherRow[Lookups.StringLookup.Get(4996)] = assmentRow[Lookups.StringLookup.Get(4996)];
                        // effectiveDays is the value returned by AutoCreateEnrollNumber.
                        otherRow[Lookups.StringLookup.Get(647087)] = effectiveDays;

                        DataRow eduRow = hrManager.Hr_Education.AddNew();
                        eduRow[Lookups.StringLookup.Get(4996)] = assmentRow[Lookups.StringLookup.Get(4996)];

                        // The salary base row starts on effectDate. The image, education and
                        // concurrent-position rows get only the key.
                        DataRow salaryBaseRow = hrManager.Salary_Base.AddNew();
                        salaryBaseRow[Lookups.StringLookup.Get(4996)] = assmentRow[Lookups.StringLookup.Get(4996)];
                        salaryBaseRow[Lookups.StringLookup.Get(24457)] = effectDate;

                        DataRow concurrentRow = hrManager.Hr_Pos_Concurrent.AddNew();
                        concurrentRow[Lookups.StringLookup.Get(4996)] = assmentRow[Lookups.StringLookup.Get(4996)];
                        // EndEdit closes the pending row edits before any UpdateData runs.
                        hrManager.EndEdit();
                        // Every table is written with the same transaction, which is null in
                        // online mode. Hr_Info is written first, ahead of the tables that use its
                        // key.
                        hrManager.Hr_Info.UpdateData(transaction);
                        hrManager.Hr_Position.UpdateData(transaction);
                        hrManager.Hr_Contract.UpdateData(transaction);
                        hrManager.Hr_Status.UpdateData(transaction);
                        hrManager.Hr_Img.UpdateData(transaction);
                        hrManager.Hr_Other.UpdateData(transaction);
                        hrManager.Hr_Education.UpdateData(transaction);
                        hrManager.Salary_Base.UpdateData(transaction);
                        hrManager.Hr_Pos_Concurrent.UpdateData(transaction);
                        // The commit step runs only when a local transaction exists. WorkingMode 2
                        // commits it directly, and any other mode commits through DbMain.
                        if (transaction != null)
                        {
                            if (((int)GARRERIAMain.DbMain.WorkingMode) == 2)
                            {
                                transaction.Commit();
                            }
                            else
                                GARRERIAMain.DbMain.CommitTransactionOnline();
                        }
                    }
                    catch (GARRERIAException ex)
                    {
                        // GARRERIAException is caught before the general Exception because it is
                        // the more specific type. Both catches roll back in the same way and then
                        // show the message.
                        if (transaction != null)
                        {
                            if (((int)GARRERIAMain.DbMain.WorkingMode) == 2)
                            {
                                transaction.Rollback();
                            }
                            else
                                GARRERIAMain.DbMain.RollbackTransaction(transaction);
                        }
                        // The error is shown to the user and not rethrown, so the code after the
                        // using block still runs.
                        GARRERIAMessageBox.ShowErrorMessage(ex.Message);
                    }
                    catch (System.Exception err)
                    {
                        // The rollback choice matches the GARRERIAException catch above: a direct
                        // Rollback in WorkingMode 2, otherwise RollbackTransaction through DbMain.
                        if (transaction != null)
                        {
                            if (((int)GARRERIAMain.DbMain.WorkingMode) == 2)
                            {
                                transaction.Rollback();
                            }
                            else GARRERIAMain.DbMain.RollbackTransaction(transaction);
                        }

                        GARRERIAMessageBox.ShowErrorMessage(err.Message);
                    }
                }
                // This runs after the using block whatever its outcome. It hides the wait dialog
                // and then shows the summary message.
                GARRERIAMain.WaitDialogHide();
                // The localized text is followed by the entries of lstListSuccess, joined with ",
                // ".
                GARRERIAMessageBox.ShowInfoMessage(
                    this.GARRERIAMain.ResourceManager.GetLocalizedText(Lookups.StringLookup.Get(1662079), Lookups.StringLookup.Get(1662142)) + string.Join(", ", lstListSuccess)
                );
                // The warning summary appears only when lstListWarming has at least one entry.
                if (lstListWarming.Count > 0)
                {
                    GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText(Lookups.StringLookup.Get(1662195), Lookups.StringLookup.Get(1662244)) + string.Join(", ", lstListWarming));
                }
                
            }
            catch{}
        }
    }
}
