// Stand-in for the central server's SOAP proxy (web reference OOService) that the TransferData
// service calls. The server is an outside host: this client sends nothing anywhere. It answers each
// call as a server with nothing to hand out would (no rows, cache version 0) and writes the call to
// the console, as the server's log would show it, with the address the service's setting gives.
// The rows travel as a DataInfo (GARRERIA.Global.Classes, shared by the program and its server; here
// built in the main assembly), serialized with BinaryFormatter.
using System;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Runtime.Serialization.Formatters.Binary;
using GARRERIA.Global.Classes;

namespace GARRERIA.TransferData.OOService
{
	/// <summary>The credentials the client sends in the SOAP header of every call.</summary>
	public class CredentialSoapHeader
	{
		public string UserName { get; set; }
		public string PassWord { get; set; }
		public int Id { get; set; }
	}

	public class Service
	{
		/// <summary>The server's address (the service's SERVICE_URL setting).</summary>
		public string Url { get; set; }

		public CredentialSoapHeader CredentialSoapHeaderValue { get; set; }

		public bool Ping()
		{
			Log("Ping");
			return true;
		}

		/// <summary>A message for the server's error log.</summary>
		public void LogExceptions(string message)
		{
			Log("LogExceptions " + message);
		}

		/// <summary>Takes a workstation's DATA_LOG rows (a serialized DataInfo).</summary>
		public void UpLoadData(byte[] data, int workstationId, string companyInfo)
		{
			DataInfo info;
			using (MemoryStream ms = new MemoryStream(data))
				info = (DataInfo)new BinaryFormatter().Deserialize(ms);
			string tables = string.Empty;
			foreach (DataLog row in info.Rows)
				tables += " " + row.TableName;
			Log("UpLoadData from workstation " + workstationId + ": " + info.Rows.Count + " row(s)" + tables);
		}

		/// <summary>
		/// The rows other workstations logged for this one, as a serialized DataInfo; this stand-in
		/// has none: a DataInfo with no rows.
		/// </summary>
		public byte[] DownLoadData(int workstationId, int numberRecordTransport, string companyInfo)
		{
			Log("DownLoadData for workstation " + workstationId + ": no rows");
			using (MemoryStream ms = new MemoryStream())
			{
				new BinaryFormatter().Serialize(ms, new DataInfo());
				return ms.ToArray();
			}
		}

		/// <summary>Marks rows as downloaded on the server (a statement for its DATA_LOG).</summary>
		public void Commit(string sql, int workstationId, string companyInfo)
		{
			Log("Commit from workstation " + workstationId + ": " + sql);
		}

		/// <summary>
		/// The result of a query on the server's database, compressed as the client reads it
		/// (GZip of the table's XML with schema): here the table named tableName with no rows.
		/// </summary>
		public byte[] DoLoadDataTable(string sql, string tableName)
		{
			Log("DoLoadDataTable " + sql + ": no rows");
			using (MemoryStream ms = new MemoryStream())
			{
				using (GZipStream gz = new GZipStream(ms, CompressionMode.Compress))
					new DataTable(tableName).WriteXml(gz, XmlWriteMode.WriteSchema);
				return ms.ToArray();
			}
		}

		public int GetCacheVersion()
		{
			Log("GetCacheVersion: 0");
			return 0;
		}

		public int GetNameCacheVersion(string cacheName)
		{
			Log("GetNameCacheVersion " + cacheName + ": 0");
			return 0;
		}

		void Log(string text)
		{
			Console.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " OOService stand-in at " + Url + ": " + text);
		}
	}
}
