/*
 * Builds a report of security permission data for a list of user groups and a date range. The
 * constructor stores these inputs, creates the DataSet, loads it, binds it as the data source and
 * then calls SetParameter. LoadDatabase picks a stored procedure by tablename and fills a table of
 * that same name. SetDataSource binds that table, so the load has to run before the binding.
 * GetParameter turns report parameter names into text taken from system settings, the stored dates
 * or today's date.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Tools;

namespace GARRERIA.Base.Security
{
	public class Rpt_Sec_Permission_New_BD : GARRERIA.Base.Forms.TransactionOutput
	{
		private const string Package_CSDL_Name = "SEC_PERMISSION_NEW_BD";
		private const string Package_Employee_Name = "SEC_USER_BD";
		private const string Package_Employee_Group = "SEC_USER_GROUP_BD";
		private DataSet dataSet1;
		/// <summary>
		/// Sent unchanged as the groups parameter of the stored procedure.
		/// </summary>
		private string listUserGroup = String.Empty;
		/// <summary>
		/// Both dates default to today, which is what the parameterless constructor keeps.
		/// </summary>
		private DateTime dayStart = DateTime.Today;
		private DateTime dayEnd = DateTime.Today;
		private System.ComponentModel.IContainer components;

		public Rpt_Sec_Permission_New_BD()
		{
			InitializeComponent();
		}

		/// <summary>
		/// dataSet1 must exist before LoadDatabase fills it, and the fill must come before
		/// SetDataSource binds it.
		/// </summary>
		public Rpt_Sec_Permission_New_BD(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, string listUserGroup, DateTime dayStart, DateTime dayEnd)
			:base(garreriaMain,null,null,tablename,filename,numberblank)
		{
			this.listUserGroup = listUserGroup;
			this.dayStart = dayStart;
			this.dayEnd = dayEnd;
			dataSet1 = new DataSet();
			InitializeComponent();
			LoadDatabase();
			SetDataSource();
			SetParameter();
		}

		#region Databse
		private void LoadDatabase()
		{
            // Tables other than the three tested below fall back to this same procedure name.
            String packageName = GARRERIAFuncs.LANGUAGE_12;
			if (tablename == Constant.TABLE_SEC_USER)
			{
                packageName = GARRERIAFuncs.LANGUAGE_12;
			}
            else if (tablename == Constant.TABLE_SEC_USER_GROUP)
            {
                packageName = GARRERIAFuncs.LANGUAGE_148;
            }
            else if (tablename == Constant.TABLE_SEC_USER_GROUP_OBJECT)
            {
                packageName = GARRERIAFuncs.LANGUAGE_191;
            }
			// The command is built from the name as text, then switched to StoredProcedure so that
			// name is run as a procedure.
			System.Data.Common.DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(packageName);
			dbCommand.CommandType = System.Data.CommandType.StoredProcedure;
			GARRERIAMain.DbMain.AddInParameter(dbCommand, GARRERIAFuncs.PARAM_GROUPS, System.Data.DbType.String, listUserGroup);
			GARRERIAMain.DbMain.AddInParameter(dbCommand, GARRERIAFuncs.PARAM_LANGUAGE, System.Data.DbType.String, GARRERIAMain.Language);
			GARRERIAMain.DbMain.AddInParameter(dbCommand, GARRERIAFuncs.PARAM_DATE_START, System.Data.DbType.Date, dayStart);
			// Adds 23:59:59 to the end date, so an end date of midnight becomes the last second of
			// that same day.
			GARRERIAMain.DbMain.AddInParameter(dbCommand, GARRERIAFuncs.PARAM_DATE_END, System.Data.DbType.Date, dayEnd.AddHours(23).AddMinutes(59).AddSeconds(59));
			// The table is stored under tablename, which SetDataSource later uses as the
			// DataMember.
			GARRERIAMain.DbMain.LoadDataSet(dbCommand, dataSet1, tablename);
		}

		#endregion

		#region Method

		public override void SetDataSource()
		{
			this.DataSource = dataSet1;
			this.DataMember = tablename;
		}
		protected override String GetParameter(String paraname)
		{
            switch (paraname)
            {
                case Constant.PARAM_FTSMC:
                    // Each value is read from SystemVars and trimmed. Address and branch values
                    // use SYS_ keys instead of the PARAM_ names.
                    return GARRERIAMain.SystemVars[Constant.PARAM_FTSMC].ToString().Trim();
                case Constant.PARAM_FTSTT:
                    return GARRERIAMain.SystemVars[Constant.PARAM_FTSTT].ToString().Trim();
                case Constant.PARAM_COMPANY:
                    return GARRERIAMain.SystemVars[Constant.PARAM_COMPANY].ToString().Trim();
                case Constant.PARAM_ADDRESS:
                    return GARRERIAMain.SystemVars[Constant.SYS_ADDRESS].ToString().Trim();
                case Constant.PARAM_BRCODE:
                    return GARRERIAMain.SystemVars[Constant.SYS_BRCODE].ToString().Trim();
                case Constant.PARAM_BRNAME:
                    return GARRERIAMain.SystemVars[Constant.SYS_BRNAME].ToString().Trim();

                case Constant.PARAM_USERNAME:
                    return GARRERIAMain.SystemVars[Constant.PARAM_USER].ToString().Trim();
				case Constant.PARAM_DAY_START:
					// Gives the dates as passed in, not the end time extended by LoadDatabase.
					return this.dayStart.ToString(Constant.FORMAT_YMD);
				case Constant.PARAM_DAY_END:
					return this.dayEnd.ToString(Constant.FORMAT_YMD);
				case Constant.PARAM_DATE:
        			// Joins the localized day, month and year labels with today's numbers, each
        			// separated by a space. It uses today's date rather than the report's date
        			// range.
        			String[] dateParam = new String[]{GARRERIAMain.MsgManager.Localize(Constant.PARAM_DAY),Constant.STR_SPACE, DateTime.Today.Day.ToString(Constant.FORMAT_DD),Constant.STR_SPACE,
                            GARRERIAMain.MsgManager.Localize(Constant.PARAM_MONTH),Constant.STR_SPACE, DateTime.Today.Month.ToString(Constant.FORMAT_DD),Constant.STR_SPACE,
                            GARRERIAMain.MsgManager.Localize(Constant.PARAM_YEAR),Constant.STR_SPACE, DateTime.Today.Year.ToString(Constant.FORMAT_YMD2)};
					return String.Concat(dateParam);
            }
			// Any name without a case, PARAM_TREASURER included, yields an empty string.
			return "";
		}

        /// <summary>
        /// Returns eleven names in a new list on each call. All of them except PARAM_TREASURER have
        /// a case in GetParameter.
        /// </summary>
        public override ArrayList GetPrarameterList()
        {
            ArrayList parameterNames = new ArrayList();
            parameterNames.Add(Constant.PARAM_FTSMC);
            parameterNames.Add(Constant.PARAM_BRCODE);
            parameterNames.Add(Constant.PARAM_COMPANY);
            parameterNames.Add(Constant.PARAM_FTSTT);
            parameterNames.Add(Constant.PARAM_BRNAME);
            parameterNames.Add(Constant.PARAM_ADDRESS);
            parameterNames.Add(Constant.PARAM_USERNAME);
			parameterNames.Add(Constant.PARAM_TREASURER);
			parameterNames.Add(Constant.PARAM_DATE);
			parameterNames.Add(Constant.PARAM_DAY_START);
			parameterNames.Add(Constant.PARAM_DAY_END);
            return parameterNames;          
        }

		#endregion

		#region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components is released only when disposing is true, while base.Dispose runs in both
			// cases.
			if( disposing )
			{
				if ( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion
	}
}
