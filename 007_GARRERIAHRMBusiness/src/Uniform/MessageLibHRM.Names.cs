// Names that Dm_Uniform_Position.cs read as MessageLibHRM.X.
namespace GARRERIA.HRMBusiness.Uniform
{
	internal static partial class MessageLibHRM
	{
		public const string DuplicateRecord = "DuplicateRecord";
		public const string InvalidMaxpHeight = "InvalidMaxpHeight";
		public const string InvalidMinHeight = "InvalidMinHeight";
		public const string InvalidPositionID = "InvalidPositionID";
	}
}
