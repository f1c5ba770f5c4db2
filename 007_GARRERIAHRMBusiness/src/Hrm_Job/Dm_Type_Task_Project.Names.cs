// Names that Dm_Task_Tmp.cs read as GARRERIA.ShareBusiness.HR.Dm_Type_Task_Project.X.
namespace GARRERIA.ShareBusiness.HR
{
	internal static partial class Dm_Type_Task_Project
	{
		public const string NORMAL = "NORMAL";
	}
}
