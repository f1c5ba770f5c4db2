/*
 * Binds the register-group table to the business layer. Construction can load through LoadData,
 * skip it with isempty, or hand a DataSet to the base, and LoadFields finishes every path. Four
 * string columns are registered, one of them a prefix column. SetRole is overridden with an empty
 * body, and CheckBusinessRules only defers to the base.
 */
using System;
using System.Collections.Generic;
using GARRERIA.Base.Systems;
using System.Data;
using GARRERIA.Base.Security;

namespace GARRERIA.HRMBusiness.HR
{
    public class Dm_Group_Register : GARRERIA.Base.Classes.ObjectBase
    {
        #region CTOR
        public Dm_Group_Register(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
            : base(ftsmain, GlobalsBusiness.TB_DM_GROUP_REGISTER)
        {
            this.LoadData();
            this.LoadFields();
        }

        public Dm_Group_Register(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, GlobalsBusiness.TB_DM_GROUP_REGISTER)
        {
            // When isempty is true, LoadData is skipped but the field list is still built.
            if (!isempty)
                this.LoadData();
            this.LoadFields();
        }

        /// <summary>
        /// Rows come from the supplied DataSet through the base, not from LoadData. Only the field
        /// list is built here.
        /// </summary>
        public Dm_Group_Register(GARRERIA.Base.Systems.GARRERIAMain ftsmain, System.Data.DataSet ds)
            : base(ftsmain, ds, GlobalsBusiness.TB_DM_GROUP_REGISTER)
        {
            this.LoadFields();
        }

        /// <summary>
        /// tablename is passed to the base together with the fixed table constant.
        /// </summary>
        public Dm_Group_Register(GARRERIA.Base.Systems.GARRERIAMain ftsmain, System.Data.DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, GlobalsBusiness.TB_DM_GROUP_REGISTER)
        {
            this.LoadFields();
        }
        #endregion CTOR

        #region ABSTRACT FUNCTION IMPLEMENTATION
        /// <summary>
        /// FieldCollection is replaced rather than appended to, so repeated calls always leave
        /// exactly four entries.
        /// </summary>
        public override void LoadFields()
        {
            //Khoi tao cac Field Value
            this.FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>();

            //Load field name
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(
                 this.TableName,
                 GlobalsBusiness.FIELD_GROUPREGISTER,
                 DbType.String,
                 false));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(
                 this.TableName,
                 GlobalsBusiness.FIELD_DESCRIPTION,
                 DbType.String,
                 false));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(
                 this.TableName,
                 GlobalsBusiness.FIELD_DESCRIPTION_2,
                 DbType.String,
                 false));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(
                 this.TableName,
                 GlobalsBusiness.FIELD_PREFIX,
                 DbType.String,
                 false));
        }

        /// <summary>
        /// Assigns no security function, so this class sets no role value.
        /// </summary>
        public override void SetRole()
        {
        }

        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
        }
        #endregion ABSTRACT FUNCTION IMPLEMENTATION
    }
}
