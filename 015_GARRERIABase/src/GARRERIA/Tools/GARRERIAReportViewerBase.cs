/*
 * Builds shared pieces for reports derived from the DevExpress XtraReport class: named control
 * styles whose borders depend on a language flag and a header flag, and a number formatter that
 * writes amounts with caller-chosen decimal and thousands symbols. The style methods only add
 * entries to the report's StyleSheet, so a derived report must call one of them before its
 * controls can use these style names. ConvertToStringBase splits a number into integral and
 * fractional text and passes the integral part to SetThousandsSeparator for digit grouping.
 */
using System;
using DevExpress.XtraReports.UI;
using System.Data.SqlClient;
using DevExpress.XtraReports.Parameters;
using System.Windows.Forms;
using DevExpress.XtraPrinting;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Globalization;

namespace GARRERIA.Tools
{
    /// <summary>
    /// Base class for reports; it adds no state of its own, only protected helpers that subclasses
    /// call while building their layout.
    /// </summary>
    public class GARRERIAReportViewerBase : XtraReport
    {
        public GARRERIAReportViewerBase()
        {
            
        }

        /// <summary>
        /// Adds nine named styles to the report's StyleSheet. With isEnglish true, every style
        /// except BL1YST1 gets all four borders plus padding. With isEnglish false, each style gets
        /// its own partial border set and no padding. Only BC2YST1 also depends on isshowheader.
        /// </summary>
        protected void CreateStyleBase(Database dbmain, bool isEnglish ,bool isshowheader, string serial = "",
            string companyname = "", string tax_file_number = "", string ma_tk_ht = "", string keycode = "")
        {
            //T T T 1
            XRControlStyle BL1YST2 = new XRControlStyle();
            BL1YST2.Name = "BL1YST2";
            base.StyleSheet.Add(BL1YST2);
            if (!isEnglish)
                BL1YST2.Borders = BorderSide.None;
            else
            {
                // In English mode the style draws a full box and gets the same PaddingInfo(0, 3,
                // 0, 3) that every English-mode style here receives.
                BL1YST2.Borders = BorderSide.All;
                BL1YST2.Padding = new PaddingInfo(0, 3, 0, 3);
            }

            //T T T 2
            XRControlStyle BL2YST2 = new XRControlStyle();
            // BL2YST2, BR2YST2 and BH2YST2 end up with identical settings in both modes and differ
            // only in their registered names.
            BL2YST2.Name = "BL2YST2";
            base.StyleSheet.Add(BL2YST2);
            if (!isEnglish)
                BL2YST2.Borders = BorderSide.Left | BorderSide.Bottom | BorderSide.Right;
            else
            {
                BL2YST2.Borders = BorderSide.All;
                BL2YST2.Padding = new PaddingInfo(0, 3, 0, 3);
            }
            //F T T 2
            XRControlStyle BR2YST2 = new XRControlStyle();
            BR2YST2.Name = "BR2YST2";
            base.StyleSheet.Add(BR2YST2);
            if (!isEnglish)
                BR2YST2.Borders = BorderSide.Left | BorderSide.Bottom | BorderSide.Right;
            else
            {
                BR2YST2.Borders = BorderSide.All;
                BR2YST2.Padding = new PaddingInfo(0, 3, 0, 3);
            }
            //F T F 2
            XRControlStyle BH2YST2 = new XRControlStyle();
            BH2YST2.Name = "BH2YST2";
            base.StyleSheet.Add(BH2YST2);
            if (!isEnglish)
                BH2YST2.Borders = BorderSide.Left | BorderSide.Bottom | BorderSide.Right;
            else
            {
                BH2YST2.Borders = BorderSide.All;
                BH2YST2.Padding = new PaddingInfo(0, 3, 0, 3);
            }
            //T F F 2 
            XRControlStyle BL2YST1 = new XRControlStyle();
            BL2YST1.Name = "BL2YST1";
            base.StyleSheet.Add(BL2YST1);
            // BL2YST1 and BX1YST1 share the same settings: bottom and right borders only in the
            // non-English layout, and a full box with padding in English.
            if (!isEnglish)
                BL2YST1.Borders = BorderSide.Bottom | BorderSide.Right;
            else
            {
                BL2YST1.Borders = BorderSide.All;
                BL2YST1.Padding = new PaddingInfo(0, 3, 0, 3);
            }

            XRControlStyle BX1YST1 = new XRControlStyle();
            BX1YST1.Name = "BX1YST1";
            base.StyleSheet.Add(BX1YST1);
            if (!isEnglish)
                BX1YST1.Borders = BorderSide.Bottom | BorderSide.Right;
            else
            {
                BX1YST1.Borders = BorderSide.All;
                BX1YST1.Padding = new PaddingInfo(0, 3, 0, 3);
            }

            //F F F 1
            XRControlStyle BL1YST1 = new XRControlStyle();
            // BL1YST1 is added with no borders or padding set, so in either mode it keeps only the
            // defaults of a new XRControlStyle.
            BL1YST1.Name = "BL1YST1";
            base.StyleSheet.Add(BL1YST1);

            //T F F 1
            XRControlStyle BC1YST2 = new XRControlStyle();
            // The variable is BC1YST2, but the style is registered as "BC2YST1", so controls must
            // refer to it by that registered name.
            BC1YST2.Name = "BC2YST1";
            base.StyleSheet.Add(BC1YST2);
            // This is the only style that depends on isshowheader. In the non-English layout it
            // gets a bottom border when the header is shown and no border when it is not. In
            // English it gets a full box either way.
            if (isshowheader)
            {
                if (!isEnglish)
                    BC1YST2.Borders = BorderSide.Bottom;
                else
                {
                    BC1YST2.Borders = BorderSide.All;
                    BC1YST2.Padding = new PaddingInfo(0, 3, 0, 3);
                }
            }
            else
            {
                if (!isEnglish)
                    BC1YST2.Borders = BorderSide.None;
                else
                {
                    BC1YST2.Borders = BorderSide.All;
                    BC1YST2.Padding = new PaddingInfo(0, 3, 0, 3);
                }
            }
            //T T T 1
            XRControlStyle BR1YST2 = new XRControlStyle();
            BR1YST2.Name = "BR1YST2";
            base.StyleSheet.Add(BR1YST2);
            // BR1YST2 matches BL1YST2: no borders in non-English mode, and a full box with padding
            // in English mode.
            if (!isEnglish)
                BR1YST2.Borders = BorderSide.None;
            else
            {
                BR1YST2.Borders = BorderSide.All;
                BR1YST2.Padding = new PaddingInfo(0, 3, 0, 3);
            }
        }

        /// <summary>
        /// Formats a number for display. For example, 1234567.25 with decimalsymbol "," and
        /// thousandsymbol "." gives "1.234.567,25". Both null and values equal to zero return an
        /// empty string, so zero amounts print as blank cells.
        /// </summary>
        protected string ConvertToStringBase(object number, string decimalsymbol, string thousandsymbol)
        {
            if (number == null) return "";
            if (Convert.ToDouble(number) == 0) return "";

            string strRet = "";

            // Formatting through en-US with "." as the decimal separator keeps the text
            // independent of the machine's culture, so the search for "." below reliably finds the
            // decimal point.
            CultureInfo en = new CultureInfo("en-US");
            en.NumberFormat.NumberDecimalSeparator = ".";
            string strNumber = Convert.ToString(number, en);

            int indexPoint = strNumber.IndexOf(".", 0, strNumber.Length);

            String strIntegral;

            String strFractional = "";

            // indexPoint is -1 for whole numbers, and then the whole text is treated as the
            // integral part.
            if (indexPoint > 0)
            {
                strIntegral = strNumber.Substring(0, indexPoint);
                // Trailing zeros are dropped by turning zeros into spaces, trimming the end and
                // turning the remaining spaces back into zeros. "500" becomes "5", while "000"
                // becomes empty, so no decimal symbol is appended.
                strFractional = strNumber.Substring(indexPoint + 1).Replace('0', ' ').TrimEnd().Replace(' ', '0');
            }
            else
            {
                strIntegral = strNumber;
            }


            strRet = SetThousandsSeparator(strIntegral, thousandsymbol);
            if (!String.IsNullOrEmpty(strFractional))
            {
                // The fractional digits are appended as they are, without thousands separators.
                strRet = String.Concat(strRet, decimalsymbol, strFractional);
            }

            return strRet;
        }
        #region ConvertToStringUtils  

        /// <summary>
        /// 加入分位符号
        /// </summary>
        private string SetThousandsSeparator(string srcStr, string thousandsymbol)
        {
            // Groups digits in threes from the right. The symbol is first appended as an end
            // marker. Each pass finds its first occurrence, which is always the most recent
            // insertion, and inserts another symbol three characters to its left. Traced for
            // "1234567" with ".": "1234567." becomes "1234.567.", then "1.234.567.", and the
            // trailing marker is removed at the end.
            string strRet = srcStr;
            // Round(length / 3) passes always cover the needed separators. Length 7 gives 2 passes
            // for 2 separators. Length 5 gives 2 passes, where the second finds no room and
            // inserts nothing.
            decimal diffLen = Math.Round(((decimal)(strRet.Length)) / 3);
            strRet = strRet + thousandsymbol;

            int k = 3, i = 0;

            while (i < diffLen)
            {

                int index = strRet.IndexOf(thousandsymbol, 0, strRet.Length) - k;

                // An insertion is skipped when it would land at the very start or right after a
                // minus sign, so "-123456" becomes "-123.456" rather than "-.123.456".
                if (index > 0 && strRet[index - 1] != '-')
                {

                    strRet = strRet.Insert(index, thousandsymbol);

                }
                i = i + 1;
            }

            // Removes the end marker appended before the loop.
            if (strRet.Substring(strRet.Length - 1, 1).Equals(thousandsymbol))
            {

                return strRet.Substring(0, strRet.Length - 1);
            }
            return strRet;
        }

        #endregion

        /// <summary>
        /// Builds the same nine styles as CreateStyleBase, with the same names, borders and
        /// padding, statement for statement.
        /// </summary>
        protected void CreateStyleBase1(Database dbmain, bool isEnglish, bool isshowheader, string serial = "", string companyname = "", string tax_file_number = "",
    string ma_tk_ht = "", string keycode = "")
        {
            //T T T 1
            XRControlStyle BL1YST2 = new XRControlStyle();
            BL1YST2.Name = "BL1YST2";
            base.StyleSheet.Add(BL1YST2);
            if (!isEnglish)
                BL1YST2.Borders = BorderSide.None;
            else
            {
                BL1YST2.Borders = BorderSide.All;
                BL1YST2.Padding = new PaddingInfo(0, 3, 0, 3);
            }

            //T T T 2
            XRControlStyle BL2YST2 = new XRControlStyle();
            BL2YST2.Name = "BL2YST2";
            base.StyleSheet.Add(BL2YST2);
            if (!isEnglish)
                BL2YST2.Borders = BorderSide.Left | BorderSide.Bottom | BorderSide.Right;
            else
            {
                BL2YST2.Borders = BorderSide.All;
                BL2YST2.Padding = new PaddingInfo(0, 3, 0, 3);
            }
            //F T T 2
            XRControlStyle BR2YST2 = new XRControlStyle();
            BR2YST2.Name = "BR2YST2";
            base.StyleSheet.Add(BR2YST2);
            if (!isEnglish)
                BR2YST2.Borders = BorderSide.Left | BorderSide.Bottom | BorderSide.Right;
            else
            {
                BR2YST2.Borders = BorderSide.All;
                BR2YST2.Padding = new PaddingInfo(0, 3, 0, 3);
            }
            //F T F 2
            XRControlStyle BH2YST2 = new XRControlStyle();
            BH2YST2.Name = "BH2YST2";
            base.StyleSheet.Add(BH2YST2);
            if (!isEnglish)
                BH2YST2.Borders = BorderSide.Left | BorderSide.Bottom | BorderSide.Right;
            else
            {
                BH2YST2.Borders = BorderSide.All;
                BH2YST2.Padding = new PaddingInfo(0, 3, 0, 3);
            }
            //T F F 2 
            XRControlStyle BL2YST1 = new XRControlStyle();
            BL2YST1.Name = "BL2YST1";
            base.StyleSheet.Add(BL2YST1);
            if (!isEnglish)
                BL2YST1.Borders = BorderSide.Bottom | BorderSide.Right;
            else
            {
                BL2YST1.Borders = BorderSide.All;
                BL2YST1.Padding = new PaddingInfo(0, 3, 0, 3);
            }

            XRControlStyle BX1YST1 = new XRControlStyle();
            BX1YST1.Name = "BX1YST1";
            base.StyleSheet.Add(BX1YST1);
            if (!isEnglish)
                BX1YST1.Borders = BorderSide.Bottom | BorderSide.Right;
            else
            {
                BX1YST1.Borders = BorderSide.All;
                BX1YST1.Padding = new PaddingInfo(0, 3, 0, 3);
            }

            //F F F 1
            XRControlStyle BL1YST1 = new XRControlStyle();
            BL1YST1.Name = "BL1YST1";
            base.StyleSheet.Add(BL1YST1);

            //T F F 1
            XRControlStyle BC1YST2 = new XRControlStyle();
            // As in CreateStyleBase, the style is registered under "BC2YST1" even though the
            // variable is BC1YST2.
            BC1YST2.Name = "BC2YST1";
            base.StyleSheet.Add(BC1YST2);
            if (isshowheader)
            {
                if (!isEnglish)
                    BC1YST2.Borders = BorderSide.Bottom;
                else
                {
                    BC1YST2.Borders = BorderSide.All;
                    BC1YST2.Padding = new PaddingInfo(0, 3, 0, 3);
                }
            }
            else
            {
                if (!isEnglish)
                    BC1YST2.Borders = BorderSide.None;
                else
                {
                    BC1YST2.Borders = BorderSide.All;
                    BC1YST2.Padding = new PaddingInfo(0, 3, 0, 3);
                }
            }
            //T T T 1
            XRControlStyle BR1YST2 = new XRControlStyle();
            BR1YST2.Name = "BR1YST2";
            base.StyleSheet.Add(BR1YST2);
            if (!isEnglish)
                BR1YST2.Borders = BorderSide.None;
            else
            {
                BR1YST2.Borders = BorderSide.All;
                BR1YST2.Padding = new PaddingInfo(0, 3, 0, 3);
            }
        }
    }
}
