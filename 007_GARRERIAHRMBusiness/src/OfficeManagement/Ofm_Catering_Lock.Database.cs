using System.Collections.Generic;

namespace GARRERIA.HRMBusiness.OfficeManagement
{
    public partial class Ofm_Catering_Lock
    {
        /// <summary>
        /// The statement steps that LoadData calls as Database.X (nested here: a class named Database
        /// in the namespace would hide the EntLib Database type from the other files).
        /// </summary>
        static class Database
        {
            /// <summary>The select of all the table's rows (verb "SELECT"); the order comes from AddOrderToSQL.</summary>
            internal static string GetSqlGetDataTable(string verb, string tableName, string orderField)
            {
                return string.Concat(verb, " * FROM ", tableName);
            }

            /// <summary>args[0] is the statement; the clauses that hold {n} follow it, with {n} (and a
            /// parameter mark @ before it) taken by the n-th value among the other entries.</summary>
            internal static string CreateSQL(string[] args)
            {
                List<string> clauses = new List<string>();
                List<object> values = new List<object>();
                for (int i = 1; i < args.Length; i++)
                {
                    if (args[i] == null) continue;
                    if (args[i].Contains("{")) clauses.Add(args[i].Replace("@{", "{"));
                    else values.Add(args[i]);
                }
                return string.Concat(args[0], string.Format(string.Concat(clauses.ToArray()), values.ToArray()));
            }

            internal static string AddOrderToSQL(string sql, string order)
            {
                return string.Concat(sql, " ORDER BY ", order);
            }
        }
    }
}
