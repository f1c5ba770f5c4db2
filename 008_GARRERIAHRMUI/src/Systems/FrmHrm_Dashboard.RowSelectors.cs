/*
 * Nested helper of the dashboard form holding per-row readers for a DataRow: a value and a key
 * taken from the same column, a date converted from a second column, and a blank test on that date
 * column. The static delegate fields share signatures with these methods, and the single static
 * instance provides them.
 */
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;
using GARRERIA.Base.Forms;
using Resources;
using System;
using System.Data;

namespace GARRERIA.HRMUI.Systems
{
    public partial class FrmHrm_Dashboard : GARRERIAForm
    {
        [Serializable]
        private sealed class RowSelectors
        {
            public static Func<DataRow, object> ValueSelector;
            public static Func<DataRow, bool> BlankPredicate;
            public static Func<DataRow, DateTime> DateSelector;
            public static Func<DataRow, object> KeySelector;
            public static readonly RowSelectors Instance = new RowSelectors();

            internal object SelectValue(DataRow row)
            {
                return row[StringTable.Get(4996)];
            }

            internal bool IsBlank(DataRow row)
            {
                object dateValue = row[StringTable.Get(125127)];
                string dateText;
                // A DBNull cell is not null and goes through ToString, which gives empty text.
                if (dateValue == null)
                {
                    dateText = CachedStringHolder.CachedString;
                }
                else
                {
                    dateText = dateValue.ToString();
                }
                // Blank text maps to 1, anything else to 0, and the result is true when that
                // matches the looked-up constant.
                return (string.IsNullOrWhiteSpace(dateText) ? 1 : 0) == IntConstants.Get(748944);
            }

            internal DateTime SelectDate(DataRow row)
            {
                // Convert.ToDateTime throws on a DBNull cell.
                return Convert.ToDateTime(row[StringTable.Get(125127)]);
            }

            internal object SelectKey(DataRow row)
            {
                // Reads the same column as SelectValue.
                return row[StringTable.Get(4996)];
            }
        }
    }
}
