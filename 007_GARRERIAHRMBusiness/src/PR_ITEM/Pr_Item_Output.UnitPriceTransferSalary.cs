/*
 * Builds and transfers per-employee output detail rows for one process step and organization, held
 * in the class's DataSet. Two lookups give a step's unit price: a scan of the class DataTable for
 * the first nonzero price, and a keyed lookup in Pr_Item_UnitPriceRate. AddEmployee_Nhaykhau
 * appends detail rows with defaults and per-step columns, while TransferSalary copies the detail
 * rows' total quantities into Pr_Item_Salary records. All methods share vProcess_Strep_ID,
 * vOrgan_ID, _from_date and _to_date as the current selection.
 */
using System;
using System.Data;
using GARRERIA.Base.Systems;
using System.Linq;

namespace GARRERIA.HRMBusiness.PR_ITEM
{
    public partial class Pr_Item_Output : GARRERIA.Base.Classes.ObjectBase
    {        

        #region Method
        /// <summary>
        /// Returns the first nonzero unit_price among non-deleted rows whose process_step_id
        /// matches, and 0 if there is none. Zero prices are skipped so that a later matching row
        /// can still supply a price: matching rows priced 0 then 1500 yield 1500.
        /// </summary>
        public decimal GetUnit_PriceTotal(string production_step_id)
        {
            foreach (DataRow r in this.DataTable.Rows)
            {
                // Deleted rows are skipped because reading their fields throws
                // DeletedRowInaccessibleException.
                if (r.RowState != DataRowState.Deleted)
                {
                    if (production_step_id == r["process_step_id"].ToString())
                    {
                        if (Convert.ToDecimal(r["unit_price"]) != 0)
                        {
                            return Convert.ToDecimal(r["unit_price"]);
                        }
                    }
                }
            }
            return 0;
        }

        public decimal GetUnit_PriceRate(string production_step_id)
        {
            DataRowCollection r = this.DataSet.Tables["Pr_Item_UnitPriceRate"].Rows;
            // Find requires Pr_Item_UnitPriceRate to have a two-column primary key in the order
            // (current step, given step), or it throws MissingPrimaryKeyException. When no row
            // matches, the method returns 0.
            DataRow rw_item = r.Find(new object[] { vProcess_Strep_ID, production_step_id });
            if (rw_item != null)
            {
                return Convert.ToDecimal(rw_item["unit_price"]);
            }
            return 0;
        }        
        public void AddEmployee_Nhaykhau(DataTable tblemployee, string organization_std)
        {            
            foreach (DataRow rw in tblemployee.Rows)
            {
                // Only non-deleted employees with status_id 0 get a row. status_id must be
                // convertible to Int16.
                if (rw.RowState != DataRowState.Deleted && Convert.ToInt16(rw["status_id"]) == 0)
                {
                    DataRow rwItem = this.DataSet.Tables["Pr_Item_output_Detail"].NewRow();
                    // Every column is given a value first so no field stays DBNull: empty string
                    // for string columns, the period start and end for created_date and
                    // modified_date, and 0 for all others.
                    foreach (DataColumn c in this.DataSet.Tables["Pr_Item_output_Detail"].Columns)
                    {
                        if (c.DataType == typeof(string))
                        {
                            rwItem[c.ColumnName] = string.Empty;
                        }
                        else if (c.ColumnName == "created_date")
                        {
                            rwItem["created_date"] = _from_date;
                        }
                        else if (c.ColumnName == "modified_date")
                        {
                            rwItem["modified_date"] = _to_date;
                        }
                        else
                        {
                            rwItem[c.ColumnName] = 0;
                        }

                    }
                    rwItem["personnel_id"] = rw["personnel_id"].ToString();
                    rwItem["personnel_code"] = rw["personnel_code"].ToString();
                    rwItem["organization_name"] = vOrgan_ID;
                    rwItem["organization_id"] = vOrgan_ID;
                    rwItem["process_strep_id"] = vProcess_Strep_ID;
                    rwItem["unit_id"] = GetUnit_ID(vProcess_Strep_ID);

                    foreach (DataRow r in this.DataSet.Tables["Production_Step"].Rows)
                    {
                        // The column name is c_prefix_productstep followed by the trimmed step id,
                        // so " S1 " maps to the prefix plus "S1". That column, and the same name
                        // plus c_prefix_unitprice, must already exist in the detail table or the
                        // assignment throws.
                        string tit = r["process_step_id"].ToString().Trim().Insert(0, c_prefix_productstep);
                        rwItem[tit] = 0;
                        rwItem[tit + c_prefix_unitprice] = GetUnit_Price(r["process_step_id"].ToString());
                    }
                    rwItem["created_date"] = _from_date;
                    rwItem["modified_date"] = _to_date;
                    this.DataSet.Tables["Pr_Item_output_Detail"].Rows.Add(rwItem);
                }
            }           
        }
        #endregion
        #region Khoan Methods
        public bool TransferSalary(DateTime day_start, DateTime day_end)
        {
            DataTable tblTranfer = null;
            try
            {
                Pr_Item_Salary _item_salary = null;
                // Single quotes in the ids are doubled so they stay inside the quoted filter
                // literals, and null ids become empty strings.
                string vTranferWhere = String.Concat(new string[] {"process_strep_id = '",
                    (vProcess_Strep_ID ?? string.Empty).Replace("'", "''"),
                    "' AND organization_id = '",
                    (vOrgan_ID ?? string.Empty).Replace("'", "''"),
                    "'"});
                try
                {
                    _item_salary = new Pr_Item_Salary(this.GARRERIAMain, day_start, day_end, vTranferWhere, true);
                    // Salary records loaded for this step and organization are deleted before new
                    // ones are added, so repeating the transfer replaces them rather than
                    // duplicating them.
                    _item_salary.DeleteAll();
                    _item_salary.EndEdit();
                    tblTranfer = this.DataSet.Tables["Pr_Item_output_Detail"];
                    if (tblTranfer.Rows.Count > 0)
                    {
                        foreach (DataRow r_detail in tblTranfer.Rows)
                        {
                            if (r_detail.RowState != DataRowState.Deleted)
                            {
                                string vPersonnel_ID = r_detail["personnel_id"].ToString();
                                string vOrganization_ID = r_detail["organization_id"].ToString();
                                DataRow r_new = _item_salary.AddNew();
                                r_new["process_strep_id"] = vProcess_Strep_ID;
                                r_new["personnel_id"] = vPersonnel_ID;
                                // organization_name receives the id, matching what
                                // AddEmployee_Nhaykhau stores.
                                r_new["organization_name"] = vOrganization_ID;
                                r_new["organization_id"] = vOrganization_ID;
                                r_new["created_by_user_id"] = this.GARRERIAMain.UserInfo.UserID;
                                r_new["created_date"] = day_start;
                                r_new["modified_date"] = day_end;
                                r_new["total_quantity"] = Convert.ToDecimal(r_detail["total_quantity"]);
                                r_new.EndEdit();
                            }
                        }
                        _item_salary.UpdateData();
                    }
                }
                catch (Exception ex) {
                    this.GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
                    return false;
                }

                return true;
            }
            catch { return false; }
        }
        #endregion
    }
}
