using System.Data;

// What Rpt_MELTETIX_Customer_Card_Reward.cs reads and no file declares: the template table it hands
// LoadDataReport (NewDataTable), its variable names (GARRERIAGlobal.SystemVar.ParaXX: the names its
// GetParameter answers, "para01" ... "para05"), the IN list of keys (GARRERIAGlobal.DbFunction.GetListIn)
// and the text steps SQLHelpper.X.
namespace GARRERIA.HRMBusiness.TempHtml
{
    public partial class Rpt_MELTETIX_Customer_Card_Reward
    {
        private DataTable NewDataTable()
        {
            return new DataTable(TableName);
        }
    }

    internal static class GARRERIAGlobal
    {
        internal static class SystemVar
        {
            public const string Para01 = "para01";
            public const string Para02 = "para02";
            public const string Para03 = "para03";
            public const string Para04 = "para04";
            public const string Para05 = "para05";
        }

        internal static class DbFunction
        {
            /// <summary>The comma-separated keys as the inside of an IN ('...') list: each quote doubled, keys joined by ','.</summary>
            internal static string GetListIn(string keys)
            {
                string[] items = (keys ?? string.Empty).Split(',');
                for (int i = 0; i < items.Length; i++)
                    items[i] = items[i].Trim().Replace("'", "''");
                return string.Join("','", items);
            }
        }
    }

    internal static class SQLHelpper
    {
        internal static string SetParameter(string format, params object[] values)
        {
            return string.Format(format, values);
        }

        internal static string[] SetList(int count)
        {
            return new string[count];
        }
    }
}
