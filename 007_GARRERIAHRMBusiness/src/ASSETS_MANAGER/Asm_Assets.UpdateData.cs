/*
 * Fills an asset DataRow from an imported row and gives new assets generated codes before saving.
 * UpdateAssetsRow keeps the import's asset_code or builds one from system-variable prefixes, the
 * last two digits of the row's submit_date year and a counter value. A PARAM_UPDATE_OTHER_FIELDS
 * mode then picks which columns are copied. UpdateData builds codes the same way for added rows
 * with an empty asset_code, then hands over to the base save.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Tools;
using System;
using System.Data;
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
    public partial class Asm_Assets : ObjectBase
    {
        /// <summary>
        /// Writes into the row passed in and returns that same row; import is only read.
        /// </summary>
        public DataRow UpdateAssetsRow(DataRow row, DataRow import)
        {
            if (import["asset_code"].ToString() == "")
            {
                string PARAM_PREFIX_ASSET_CODE = GARRERIAMain.SystemVars["PARAM_PREFIX_ASSET_CODE"].ToString();
                string PARAM_ASSET_PREFIX_FORMAT = GARRERIAMain.SystemVars["PARAM_ASSET_PREFIX_FORMAT"].ToString();
                string PARAM_ASSET_SUFFIX_FORMAT = GARRERIAMain.SystemVars["PARAM_ASSET_SUFFIX_FORMAT"].ToString();
                // The year comes from the target row's submit_date as it stands before the D or S
                // branches overwrite it from the import.
                DateTime year = Convert.ToDateTime(row["submit_date"]);
                // The counter value supplies one suffix that is shared by asset_code and Pr_Key.
                decimal ctl_id = Functions.GetPr_key("ASSET_MANAGEMENT.COUNTER_01", this.GARRERIAMain);
                string suffix = ctl_id.ToString(PARAM_ASSET_SUFFIX_FORMAT);
                // Example: for year 2024, "2024".Substring(2, 2) gives "24", so the code is the
                // prefix, then "24", then the formatted counter.
                row["asset_code"] = PARAM_PREFIX_ASSET_CODE + year.Year.ToString().Substring(year.Year.ToString().Length - 2, 2) + suffix;
                // Here PARAM_ASSET_PREFIX_FORMAT is prepended as literal text, not used as a
                // format string.
                row["Pr_Key"] = PARAM_ASSET_PREFIX_FORMAT + suffix;
            }
            else
            {
                // A supplied code is kept unchanged and Pr_Key is left as it was.
                row["asset_code"] = import["asset_code"].ToString();
            }

            string PARAM_UPDATE_OTHER_FIELDS = GARRERIAMain.SystemVars["PARAM_UPDATE_OTHER_FIELDS"].ToString();
            // Mode "D" resets maintenance and stid and copies dates and values. For the numeric
            // columns an empty import cell becomes 0, and any other text must parse as a decimal.
            if (PARAM_UPDATE_OTHER_FIELDS == "D")
            {
                row["mntc_interval"] = 0;
                // submit_date must hold a convertible date in the import; a DBNull cell cannot be
                // converted.
                row["submit_date"] = Convert.ToDateTime(import["submit_date"]);
                row["residual_value"] = (import["residual_value"].ToString() == "" ? 0 : Convert.ToDecimal(import["residual_value"]));
                row["scrip_value"] = (import["scrip_value"].ToString() == "" ? 0 : Convert.ToDecimal(import["scrip_value"]));
                row["depre_start"] = (import["depre_start"].ToString() == "" ? 0 : Convert.ToDecimal(import["depre_start"]));
                row["depre_set"] = (import["depre_set"].ToString() == "" ? 0 : Convert.ToDecimal(import["depre_set"]));
                row["stid"] = 0;
                row["Depre_class"] = "00000000-0000-0000-0000-000000000000";
            }
            else if (PARAM_UPDATE_OTHER_FIELDS == "S")
            {
                row["mntc_interval"] = 0;
                row["submit_date"] = Convert.ToDateTime(import["submit_date"]);
                row["stid"] = 0;
                row["Depre_class"] = "00000000-0000-0000-0000-000000000000";
                row["img_path"] = (import["img_path"] == null || import["img_path"].ToString() == "" ? "" : import["img_path"].ToString());
                // Pr_Key is taken from the import, replacing any value generated above, even with
                // an empty string.
                row["Pr_Key"] = (import["Pr_Key"].ToString() == "" ? "" : import["Pr_Key"].ToString());
                row["note"] = (import["note"] == null || import["note"].ToString() == "" ? "" : import["note"].ToString());
                // description is filled from the import's note column.
                row["description"] = (import["note"] == null || import["note"].ToString() == "" ? "" : import["note"].ToString());
                row["cert_consignment"] = (import["cert_consignment"] == null || import["cert_consignment"].ToString() == "" ? "" : import["cert_consignment"].ToString());
                row["attch_path"] = (import["attch_path"] == null || import["attch_path"].ToString() == "" ? "" : import["attch_path"].ToString());
                // consignment is true exactly when consignee is non-empty.
                row["consignment"] = import["consignee"].ToString() != "";
                row["consignee"] = (import["consignee"].ToString() == "" ? "" : import["consignee"].ToString());
                row["manufacturer_name"] = (import["manufacturer_name"].ToString() == "" ? "" : import["manufacturer_name"].ToString());
                row["origin"] = (import["origin"] == null || import["origin"].ToString() == "" ? "" : import["origin"].ToString());
                row["material"] = (import["material"] == null || import["material"].ToString() == "" ? "" : import["material"].ToString());
                row["supplier_id"] = (import["supplier_id"] == null || import["supplier_id"].ToString() == "" ? "" : import["supplier_id"].ToString());
                // d_expire must hold a convertible date in the import.
                row["d_expire"] = Convert.ToDateTime(import["d_expire"]);
                row["manufacturer"] = (import["manufacturer"].ToString() == "" ? "" : import["manufacturer"].ToString());
                // After trimming and lowercasing, an ext1 of "s" or " S " maps to SPARE_PART. Any
                // other text is copied verbatim.
                if ((import["ext1"]?.ToString() ?? "").Trim().ToLowerInvariant() == "s")
                {
                    row["ext1"] = "SPARE_PART";
                }
                else
                {
                    row["ext1"] = (import["ext1"] == null || import["ext1"].ToString() == "" ? "" : import["ext1"].ToString());
                }
            }
            else
            {
                // In any other mode, sts, depre_value and stid are parsed as Int16, so their
                // values must lie between -32768 and 32767.
                row["sts"] = (import["sts"] == null || import["sts"].ToString() == "" ? 0 : Convert.ToInt16(import["sts"]));
                row["res_val"] = (import["res_val"] == null || import["res_val"].ToString() == "" ? 0 : Convert.ToDecimal(import["res_val"]));
                row["scrip_val"] = (import["scrip_val"] == null || import["scrip_val"].ToString() == "" ? 0 : Convert.ToDecimal(import["scrip_val"]));
                row["mntc_interval"] = (import["mntc_interval"] == null || import["mntc_interval"].ToString() == "" ? 0 : Convert.ToDecimal(import["mntc_interval"]));
                row["ext1"] = (import["ext1"] == null || import["ext1"].ToString() == "" ? "" : import["ext1"].ToString());
                // In this branch manufacturer_name is taken from the import's manufacturer column.
                row["manufacturer_name"] = (import["manufacturer"].ToString() == "" ? "" : import["manufacturer"].ToString());
                row["consignee"] = (import["consignee"].ToString() == "" ? "" : import["consignee"].ToString());
                row["consignment"] = import["consignee"].ToString() != "";
                row["depre_value"] = (import["depre_value"].ToString() == "" ? 0 : Convert.ToInt16(import["depre_value"]));
                row["stid"] = (import["stid"].ToString() == "" ? 0 : Convert.ToInt16(import["stid"]));
            }

            // The columns from here on are written in every mode; warranty_month is also parsed as
            // Int16.
            row["depre_year"] = (import["depre_year"] == null || import["depre_year"].ToString() == "" ? "" : import["depre_year"].ToString());
            row["Sup_sts"] = (import["Sup_sts"] == null || import["Sup_sts"].ToString() == "" ? "" : import["Sup_sts"].ToString());
            row["serial_no"] = (import["serial_no"].ToString() == "" ? "" : import["serial_no"].ToString());
            row["model"] = (import["model"].ToString() == "" ? "" : import["model"].ToString());
            row["brand"] = (import["brand"].ToString() == "" ? "" : import["brand"].ToString());
            row["warranty_month"] = (import["warranty_month"].ToString() == "" ? 0 : Convert.ToInt16(import["warranty_month"]));
            // The organization id comes from this object, not from the import.
            row["mPr_Organization_Id"] = mPr_Organization_Id;
            return row;
        }

        public override void UpdateData()
        {
            // Assigns codes to pending rows of the loaded table before the base save writes them.
            foreach (DataRow row in DataTable.Rows)
            {
                // Only rows in the Added state get codes; modified and deleted rows pass through
                // untouched.
                if (row.RowState == DataRowState.Added)
                {
                    string PARAM_PREFIX_ASSET_CODE = GARRERIAMain.SystemVars["PARAM_PREFIX_ASSET_CODE"].ToString();
                    string PARAM_ASSET_PREFIX_FORMAT = GARRERIAMain.SystemVars["PARAM_ASSET_PREFIX_FORMAT"].ToString();
                    string PARAM_ASSET_SUFFIX_FORMAT = GARRERIAMain.SystemVars["PARAM_ASSET_SUFFIX_FORMAT"].ToString();
                    DateTime year = Convert.ToDateTime(row["submit_date"]);
                    // A counter value is taken for every added row, before the check for whether
                    // that row already has a code.
                    decimal ctl_id = Functions.GetPr_key("ASSET_MANAGEMENT.COUNTER_01", this.GARRERIAMain);
                    string suffix = ctl_id.ToString(PARAM_ASSET_SUFFIX_FORMAT);

                    // A non-empty asset_code, for example one set by UpdateAssetsRow, is kept.
                    if (row["asset_code"].ToString() == string.Empty)
                    {
                        row["asset_code"] = PARAM_PREFIX_ASSET_CODE + year.Year.ToString().Substring(year.Year.ToString().Length - 2, 2) + suffix;
                        row["Pr_Key"] = PARAM_ASSET_PREFIX_FORMAT + suffix;
                    }
                }
            }

            // Runs after every added row has been handled, so the rows are written with their
            // generated codes.
            base.UpdateData();
        }
    }
}
