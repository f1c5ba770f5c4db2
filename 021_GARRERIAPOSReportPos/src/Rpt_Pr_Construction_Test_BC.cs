/*
 * Builds two construction-inspection reports from one query over PR_CONSTRUCTION_TEST, left-joined
 * to the construction, customer, organization and employee tables. Each CalculateReport first
 * rewrites the bare column names in the inherited FilterString into alias-qualified columns. It
 * then appends that filter and a date range bound through START_DATE and END_DATE parameters taken
 * from ReportPeriod. Coded columns become display names inside the SQL through CASE expressions,
 * whose codes and labels are read from the POSBusiness.Sale lookup classes while the string is
 * built. The results load into the inherited DataSet under Template_Table_Tmp, and the two classes
 * differ only in which date the range is tested against.
 */
using System;

using System.Data;
using System.Data.Common;


using GARRERIA.ReportBase;
using GARRERIA.Base.Systems;
using Microsoft.Practices.EnterpriseLibrary.Data;


namespace GARRERIA.POSReport.Pos
{
    /// <summary>
    /// Lists inspection records whose own TRAN_DATE falls inside the report period, both bounds
    /// included.
    /// </summary>
    public class Rpt_Pr_Construction_Test_BC : GARRERIAReport
    {
        /// <summary>
        /// Passes the report code and the main application object straight to the base report and
        /// sets up no state of its own.
        /// </summary>
        public Rpt_Pr_Construction_Test_BC(string ma_baocao, GARRERIAMain garreriaMain)
            : base(ma_baocao, garreriaMain)
        {

        }

        /// <summary>
        /// Builds the SQL, binds the period bounds and loads the rows, reading the inherited
        /// FilterString, ReportPeriod, DataSet and Template_Table_Tmp.
        /// </summary>
        public override void CalculateReport()
        {
            string str_Filter = string.Empty;
            // The filter arrives with bare column names, and several of them exist in more than
            // one joined table (PR_DETAIL_ID is in both DM_CON and DM_PR, CONSTRUCTION_ID in both
            // PR_CON and DM_CON). Each name is therefore mapped to the alias that should answer
            // it. Replace changes every occurrence in the string.
            str_Filter = FilterString.Replace("PR_DETAIL_ID", "DM_PR.PR_DETAIL_ID");
            str_Filter = str_Filter.Replace("PR_DETAIL_CLASS_ID", "DM_PR.PR_DETAIL_CLASS_ID");
            str_Filter = str_Filter.Replace("PROVINCE_ID", "DM_PR.PROVINCE_ID");
            str_Filter = str_Filter.Replace("DISTRICT_ID", "DM_PR.DISTRICT_ID");
            // COMMUNES_ID in the filter names a column called COMMUNE_ID in DM_PR_DETAIL, so this
            // step renames the column as well as adding the alias.
            str_Filter = str_Filter.Replace("COMMUNES_ID", "DM_PR.COMMUNE_ID");
            str_Filter = str_Filter.Replace("STREET_ID", "DM_PR.STREET_ID");
            str_Filter = str_Filter.Replace("ITEM_CLASS_ID", "DM_PR.ITEM_CLASS_ID");
            // Organization is not a stored column here; it is the first six characters of
            // PR_DETAIL_ID, matching the DM_ORGANIZATION join below. This step must stay after the
            // PR_DETAIL_ID replacement. Run earlier, its inserted text would be rewritten again
            // into LEFT(DM_PR.DM_PR.PR_DETAIL_ID, 6).
            str_Filter = str_Filter.Replace("ORGANIZATION_ID", "LEFT(DM_PR.PR_DETAIL_ID, 6)");
            str_Filter = str_Filter.Replace("CONSTRUCTION_ID", "PR_CON.CONSTRUCTION_ID");
            // DATE_CYCLE adds the construction's CYCLE in days to the inspection date, so an
            // inspection on day 10 with CYCLE 30 gives day 40. It is NULL when no DM_CONSTRUCTION
            // row matched. Each CASE maps one of two known codes to its label and yields an empty
            // string for any other code or a NULL. The labels are written as N'' literals so the
            // text is kept as Unicode.
            string strSql = "select PR_CON.TRAN_DATE,DATEADD(DAY, DM_CON.CYCLE, PR_CON.TRAN_DATE) AS DATE_CYCLE, PR_CON.CONSTRUCTION_ID,PR_CON.CLASSIFY_TEST ,"
            + "PR_CON.ORGANIZATION_TEST,PR_CON.EMPLOYEE_TEST,PR_CON.OPINION_ORGANIZATION_TEST,PR_CON.OPINION_CUSTOMER, PR_CON.EMPLOYEE_ID,PR_CON.EMPLOYEE_OUT,"
            + "PR_CON.REPRESENTATIVE,PR_CON.COMMENTS,PR_CON.TYPE_ORG_TEST,PR_CON.RESULT_CONSTRUCTION_TEST, "
            + "DM_CON.CONSTRUCTION_NAME,DM_CON.CONSTRUCTION_TYPE,DM_CON.FORM_INVESTMENT,DM_CON.DATE_MAINTENANCE_FIRSTLY,"
            + "DM_CON.CYCLE,DM_CON.DESCRIPTION,DM_CON.PR_DETAIL_ID,DM_CON.TIME_START, "
            + "DM_PR.PR_DETAIL_NAME,DM_ORG.ORGANIZATION_NAME,"
            + "HR_EMPLOYEE_INFO.EMPLOYEE_NAME, "
            + "(CASE WHEN PR_CON.CLASSIFY_TEST = '" + GARRERIA.POSBusiness.Sale.Classify_Test_Type.DK + "' "
            + "THEN N'" + GARRERIA.POSBusiness.Sale.Classify_Test_Type.GetClassify_Test_Type(GARRERIAMain, GARRERIA.POSBusiness.Sale.Classify_Test_Type.DK) + "'  "
            + "ELSE  (CASE WHEN PR_CON.CLASSIFY_TEST = '" + GARRERIA.POSBusiness.Sale.Classify_Test_Type.DX + "' THEN N'" + GARRERIA.POSBusiness.Sale.Classify_Test_Type.GetClassify_Test_Type(GARRERIAMain, GARRERIA.POSBusiness.Sale.Classify_Test_Type.DX) + "' ELSE '' END) END) CLASSIFY_TEST_NAME, "
            + "(CASE WHEN DM_CON.CONSTRUCTION_TYPE = '" + GARRERIA.POSBusiness.Sale.Construction_Type._01 + "' "
            + "THEN N'" + GARRERIA.POSBusiness.Sale.Construction_Type.GetConstruction_Type(GARRERIAMain, GARRERIA.POSBusiness.Sale.Construction_Type._01) + "'  "
            + "ELSE  (CASE WHEN DM_CON.CONSTRUCTION_TYPE = '" + GARRERIA.POSBusiness.Sale.Construction_Type._02 + "' THEN N'" + GARRERIA.POSBusiness.Sale.Construction_Type.GetConstruction_Type(GARRERIAMain, GARRERIA.POSBusiness.Sale.Construction_Type._02) + "' ELSE '' END) END) CONSTRUCTION_TYPE_NAME, "
            + "(CASE WHEN DM_CON.FORM_INVESTMENT = '" + GARRERIA.POSBusiness.Sale.Form_Investment.DVDT + "' "
            + "THEN N'" + GARRERIA.POSBusiness.Sale.Form_Investment.GetForm_Investment(GARRERIAMain, GARRERIA.POSBusiness.Sale.Form_Investment.DVDT) + "'  "
            + "ELSE  (CASE WHEN DM_CON.FORM_INVESTMENT = '" + GARRERIA.POSBusiness.Sale.Form_Investment.KTDT + "' THEN N'" + GARRERIA.POSBusiness.Sale.Form_Investment.GetForm_Investment(GARRERIAMain, GARRERIA.POSBusiness.Sale.Form_Investment.KTDT) + "' ELSE '' END) END) FORM_INVESTMENT_NAME, "
            + "(CASE WHEN PR_CON.TYPE_ORG_TEST = '" + GARRERIA.POSBusiness.Sale.Type_Org_Test.TL + "' "
            + "THEN N'" + GARRERIA.POSBusiness.Sale.Type_Org_Test.GetType_Org_Test_Name(GARRERIAMain, GARRERIA.POSBusiness.Sale.Type_Org_Test.TL) + "'  "
            + "ELSE  (CASE WHEN PR_CON.TYPE_ORG_TEST = '" + GARRERIA.POSBusiness.Sale.Type_Org_Test.TN + "' THEN N'" + GARRERIA.POSBusiness.Sale.Type_Org_Test.GetType_Org_Test_Name(GARRERIAMain, GARRERIA.POSBusiness.Sale.Type_Org_Test.TN) + "' ELSE '' END) END) TYPE_ORG_TEST "

            + "from PR_CONSTRUCTION_TEST PR_CON "
            + "LEFT JOIN DM_CONSTRUCTION DM_CON ON PR_CON.CONSTRUCTION_ID = DM_CON.CONSTRUCTION_ID "
            + "LEFT JOIN DM_PR_DETAIL DM_PR ON DM_CON.PR_DETAIL_ID = DM_PR.PR_DETAIL_ID "
            + "LEFT JOIN DM_ORGANIZATION DM_ORG ON LEFT(DM_PR.PR_DETAIL_ID, 6) = DM_ORG.ORGANIZATION_ID "
            + "LEFT JOIN HR_EMPLOYEE_INFO ON PR_CON.EMPLOYEE_ID = HR_EMPLOYEE_INFO.EMPLOYEE_ID "


            + "WHERE  " + str_Filter + " "
            + "AND PR_CON.TRAN_DATE>=" + GARRERIAMain.BuildParameterName("START_DATE") + " "
            + "AND PR_CON.TRAN_DATE<=" + GARRERIAMain.BuildParameterName("END_DATE");

            // The names given to AddInParameter must match the ones passed to BuildParameterName
            // in the SQL text, or the placeholders stay unbound.
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            // DayStart and DayEnd are themselves in range because the SQL compares with >= and <=.
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "START_DATE", System.Data.DbType.DateTime, ReportPeriod.DayStart);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "END_DATE", System.Data.DbType.DateTime, ReportPeriod.DayEnd);
            // Adds the result rows to the Template_Table_Tmp table of the inherited DataSet.
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, Template_Table_Tmp);


        }
    }

    /// <summary>
    /// Uses the same columns and joins as the class above, but keeps inspections whose next due
    /// date falls inside the report period. The due date is TRAN_DATE plus CYCLE days.
    /// </summary>
    public class Rpt_Pr_Construction_Test_BC_BaoDuong : GARRERIAReport
    {
        /// <summary>
        /// Passes the report code and the main application object straight to the base report.
        /// </summary>
        public Rpt_Pr_Construction_Test_BC_BaoDuong(string ma_baocao, GARRERIAMain garreriaMain)
            : base(ma_baocao, garreriaMain)
        {

        }

        /// <summary>
        /// Repeats the filter mapping and SELECT list of
        /// Rpt_Pr_Construction_Test_BC.CalculateReport as an independent copy, so a change to the
        /// columns or mappings in one is not picked up by the other.
        /// </summary>
        public override void CalculateReport()
        {
            // The replacements run in the same order as above, and the ORGANIZATION_ID step must
            // again follow the PR_DETAIL_ID step.
            string str_Filter = string.Empty;
            str_Filter = FilterString.Replace("PR_DETAIL_ID", "DM_PR.PR_DETAIL_ID");
            str_Filter = str_Filter.Replace("PR_DETAIL_CLASS_ID", "DM_PR.PR_DETAIL_CLASS_ID");
            str_Filter = str_Filter.Replace("PROVINCE_ID", "DM_PR.PROVINCE_ID");
            str_Filter = str_Filter.Replace("DISTRICT_ID", "DM_PR.DISTRICT_ID");
            str_Filter = str_Filter.Replace("COMMUNES_ID", "DM_PR.COMMUNE_ID");
            str_Filter = str_Filter.Replace("STREET_ID", "DM_PR.STREET_ID");
            str_Filter = str_Filter.Replace("ITEM_CLASS_ID", "DM_PR.ITEM_CLASS_ID");
            str_Filter = str_Filter.Replace("ORGANIZATION_ID", "LEFT(DM_PR.PR_DETAIL_ID, 6)");
            str_Filter = str_Filter.Replace("CONSTRUCTION_ID", "PR_CON.CONSTRUCTION_ID");
            // The WHERE clause repeats the DATEADD expression because SQL Server does not accept
            // the DATE_CYCLE select alias in WHERE. A row with a missing CYCLE or no matching
            // construction gets a NULL due date, so it never passes the range test. For example,
            // with an inspection on day 10, CYCLE 30 and a period of days 35 to 45, the due date
            // is day 40. That row appears here but not in the first report.
            string strSql = "select PR_CON.TRAN_DATE,DATEADD(DAY, DM_CON.CYCLE, PR_CON.TRAN_DATE) AS DATE_CYCLE, PR_CON.CONSTRUCTION_ID,PR_CON.CLASSIFY_TEST ,"
            + "PR_CON.ORGANIZATION_TEST,PR_CON.EMPLOYEE_TEST,PR_CON.OPINION_ORGANIZATION_TEST,PR_CON.OPINION_CUSTOMER, PR_CON.EMPLOYEE_ID,PR_CON.EMPLOYEE_OUT,"
            + "PR_CON.REPRESENTATIVE,PR_CON.COMMENTS,PR_CON.TYPE_ORG_TEST,PR_CON.RESULT_CONSTRUCTION_TEST, "
            + "DM_CON.CONSTRUCTION_NAME,DM_CON.CONSTRUCTION_TYPE,DM_CON.FORM_INVESTMENT,DM_CON.DATE_MAINTENANCE_FIRSTLY,"
            + "DM_CON.CYCLE,DM_CON.DESCRIPTION,DM_CON.PR_DETAIL_ID,DM_CON.TIME_START, "
            + "DM_PR.PR_DETAIL_NAME,DM_ORG.ORGANIZATION_NAME,"
            + "HR_EMPLOYEE_INFO.EMPLOYEE_NAME, "
            + "(CASE WHEN PR_CON.CLASSIFY_TEST = '" + GARRERIA.POSBusiness.Sale.Classify_Test_Type.DK + "' "
            + "THEN N'" + GARRERIA.POSBusiness.Sale.Classify_Test_Type.GetClassify_Test_Type(GARRERIAMain, GARRERIA.POSBusiness.Sale.Classify_Test_Type.DK) + "'  "
            + "ELSE  (CASE WHEN PR_CON.CLASSIFY_TEST = '" + GARRERIA.POSBusiness.Sale.Classify_Test_Type.DX + "' THEN N'" + GARRERIA.POSBusiness.Sale.Classify_Test_Type.GetClassify_Test_Type(GARRERIAMain, GARRERIA.POSBusiness.Sale.Classify_Test_Type.DX) + "' ELSE '' END) END) CLASSIFY_TEST_NAME, "
            + "(CASE WHEN DM_CON.CONSTRUCTION_TYPE = '" + GARRERIA.POSBusiness.Sale.Construction_Type._01 + "' "
            + "THEN N'" + GARRERIA.POSBusiness.Sale.Construction_Type.GetConstruction_Type(GARRERIAMain, GARRERIA.POSBusiness.Sale.Construction_Type._01) + "'  "
            + "ELSE  (CASE WHEN DM_CON.CONSTRUCTION_TYPE = '" + GARRERIA.POSBusiness.Sale.Construction_Type._02 + "' THEN N'" + GARRERIA.POSBusiness.Sale.Construction_Type.GetConstruction_Type(GARRERIAMain, GARRERIA.POSBusiness.Sale.Construction_Type._02) + "' ELSE '' END) END) CONSTRUCTION_TYPE_NAME, "
            + "(CASE WHEN DM_CON.FORM_INVESTMENT = '" + GARRERIA.POSBusiness.Sale.Form_Investment.DVDT + "' "
            + "THEN N'" + GARRERIA.POSBusiness.Sale.Form_Investment.GetForm_Investment(GARRERIAMain, GARRERIA.POSBusiness.Sale.Form_Investment.DVDT) + "'  "
            + "ELSE  (CASE WHEN DM_CON.FORM_INVESTMENT = '" + GARRERIA.POSBusiness.Sale.Form_Investment.KTDT + "' THEN N'" + GARRERIA.POSBusiness.Sale.Form_Investment.GetForm_Investment(GARRERIAMain, GARRERIA.POSBusiness.Sale.Form_Investment.KTDT) + "' ELSE '' END) END) FORM_INVESTMENT_NAME, "
            + "(CASE WHEN PR_CON.TYPE_ORG_TEST = '" + GARRERIA.POSBusiness.Sale.Type_Org_Test.TL + "' "
            + "THEN N'" + GARRERIA.POSBusiness.Sale.Type_Org_Test.GetType_Org_Test_Name(GARRERIAMain, GARRERIA.POSBusiness.Sale.Type_Org_Test.TL) + "'  "
            + "ELSE  (CASE WHEN PR_CON.TYPE_ORG_TEST = '" + GARRERIA.POSBusiness.Sale.Type_Org_Test.TN + "' THEN N'" + GARRERIA.POSBusiness.Sale.Type_Org_Test.GetType_Org_Test_Name(GARRERIAMain, GARRERIA.POSBusiness.Sale.Type_Org_Test.TN) + "' ELSE '' END) END) TYPE_ORG_TEST "

            + "from PR_CONSTRUCTION_TEST PR_CON "
            + "LEFT JOIN DM_CONSTRUCTION DM_CON ON PR_CON.CONSTRUCTION_ID = DM_CON.CONSTRUCTION_ID "
            + "LEFT JOIN DM_PR_DETAIL DM_PR ON DM_CON.PR_DETAIL_ID = DM_PR.PR_DETAIL_ID "
            + "LEFT JOIN DM_ORGANIZATION DM_ORG ON LEFT(DM_PR.PR_DETAIL_ID, 6) = DM_ORG.ORGANIZATION_ID "
            + "LEFT JOIN HR_EMPLOYEE_INFO ON PR_CON.EMPLOYEE_ID = HR_EMPLOYEE_INFO.EMPLOYEE_ID "


            + "WHERE  " + str_Filter + " "
            + "AND DATEADD(DAY, DM_CON.CYCLE, PR_CON.TRAN_DATE)>=" + GARRERIAMain.BuildParameterName("START_DATE") + " "
            + "AND DATEADD(DAY, DM_CON.CYCLE, PR_CON.TRAN_DATE)<=" + GARRERIAMain.BuildParameterName("END_DATE");

            // The parameters bind the same way as in the first class, but they are compared with
            // the computed due date.
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "START_DATE", System.Data.DbType.DateTime, ReportPeriod.DayStart);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "END_DATE", System.Data.DbType.DateTime, ReportPeriod.DayEnd);
            // Adds the result rows to the Template_Table_Tmp table of the inherited DataSet.
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, Template_Table_Tmp);


        }
    }


}
