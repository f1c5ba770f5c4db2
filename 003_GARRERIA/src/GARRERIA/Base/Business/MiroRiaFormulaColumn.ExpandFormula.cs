/*
 * Rewrites a report formula by substituting table data for the column references in it. Each match
 * of DOT_DOT_REG_EX is replaced by the distinct marked values of its column from all rows, joined
 * with PLUS_REG_EX. Then the first column name between OPEN_BRAC and CLOSE_BRAC is replaced by its
 * first-row value in single quotes. The call recurses on the new text until no bracket pair or no
 * matching column is left.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Text.RegularExpressions;
using GARRERIA.Base.Business;

namespace GARRERIA.Base.Business
{
    /// <summary>
    /// Hỗ trợ tạo cột công thức trong reports thủ công
    /// </summary>
    public partial class MiroRiaFormulaColumn
    {
        /// <summary>
        /// function xử lí replace formula tương ứng vs giá trị cần tính toán cho từng dòng
        /// </summary>
        /// <param name="dtData"></param>
        /// <param name="currentFormula"></param>
        private static string ExpandFormula(DataTable dtData, string currentFormula)
        {
            string _fomularCaculate = string.Empty;
            try
            {
                // With no rows there is nothing to substitute, so the formula comes back as given
                // and no column is checked.
                if (dtData == null || dtData.Rows.Count <= 0)
                {
                    return currentFormula;
                }
                Dictionary<string, string> dicReplaceFomular = new Dictionary<string, string>();

                // Group 1 of each match must be a column name, but the whole matched text is what
                // gets replaced.
                MatchCollection _regexMatchCollection = Regex.Matches(currentFormula, MiroRiaConst.DOT_DOT_REG_EX);
                foreach (Match _regexMatch in _regexMatchCollection)
                {
                    string _colCaculate = _regexMatch.Groups[1].Value;
                    if (!dtData.Columns.Contains(_colCaculate))
                    {
                        throw new Exception("Cú pháp công thức : " + _colCaculate + " phải chứa 1 trong column ");
                    }
                    // Only distinct non-null cells containing the text "mặc định" are kept; if
                    // there are none, the token is replaced by an empty string.
                    List<string> listOddValue = dtData.AsEnumerable().Select(r => r.Field<string>(_colCaculate)).Where(x => x != null && x.IndexOf("mặc định") != -1).Distinct().ToList<string>();
                    string _valueFormula = _regexMatch.Value;
                    // Repeated matches of the same text share one key, so each distinct token is
                    // replaced only once.
                    dicReplaceFomular[_valueFormula] = string.Join(MiroRiaConst.PLUS_REG_EX, listOddValue);
                }
                currentFormula = ReplaceTokens(currentFormula, dicReplaceFomular);

                // Only the first opening and first closing marker are used, so each call
                // substitutes a single name.
                int _indexStart = currentFormula.IndexOf(MiroRiaConst.OPEN_BRAC);
                int _indexEnd = currentFormula.IndexOf(MiroRiaConst.CLOSE_BRAC);
                if (_indexStart < 0 || _indexEnd < 0)
                {
                    return currentFormula;
                }
                string strPrefix = currentFormula.Substring(0, _indexStart);
                string strValue = currentFormula.Substring((_indexStart + 1), _indexEnd - _indexStart - 1);
                string strSuffix = currentFormula.Substring((_indexEnd + 1), (currentFormula.Length - _indexEnd - 1));
                // Bracketed text that is not a column ends the expansion and leaves the rest of
                // the formula unchanged.
                if (!dtData.Columns.Contains(strValue))
                {
                    return currentFormula;
                }
                //nếu cột được replace xong mà ko chứa giá trị thì sẽ break,ko replace
                if (dtData.Rows[0][strValue] == null)
                {
                    return currentFormula;
                }
                // Decimal and Int32 columns whose first-row text is empty become ''; every other
                // value becomes its text in quotes.
                if (dtData.Columns[strValue].DataType.Name == "Decimal" || dtData.Columns[strValue].DataType.Name == "Int32")
                {
                    if (dtData.Rows[0][strValue].ToString() == string.Empty)
                    {
                        strValue = "'" + strValue.Replace(strValue, string.Empty) + "'";
                    }
                    else
                    {
                        // Replacing the whole name with the cell text leaves only that text, so a
                        // Qty column holding 5 becomes '5'.
                        strValue = "'" + strValue.Replace(strValue, dtData.Rows[0][strValue].ToString()) + "'";
                    }
                }
                else
                {
                    strValue = "'" + strValue.Replace(strValue, dtData.Rows[0][strValue].ToString()) + "'";
                }
                _fomularCaculate = strPrefix + strValue + strSuffix;
                // For two bracketed columns A and B with first-row values 5 and 3, the first pass
                // inserts '5' and this recursive call inserts '3'. The next pass finds no marker
                // and returns.
                currentFormula = ExpandFormula(dtData, _fomularCaculate);
                return currentFormula;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Function ReplaceTokens thay thế từng chuỗi khóa trong input bằng giá trị tương ứng
        /// </summary>
        /// <param name="input"></param>
        /// <param name="listReplace"></param>
        /// <returns></returns>
        private static string ReplaceTokens(string input, Dictionary<string, string> listReplace)
        {
            foreach (var item in listReplace)
            {
                // Keys are escaped, so they match as literal text rather than as regex syntax.
                input = Regex.Replace(input, Regex.Escape(item.Key), item.Value);
            }
            return input;
        }
    }
}
