/*
 * Turns a separator-delimited list of values in a SQL fragment into a combined condition string.
 * ReplaceRelationships and Replace_RelationShip_FormulaTemplate share the same loop: they append
 * the pooled separator so the last item is also terminated, cut off one item per pass, append a
 * clause for it, put a connector between items, and finally wrap the whole result.
 * ReplaceRelationships builds each clause from the alias pair plus either the raw item, matching
 * rows of detailTable, or the rewritten value list from ParseAlias. ParseAlias rewrites an id
 * segment by segment and queries the database for matching values.
 */
using System;
using System.Data;
using System.Text;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Business;
using GARRERIA.Base.Systems;
using Support;
namespace GARRERIA.ReportBase
{
	public partial class Sys_Report_Formula_Detail:ObjectBase
	{
      /// <summary>
      /// Ignores fieldname and gives every field an empty-string default.
      /// </summary>
      public override object GetDefaultValue(string fieldname)
      {
         return string.Empty;
      }
      /// <summary>
      /// Returns an empty string when sql is not longer than the embedded threshold; otherwise
      /// returns the wrapped list of clauses, each starting with alias.
      /// </summary>
      private string ReplaceRelationships(string tableName, string alias, string sql, string newAlias)
      {
         System.Text.StringBuilder newSql = new System.Text.StringBuilder();
         if (sql.Length > EmbeddedData.ReadInt(11044)) 
         {
            // The trailing separator makes IndexOf find a terminator for the final item too;
            // without it the last pass would get -1.
            String str = sql.Trim() + StringPool.ReadPooledString(12887);
            // An empty newAlias is replaced by a pooled default before the case-insensitive
            // comparison below.
            if (newAlias.Length == 0)
              newAlias = StringPool.ReadPooledString(27048);
            // Each pass consumes one item, so the loop ends once the remaining text drops to the
            // threshold length.
            while (str.Length > EmbeddedData.ReadInt(11084)) 
            {
               int s = str.IndexOf(StringPool.ReadPooledString(12887));
               if (newAlias.ToUpper().Trim() == StringPool.ReadPooledString(27051)) 
               {
                 // The system variable is unboxed directly, so it must exist and hold a bool.
                 if (tableName == StringPool.ReadPooledString(12573) && (bool)GARRERIAMain.SystemVars[StringPool.ReadPooledString(27060)])
                 {
                   // The length argument is s, the separator's index, so the taken text ends at
                   // the first separator.
                   String str1 = str.Substring(EmbeddedData.ReadInt(11048), s);
                   // detailTable rows are filtered by the item through the row filter, and by a
                   // row-state value read as an embedded integer.
                   DataView dvRelationship = new DataView(detailTable, StringPool.ReadPooledString(27119) + str1 + StringPool.ReadPooledString(27162), string.Empty, (DataViewRowState)EmbeddedData.ReadInt(11052));
                   // Each matching row adds its own clause, using that row's column value instead
                   // of the item.
                   for (int i = EmbeddedData.ReadInt(11056); i < dvRelationship.Count; i += EmbeddedData.ReadInt(11064)) 
                   {
                       newSql.Append(StringPool.ReadPooledString(13468)).Append(alias).Append(StringPool.ReadPooledString(13468)).Append(newAlias).Append(StringPool.ReadPooledString(27167)).Append(dvRelationship[i][StringPool.ReadPooledString(17016)]?.ToString() + StringPool.ReadPooledString(27162));
                     // The joiner goes between row clauses but not after the last one.
                     if (i < dvRelationship.Count - EmbeddedData.ReadInt(11060)) 
                     {
                       newSql.Append(StringPool.ReadPooledString(27172));
                     }
                   }
                   // With no matching rows, a clause with a pooled literal is still emitted so the
                   // item keeps a place in the output.
                   if (dvRelationship.Count == 0) 
                   {
                       newSql.Append(StringPool.ReadPooledString(13468)).Append(alias).Append(StringPool.ReadPooledString(13468)).Append(newAlias).Append(StringPool.ReadPooledString(27167)).Append(StringPool.ReadPooledString(27181));
                   }
                 }
                 else 
                 {
                     newSql.Append(StringPool.ReadPooledString(13468)).Append(alias).Append(StringPool.ReadPooledString(13468)).Append(newAlias).Append(StringPool.ReadPooledString(27167)).Append(str.Substring(EmbeddedData.ReadInt(11068), s) + StringPool.ReadPooledString(27162));
                 }
               }
               else 
               {
                   String str1 = str.Substring(EmbeddedData.ReadInt(11072), s);
                   // The table's sequence name is passed to ParseAlias as the column alias. An
                   // unchanged result means no rewrite happened, so the plain item is used.
                   string strrelationship = ParseAlias(tableName, GARRERIAMain.TableManager.GetSequenceName(tableName), str1);
                   if (str1 == strrelationship) 
                   {
                       newSql.Append(StringPool.ReadPooledString(13468)).Append(alias).Append(StringPool.ReadPooledString(13468)).Append(newAlias).Append(StringPool.ReadPooledString(27167)).Append(str1 + StringPool.ReadPooledString(2965));
                   }
                   else 
                   {
                       // A rewritten result is a value list, so it goes under a different pooled
                       // column name instead of newAlias.
                       newSql.Append(StringPool.ReadPooledString(13468)).Append(alias).Append(StringPool.ReadPooledString(13468)).Append(StringPool.ReadPooledString(27204)).Append(StringPool.ReadPooledString(13468)).Append(strrelationship);
                   }
               }
               str =str.Substring (s + EmbeddedData.ReadInt(11076)).Trim ();
               // The connector is added only while text remains, so none trails the last clause.
               if (str.Length > EmbeddedData.ReadInt(11080)) 
               {
                   newSql.Append(StringPool.ReadPooledString(27213));
               }
            }
            // After the loop, opening text is inserted at an embedded offset and closing text is
            // appended.
            newSql.Insert(EmbeddedData.ReadInt(11088), StringPool.ReadPooledString(7299)).Append(StringPool.ReadPooledString(4156));
         }
         return newSql.ToString ();
      }
      /// <summary>
      /// Returns sql unchanged when the id width is at or below a threshold, the trimmed length
      /// differs from the table's id length, either prefix setting is empty, or the query returns
      /// no rows.
      /// </summary>
      private string ParseAlias(string tableName, string alias, string sql)
      {
         string frmlAlias = string.Empty;

         int tableFieldCount = GARRERIAMain.TableManager.GetIdWidth(tableName);
         if (tableFieldCount <= EmbeddedData.ReadInt(11092))
         {
            return sql;
         }
         if (GARRERIAMain.TableManager.GetIdLength(tableName) != sql.Trim().Length)
         {
				return sql;
         }
         int cnt = EmbeddedData.ReadInt(11096);
         string prefix = GARRERIAMain.SystemVars[StringPool.ReadPooledString(27222)].ToString();
         string prefixID = GARRERIAMain.SystemVars[StringPool.ReadPooledString(27261)].ToString();
         if (prefix != string.Empty && prefixID != string.Empty)
         {
            // cnt advances by each segment's length, so the segments are read back to back from
            // sql.
            for (int i = EmbeddedData.ReadInt(11100); i < tableFieldCount; i += EmbeddedData.ReadInt(11124))
            {
               int length = GARRERIAMain.IdManager.GetSegmentLength(tableName, i + EmbeddedData.ReadInt(11104));
               string s1 = sql.Substring(cnt, length);
               string st = string.Empty;
               for (int k = EmbeddedData.ReadInt(11108); k < length; k += EmbeddedData.ReadInt(11112))
               {
                  st += prefix;
               }
               // A segment made only of the prefix becomes a run of prefixID of the same count.
               // For example, with prefix "*" and prefixID "_", the segment "***" becomes "___",
               // while "A1*" is copied as is.
               if (s1 == st)
               {
                  for (int k = EmbeddedData.ReadInt(11116); k < length; k += EmbeddedData.ReadInt(11120))
                  {
                     frmlAlias += prefixID;
                  }
               }
               else
               {
                  frmlAlias += s1;
               }
               cnt += length;
            }
            // alias, tableName and frmlAlias are spliced into the query text between pooled
            // pieces.
            string[] parts = new string[EmbeddedData.ReadInt(11128)];
            parts[EmbeddedData.ReadInt(11132)] = StringPool.ReadPooledString(27294);
            parts[EmbeddedData.ReadInt(11136)] = alias;
            parts[EmbeddedData.ReadInt(11140)] = StringPool.ReadPooledString(27309);
            parts[EmbeddedData.ReadInt(11144)] = tableName;
            parts[EmbeddedData.ReadInt(11148)] = StringPool.ReadPooledString(27322);
            parts[EmbeddedData.ReadInt(11152)] = alias;
            parts[EmbeddedData.ReadInt(11156)] = StringPool.ReadPooledString(27337);
            parts[EmbeddedData.ReadInt(11160)] = frmlAlias;
            parts[EmbeddedData.ReadInt(11164)] = StringPool.ReadPooledString(27352);
            string s = string.Concat(parts);
            DataTable dt = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand(s), StringPool.ReadPooledString(27383));
            frmlAlias = string.Empty;
            foreach (DataRow dr in dt.Rows)
            {
               // Each row's alias column is appended with the separator, giving a list with one
               // trailing separator.
               frmlAlias = frmlAlias + dr[alias].ToString() + StringPool.ReadPooledString(12887);
            }
            // An empty list falls back to sql. Otherwise the list is trimmed by embedded offsets
            // and passed through Functions.PopulateString.
            if (frmlAlias == string.Empty)
               return sql;
            else
               return Functions.PopulateString(frmlAlias.Substring(EmbeddedData.ReadInt(11168), frmlAlias.Length - EmbeddedData.ReadInt(11172)));
         }
         return sql;
      }

      /// <summary>
      /// Uses the same split, connect and wrap loop as ReplaceRelationships, but each item becomes
      /// an organization filter.
      /// </summary>
      private string Replace_RelationShip_FormulaTemplate(String tableName, String alias, String sql, String newAlias)
      {
         System.Text.StringBuilder newSql = new System.Text.StringBuilder();
         if (sql.Length > EmbeddedData.ReadInt(11176)) 
         {
            String str = sql.Trim () + StringPool.ReadPooledString(12887);
            while (str.Length > EmbeddedData.ReadInt(11192)) 
            {
               int s = str.IndexOf(StringPool.ReadPooledString(12887));
               String str1 = str.Substring(EmbeddedData.ReadInt(11180), s);
               // The filter is built from a DataSet table chosen by a pooled name and from the
               // current item alone, ignoring tableName, alias and newAlias.
               string filter = Dm_Organization.GetOrganizationFilter(GARRERIAMain, DataSet.Tables[StringPool.ReadPooledString(14008)], str1);
               newSql.Append(StringPool.ReadPooledString(13468)).Append(filter);
               str =str.Substring (s + EmbeddedData.ReadInt(11184)).Trim ();
               if (str.Length > EmbeddedData.ReadInt(11188)) 
               {
                   newSql.Append(StringPool.ReadPooledString(27213));
               }
            }
            newSql.Insert(EmbeddedData.ReadInt(11196), StringPool.ReadPooledString(7299)).Append(StringPool.ReadPooledString(4156));
         }
         return newSql.ToString ();
      }

	}
}
