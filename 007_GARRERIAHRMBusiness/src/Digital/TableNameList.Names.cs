// Names that Hr_Ask_Position_Point_STD.cs read as TableNameList.X.
namespace GARRERIA.HRMBusiness.Digital
{
	internal static partial class TableNameList
	{
		public const string Hr_Ask = "Hr_Ask";
		public const string Hr_Ask_Position_Point = "Hr_Ask_Position_Point";
		public const string Hr_Competency = "Hr_Competency";
		public const string Hr_Position_Point = "Hr_Position_Point";
	}
}
