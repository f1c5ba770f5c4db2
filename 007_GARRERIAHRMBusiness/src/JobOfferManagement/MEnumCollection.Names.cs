// Names that Job_Tran_Config.LoadAndSendFlags.cs read as MEnumCollection.X.
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	internal static partial class MEnumCollection
	{
		public static class Condition
		{
			public const int DisplayValue = 0;
			public const int ParamValue = 0;
			public const int Value = 0;
		}
		public static class MCondition
		{
			public const string Get_Pr_Organization_Mail_All = "Get_Pr_Organization_Mail_All";
			public const string IsCheckEdit = "IsCheckEdit";
			public const string IsEmail = "IsEmail";
			public const string IsFinal = "IsFinal";
			public const string Is_Final = "Is_Final";
			public const string Is_Send_Email_First_Approver = "Is_Send_Email_First_Approver";
			public const string Is_Send_Email_Related = "Is_Send_Email_Related";
		}
	}
}
