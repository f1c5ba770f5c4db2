using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace GARRERIA.Base.Utilities
{
    /// <summary>
    /// DataSet, DataTable and object helpers of Functions.
    /// </summary>
    public static partial class Functions
    {
        /// <summary>A comma list in the "&amp;7#;" list form of GARRERIA.Tools.Utilities.</summary>
        private static string ToToolsList(string list)
        {
            return string.Join("&7#;", ParseString(list));
        }

        /// <summary>
        /// Groups the rows of tblsrcName by the comma list fields into tbldesName (the same name
        /// groups in place), summing the comma list sumfields; a group whose sum of a summed
        /// column is 0 is dropped.
        /// </summary>
        public static void GroupTable(DataSet ds, string tblsrcName, string tbldesName, string fields, string sumfields)
        {
            global::GARRERIA.Tools.Utilities.GroupTable(ds, tblsrcName, tbldesName, ToToolsList(fields), ToToolsList(sumfields));
        }

        /// <summary>As GroupTable, keeping groups that sum to 0.</summary>
        public static void GroupTableAllowZero(DataSet ds, string tblsrcName, string tbldesName, string fields, string sumfields)
        {
            global::GARRERIA.Tools.Utilities.GroupTableAllowZero(ds, tblsrcName, tbldesName, ToToolsList(fields), ToToolsList(sumfields));
        }

        /// <summary>Empties every table of the DataSet (rows, constraints and relations first).</summary>
        public static void ClearDataSet(DataSet ds)
        {
            if (ds == null)
                return;
            ds.Relations.Clear();
            foreach (DataTable t in ds.Tables)
                t.Constraints.Clear();
            ds.Tables.Clear();
        }

        /// <summary>Empties a DataTable standing alone.</summary>
        public static void ClearDataSet(DataTable table)
        {
            if (table != null)
                table.Clear();
        }

        /// <summary>Removes every table of the DataSet but the one named keep.</summary>
        public static void ClearDataSetExceptTable(DataSet ds, string keep)
        {
            ds.Relations.Clear();
            for (int i = ds.Tables.Count - 1; i >= 0; i--)
            {
                DataTable t = ds.Tables[i];
                if (string.Compare(t.TableName, keep, true) == 0)
                    continue;
                t.Constraints.Clear();
                ds.Tables.RemoveAt(i);
            }
        }

        /// <summary>Takes the table out of its DataSet (temporary tables of reports).</summary>
        public static void ClearTable(DataTable table)
        {
            if (table == null)
                return;
            if (table.DataSet != null)
            {
                DataSet ds = table.DataSet;
                for (int i = ds.Relations.Count - 1; i >= 0; i--)
                {
                    if (ds.Relations[i].ParentTable == table || ds.Relations[i].ChildTable == table)
                        ds.Relations.RemoveAt(i);
                }
                table.Constraints.Clear();
                ds.Tables.Remove(table);
            }
            else
                table.Clear();
        }

        /// <summary>Marks every row of the table deleted.</summary>
        public static void DeleteData(DataTable table)
        {
            foreach (DataRow row in table.Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                    row.Delete();
            }
        }

        /// <summary>The index of row in table, -1 when it is not there.</summary>
        public static int GetRowIndex(DataTable table, DataRow row)
        {
            return table.Rows.IndexOf(row);
        }

        /// <summary>The index in the source table of the current row of a binding manager.</summary>
        public static int GetSourcePosition(BindingManagerBase bm)
        {
            if (bm == null || bm.Position < 0 || bm.Count == 0)
                return -1;
            DataRowView drv = bm.Current as DataRowView;
            if (drv == null)
                return bm.Position;
            return drv.Row.Table.Rows.IndexOf(drv.Row);
        }

        /// <summary>The position in the binding manager of the source table's row at index.</summary>
        public static int GetBindingManagerPosition(BindingManagerBase bm, int index)
        {
            CurrencyManager cm = bm as CurrencyManager;
            if (cm == null)
                return index;
            DataView view = cm.List as DataView;
            if (view == null || index < 0 || index >= view.Table.Rows.Count)
                return index;
            DataRow row = view.Table.Rows[index];
            for (int i = 0; i < view.Count; i++)
            {
                if (view[i].Row == row)
                    return i;
            }
            return -1;
        }

        public static DataColumn getColumnBySearch(DataTable table, string name)
        {
            foreach (DataColumn c in table.Columns)
            {
                if (string.Compare(c.ColumnName, name, true) == 0)
                    return c;
            }
            return null;
        }

        #region Objects and rows

        private const BindingFlags MemberFlags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase;

        private static object ReadMember(object obj, string name)
        {
            Type t = obj.GetType();
            PropertyInfo p = t.GetProperty(name, MemberFlags);
            if (p != null && p.CanRead && p.GetIndexParameters().Length == 0)
                return p.GetValue(obj, null);
            FieldInfo f = t.GetField(name, MemberFlags);
            return f == null ? null : f.GetValue(obj);
        }

        private static void WriteMember(object obj, string name, object value)
        {
            Type t = obj.GetType();
            PropertyInfo p = t.GetProperty(name, MemberFlags);
            FieldInfo f = p == null ? t.GetField(name, MemberFlags) : null;
            Type type = p != null ? p.PropertyType : f != null ? f.FieldType : null;
            if (type == null || (p != null && !p.CanWrite))
                return;
            if (value == DBNull.Value)
                value = null;
            Type target = Nullable.GetUnderlyingType(type) ?? type;
            if (value != null && !target.IsInstanceOfType(value))
                value = target == typeof(Guid) ? new Guid(value.ToString()) : Convert.ChangeType(value, target);
            if (value == null && type.IsValueType && Nullable.GetUnderlyingType(type) == null)
                return;
            if (p != null)
                p.SetValue(obj, value, null);
            else
                f.SetValue(obj, value);
        }

        /// <summary>Copies the row's columns into the object's properties or fields of the same names.</summary>
        public static void CopyObjectFromDataRow(DataRow row, object obj)
        {
            foreach (DataColumn c in row.Table.Columns)
                WriteMember(obj, c.ColumnName, row[c]);
        }

        /// <summary>As CopyObjectFromDataRow for a deleted row (its original values).</summary>
        public static void CopyObjectFromDataRowDeleted(DataRow row, object obj)
        {
            foreach (DataColumn c in row.Table.Columns)
                WriteMember(obj, c.ColumnName, row[c, DataRowVersion.Original]);
        }

        /// <summary>Copies the object's properties or fields into the row's columns of the same names.</summary>
        public static void CopyObjectToDataRow(DataRow row, object obj)
        {
            foreach (DataColumn c in row.Table.Columns)
            {
                if (c.ReadOnly)
                    continue;
                object memberValue = ReadMember(obj, c.ColumnName);
                if (memberValue != null || obj.GetType().GetProperty(c.ColumnName, MemberFlags) != null || obj.GetType().GetField(c.ColumnName, MemberFlags) != null)
                    row[c] = memberValue ?? DBNull.Value;
            }
        }

        /// <summary>The id (member idField) the object carries; idValue when it has none.</summary>
        public static object GetNewIdValue(object obj, string idField, object idValue)
        {
            object carriedId = obj == null ? null : ReadMember(obj, idField);
            return carriedId ?? idValue;
        }

        public static string ToXml(object obj)
        {
            XmlSerializer xs = new XmlSerializer(obj.GetType());
            using (StringWriter sw = new StringWriter())
            {
                xs.Serialize(sw, obj);
                return sw.ToString();
            }
        }

        public static object FromXml(string xml, Type type)
        {
            XmlSerializer xs = new XmlSerializer(type);
            using (StringReader sr = new StringReader(xml))
                return xs.Deserialize(sr);
        }

        /// <summary>The text compressed for storage: GZip of its UTF-8 bytes, as Base64.</summary>
        public static string Zip(string text)
        {
            return Convert.ToBase64String(CompressByte(Encoding.UTF8.GetBytes(text ?? string.Empty)));
        }

        public static string UnZip(string data)
        {
            return Encoding.UTF8.GetString(DecompressByte(Convert.FromBase64String(data)));
        }

        public static string UnZip(byte[] data)
        {
            return Encoding.UTF8.GetString(DecompressByte(data));
        }

        public static string UnZip(object data)
        {
            byte[] bytes = data as byte[];
            return bytes != null ? UnZip(bytes) : UnZip(data.ToString());
        }

        public static byte[] CompressByte(byte[] data)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                using (GZipStream gz = new GZipStream(ms, CompressionMode.Compress))
                    gz.Write(data, 0, data.Length);
                return ms.ToArray();
            }
        }

        public static byte[] DecompressByte(byte[] data)
        {
            using (MemoryStream input = new MemoryStream(data))
            using (GZipStream gz = new GZipStream(input, CompressionMode.Decompress))
            using (MemoryStream output = new MemoryStream())
            {
                gz.CopyTo(output);
                return output.ToArray();
            }
        }

        /// <summary>A DataTable sent compressed (GZip of its XML with schema).</summary>
        public static DataTable DeCompressDataTableGlobal(byte[] data)
        {
            DataTable table = new DataTable();
            using (MemoryStream ms = new MemoryStream(DecompressByte(data)))
                table.ReadXml(ms);
            return table;
        }

        #endregion
    }
}
