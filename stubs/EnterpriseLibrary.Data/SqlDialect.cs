// Stand-in for the project's fork of Enterprise Library Data over Mono.Data.Sqlite:
// turns the parts of SQL Server's dialect that the program sends and SQLite lacks into SQLite.
// Only these: TOP n, WITH (NOLOCK), N'...', dbo., ISNULL, string + beside a string literal,
// DELETE without FROM, LEFT/RIGHT, CONVERT and CAST type names, DATEADD/DATEDIFF/DATEPART units.
// The other functions (GETDATE, LEN, ...) are registered on each connection (SqlFunctions.cs).
// Stored procedures, EXEC and T-SQL batches are left as they are and fail in SQLite.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace Microsoft.Practices.EnterpriseLibrary.Data
{
	internal static class SqlDialect
	{
		// String literals are taken out while the text is changed and put back at the end.
		const char LitOpen = '\u0001', LitClose = '\u0002';
		const string Lit = "\u0001\\d+\u0002";
		const RegexOptions Opt = RegexOptions.IgnoreCase | RegexOptions.CultureInvariant;

		static readonly Regex Hint = new Regex(@"\bWITH\s*\(\s*NOLOCK\s*\)|\(\s*NOLOCK\s*\)", Opt);
		static readonly Regex Dbo = new Regex(@"\[dbo\]\.|\bdbo\.", Opt);
		static readonly Regex IsNull = new Regex(@"\bISNULL\s*\(", Opt);
		static readonly Regex PlusAfter = new Regex("(" + Lit + @")\s*\+(?!=)", Opt);
		static readonly Regex PlusBefore = new Regex(@"(?<![+\-*/=<>!])\+\s*(" + Lit + ")", Opt);
		static readonly Regex DateUnit = new Regex(@"\b(DATEDIFF|DATEADD|DATEPART)\s*\(\s*([A-Za-z]+)\s*,", Opt);
		static readonly Regex Top = new Regex(@"\bSELECT(\s+DISTINCT)?\s+TOP\s*(?:\(\s*([^()]+?)\s*\)|(\d+))(\s+PERCENT)?", Opt);
		static readonly Regex DeleteNoFrom = new Regex(@"\bDELETE\s+(?!FROM\b)(\w+\s+WHERE\b)", Opt);
		static readonly Regex As = new Regex(@"\s+AS\s+", Opt);
		static readonly Regex TypeName = new Regex(@"^\[?(\w+)\]?\s*(?:\(\s*(\w+)\s*(?:,\s*\w+\s*)?\))?$", Opt);
		static readonly Regex Restore = new Regex(Lit);
		static readonly Regex ConvertFn = new Regex(@"\bCONVERT\s*\(", Opt);
		static readonly Regex CastFn = new Regex(@"\bCAST\s*\(", Opt);
		static readonly Regex LeftFn = new Regex(@"\bLEFT\s*\(", Opt);
		static readonly Regex RightFn = new Regex(@"\bRIGHT\s*\(", Opt);

		public static string Translate(string sql)
		{
			if (string.IsNullOrEmpty(sql))
				return sql;
			List<string> literals = new List<string>();
			string s = Mask(sql, literals);

			s = Hint.Replace(s, " ");
			s = Dbo.Replace(s, "");
			s = IsNull.Replace(s, "IFNULL(");
			s = PlusAfter.Replace(s, "$1 ||");
			s = PlusBefore.Replace(s, "|| $1");
			s = DateUnit.Replace(s, m => m.Groups[1].Value + "('" + m.Groups[2].Value.ToLowerInvariant() + "',");
			s = TopToLimit(s);
			s = DeleteNoFrom.Replace(s, "DELETE FROM $1");
			s = RewriteCalls(s, ConvertFn, ConvertCall);
			s = RewriteCalls(s, CastFn, CastCall);
			s = RewriteCalls(s, LeftFn, a => a.Count == 2 ? "substr(" + a[0] + ", 1, " + a[1] + ")" : null);
			s = RewriteCalls(s, RightFn, a => a.Count == 2 ? "substr(" + a[0] + ", -(" + a[1] + "))" : null);

			return Restore.Replace(s, m => literals[int.Parse(m.Value.Substring(1, m.Value.Length - 2), CultureInfo.InvariantCulture)]);
		}

		// Replaces each '...' literal by a numbered mark, drops the N of N'...' and drops comments.
		static string Mask(string sql, List<string> literals)
		{
			StringBuilder sb = new StringBuilder(sql.Length);
			for (int i = 0; i < sql.Length; i++)
			{
				char c = sql[i];
				if (c == '\'')
				{
					int j = i + 1;
					while (j < sql.Length && !(sql[j] == '\'' && (j + 1 >= sql.Length || sql[j + 1] != '\'')))
						j += sql[j] == '\'' ? 2 : 1;
					int n = sb.Length;
					if (n > 0 && (sb[n - 1] == 'N' || sb[n - 1] == 'n') && (n == 1 || !IsWordChar(sb[n - 2])))
						sb.Length = n - 1;
					literals.Add(sql.Substring(i, Math.Min(j, sql.Length - 1) - i + 1));
					sb.Append(LitOpen).Append(literals.Count - 1).Append(LitClose);
					i = j;
				}
				else if (c == '-' && i + 1 < sql.Length && sql[i + 1] == '-')
				{
					while (i + 1 < sql.Length && sql[i + 1] != '\n')
						i++;
					sb.Append(' ');
				}
				else if (c == '/' && i + 1 < sql.Length && sql[i + 1] == '*')
				{
					int end = sql.IndexOf("*/", i + 2, StringComparison.Ordinal);
					i = end < 0 ? sql.Length : end + 1;
					sb.Append(' ');
				}
				else
					sb.Append(c);
			}
			return sb.ToString();
		}

		static bool IsWordChar(char c)
		{
			return char.IsLetterOrDigit(c) || c == '_' || c == '@' || c == '#' || c == '$' || c == LitClose;
		}

		// SELECT [DISTINCT] TOP n ... becomes SELECT [DISTINCT] ... LIMIT n, the LIMIT going at the
		// end of that SELECT (before the ')' that closes its subquery, a ';' or the end).
		static string TopToLimit(string s)
		{
			Match m;
			while ((m = Top.Match(s)).Success)
			{
				string count = m.Groups[2].Success ? m.Groups[2].Value : m.Groups[3].Value;
				int from = m.Index + m.Length;
				int end = from, depth = 0;
				for (; end < s.Length; end++)
				{
					char c = s[end];
					if (c == '(')
						depth++;
					else if (c == ')' && depth-- == 0)
						break;
					else if (c == ';' && depth == 0)
						break;
				}
				string limit = m.Groups[4].Success ? "" : " LIMIT " + count + " ";
				s = s.Substring(0, m.Index) + "SELECT" + m.Groups[1].Value + s.Substring(from, end - from) + limit + s.Substring(end);
			}
			return s;
		}

		// Rewrites every NAME( ... ) call, innermost (last) first; rewrite returns null to keep a call.
		static string RewriteCalls(string s, Regex call, Func<List<string>, string> rewrite)
		{
			int limit = s.Length;
			while (true)
			{
				Match last = null;
				foreach (Match m in call.Matches(s))
					if (m.Index < limit)
						last = m;
				if (last == null)
					return s;
				limit = last.Index;
				int open = last.Index + last.Length - 1, close, depth = 0, argStart = open + 1;
				List<string> args = new List<string>();
				for (close = open + 1; close < s.Length; close++)
				{
					char c = s[close];
					if (c == '(')
						depth++;
					else if (c == ')' && depth-- == 0)
						break;
					else if (c == ',' && depth == 0)
					{
						args.Add(s.Substring(argStart, close - argStart).Trim());
						argStart = close + 1;
					}
				}
				if (close >= s.Length)
					continue;
				args.Add(s.Substring(argStart, close - argStart).Trim());
				string replacement = rewrite(args);
				if (replacement != null)
					s = s.Substring(0, last.Index) + replacement + s.Substring(close + 1);
			}
		}

		// CONVERT(type, expr[, style])
		static string ConvertCall(List<string> args)
		{
			if (args.Count < 2 || args.Count > 3)
				return null;
			return ToType(args[1], args[0], args.Count == 3 ? args[2] : null);
		}

		// CAST(expr AS type)
		static string CastCall(List<string> args)
		{
			if (args.Count != 1)
				return null;
			MatchCollection found = As.Matches(args[0]);
			for (int i = found.Count - 1; i >= 0; i--)
			{
				string expr = args[0].Substring(0, found[i].Index);
				if (Balanced(expr))
					return ToType(expr, args[0].Substring(found[i].Index + found[i].Length), null);
			}
			return null;
		}

		static bool Balanced(string s)
		{
			int depth = 0;
			foreach (char c in s)
				depth += c == '(' ? 1 : c == ')' ? -1 : 0;
			return depth == 0;
		}

		static string ToType(string expr, string type, string style)
		{
			Match t = TypeName.Match(type.Trim());
			if (!t.Success)
				return null;
			switch (t.Groups[1].Value.ToLowerInvariant())
			{
				case "nvarchar":
				case "varchar":
				case "nchar":
				case "char":
				case "ntext":
				case "text":
					string format = style == null ? null : DateStyle(style.Trim());
					string text = format != null ? "strftime('" + format + "', " + expr + ")" : "CAST(" + expr + " AS TEXT)";
					int length;
					return int.TryParse(t.Groups[2].Value, out length) ? "substr(" + text + ", 1, " + length + ")" : text;
				case "int":
				case "integer":
				case "bigint":
				case "smallint":
				case "tinyint":
				case "bit":
					return "CAST(" + expr + " AS INTEGER)";
				case "decimal":
				case "numeric":
				case "money":
				case "smallmoney":
				case "float":
				case "real":
					return "CAST(" + expr + " AS REAL)";
				case "date":
					return "datetime(date(" + expr + "))";
				case "datetime":
				case "smalldatetime":
				case "datetime2":
					return "datetime(" + expr + ")";
				case "time":
					return "time(" + expr + ")";
				case "uniqueidentifier":
				case "binary":
				case "varbinary":
				case "image":
					return "(" + expr + ")";
				default:
					return null;
			}
		}

		// The date styles of CONVERT(varchar, date, style) the program uses.
		static string DateStyle(string style)
		{
			switch (style)
			{
				case "3": return "%d/%m/%y";
				case "101": return "%m/%d/%Y";
				case "103": return "%d/%m/%Y";
				case "8":
				case "108": return "%H:%M:%S";
				case "111": return "%Y/%m/%d";
				case "112": return "%Y%m%d";
				case "120": return "%Y-%m-%d %H:%M:%S";
				case "121": return "%Y-%m-%d %H:%M:%f";
				default: return null;
			}
		}
	}
}
