/*
 * Loads the personal income tax totals for a reporting period and the lookup tables that go with
 * them. LoadDataAllTaxNum finds the tax number of the organization in TypeData. It builds a list
 * of Org_Parent_ID values (all organizations with that tax number, or just TypeData) and sums
 * HRM_PR_TaxPIT rows between Day_Start and Day_End into two DataSet tables, "DataHR" and
 * "HRM_Hr_Organization". LoadOtherDm fills lookup tables only when they are missing, so whichever
 * of the two methods fills "HRM_Hr_Organization" first decides what that table holds.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

namespace GARRERIA.HRMBusiness.PR
{
    public partial class Pr_Pit_Data : ObjectBase
    {
        /// <param name="isalltaxnum">True : lấy tất cả các TaxIDNum theo mã số thuế tổ chức,
        /// false chỉ lấy TaxIDNum con</param>
        public void LoadDataAllTaxNum(bool isalltaxnum)
        {
            bool IsLockData = Check_LockData(Day_Start);
            // The field is reset so the comma list built below starts empty and does not keep
            // values from an earlier call.
            c0e439abd9ce22b7457abfc16bb7ea83e = string.Empty;

            string sql = string.Concat("Select TaxIDNum  From HRM_Hr_Organization Where OrgID =", GARRERIAMain.BuildParameterName("OrgID"), " ");
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "OrgID", DbType.String, TypeData);
            using (IDataReader reader = GARRERIAMain.DbMain.ExecuteReader(cmd))
            {
                // If several rows match, the last one read wins; if none match, TaxIDNum keeps
                // whatever value it had before.
                while (reader.Read())
                {
                    //Lấy mã số thuế của công ty
                    TaxIDNum = reader[0].ToString();
                }
            }
            if (isalltaxnum)
            {
                // Collects the Org_Parent_ID of every organization that shares the company's tax
                // number.
                sql = string.Concat("Select Org_Parent_ID  From HRM_Hr_Organization Where TaxIDNum =", GARRERIAMain.BuildParameterName("TaxIDNum"), " ");
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(cmd, "TaxIDNum", DbType.String, TaxIDNum);
                using (IDataReader reader = GARRERIAMain.DbMain.ExecuteReader(cmd))
                {
                    while (reader.Read())
                    {
                        // Joins the values with commas and no leading comma, for example rows "A"
                        // then "B" give "A,B"; with no rows the list stays empty.
                        if (c0e439abd9ce22b7457abfc16bb7ea83e.Length == 0)
                        {
                            c0e439abd9ce22b7457abfc16bb7ea83e = reader[0].ToString();
                        }
                        else
                        {
                            c0e439abd9ce22b7457abfc16bb7ea83e = c0e439abd9ce22b7457abfc16bb7ea83e + ',' + reader[0].ToString();
                        }
                    }
                }
            }
            else
            {
                // Only the selected organization is used.
                c0e439abd9ce22b7457abfc16bb7ea83e = TypeData;
            }

            // The result is pasted as-is into the IN (...) clauses of both queries below, not
            // passed as a parameter.
            c0e439abd9ce22b7457abfc16bb7ea83e = GARRERIA.Base.Utilities.Functions.PopulateString(c0e439abd9ce22b7457abfc16bb7ea83e);

            string[] str = {"Select ",
                            cb14a32a39cc5c2e51e0d03f8e0062e0b,
                            ",Sum(Sum_Income_Taxable) as Sum_Income_Taxable,Sum(Family_Deduction) as Family_Deduction,Sum(TaxRecipient) as TaxRecipient,Sum(Income) as Income,Sum(Insurances) as Insurances,Sum(Deductibile) as Deductibile,Sum(Amount_Of_Mandatory) as Amount_Of_Mandatory,Sum(dependent) as dependent From HRM_PR_TaxPIT Where ForMonth<=",
                            GARRERIAMain.BuildParameterName("Day_End"),
                            " and ForMonth>=",
                            GARRERIAMain.BuildParameterName("Day_Start"),
                            " and ForMonth<=",
                            GARRERIAMain.BuildParameterName("Day_End"),
                            " and Org_Parent_ID in (",
                            c0e439abd9ce22b7457abfc16bb7ea83e};
            // The IN list is still open here; the branch below closes it and opens the parenthesis
            // for the organization filter.
            sql = string.Concat(str);
            // The organization filter is always added, as in the second query below.
            if (IsOrganizationFilter)
            {
               // Removing "Where" turns the filter into a bare condition that fits inside the AND
               // (...) group; every occurrence of that text is removed, not just the leading
               // keyword.
               sql = string.Concat(sql, ") AND (", GetOrganizationFilter().Replace("Where", ""));
            }
            else sql = string.Concat(sql, ") AND (", GARRERIAMain.IdManager.GetStringValue(TableName, GARRERIAMain.UserInfo.OrganizationID).Replace("Where", ""));

            sql = string.Concat(sql, ") Group By Org_Parent_ID Order by Org_Parent_ID");
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // Day_End appears twice in the query text but is added once here by name.
            GARRERIAMain.DbMain.AddInParameter(cmd, "Day_Start", DbType.DateTime, Day_Start);
            GARRERIAMain.DbMain.AddInParameter(cmd, "Day_End", DbType.DateTime, Day_End);
            // Clearing first stops rows from an earlier load from staying next to the new totals.
            if (DataSet.Tables["DataHR"] != null) DataSet.Tables["DataHR"].Clear();
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "DataHR");

            foreach (DataRow row in DataSet.Tables["DataHR"].Rows)
            {
                // Fields of deleted rows cannot be read, so they are skipped.
                if (row.RowState != DataRowState.Deleted)
                {
                    string Branch = row["BranchCode"].ToString();
                    // The branch code is split on '-'; for example "HN-01" gives ["HN", "01"] and
                    // "01" becomes Org_Parent_ID, while a code with no '-' makes the row take
                    // Parent_Code instead.
                    var length = Branch.Split(new[] { '-' });
                    if (length.Length > 1)
                    {
                        var ParentCode = length[length.Length - 1];
                        row["Org_Parent_ID"] = ParentCode;
                    }
                    else
                    {
                        row["Org_Parent_ID"] = row["Parent_Code"];
                    }
                }
            }

            // The same sums are computed again, grouped only by Org_Parent_ID, to give one total
            // row per parent organization.
            sql = @" Select " +
                            "Org_Parent_ID" +
                            ",Sum(Sum_Income_Taxable) as Sum_Income_Taxable, Sum(Family_Deduction) as Family_Deduction," +
                                      "Sum(TaxRecipient) as TaxRecipient," +
                           "Sum(Income) as Income, Sum(Insurances) as Insurances,Sum(Deductibile) as Deductibile, Sum(Amount_Of_Mandatory) as Amount_Of_Mandatory," +
                             "Sum(dependent) as dependent " +
                          "From HRM_PR_TaxPIT";
            // This second query always applies an organization filter, like the first one, and
            // opens two parentheses that the filter branch and the final Group By close.
            string[] parts = {sql,
                              " Where (Org_Parent_ID in (",
                              c0e439abd9ce22b7457abfc16bb7ea83e,
                              ") and ForMonth<=",
                              GARRERIAMain.BuildParameterName("Day_End"),
                              " and ForMonth>=",
                              GARRERIAMain.BuildParameterName("Day_Start")};
            sql = string.Concat(parts);
            if (IsOrganizationFilter)
                sql = string.Concat(sql, ") AND (", GetOrganizationFilter().Replace("Where", ""));
            else sql = string.Concat(sql, ") AND (", GARRERIAMain.IdManager.GetStringValue(TableName, GARRERIAMain.UserInfo.OrganizationID).Replace("Where", ""));

            // Ordering and grouping both use Org_Parent_ID, so the column resolves in the grouped
            // result.
            sql = string.Concat(sql, ") Group By Org_Parent_ID order by Org_Parent_ID");
            // Day_Start and Day_End are bound the same way as for the first query.
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "Day_Start", DbType.DateTime, Day_Start);
            GARRERIAMain.DbMain.AddInParameter(cmd, "Day_End", DbType.DateTime, Day_End);
            // This clears and reloads the table that LoadOtherDm fills with organization records,
            // so after this call it holds tax totals rather than organization rows.
            if (DataSet.Tables["HRM_Hr_Organization"] != null) DataSet.Tables["HRM_Hr_Organization"].Clear();
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "HRM_Hr_Organization");
        }

        /// <summary>
        /// Load others table.
        /// </summary>
        public override void LoadOtherDm()
        {
            //Table HRM_Hr_Organization
            if (DataSet.Tables.IndexOf("HRM_Hr_Organization") < 0)
            {
                // With several organizations, GetOrganizationFilter is added to the select text
                // and also passed as the filter argument, so only the user's permitted
                // organizations load.
                if (GARRERIAMain.IsMultiOrganization)
                {
                    string str = string.Format("{0} {1}", "Select * From HRM_Hr_Organization", GetOrganizationFilter());
                    GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "HRM_Hr_Organization", "OrgID", GetOrganizationFilter(), str);
                }
                else
                {
                    // A single-organization setup loads every organization row with the "*"
                    // filter.
                    string filter = "Select * From HRM_Hr_Organization";
                    GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "HRM_Hr_Organization", "OrgID", "*", filter);
                }
            }

            //Table HRM_CM_Times
            if (DataSet.Tables.IndexOf("HRM_CM_Times") < 0)
            {
                // Each lookup table below is loaded only when the DataSet does not have it yet, so
                // repeated calls reuse the loaded data.
                DataTable dtTimes = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HRM_CM_Times", "ForMonth", "*");
                //Set Primary key cho Datatable
                dtTimes = DataSet.Tables["HRM_CM_Times"];
                // The composite key of ForMonth and TimeCode allows Rows.Find with both values;
                // setting it fails if two loaded rows share the same pair.
                dtTimes.PrimaryKey = new DataColumn[] { DataSet.Tables["HRM_CM_Times"].Columns["ForMonth"], DataSet.Tables["HRM_CM_Times"].Columns["TimeCode"] };
            }

            // Time categories keyed by TimeCode, the same code used in the HRM_CM_Times key.
            if (DataSet.Tables.IndexOf("category_times") < 0)
            {
                DataTable dtCategoryTimes = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "category_times", "TimeCode", "*");
            }

            // Currencies keyed by Currency_Code.
            if (DataSet.Tables.IndexOf("HRM_CM_Currency") < 0)
            {
                DataTable dtCurrency = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HRM_CM_Currency", "Currency_Code", "*");
            }

            // Loads AD_Grant_PIT with Grant_Pit_ID as its key column.
            if (DataSet.Tables.IndexOf("AD_Grant_PIT") < 0)
            {
                DataTable dtGrantPIT = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "AD_Grant_PIT", "Grant_Pit_ID", "*");
            }

            // Positions keyed by Position_ID.
            if (DataSet.Tables.IndexOf("HRM_Hr_Position") < 0)
            {
                DataTable dtHR_Position = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HRM_Hr_Position", "Position_ID", "*");
            }

            if (DataSet.Tables.IndexOf("HRM_PR_Level") < 0)
            {
                // Pay levels keyed by Level_ID; level types follow, keyed by Level_Type_ID.
                DataTable dtPR_Level = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HRM_PR_Level", "Level_ID", "*");
            }

            if (DataSet.Tables.IndexOf("HRM_Pr_LevelType") < 0)
            {
                DataTable dtPr_LevelType = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HRM_Pr_LevelType", "Level_Type_ID", "*");
            }
        }

    }
}
