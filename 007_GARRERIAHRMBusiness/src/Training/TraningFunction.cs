/*
 * Provides two static helpers for training content. One reduces free text to a lowercase
 * ASCII-style token by stripping diacritics and any disallowed characters. The other builds
 * answer-content text from a question row and an answer row, choosing a template by the question's
 * type code. The RW branch uses a private mapping from a position index to an audio field name.
 * Answer values are escaped with JavaScriptStringEncode before they go into the templates.
 */
using GARRERIA.HRMBusiness.Question;
using System;
using System.Data;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;

namespace GARRERIA.HRMBusiness.Training
{
    public class TraningFunction
    {
        public static string NormalizeString(string input)
        {
            if (string.IsNullOrEmpty(input))
                return string.Empty;
            // The character class allows both cases, so filtering before lowercasing gives the
            // same result as the reverse order.
            return Regex.Replace(RemoveDiacritics(input), "[^a-zA-Z0-9@._-]", "").ToLowerInvariant();
        }
        /// <summary>
        /// Decomposes to FormD so each accented letter becomes a base letter plus combining marks.
        /// It then drops every NonSpacingMark character and recomposes what remains.
        /// </summary>
        private static string RemoveDiacritics(string input)
        {
            if (string.IsNullOrEmpty(input))
                return string.Empty;

            // Tách ký tự và dấu bằng NormalizationForm.FormD
            string normalizedString = input.Normalize(NormalizationForm.FormD);
            StringBuilder sb = new StringBuilder();

            foreach (char c in normalizedString)
                if (CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark)
                    sb.Append(c);

            return sb.ToString().Normalize(NormalizationForm.FormC); // Chuyển thành NFC để giữ dạng chuẩn
        }
        /// <summary>
        /// Builds the answer content for WRITE, RW and FILE question types and returns an empty
        /// string for any other type; values are JSON-escaped before insertion.
        /// </summary>
        public static string GenerateContent(DataRow questionRow, DataRow answerRow, int index)
        {
            // Escaping for a JavaScript string literal keeps quotes and backslashes in the answer
            // from closing the quoted slots in the templates below.
            string answer = HttpUtility.JavaScriptStringEncode(answerRow[Sys_Quiz.COL_SYS_QUIZS_ANSDAP].ToString());
            string answerIMG = HttpUtility.JavaScriptStringEncode(answerRow[Sys_Quiz.COL_SYS_QUIZS_ANSIMG].ToString());
            string type = questionRow[Dm_Question.COL_DM_QUESTION_TYPE_CODE].ToString();
            string json = string.Empty;
            // The template's braces are doubled to escape them in string.Format. The answer fills
            // both the _items key and value, answerIMG fills _value, and the explanation column
            // fills both name and __explain.
            if(Dm_Question_Type.WRITE.Equals(type))
                json = string.Format(@"{{""_items"": {{""{0}"": ""{1}""}}, ""data"": {{""_checkbox"": false, ""_inpType"": ""text"", ""_multiAnswer"": false, ""_value"": ""{2}""}}, ""name"": ""{3}"", ""type"": ""_DomainMath"", ""__inline"": false, ""__limit"": false, ""__explain"": ""{4}""}}",
                    answer,
                    answer,
                    answerIMG,
                    HttpUtility.JavaScriptStringEncode(answerRow[Sys_Quiz.COL_SYS_QUIZS_GIAITHICH].ToString()),
                    HttpUtility.JavaScriptStringEncode(answerRow[Sys_Quiz.COL_SYS_QUIZS_GIAITHICH].ToString())
                );
            else if(Dm_Question_Type.RW.Equals(type))
            {
                // index picks the audio field name used as the second object's key and name.
                // Values outside 1–6 yield an empty string there.
                string link = GetValueRW(index);
                // Produces two objects separated by a line break, followed by the verbatim
                // literal's trailing indentation. The first object uses the answer as key, name
                // and item value. The second pairs the audio field name with the MP3 column text,
                // which is HTML-encoded first and then JavaScript-escaped.
                json = string.Format(@"{{""_items"": {{""{0}"": ""{2}""}}, ""data"": {{""_checkbox"": false, ""_inpType"": ""text"", ""_multiAnswer"": false, ""_value"": ""{1}""}}, ""name"": ""{3}"", ""type"": ""_DomainMath"", ""__inline"": false, ""__limit"": false}}
{{""_items"": {{""{4}"": ""{5}""}}, ""data"": {{""_checkbox"": false, ""_inpType"": ""text"", ""_multiAnswer"": false, ""_value"": """"}}, ""name"": ""{4}"", ""type"": ""_DomainMath"", ""__inline"": false, ""__limit"": false}}
                    ",
                    answer,
                    answerIMG,
                    answer,
                    answer,
                    link,
                    HttpUtility.JavaScriptStringEncode(HttpUtility.HtmlEncode(answerRow[Sys_Quiz.COL_SYS_QUIZS_IMG_MP3].ToString()))
                );
            }
            else if (Dm_Question_Type.FILE.Equals(type))
                json = string.Format(@"{{""_items"": {{""{0}"": ""{1}""}}, ""data"": {{""_checkbox"": false, ""_inpType"": ""text"", ""_multiAnswer"": false, ""_value"": ""{2}""}}, ""name"": ""{3}"", ""type"": ""_DomainMath"", ""__inline"": false, ""__limit"": false}}",
                    answer,
                    answer,
                    answerIMG,
                    answer
                );
            return json;
        }

        /// <summary>
        /// Maps 1 to 6 to "audio_result_word_write" followed by that digit. Any other key,
        /// including 0 or a negative number, falls to the default branch and returns an empty
        /// string.
        /// </summary>
        private static string GetValueRW(int key)
        {
            var result = "";
            switch (key)
            {
                case 1:
                    result = "audio_result_word_write1";
                    break;
                case 2:
                    result = "audio_result_word_write2";
                    break;
                case 3:
                    result = "audio_result_word_write3";
                    break;
                case 4:
                    result = "audio_result_word_write4";
                    break;
                case 5:
                    result = "audio_result_word_write5";
                    break;
                case 6:
                    result = "audio_result_word_write6";
                    break;
                default:
                        break;
            }
            return result;
        }
    }
}
