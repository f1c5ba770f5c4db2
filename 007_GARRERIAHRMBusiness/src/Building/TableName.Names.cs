// Names that Hr_Building_Provider_Manager.cs read as TableName.X.
namespace GARRERIA.HRMBusiness.Building
{
	internal static partial class TableName
	{
		public const string Building_Departments = "Building_Departments";
		public const string Building_Pc_Types = "Building_Pc_Types";
		public const string Building_Pc_Units = "Building_Pc_Units";
		public const string Datasources = "Datasources";
		public const string Dm_Organization = "Dm_Organization";
		public const string Hr_Customer_Kinds = "Hr_Customer_Kinds";
		public const string Hr_Datasources = "Hr_Datasources";
		public const string Hr_Employees = "Hr_Employees";
		public const string Hr_Food_Materials = "Hr_Food_Materials";
		public const string Hr_Poulations = "Hr_Poulations";
		public const string Ko_Poulations = "Ko_Poulations";
		public const string Ko_Tran_Items_Util = "Ko_Tran_Items_Util";
		public const string Organizations = "Organizations";
		public const string Poulations = "Poulations";
		public const string Pr_Poulations = "Pr_Poulations";
		public const string Pr_Tran_Materials = "Pr_Tran_Materials";
		public const string Pr_Tran_Pays = "Pr_Tran_Pays";
		public const string Pr_Tran_Types = "Pr_Tran_Types";
		public const string Providers = "Providers";
	}
}
