/*
 * Rebuilds the PIT detail rows for one period by querying per-employee source figures and merging
 * them into the object's own DataTable. The fields mDay_Start, mDay_End, mTypeData and
 * mListOrganization drive the query, which is loaded into the DataSet table C_TABLE and keyed by
 * employee ID. Each loaded row either updates the matching detail row or adds a new one through
 * AddNew, with Inactive set from the type code and from whether the row already existed.
 * UpdateData runs once, after every row has been merged.
 */
#region Using Directives

using System;
using System.Data;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using DevExpress.Xpo.DB;

#endregion

namespace GARRERIA.HRMBusiness.PIT
{
	/// <summary>
	/// Based on table Pr_Pit_Detail
	/// </summary>
	public partial class Pr_Pit_Detail : Base.Classes.ObjectBase
	{
        /// <summary>
        /// Reads mDay_Start, mDay_End, mTypeData and mListOrganization, so the caller must set them
        /// before calling.
        /// </summary>
        public void CreateData()
        {
            string sSqlStr = string.Empty;
            DateTime dStart = mDay_Start;
            DateTime dEnd = mDay_End;
            // Clearing first means rows from an earlier call do not stay mixed in with this call's
            // query results.
            if (DataSet.Tables[C_TABLE] != null)
                DataSet.Tables[C_TABLE].Clear();
            // For C_O_C the query starts at DayStartOfMonth for the month and year of mDay_End
            // instead of at mDay_Start. The end date is unchanged.
            if (mTypeData == C_O_C)
                dStart = Base.Utilities.Functions.DayStartOfMonth(mDay_End.Month, mDay_End.Year);

            // The parameter names built here must match the names given to AddInParameter below,
            // because both use the same Day_Start and Day_End field names.
            sSqlStr = string.Concat(NewDataInfo.PIT.Pr_Pit_Detail.CreateData, GARRERIAMain.BuildParameterName(Tbl_Pr_PIT_Detail.Day_Start)
                , NewDataInfo.PIT.Pr_Pit_Detail.CreateData_DayEnd, GARRERIAMain.BuildParameterName(Tbl_Pr_PIT_Detail.Day_End));

            // The organization list is wrapped between C_FILTER_ORGANIZATION and C_CLOSE_FILTER.
            // This is skipped when the list is empty.
            if (mListOrganization != string.Empty)
                sSqlStr = Base.Utilities.Functions.BuildString(sSqlStr, C_FILTER_ORGANIZATION, mListOrganization, C_CLOSE_FILTER);
            // The shared organization filter refers to the Tbl_FT_Reduction.Note name, which is
            // rewritten to C_ORGANIZATION_ALIAS so it matches this query. It can apply together
            // with the list filter above.
            if(GARRERIAMain.IsMultiOrganization)
                sSqlStr = Base.Utilities.Functions.BuildString(sSqlStr, " And ", GetOrganizationFilter().Replace(Tbl_FT_Reduction.Note, C_ORGANIZATION_ALIAS));
            // The terminator is appended last, so any filter must be added before this line.
            sSqlStr = Base.Utilities.Functions.BuildString(sSqlStr, "End;");

            System.Data.Common.DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sSqlStr);
            GARRERIAMain.DbMain.AddInParameter(cmd, Tbl_Pr_PIT_Detail.Day_Start, DbType.Date, dStart);
            GARRERIAMain.DbMain.AddInParameter(cmd, Tbl_Pr_PIT_Detail.Day_End, DbType.Date, dEnd);

            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, C_TABLE);
            DataTable table = DataSet.Tables[C_TABLE];

            // Keying the loaded table on employee ID gives one row per employee and allows lookups
            // by ID.
            DataColumn[] primary = new DataColumn[1];
            primary[0] = DataSet.Tables[C_TABLE].Columns[Tbl_HU_Employee.ID];
            table.PrimaryKey = primary;

            int so_nguoi_PT = 1;
            foreach (DataRow r in DataSet.Tables[C_TABLE].Rows)
            {
                // Source rows whose state is Deleted are skipped entirely. They are neither
                // updated nor added, and no reduction count is fetched for them.
                if (r.RowState != DataRowState.Deleted) {
                    // The reduction count uses the same adjusted range as the query. Only the C_D
                    // branches below store it.
                    so_nguoi_PT = GetNumberPerson_Reduction(r[Tbl_HU_Employee.ID].ToString(), dStart, dEnd);
                    // Rows.Find matches on a primary key, so the detail DataTable must be keyed on
                    // employee ID. A null result means this employee has no detail row yet.
                    DataRow row = DataTable.Rows.Find(r[Tbl_HU_Employee.ID]);
                    if (row != null)
                    {
                        // The Tbl_FT_Reduction.Note column receives the same Note1 value as the
                        // Note1 column.
                        row[Tbl_FT_Reduction.Note] = r[Tbl_Pr_PIT_Detail.Note1];
                        row[Tbl_Pr_PIT_Detail.Note1] = r[Tbl_Pr_PIT_Detail.Note1];
                        row[Tbl_Pr_PIT_Detail.Note2] = r[Tbl_Pr_PIT_Detail.Note2];

                        // Only C_D refreshes the monetary and count figures. For C_O_C and C_N_C,
                        // an existing row keeps its earlier NumberPerson and ReductionPersonal,
                        // and these still feed TemporaryExp below.
                        if (mTypeData == C_D)
                        {
                            row[Tbl_Pr_PIT_Detail.Inactive] = 1;
                            row[Tbl_Pr_PIT_Detail.NumberPerson] = so_nguoi_PT;
                            row[Tbl_Pr_PIT_Detail.TotalDependant] = Functions.ConvertStringToDecimal(r[Tbl_Pr_PIT_Detail.TotalDependant]);
                            // ReductionPersonal takes the source TemporaryExp only when the source
                            // TotalDependant equals zero; otherwise it is zero.
                            if (Functions.IsEqual(Functions.ConvertStringToDecimal(r[Tbl_Pr_PIT_Detail.TotalDependant]), 0))
                                row[Tbl_Pr_PIT_Detail.ReductionPersonal] = Functions.ConvertStringToDecimal(r[Tbl_Pr_PIT_Detail.TemporaryExp]);
                            else
                                row[Tbl_Pr_PIT_Detail.ReductionPersonal] = 0;
                            row[Tbl_Pr_PIT_Detail.ReductionPerDependant] = Functions.ConvertStringToDecimal(r[Tbl_Pr_PIT_Detail.ReductionPerDependant]);
                            row[Tbl_Pr_PIT_Detail.ReductionSelf] = Functions.ConvertStringToDecimal(r[Tbl_Pr_PIT_Detail.ReductionSelf]);
                            row[Tbl_Pr_PIT_Detail.ReductionBHXH] = Functions.ConvertStringToDecimal(r[Tbl_Pr_PIT_Detail.ReductionBHXH]);
                            row[Tbl_Pr_PIT_Detail.TotalOtherProfit] = Functions.ConvertStringToDecimal(r[Tbl_Pr_PIT_Detail.TotalOtherProfit]);
                            row[Tbl_Pr_PIT_Detail.TotalSalary] = Functions.ConvertStringToDecimal(r[Tbl_Pr_PIT_Detail.TotalSalary]);
                            row[Tbl_Pr_PIT_Detail.TaxPlaceWork] = Functions.ConvertStringToDecimal(r[Tbl_Pr_PIT_Detail.TaxPlaceWork]);
                            row[Tbl_Pr_PIT_Detail.TaxPlaceWorkBefore] = Functions.ConvertStringToDecimal(r[Tbl_Pr_PIT_Detail.TaxPlaceWorkBefore]);
                            row[Tbl_Pr_PIT_Detail.TaxPlaceRegister] = Functions.ConvertStringToDecimal(r[Tbl_Pr_PIT_Detail.TaxPlaceRegister]);
                        }
                        else if (mTypeData == C_O_C)
                        {
                            // Existing rows get Inactive 2 or 3 here, against 6 or 7 for newly
                            // added rows.
                            row[Tbl_Pr_PIT_Detail.Inactive] = 2;
                        } else if (mTypeData == C_N_C)
                        {
                            row[Tbl_Pr_PIT_Detail.Inactive] = 3;
                        }
                        // TemporaryExp is recomputed from the row's current values. For example,
                        // C_D with NumberPerson 2, Inactive 1 and ReductionPersonal 0 gives 3.
                        row[Tbl_Pr_PIT_Detail.TemporaryExp] = (Functions.ConvertStringToDecimal(row[Tbl_Pr_PIT_Detail.NumberPerson]) + Functions.ConvertStringToDecimal(row[Tbl_Pr_PIT_Detail.Inactive])) + Functions.ConvertStringToDecimal(row[Tbl_Pr_PIT_Detail.ReductionPersonal]);
                        row[Tbl_Pr_PIT_Detail.TemporaryPayPIT] = 0.0M;
                        row[Tbl_Pr_PIT_Detail.ReductionTypeOf] = 0;
                        row[Tbl_Pr_PIT_Detail.System_UserID] = GARRERIAMain.UserInfo.UserID;
                        row[Tbl_Pr_PIT_Detail.System_UpdateDate] = DateTime.Now;

                    }
                    else
                    {
                        // This branch builds a detail row for an employee present in the query but
                        // absent from the detail table.
                        DataRow newrow = AddNew();
                        newrow[Tbl_Pr_PIT_Detail.TypeData] = mTypeData;
                        newrow[Tbl_HU_Employee.ID] = r[Tbl_HU_Employee.ID];
                        newrow[Tbl_HU_Employee.CodeEmp] = r[Tbl_HU_Employee.CodeEmp];
                        // The stored start is mDay_Start, not dStart. Under C_O_C the row
                        // therefore keeps the caller's start even though the query began at the
                        // start of the month.
                        newrow[Tbl_Pr_PIT_Detail.Day_Start] = mDay_Start;
                        newrow[Tbl_Pr_PIT_Detail.Day_End] = mDay_End;
                        newrow[Tbl_FT_Reduction.Note] = r[Tbl_Pr_PIT_Detail.Note1];
                        newrow[Tbl_Pr_PIT_Detail.Note1] = r[Tbl_Pr_PIT_Detail.Note1];
                        newrow[Tbl_Pr_PIT_Detail.Note2] = r[Tbl_Pr_PIT_Detail.Note2];
                        if (mTypeData == C_D)
                        {
                            // Newly added rows use Inactive 5, 6 or 7, so they can be told apart
                            // from updated rows, which use 1, 2 or 3.
                            newrow[Tbl_Pr_PIT_Detail.Inactive] = 5;
                            newrow[Tbl_Pr_PIT_Detail.NumberPerson] = so_nguoi_PT;
                            newrow[Tbl_Pr_PIT_Detail.TotalDependant] = Functions.ConvertStringToDecimal(r[Tbl_Pr_PIT_Detail.TotalDependant]);
                            newrow[Tbl_Pr_PIT_Detail.ReductionPerDependant] = Functions.ConvertStringToDecimal(r[Tbl_Pr_PIT_Detail.ReductionPerDependant]);
                            newrow[Tbl_Pr_PIT_Detail.ReductionSelf] = Functions.ConvertStringToDecimal(r[Tbl_Pr_PIT_Detail.ReductionSelf]);
                            newrow[Tbl_Pr_PIT_Detail.ReductionBHXH] = Functions.ConvertStringToDecimal(r[Tbl_Pr_PIT_Detail.ReductionBHXH]);
                            newrow[Tbl_Pr_PIT_Detail.TotalOtherProfit] = Functions.ConvertStringToDecimal(r[Tbl_Pr_PIT_Detail.TotalOtherProfit]);
                            if (Functions.IsEqual(Functions.ConvertStringToDecimal(r[Tbl_Pr_PIT_Detail.TotalDependant]), 0))
                                newrow[Tbl_Pr_PIT_Detail.ReductionPersonal] = Functions.ConvertStringToDecimal(r[Tbl_Pr_PIT_Detail.TemporaryExp]);
                            else
                                newrow[Tbl_Pr_PIT_Detail.ReductionPersonal] = 0;
                            newrow[Tbl_Pr_PIT_Detail.TotalSalary] = Functions.ConvertStringToDecimal(r[Tbl_Pr_PIT_Detail.TotalSalary]);
                            newrow[Tbl_Pr_PIT_Detail.TaxPlaceWork] = Functions.ConvertStringToDecimal(r[Tbl_Pr_PIT_Detail.TaxPlaceWork]);
                            newrow[Tbl_Pr_PIT_Detail.TaxPlaceWorkBefore] = Functions.ConvertStringToDecimal(r[Tbl_Pr_PIT_Detail.TaxPlaceWorkBefore]);
                            newrow[Tbl_Pr_PIT_Detail.TaxPlaceRegister] = Functions.ConvertStringToDecimal(r[Tbl_Pr_PIT_Detail.TaxPlaceRegister]);

                        } else if (mTypeData == C_O_C)
                        {
                            newrow[Tbl_Pr_PIT_Detail.Inactive] = 6;
                        } else if (mTypeData == C_N_C)
                        {
                            newrow[Tbl_Pr_PIT_Detail.Inactive] = 7;
                        }
                        // The same formula as for existing rows. For example, a new C_D row with
                        // NumberPerson 1, Inactive 5 and ReductionPersonal 0 gives 6.
                        newrow[Tbl_Pr_PIT_Detail.TemporaryExp] = (Functions.ConvertStringToDecimal(newrow[Tbl_Pr_PIT_Detail.NumberPerson]) + Functions.ConvertStringToDecimal(newrow[Tbl_Pr_PIT_Detail.Inactive])) + Functions.ConvertStringToDecimal(newrow[Tbl_Pr_PIT_Detail.ReductionPersonal]);
                        newrow[Tbl_Pr_PIT_Detail.TemporaryPayPIT] = 0.0M;
                        // TaxType and ReductionByMonth are set only on new rows. Existing rows
                        // keep their stored values.
                        newrow[Tbl_Pr_PIT_Detail.TaxType] = 1;
                        newrow[Tbl_Pr_PIT_Detail.ReductionByMonth] = 0;
                        newrow[Tbl_Pr_PIT_Detail.ReductionTypeOf] = 0;
                        newrow[Tbl_Pr_PIT_Detail.System_UserID] = GARRERIAMain.UserInfo.UserID;
                        newrow[Tbl_Pr_PIT_Detail.System_UpdateDate] = DateTime.Now;

                    }
                }
            }

            // UpdateData is called once, after the loop, so it receives every update and addition
            // from this run together.
            UpdateData();
        }
	}
}
