/*
 * Fills a dataset for an HTML template report and answers the template's variable lookups from it.
 * Each constructor sets the report file name from a resource string, runs ParseVar_ToDataBase to
 * load rows into mDataSet, then calls LoadParameter. ParseVar_ToDataBase filters the main query by
 * Pr_Key when that is non-blank, otherwise by the caller's condition. When rows come back, it uses
 * the first row to load a second table. GetParameter then resolves each variable name against
 * system variables, the fields, the clock or that first row, and GetVarList returns the names a
 * template may use.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using GARRERIA.Base.Systems;
using GARRERIA.Tools;

namespace GARRERIA.HRMBusiness.TempHtml
{
	public class Rpt_Request_Claim_OverTime :TemplateHtm
	{
		/// <summary>
		/// These six fields back parameters returned by GetParameter; all start empty, and only
		/// strEmployee_ID has a public setter here.
		/// </summary>
		private string strEmployee_ID = string.Empty;
		private string strLot_No = string.Empty;
		private string strExecute_By_Name = string.Empty;
		private string strPkTinh = string.Empty;
		private string strSolotmongmuon = string.Empty;
		private string strChamVietMay = string.Empty;
        /// <summary>
        /// Read only by GetParameter, on each call, to choose the path fragment for two of the
        /// file-link parameters, so changing it after construction affects later lookups.
        /// </summary>
        public string TemplateId = string.Empty;
        /// <summary>
        /// Held as object and tested through ToString().Trim(), so any non-blank key switches
        /// ParseVar_ToDataBase to the key filter; the first constructor leaves it empty, so the
        /// condition is used instead.
        /// </summary>
        public object Pr_Key = string.Empty;

        public Rpt_Request_Claim_OverTime(GARRERIAMain garreriaMain, string Condittion)
			:base(garreriaMain, Res.GetString(190831))
		{
			Report_File_Name =Res.GetString(939571);  
			
			// The condition must be stored before ParseVar_ToDataBase runs, because that method
			// appends it to the query when Pr_Key is blank.
			base.Condittion = Condittion;

			ParseVar_ToDataBase();

            LoadParameter();
		}
        public Rpt_Request_Claim_OverTime(GARRERIAMain garreriaMain, object pr_key, string template_id)
			:base(garreriaMain, Res.GetString(190831))
		{
			Pr_Key = pr_key;
			Report_File_Name =Res.GetString(939571);  
			
			//condittion
			base.Condittion = base.Condittion;
            // Assigned after loading because the load does not use it; only GetParameter reads it
            // later.
            TemplateId = template_id;

		
			//Parse变量
			ParseVar_ToDataBase();

            LoadParameter();
		}

		public string Employee_ID
		{
			get{return strEmployee_ID;}
			set{strEmployee_ID = value;}
		}

		private void ParseVar_ToDataBase()
		{
			string sql =string.Empty;
			DbCommand cmd = null;
			
			sql= Res.GetString(935322);
			
			// The key filter takes priority over the condition. Single quotes in the key are
			// doubled so it stays inside the quoted literal framed by the two resource fragments,
			// e.g. O'Neil becomes O''Neil.
			if (Pr_Key.ToString().Trim() != string.Empty)
			{
				sql = sql + Res.GetString(937154) + Pr_Key.ToString().Replace("'", "''") + Res.GetString(71643);
			}
			else if (base.Condittion != string.Empty)
			{
				// A null condition passes the empty-string test above, so this check keeps it from
				// being appended; with neither key nor condition, the base query runs unfiltered.
				if (base.Condittion !=null)
				{
					sql = sql + base.Condittion;
				}
			}

			cmd=GARRERIAMain.DbMain.GetSqlStringCommand (sql);

            GARRERIAMain.DbMain.LoadDataSet(cmd,mDataSet,mTableName);

            // Only the first row is used. Its column value, quote-escaped the same way, filters a
            // second query whose result goes into a separate table of the same dataset; with no
            // rows, that table is not loaded.
            if (mDataSet.Tables[mTableName].Rows.Count > 0)
            {
                DataRow row = this.mDataSet.Tables[mTableName].Rows[0];

                sql = Res.GetString(937251) + row[Res.GetString(147055)].ToString().Replace("'", "''") + Res.GetString(71643);
                GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql), mDataSet, Res.GetString(190143));
            }
        }

		#region Overrides

		public override string GetParameter(string paraname)
		{
			// Read on every call, even when paraname is null, because the file-link branches
			// prefix it to the path.
			string PL_Sql = GARRERIAMain.SystemVars.GetSystemVar(Res.GetString(312153)).ToString();
			DataRow row=null;
			if (mDataSet.Tables[mTableName].Rows.Count>0)
			{
				row = mDataSet.Tables[mTableName].Rows[0];
			}

			if (paraname==null)
			{
				return "";
			}

			// Names are matched exactly and in order, and the first match wins; several system
			// variables are read under a key different from the parameter name.
			if (paraname == Res.GetString(402751)) return GARRERIAMain.SystemVars.GetSystemVar(Res.GetString(402751)).ToString().Trim();
			if (paraname == Res.GetString(402776)) return GARRERIAMain.SystemVars.GetSystemVar(Res.GetString(402927)).ToString().Trim();
			if (paraname == Res.GetString(402807)) return GARRERIAMain.SystemVars.GetSystemVar(Res.GetString(175089)).ToString().Trim();
			if (paraname == Res.GetString(402834)) return GARRERIAMain.SystemVars.GetSystemVar(Res.GetString(154934)).ToString().Trim();
			if (paraname == Res.GetString(402857)) return GARRERIAMain.SystemVars.GetSystemVar(Res.GetString(402942)).ToString().Trim();
			if (paraname == Res.GetString(440660)) return GARRERIAMain.SystemVars.GetSystemVar(Res.GetString(440660)).ToString().Trim();
			if (paraname == Res.GetString(440669)) return GARRERIAMain.SystemVars.GetSystemVar(Res.GetString(440669)).ToString().Trim();
			// Formatted with the current culture's default date and time pattern.
			if (paraname == Res.GetString(402904)) return DateTime.Now.ToString();
			if (paraname == Res.GetString(36984)) return Employee_ID;
			if (paraname == Res.GetString(38149)) return strLot_No;
			if (paraname == Res.GetString(94610)) return strExecute_By_Name;
			if (paraname == Res.GetString(175344)) return strPkTinh;
			if (paraname == Res.GetString(334583)) return strSolotmongmuon;
			if (paraname == Res.GetString(334618)) return strChamVietMay;

			// The default fragment is used unless TemplateId equals one of two resource values;
			// e.g. a TemplateId equal to Res.GetString(190577) swaps in fragment 775576. Each
			// file-link branch returns an empty string when the main table has no rows.
			if (paraname == Res.GetString(233493))
			{
				if (row !=null)
				{
                    string comtenuifile = PL_Sql + Res.GetString(775350) + row[Res.GetString(7285)].ToString();
                    if (TemplateId == Res.GetString(190522))
                    {
                        comtenuifile = PL_Sql + Res.GetString(775458) + row[Res.GetString(7285)].ToString();
                    }
                    else if (TemplateId == Res.GetString(190577))
                    {
                        comtenuifile = PL_Sql + Res.GetString(775576) + row[Res.GetString(7285)].ToString();
                    }

                    return Res.GetString(445130) + comtenuifile + Res.GetString(458258);
				}
				return "";
			}
			if (paraname == Res.GetString(469464))
			{
				if (row !=null)
				{
                    string comtenuifile = PL_Sql + Res.GetString(775350) + row[Res.GetString(7285)].ToString();
                    if (TemplateId == Res.GetString(190522))
                    {
                        comtenuifile = PL_Sql + Res.GetString(775458) + row[Res.GetString(7285)].ToString();
                    }
                    else if (TemplateId == Res.GetString(190577))
                    {
                        comtenuifile = PL_Sql + Res.GetString(775576) + row[Res.GetString(7285)].ToString();
                    }

                    return Res.GetString(445130) + comtenuifile + Res.GetString(458285);
				}
				return "";
			}
			// These three branches ignore TemplateId; the last one always uses fragment 775458,
			// and they differ from each other only in the closing suffix.
			if (paraname == Res.GetString(469475))
			{
				if (row !=null)
				{
                    string comtenuifile = PL_Sql + Res.GetString(775350) + row[Res.GetString(7285)].ToString();
                    return Res.GetString(445130) + comtenuifile + Res.GetString(775643);
				}
				return "";
			}
			if (paraname == Res.GetString(568052))
			{
				if (row !=null)
				{
                    string comtenuifile = PL_Sql + Res.GetString(775350) + row[Res.GetString(7285)].ToString();
                    return Res.GetString(445130) + comtenuifile + Res.GetString(650438);
				}
				return "";
			}
			if (paraname == Res.GetString(403575))
			{
				if (row !=null)
				{
                    string comtenuifile = PL_Sql + Res.GetString(775458) + row[Res.GetString(7285)].ToString();
                    return Res.GetString(445130) + comtenuifile + Res.GetString(775676);
				}
				return "";
			}

			// Unknown names resolve to an empty string, and so does the listed name at index 7,
			// which has no branch above.
			return "";
		}

		public override List<string> GetVarList()
		{
            // Twenty names in a fixed order; the array size must grow if an entry is added, or the
            // extra assignment throws.
            string[] allVariables = new string[20];
            allVariables[0] = Res.GetString(402751);
            allVariables[1] = Res.GetString(402776);
            allVariables[2] = Res.GetString(402807);
            allVariables[3] = Res.GetString(402834);
            allVariables[4] = Res.GetString(402857);
            allVariables[5] = Res.GetString(440660);
            allVariables[6] = Res.GetString(440669);
            allVariables[7] = Res.GetString(441143);
            allVariables[8] = Res.GetString(402904);
            allVariables[9] = Res.GetString(36984);
            allVariables[10] = Res.GetString(38149);
            allVariables[11] = Res.GetString(94610);
            allVariables[12] = Res.GetString(175344);
            allVariables[13] = Res.GetString(334583);
            allVariables[14] = Res.GetString(334618);
            allVariables[15] = Res.GetString(233493);
            allVariables[16] = Res.GetString(469475);
            allVariables[17] = Res.GetString(469464);
            allVariables[18] = Res.GetString(568052);
            allVariables[19] = Res.GetString(403575);
            return new List<string>(allVariables);
		}
        #endregion
      
	}
}
