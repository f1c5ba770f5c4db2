namespace GARRERIA.Base.Utilities
{
    public partial class XmlQuery
    {
        /// <summary>
        /// The statement text for GetDataTableByQuery, built as FrmReceiveReport builds its other
        /// statements: the leading piece, the value (e.g. a GetListID list), the closing piece.
        /// </summary>
        public string GetSqlCommandXml(string strStart, string strValue, string strEnd)
        {
            return string.Concat(strStart, strValue, strEnd);
        }
    }
}
