/*
 * Builds a sale cross-tab report that adds average-price columns for each crosstab entry and lays
 * out the per-entry report fields. CalculateReport regroups the temporary table and fills in item
 * names. It marks which active crosstab rows (table named by config key CROSS_TAB_TABLE_NAME)
 * occur in the data by setting their ACTIVE to 0 in memory, then adds an AVR_PRICE_<id> column for
 * each. Prepare renumbers the base quantity and amount fields and calls UpdateField per base field
 * to show, format and order the matching <field>_<id> columns. Prepare reads the crosstab fields
 * that CalculateReport fills, so CalculateReport must run first on the same instance.
 */
using System;
using GARRERIA.Base.Utilities;
namespace GARRERIA.AccReport.Sale
{
    [Serializable]
    public class Rpt_SaleCrossTabPrice : Rpt_SaleExcludeReturnCrossTab
    {
        String crosstabtablename;
        String crosstabidfield;
        /// <summary>
        /// Crosstab rows loaded with filter ACTIVE=1; after CalculateReport their ACTIVE value is
        /// reused as a marker, where 0 means the entry's key appeared in at least one grouped data
        /// row.
        /// </summary>
        System.Data.DataTable crosstabtable;
        /// <summary>
        /// Count of crosstab field columns shown in Prepare while their base field is visible; it
        /// drives Num_File_Report.
        /// </summary>
        int numfield;

        public Rpt_SaleCrossTabPrice(string ma_baocao, GARRERIA.Base.Systems.GARRERIAMain garreriaMain)
            :
            base(ma_baocao, garreriaMain)
        {

        }

        public override void CalculateReport()
        {
            base.CalculateReport();

            // Passes ORGANIZATION_ID and ITEM_ID as the grouping columns and the quantity and
            // amount columns as the values, including the _EXTRA ones that the base class call
            // does not list.
            Functions.GroupTable(DataSet, Template_Table_Tmp, Template_Table_Tmp, "ORGANIZATION_ID, ITEM_ID", "QUANTITY,QUANTITY_WH,AMOUNT,AMOUNT_ORIG, DISCOUNT_AMOUNT,DISCOUNT_AMOUNT_ORIG, VAT_TAX_AMOUNT,  VAT_TAX_AMOUNT_ORIG,TOTAL_AMOUNT,TOTAL_AMOUNT_ORIG,COG_AMOUNT,AMOUNT_EXTRA,DISCOUNT_AMOUNT_EXTRA,VAT_TAX_AMOUNT_EXTRA,TOTAL_AMOUNT_EXTRA");

            // Kiểm tra xem có bảng Crosstab hay không, nếu có kiểm tra tiếp xem có những crosstab nào đang dang active thì tạo crosstable hiển thị thômg tin theo crosstab tương ứng.
            crosstabtablename = Sys_Report_Config.GetConfigValue("CROSS_TAB_TABLE_NAME").ToString();
            // Key column name of the crosstab table; each data row is matched to a crosstab row
            // through its own column of the same name.
            crosstabidfield = GARRERIAMain.TableManager.GetKeyColumn(crosstabtablename);
            crosstabtable = GARRERIAMain.TableManager.LoadTableWithFilter(crosstabtablename, "ACTIVE=1");

            System.Data.DataColumn dc = new System.Data.DataColumn("ITEM_NAME", Type.GetType("System.String"));

            DataSet.Tables[Template_Table_Tmp].Columns.Add(dc);
            // An expression column, so it is recomputed from each row: AMOUNT 500 with QUANTITY_WH
            // 4 gives 125, and QUANTITY_WH 0 gives 0 instead of dividing by zero.
            dc = new System.Data.DataColumn("AVR_PRICE", Type.GetType("System.Decimal"), "IIF(QUANTITY_WH = 0,0,AMOUNT/QUANTITY_WH)");
            DataSet.Tables[Template_Table_Tmp].Columns.Add(dc);

            System.Data.DataTable itemtable = GARRERIAMain.TableManager.LoadTableDefinition("DM_ITEM");

            foreach (System.Data.DataRow r in DataSet.Tables[Template_Table_Tmp].Rows)
            {

                // Rows.Find needs a primary key on crosstabtable; a hit sets ACTIVE to 0, so later
                // steps treat this entry as present in the report data.
                System.Data.DataRow detailcrosstabrow = crosstabtable.Rows.Find(r[crosstabidfield]);
                if (detailcrosstabrow != null)
                {
                    detailcrosstabrow["ACTIVE"] = 0;
                }
                // Rows with a blank ITEM_ID keep ITEM_NAME as DBNull; an ID missing from DM_ITEM
                // gets an empty name.
                if (r["ITEM_ID"].ToString().Trim() != String.Empty)
                {
                    System.Data.DataRow itemrow = itemtable.Rows.Find(r["ITEM_ID"]);
                    if (itemrow != null)
                    {
                        r["ITEM_NAME"] = itemrow["ITEM_NAME"];
                    }
                    else
                    {
                        r["ITEM_NAME"] = String.Empty;
                    }
                }

            }
            // không sửa trên cơ sở dữ liệu nền, chỉ tạm
            crosstabtable.AcceptChanges();

            foreach (System.Data.DataRow r in crosstabtable.Rows)
            {
                // The cast requires ACTIVE to hold Int16 values; any other boxed type throws
                // InvalidCastException.
                if ((Int16)r["ACTIVE"] == 0)
                {
                    // For key K1 this adds AVR_PRICE_K1 = iif(<key>='K1', IIF(QUANTITY_WH_K1 =
                    // 0,0,AMOUNT_K1/QUANTITY_WH_K1),0); the QUANTITY_WH_K1 and AMOUNT_K1 columns
                    // must already be in the table for the expression to be added.
                    dc = new System.Data.DataColumn("AVR_PRICE_" + r[crosstabidfield], Type.GetType("System.Decimal"), "iif(" + crosstabidfield + "='" + r[crosstabidfield] + "',IIF(QUANTITY_WH_" + r[crosstabidfield] + " = 0,0,AMOUNT_" + r[crosstabidfield] + "/QUANTITY_WH_" + r[crosstabidfield] + "),0)");
                    DataSet.Tables[Template_Table_Tmp].Columns.Add(dc);
                }
            }
        }


        public override void Prepare()
        {
            base.Prepare();
            // A temporary key on field_id so the Find calls below and in UpdateField work; it is
            // cleared at the end of Prepare.
            sys_reportfield.DataTable.PrimaryKey = new System.Data.DataColumn[] { sys_reportfield.DataTable.Columns["field_id"] };

            int numvisiblefield = 0;
            int maxfieldorder = 0;

            System.Data.DataRow row = sys_reportfield.DataTable.Rows.Find("QUANTITY");

            if (row != null)
            {
                if ((Int16)row["visible"] == 1)
                {
                    maxfieldorder = (int)row["field_order"];
                    numvisiblefield = numvisiblefield + 1;
                }

            }

            // Each visible field after the first visible one is renumbered to follow it: QUANTITY
            // at order 5, QUANTITY_WH visible, AVR_PRICE hidden and AMOUNT visible give orders 5,
            // 6 and 7. When QUANTITY is hidden, the first visible field keeps its own order as the
            // starting point.
            row = sys_reportfield.DataTable.Rows.Find("QUANTITY_WH");
            if (row != null)
            {
                if ((Int16)row["visible"] == 1)
                {
                    numvisiblefield = numvisiblefield + 1;
                    if (maxfieldorder > 0)
                    {
                        maxfieldorder = maxfieldorder + 1;
                        row["field_order"] = maxfieldorder;
                    }
                    else
                    {
                        maxfieldorder = (int)row["field_order"];
                    }
                }

            }
            row = sys_reportfield.DataTable.Rows.Find("AVR_PRICE");
            if (row != null)
            {
                if ((Int16)row["visible"] == 1)
                {
                    numvisiblefield = numvisiblefield + 1;
                    if (maxfieldorder > 0)
                    {
                        maxfieldorder = maxfieldorder + 1;
                        row["field_order"] = maxfieldorder;
                    }
                    else
                    {
                        maxfieldorder = (int)row["field_order"];
                    }
                }

            }

            row = sys_reportfield.DataTable.Rows.Find("AMOUNT");
            if (row != null)
            {
                if ((Int16)row["visible"] == 1)
                {
                    numvisiblefield = numvisiblefield + 1;
                    if (maxfieldorder > 0)
                    {
                        maxfieldorder = maxfieldorder + 1;
                        row["field_order"] = maxfieldorder;
                    }
                    else
                    {
                        maxfieldorder = (int)row["field_order"];
                    }
                }

            }
            // Unlike the fields above, AMOUNT_EXTRA has no branch for being the first visible
            // field; in that case it keeps its own order and maxfieldorder stays 0.
            row = sys_reportfield.DataTable.Rows.Find("AMOUNT_EXTRA");
            if (row != null)
            {
                if ((Int16)row["visible"] == 1)
                {
                    numvisiblefield = numvisiblefield + 1;
                    if (maxfieldorder > 0)
                    {
                        maxfieldorder = maxfieldorder + 1;
                        row["field_order"] = maxfieldorder;
                    }

                }

            }

            // Nếu số lượng trường cũ là 1, thì dịnh dạng giống hệt trường cũ
            bool onlyonefield = false;
            // With a single visible base field, UpdateField leaves the crosstab columns ungrouped
            // instead of giving each crosstab entry its own group.
            if (numvisiblefield == 1)
            {
                onlyonefield = true;
            }

            numfield = 0;

            row = sys_reportfield.DataTable.Rows.Find("QUANTITY");

            if (row != null)
            {
                UpdateField("QUANTITY", row, onlyonefield);
            }
            row = sys_reportfield.DataTable.Rows.Find("QUANTITY_WH");
            if (row != null)
            {
                UpdateField("QUANTITY_WH", row, onlyonefield);

            }

            row = sys_reportfield.DataTable.Rows.Find("AVR_PRICE");
            if (row != null)
            {
                UpdateField("AVR_PRICE", row, onlyonefield);

            }
            row = sys_reportfield.DataTable.Rows.Find("AMOUNT");
            if (row != null)
            {
                UpdateField("AMOUNT", row, onlyonefield);

            }
            row = sys_reportfield.DataTable.Rows.Find("AMOUNT_EXTRA");
            if (row != null)
            {
                UpdateField("AMOUNT_EXTRA", row, onlyonefield);

            }

            // NẾu dữ liệu quá lớn thì chuẩn bị bắt đầu chuyển sang file in mới
            if (numfield > 39)
            {
                Num_File_Report = 4;
            }
            else if (numfield > 25)
            {
                if (Num_File_Report < 3)
                {
                    Num_File_Report = 3;
                }
            }
            else if (numfield > 10)
            {
                if (Num_File_Report < 2)
                {
                    Num_File_Report = 2;
                }
            }


            // Removes the temporary key set at the start of Prepare.
            sys_reportfield.DataTable.PrimaryKey = null;

        }
        /// <summary>
        /// Hides &lt;fieldname&gt;_&lt;id&gt; for every crosstab row. For rows with ACTIVE 0 it
        /// then copies visibility, width, decimals and the sum flag from the base field row, sets
        /// group and display names, and places the column after the base fields.
        /// </summary>
        private void UpdateField(string fieldname, System.Data.DataRow row, bool onlyone)
        {
            for (int i = 0; i < crosstabtable.Rows.Count; i++)
            {
                // Relies on the field_id key set in Prepare, so this must only run while that key
                // is in place.
                System.Data.DataRow rfield = sys_reportfield.DataTable.Rows.Find(fieldname + "_" + crosstabtable.Rows[i][crosstabidfield]);

                if (rfield != null)
                {
                    rfield["visible"] = 0;
                }
            }
            for (int i = 0; i < crosstabtable.Rows.Count; i++)
            {
                // Only entries marked present by CalculateReport are shown again; the rest stay
                // hidden by the first loop.
                if ((Int16)crosstabtable.Rows[i]["ACTIVE"] == 0)
                {
                    System.Data.DataRow rfield = sys_reportfield.DataTable.Rows.Find(fieldname + "_" + crosstabtable.Rows[i][crosstabidfield]);

                    if (rfield != null)
                    {
                        if ((Int16)row["visible"] == 1)
                        {
                            numfield++;
                        }
                        if (onlyone)
                        {
                            rfield["visible"] = row["visible"];
                            rfield["field_width"] = row["field_width"];
                            rfield["decimal_digit"] = row["decimal_digit"];
                            rfield["is_sum"] = row["is_sum"];
                            rfield["field_group_id"] = "";

                            GARRERIAMain.ResourceManager.SetFieldDisplayName(Report_ID, row["FIELD_ID"], GARRERIAMain.TableManager.GetRowValue(crosstabtable, crosstabtablename, crosstabtable.Rows[i][crosstabidfield].ToString()));
                            // Orders are spaced by 6 per crosstab index: base order 5 gives 17 for
                            // i 0 and 23 for i 1.
                            rfield["field_order"] = (int)row["field_order"] + (i + 1) * 6 + 6;
                        }
                        else
                        {
                            rfield["visible"] = row["visible"];
                            rfield["field_width"] = row["field_width"];
                            rfield["decimal_digit"] = row["decimal_digit"];
                            rfield["is_sum"] = row["is_sum"];
                            // Group ids follow the row index, starting at G2 for i 0, and the
                            // group caption is taken from the crosstab row through GetRowValue.
                            rfield["field_group_id"] = "G" + Convert.ToString(i + 2);
                            GARRERIAMain.ResourceManager.SetFieldGroupDisplayName(Report_ID, rfield["field_group_id"], GARRERIAMain.TableManager.GetRowValue(crosstabtable, crosstabtablename, crosstabtable.Rows[i][crosstabidfield].ToString()));
                            // The crosstab column reuses the base field's caption, and the entry
                            // is identified by the group caption.
                            GARRERIAMain.ResourceManager.SetFieldDisplayName(Report_ID, rfield["field_id"], GARRERIAMain.ResourceManager.GetFieldDisplayName(Report_ID, row["field_id"]));

                            rfield["field_order"] = (int)row["field_order"] + (i + 1) * 6 + 6;
                        }
                    }
                }
            }
            // Called once per base field, after all of its crosstab columns are updated.
            sys_reportfield.UpdateData();
        }
    }
}
