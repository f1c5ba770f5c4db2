/*
 * Keeps a salary row's two derived totals in step with its item columns. Blank cells become zero,
 * attendance items 01 to 60 are summed into Atd_Duration and salary items 01 to 60 into
 * Total_Salary, and the row's edit is ended only when a total was rewritten.
 */
using DevExpress.Xpo;
using GARRERIA.Base.Classes;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Data;



namespace GARRERIA.HRMBusiness.PR_ITEM
{
    /// <summary>
    /// Table Name:Pr_Employee_Salary<br />
    /// </summary>

    public partial class Pr_Employee_Salary_Sp : ObjectBase
    {
        /// <summary>
        /// The row must hold every column of this object's DataTable plus the item and total
        /// columns named below, since indexing a missing column name throws.
        /// </summary>
        public void ColumnValueChange(DataRow row)
        {
            foreach (DataColumn Cols in this.DataTable.Columns)
            {
                // Zero-filling comes first so the sums below read 0 rather than an empty value;
                // this step does not set changed, so on its own it never leads to EndEdit.
                if ((row[Cols.ColumnName] == null) || (row[Cols.ColumnName] == DBNull.Value))
                {
                    row[Cols.ColumnName] = 0;
                }
            }
            // Set when either total is rewritten, then read once at the end.
            bool changed = false;

            string[] durationColumns = new string[]
            {
                "Atd_Item_01", "Atd_Item_02", "Atd_Item_03", "Atd_Item_04", "Atd_Item_05",
                "Atd_Item_06", "Atd_Item_07", "Atd_Item_08", "Atd_Item_09", "Atd_Item_10",
                "Atd_Item_11", "Atd_Item_12", "Atd_Item_13", "Atd_Item_14", "Atd_Item_15",
                "Atd_Item_16", "Atd_Item_17", "Atd_Item_18", "Atd_Item_19", "Atd_Item_20",
                "Atd_Item_21", "Atd_Item_22", "Atd_Item_23", "Atd_Item_24", "Atd_Item_25",
                "Atd_Item_26", "Atd_Item_27", "Atd_Item_28", "Atd_Item_29", "Atd_Item_30",
                "Atd_Item_31", "Atd_Item_32", "Atd_Item_33", "Atd_Item_34", "Atd_Item_35",
                "Atd_Item_36", "Atd_Item_37", "Atd_Item_38", "Atd_Item_39", "Atd_Item_40",
                "Atd_Item_41", "Atd_Item_42", "Atd_Item_43", "Atd_Item_44", "Atd_Item_45",
                "Atd_Item_46", "Atd_Item_47", "Atd_Item_48", "Atd_Item_49", "Atd_Item_50",
                "Atd_Item_51", "Atd_Item_52", "Atd_Item_53", "Atd_Item_54",
                "Atd_Item_55", "Atd_Item_56", "Atd_Item_57", "Atd_Item_58", "Atd_Item_59",
                "Atd_Item_60"
            };
            // Example: Atd_Item_01 = 8 and Atd_Item_02 = 4, with the rest zero, give a duration of
            // 12.
            decimal duration = 0M;
            foreach (string columnName in durationColumns)
            {
                duration += Conversions.ToDecimal(row[columnName]);
            }
            // Both sides are rounded to mDecimal_Qty_Place before comparing. With 2 places, a
            // stored 11.999 rounds to 12.00 and matches a sum of 12, so the row is left untouched.
            if (Math.Round(Conversions.ToDecimal(row["Atd_Duration"]), (int)mDecimal_Qty_Place) != Math.Round(duration, (int)mDecimal_Qty_Place))
            {
                // The unrounded sum is stored, not the rounded one.
                row["Atd_Duration"] = duration;
                changed = true;
            }

            string[] salaryColumns = new string[]
            {
                "Salary_Item_01", "Salary_Item_02", "Salary_Item_03", "Salary_Item_04", "Salary_Item_05",
                "Salary_Item_06", "Salary_Item_07", "Salary_Item_08", "Salary_Item_09", "Salary_Item_10",
                "Salary_Item_11", "Salary_Item_12", "Salary_Item_13", "Salary_Item_14", "Salary_Item_15",
                "Salary_Item_16", "Salary_Item_17", "Salary_Item_18", "Salary_Item_19", "Salary_Item_20",
                "Salary_Item_21", "Salary_Item_22", "Salary_Item_23", "Salary_Item_24", "Salary_Item_25",
                "Salary_Item_26", "Salary_Item_27", "Salary_Item_28", "Salary_Item_29", "Salary_Item_30",
                "Salary_Item_31", "Salary_Item_32", "Salary_Item_33", "Salary_Item_34", "Salary_Item_35",
                "Salary_Item_36", "Salary_Item_37", "Salary_Item_38", "Salary_Item_39", "Salary_Item_40",
                "Salary_Item_41", "Salary_Item_42", "Salary_Item_43", "Salary_Item_44", "Salary_Item_45",
                "Salary_Item_46", "Salary_Item_47", "Salary_Item_48", "Salary_Item_49", "Salary_Item_50",
                "Salary_Item_51", "Salary_Item_52", "Salary_Item_53", "Salary_Item_54",
                "Salary_Item_55", "Salary_Item_56", "Salary_Item_57", "Salary_Item_58", "Salary_Item_59",
                "Salary_Item_60"
            };
            // Built the same way as the duration, from the 60 salary items.
            decimal totalSalary = 0M;
            foreach (string columnName in salaryColumns)
            {
                totalSalary += Conversions.ToDecimal(row[columnName]);
            }
            // Compared at the same mDecimal_Qty_Place setting used for the attendance quantities.
            if (Math.Round(Conversions.ToDecimal(row["Total_Salary"]), (int)mDecimal_Qty_Place) != Math.Round(totalSalary, (int)mDecimal_Qty_Place))
            {
                row["Total_Salary"] = totalSalary;
                changed = true;
            }
            // EndEdit is reached only when at least one total was replaced.
            if (changed)
            {
                row.EndEdit();
            }
        }

    }

}
