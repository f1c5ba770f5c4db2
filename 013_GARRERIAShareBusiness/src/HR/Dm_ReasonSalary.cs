/*
 * Wraps the DM_REASONSALARY table in ObjectBase with GUID, CODE, NAME, insert user and insert time
 * columns. A constructor loads data itself only when it is given no DataSet and isempty is not
 * true, and every constructor then builds the field list. SetRole picks which permission field to
 * set based on the security model GARRERIAMain reports.
 */
using System;
using System.Collections.Generic;
using System.Data;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using GARRERIA.Tools;

namespace GARRERIA.ShareBusiness.HR
{
    public class Dm_ReasonSalary : ObjectBase
    {
        #region Constructors
        /// <summary>
        /// Loads data before building the field list.
        /// </summary>
        public Dm_ReasonSalary(GARRERIAMain ftsmain)
            : base(ftsmain, HR_TABLE.DM_REASONSALARY)
        {
            this.LoadData();
            this.LoadFields();
        }

        public Dm_ReasonSalary(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, HR_TABLE.DM_REASONSALARY)
        {
            // When isempty is true, no data is loaded here and the caller supplies it.
            if (!isempty)
                this.LoadData();

            this.LoadFields();
        }

        /// <summary>
        /// Uses the caller's DataSet, so only the field list is built.
        /// </summary>
        public Dm_ReasonSalary(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, HR_TABLE.DM_REASONSALARY)
        {
            this.LoadFields();

        }

        /// <summary>
        /// Like the constructor above, but an explicit table name is also passed to the base.
        /// </summary>
        public Dm_ReasonSalary(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, HR_TABLE.DM_REASONSALARY)
        {
            this.LoadFields();

        }
        #endregion
        #region Override functions

        /// <summary>
        /// Replaces FieldCollection with five columns: TIMEINSERT as DateTime and the others as
        /// String.
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, HR_TABLE.DM_REASONSALARY.GUID, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, HR_TABLE.DM_REASONSALARY.CODE, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, HR_TABLE.DM_REASONSALARY.NAME, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, HR_TABLE.DM_REASONSALARY.USERINSERT, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, HR_TABLE.DM_REASONSALARY.TIMEINSERT, DbType.DateTime, false));

            
        }

        public override void SetRole()
        {
            // The new security model sets mMIRORIAFunction. Otherwise the older GARRERIAFunction is
            // used instead, so one of the two is always assigned.
            if (this.GARRERIAMain.IsCheckSecurityNew)
                this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_DM_REASONSALARY;
            else
                this.GARRERIAFunction = GARRERIAFunctionCollection.DM_REASONSALARY;

        }
        #endregion
    }
}
