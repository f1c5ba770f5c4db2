// Stand-in for the SOAP client of the vendor's processing server (PFS): an outside host that
// can't be had here. The server is never reachable: Ready answers false and every call fails as
// an unreachable server does.
using System;
using System.Net;

namespace GARRERIA.Base.PFSService
{
	public class CredentialSoapHeader
	{
		public string UserName { get; set; }
		public string PassWord { get; set; }
	}

	public class Service
	{
		public string Url { get; set; }
		public int Timeout { get; set; }
		public CredentialSoapHeader CredentialSoapHeaderValue { get; set; }

		public bool Ready() { return false; }

		byte[] Call() { throw new WebException("The processing server " + Url + " is not reachable.", WebExceptionStatus.ConnectFailure); }

		public byte[] GetReports(byte[] main, byte[] report) { return Call(); }
		public byte[] UpdateManagerBase(byte[] main, byte[] manager) { return Call(); }
		public byte[] CalculateAverageCost(byte[] main, byte[] manager, byte[] period, byte[] itemType) { return Call(); }
		public byte[] CalculateAverageCostByReceipt(byte[] main, byte[] manager, byte[] period) { return Call(); }
		public byte[] CalculateAverageCostByWarehouse(byte[] main, byte[] manager, byte[] period, byte[] warehouse, byte[] itemType) { return Call(); }
		public byte[] CalculateSalary(byte[] main, byte[] salaryType, byte[] organizations, byte[] dayStart, byte[] dayEnd) { return Call(); }
		public byte[] DistributeExpense(byte[] main, byte[] expense, byte[] period) { return Call(); }
		public byte[] CalculatePIT(byte[] main, byte[] organizations, byte[] dayStart, byte[] dayEnd, byte[] typeData) { return Call(); }
		public byte[] CreateSalary(byte[] main, byte[] organizations, byte[] dayStart, byte[] dayEnd, byte[] dayStartSi, byte[] dayEndSi, byte[] dutyByModule) { return Call(); }
		public byte[] CreateTimeSheet(byte[] main, byte[] dayStart, byte[] dayEnd) { return Call(); }
		public byte[] CalculateTimeSheet(byte[] main, byte[] salaryType, byte[] organizations, byte[] dayStart, byte[] dayEnd) { return Call(); }
	}

	/// <summary>The answer of an asynchronous GetReports call (the program only keeps such handlers).</summary>
	public class GetReportsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
	{
		public GetReportsCompletedEventArgs(byte[] result, Exception error, bool cancelled, object userState)
			: base(error, cancelled, userState)
		{
			Result = result;
		}

		public byte[] Result { get; private set; }
	}

	public delegate void GetReportsCompletedEventHandler(object sender, GetReportsCompletedEventArgs e);
}
