using System;
using System.Data;
using System.Data.Common;

namespace GARRERIA.Base.Systems
{
	/// <summary>
	/// The settings of the logged-in user: the columns of the user's HRM_USER row.
	/// </summary>
	public class UserProfile
	{
		private readonly GARRERIAMainBase mainBase;
		private DataRow row;
		private string rowUserId;

		public UserProfile(GARRERIAMainBase ftsmain)
		{
			mainBase = ftsmain;
		}

		/// <summary>The whole-number value of the user's column fieldName; 0 when the column is missing or empty.</summary>
		public int GetCode(string fieldName)
		{
			DataRow user = UserRow();
			if (user == null || !user.Table.Columns.Contains(fieldName) || user[fieldName] == DBNull.Value)
				return 0;
			int code;
			return int.TryParse(Convert.ToString(user[fieldName]).Trim(), out code) ? code : (string.Equals(Convert.ToString(user[fieldName]), bool.TrueString, StringComparison.OrdinalIgnoreCase) ? 1 : 0);
		}

		/// <summary>Whether the user may change the texts of the screens (column ALLOW_EDIT_TEXT).</summary>
		public bool AllowEditText
		{
			get { return GetCode("ALLOW_EDIT_TEXT") == 1; }
		}

		/// <summary>Whether the user may add texts to the screens (column ALLOW_ADD_TEXT).</summary>
		public bool AllowAddText
		{
			get { return GetCode("ALLOW_ADD_TEXT") == 1; }
		}

		/// <summary>The user's row, read again when another user has logged in.</summary>
		private DataRow UserRow()
		{
			string userId = mainBase.UserInfo.UserID;
			if (row == null || rowUserId != userId)
			{
				DbCommand cmd = mainBase.DbMain.GetSqlStringCommand("SELECT * FROM HRM_USER WHERE USER_ID = " + mainBase.DbMain.BuildParameterName("USER_ID"));
				mainBase.DbMain.AddInParameter(cmd, "USER_ID", DbType.String, userId);
				DataTable table = mainBase.DbMain.LoadDataTable(cmd, "HRM_USER");
				row = table.Rows.Count > 0 ? table.Rows[0] : null;
				rowUserId = userId;
			}
			return row;
		}
	}
}
