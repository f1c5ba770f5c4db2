// Names that Hr_Uniform_Info_View.cs read as Hr_Position_list.X.
namespace GARRERIA.HRMBusiness.Uniform
{
	internal static partial class Hr_Position_list
	{
		public const string Position_Code = "Position_Code";
		public const string Position_ID = "Position_ID";
		public const string TableName = "Hr_Position_list";
	}
}
