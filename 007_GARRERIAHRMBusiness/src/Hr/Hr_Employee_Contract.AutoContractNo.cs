/*
 * Fills in blank contract numbers on a table of employee contract rows by expanding a
 * '+'-separated pattern taken from a matching row of the dataset's Ht_Contract table. Rows are
 * walked through the table's default view, sorted by contract type, while a hashtable tracks how
 * many rows each employee ID has reached so far for the per-employee sequence token. Each pattern
 * token becomes a zero-padded counter value from GetMaxAutoNo, part of the effective date or
 * employee ID, an organization code, or literal text, and the pieces are joined in order.
 * Generated numbers are written back into their rows. When business-rule checking is on, a row
 * lacking a pattern key stops the run with an exception. Two system settings and the current
 * customer decide how counter keys are built.
 */
using GARRERIA.Global.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace GARRERIA.HRMBusiness.HR
{
    /// <summary>
    /// summary of HR_EMPLOYEE_CONTRACT business object
    /// </summary>
    public partial class Hr_Employee_Contract : ObjectBase
    {
        /// <summary>
        /// Auto create contract no
        /// </summary>
        /// <param name="dataTable">Datable for fill data</param>
        /// <param name="garreriaMain">GARRERIAMain variable</param>
        public static void AutoContractNo(GARRERIAMain garreriaMain, DataTable dataTable, DataSet dataSet, String prOrgId, String orgId, bool IsAddNewEmployee, bool check_businessRule)
        {
            // Exceptions raised inside, including the business-rule error and the pattern errors,
            // are caught below only to be rethrown, so callers receive them with their original
            // types.
            try
            {
                // An empty table returns at once, without any server call or counter lookup.
                if (dataTable.Rows.Count > 0)
                {
                    DateTime sysdate = Functions.GetDateTimeServer(garreriaMain);
                    string contractNo = string.Empty;
                    // count holds the latest counter value and is shared across tokens and rows.
                    // tokenNumber only receives each TryParse result.
                    int count = 0;
                    int tokenNumber = 0;

                    // Sorting fixes the order in which rows are numbered. The loop writes only
                    // contractNo, which is not the sort key, so the view order and index i stay
                    // stable while rows are edited. Sorting on a column the loop writes would
                    // shift rows under the index.
                    dataTable.DefaultView.Sort = "contractType_id asc";
                    // hstype maps each EMPLOYEE_ID to the zero-based position of its current row
                    // among that employee's rows in view order: the first row stores 0, the second
                    // 1, and so on. Rows that already have a contract number are counted too,
                    // because the update runs before the blank check.
                    Hashtable hstype = new Hashtable();
                    string tmpType = string.Empty;

                    for (int i = 0; i < dataTable.DefaultView.Count; i++)
                    {
                        // tmpType holds the employee ID, not a contract type. It keys hstype and
                        // is also appended to the per-employee counter keys below.
                        tmpType = dataTable.DefaultView[i]["EMPLOYEE_ID"].ToString();
                        if (!hstype.ContainsKey(tmpType))
                        {
                            hstype.Add(tmpType, 0);
                        }
                        else
                        {
                            hstype[tmpType] = Convert.ToInt32(hstype[tmpType]) + 1;
                        }

                        // Only rows with an empty contractNo are numbered. Rows that are already
                        // filled keep their number but still pass through the business-rule check
                        // at the end.
                        if (dataTable.DefaultView[i]["contractNo"].ToString().Equals(string.Empty))
                        {
                            contractNo = string.Empty;

                            // Rows.Find looks up the pattern row by this row's AUTOCONTRACTNO,
                            // using the Ht_Contract table's primary key, so that key must be
                            // defined or Find throws. When no pattern matches, contractNo stays
                            // empty and the row is left unchanged.
                            DataRow dr = dataSet.Tables["Ht_Contract"].Rows.Find(dataTable.DefaultView[i]["AUTOCONTRACTNO"].ToString());
                            if (dr != null)
                            {
                                string format = dr["totalNo"].ToString();
                                string type = dr["type"].ToString();
                                // The three date strings are derived for every matched row, even
                                // when the pattern has no date tokens, so a row without an
                                // effectiveDate fails here. For an effective date on the fifth of
                                // March, they are the four-digit year, "03/" followed by the year,
                                // and "05/03/" followed by the year. They go into the YEAR, MONTH
                                // and DAY counter keys.
                                string effectiveYear = Convert.ToDateTime(dataTable.DefaultView[i]["effectiveDate"]).Year.ToString();
                                string effectiveMonth = Convert.ToDateTime(dataTable.DefaultView[i]["effectiveDate"]).ToString("MM/yyyy");
                                string effectiveDay = Convert.ToDateTime(dataTable.DefaultView[i]["effectiveDate"]).ToString("dd/MM/yyyy");
                                string keyValue = dr["AUTOCONTRACTNO"].ToString();
                                // startValue is read up front for the STARTVALUE token. A null
                                // startValue makes Convert.ToDecimal throw even if the pattern
                                // does not use that token.
                                decimal startValue = Convert.ToDecimal(dr["startValue"]);
                                bool canAutoContractEffectiveDate = false;
                                bool ChangeFormatWithDot = false;
                                // Both settings are reread for each row. If a lookup or conversion
                                // throws, the empty catch leaves any flag not yet assigned at
                                // false, so a missing setting counts as off.
                                try
                                {
                                    canAutoContractEffectiveDate = Convert.ToBoolean(garreriaMain.SystemVars.GetSystemVar("cfg.CanAutoContractEffectiveDate"));
                                    ChangeFormatWithDot = Convert.ToBoolean(garreriaMain.SystemVars.GetSystemVar("cfg.Hr_ChangeFormat_WithDot"));
                                }
                                catch { }

                                // An empty pattern produces no number, and the row is not updated.
                                if (!format.Equals(string.Empty))
                                {
                                    // Tokens are processed left to right and their output
                                    // concatenated. For example, pattern "0000+/+MM" with a
                                    // counter of 7 and a March effective date gives "0007", then
                                    // "/", then "03", so "0007/03".
                                    string[] formats = format.Split(new[] { '+' });
                                    for (int j = 0; j < formats.Length; j++)
                                    {
                                        // Numeric tokens split two ways. One that parses to zero,
                                        // such as "0", "00" or "0000", is a counter slot whose
                                        // text is also its numeric format. Any other number, such
                                        // as "15", is copied literally.
                                        if (int.TryParse(formats[j], out tokenNumber))
                                        {
                                            if (tokenNumber == 0)
                                            {
                                                // The pattern row's type picks the counter key.
                                                // Empty or ALL uses a key with no period part. YEAR,
                                                // MONTH and DAY append the year, "MM/yyyy" or
                                                // "dd/MM/yyyy" string, so the key passed to
                                                // GetMaxAutoNo differs for each period. Within each
                                                // type, the customer check and the effective-date
                                                // setting choose the orgId argument, the pattern's
                                                // own key, or neither as the middle part.
                                                if (type.Equals(string.Empty) || type.Equals(Hr_Contract_AutoContractNo_Type.ALL))
                                                {
                                                    // TELTAVEX keys the counter by the orgId argument.
                                                    // Otherwise, when the effective-date setting is on,
                                                    // the counter is keyed by the pattern's own
                                                    // AUTOCONTRACTNO value; if not, one shared key is
                                                    // used.
                                                    if (garreriaMain.Customer == MenuItems.Customer.TELTAVEX)
                                                    {
                                                        count = Convert.ToInt32(Hr_Employee_Contract.GetMaxAutoNo("ht_employee_contract.ORGANIZATION_ID" + orgId, garreriaMain));
                                                    }
                                                    else if (canAutoContractEffectiveDate)
                                                    {
                                                        count = Convert.ToInt32(Hr_Employee_Contract.GetMaxAutoNo("ht_employee_contract.ORGANIZATION_ID" + keyValue, garreriaMain));
                                                    }
                                                    else
                                                    {
                                                        count = Convert.ToInt32(Hr_Employee_Contract.GetMaxAutoNo("ht_employee_contract.ORGANIZATION_ID", garreriaMain));
                                                    }
                                                }
                                                else if (type.Equals(Hr_Contract_AutoContractNo_Type.YEAR))
                                                {
                                                    if (garreriaMain.Customer == MenuItems.Customer.TELTAVEX)
                                                    {
                                                        count = Convert.ToInt32(Hr_Employee_Contract.GetMaxAutoNo("ht_employee_contract.ORGANIZATION_ID" + orgId + "convert(convert(isnull(replace(contractNo, '/', '_'), '0') ,'System.Int32'), 'System.Int32') " + effectiveYear, garreriaMain));
                                                    }
                                                    else if (canAutoContractEffectiveDate)
                                                    {
                                                        count = Convert.ToInt32(Hr_Employee_Contract.GetMaxAutoNo("ht_employee_contract.ORGANIZATION_ID" + keyValue + "convert(convert(isnull(replace(contractNo, '/', '_'), '0') ,'System.Int32'), 'System.Int32') " + effectiveYear, garreriaMain));
                                                    }
                                                    else
                                                    {
                                                        count = Convert.ToInt32(Hr_Employee_Contract.GetMaxAutoNo("ht_employee_contract.ORGANIZATION_ID" + effectiveYear, garreriaMain));
                                                    }
                                                }
                                                else if (type.Equals(Hr_Contract_AutoContractNo_Type.MONTH))
                                                {
                                                    if (garreriaMain.Customer == MenuItems.Customer.TELTAVEX)
                                                    {
                                                        count = Convert.ToInt32(Hr_Employee_Contract.GetMaxAutoNo("ht_employee_contract.ORGANIZATION_ID" + orgId + "convert(convert(isnull(replace(contractNo, '/', '_'), '0') ,'System.Int32'), 'System.Int32') " + effectiveMonth, garreriaMain));
                                                    }
                                                    else if (canAutoContractEffectiveDate)
                                                    {
                                                        count = Convert.ToInt32(Hr_Employee_Contract.GetMaxAutoNo("ht_employee_contract.ORGANIZATION_ID" + keyValue + "convert(convert(isnull(replace(contractNo, '/', '_'), '0') ,'System.Int32'), 'System.Int32') " + effectiveMonth, garreriaMain));
                                                    }
                                                    else
                                                    {
                                                        count = Convert.ToInt32(Hr_Employee_Contract.GetMaxAutoNo("ht_employee_contract.ORGANIZATION_ID" + effectiveMonth, garreriaMain));
                                                    }
                                                }
                                                else if (type.Equals(Hr_Contract_AutoContractNo_Type.DAY))
                                                {
                                                    if (garreriaMain.Customer == MenuItems.Customer.TELTAVEX)
                                                    {
                                                        count = Convert.ToInt32(Hr_Employee_Contract.GetMaxAutoNo("ht_employee_contract.ORGANIZATION_ID" + orgId + "convert(convert(isnull(replace(contractNo, '/', '_'), '0') ,'System.Int32'), 'System.Int32') " + effectiveDay, garreriaMain));
                                                    }
                                                    else if (canAutoContractEffectiveDate)
                                                    {
                                                        count = Convert.ToInt32(Hr_Employee_Contract.GetMaxAutoNo("ht_employee_contract.ORGANIZATION_ID" + keyValue + "convert(convert(isnull(replace(contractNo, '/', '_'), '0') ,'System.Int32'), 'System.Int32') " + effectiveDay, garreriaMain));
                                                    }
                                                    else
                                                    {
                                                        count = Convert.ToInt32(Hr_Employee_Contract.GetMaxAutoNo("ht_employee_contract.ORGANIZATION_ID" + effectiveDay, garreriaMain));
                                                    }
                                                }

                                                // The zero token doubles as a custom numeric format,
                                                // so "0000" pads 7 to "0007" and "0" adds no
                                                // padding. Wider counts are not cut, so 12345 with
                                                // "0000" stays "12345".
                                                contractNo += count.ToString(formats[j]);
                                            }
                                            else
                                            {
                                                contractNo += formats[j];
                                            }
                                        }
                                        else if (formats[j].ToUpper().Equals("YYYY"))
                                        {
                                            contractNo += Convert.ToDateTime(dataTable.DefaultView[i]["effectiveDate"]).Year.ToString().Substring(Convert.ToDateTime(dataTable.DefaultView[i]["effectiveDate"]).Year.ToString().Length - 2);
                                        }
                                        else if (formats[j].ToUpper().Equals("YY"))
                                        {
                                            contractNo += Convert.ToDateTime(dataTable.DefaultView[i]["effectiveDate"]).Year.ToString();
                                        }
                                        else if (formats[j].ToUpper().Equals("MM"))
                                        {
                                            contractNo += Convert.ToDateTime(dataTable.DefaultView[i]["effectiveDate"]).Month.ToString("00");
                                        }
                                        else if (formats[j].ToUpper().Equals("DD"))
                                        {
                                            contractNo += Convert.ToDateTime(dataTable.DefaultView[i]["effectiveDate"]).Day.ToString("00");
                                        }
                                        else if (formats[j].ToUpper().Equals("EMPLOYEE_ID"))
                                        {
                                            // With the customer check or the dot-format setting,
                                            // only the digits of the employee ID are kept, so
                                            // "NV/001" becomes "001". Otherwise the ID is appended
                                            // whole.
                                            if (garreriaMain.Customer == MenuItems.Customer.TELTAVEX || ChangeFormatWithDot)
                                            {
                                                contractNo += new string(dataTable.DefaultView[i]["EMPLOYEE_ID"].ToString().Where(char.IsDigit).ToArray());
                                            }
                                            else
                                            {
                                                contractNo += dataTable.DefaultView[i]["EMPLOYEE_ID"].ToString();
                                            }
                                        }
                                        else if (formats[j].ToUpper().Equals("TYPE"))
                                        {
                                            // TYPE takes the second '/'-separated segment of the
                                            // employee ID, such as "001" from "NV/001". An ID with
                                            // no slash adds nothing, and segments after the second
                                            // are ignored.
                                            string[] temp = dataTable.DefaultView[i]["EMPLOYEE_ID"].ToString().Split(new char[] { '/' });
                                            if (temp.Length > 1)
                                            {
                                                contractNo += temp[1];
                                            }
                                        }
                                        else if (formats[j].ToUpper().Equals("CONTRACT_MONTH_PERIOD"))
                                        {
                                            // When adding a new employee, the value comes from the
                                            // row's own CONTRACT_MONTH_PERIOD column. Otherwise
                                            // the token is filled with whatever
                                            // Hr_Employee_Infor.GetEmployeeNameOther returns for
                                            // the row's employee ID.
                                            if (IsAddNewEmployee)
                                            {
                                                contractNo += dataTable.DefaultView[i]["CONTRACT_MONTH_PERIOD"].ToString();
                                            }
                                            else
                                            {
                                                string val = Hr_Employee_Infor.GetEmployeeNameOther(garreriaMain, dataTable.DefaultView[i]["EMPLOYEE_ID"].ToString());
                                                contractNo += val;
                                            }

                                        }
                                        else if (formats[j].ToUpper().Equals("CTY"))
                                        {
                                            // CTY looks up the prOrgId argument, not orgId, in the
                                            // dataset's AD_Organization table by primary key and
                                            // appends its orgCode. An organization that is not
                                            // found adds nothing.
                                            DataRow drOrgSelected = dataSet.Tables["AD_Organization"].Rows.Find(prOrgId);
                                            if (drOrgSelected != null)
                                            {
                                                contractNo += drOrgSelected["orgCode"].ToString();

                                            }
                                            contractNo += string.Empty;
                                        }
                                        else if (formats[j].ToUpper().Equals("AUTOCONTRACTNO"))
                                        {
                                            // The AUTOCONTRACTNO token inserts the pattern key
                                            // itself into the number.
                                            contractNo += dataTable.DefaultView[i]["AUTOCONTRACTNO"].ToString();
                                        }
                                        else if (formats[j].ToUpper().Equals("YEAR_COUNTER_EMPLOYEE"))
                                        {
                                            // YEAR_COUNTER_EMPLOYEE keys the counter on employee
                                            // ID plus effective year, and EMPLOYEE_COUNTER on
                                            // employee ID alone. Both append the value without
                                            // padding and overwrite count.
                                            count = Convert.ToInt32(Hr_Employee_Contract.GetMaxAutoNo("ht_employee_contract.ORGANIZATION_ID" + tmpType + "convert(convert(isnull(replace(contractNo, '/', '_'), '0') ,'System.Int32'), 'System.Int32') " + effectiveYear, garreriaMain));
                                            contractNo += count.ToString();
                                        }
                                        else if (formats[j].ToUpper().Equals("EMPLOYEE_COUNTER"))
                                        {
                                            count = Convert.ToInt32(Hr_Employee_Contract.GetMaxAutoNo("ht_employee_contract.ORGANIZATION_ID" + tmpType, garreriaMain));
                                            contractNo += count.ToString();
                                        }
                                        else if (formats[j].ToUpper().StartsWith("CTY_D"))
                                        {
                                            try
                                            {
                                                // Everything after "CTY_D" is the numeric format for
                                                // the value from getCounterD_BasicOnEmpId, which
                                                // receives the pattern key, the row's donVi and the
                                                // employee ID. "CTY_D000" with a result of 4 yields
                                                // "004".
                                                string strFormat = formats[j].Replace("CTY_D", "");
                                                contractNo += getCounterD_BasicOnEmpId(garreriaMain, dataTable.DefaultView[i]["AUTOCONTRACTNO"].ToString(), dataTable.DefaultView[i]["donVi"].ToString(), tmpType).ToString(strFormat);

                                                continue;
                                            }
                                            catch (Exception)
                                            {
                                                // Any failure while building this piece, such as a
                                                // bad format string or a failed counter lookup,
                                                // surfaces as a general exception whose message
                                                // carries the whole pattern rather than the inner
                                                // error.
                                                throw new Exception("Lỗi ở số hợp đồng " + format);
                                            }
                                        }
                                        else if (formats[j].ToUpper().StartsWith("CTY_YYYY") && !formats[j].ToUpper().StartsWith("CTY_YYYY_CT"))
                                        {
                                            try
                                            {
                                                // CTY_YYYY keys the counter on the pattern key,
                                                // prefixed by the effective year for YEAR patterns
                                                // or the "MM/yyyy" month for MONTH patterns. Other
                                                // types use the pattern key alone. The condition
                                                // above excludes CTY_YYYY_CT, which shares this
                                                // prefix and is handled next.
                                                string tempEmpId = dataTable.DefaultView[i]["AUTOCONTRACTNO"].ToString();
                                                // strFormat is the text after the prefix, for
                                                // example "00" from "CTY_YYYY00", and pads the
                                                // counter value.
                                                string strFormat = formats[j].Replace("CTY_YYYY", "");
                                                if (type.Equals(Hr_Contract_AutoContractNo_Type.YEAR))
                                                {
                                                    contractNo += Convert.ToInt32(Hr_Employee_Contract.GetMaxAutoNo("ht_employee_contract.ORGANIZATION_ID" + effectiveYear + "convert(convert(isnull(replace(contractNo, '/', '_'), '0') ,'System.Int32'), 'System.Int32') " + tempEmpId, garreriaMain)).ToString(strFormat);
                                                }
                                                else if (type.Equals(Hr_Contract_AutoContractNo_Type.MONTH))
                                                {
                                                    contractNo += Convert.ToInt32(Hr_Employee_Contract.GetMaxAutoNo("ht_employee_contract.ORGANIZATION_ID" + effectiveMonth + "convert(convert(isnull(replace(contractNo, '/', '_'), '0') ,'System.Int32'), 'System.Int32') " + tempEmpId, garreriaMain)).ToString(strFormat);
                                                }
                                                else
                                                {
                                                    contractNo += Convert.ToInt32(Hr_Employee_Contract.GetMaxAutoNo("ht_employee_contract.ORGANIZATION_ID" + tempEmpId, garreriaMain)).ToString(strFormat);
                                                }
                                                continue;
                                            }
                                            catch (Exception)
                                            {
                                                throw new Exception("Lỗi ở số hợp đồng " + format);
                                            }
                                        }
                                        else if (formats[j].ToUpper().StartsWith("CTY_YYYY_CT"))
                                        {
                                            try
                                            {
                                                string strFormat = formats[j].Replace("CTY_YYYY_CT", "");
                                                // CTY_YYYY_CT needs no counter lookup: it formats
                                                // the employee's hstype position. Three blank rows
                                                // for one employee under "CTY_YYYY_CT00" get "00",
                                                // "01" and "02", and rows that already had numbers
                                                // still take positions. The ContainsKey test always
                                                // passes because the key was added at the top of the
                                                // loop.
                                                if (hstype.ContainsKey(tmpType))
                                                {
                                                    contractNo += Convert.ToInt32(hstype[tmpType]).ToString(strFormat);
                                                }
                                                continue;
                                            }
                                            catch (Exception)
                                            {
                                                throw new Exception("Lỗi ở số hợp đồng " + format);
                                            }
                                        }
                                        else if (formats[j].ToUpper().Equals("STARTVALUE"))
                                        {
                                            // STARTVALUE appends the pattern row's startValue plus
                                            // one in decimal's default format, so 99 gives "100".
                                            contractNo += (startValue + 1).ToString();
                                        }
                                        else
                                        {
                                            // Unrecognised tokens such as "HD" or "-" are copied
                                            // as literal text.
                                            contractNo += formats[j];
                                        }
                                    }
                                }
                            }

                            //update contractNo
                            if (!contractNo.Equals(string.Empty))
                            {
                                // The number is written through the view row and committed with
                                // EndEdit. Because contractNo is not the sort column, the row
                                // keeps its index in the view.
                                dataTable.DefaultView[i]["contractNo"] = contractNo;
                                dataTable.DefaultView[i].EndEdit();
                            }

                        }

                        // The check runs on every row, numbered or not, after any number for that
                        // row was written. The first row without AUTOCONTRACTNO throws, and
                        // numbers already written to earlier rows stay in place.
                        if (check_businessRule)
                        {
                            if (dataTable.DefaultView[i]["AUTOCONTRACTNO"].ToString().Equals(string.Empty))
                            {
                                throw new GARRERIAException(null, "2", "Phải nhập số hợp đồng.", "AUTOCONTRACTNO", 1);
                            }
                        }
                    }

                }
            }
            catch (GARRERIAException garreriaEx)
            {
                throw garreriaEx;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
