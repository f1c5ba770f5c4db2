/*
 * Builds localized display names for three kinds of receive account and packs them into a keyed
 * ID/NAME table. GetName forms a resource key from a fixed prefix plus the upper-cased ID and
 * falls back to the ID itself. GetDataTable calls GetName once for each constant.
 */
using System;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
namespace GARRERIA.HRMBusiness.Common
{
	public class AccountTypeReceive
	{
		public const string Email = "Email";
		public const string Zalo = "Zalo";
		public const string Fcm = "Fcm";

		public AccountTypeReceive()
		{
		}
		public static string GetName(GARRERIAMain garreriaMain, string ID)
		{
			string sName = string.Empty;
			// A null ID throws here, because Equals is called on ID itself.
			if (ID.Equals(AccountTypeReceive.Email))
			{
				sName = garreriaMain.ResourceManager.GetLocalizedText("LANGDBOBJECT_DMCOMMON_NAME_" + AccountTypeReceive.Email.ToUpper(), AccountTypeReceive.Email);
			}
			else if (ID.Equals(AccountTypeReceive.Zalo))
			{
				sName = garreriaMain.ResourceManager.GetLocalizedText("LANGDBOBJECT_DMCOMMON_NAME_" + AccountTypeReceive.Zalo.ToUpper(), AccountTypeReceive.Zalo);
			}
			else if (ID.Equals(AccountTypeReceive.Fcm))
			{
				sName = garreriaMain.ResourceManager.GetLocalizedText("LANGDBOBJECT_DMCOMMON_NAME_" + AccountTypeReceive.Fcm.ToUpper(), AccountTypeReceive.Fcm);
			}
			else
			{
				// Any other ID uses the same key shape, so callers can resolve names beyond the
				// three constants. For example, "Zalo" looks up the prefix plus "ZALO" and shows
				// "Zalo" if that key is missing.
				sName = garreriaMain.ResourceManager.GetLocalizedText("LANGDBOBJECT_DMCOMMON_NAME_" + ID.ToUpper(), ID);
			}

			return sName;
		}

		public static DataTable GetDataTable(GARRERIAMain garreriaMain)
		{
			DataTable dt = new DataTable();
			dt.TableName = "ACCOUNTOBER";
			dt.Columns.Add("ID", typeof(System.String));
			dt.Columns.Add("NAME", typeof(System.String));

			DataRow row = dt.Rows.Add(new object[2]
			{
				AccountTypeReceive.Email,
				GetName(garreriaMain, AccountTypeReceive.Email)
			});

			DataRow row1 = dt.Rows.Add(new object[2]
			{
				AccountTypeReceive.Zalo,
				GetName(garreriaMain, AccountTypeReceive.Zalo)
			});

			DataRow row2 = dt.Rows.Add(new object[2]
			{
				AccountTypeReceive.Fcm,
				GetName(garreriaMain, AccountTypeReceive.Fcm)
			});

			// Marks the three rows as unchanged, so they do not count as pending additions.
			dt.AcceptChanges();
			// The key on ID lets callers find a row by ID. It holds because the three constants
			// differ.
			dt.PrimaryKey = new DataColumn[] { dt.Columns["ID"] };
			return dt;
		}
	}
}
