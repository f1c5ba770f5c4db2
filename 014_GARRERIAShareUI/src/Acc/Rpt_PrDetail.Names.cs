// The table Rpt_PrDetail loads as TableName.Font. Inside the report TableName is the report's own
// (string) property, so that line names this holder; the constant is the name it stands for.
namespace GARRERIA.ShareUI.Acc
{
	internal static class PrDetailTableName
	{
		public const string Font = "Font";
	}
}
