// Members that Hr_Employee_Kpi_Summary reads and that no piece of the class declares.
using System;

namespace GARRERIA.HRMBusiness.EVALUATION
{
	public partial class Hr_Employee_Kpi_Summary
	{
		public DateTime _Date_End = DateTime.Today;
		public DateTime _Date_Start = DateTime.Today;
		public const string _Employee_Code = "_Employee_Code";
		public const string _Employee_ID = "_Employee_ID";
		public string _Employee_Name;
		public string _Pr_Org_Id;
		/// <summary>End and start of the period (to date, from date).</summary>
		public DateTime c152d947476ae003d1397b7a707007f2d = DateTime.Today;
		public string c1a5202f54c57b6b0816fb3aa97be53cb;
		public string c7041698f1151251797f0c6c387e6d0ce;
		public DateTime c759b1dca66977f950dad95d8cae8b69e = DateTime.Today;
		public const string cc27ddc0eaf59ebb685ac2b206afc3413 = "";
		public string cc4d229ac86116326557bc0e481148ca8;
		public string cf2b364bca7111c779082307d5663dced;
	}
}
