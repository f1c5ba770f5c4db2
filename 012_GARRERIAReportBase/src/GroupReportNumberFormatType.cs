/*
 * Supplies the numbering styles a report can use for nested group headings, and turns a style plus
 * a 1-based position into the label text. GetGroupNumberStyleFormat builds the choice list from
 * the style constants, with localized captions, and GetFormatStyle later takes one of those
 * constant values back. Both methods are static and share only the style string fields.
 */
using System.Collections.Generic;

namespace GARRERIA.ReportBase
{
    public class GroupReportNumberFormatType
    {
        /// <summary>
        /// The style values are compared by exact, case-sensitive string equality, so any text
        /// stored for a report must match these constants character for character.
        /// </summary>
        public static string STYLE_ABC = "ABC";
        public static string STYLE_I_II = "I/II";
        public static string STYLE_1_2 = "1/2";
        public static string STYLE_None = "None";
        /// <summary>
        /// Empty is not offered in the choice list; GetFormatStyle matches none of its branches for
        /// it and returns an empty string.
        /// </summary>
        public static string STYLE_Empty = "Empty";

        /// <summary>
        /// Phương thức trả về kiểu hiển thị tên chi tiết lồng nhau
        /// </summary>
        public static List<GARRERIA.Base.Classes.ItemCombobox> GetGroupNumberStyleFormat(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
        {
            // Caption keys are built as "Report.GroupStyle." plus the style value, for example
            // "Report.GroupStyle.I/II". The style text is passed as the second argument. The list
            // order puts None first, then ABC, I/II and 1/2.
            GARRERIA.Base.Classes.ItemCombobox[] _ret = new GARRERIA.Base.Classes.ItemCombobox[]
            {
                new GARRERIA.Base.Classes.ItemCombobox(STYLE_None,ftsmain.ResourceManager.GetLocalizedText("Report.GroupStyle." +STYLE_None,STYLE_None)),
                new GARRERIA.Base.Classes.ItemCombobox(STYLE_ABC,ftsmain.ResourceManager.GetLocalizedText("Report.GroupStyle." +STYLE_ABC,"ABC")),
                new GARRERIA.Base.Classes.ItemCombobox(STYLE_I_II,ftsmain.ResourceManager.GetLocalizedText("Report.GroupStyle." +STYLE_I_II,"I/II")),
                new GARRERIA.Base.Classes.ItemCombobox(STYLE_1_2,ftsmain.ResourceManager.GetLocalizedText("Report.GroupStyle." +STYLE_1_2,"1/2"))
            };
            // A new list is built on each call, so callers can change it without affecting later
            // calls.
            return new List<GARRERIA.Base.Classes.ItemCombobox>(_ret);
        }


        /// <summary>
        /// num is the 1-based position of the group. An unknown style, or a null style, falls
        /// through to the letter switch, matches no ABC check and yields an empty string.
        /// </summary>
        public static string GetFormatStyle(string stypeFormat, int num)
        {
            // None shows no number at all, whatever num is.
            if (stypeFormat == STYLE_None)
            {
                return "";
            }
            if (stypeFormat == STYLE_I_II)
            {
                // Roman numerals come from the shared utility, so the result for zero or negative
                // num depends on that function.
                return global::GARRERIA.Base.Utilities.Functions.ToRoman(num);
            }
            if (stypeFormat == STYLE_1_2)
            {
                // Plain digits work for any int, including zero and negatives, for example 12
                // gives "12".
                return num.ToString();
            }

            // The switch uses num - 1 so that position 1 maps to case 0, which is "A". For
            // example, num 3 gives case 2 and returns "C".
            switch (num - 1)
            {
                // Each case also checks for ABC, because every style other than None, I/II and 1/2
                // reaches this switch.
                case 0:
                    if (stypeFormat == STYLE_ABC)
                    {
                        return "A";
                    }
                    break;
                case 1:
                    if (stypeFormat == STYLE_ABC)
                    {
                        return "B";
                    }
                    break;
                case 2:
                    if (stypeFormat == STYLE_ABC)
                    {
                        return "C";
                    }
                    break;
                case 3:
                    if (stypeFormat == STYLE_ABC)
                    {
                        return "D";
                    }
                    break;
                case 4:
                    if (stypeFormat == STYLE_ABC)
                    {
                        return "E";
                    }
                    break;
                case 5:
                    if (stypeFormat == STYLE_ABC)
                    {
                        return "F";
                    }
                    break;
                case 6:
                    if (stypeFormat == STYLE_ABC)
                    {
                        return "G";
                    }
                    break;
                case 7:
                    if (stypeFormat == STYLE_ABC)
                    {
                        return "H";
                    }
                    break;
                case 8:
                    if (stypeFormat == STYLE_ABC)
                    {
                        return "I";
                    }
                    break;
                case 9:
                    if (stypeFormat == STYLE_ABC)
                    {
                        return "J";
                    }
                    break;
                case 10:
                    if (stypeFormat == STYLE_ABC)
                    {
                        return "K";
                    }
                    break;
                case 11:
                    if (stypeFormat == STYLE_ABC)
                    {
                        return "L";
                    }
                    break;
                case 12:
                    if (stypeFormat == STYLE_ABC)
                    {
                        return "M";
                    }
                    break;
                case 13:
                    if (stypeFormat == STYLE_ABC)
                    {
                        return "N";
                    }
                    break;
                case 14:
                    if (stypeFormat == STYLE_ABC)
                    {
                        return "O";
                    }
                    break;
                case 15:
                    if (stypeFormat == STYLE_ABC)
                    {
                        return "P";
                    }
                    break;
                case 16:
                    if (stypeFormat == STYLE_ABC)
                    {
                        return "Q";
                    }
                    break;
                case 17:
                    if (stypeFormat == STYLE_ABC)
                    {
                        return "R";
                    }
                    break;
                case 18:
                    if (stypeFormat == STYLE_ABC)
                    {
                        return "S";
                    }
                    break;
                case 19:
                    if (stypeFormat == STYLE_ABC)
                    {
                        return "T";
                    }
                    break;
                case 20:
                    if (stypeFormat == STYLE_ABC)
                    {
                        return "U";
                    }
                    break;
                case 21:
                    if (stypeFormat == STYLE_ABC)
                    {
                        return "V";
                    }
                    break;
                case 22:
                    if (stypeFormat == STYLE_ABC)
                    {
                        return "W";
                    }
                    break;
                case 23:
                    if (stypeFormat == STYLE_ABC)
                    {
                        return "X";
                    }
                    break;
                // The last letter case is 24, which is num 25 and gives "Y". For num 26 or more,
                // and for num 0 or less, no case matches.
                case 24:
                    if (stypeFormat == STYLE_ABC)
                    {
                        return "Y";
                    }
                    break;
            }
            // This is the result for letter positions outside 1 to 25, and for any style that is
            // not recognized.
            return string.Empty;
        }
    }
}
