using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace GARRERIA.Global.Classes
{
	/// <summary>
	/// A batch of changed records sent between a site and the central server: the logged changes
	/// and the keys of their DATA_LOG rows, as the text of an IN list.
	/// </summary>
	[Serializable]
	public class DataInfo
	{
		public List<DataLog> Rows = new List<DataLog>();
		public string Condition = string.Empty;
	}

	/// <summary>
	/// One logged change: the table, the record (zipped XML) and the user who made it.
	/// </summary>
	[Serializable]
	public class DataLog
	{
		public string TableName;
		public string ObjectValue;
		public string User_Id;

		public DataLog(string tableName, string objectValue, string userId)
		{
			TableName = tableName;
			ObjectValue = objectValue;
			User_Id = userId;
		}
	}

	/// <summary>
	/// Lets a serialized DataInfo bring back only the types a DataInfo is made of; a stream that
	/// names any other type is refused.
	/// </summary>
	public sealed class DataInfoBinder : SerializationBinder
	{
		static readonly Type[] Types = { typeof(DataInfo), typeof(DataLog), typeof(List<DataLog>), typeof(DataLog[]) };

		public override Type BindToType(string assemblyName, string typeName)
		{
			Type type = Type.GetType(typeName + ", " + assemblyName);
			if (Array.IndexOf(Types, type) < 0)
				throw new SerializationException(typeName);
			return type;
		}
	}
}
