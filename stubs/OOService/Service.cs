// Stand-in for the program's SOAP client of the central transfer server (web reference OOService,
// used by 003 TransferData/Communicate in online and multi-site work). The server is an outside
// host that can't be had here: it is never reachable, so every call fails as an unreachable server
// does (Communicate's Ready then answers false).
using System;
using System.ComponentModel;
using System.Net;

namespace GARRERIA.Base.OOService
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
		public string Url { get; set; }
		public CredentialSoapHeader CredentialSoapHeaderValue { get; set; }

		public bool Ping() { Fail(); return false; }
		public void LogExceptions(string message) { Fail(); }
		public void UpLoadData(byte[] data, int workstationId, string siteGuid) { Fail(); }
		public byte[] DownLoadData(int workstationId, int numberRecordTransport, string siteGuid) { Fail(); return null; }
		public void Commit(string sql, int workstationId, string siteGuid) { Fail(); }
		public byte[] DoLoadDataTable(string sql, string tableName) { Fail(); return null; }
		public int ExecuteNonQuery(string sql) { Fail(); return 0; }
		public int GetCacheVersion() { Fail(); return 0; }
		public int GetNameCacheVersion(string cacheName) { Fail(); return 0; }
		public bool IsExists(int pcId, string mac) { Fail(); return false; }
		public void Register(int pcId, string mac, string name) { Fail(); }
		public void ReRegister(int pcId, string mac, string plugin, string name) { Fail(); }

		void Fail()
		{
			throw new WebException("The transfer server " + Url + " is not reachable.", WebExceptionStatus.ConnectFailure);
		}
	}

	/// <summary>The answer of an asynchronous Ping (the program only keeps such handlers).</summary>
	public class PingCompletedEventArgs : AsyncCompletedEventArgs
	{
		public PingCompletedEventArgs(bool result, Exception error, bool cancelled, object userState)
			: base(error, cancelled, userState)
		{
			Result = result;
		}

		public bool Result { get; private set; }
	}

	public delegate void PingCompletedEventHandler(object sender, PingCompletedEventArgs e);

	/// <summary>The answer of an asynchronous GetNameCacheVersion.</summary>
	public class GetNameCacheVersionCompletedEventArgs : AsyncCompletedEventArgs
	{
		public GetNameCacheVersionCompletedEventArgs(int result, Exception error, bool cancelled, object userState)
			: base(error, cancelled, userState)
		{
			Result = result;
		}

		public int Result { get; private set; }
	}

	public delegate void GetNameCacheVersionCompletedEventHandler(object sender, GetNameCacheVersionCompletedEventArgs e);
}
