// Stand-in for the project's fork of Enterprise Library Data over Mono.Data.Sqlite:
// the SQL Server built-in functions the program's SQL calls and SQLite lacks, registered as
// SQLite functions (bound to every connection opened afterwards). Dates are ISO text
// "yyyy-MM-dd HH:mm:ss", as the stand-in stores them.
using System;
using System.Globalization;
using System.Text;
using Mono.Data.Sqlite;

namespace Microsoft.Practices.EnterpriseLibrary.Data
{
	internal static class SqlFunctions
	{
		internal const string DateFormat = "yyyy-MM-dd HH:mm:ss";

		internal static void Register()
		{
			foreach (Type type in new[] { typeof(GetDate), typeof(GetUtcDate), typeof(NewId), typeof(Len), typeof(CharIndex),
				typeof(Year), typeof(Month), typeof(Day), typeof(DatePart), typeof(DateAdd), typeof(DateDiff), typeof(Concat) })
				SqliteFunction.RegisterFunction(type);
		}

		internal static string FormatDate(DateTime value)
		{
			return value.ToString(DateFormat, CultureInfo.InvariantCulture);
		}

		internal static DateTime? ToDate(object value)
		{
			if (value is DateTime)
				return (DateTime)value;
			string text = value as string;
			DateTime result;
			if (text != null && DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out result))
				return result;
			return null;
		}

		static bool IsNull(object value)
		{
			return value == null || value is DBNull;
		}

		static string Text(object value)
		{
			return IsNull(value) ? null : Convert.ToString(value, CultureInfo.InvariantCulture);
		}

		// The part of a date that DATEPART/DATEADD/DATEDIFF name (year, yy, month, mm, day, dd, ...).
		static string Unit(object unit)
		{
			switch ((Text(unit) ?? "").ToLowerInvariant())
			{
				case "year": case "yy": case "yyyy": return "year";
				case "quarter": case "qq": case "q": return "quarter";
				case "month": case "mm": case "m": return "month";
				case "dayofyear": case "dy": case "y": return "dayofyear";
				case "day": case "dd": case "d": return "day";
				case "week": case "wk": case "ww": return "week";
				case "weekday": case "dw": case "w": return "weekday";
				case "hour": case "hh": return "hour";
				case "minute": case "mi": case "n": return "minute";
				case "second": case "ss": case "s": return "second";
				case "millisecond": case "ms": return "millisecond";
				default: throw new ArgumentException("Unknown date part: " + Text(unit));
			}
		}

		// Weeks start on Sunday (SQL Server's default DATEFIRST 7).
		static DateTime WeekStart(DateTime d)
		{
			return d.Date.AddDays(-(int)d.DayOfWeek);
		}

		[SqliteFunction(Name = "GETDATE", Arguments = 0, FuncType = FunctionType.Scalar)]
		internal class GetDate : SqliteFunction
		{
			public override object Invoke(object[] args)
			{
				return FormatDate(DateTime.Now);
			}
		}

		[SqliteFunction(Name = "GETUTCDATE", Arguments = 0, FuncType = FunctionType.Scalar)]
		internal class GetUtcDate : SqliteFunction
		{
			public override object Invoke(object[] args)
			{
				return FormatDate(DateTime.UtcNow);
			}
		}

		[SqliteFunction(Name = "NEWID", Arguments = 0, FuncType = FunctionType.Scalar)]
		internal class NewId : SqliteFunction
		{
			public override object Invoke(object[] args)
			{
				return Guid.NewGuid().ToString();
			}
		}

		// LEN does not count trailing blanks.
		[SqliteFunction(Name = "LEN", Arguments = 1, FuncType = FunctionType.Scalar)]
		internal class Len : SqliteFunction
		{
			public override object Invoke(object[] args)
			{
				string text = Text(args[0]);
				return text == null ? (object)DBNull.Value : (long)text.TrimEnd(' ').Length;
			}
		}

		// CHARINDEX(find, text[, start]): 1-based position, 0 when absent; case-insensitive like
		// SQL Server's default collation.
		[SqliteFunction(Name = "CHARINDEX", Arguments = -1, FuncType = FunctionType.Scalar)]
		internal class CharIndex : SqliteFunction
		{
			public override object Invoke(object[] args)
			{
				string find = Text(args[0]), text = args.Length > 1 ? Text(args[1]) : null;
				if (find == null || text == null)
					return DBNull.Value;
				int start = args.Length > 2 && !IsNull(args[2]) ? Math.Max(Convert.ToInt32(args[2], CultureInfo.InvariantCulture), 1) : 1;
				if (start > text.Length)
					return 0L;
				return (long)(text.IndexOf(find, start - 1, StringComparison.OrdinalIgnoreCase) + 1);
			}
		}

		[SqliteFunction(Name = "YEAR", Arguments = 1, FuncType = FunctionType.Scalar)]
		internal class Year : SqliteFunction
		{
			public override object Invoke(object[] args)
			{
				DateTime? d = ToDate(args[0]);
				return d.HasValue ? (object)(long)d.Value.Year : DBNull.Value;
			}
		}

		[SqliteFunction(Name = "MONTH", Arguments = 1, FuncType = FunctionType.Scalar)]
		internal class Month : SqliteFunction
		{
			public override object Invoke(object[] args)
			{
				DateTime? d = ToDate(args[0]);
				return d.HasValue ? (object)(long)d.Value.Month : DBNull.Value;
			}
		}

		[SqliteFunction(Name = "DAY", Arguments = 1, FuncType = FunctionType.Scalar)]
		internal class Day : SqliteFunction
		{
			public override object Invoke(object[] args)
			{
				DateTime? d = ToDate(args[0]);
				return d.HasValue ? (object)(long)d.Value.Day : DBNull.Value;
			}
		}

		// DATEPART('unit', date); the translator quotes the unit.
		[SqliteFunction(Name = "DATEPART", Arguments = 2, FuncType = FunctionType.Scalar)]
		internal class DatePart : SqliteFunction
		{
			public override object Invoke(object[] args)
			{
				DateTime? value = ToDate(args[1]);
				if (!value.HasValue)
					return DBNull.Value;
				DateTime d = value.Value;
				switch (Unit(args[0]))
				{
					case "year": return (long)d.Year;
					case "quarter": return (long)((d.Month + 2) / 3);
					case "month": return (long)d.Month;
					case "dayofyear": return (long)d.DayOfYear;
					case "day": return (long)d.Day;
					case "week": return (long)((WeekStart(d) - WeekStart(new DateTime(d.Year, 1, 1))).Days / 7 + 1);
					case "weekday": return (long)d.DayOfWeek + 1;
					case "hour": return (long)d.Hour;
					case "minute": return (long)d.Minute;
					case "second": return (long)d.Second;
					default: return (long)d.Millisecond;
				}
			}
		}

		// DATEADD('unit', number, date)
		[SqliteFunction(Name = "DATEADD", Arguments = 3, FuncType = FunctionType.Scalar)]
		internal class DateAdd : SqliteFunction
		{
			public override object Invoke(object[] args)
			{
				DateTime? value = ToDate(args[2]);
				if (!value.HasValue || IsNull(args[1]))
					return DBNull.Value;
				int n = (int)Convert.ToDouble(args[1], CultureInfo.InvariantCulture);
				DateTime d = value.Value;
				switch (Unit(args[0]))
				{
					case "year": d = d.AddYears(n); break;
					case "quarter": d = d.AddMonths(3 * n); break;
					case "month": d = d.AddMonths(n); break;
					case "week": d = d.AddDays(7 * n); break;
					case "hour": d = d.AddHours(n); break;
					case "minute": d = d.AddMinutes(n); break;
					case "second": d = d.AddSeconds(n); break;
					case "millisecond": d = d.AddMilliseconds(n); break;
					default: d = d.AddDays(n); break;
				}
				return FormatDate(d);
			}
		}

		// DATEDIFF('unit', start, end): the number of unit boundaries crossed, as SQL Server counts.
		[SqliteFunction(Name = "DATEDIFF", Arguments = 3, FuncType = FunctionType.Scalar)]
		internal class DateDiff : SqliteFunction
		{
			public override object Invoke(object[] args)
			{
				DateTime? from = ToDate(args[1]), to = ToDate(args[2]);
				if (!from.HasValue || !to.HasValue)
					return DBNull.Value;
				DateTime a = from.Value, b = to.Value;
				switch (Unit(args[0]))
				{
					case "year": return (long)(b.Year - a.Year);
					case "quarter": return (long)((b.Year - a.Year) * 4 + (b.Month - 1) / 3 - (a.Month - 1) / 3);
					case "month": return (long)((b.Year - a.Year) * 12 + b.Month - a.Month);
					case "week": return (long)((WeekStart(b) - WeekStart(a)).Days / 7);
					case "hour": return Ticks(a, b, TimeSpan.TicksPerHour);
					case "minute": return Ticks(a, b, TimeSpan.TicksPerMinute);
					case "second": return Ticks(a, b, TimeSpan.TicksPerSecond);
					case "millisecond": return Ticks(a, b, TimeSpan.TicksPerMillisecond);
					default: return (long)(b.Date - a.Date).Days;
				}
			}

			static long Ticks(DateTime a, DateTime b, long unit)
			{
				return b.Ticks / unit - a.Ticks / unit;
			}
		}

		// CONCAT(...) with NULL taken as ''.
		[SqliteFunction(Name = "CONCAT", Arguments = -1, FuncType = FunctionType.Scalar)]
		internal class Concat : SqliteFunction
		{
			public override object Invoke(object[] args)
			{
				StringBuilder sb = new StringBuilder();
				foreach (object arg in args)
					sb.Append(Text(arg));
				return sb.ToString();
			}
		}
	}
}
