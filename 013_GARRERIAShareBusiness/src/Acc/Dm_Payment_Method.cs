/*
 * Describes the DM_PAYMENT_METHOD table, where each method carries a PAYMENT_ACCOUNT_ID, and pulls
 * an account lookup into the DataSet. Besides the instance members driven by ObjectBase, the
 * static GetName queries the database directly for one method's display name and needs no
 * instance.
 */
namespace GARRERIA.ShareBusiness.Acc
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using GARRERIA.Base.Systems;
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Security;
    using System.Data.Common;

        
        public class Dm_Payment_Method:ObjectBase
	    {
		    public Dm_Payment_Method(GARRERIAMain ftsmain):base(ftsmain,"DM_PAYMENT_METHOD")
		    {
			    LoadData();
			    LoadFields();
		    }
		    public Dm_Payment_Method(GARRERIAMain ftsmain, bool isempty):base(ftsmain,"DM_PAYMENT_METHOD")
		    { 
			    if(!isempty) LoadData();
			    LoadFields();
		    }

		    public Dm_Payment_Method(GARRERIAMain ftsmain, DataSet ds):base(ftsmain,ds,"DM_PAYMENT_METHOD")
		    {
			    LoadFields();
		    }

		    public override void LoadFields()
		    {

                FieldCollection = new System.Collections.Generic.List<FieldInfo>();

			    FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PAYMENT_METHOD_ID", DbType.String, true));
			    FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PAYMENT_METHOD_NAME", DbType.String, false));
			 
                FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACTIVE", DbType.Boolean, false));
			    FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "USER_ID", DbType.String, false));

                FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PAYMENT_ACCOUNT_ID", DbType.String, false));
			}

		    public override void SetRole()
		    {
			    GARRERIAFunction = GARRERIAFunctionCollection.DM_PAYMENT_METHOD;
		    }

            /// <summary>
            /// Adds no rules of its own, so validation is exactly what the base implementation
            /// performs.
            /// </summary>
            public override void CheckBusinessRules()
            {
                base.CheckBusinessRules();
            }

            /// <summary>
            /// Returns the PAYMENT_METHOD_NAME of the row whose PAYMENT_METHOD_ID equals Id. It
            /// returns an empty string when no row matches or when anything in the query throws, so
            /// an Id that is absent from the table yields "".
            /// </summary>
            public static string GetName(string Id, GARRERIAMain ftsmain)
            {
                string name = string.Empty;
                try
                {
                    // The ID is bound as a named parameter built by BuildParameterName rather than
                    // concatenated into the SQL text.
                    string sql = "SELECT * FROM DM_PAYMENT_METHOD WHERE PAYMENT_METHOD_ID = " + ftsmain.BuildParameterName("PAYMENT_METHOD_ID");
                    DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(sql);
                    ftsmain.DbMain.AddInParameter(cmd, "PAYMENT_METHOD_ID", DbType.String, Id);
                    DataTable dt = ftsmain.DbMain.LoadDataTable(cmd, "DM_PAYMENT_METHOD");
                    // If several rows share the ID, the first row returned is used.
                    if (dt.Rows.Count > 0)
                        name = dt.Rows[0]["PAYMENT_METHOD_NAME"].ToString();
                }
                catch
                {
                    // Any exception, including a database failure, reaches the caller only as an
                    // empty name.
                    name = string.Empty;
                }
                return name;
            }
            public override void LoadOtherDm()
            {
                // Loads only ACCOUNT_ID and ACCOUNT_NAME for rows with ACTIVE=1 and IS_PARENT=0,
                // and only when DM_ACCOUNT is absent. A DM_ACCOUNT table already placed in the
                // DataSet is kept as it is, even if it was loaded with another filter, such as the
                // "1=1" used by Dm_Payment_Account.
                if (!(DataSet.Tables.IndexOf("DM_ACCOUNT") >= 0)) 
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ACCOUNT", "ACCOUNT_ID,ACCOUNT_NAME", "ACTIVE=1 AND IS_PARENT=0");
            }

            public override void RefreshDm()
            {
                // Requests the filtered account lookup again with no presence check.
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ACCOUNT", "ACCOUNT_ID,ACCOUNT_NAME", "ACTIVE=1 AND IS_PARENT=0");
            }
        }
    
}
