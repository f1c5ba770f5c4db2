using System;

namespace GARRERIA.Base.Systems
{
	/// <summary>
	/// Culture codes of the supported languages.
	/// </summary>
	public class Language
	{
        /// <summary>
        /// Culture names in the form language-region; the fields are not readonly, so any code can
        /// reassign them.
        /// </summary>
        public static String VN = "vi-VN";
		public static String EN = "en-US";
        public static String JP = "ja-JP";
        public static String KR = "ko-KR";
        public static String LAOS = "lo-LA";
        public static String CN = "zh-CN";

        /// <summary>
        /// A text of the program's packed table by its number (the payload is not in the tree:
        /// it reads as empty, as PackedStringTable does).
        /// </summary>
        public static string GetAlias(int index)
        {
            return App.Input.PackedStringTable.GetText(index);
        }

        /// <summary>The id under which a resource is stored (the texts are read by ResourceManager).</summary>
        public static string MsgGetResource(string resourceId)
        {
            return resourceId;
        }

        public Language()
		{
		}
    }
}
