/*
 * Evaluates a condition tree, given as a dynamic object, against one DataRow and returns whether
 * the row satisfies it. Leaf nodes of type "say" compare a column value with a literal using a
 * named operator. Other nodes recurse into Left and Right and combine the two results for "and" or
 * "or". Any node that cannot be evaluated yields false.
 */
using GARRERIA.Base.Classes;
using System;
using System.Data;

namespace GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_New
{
    public partial class Job_Tran_Step : ObjectBase
    {
        private static bool CheckCondition(DataRow row, dynamic orCon)
        {
            // Stays false for a missing column, a DBNull cell, an unparsable number, or an unknown
            // operator or node type.
            bool check = false;
            string type = orCon?.Type;
            if (type == "say")
            {
                string field = orCon.LeftValue;
                string val = orCon.RightValue;
                // Strips one pair of surrounding single quotes, so "'5'" becomes "5"; a value
                // quoted on one side only is kept as is.
                if (val.StartsWith("'"))
                {
                    if (val.EndsWith("'"))
                    {
                        val = val.Substring(1, val.Length - 2);
                    }
                }
                if (row.Table.Columns.Contains(field))
                {
                    if (row[field] != DBNull.Value)
                    {
                        if (orCon.Operator == "major")
                        {
                            // Membership is a substring test on the bracket-trimmed text: with val
                            // "[A,B]" the text "A,B" is searched, so a cell holding "B" passes,
                            // and a cell holding "All" always passes.
                            if (row[field].ToString() == "All" || val.Trim(new char[] { '[', ']' }).Contains(row[field].ToString()))
                            {
                                check = true;
                            }
                        }
                        else if (orCon.Operator == "greater")
                        {
                            double d, v;
                            // Both sides must parse as doubles or the comparison fails; for
                            // example, cell "7" with val "5" gives true here.
                            if (double.TryParse(row[field].ToString(), out d) && double.TryParse(val, out v))
                            {
                                if (d > v)
                                {
                                    check = true;
                                }
                            }
                        }
                        else if (orCon.Operator == "less")
                        {
                            double d, v;
                            if (double.TryParse(row[field].ToString(), out d) && double.TryParse(val, out v))
                            {
                                if (d < v)
                                {
                                    check = true;
                                }
                            }
                        }
                        else if (orCon.Operator == "high")
                        {
                            double d, v;
                            if (double.TryParse(row[field].ToString(), out d) && double.TryParse(val, out v))
                            {
                                if (d < v)
                                {
                                    check = true;
                                }
                            }
                        }
                        else if (orCon.Operator == "ne")
                        {
                            double d, v;
                            // Passes only when both sides parse and differ, so a non-numeric cell
                            // never counts as unequal.
                            if (double.TryParse(row[field].ToString(), out d) && double.TryParse(val, out v))
                            {
                                if (d != v)
                                {
                                    check = true;
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                dynamic left = orCon.Left;
                dynamic right = orCon.Right;
                // Both children are evaluated before the node type is checked, so an unrecognised
                // type still recurses through its subtrees but returns false.
                dynamic left_val = CheckCondition(row, left);
                dynamic right_val = CheckCondition(row, right);
                if (type == "and")
                {
                    // Combines results that are already computed, so neither side is skipped.
                    check = left_val & right_val;
                }
                else if (type == "or")
                {
                    check = left_val || right_val;
                }
            }
            return check;
        }
    }
}
