using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using GARRERIA.Global.Interface;

namespace GARRERIA.Global.Classes
{
	/// <summary>
	/// How the records of a class travel between sites: one record at a time (Default) or as
	/// data rows.
	/// </summary>
	public enum TransferType
	{
		Default,
		DataRow
	}

	/// <summary>
	/// One column of a key made of several columns.
	/// </summary>
	[Serializable]
	public class IdField
	{
		public string Field;
		public DbType Type;

		public IdField(string field, DbType type)
		{
			Field = field;
			Type = type;
		}
	}

	/// <summary>
	/// The table, record class and key of a class of records sent to the other sites.
	/// </summary>
	[Serializable]
	public class ClassInfo
	{
		public string TableName;
		public Type Type;
		public string IdField;
		public DbType IdType;
		/// <summary>
		/// The key columns when the key has several; empty otherwise.
		/// </summary>
		public List<IdField> IdFieldEx = new List<IdField>();
		public TransferType TransferType = TransferType.Default;

		public ClassInfo(string tablename, Type type, string idfield, DbType idtype)
		{
			TableName = tablename;
			Type = type;
			IdField = idfield;
			IdType = idtype;
		}

		/// <summary>
		/// The key columns joined by commas.
		/// </summary>
		public string IdFields
		{
			get
			{
				if (IdFieldEx.Count == 0)
					return IdField;
				List<string> names = new List<string>();
				foreach (GARRERIA.Global.Classes.IdField key in IdFieldEx)
					names.Add(key.Field);
				return string.Join(",", names.ToArray());
			}
		}
	}

	/// <summary>
	/// The record classes (IHead) of the program by upper-case table name, which is the class
	/// name. The key of a class is its Pr_Key property when it has one, else its first property.
	/// </summary>
	public static class Registrator
	{
		static readonly Hashtable mHash = new Hashtable();

		static Registrator()
		{
			foreach (Type type in typeof(Registrator).Assembly.GetTypes())
			{
				if (type.IsAbstract || type.IsInterface || !typeof(IHead).IsAssignableFrom(type))
					continue;
				PropertyInfo key = null;
				foreach (PropertyInfo p in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
				{
					if (p.Name == "DataState" || p.Name == "IdValue")
						continue;
					if (string.Compare(p.Name, "Pr_Key", StringComparison.OrdinalIgnoreCase) == 0)
					{
						key = p;
						break;
					}
					if (key == null)
						key = p;
				}
				string name = type.Name.ToUpper();
				if (key != null && !mHash.ContainsKey(name))
					mHash[name] = new ClassInfo(name, type, key.Name.ToUpper(), DbTypeOf(key.PropertyType));
			}
		}

		static DbType DbTypeOf(Type t)
		{
			if (t == typeof(Guid)) return DbType.Guid;
			if (t == typeof(int)) return DbType.Int32;
			if (t == typeof(long)) return DbType.Int64;
			if (t == typeof(short)) return DbType.Int16;
			if (t == typeof(decimal)) return DbType.Decimal;
			if (t == typeof(DateTime)) return DbType.DateTime;
			return DbType.String;
		}

		public static Hashtable Hash
		{
			get { return mHash; }
		}
	}
}
