/*
 * Defines short insurance reason codes and turns them into labeled choices, either as ItemCombobox
 * lists or as a two-column DataTable. Every builder pairs a code with a description from the
 * ResourceManager of the GARRERIAMain instance it is given, and passes an English text along with
 * the code. The list methods split the codes into increase, reduction and adjustment groups, plus
 * one combined list. LoadInsReasonType instead picks a group of rows from a keyword. Each call
 * builds a new list or table from the shared static code fields, so nothing is cached between
 * calls.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace GARRERIA.HRMBusiness.SI
{
    public partial class Si_Reason_Type
    {
        /// <summary>
        /// Every member shown is static, so an instance carries no data of its own and the builders
        /// are called on the type.
        /// </summary>
        public Si_Reason_Type()
        {
        }

        /// <summary>
        /// These codes are public static fields, not constants. An assignment to one from anywhere
        /// changes the code that every builder below emits from then on. Each value is the stored
        /// code itself and becomes the ItemCombobox key or the ID column.
        /// </summary>
        public static String TM = "TM";
        public static String TD = "TD";
        public static String ON = "ON";
        public static String AD = "AD";
        public static String TT = "TT";
        public static String TN = "TN";
        public static String GH = "GH";
        public static String GD = "GD";
        /// <summary>
        /// OF and OF_1 hold the same text, "OF1", so a code compared against either one matches the
        /// same value. The builders here emit only OF.
        /// </summary>
        public static String OF = "OF1";
        public static String OF_1 = "OF1";
        public static String OF_2 = "OF2";
        public static String TS = "TS";
        public static String KL = "KL";
        public static String SB = "SB";
        public static String TU = "TU";
        public static String GN = "GN";
        /// <summary>
        /// RETIRED and DEAD appear only in the combined list and in the FROM and FROM_SYS tables,
        /// not in GetReasonTypeList_Reduction.
        /// </summary>
        public static String RETIRED = "RETIRED";
        public static String DEAD = "DEAD";
        public static String DC = "DC";
        public static String CD = "CD";
        /// <summary>
        /// Returns the six increase codes in the fixed order TM, TD, ON, AD, TT, TN. Each
        /// description is requested with the class name as section, the code as key and the English
        /// text as the third argument. A null ftsmain throws NullReferenceException while the first
        /// item is being built.
        /// </summary>
        public static List<ItemCombobox> GetReasonTypeList_Increase(GARRERIAMain ftsmain)
        {
            return new List<ItemCombobox> { new ItemCombobox(TM, ftsmain.ResourceManager.GetFinancialReportDescription(nameof(Si_Reason_Type), TM, "Transfer")),
                                            new ItemCombobox(TD, ftsmain.ResourceManager.GetFinancialReportDescription(nameof(Si_Reason_Type), TD, "Temporary Work")),
                                            new ItemCombobox(ON, ftsmain.ResourceManager.GetFinancialReportDescription(nameof(Si_Reason_Type), ON, "Maternity Leave")),
                                            new ItemCombobox(AD, ftsmain.ResourceManager.GetFinancialReportDescription(nameof(Si_Reason_Type), AD, "Probation")),
                                            new ItemCombobox(TT, ftsmain.ResourceManager.GetFinancialReportDescription(nameof(Si_Reason_Type), TT, "Transfer Travel Door")),
                                            new ItemCombobox(TN, ftsmain.ResourceManager.GetFinancialReportDescription(nameof(Si_Reason_Type), TN, "Transfers to Local"))
            };
        }
        /// <summary>
        /// Returns the eight reduction codes, GH through GN. SB is passed the same English text,
        /// "Probation", as AD in the increase list. Where the lookup yields that text, the two
        /// entries can only be told apart by their codes.
        /// </summary>
        public static List<ItemCombobox> GetReasonTypeList_Reduction(GARRERIAMain ftsmain)
        {
            return new List<ItemCombobox> { new ItemCombobox(GH, ftsmain.ResourceManager.GetFinancialReportDescription(nameof(Si_Reason_Type), GH, "Out Work")),
                                            new ItemCombobox(GD, ftsmain.ResourceManager.GetFinancialReportDescription(nameof(Si_Reason_Type), GD, "End Of TD")),
                                            new ItemCombobox(OF, ftsmain.ResourceManager.GetFinancialReportDescription(nameof(Si_Reason_Type), OF, "Baby Sitting is one of the parents")),
                                            new ItemCombobox(TS, ftsmain.ResourceManager.GetFinancialReportDescription(nameof(Si_Reason_Type), TS, "Plan Suspended")),
                                            new ItemCombobox(KL, ftsmain.ResourceManager.GetFinancialReportDescription(nameof(Si_Reason_Type), KL, "No Salary")),
                                            new ItemCombobox(SB, ftsmain.ResourceManager.GetFinancialReportDescription(nameof(Si_Reason_Type), SB, "Probation")),
                                            new ItemCombobox(TU, ftsmain.ResourceManager.GetFinancialReportDescription(nameof(Si_Reason_Type), TU, "Handful Payments")),
                                            new ItemCombobox(GN, ftsmain.ResourceManager.GetFinancialReportDescription(nameof(Si_Reason_Type), GN, "Foreigner's working Permit"))
            };
        }

        /// <summary>
        /// Returns the two adjustment codes, with DC first and CD second.
        /// </summary>
        public static List<ItemCombobox> GetReasonTypeList_Adjustment(GARRERIAMain ftsmain)
        {
            return new List<ItemCombobox> { new ItemCombobox(DC, ftsmain.ResourceManager.GetFinancialReportDescription(nameof(Si_Reason_Type), DC, "Decrease Blbh")),
                                            new ItemCombobox(CD, ftsmain.ResourceManager.GetFinancialReportDescription(nameof(Si_Reason_Type), CD, "Increase Blbh"))

            };
        }
        /// <summary>
        /// Concatenates the increase group (6), the adjustment group (2), the reduction group (8),
        /// then RETIRED and DEAD, for 18 items. The entries are repeated here rather than built
        /// from the group methods. A code added to one group therefore has to be added here as
        /// well, or it will be missing from the combined list.
        /// </summary>
        public static List<ItemCombobox> GetReasonTypeList_All_Reason(GARRERIAMain ftsmain)
        {
            return new List<ItemCombobox> { new ItemCombobox(TM, ftsmain.ResourceManager.GetFinancialReportDescription(nameof(Si_Reason_Type), TM, "Transfer")),
                                            new ItemCombobox(TD, ftsmain.ResourceManager.GetFinancialReportDescription(nameof(Si_Reason_Type), TD, "Temporary Work")),
                                            new ItemCombobox(ON, ftsmain.ResourceManager.GetFinancialReportDescription(nameof(Si_Reason_Type), ON, "Maternity Leave")),
                                            new ItemCombobox(AD, ftsmain.ResourceManager.GetFinancialReportDescription(nameof(Si_Reason_Type), AD, "Probation")),
                                            new ItemCombobox(TT, ftsmain.ResourceManager.GetFinancialReportDescription(nameof(Si_Reason_Type), TT, "Transfer Travel Door")),
                                            new ItemCombobox(TN, ftsmain.ResourceManager.GetFinancialReportDescription(nameof(Si_Reason_Type), TN, "Transfers to Local")),
                                            new ItemCombobox(DC, ftsmain.ResourceManager.GetFinancialReportDescription(nameof(Si_Reason_Type), DC, "Decrease Blbh")),
                                            new ItemCombobox(CD, ftsmain.ResourceManager.GetFinancialReportDescription(nameof(Si_Reason_Type), CD, "Increase Blbh")),
                                            new ItemCombobox(GH, ftsmain.ResourceManager.GetFinancialReportDescription(nameof(Si_Reason_Type), GH, "Out Work")),
                                            new ItemCombobox(GD, ftsmain.ResourceManager.GetFinancialReportDescription(nameof(Si_Reason_Type), GD, "End Of TD")),
                                            new ItemCombobox(OF, ftsmain.ResourceManager.GetFinancialReportDescription(nameof(Si_Reason_Type), OF, "Baby Sitting is one of the parents")),
                                            new ItemCombobox(TS, ftsmain.ResourceManager.GetFinancialReportDescription(nameof(Si_Reason_Type), TS, "Plan Suspended")),
                                            new ItemCombobox(KL, ftsmain.ResourceManager.GetFinancialReportDescription(nameof(Si_Reason_Type), KL, "No Salary")),
                                            new ItemCombobox(SB, ftsmain.ResourceManager.GetFinancialReportDescription(nameof(Si_Reason_Type), SB, "Probation")),
                                            new ItemCombobox(TU, ftsmain.ResourceManager.GetFinancialReportDescription(nameof(Si_Reason_Type), TU, "Handful Payments")),
                                            new ItemCombobox(GN, ftsmain.ResourceManager.GetFinancialReportDescription(nameof(Si_Reason_Type), GN, "Foreigner's working Permit")),
                                            new ItemCombobox(RETIRED, ftsmain.ResourceManager.GetFinancialReportDescription(nameof(Si_Reason_Type), RETIRED, "Foreigner Retired")),
                                            new ItemCombobox(DEAD, ftsmain.ResourceManager.GetFinancialReportDescription(nameof(Si_Reason_Type), DEAD, "Dead"))
            };
        }
    

        /// <summary>
        /// Builds a table named InsuranceReasonType with the string columns ID and REASON_NAME and
        /// fills it with the rows the keyword selects. An unrecognized keyword returns the table
        /// with its two columns and no rows.
        /// </summary>
        public static DataTable LoadInsReasonType(GARRERIAMain garreriaMain, string type)
        {
            DataTable dt = new DataTable();
            // The table name also serves as the resource section in every lookup below. These
            // descriptions are therefore looked up under InsuranceReasonType, not under
            // Si_Reason_Type as in the list methods, and renaming the table changes which texts
            // are found.
            dt.TableName = "InsuranceReasonType";
            dt.Columns.Add("ID", typeof(string));
            dt.Columns.Add("REASON_NAME", typeof(string));
            // The keyword is trimmed and upper-cased so matching ignores surrounding spaces and
            // letter case; for example " to_sys " becomes "TO_SYS" and lands in the last branch. A
            // null type throws here, before any row is added.
            string type1 = type.Trim().ToUpper();
            if (type1.Equals("FROM"))
            {
                // FROM yields 18 rows in the same order as GetReasonTypeList_All_Reason. The
                // trailing numbers record each row's position, so inserting a row shifts every
                // number after it.
                dt.Rows.Add(new object[] { TM, garreriaMain.ResourceManager.GetFinancialReportDescription(dt.TableName, TM, "Transfer") });  // ROW 0
                dt.Rows.Add(new object[] { TD, garreriaMain.ResourceManager.GetFinancialReportDescription(dt.TableName, TD, "Temporary Work") }); // 1
                dt.Rows.Add(new object[] { ON, garreriaMain.ResourceManager.GetFinancialReportDescription(dt.TableName, ON, "Maternity Leave") });  // 2
                dt.Rows.Add(new object[] { AD, garreriaMain.ResourceManager.GetFinancialReportDescription(dt.TableName, AD, "Probation") });   //3
                dt.Rows.Add(new object[] { TT, garreriaMain.ResourceManager.GetFinancialReportDescription(dt.TableName, TT, "Transfer Travel Door") });  // 4
                dt.Rows.Add(new object[] { TN, garreriaMain.ResourceManager.GetFinancialReportDescription(dt.TableName, TN, "Transfers to Local") });  //5
                dt.Rows.Add(new object[] { DC, garreriaMain.ResourceManager.GetFinancialReportDescription(dt.TableName, DC, "Decrease Blbh") });   // 6
                dt.Rows.Add(new object[] { CD, garreriaMain.ResourceManager.GetFinancialReportDescription(dt.TableName, CD, "Increase Blbh") });  // 7
                dt.Rows.Add(new object[] { GH, garreriaMain.ResourceManager.GetFinancialReportDescription(dt.TableName, GH, "Out Work") });  // 8
                dt.Rows.Add(new object[] { GD, garreriaMain.ResourceManager.GetFinancialReportDescription(dt.TableName, GD, "End Of TD") }); // 9
                dt.Rows.Add(new object[] { OF, garreriaMain.ResourceManager.GetFinancialReportDescription(dt.TableName, OF, "Baby Sitting is one of the parents") }); // 10
                dt.Rows.Add(new object[] { TS, garreriaMain.ResourceManager.GetFinancialReportDescription(dt.TableName, TS, "Plan Suspended") }); // 11
                dt.Rows.Add(new object[] { KL, garreriaMain.ResourceManager.GetFinancialReportDescription(dt.TableName, KL, "No Salary") }); // 12
                dt.Rows.Add(new object[] { SB, garreriaMain.ResourceManager.GetFinancialReportDescription(dt.TableName, SB, "Probation") }); // 13
                dt.Rows.Add(new object[] { TU, garreriaMain.ResourceManager.GetFinancialReportDescription(dt.TableName, TU, "Handful Payments") }); // 14
                dt.Rows.Add(new object[] { GN, garreriaMain.ResourceManager.GetFinancialReportDescription(dt.TableName, GN, "Foreigner's working Permit") }); // 15
                dt.Rows.Add(new object[] { RETIRED, garreriaMain.ResourceManager.GetFinancialReportDescription(dt.TableName, RETIRED, "Foreigner Retired") }); // 16
                dt.Rows.Add(new object[] { DEAD, garreriaMain.ResourceManager.GetFinancialReportDescription(dt.TableName, DEAD, "Dead") }); // 17
            }
           else if(type1.Equals("TO"))
            {
                // TO yields six rows, which is not the increase group. AD is left out, SB from the
                // reduction group is included, and the order runs TM, TD, TT, TN, SB, ON.
                dt.Rows.Add(new object[] { TM, garreriaMain.ResourceManager.GetFinancialReportDescription(dt.TableName, TM, "Transfer") });
                dt.Rows.Add(new object[] { TD, garreriaMain.ResourceManager.GetFinancialReportDescription(dt.TableName, TD, "Temporary Work") });
                dt.Rows.Add(new object[] { TT, garreriaMain.ResourceManager.GetFinancialReportDescription(dt.TableName, TT, "Transfer Travel Door") });
                dt.Rows.Add(new object[] { TN, garreriaMain.ResourceManager.GetFinancialReportDescription(dt.TableName, TN, "Transfers to Local") });
                dt.Rows.Add(new object[] { SB, garreriaMain.ResourceManager.GetFinancialReportDescription(dt.TableName, SB, "Probation") });
                dt.Rows.Add(new object[] { ON, garreriaMain.ResourceManager.GetFinancialReportDescription(dt.TableName, ON, "Maternity Leave") });
            }
            else if (type1.Equals("FROM_SYS"))
            {
                // FROM_SYS yields the eight reduction codes followed by RETIRED and DEAD, for ten
                // rows numbered 0 to 9.
                dt.Rows.Add(new object[] { GH, garreriaMain.ResourceManager.GetFinancialReportDescription(dt.TableName, GH, "Out Work") });  // ROW 0
                dt.Rows.Add(new object[] { GD, garreriaMain.ResourceManager.GetFinancialReportDescription(dt.TableName, GD, "End Of TD") }); // 1
                dt.Rows.Add(new object[] { OF, garreriaMain.ResourceManager.GetFinancialReportDescription(dt.TableName, OF, "Baby Sitting is one of the parents") }); // 2
                dt.Rows.Add(new object[] { TS, garreriaMain.ResourceManager.GetFinancialReportDescription(dt.TableName, TS, "Plan Suspended") }); // 3
                dt.Rows.Add(new object[] { KL, garreriaMain.ResourceManager.GetFinancialReportDescription(dt.TableName, KL, "No Salary") }); // 4
                dt.Rows.Add(new object[] { SB, garreriaMain.ResourceManager.GetFinancialReportDescription(dt.TableName, SB, "Probation") }); // 5
                dt.Rows.Add(new object[] { TU, garreriaMain.ResourceManager.GetFinancialReportDescription(dt.TableName, TU, "Handful Payments") }); // 6
                dt.Rows.Add(new object[] { GN, garreriaMain.ResourceManager.GetFinancialReportDescription(dt.TableName, GN, "Foreigner's working Permit") }); // 7
                dt.Rows.Add(new object[] { RETIRED, garreriaMain.ResourceManager.GetFinancialReportDescription(dt.TableName, RETIRED, "Foreigner Retired") }); // 8
                dt.Rows.Add(new object[] { DEAD, garreriaMain.ResourceManager.GetFinancialReportDescription(dt.TableName, DEAD, "Dead") }); // 9
            }
            else if (type1.Equals("TO_SYS") || type1.Equals("ADJUSTMENT"))
            {
                // TO_SYS and ADJUSTMENT both produce these same two rows, in the order of
                // GetReasonTypeList_Adjustment.
                dt.Rows.Add(new object[] { DC, garreriaMain.ResourceManager.GetFinancialReportDescription(dt.TableName, DC, "Decrease Blbh") });
                dt.Rows.Add(new object[] { CD, garreriaMain.ResourceManager.GetFinancialReportDescription(dt.TableName, CD, "Increase Blbh") });
            }
            // A new table is returned on every call, so the caller can change or bind it without
            // affecting other callers.
            return dt;
        }
    }
}
