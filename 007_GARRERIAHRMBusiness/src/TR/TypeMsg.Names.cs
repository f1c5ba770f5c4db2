// Names that Payment_Method_Type.cs, Request_Advance_Type.cs read as GARRERIA.Base.Classes.TypeMsg.X.
namespace GARRERIA.Base.Classes
{
	internal static partial class TypeMsg
	{
		public const string Label = "Label";
	}
}
