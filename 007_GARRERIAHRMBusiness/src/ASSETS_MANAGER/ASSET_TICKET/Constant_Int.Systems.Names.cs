// Names that Asm_Mt_Ticket_Plan.cs read as GARRERIA.Base.Systems.Constant_Int.X.
namespace GARRERIA.Base.Systems
{
	internal static partial class Constant_Int
	{
		public const int One = 1;
	}
}
