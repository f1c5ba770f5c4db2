/*
 * Wraps the grid_band_config table in an ObjectBase data object that loads one band's rows and
 * edits them in memory. FilterValue holds the band id: LoadData sends it as the query parameter,
 * UpdateRowSettings matches rows on it, and AddNew writes it into new rows. Field initializers run
 * before the constructor body, so a constructor that loads data queries with an empty FilterValue.
 * To load a real band, build the object with pNoData true, set FilterValue, then call LoadData.
 * The static helpers build combobox lists from installed fonts and DevExpress enums, and read
 * distinct caption pieces from the database.
 */
using System;
using System.Windows.Forms;
using System.Data;

using GARRERIA.Base.Classes;

using System.Collections.Generic;
using System.Data.Common;
using System.Net.Http;
using System.Net.Http.Headers;
using GARRERIA.Base.Tools;
using GARRERIA.Base.Systems;
using Microsoft.Practices.EnterpriseLibrary.Data;

using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using GARRERIA.Base.Security;

using System.Linq;
using System.Data.SqlClient;
using DevExpress.Utils; using System.Drawing;

namespace CastHelpers
{
    internal class GridBandConfigTable : ObjectBase
    {
        /// <summary>
        /// Band id that scopes loading, row matching and new rows. Changing it does not reload
        /// DataTable, so LoadData must be called again after setting it.
        /// </summary>
        public String FilterValue = string.Empty;

        /// <summary>
        /// Loads data before any caller can set FilterValue, so the rows come from a query whose id
        /// parameter is empty.
        /// </summary>
        public GridBandConfigTable(GARRERIAMain pGARRERIAMain)
            : base(pGARRERIAMain, DB_TYPE.grid_band_config.ToString())
        {
            this.LoadData();
            this.LoadFields();
        }
        /// <summary>
        /// With pNoData true only the field metadata is built and DataTable is left for a later
        /// LoadData. This lets FilterValue be set before the first query.
        /// </summary>
        public GridBandConfigTable(GARRERIAMain pGARRERIAMain, bool pNoData)
            : base(pGARRERIAMain, DB_TYPE.grid_band_config.ToString())
        {
            if (!pNoData)
            {
                this.LoadData();
            }
            this.LoadFields();
        }

        /// <summary>
        /// Rebuilds the field list from scratch in a fixed order. The last argument of each call is
        /// true only when the field name contains the FieldType.CHECKBOX text.
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, fieldsogrid_band_config.Key, DbType.String, fieldsogrid_band_config.Key.IndexOf(FieldType.CHECKBOX) > -1));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, fieldsogrid_band_config.Caption, DbType.String, fieldsogrid_band_config.Caption.IndexOf(FieldType.CHECKBOX) > -1));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, fieldsogrid_band_config.Font_Family, DbType.String, fieldsogrid_band_config.Font_Family.IndexOf(FieldType.CHECKBOX) > -1));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, fieldsogrid_band_config.Font_Size, DbType.String, fieldsogrid_band_config.Font_Size.IndexOf(FieldType.CHECKBOX) > -1));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, fieldsogrid_band_config.Font_Style, DbType.String, fieldsogrid_band_config.Font_Style.IndexOf(FieldType.CHECKBOX) > -1));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, fieldsogrid_band_config.Foreground, DbType.String, fieldsogrid_band_config.Foreground.IndexOf(FieldType.CHECKBOX) > -1));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, fieldsogrid_band_config.Background, DbType.String, fieldsogrid_band_config.Background.IndexOf(FieldType.CHECKBOX) > -1));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, fieldsogrid_band_config.Text_Options, DbType.String, fieldsogrid_band_config.Text_Options.IndexOf(FieldType.CHECKBOX) > -1));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, fieldsogrid_band_config.Horz_Alignment, DbType.String, fieldsogrid_band_config.Horz_Alignment.IndexOf(FieldType.CHECKBOX) > -1));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, fieldsogrid_band_config.Vert_Alignment, DbType.String, fieldsogrid_band_config.Vert_Alignment.IndexOf(FieldType.CHECKBOX) > -1));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, fieldsogrid_band_config.Word_Wrap, DbType.String, fieldsogrid_band_config.Word_Wrap.IndexOf(FieldType.CHECKBOX) > -1));
            // Locked and is_expanded are the only fields registered as Boolean. Font_Size and
            // Sort_Order are registered as String even though numbers are written to Sort_Order.
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, fieldsogrid_band_config.Locked, DbType.Boolean, fieldsogrid_band_config.Locked.IndexOf(FieldType.CHECKBOX) > -1));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, fieldsogrid_band_config.Sort_Order, DbType.String, fieldsogrid_band_config.Sort_Order.IndexOf(FieldType.CHECKBOX) > -1));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, fieldsogrid_band_config.Fixed, DbType.String, fieldsogrid_band_config.Fixed.IndexOf(FieldType.CHECKBOX) > -1));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, fieldsogrid_band_config.is_expanded, DbType.Boolean, fieldsogrid_band_config.is_expanded.IndexOf(FieldType.CHECKBOX) > -1));
        }
        public override void LoadData()
        {
            // The template receives the table name and the Id_band column name as text. The band
            // id itself is passed as the @Value_Id parameter rather than formatted into the SQL.
            string Value_SQL = GARRERIA.Base.Tools.Utils.Format(GARRERIAMain.VirtualSQLCollection.load_grid_band_config, this.TableName, fieldsogrid_band_config.Id_band);

            DbCommand Value_DBCommandWrapper = GARRERIAMain.DbMain.GetSqlStringCommand(Value_SQL);

            GARRERIAMain.DbMain.AddInParameter(Value_DBCommandWrapper, "@Value_Id", DbType.String, this.FilterValue);

            // The base class runs the command and fills DataTable, which the in-memory methods
            // below read.
            base.LoadDataByCommand(Value_DBCommandWrapper);
        }
        public void UpdateRowSettings(string pKeyName, string pCaptionValue, int pWidth, int pVisibleIndex)
        {
            // Only rows whose band id equals FilterValue are matched. The key and the band id are
            // placed inside single quotes in the filter string, so a key that contains a quote
            // breaks the expression.
            DataRow[] Value_rows = this.DataTable.Select(GARRERIA.Base.Tools.Utils.Format(fieldsogrid_band_config.Key + "='{0}' and " + fieldsogrid_band_config.Id_band + "='{1}'", pKeyName, this.FilterValue));

            // Only the first matching row is updated, and any later duplicates keep their old
            // values. When no row matches, nothing is changed and no row is added.
            if (Value_rows != null)
            {
                if (Value_rows.Length > 0)
                {
                    Value_rows[0][fieldsogrid_band_config.Caption] = pCaptionValue;
                    // The grid's visible index is stored in Sort_Order, which FindRowIndex reads
                    // back later.
                    Value_rows[0][fieldsogrid_band_config.Sort_Order] = pVisibleIndex;
                    Value_rows[0][fieldsogrid_band_config.Width] = pWidth;
                }
            }
        }
        public override DataRow AddNew()
        {
            // Id_band is set to FilterValue so the new row passes the same filter that
            // UpdateRowSettings uses. Key starts empty, so FindRowIndex("") or a blank key matches
            // this row until a real key is set.
            DataRow Value_row = base.AddNew();
            Value_row[fieldsogrid_band_config.Key] = string.Empty;
            Value_row[fieldsogrid_band_config.Font_Family] = GridBandConfigTools.Font_Family;
            Value_row[fieldsogrid_band_config.Font_Size] = GridBandConfigTools.Font_Size;
            Value_row[fieldsogrid_band_config.Id_band] = this.FilterValue;
            Value_row[fieldsogrid_band_config.Font_Style] = GridBandConfigTools.Font_Style;
            // Alignments and wrap mode are stored as enum names, the same strings the combobox
            // helpers below offer, so stored values line up with the list items.
            Value_row[fieldsogrid_band_config.Horz_Alignment] = DevExpress.Utils.HorzAlignment.Default.ToString();
            Value_row[fieldsogrid_band_config.Vert_Alignment] = DevExpress.Utils.VertAlignment.Center.ToString();
            Value_row[fieldsogrid_band_config.Word_Wrap] = WordWrap.Wrap.ToString();
            Value_row[fieldsogrid_band_config.Background] = GridBandConfigTools.Background;
            Value_row[fieldsogrid_band_config.Foreground] = string.Empty;
            Value_row[fieldsogrid_band_config.Sort_Order] = GridBandConfigTools.Sort_Order;
            return Value_row;
        }
        public override void SetRole()
        {
            // Without the new security check, mMIRORIAFunction keeps whatever value it already
            // had.
            if (GARRERIAMain.IsCheckSecurityNew)
            {
                this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_SYS_GRID_BAND_CONFIG;
            }
        }
        public int FindRowIndex(String Key)
        {
            // An empty table returns FXINT.No without scanning.
            if (this.DataTable.Rows.Count <= 0)
            {
                return (int)FXINT.No;
            }
            // When no row has this key, FXINT.No is returned as for an empty table. Both
            // sides are trimmed, so "Name " and "Name" count as the same key. A null or DBNull in
            // the sort order field gives 0 from Convert.ToInt32.
            DataRow Value_found = this.DataTable.AsEnumerable().Where(Value => Value[fieldsogrid_band_config.Key].ToString().Trim() == Key.Trim()).FirstOrDefault();
            if (Value_found == null)
            {
                return (int)FXINT.No;
            }
            // Returns the stored Sort_Order, which is the visible index saved by
            // UpdateRowSettings, not the row's position in DataTable. For example, a row with Key
            // "Name" and Sort_Order 3 gives FindRowIndex("Name") = 3. A non-numeric Sort_Order
            // string makes Convert.ToInt32 throw FormatException.
            return System.Convert.ToInt32(Value_found[fieldsogrid_band_config.Sort_Order]);
        }
        public static List<ItemCombobox> GetFontFamilyItems()
        {
            List<ItemCombobox> Value_item = new List<ItemCombobox>();
            // FontFamily.Families lists the font families installed on the machine. The family
            // name serves as both the display text and the value.
            FontFamily[] FontFamilyList = FontFamily.Families;
            for (int i = (int)FXINT.Zero; i < FontFamilyList.Length; i++)
            {
                FontFamily Value_fontFamily = FontFamilyList[i];
                Value_item.Add(new ItemCombobox(Value_fontFamily.Name, Value_fontFamily.Name));
            }
            return Value_item;
        }
        public static List<ItemCombobox> GetHorzAlignmentItems()
        {
            List<ItemCombobox> Value_item = new List<ItemCombobox>();
            IEnumerable<DevExpress.Utils.HorzAlignment> HorzItems =
                Enum.GetValues(typeof(DevExpress.Utils.HorzAlignment))
                    .Cast<DevExpress.Utils.HorzAlignment>();
            foreach (DevExpress.Utils.HorzAlignment item in HorzItems)
            {
                // Each enum name is used as both text and value. Enum.GetValues returns members in
                // order of their underlying value.
                Value_item.Add(new ItemCombobox(item.ToString(), item.ToString()));
            }
            return Value_item;
        }
        public static List<ItemCombobox> GetVertAlignmentItems()
        {
            List<ItemCombobox> Value_item = new List<ItemCombobox>();
            IEnumerable<DevExpress.Utils.VertAlignment> VertItems =
                Enum.GetValues(typeof(DevExpress.Utils.VertAlignment))
                    .Cast<DevExpress.Utils.VertAlignment>();
            foreach (DevExpress.Utils.VertAlignment item in VertItems)
            {
                // Uses the same name-for-both pattern, matching the VertAlignment.Center string
                // that AddNew writes.
                Value_item.Add(new ItemCombobox(item.ToString(), item.ToString()));
            }
            return Value_item;
        }
        public static List<ItemCombobox> GetWordWrapItems()
        {
            List<ItemCombobox> Value_item = new List<ItemCombobox>();
            IEnumerable<DevExpress.Utils.WordWrap> items =
                Enum.GetValues(typeof(DevExpress.Utils.WordWrap))
                    .Cast<DevExpress.Utils.WordWrap>();
            foreach (DevExpress.Utils.WordWrap item in items)
            {
                // Item values match the WordWrap.Wrap.ToString() default written by AddNew.
                Value_item.Add(new ItemCombobox(item.ToString(), item.ToString()));
            }
            return Value_item;
        }
        public static List<ItemCombobox> GetFixedStyleItems()
        {
            List<ItemCombobox> Value_item = new List<ItemCombobox>();
            IEnumerable<DevExpress.XtraGrid.Columns.FixedStyle> items =
                Enum.GetValues(typeof(DevExpress.XtraGrid.Columns.FixedStyle))
                    .Cast<DevExpress.XtraGrid.Columns.FixedStyle>();
            foreach (DevExpress.XtraGrid.Columns.FixedStyle item in items)
            {
                // Offers FixedStyle names for the Fixed field, which is stored as a String.
                Value_item.Add(new ItemCombobox(item.ToString(), item.ToString()));
            }
            return Value_item;
        }
        public static List<string> LoadDistinctValues(GARRERIAMain tGARRERIAMain, string pValue_Id, string pValue_Key)
        {
            List<string> Value_return = new List<string>();

            // The template is used unformatted. The band id and the key are bound as parameters
            // named after their column names.
            string Value_SQL = tGARRERIAMain.VirtualSQLCollection.load_grid_column_by_band_id;

            DbCommand Value_DBCommandWrapper = tGARRERIAMain.DbMain.GetSqlStringCommand(Value_SQL);

            tGARRERIAMain.DbMain.AddInParameter(Value_DBCommandWrapper, fieldsogrid_band_config.Id_band, DbType.String, pValue_Id);
            tGARRERIAMain.DbMain.AddInParameter(Value_DBCommandWrapper, fieldsogrid_band_config.Key, DbType.String, pValue_Key);

            System.Data.DataTable Value_dataTable = tGARRERIAMain.DbMain.LoadDataTable(Value_DBCommandWrapper, "InsertLogAction");

            // A null table or a table with no rows yields an empty list rather than null.
            if (Value_dataTable != null)
            {
                if (Value_dataTable.Rows.Count > (int)FXINT.Zero)
                {
                    foreach (DataRow dr in Value_dataTable.Rows)
                    {
                        DataRow Value_drow = dr;
                        // Each row's Caption is split on SEP_CHAR.ATTR_DELIMITER, and each piece
                        // is added once in first-seen order. For example, with | as the delimiter,
                        // captions "A|B" and "B|C" give A, B, C. An empty Caption contributes one
                        // empty string.
                        string[] ValueList = Value_drow[fieldsogrid_band_config.Caption].ToString().Split(SEP_CHAR.ATTR_DELIMITER);
                        for (int i = (int)FXINT.Zero; i < ValueList.Length; i++)
                        {
                            string s = ValueList[i];
                            if (!Value_return.Contains(s))
                            {
                                Value_return.Add(s);
                            }
                        }
                    }
                }
            }
            return Value_return;
        }
    }
}
