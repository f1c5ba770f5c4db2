namespace GARRERIA.Base.Utilities
{
	/// <summary>
	/// The flags of a command-line option (CommandOption.Flags) and the tests CommandParser makes
	/// on them.
	/// </summary>
	internal static class CommandArgumentFlags
	{
		public const uint Optional = 0;
		public const uint Required = 1;
		public const uint Exclusive = 2;
		public const uint HasParameter = 4;

		public static bool FlagEnabled(uint flags, uint flag)
		{
			return (flags & flag) == flag;
		}

		public static bool FlagDisabled(uint flags, uint flag)
		{
			return (flags & flag) != flag;
		}
	}

	/// <summary>An option the parser recognised on the command line, with its parameter.</summary>
	internal class ParsedArgument
	{
		public CastHelpers.CommandOption Argument { get; set; }
		public string Parameter { get; set; }
	}
}
