/*
 * Splits one imported address value into province, district and commune IDs and writes them into
 * the staging row, and also builds the lookup table of import types. FillTreeStructure resolves
 * each level through the Functions lookups, passing the parent ID down so each lookup is scoped to
 * the level above it. TypeTempImport.GetDataTable returns a two-row value/display table whose
 * display texts come from the message manager.
 */
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

using System;
using System.Data;

namespace GARRERIA.HRMBusiness.HR
{
    public partial class Hr_Employee_Temp_Import : GARRERIA.Base.Classes.ObjectBase
    {
        /// <summary>
        /// Writes into columns named by field_code followed by the target field name, so one row
        /// can hold several address groups.
        /// </summary>
        private void FillTreeStructure(DataRow row, string field_code, string field_value)
        {
            try
            {
                if (row == null)
                    return;

                // Only the province and district field codes are handled; any other code leaves
                // the row untouched.
                if (!Utilities.CString.Compare(field_code, TableFields.ProvinceID.GetFields()) && !Utilities.CString.Compare(field_code, TableFields.DistrictID.GetFields()))
                    return;

                if (Utilities.CString.Compare(field_value, string.Empty))
                    return;

                string provice_id = string.Empty, district_id = string.Empty, communes_id = string.Empty;

                string serach_value = field_value;
                // The separator array holds two default '\0' entries plus character 160, so Split
                // breaks the value on any of these.
                char[] spl_val = new char[3];
                spl_val[2] = (char)160;

                string[] tree_splits = serach_value.Split(spl_val);

                // Four parts mean province, district, commune and a free-text address; three parts
                // omit the address; any other count writes nothing.
                if (tree_splits.Length == 4)
                {
                    // Parts of three characters or fewer are skipped, so a short or blank level
                    // leaves its column unset.
                    if (tree_splits[0].Length > 3)
                    {
                        provice_id = Base.Utilities.Functions.GetProvincesId(base.GARRERIAMain, tree_splits[0].Trim());
                        row[field_code + TableFields.ProvinceID.GetFields()] = provice_id;
                    }

                    if (tree_splits[1].Length > 3)
                    {
                        // The district is looked up only under a resolved province, so a skipped
                        // province also skips district and commune.
                        if (!Utilities.CString.Compare(provice_id, string.Empty))
                        {
                            district_id = Base.Utilities.Functions.GetDistrictId(base.GARRERIAMain, tree_splits[1].Trim(), provice_id);
                            row[field_code + TableFields.DistrictID.GetFields()] = district_id;
                        }
                    }

                    if (tree_splits[2].Length > 3)
                    {
                        if (!Utilities.CString.Compare(district_id, string.Empty))
                        {
                            communes_id = Base.Utilities.Functions.GetCommunesId(base.GARRERIAMain, tree_splits[2].Trim(), district_id);
                            row[field_code + TableFields.CommunesID.GetFields()] = communes_id;
                        }
                    }

                    // The fourth part is stored trimmed as it stands, with no lookup.
                    if (tree_splits[3].Length > 3)
                    {
                        row[field_code + TableFields.TemporaryAddress.GetFields()] = tree_splits[3].Trim();
                    }
                }
                else if (tree_splits.Length == 3)
                {
                    // Example: "Prov1", "Dist2", "Com3" joined by character 160 give three parts,
                    // each longer than three, so all three IDs are resolved in turn.
                    if (tree_splits[0].Length > 3)
                    {
                        provice_id = Base.Utilities.Functions.GetProvincesId(base.GARRERIAMain, tree_splits[0].Trim());
                        row[field_code + TableFields.ProvinceID.GetFields()] = provice_id;
                    }

                    if (tree_splits[1].Length > 3)
                    {
                        if (!Utilities.CString.Compare(provice_id, string.Empty))
                        {
                            district_id = Base.Utilities.Functions.GetDistrictId(base.GARRERIAMain, tree_splits[1].Trim(), provice_id);
                            row[field_code + TableFields.DistrictID.GetFields()] = district_id;
                        }
                    }

                    if (tree_splits[2].Length > 3)
                    {
                        if (!Utilities.CString.Compare(district_id, string.Empty))
                        {
                            communes_id = Base.Utilities.Functions.GetCommunesId(base.GARRERIAMain, tree_splits[2].Trim(), district_id);
                            row[field_code + TableFields.CommunesID.GetFields()] = communes_id;
                        }
                    }
                }

            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }
    }

    /// <summary>
    /// Supplies the two import modes as a keyed list for selection.
    /// </summary>
    public class TypeTempImport
    {
        public static string SCAN_IMPORT = "ScanImport";
        public static string TEMP_IMPORT = "Temp_Import";
        /// <summary>
        /// The display text for each mode comes from Localize, called with the VI language code
        /// prefixed to the mode value.
        /// </summary>
        public static DataTable GetDataTable(GARRERIAMain ftsmain)
        {
            DataTable data_table = new DataTable();
            data_table.TableName = TableName.Define.GetTable();

            DataColumn col_key = data_table.Columns.Add(TableFields.GARRERIAValue.GetFields(), typeof(string));
            DataColumn col_val = data_table.Columns.Add(TableFields.GARRERIADisplay.GetFields(), typeof(string));

            data_table.Rows.Add(new object[] { SCAN_IMPORT, ftsmain.MsgManager.Localize(GlobalEnums.LanguageEnums.VI.GetCode() + SCAN_IMPORT) });
            data_table.Rows.Add(new object[] { TEMP_IMPORT, ftsmain.MsgManager.Localize(GlobalEnums.LanguageEnums.VI.GetCode() + TEMP_IMPORT) });
            // Accepting changes marks both rows as unchanged, so the table starts with no pending
            // edits.
            data_table.AcceptChanges();

            // The value column becomes the primary key, so mode values must stay distinct.
            data_table.PrimaryKey = new DataColumn[] { data_table.Columns[TableFields.GARRERIAValue.GetFields()] };

            return data_table;
        }
    }
}
