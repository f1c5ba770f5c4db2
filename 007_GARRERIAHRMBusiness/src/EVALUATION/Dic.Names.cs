// Names that Evaluation_Protocol.cs read as Dic.X.
namespace GARRERIA.HRMBusiness.EVALUATION
{
	internal static partial class Dic
	{
		public const string And = "";
		public const string As = "As";
		public const string CloseParenthesis = "CloseParenthesis";
		public const string Comma = "Comma";
		public const string Dot = "Dot";
		public const string EP = "EP";
		public const string ET = "ET";
		public const string EqualTo = "EqualTo";
		public const string From = "";
		public const string FromChar = "FromChar";
		public const string In = "In";
		public const string Language = "Language";
		public const string LeftJoin = "LeftJoin";
		public const string M = "M";
		public const string NotEqual = "NotEqual";
		public const string On = "On";
		public const string OpenParenthesis = "OpenParenthesis";
		public const string Or = "";
		public const string R = "R";
		public const string ST = "ST";
		public const string Select = "";
		public const string SelectCharOpenParenthesis = "SelectCharOpenParenthesis";
		public const string Underscore = "Underscore";
		public const string UnionAll = "UnionAll";
		public const string WhereClause = "WhereClause";
		public const string c = "c";
	}
}
