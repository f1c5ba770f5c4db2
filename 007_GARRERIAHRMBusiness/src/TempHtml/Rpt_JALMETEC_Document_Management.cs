/*
 * Builds the data source for a document-management HTML report and answers the report template's
 * variable lookups. Each constructor sets the report file name and condition, then calls
 * Create_Tmp before LoadParameter. Create_Tmp runs a SQL query that labels records with status
 * codes from date thresholds and voucher prefixes, and stores the result in the inherited data
 * set. GetParameter reads system variables and the first loaded row. GetVarList lists the variable
 * names it resolves.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.HRMBusiness.CUS.JALMETEC;


namespace GARRERIA.HRMBusiness.TempHtml
{
    public class Rpt_JALMETEC_Document_Management : TemplateHtm
    {

        /// <summary>
        /// Key of a single record to report on; it stays empty unless the second constructor sets
        /// it, and empty means the query is not filtered.
        /// </summary>
        string mPr_Key = string.Empty;
        #region Constructer, Overide/Function
        public Rpt_JALMETEC_Document_Management(GARRERIA.Base.Systems.GARRERIAMain garreriaMain, string mCondition)
            : base(garreriaMain, "_Rpt_JALMETEC_Document_Management")
        {
            Report_File_Name = "Rpt_JALMETEC_Document_Management";
            Condittion = mCondition;
            Create_Tmp(null);
            LoadParameter();
        }
        /// <summary>
        /// Sets Condittion to an empty string and stores the record key for Create_Tmp to use.
        /// </summary>
        public Rpt_JALMETEC_Document_Management(GARRERIA.Base.Systems.GARRERIAMain garreriaMain, string Pr_Key, string mCondition)
            : base(garreriaMain, "_Rpt_JALMETEC_Document_Management")
        {
            Report_File_Name = "Rpt_JALMETEC_Document_Management";
            Condittion = "";
            // Must be assigned before Create_Tmp, because Create_Tmp reads it to decide whether to
            // filter.
            mPr_Key = Pr_Key;
            Create_Tmp(null);
            LoadParameter();
        }
        #endregion
        private void Create_Tmp(DataTable mDataTable)
        {

            // SQL fragments alternate with threshold values from JALMETEC_Static, so the CASE
            // compares BIN_Date against those values as quoted literals.
            string[] mField = new string[17];
            // The CASE takes its first matching WHEN, so order matters: a row on or after
            // BOOK_DOCUMENT_GO with a null Dr.Code_Key gets 'NOT1' even if a later branch would
            // also match.
            mField[0] = "Select * From (SELECT Case When A.BIN_Date >= '";
            mField[1] = JALMETEC_Static.BOOK_DOCUMENT_GO;
            mField[2] = "' and Dr.Code_Key is null then 'NOT1' When A.BIN_Date >= '";
            mField[3] = JALMETEC_Static.BOOK_DOCUMENT_TO;
            mField[4] = "' and Bit_Key is null then 'NOT3' When A.BIN_Date >= '";
            mField[5] = JALMETEC_Static.SMALL;
            mField[6] = "' and Bit_Key is null then 'NOT7' When left(A.BIN_Voucher_No,6) = 'LARGE1' and A.BIN_Date >= '";
            mField[7] = JALMETEC_Static.DEFAULT;
            mField[8] = "' then 'NOT5' When A.BIN_Date >= '";
            mField[9] = JALMETEC_Static.LARGE;
            mField[10] = "' and left(A.BIN_Voucher_No,6) = 'LARGE1' then 'YES11' When A.BIN_Date < '";
            mField[11] = JALMETEC_Static.SMALL;
            mField[12] = "' and left(A.BIN_Voucher_No,6) = 'SMALL1' then 'YES8' When A.BIN_Date >= '";
            mField[13] = JALMETEC_Static.DEFAULT;
            mField[14] = "' and left(A.BIN_Voucher_No,6) = 'LARGE1' and Bo.Code_Key is null then 'NOT12' When A.BIN_Date >= '";
            mField[15] = JALMETEC_Static.LARGE;
            mField[16] = "' and left(A.BIN_Voucher_No,6) = 'LARGE1' then 'YES13'";

            // Joins the 17 fragments in array order into one statement.
            string mQuery = string.Concat(mField);


            // This check and the one below must agree, so the @Pr_Key parameter is added only when
            // the query uses it.
            if (mPr_Key != string.Empty)
            {
                mQuery = mQuery + " Where A.Pr_Key = @Pr_Key)AS TEMPP ";
            }
            else
            {
                mQuery = mQuery + ")AS TEMPP ";
            }
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(mQuery);
            if (mPr_Key != string.Empty)
            {
                // Guid.Parse throws a FormatException if the stored key is not a valid GUID.
                GARRERIAMain.DbMain.AddInParameter(cmd, "Pr_Key", DbType.Guid, Guid.Parse(mPr_Key));
            }

            // Fills the inherited data set under TableName and exposes that table as the report's
            // DataTable.
            GARRERIAMain.DbMain.LoadDataSet(cmd, mDataSet, TableName);
            DataTable = mDataSet.Tables[TableName];
        }
        #region Overrides
        public override string GetParameter(string paraname)
        {
            // Read before the switch, so the CONDITION system variable is looked up whatever name
            // is requested.
            string mCondition = GARRERIAMain.SystemVars.GetSystemVar("CONDITION").ToString();
            DataRow mRow = null;
            // If the query returned no rows, mRow stays null and CONDITION resolves to an empty
            // string.
            if (mDataSet.Tables[mTableName].Rows.Count > 0)
            {
                mRow = mDataSet.Tables[mTableName].Rows[0];
            }
            switch (paraname)
            {
                case "CID":
                    return GARRERIAMain.SystemVars.GetSystemVar("CID").ToString().Trim();
                case "FIDDocument":
                    return GARRERIAMain.SystemVars.GetSystemVar("FIDDocument").ToString().Trim();
                case "NameDocument":
                    return GARRERIAMain.SystemVars.GetSystemVar("NameDocument").ToString().Trim();
                case "BusinessPhone":
                    return GARRERIAMain.SystemVars.GetSystemVar("BusinessPhone").ToString().Trim();
                case "HotLine":
                    return GARRERIAMain.SystemVars.GetSystemVar("HotLine").ToString().Trim();
                case "Email":
                    return GARRERIAMain.SystemVars.GetSystemVar("Email").ToString().Trim();
                case "HR":
                    return GARRERIAMain.SystemVars.GetSystemVar("HR").ToString().Trim();
                case "CONDITION":
                    if (mRow != null)
                    {
                        // For example, condition "X" and Pr_Key k give "[Xmode == 'TT44_SoCtu' ?
                        // NOT1:k]".
                        string mTemPlate = mCondition + "mode == 'TT44_SoCtu' ? NOT1:" + mRow["Pr_Key"].ToString();
                        return "[" + mTemPlate + "]";
                    } else
                    {
                        return "";
                    }
            }
            // Any name not handled above resolves to an empty string.
            return "";
        }
        public override List<string> GetVarList()
        {
            // Holds the same eight names that GetParameter handles.
            string[] mVar = new string[8];
            mVar[0] = "CID";
            mVar[1] = "FIDDocument";
            mVar[2] = "NameDocument";
            mVar[3] = "BusinessPhone";
            mVar[4] = "HotLine";
            mVar[5] = "Email";
            mVar[6] = "HR";
            mVar[7] = "CONDITION";

            return new List<string>(mVar);
        }
        #endregion Overrides
        /// <summary>
        /// Counts whole-day steps from first_day while still before last_day, so Jan 1 to Jan 4
        /// gives 3; equal or reversed dates give 0.
        /// </summary>
        private int count_day_of_month(DateTime first_day, DateTime last_day)
        {
            int result = 0;
            DateTime i = first_day;
            while (DateTime.Compare(i, last_day) < 0)
            {
                result += 1;
                i = i.AddDays(1);
            }
            return result;
         }
    }
}
