// The statement builder and checks that Hr_Employee_Contract_Temp_New.cs uses as TSqlBuilder.Instance.Select()...END.ToQuery(),
// Common.String_Compare and SQL_QUERY.EmptyGuid. The class's own builder is a chain that reads from one view; the
// namespace's TSqlBuilder (keyword texts for Emp_Internal_Request_Detail.cs) is a different thing of the same name.
using System.Text;

namespace GARRERIA.HRMBusiness.HR
{
    partial class Hr_Employee_Contract_Temp_New
    {
        private sealed class TSqlBuilder
        {
            private readonly StringBuilder mText = new StringBuilder();

            /// <summary>A new, empty statement.</summary>
            public static TSqlBuilder Instance { get { return new TSqlBuilder(); } }

            /// <summary>SELECT of every column.</summary>
            public TSqlBuilder Select()
            {
                mText.Append("SELECT *");
                return this;
            }

            /// <summary>SELECT of every column of the view or table.</summary>
            public TSqlBuilder Select(string source)
            {
                return Select().From(source);
            }

            public TSqlBuilder From(string source)
            {
                mText.Append(" FROM ").Append(source);
                return this;
            }

            public TSqlBuilder Where(string condition)
            {
                mText.Append(" WHERE ").Append(condition);
                return this;
            }

            public TSqlBuilder Equal(string value)
            {
                mText.Append(" = ").Append(value);
                return this;
            }

            /// <summary>A condition written out as it is.</summary>
            public string Constant(string text)
            {
                return text;
            }

            /// <summary>Closes the statement.</summary>
            public TSqlBuilder END { get { return this; } }

            public string ToQuery()
            {
                return mText.ToString();
            }
        }

        private static class Common
        {
            /// <summary>True when the two texts are the same.</summary>
            public static bool String_Compare(string a, string b)
            {
                return string.Equals(a, b);
            }
        }

        private static class SQL_QUERY
        {
            /// <summary>The empty id, that a key which was never set compares with.</summary>
            public static void EmptyGuid(ref System.Guid value)
            {
                value = System.Guid.Empty;
            }
        }
    }
}
