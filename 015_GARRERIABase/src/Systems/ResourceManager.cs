using System;
using System.Collections;
using System.Collections.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
namespace GARRERIA.Base.Systems
{
	/// <summary>
	/// 多語言使用工具
	/// </summary>
	public partial class ResourceManager
	{
        /// <summary>
        /// Set only by the internal constructor or by the GARRERIAMain setter; the public
        /// constructors leave it null.
        /// </summary>
        private GARRERIAMainBase mainBase;
        /// <summary>
        /// Set only by the public constructors; the internal constructor leaves both this and
        /// language null.
        /// </summary>
        private Database database;
        public Hashtable Resources;
        /// <summary>
        /// Holds every third token of the parsed language list, starting with the first token.
        /// </summary>
        private List<string> languages;
        private string language;

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="GARRERIAMain">GARRERIAMain</param>
        /// <param name="LanList">語言清單</param>
        internal ResourceManager(GARRERIAMainBase GARRERIAMain, string LanList)
        {
            this.mainBase = GARRERIAMain;
            string LanguageStr = LanList;
            String[] separators = { "|", "," };
            // Splitting on both "|" and "," flattens the list into one token sequence, and empty
            // tokens are dropped, so a blank segment shifts every later group of three.
            String[] elements = LanguageStr.Split(separators, StringSplitOptions.RemoveEmptyEntries);
            languages = new List<string>();
            int i = 0;
            // Only tokens at index 0, 3, 6 and so on are kept; for "a|b|c,d|e|f" the six tokens
            // yield a and d, and a trailing partial group still contributes its first token.
            while (i < elements.Length)
            {
                languages.Add(elements[i]);
                i = i + 3;
            }
            // The table is created before the load call so that it exists when loading runs.
            Resources = new Hashtable();
            LoadResources();
        }

		/// <summary>
		/// 初始化
		/// </summary>
		/// <param name="database">資料庫</param>
		/// <param name="languagelist">語言清單</param>
		/// <param name="language">目前語言</param>
        public ResourceManager(Database database, string languagelist, string language)
		{
            this.database = database;
			this.language = language;
			string LanguageStr = languagelist;
			String[] separators = { "|", "," };
			String[] elements = LanguageStr.Split(separators, StringSplitOptions.RemoveEmptyEntries);
    		languages = new List<string>();
    		int i = 0;
    		while ( i < elements.Length) 
    		{
    		   languages.Add(elements[i]); 
    		   i=i+3;
    		}   
            Resources = new Hashtable();
            LoadResources();
		}

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="database">資料庫</param>
        /// <param name="languagelist">語言清單</param>
        /// <param name="language">目前語言</param>
        /// <param name="msgonly">msgonly</param>
        public ResourceManager(Database database, string languagelist, string language, bool msgonly)
        {
            this.database = database;
            this.language = language;
            string LanguageStr = languagelist;
            String[] separators = { "|", "," };
            String[] elements = LanguageStr.Split(separators, StringSplitOptions.RemoveEmptyEntries);
            languages = new List<string>();
            int i = 0;
            while (i < elements.Length)
            {
                languages.Add(elements[i]);
                i = i + 3;
            }
            Resources = new Hashtable();
            // Parses the list the same way as the other constructors, but loads through
            // LoadAlternateResources instead of LoadResources.
            LoadAlternateResources();
        }
		#region Properties
        /// <summary>
        /// 主套件
        /// </summary>
        public GARRERIAMainBase GARRERIAMain { set { this.mainBase = value; } }
		#endregion
	}

}
