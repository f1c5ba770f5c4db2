/*
 * Defines payload shapes for a message made of a text block, a key/value table and a closing text
 * block, plus the parameters for sending one. Two helpers sit alongside: one loads file bytes from
 * a URL or from disk, and the other builds a SHA-256 digest as lowercase hex.
 */
using GARRERIA.ShareBusiness.HR;
using System;
using System.Collections.Generic;

namespace RalsaTia
{
    #region Khai báo data

    /// <summary>
    /// The type value is fixed to "text" and has no setter, while align defaults to "left" unless
    /// changed.
    /// </summary>
    public class ContentFirst
    {
        public string type { get;} = "text";

        public string content { get; set; }

        public string align { get; set; } = "left";
    }

    public class Table
    {
        public string type { get; } = "table";

        public List<TableContent> content { get; set; }

        public string align { get; set; } = "left";

        /// <summary>
        /// Creating the list here lets callers add rows straight away without a null check.
        /// </summary>
        public Table()
        {
            content = new List<TableContent>();
        }
    }

    public class TableContent
    {
        public string key { get; set; }

        public string style { get; set; }

        public string value { get; set; }
    }

    public class ContentLast
    {
        public string type { get;} = "text";

        public string content { get; set; }

        public string align { get; set; } = "left";
    }

    //param send message zalo
    public class ZaloParamType
    {
        public string phone_send { get; set; }

        public Elements elements { get; set; }

		/// <summary>
		/// Unless set, a new file object, the SendMessage transaction and VI language are used.
		/// </summary>
		public ZaloOA_SendFile filePath { get; set; } = new ZaloOA_SendFile();

		public TransactionType transactionType { get; set; } = TransactionType.SendMessage;
		public ZaloLanguage language { get; set; } = ZaloLanguage.VI;

		public List<Buttons> buttons { get; set; }
    }
    #endregion Khai báo data

    public class FileUtils
    {
        public static byte[] loadFile(String path)
        {
            // A path containing "http" anywhere is downloaded; any other path is read from the
            // local file system.
            if (path.Contains("http"))
            {
                return new System.Net.WebClient().DownloadData(path);
            }
            else
            {
                return System.IO.File.ReadAllBytes(path);
            }
        }
    }

    public class MacUtils
    {
        /// <summary>
        /// Hashes the UTF-8 bytes of the value, so the result is always 64 hex characters.
        /// </summary>
        public static String buildMac(String value)
        {
            System.Security.Cryptography.SHA256 mySHA256 = System.Security.Cryptography.SHA256.Create();
            byte[] dataRaw = System.Text.Encoding.UTF8.GetBytes(value);
            byte[] hash = mySHA256.ComputeHash(dataRaw);
            return ByteToString(hash);
        }

        static string ByteToString(byte[] buff)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            for (int i = 0; i < buff.Length; i++)
            {
                // "X2" writes two uppercase hex digits per byte, and these are then lowercased, so
                // byte 10 becomes "0a".
                sb.Append(buff[i].ToString("X2").ToLower());
            }
            return (sb.ToString());
        }
    }


    public class ZaloBaseClient
    {
        /// <summary>
        /// Starts as true for every new client unless a caller changes it.
        /// </summary>
        public bool isDebug = true;
        public ZaloBaseClient()
        {
        }
    }
}
