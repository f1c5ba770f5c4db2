/*
 * Turns edited rows of the hrmPrSalaryProduct table, which hold one set of price columns per
 * production step, into one detail row per employee and step in the object's main DataTable, and
 * supplies name and price lookups from the tables cached in the same DataSet. ChangeData does the
 * reshaping. UpdateData and NewUpdateData each call it before base.UpdateData, so the main table
 * already holds the step rows when it is saved. The lookup helpers use DataRowCollection.Find on
 * hrmPrItem, hrmDmEmployee, hrmDmOrganization, hrmPrProductionStep and hrmPrItemPriecLevel. These
 * tables must already be loaded with primary keys, or Find throws.
 */
using GARRERIA.ShareBusiness;
using GARRERIA.Base;
using System;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Utilities;
using System.Collections.Generic;
using System.Linq;

namespace GARRERIA.HRMBusiness.PR_ITEM
{
    public partial class Pr_Item_Output : ObjectBase
    {
        #region Error
        /// <summary>
        /// Uses the instance fields c93b2c672c166b3884887e02c6d1600be and
        /// c4555bab9772e9527d7ea648da9a97aae as fixed parts of every detail row's key. Rows are
        /// created or updated but never removed by this pass. Any exception is handed to the
        /// ExceptionManager, so callers go on to the next step.
        /// </summary>
        private void ChangeData()
        {
            List<DataRow> l = null;

            decimal exists_price = 0;

            try
            {
                l = new List<DataRow>();
                exists_price = 0;
                DataRow row = null;
                string salary_level = string.Empty;

                // Unchanged rows are skipped, so when nothing has been edited, nothing is added or
                // refreshed.
                foreach (DataRow rowXml in this.DataSet.Tables["hrmPrSalaryProduct"].Rows)
                {
                    exists_price = 0;
                    row = null;

                    // Only pay records that were added or edited are copied into step rows.
                    // Deleted rows are skipped, since their fields cannot be read.
                    if (rowXml.RowState != DataRowState.Unchanged && rowXml.RowState != DataRowState.Deleted)
                    {
                        // Every production step is checked against every edited pay row, so the
                        // work grows with the number of pay rows times the number of steps.
                        foreach (DataRow rowStep in this.DataSet.Tables["hrmPrProductionStep"].Rows)
                        {
                            // For step id 5 the columns read are price_5, price_5_price,
                            // price_5_salary, price_5_salary_min and price_5_old_salary.
                            // hrmPrSalaryProduct must have all five for every step, or the indexer
                            // throws.
                            salary_level = "price_" + rowStep["production_step_id"].ToString();

                            // The six values must match the main table's primary key columns in
                            // count and order. Because the key includes created_date and
                            // updated_date, a pay row whose dates changed will not match its
                            // earlier detail row.
                            row = this.DataTable.Rows.Find(new object[] {rowXml["employee_id"],
                            c93b2c672c166b3884887e02c6d1600be,
                            rowStep["production_step_id"].ToString(),
                            c4555bab9772e9527d7ea648da9a97aae,
                            rowXml["created_date"],
                            rowXml["updated_date"]
                        });

                            // This value gates both branches below. A price of zero or less
                            // creates no new row and leaves an existing row as it was.
                            exists_price = Convert.ToDecimal(rowXml[salary_level]);

                            if (row == null)
                            {
                                if (exists_price > 0)
                                {
                                    // A new row gets a fresh Guid id and takes its dates from two
                                    // instance fields, not from the pay row.
                                    row = this.DataTable.NewRow();
                                    row["id"] = System.Guid.NewGuid();
                                    row["created_date"] = cb8d368a79b7aad7e47559a9683fcd4d0;
                                    row["updated_date"] = c8243badc6a5905726e2f04ab7b07a33a;
                                    row["employee_id"] = rowXml["employee_id"];
                                    row["organization_id"] = c93b2c672c166b3884887e02c6d1600be;
                                    // branch_id is resolved through the shared organization helper
                                    // from the same organization id that is stored in
                                    // organization_id.
                                    row["branch_id"] = GARRERIA.ShareBusiness.HR.Dm_Pr_Organization.GetRootOrganizationID(this.GARRERIAMain, c93b2c672c166b3884887e02c6d1600be);
                                    row["production_step_2_id"] = rowXml["production_step_2_id"].ToString();
                                    row["production_step_id"] = rowStep["production_step_id"];
                                    row["item_id"] = c4555bab9772e9527d7ea648da9a97aae;
                                    row["method_id"] = rowXml["method_id"];
                                    row["material_price"] = 0;


                                    // new_price is the step's base column. The other four amounts
                                    // come from suffixed columns of the same step.
                                    row["new_price"] = Convert.ToDecimal(rowXml[salary_level]);
                                    row["price"] = Convert.ToDecimal(rowXml[string.Concat(salary_level, "_price")]);
                                    row["new_salary"] = Convert.ToDecimal(rowXml[string.Concat(salary_level, "_salary")]);
                                    row["new_min_salary"] = Convert.ToDecimal(rowXml[string.Concat(salary_level, "_salary_min")]);
                                    row["old_salary"] = Convert.ToDecimal(rowXml[string.Concat(salary_level, "_old_salary")]);

                                    row["material_list_id"] = 0;
                                    row["warehouse_id"] = 0;
                                    row["interface_code"] = 0;
                                    row["item_draw"] = 0;
                                    row["explanation"] = 0;
                                    row["discriminator"] = 0;
                                    row["description"] = 0;
                                    row["quantity"] = 0;
                                    row["salary"] = 0;
                                    row["min_salary"] = 0;
                                    row["remarks"] = 0;
                                    row["sync_guid"] = 0;
                                    row["sync_status"] = 0;
                                    row["sync_date_modified"] = 0;

                                    // The row is closed for editing before it is added. Rows.Add
                                    // then throws if another row already has the same key.
                                    row.EndEdit();
                                    this.DataTable.Rows.Add(row);
                                }
                            }
                            else
                            {
                                // An existing row is refreshed only when it is not deleted and the
                                // price is positive.
                                if (row.RowState != DataRowState.Deleted)
                                {
                                    // A matching row that is marked deleted stays deleted, even if
                                    // the price is now positive.
                                    if (exists_price > 0)
                                    {
                                        // Only the dates and the five amount columns are
                                        // refreshed. Key columns such as employee, step and method
                                        // keep their stored values.
                                        row["created_date"] = Convert.ToDateTime(rowXml["created_date"]);
                                        row["updated_date"] = Convert.ToDateTime(rowXml["updated_date"]);


                                        row["new_price"] = Convert.ToDecimal(rowXml[salary_level]);
                                        row["price"] = Convert.ToDecimal(rowXml[string.Concat(salary_level, "_price")]);
                                        row["new_salary"] = Convert.ToDecimal(rowXml[string.Concat(salary_level, "_salary")]);
                                        row["new_min_salary"] = Convert.ToDecimal(rowXml[string.Concat(salary_level, "_salary_min")]);
                                        row["old_salary"] = Convert.ToDecimal(rowXml[string.Concat(salary_level, "_old_salary")]);
                                        row.EndEdit();
                                    }
                                }

                            }
                        }
                    }
                }

                // Each row in l is marked deleted only after both loops have finished.
                using(List<DataRow>.Enumerator enumerator = l.GetEnumerator())
	            {
		            while (enumerator.MoveNext())
		            {
			            DataRow current = enumerator.Current;
			            current.Delete();
		            }
	            }
            }
            catch (System.Exception oExp)
            {
                this.GARRERIAMain.ExceptionManager.BackgroundProcessException(oExp);
            }
        }

        /// <summary>
        /// Fills the detail table, recalculates salaries for the given salary_type, then saves.
        /// CalculateNewSalary therefore sees the rows that ChangeData just added or refreshed.
        /// </summary>
        public void NewUpdateData(string salary_type)
        {
            try
            {
                this.ChangeData();
                this.CalculateNewSalary(salary_type);
                base.UpdateData();
            }
            catch (System.Exception oExp)
            {
                this.GARRERIAMain.ExceptionManager.BackgroundProcessException(oExp);
            }
        }
        #endregion

        /// <summary>
        /// Reshapes and saves. AcceptChanges then clears the row states, so the same pay edits are
        /// not copied again by a later save.
        /// </summary>
        public override void UpdateData()
        {
            try
            {
                ChangeData();
                base.UpdateData();
                this.AcceptChanges();
            }
            catch (System.Exception oExp)
            {
                this.GARRERIAMain.ExceptionManager.BackgroundProcessException(oExp);
            }
        }

        /// <summary>
        /// The pay table is accepted too. Without this its rows would stay Added or Modified, and
        /// the next ChangeData would process them again.
        /// </summary>
        public override void AcceptChanges()
        {
            base.AcceptChanges();
            this.DataSet.Tables["hrmPrSalaryProduct"].AcceptChanges();
        }

        /// <summary>
        /// Copies the item name from hrmPrItem into the edited row. Nothing is done while the main
        /// table is empty. EndEdit runs even when the item is not found, which leaves item_name
        /// unchanged.
        /// </summary>
        public void Item_Change(DataRow row)
        {
            if (this.DataTable.Rows.Count>0)
            {
                DataRow rowItem = this.DataSet.Tables["hrmPrItem"].Rows.Find(row["item_id"]);
                if (rowItem != null)
                {
                    row["item_name"] = rowItem["item_name"].ToString();
                }
                row.EndEdit();
            }
        }
        /// <summary>
        /// Same pattern as Item_Change, filling employee_name from hrmDmEmployee.
        /// </summary>
        public void Employee_Change(DataRow row)
        {
            if (this.DataTable.Rows.Count>0)
            {
                DataRow rowEmployee = this.DataSet.Tables["hrmDmEmployee"].Rows.Find(row["employee_id"]);
                if (rowEmployee != null)
                {
                    row["employee_name"] = rowEmployee["employee_name"].ToString();
                }
                row.EndEdit();
            }
            
        }

        /// <summary>
        /// Same pattern, filling organization_name from hrmDmOrganization.
        /// </summary>
        public void Organization_Change(DataRow row)
        {
            if (this.DataTable.Rows.Count > 0)
            {
                DataRow rowOrganization = this.DataSet.Tables["hrmDmOrganization"].Rows.Find(row["organization_id"]);
                if (rowOrganization != null)
                {
                    row["organization_name"] = rowOrganization["organization_name"].ToString();
                }
                row.EndEdit();
            }
        }

        /// <summary>
        /// Returns the item's method_id, or an empty string when the item is not cached.
        /// </summary>
        public string GetUnit_ID(string item_id)
        {
            DataRow rowItem = this.DataSet.Tables["hrmPrItem"].Rows.Find(item_id);
            if (rowItem != null)
            {
                return rowItem["method_id"].ToString();
            }
            return string.Empty;
        }

        /// <summary>
        /// Builds id, "ho" and name into one string. For example, id ORG1 with name Sales gives
        /// ORG1hoSales. An unknown id gives an empty string.
        /// </summary>
        public string GetOrganizationName()
        {
            DataRow rowOrganization = this.DataSet.Tables["hrmDmOrganization"].Rows.Find(c93b2c672c166b3884887e02c6d1600be);
            if (rowOrganization != null)
            {
                return string.Concat(c93b2c672c166b3884887e02c6d1600be, "ho", rowOrganization["organization_name"].ToString());
            }
            return string.Empty;
        }

        /// <summary>
        /// Same format as GetOrganizationName, using the item field and hrmPrItem.
        /// </summary>
        public string GetItemName()
        {
            DataRow rowItem = this.DataSet.Tables["hrmPrItem"].Rows.Find(c4555bab9772e9527d7ea648da9a97aae);
            if (rowItem != null)
            {
                return string.Concat(c4555bab9772e9527d7ea648da9a97aae, "ho", rowItem["item_name"].ToString());
            }
            return string.Empty;
        }

        /// <summary>
        /// Static, so it reads straight from the database instead of the cached DataSet. The id is
        /// passed as a bound parameter, and an empty string is returned when no row matches.
        /// </summary>
        public static string GetUnit_Name(GARRERIAMain garreriaMain,string item_id)
        {
            string sqlCommand = string.Concat("select unit_name from hrmPrUnit where un_id = ", garreriaMain.BuildParameterName("item_id"));

            DbCommand dbCommand = garreriaMain.DbMain.GetSqlStringCommand(sqlCommand);
            garreriaMain.DbMain.AddInParameter(dbCommand, "item_id", DbType.String, item_id);
            
            DataTable dt=garreriaMain.DbMain.LoadDataTable(dbCommand, "hrmPrItem");

            if (dt.Rows.Count > 0)
            {
                return dt.Rows[0]["unit_name"].ToString();
            }

            return "";
        }

        /// <summary>
        /// Returns only the name, without the id prefix that GetItemName adds.
        /// </summary>
        public string GetItem_Name(string item_id)
        {
            DataRow rowItem = this.DataSet.Tables["hrmPrItem"].Rows.Find(item_id);
            if (rowItem != null)
            {
                return rowItem["item_name"].ToString();
            }
            return "";
        }

        /// <summary>
        /// The text is location_id, "ho", then the step name, built the same way as the other
        /// display strings.
        /// </summary>
        public string GetProduction_Step_Name(string production_step_id)
        {
            DataRow rowItem = this.DataSet.Tables["hrmPrProductionStep"].Rows.Find(production_step_id);
            if (rowItem != null)
            {
                return string.Concat(rowItem["location_id"].ToString(), "ho", rowItem["production_step_name"].ToString());
            }
            return "";
        }

        /// <summary>
        /// Looks up the two-part key of the item field and the step id. The price is rounded to 2
        /// decimals by Functions.MathRoundDecimal and returned as text, or as an empty string when
        /// there is no price level.
        /// </summary>
        public string GetProduction_Step_Price(string production_step_id)
        {
            DataRowCollection rowsPrice= this.DataSet.Tables["hrmPrItemPriecLevel"].Rows;

            DataRow row = rowsPrice.Find(new object[] {c4555bab9772e9527d7ea648da9a97aae,
                production_step_id
            });

            if (row != null)
            {
                return Functions.MathRoundDecimal(Functions.MathDecimal(row["price"]), 2).ToString();
            }

            return "";
        }

        /// <summary>
        /// Same lookup as GetProduction_Step_Price, but it reads total_price.
        /// </summary>
        public string GetProduction_Step_PriceTotal(string production_step_id)
        {
            DataRowCollection rowsPrice = this.DataSet.Tables["hrmPrItemPriecLevel"].Rows;

            DataRow row = rowsPrice.Find(new object[] {c4555bab9772e9527d7ea648da9a97aae,
                production_step_id
            });

            if (row != null)
            {
                return Functions.MathRoundDecimal(Functions.MathDecimal(row["total_price"]), 2).ToString();
            }

            return "";
        }

        /// <summary>
        /// Returns the unrounded price as a decimal. A missing price level gives 0, so it looks the
        /// same as a stored zero price.
        /// </summary>
        public decimal GetUnit_Price(string production_step_id)
        {
            DataRowCollection rowsPrice = this.DataSet.Tables["hrmPrItemPriecLevel"].Rows;

            DataRow row = rowsPrice.Find(new object[] {c4555bab9772e9527d7ea648da9a97aae,
                production_step_id
            });

            if (row != null)
            {
                return Functions.MathDecimal(row["price"]);
            }

            return 0;
        }
    }
}
