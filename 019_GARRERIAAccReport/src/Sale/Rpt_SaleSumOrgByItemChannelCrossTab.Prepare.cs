/*
 * Adjusts the report's field layout so the QUANTITY_WH_CURRENT measure gets one column per
 * crosstab value. Prepare temporarily keys the field table on FIELD_ID so fields can be found by
 * id, then reads the template field. UpdateField hides every per-value column, shows and orders
 * those for the rows of crosstabledata, and saves the table. A recursive helper collects
 * descendant organization ids.
 */
using System;
using System.Data;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;
using GARRERIA.ReportBase;

namespace GARRERIA.AccReport.Sale
{
    public partial class Rpt_SaleSumOrgByItemChannelCrossTab : GARRERIAReport
    {
        public override void Prepare()
        {
            base.Prepare();
            // Rows.Find throws without a primary key, so this key must stay in place until
            // UpdateField has finished; it is cleared at the end.
            sys_reportfield.DataTable.PrimaryKey = new DataColumn[1] { sys_reportfield.DataTable.Columns["FIELD_ID"]};
            int voice = 0;
            int count = 0;
            DataRow row = sys_reportfield.DataTable.Rows.Find("QUANTITY_WH_CURRENT");
            if (row != null)
            {
                // VISIBLE is cast to short and FIELD_ORDER to int, so those columns must hold
                // Int16 and Int32 values or the cast throws.
                if ((short)row["VISIBLE"] == 1)
                {
                    voice++;
                    if (count > 0)
                    {
                        count++;
                        row["FIELD_ORDER"] = count;
                    }
                    else
                    {
                        count = (int)row["FIELD_ORDER"];
                    }
                }
            }
            bool field = false;
            // field is true only when the template field is visible. In that case, UpdateField
            // captions each per-value column with the value's name instead of grouping the columns
            // under that name.
            if (voice == 1)
            {
                field = true;
            }
            row = sys_reportfield.DataTable.Rows.Find("QUANTITY_WH_CURRENT");
            if (row != null)
            {
                UpdateField("QUANTITY_WH_CURRENT", row, field);
            }

            sys_reportfield.DataTable.PrimaryKey = null;
        }

        /// <summary>
        /// Per-value field ids are fieldname, an underscore and the value's id. Every candidate is
        /// hidden first, so values absent from crosstabledata stay hidden.
        /// </summary>
        private void UpdateField(string fieldname, DataRow row, bool onlyone)
        {
            if (crosstable == null)
                return;
            for (int i = 0; i < crosstable.Rows.Count; i++)
            {
                DataRow rowcol = sys_reportfield.DataTable.Rows.Find(fieldname + "_" + crosstable.Rows[i][crossidfield]);
                if (rowcol != null)
                {
                    rowcol["VISIBLE"] = 0;
                }
            }

            for (int i = 0; i < crosstabledata.Rows.Count; i++)
            {
                DataRow rowcol = sys_reportfield.DataTable.Rows.Find(fieldname + "_" + crosstabledata.Rows[i][crossidfield]);
                if (rowcol != null)
                {
                    if (onlyone)
                    {
                        rowcol["VISIBLE"] = row["VISIBLE"];
                        rowcol["FIELD_WIDTH"] = row["FIELD_WIDTH"];
                        rowcol["DECIMAL_DIGIT"] = row["DECIMAL_DIGIT"];
                        rowcol["IS_SUM"] = row["IS_SUM"];
                        rowcol["FIELD_GROUP_ID"] = "";
                        GARRERIAMain.ResourceManager.SetFieldDisplayName(this.Report_ID, rowcol["FIELD_ID"], GARRERIAMain.TableManager.GetRowValue(crosstable, crosstablename, crosstabledata.Rows[i][crossidfield].ToString()));
                        // Each shown column is placed after the template. With a template
                        // FIELD_ORDER of 10, the first value gets 10 + 6 + 6 = 22 and the second
                        // gets 28.
                        rowcol["FIELD_ORDER"] = (int)row["FIELD_ORDER"] + (i + 1) * 6 + 6;
                    }
                    else
                    {
                        rowcol["VISIBLE"] = row["VISIBLE"];
                        rowcol["FIELD_WIDTH"] = row["FIELD_WIDTH"];
                        rowcol["DECIMAL_DIGIT"] = row["DECIMAL_DIGIT"];
                        rowcol["IS_SUM"] = row["IS_SUM"];
                        rowcol["FIELD_GROUP_ID"] = Convert.ToString(i + 2);
                        GARRERIAMain.ResourceManager.SetFieldGroupDisplayName(this.Report_ID, rowcol["FIELD_GROUP_ID"], GARRERIAMain.TableManager.GetRowValue(crosstable, crosstablename, crosstabledata.Rows[i][crossidfield].ToString()));
                        GARRERIAMain.ResourceManager.SetFieldDisplayName(this.Report_ID, rowcol["FIELD_ID"], GARRERIAMain.ResourceManager.GetFieldDisplayName(this.Report_ID, row["FIELD_ID"]));
                        rowcol["FIELD_ORDER"] = (int)row["FIELD_ORDER"] + (i + 1) * 6 + 6;
                    }
                }
            }
            sys_reportfield.UpdateData();
        }
        /// <summary>
        /// Walks the rows depth first and returns every descendant id of organizationid, each
        /// followed by a comma. If A is the parent of B and B the parent of C, asking for A gives
        /// "B,C,"; an id with no children gives an empty string.
        /// </summary>
        private static string GetChildOrganizationRecursive(DataTable dmorganization, string organizationid)
        {
            string organizationlist = string.Empty;

            foreach (DataRow dr in dmorganization.Rows)
            {
                if (dr["PARENT_ORGANIZATION_ID"].ToString() == organizationid)
                {
                    organizationlist = organizationlist + dr["ORGANIZATION_ID"].ToString() + ",";

                    organizationlist += GetChildOrganizationRecursive(dmorganization, dr["ORGANIZATION_ID"].ToString());
                }
            }
            return organizationlist;
        }
    }
}
