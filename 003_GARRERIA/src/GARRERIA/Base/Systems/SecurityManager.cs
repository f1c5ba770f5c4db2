/*
 * Decides whether the current user may perform an action on a function, using a permission table
 * that the constructor either fills from the database or leaves empty. The check methods come in
 * throwing forms (CheckSecurityNew, CheckSecurity) and boolean forms (CheckSecurityNewReturn,
 * CheckSecurityInvisible). They first grant access through shortcuts such as web mode, the SADMIN
 * user or admin status. Otherwise they look up an array of right flags in the shared table.
 * IsCheckSecurityNew selects the key scheme both when loading and when checking. If it changed
 * between the two, lookups would find nothing.
 */
using System;
using System.Collections;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;


namespace GARRERIA.Base.Systems
{

	/// <summary>
	/// Summary description for SecurityManager.
	/// </summary>
	public class SecurityManager
	{

		/// <summary>
		/// Source of the system settings, the user identity and group list, the main and log
		/// database handles, and the mode flags that every check reads.
		/// </summary>
		private GARRERIAMain		garreriaMain;
		/// <summary>
		/// Maps a permission key to an object[] of boolean flags in this order: view, add, edit,
		/// delete, execute, and approve at index 5 where it is loaded. New-rule entries read
		/// through the reader hold only five flags. Checks under the new rules read only indexes 0
		/// to 4.
		/// </summary>
		private Hashtable	hTablePermission;

		#region Constructors

		/// <summary>
		/// With isdataload false the table stays empty, so any check that gets past the shortcuts
		/// finds no entry. The throwing forms then report an unset or denied function, and the
		/// boolean forms return false.
		/// </summary>
		public SecurityManager(GARRERIAMain ftsmain, bool isdataload)
		{
			this.garreriaMain	=	ftsmain;
			if (isdataload)
			{
				LoadPermission();
			}
            else
            {
				ClearPermission();
			}
			// Any exception raised while reading the four log settings or opening the log
			// connection is swallowed, so construction still succeeds without a log database.
			try 
			{
				string strDBName		=	this.garreriaMain.SystemVars["DBLOG"].ToString();
				string strServer		=	this.garreriaMain.SystemVars["DBLOGSERVER"].ToString();
				string strUsername	    =	this.garreriaMain.SystemVars["DBLOGUSER"].ToString();
				string strPassword		=	this.garreriaMain.SystemVars["DBLOGPASSWORD"].ToString();
				// The log database is opened only when a DBLOG name is configured and no log
				// connection already exists on the shared main object.
				if(!strDBName.Equals(""))
				{
					if(ftsmain.DBLog == null)
					{
						bool bResult = ftsmain.Open_DBLog(strDBName, strServer,
							strUsername, strPassword);
					}
				}
			}
			catch
			{}
		}

		#endregion Constructors

		#region Methods

		/// <summary>
		/// Returns normally when the action is allowed and throws GARRERIAException otherwise. The
		/// order of the shortcuts matters: web mode and SADMIN pass even a null function, because
		/// they are tested before the null check.
		/// </summary>
		public void CheckSecurityNew(GARRERIA.Base.Security.MIRORIAFunction miroriaFunction, string actionId)
		{
			if(this.garreriaMain.IsWeb == true)
			{
				return;
			}
			// The SADMIN user passes every check without any table lookup.
			if(UserInfo.SADMIN.Equals(this.garreriaMain.UserInfo.UserID))
			{
				return;
			}
			if(miroriaFunction == null)
			{
				throw(new GARRERIAException("Yêu cầu chức năng không tồn tại !" ));
			}
			// A function marked with the MIRORIA_NOT_PERMISSION name bypasses group rights and is
			// always allowed here.
			if(GARRERIA.Base.Security.MIRORIAFunctionCollection.MIRORIA_NOT_PERMISSION.Name.Equals(miroriaFunction.Name))
			{
				return;
			}
			// Admins skip the table entirely. When IsGroupAdminNotEdit is set they are limited to
			// the view action, and any other action throws the coded error below.
			if(GARRERIA.Base.Utilities.Functions.IsAdmin(this.garreriaMain))
			{
				if(this.garreriaMain.IsGroupAdminNotEdit == true)
				{
					if(DataAction.ViewAction.Equals(actionId) == false)
					{
                        string strEx = "Lỗi xảy ra trong quá trình kiểm tra chức năng !";

						// Only elements 0 to 9 are filled, and String.Concat treats the remaining
						// null elements as empty. For example, name F1, action A, type T, module M
						// and comments C give "ERROR_CODE:F1#A#T#M#C".
						string[] vars = new String[14];
                        vars[0] = "ERROR_CODE:";
                        vars[1] = miroriaFunction.Name;
                        vars[2] = "#";
                        vars[3] = actionId;
                        vars[4] = "#";
                        vars[5] = miroriaFunction.FuncType;
                        vars[6] = "#";
                        vars[7] = miroriaFunction.ModuleId;
                        vars[8] = "#";
                        vars[9] = miroriaFunction.Comments;
                        throw(new GARRERIAException(strEx, String.Concat(vars)));
					}
				}
				return;
			}
			bool bResult		=	false;
			bool bIsMatch		=	false;
			String strKey = String.Empty;
			object[] oVNRights;
			// The user's groups come as a comma-separated list, and empty pieces are skipped. For
			// example, "G1,,G2," checks only G1 and G2.
			string [] strUserGroupID = this.garreriaMain.UserInfo.ListUserGroupID.Split(',');
			for (int i = 0; i < strUserGroupID.Length; i++)
			{
				if (strUserGroupID[i] == string.Empty)
					continue;
				// For example, function F1 and group G2 look up "F1__G2", the key form that
				// LoadPermission builds under the new rules.
				strKey = miroriaFunction.Name + "__" + strUserGroupID[i];
				oVNRights = (object[])hTablePermission[strKey];
				if (oVNRights != null)
				{
					// A group counts as a match once it has any entry for the function, even if
					// the requested flag is false. This separates "not set up" from "denied".
					bIsMatch = true;
					// The action must equal one of the five actions, and the function must declare
					// that action. Otherwise no flag is read for this group. The first group that
					// grants the action ends the method. For example, G1 denies view and G2 allows
					// it, so the method returns at G2.
					if (DataAction.ViewAction.Equals(actionId) && miroriaFunction.IsView)
					{
						bResult = Convert.ToBoolean(oVNRights[0]);
						if (bResult) return;
					}
					else if (DataAction.AddAction.Equals(actionId) && miroriaFunction.IsAddNew)
					{
						bResult = Convert.ToBoolean(oVNRights[1]);
						if (bResult) return;
					}
					else if (DataAction.EditAction.Equals(actionId) && miroriaFunction.IsEdit)
					{
						bResult = Convert.ToBoolean(oVNRights[2]);
						if (bResult) return;
					}
					else if (DataAction.DeleteAction.Equals(actionId) && miroriaFunction.IsDelete)
					{
						bResult = Convert.ToBoolean(oVNRights[3]);
						if (bResult) return;
					}
					else if (DataAction.ExecuteAction.Equals(actionId) && miroriaFunction.IsExecutte)
					{
						bResult = Convert.ToBoolean(oVNRights[4]);
						if (bResult) return;
					}
				}
			}

			// No group had any entry for this function, so the error says permissions were never
			// configured rather than giving the coded denial.
			if (!bIsMatch)
				throw(new GARRERIAException("Chức năng chưa được thiết lập phân quyền !"));

			// Every grant returns inside the loop, so at this point bResult is false. Any user
			// whose groups have entries but grant nothing gets the coded error.
			if (!bResult)
			{
                string strEx = "Lỗi xảy ra trong quá trình kiểm tra chức năng !";
                string[] vars = new String[14];
                vars[0] = "ERROR_CODE:";
                vars[1] = miroriaFunction.Name;
                vars[2] = "#";
                vars[3] = actionId;
                vars[4] = "#";
                vars[5] = miroriaFunction.FuncType;
                vars[6] = "#";
                vars[7] = miroriaFunction.ModuleId;
                vars[8] = "#";
                vars[9] = miroriaFunction.Comments;
				throw(new GARRERIAException(strEx, String.Concat(vars)));
			}
		}
		
		/// <summary>
		/// Same decision rules as CheckSecurityNew, but it returns false instead of throwing. One
		/// difference: MIRORIA_NOT_PERMISSION gives false here, while CheckSecurityNew returns
		/// normally for it.
		/// </summary>
		public bool CheckSecurityNewReturn(GARRERIA.Base.Security.MIRORIAFunction miroriaFunction, string actionId)
		{
			// The shortcuts match CheckSecurityNew, with true in place of a normal return and
			// false in place of each exception.
			if(this.garreriaMain.IsWeb == true)
			{
				return true; 
			}
			if(UserInfo.SADMIN.Equals(this.garreriaMain.UserInfo.UserID))
			{
				return true; 
			}
			if(miroriaFunction == null)
			{
				return false;
			}
			if(GARRERIA.Base.Security.MIRORIAFunctionCollection.MIRORIA_NOT_PERMISSION.Name.Equals(miroriaFunction.Name))
			{
				return false;
			}
			if(GARRERIA.Base.Utilities.Functions.IsAdmin(this.garreriaMain))
			{
				if(this.garreriaMain.IsGroupAdminNotEdit == true)
				{
					if(DataAction.ViewAction.Equals(actionId) == false)
					{
						return false;
					}
				}
				return true;
			}
			bool bResult		=	false;
			bool bIsMatch		=	false;
			string strKey		=	"";
			object[] oVNRights;
			string [] strUserGroupID = this.garreriaMain.UserInfo.ListUserGroupID.Split(',');
			for (int i = 0; i < strUserGroupID.Length; i++)
			{
				if (strUserGroupID[i] == string.Empty)
					continue;
				strKey = miroriaFunction.Name + "__" + strUserGroupID[i];
				oVNRights = (object[])hTablePermission[strKey];
				if (oVNRights != null)
				{
					bIsMatch = true;
					if (DataAction.ViewAction.Equals(actionId) && miroriaFunction.IsView)
					{
						bResult = Convert.ToBoolean(oVNRights[0]);
						if (bResult) return true;
					}
					else if (DataAction.AddAction.Equals(actionId) && miroriaFunction.IsAddNew)
					{
						bResult = Convert.ToBoolean(oVNRights[1]);
						if (bResult) return true;
					}
					else if (DataAction.EditAction.Equals(actionId) && miroriaFunction.IsEdit)
					{
						bResult = Convert.ToBoolean(oVNRights[2]);
						if (bResult) return true;
					}
					else if (DataAction.DeleteAction.Equals(actionId) && miroriaFunction.IsDelete)
					{
						bResult = Convert.ToBoolean(oVNRights[3]);
						if (bResult) return true;
					}
					else if (DataAction.ExecuteAction.Equals(actionId) && miroriaFunction.IsExecutte)
					{
						bResult = Convert.ToBoolean(oVNRights[4]);
						if (bResult) return true;
					}
				}
			}

			// A function with no entry for any group and a function that is denied both give
			// false, so callers cannot tell the two apart.
			if (!bIsMatch)
				return false;

			return bResult;
		}

		/// <summary>
		/// IsCheckSecurityNew selects the rule set. The new rules use per-group keys and
		/// MIRORIAFunction. The old rules use keys by function name alone and GARRERIAFunction, and
		/// also cover the approve action.
		/// </summary>
		public void CheckSecurity(GARRERIA.Base.Security.GARRERIAFunction garreriaFunction, GARRERIA.Base.Security.MIRORIAFunction miroriaFunction, 
			string actionId, string actionIdNew = "")
		{
			// Under the new rules only miroriaFunction is checked, and garreriaFunction is
			// ignored.
			if(this.garreriaMain.IsCheckSecurityNew == true)
			{
				if(this.garreriaMain.IsWeb == true)
				{
					return; 
				}
				if(UserInfo.SADMIN.Equals(this.garreriaMain.UserInfo.UserID))
				{
					return; 
				}
				if(miroriaFunction == null)
				{
					throw(new GARRERIAException("Yêu cầu chức năng không tồn tại !" ));
				}
				if(GARRERIA.Base.Security.MIRORIAFunctionCollection.MIRORIA_NOT_PERMISSION.Name.Equals(miroriaFunction.Name))
				{
					return;
				}
				// A non-empty actionIdNew replaces actionId only under the new rules. The old
				// branch below still checks the original actionId.
				if(!string.IsNullOrEmpty(actionIdNew))
				{
					actionId = actionIdNew;					
				}
				if(GARRERIA.Base.Utilities.Functions.IsAdmin(this.garreriaMain))
				{
					if(this.garreriaMain.IsGroupAdminNotEdit == true)
					{
						if(DataAction.ViewAction.Equals(actionId) == false)
						{
                            string strEx = "Lỗi xảy ra trong quá trình kiểm tra chức năng !";

							string[] vars = new String[14];
                            vars[0] = "ERROR_CODE:";
                            vars[1] = miroriaFunction.Name;
                            vars[2] = "#";
                            vars[3] = actionId;
                            vars[4] = "#";
                            vars[5] = miroriaFunction.FuncType;
                            vars[6] = "#";
                            vars[7] = miroriaFunction.ModuleId;
                            vars[8] = "#";
                            vars[9] = miroriaFunction.Comments;
							throw(new GARRERIAException(strEx, String.Concat(vars)));
						}
					}
					return;
				}
				// The group loop and key form are the same as in CheckSecurityNew.
				bool bResult		=	false;
				bool bIsMatch		=	false;
				string strKey		=	"";
				object[] oVNRights;
				string [] strUserGroupID = this.garreriaMain.UserInfo.ListUserGroupID.Split(',');
				for (int i = 0; i < strUserGroupID.Length; i++)
				{
					if (strUserGroupID[i] == string.Empty)
						continue;
					strKey = miroriaFunction.Name + "__" + strUserGroupID[i];
					oVNRights = (object[])hTablePermission[strKey];
					if (oVNRights != null)
					{
						bIsMatch = true;
						if (DataAction.ViewAction.Equals(actionId) && miroriaFunction.IsView)
						{
							bResult = Convert.ToBoolean(oVNRights[0]);
							if (bResult) return;
						}
						else if (DataAction.AddAction.Equals(actionId) && miroriaFunction.IsAddNew)
						{
							bResult = Convert.ToBoolean(oVNRights[1]);
							if (bResult) return;
						}
						else if (DataAction.EditAction.Equals(actionId) && miroriaFunction.IsEdit)
						{
							bResult = Convert.ToBoolean(oVNRights[2]);
							if (bResult) return;
						}
						else if (DataAction.DeleteAction.Equals(actionId) && miroriaFunction.IsDelete)
						{
							bResult = Convert.ToBoolean(oVNRights[3]);
							if (bResult) return;
						}
						else if (DataAction.ExecuteAction.Equals(actionId) && miroriaFunction.IsExecutte)
						{
							bResult = Convert.ToBoolean(oVNRights[4]);
							if (bResult) return;
						}
					}
				}

				// Unlike CheckSecurityNew, the unset-function error also carries the function name
				// in quotes as its second argument.
				if (!bIsMatch)
					throw(new GARRERIAException("Chức năng chưa được thiết lập phân quyền !", "'" + miroriaFunction.Name + "'"));

				if (!bResult)
				{
                    string strEx = "Lỗi xảy ra trong quá trình kiểm tra chức năng !";
                    string[] vars = new String[14];
                    vars[0] = "ERROR_CODE:";
                    vars[1] = miroriaFunction.Name;
                    vars[2] = "#";
                    vars[3] = actionId;
                    vars[4] = "#";
                    vars[5] = miroriaFunction.FuncType;
                    vars[6] = "#";
                    vars[7] = miroriaFunction.ModuleId;
                    vars[8] = "#";
                    vars[9] = miroriaFunction.Comments;
					throw(new GARRERIAException(strEx, String.Concat(vars)));
				}
				else return;
			}
			else
			{
				// Old rules: the key is the function name alone, there is no web-mode or
				// IsGroupAdminNotEdit check, and the approve action is supported through index 5.
				string strKey			=	null;
				object[] vRights		=	null;
				bool finallyResult		=	false;
				// A null function passes silently here, while the new rules throw for a null
				// miroriaFunction.
				if(garreriaFunction == null)
				{
					return;
				}
				strKey		=	garreriaFunction.Name;
				vRights		=	(object[])hTablePermission[strKey];
				// SADMIN and admins are checked after the lookup, so the lookup result does not
				// matter for them.
				if(UserInfo.SADMIN.Equals(this.garreriaMain.UserInfo.UserID))
				{ 
					return; 
				}
				if(Functions.IsAdmin(this.garreriaMain))
				{
					return;
				}
				if(vRights != null)
				{
					// These are separate ifs. Each one sets finallyResult only when actionId
					// matches and the function declares that action. An undeclared or unknown
					// action leaves finallyResult false, and the check then throws.
					if(DataAction.ViewAction.Equals(actionId) == true)
					{
						if(garreriaFunction.IsView)
						{
							finallyResult	=	Convert.ToBoolean(vRights[0]);
						}
					}
					if(DataAction.AddAction.Equals(actionId) == true)
					{
						if(garreriaFunction.IsAddNew)
						{
							finallyResult	=	Convert.ToBoolean(vRights[1]);
						}
					}
					if(DataAction.EditAction.Equals(actionId) == true)
					{
						if(garreriaFunction.IsEdit)
						{
							finallyResult	=	Convert.ToBoolean(vRights[2]);
						}
					}
					if(DataAction.DeleteAction.Equals(actionId) == true)
					{
						if(garreriaFunction.IsDelete)
						{
							finallyResult	=	Convert.ToBoolean(vRights[3]);
						}
					}
					if(DataAction.ExecuteAction.Equals(actionId) == true)
					{
						if(garreriaFunction.IsExecutte)
						{
							finallyResult	=	Convert.ToBoolean(vRights[4]);
						}
					}
					if(DataAction.ApproveAction.Equals(actionId) == true)
					{
						if(garreriaFunction.IsApprove)
						{
							finallyResult	=	Convert.ToBoolean(vRights[5]);
						}
					}
				}
				else if(this.garreriaMain.DbMain.WorkingMode == Microsoft.Practices.EnterpriseLibrary.Data.WorkingMode.Online8)
				{
					return; //Nếu LOCAL show tất cả thì =>> WEB cũng show tất
				}
				if(finallyResult == false)
				{
                    string strEx = "Lỗi xảy ra trong quá trình kiểm tra chức năng !";
					// This error carries the function name and action as an object array, not the
					// coded string used by the new rules.
					throw(new GARRERIAException(strEx, new object[]{garreriaFunction.Name, actionId}));
				}
			}
		}
		
		/// <summary>
		/// The old-rule form (callers name no MIRORIAFunction): checks the function as having no
		/// new-rule right (MIRORIA_NOT_PERMISSION). Rights are not kept per organization.
		/// </summary>
		public void CheckSecurity(GARRERIA.Base.Security.GARRERIAFunction garreriaFunction, string actionId, string organizationId = "")
		{
			// organizationId is not used. Under the new rules the MIRORIA_NOT_PERMISSION argument
			// makes this return without throwing for every user. Only the old branch actually
			// checks garreriaFunction.
			CheckSecurity(garreriaFunction, GARRERIA.Base.Security.MIRORIAFunctionCollection.MIRORIA_NOT_PERMISSION, actionId);
		}

		public bool CheckSecurityInvisible(GARRERIA.Base.Security.GARRERIAFunction garreriaFunction, string actionId, string organizationId = "")
		{
			// Under the new rules this returns true only in web mode or for SADMIN. Every other
			// user gets false, because the function passed is MIRORIA_NOT_PERMISSION.
			return CheckSecurityInvisible(garreriaFunction, GARRERIA.Base.Security.MIRORIAFunctionCollection.MIRORIA_NOT_PERMISSION, actionId);
		}

		/// <summary>
		/// Returns true or false instead of throwing, for example to decide whether a control is
		/// shown. Some results differ from CheckSecurity. With no entry in Online8 it returns
		/// true, as CheckSecurity allows it. A null GARRERIAFunction gives true.
		/// MIRORIA_NOT_PERMISSION gives false.
		/// </summary>
		public bool CheckSecurityInvisible(GARRERIA.Base.Security.GARRERIAFunction garreriaFunction, GARRERIA.Base.Security.MIRORIAFunction miroriaFunction, 
			string actionId, string actionIdNew = "")
		{
			// Under the new rules garreriaFunction is ignored, and the checks follow
			// CheckSecurityNewReturn apart from the admin rule below.
			if(this.garreriaMain.IsCheckSecurityNew == true)
			{
				if(this.garreriaMain.IsWeb == true)
				{
					return true; 
				}
				if(UserInfo.SADMIN.Equals(this.garreriaMain.UserInfo.UserID))
				{
					return true; 
				}
				if(miroriaFunction == null)
				{
					return false;
				}
				if(GARRERIA.Base.Security.MIRORIAFunctionCollection.MIRORIA_NOT_PERMISSION.Name.Equals(miroriaFunction.Name))
				{
					return false;
				}
				if(!string.IsNullOrEmpty(actionIdNew))
				{
					actionId = actionIdNew;					
				}
				if(GARRERIA.Base.Utilities.Functions.IsAdmin(this.garreriaMain))
				{
					if(this.garreriaMain.IsGroupAdminNotEdit == true)
					{
						if(DataAction.ViewAction.Equals(actionId) == false)
						{
							// Unlike the throwing forms, a view-only admin is still granted
							// non-view actions on functions whose group is SYS_CHUCNANGHETHONG.
							if(miroriaFunction.FunctionGroupId != GARRERIA.Base.Constant.SYS_CHUCNANGHETHONG)
							{
								return false;
							}
						}
					}
					return true;
				}
				// Same group loop as CheckSecurityNew. A grant from any group returns true at
				// once.
				bool bResult		=	false;
				bool bIsMatch		=	false;
				string strKey		=	"";
				object[] oVNRights;
				string [] strUserGroupID = this.garreriaMain.UserInfo.ListUserGroupID.Split(',');
				for (int i = 0; i < strUserGroupID.Length; i++)
				{
					if (strUserGroupID[i] == string.Empty)
						continue;
					strKey = miroriaFunction.Name + "__" + strUserGroupID[i];
					oVNRights = (object[])hTablePermission[strKey];
					if (oVNRights != null)
					{
						bIsMatch = true;
						if (DataAction.ViewAction.Equals(actionId) && miroriaFunction.IsView)
						{
							bResult = Convert.ToBoolean(oVNRights[0]);
							if (bResult) return true;
						}
						else if (DataAction.AddAction.Equals(actionId) && miroriaFunction.IsAddNew)
						{
							bResult = Convert.ToBoolean(oVNRights[1]);
							if (bResult) return true;
						}
						else if (DataAction.EditAction.Equals(actionId) && miroriaFunction.IsEdit)
						{
							bResult = Convert.ToBoolean(oVNRights[2]);
							if (bResult) return true;
						}
						else if (DataAction.DeleteAction.Equals(actionId) && miroriaFunction.IsDelete)
						{
							bResult = Convert.ToBoolean(oVNRights[3]);
							if (bResult) return true;
						}
						else if (DataAction.ExecuteAction.Equals(actionId) && miroriaFunction.IsExecutte)
						{
							bResult = Convert.ToBoolean(oVNRights[4]);
							if (bResult) return true;
						}
					}
				}

				// Both a missing entry and a denial end in false here.
				if (!bIsMatch)
					return false;

				return bResult;
			}
			else
			{
				// The old-rule branch mirrors CheckSecurity but returns a bool. SADMIN and admins
				// are again tested only after the lookup.
				string strKey		=	null;
				object[] oVNRights	=	null;
				bool bResult		=	false;
				if(garreriaFunction == null)
				{
					return true;
				}
				strKey		=	garreriaFunction.Name;
				oVNRights	=	(object[])hTablePermission[strKey];
				if(UserInfo.SADMIN.Equals(this.garreriaMain.UserInfo.UserID))
				{ 
					return true; 
				}
				if(Functions.IsAdmin(this.garreriaMain))
				{
					return true;
				}
				// As in CheckSecurity, the separate ifs leave bResult false for an undeclared or
				// unknown action.
				if(oVNRights != null)
				{
					if(DataAction.ViewAction.Equals(actionId) == true)
					{
						if(garreriaFunction.IsView)
						{
							bResult	=	Convert.ToBoolean(oVNRights[0]);
						}
					}
					if(DataAction.AddAction.Equals(actionId) == true)
					{
						if(garreriaFunction.IsAddNew)
						{
							bResult	=	Convert.ToBoolean(oVNRights[1]);
						}
					}
					if(DataAction.EditAction.Equals(actionId) == true)
					{
						if(garreriaFunction.IsEdit)
						{
							bResult	=	Convert.ToBoolean(oVNRights[2]);
						}
					}
					if(DataAction.DeleteAction.Equals(actionId) == true)
					{
						if(garreriaFunction.IsDelete)
						{
							bResult	=	Convert.ToBoolean(oVNRights[3]);
						}
					}
					if(DataAction.ExecuteAction.Equals(actionId) == true)
					{
						if(garreriaFunction.IsExecutte)
						{
							bResult	=	Convert.ToBoolean(oVNRights[4]);
						}
					}
					if(DataAction.ApproveAction.Equals(actionId) == true)
					{
						if(garreriaFunction.IsApprove)
						{
							bResult	=	Convert.ToBoolean(oVNRights[5]);
						}
					}
				}
				else if(this.garreriaMain.DbMain.WorkingMode == Microsoft.Practices.EnterpriseLibrary.Data.WorkingMode.Online8)
				{ 
					return true; //Nếu LOCAL show tất cả thì =>> WEB cũng show tất
				}
				// Outside Online8, a missing entry gives false, as does an entry whose flag is
				// false.
				return bResult;
			}
		}
		
		/// <summary>
		/// Rebuilds hTablePermission from the database. The key form and the number of flags depend
		/// on IsCheckSecurityNew and on whether the working mode is Offline. Several rows can map
		/// to one key, and their flags are merged by OR.
		/// </summary>
		private void LoadPermission()
		{
			// A fresh table replaces any earlier one, so rights from a previous load do not carry
			// over.
			hTablePermission	=	new Hashtable();
			if(this.garreriaMain.IsCheckSecurityNew == true)
			{
				// Outside Offline mode the rows stream through a reader. Offline loads a DataTable
				// of admin permissions by UserGroupID instead. Those entries are keyed by function
				// name and that UserGroupID and hold 6 flags.
				if(this.garreriaMain.DbMain.WorkingMode != Microsoft.Practices.EnterpriseLibrary.Data.WorkingMode.Offline)
				{
					// The query receives the user's full group list and module list, so rows for
					// several groups come back in one pass.
					string strSql	=	DataUtils.GetSqlString(Databases.DALCore, CoreSql.Core_UserPermisstion_User, 
						Functions.PopulateString(this.garreriaMain.UserInfo.ListUserGroupID), Functions.PopulateString(this.garreriaMain.UserInfo.ModuleList));
					using (IDataReader idreader = this.garreriaMain.DbMain.ExecuteReader(this.garreriaMain.DbMain.GetSqlStringCommand(strSql)))
					{
						while (idreader.Read())
						{
							// The group ID comes from each row, so every group gets its own entry,
							// which the check loops look up one group at a time.
							string strKey		=	idreader["FUNCTIONNAME"].ToString() 
														+ "__" + idreader["USERGROUPID"].ToString();
							// The existing entry is read first and then removed, because
							// Hashtable.Add throws on a duplicate key. The merged array is then
							// added under the same key.
							object[] oldFunc	=	(object[])hTablePermission[strKey];
							if(hTablePermission.Contains(strKey) == true)
							{
								hTablePermission.Remove(strKey);
							}
							if(oldFunc == null)
							{
								// Flags here are integer columns: zero gives false and any other
								// value gives true. There are only five flags, with no approve
								// flag.
								hTablePermission.Add(strKey, new object[]{(Convert.ToInt32(idreader["ISVIEW"]) == 0 ? false: true),
																			 (Convert.ToInt32(idreader["ISADDNEW"]) == 0 ? false: true),
																			 (Convert.ToInt32(idreader["ISEDIT"]) == 0 ? false: true),
																			 (Convert.ToInt32(idreader["ISDELETE"]) == 0 ? false: true),
																			 (Convert.ToInt32(idreader["ISEXECUTE"]) == 0 ? false: true)});
							}
							else
							{
								// Merge by OR: a flag ends false only when this row has 0 and the
								// earlier entry was false. For example, an earlier view true and a
								// row ISVIEW 0 keep view true.
								hTablePermission.Add (strKey, new object[]{(Convert.ToInt32(idreader["ISVIEW"]) == 0 && !Convert.ToBoolean(oldFunc[0]) ? false: true),
																	(Convert.ToInt32(idreader["ISADDNEW"]) == 0 && !Convert.ToBoolean(oldFunc[1])? false: true),
																	(Convert.ToInt32(idreader["ISEDIT"]) == 0 && !Convert.ToBoolean(oldFunc[2]) ? false: true),
																	(Convert.ToInt32(idreader["ISDELETE"]) == 0 && !Convert.ToBoolean(oldFunc[3]) ? false: true),
																	(Convert.ToInt32(idreader["ISEXECUTE"]) == 0 && !Convert.ToBoolean(oldFunc[4]) ? false: true)});
							}
						}
					}
				}
                else
                {
					// The Offline path builds every key from the single UserGroupID, so only that
					// group can match in the check loops.
					System.Data.DataTable dt	= this.garreriaMain.DbMain.LoadDataTable(
											this.garreriaMain.DbMain.GetSqlStringCommand(
											 DataUtils.GetSqlString(Databases.DALCore, CoreSql.Core_UserPermisstion_GetPermissionAdmin,
														Functions.PopulateString(this.garreriaMain.UserInfo.UserGroupID))), "TB");

					foreach (System.Data.DataRow drReader in dt.Rows)
					{
						string strKey		=	drReader["FUNCTIONNAME"].ToString()
													+ "__" + this.garreriaMain.UserInfo.UserGroupID.ToString();
						object[] oldFunc	=	(object[])hTablePermission[strKey];
						if(hTablePermission.Contains(strKey) == true)
						{
							hTablePermission.Remove(strKey);
						}
						if(oldFunc == null)
						{
							// These columns are converted with Convert.ToBoolean rather than
							// compared with zero, and six flags are stored, including ISAUTHORISE.
							hTablePermission.Add(strKey, new object[]{Convert.ToBoolean(drReader["ISVIEW"]),
																		 Convert.ToBoolean(drReader["ISADDNEW"]),
																		 Convert.ToBoolean(drReader["ISEDIT"]),
																		 Convert.ToBoolean(drReader["ISDELETE"]),
																		 Convert.ToBoolean(drReader["ISEXECUTE"]),
																		 Convert.ToBoolean(drReader["ISAUTHORISE"])});
						}
						else
						{
							// Same OR merge as above, applied to all six flags.
							hTablePermission.Add (strKey, new object[]{(Convert.ToBoolean(drReader["ISVIEW"]) || Convert.ToBoolean(oldFunc[0]) ? true: false),
																		  (Convert.ToBoolean(drReader["ISADDNEW"]) || Convert.ToBoolean(oldFunc[1])? true: false),
																		  (Convert.ToBoolean(drReader["ISEDIT"]) || Convert.ToBoolean(oldFunc[2]) ? true: false),
																		  (Convert.ToBoolean(drReader["ISDELETE"]) || Convert.ToBoolean(oldFunc[3]) ? true: false),
																		  (Convert.ToBoolean(drReader["ISEXECUTE"]) || Convert.ToBoolean(oldFunc[4]) ? true: false),
																		  (Convert.ToBoolean(drReader["ISAUTHORISE"]) || Convert.ToBoolean(oldFunc[5]) ? true: false)});
						}
					}
				}
			}
			else
			{
				// Old rules: the same admin-permission query for UserGroupID is used in both
				// modes. Keys are the function name alone, so rows that repeat a function name
				// merge into one entry.
				if(this.garreriaMain.DbMain.WorkingMode != Microsoft.Practices.EnterpriseLibrary.Data.WorkingMode.Offline)
				{
					string strSql	=	DataUtils.GetSqlString(Databases.DALCore, CoreSql.Core_UserPermisstion_GetPermissionAdmin,
						Functions.PopulateString(this.garreriaMain.UserInfo.UserGroupID));
					// The reader is disposed when the using block ends, even if a conversion
					// throws partway through.
					using (IDataReader idreader = this.garreriaMain.DbMain.ExecuteReader(this.garreriaMain.DbMain.GetSqlStringCommand(strSql)))
					{
						while (idreader.Read())
						{
							string strKey		=	idreader["FUNCTIONNAME"].ToString();
							object[] oldFunc	=	(object[])hTablePermission[strKey];
							if(hTablePermission.Contains(strKey) == true)
							{
								hTablePermission.Remove(strKey);
							}
							if(oldFunc == null)
							{
								hTablePermission.Add(strKey, new object[]{Convert.ToBoolean(idreader["ISVIEW"]),
																			 Convert.ToBoolean(idreader["ISADDNEW"]),
																			 Convert.ToBoolean(idreader["ISEDIT"]),
																			 Convert.ToBoolean(idreader["ISDELETE"]),
																			 Convert.ToBoolean(idreader["ISEXECUTE"]),
																			 Convert.ToBoolean(idreader["ISAUTHORISE"])});
							}
							else
							{
								// OR merge of all six flags. For example, an earlier delete false
								// and a row ISDELETE true give delete true.
								hTablePermission.Add (strKey, new object[]{(Convert.ToBoolean(idreader["ISVIEW"]) || Convert.ToBoolean(oldFunc[0]) ? true: false),
																	(Convert.ToBoolean(idreader["ISADDNEW"]) || Convert.ToBoolean(oldFunc[1])? true: false),
																	(Convert.ToBoolean(idreader["ISEDIT"]) || Convert.ToBoolean(oldFunc[2]) ? true: false),
																	(Convert.ToBoolean(idreader["ISDELETE"]) || Convert.ToBoolean(oldFunc[3]) ? true: false),
																	(Convert.ToBoolean(idreader["ISEXECUTE"]) || Convert.ToBoolean(oldFunc[4]) ? true: false),
																	(Convert.ToBoolean(idreader["ISAUTHORISE"]) || Convert.ToBoolean(oldFunc[5]) ? true: false)});
							}
						}
					}
				}
				else
				{
					// Offline fills a DataTable named "TB" instead of streaming rows, but it
					// produces the same keys and flags as the online branch.
					System.Data.DataTable dt	= this.garreriaMain.DbMain.LoadDataTable(
						this.garreriaMain.DbMain.GetSqlStringCommand(
						DataUtils.GetSqlString(Databases.DALCore, CoreSql.Core_UserPermisstion_GetPermissionAdmin,
						Functions.PopulateString(this.garreriaMain.UserInfo.UserGroupID))), "TB");

					foreach (System.Data.DataRow drReader in dt.Rows)
					{
						string strKey		=	drReader["FUNCTIONNAME"].ToString();
						object[] oldFunc	=	(object[])hTablePermission[strKey];
						if(hTablePermission.Contains(strKey) == true)
						{
							hTablePermission.Remove(strKey);
						}
						if(oldFunc == null)
						{
							hTablePermission.Add(strKey, new object[]{Convert.ToBoolean(drReader["ISVIEW"]),
																		 Convert.ToBoolean(drReader["ISADDNEW"]),
																		 Convert.ToBoolean(drReader["ISEDIT"]),
																		 Convert.ToBoolean(drReader["ISDELETE"]),
																		 Convert.ToBoolean(drReader["ISEXECUTE"]),
																		 Convert.ToBoolean(drReader["ISAUTHORISE"])});
						}
						else
						{
							hTablePermission.Add (strKey, new object[]{(Convert.ToBoolean(drReader["ISVIEW"]) || Convert.ToBoolean(oldFunc[0]) ? true: false),
																		  (Convert.ToBoolean(drReader["ISADDNEW"]) || Convert.ToBoolean(oldFunc[1])? true: false),
																		  (Convert.ToBoolean(drReader["ISEDIT"]) || Convert.ToBoolean(oldFunc[2]) ? true: false),
																		  (Convert.ToBoolean(drReader["ISDELETE"]) || Convert.ToBoolean(oldFunc[3]) ? true: false),
																		  (Convert.ToBoolean(drReader["ISEXECUTE"]) || Convert.ToBoolean(oldFunc[4]) ? true: false),
																		  (Convert.ToBoolean(drReader["ISAUTHORISE"]) || Convert.ToBoolean(oldFunc[5]) ? true: false)});
						}
					}
				}
			}
		}

		/// <summary>
		/// Gives an empty table so the check methods can still run their lookups, which all miss.
		/// </summary>
		private void ClearPermission()
		{
			hTablePermission	=	new Hashtable();
		}

		#endregion Methods

	}
}
