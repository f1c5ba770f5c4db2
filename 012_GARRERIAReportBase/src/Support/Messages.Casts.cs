namespace Support {
    internal sealed class DataRowViewCast {
        internal static System.Data.DataRowView ToDataRowView(object value)
        {
            return value as System.Data.DataRowView;
        }
    }
}
