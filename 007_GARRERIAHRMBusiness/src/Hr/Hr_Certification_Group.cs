/*
 * Defines the field list for Hr_Certification_Group on ObjectBase, with the table name passed to
 * the base by every constructor. The three constructors differ only in whether rows are read first
 * and whether nodanhmuc reaches the base. Each one ends by calling LoadFields, and reading rows
 * uses LoadData, which this class does not declare.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.HR
{
    public class Hr_Certification_Group : ObjectBase
    {
        #region constructor

        /// <summary>
        /// Always reads the table before setting up the fields.
        /// </summary>
        public Hr_Certification_Group(GARRERIAMain ftsmain)
            : base(ftsmain, "Hr_Certification_Group")
        {
            this.LoadData();
            this.LoadFields();
        }

        /// <summary>
        /// isEmpty true leaves the data unloaded; the base receives only the table name.
        /// </summary>
        public Hr_Certification_Group(GARRERIAMain ftsmain, bool isEmpty)
            : base(ftsmain, "Hr_Certification_Group")
        {
            if (!isEmpty)
            {
                this.LoadData();
            }

            this.LoadFields();
        }

        /// <summary>
        /// Same as the two-argument form, but forwards nodanhmuc to the base constructor.
        /// </summary>
        public Hr_Certification_Group(GARRERIAMain ftsmain, bool isEmpty, bool nodanhmuc)
            : base(ftsmain, "Hr_Certification_Group", nodanhmuc)
        {
            if (!isEmpty)
            {
                this.LoadData();
            }
            this.LoadFields();
        }

        #endregion constructor

        #region Loadfield

        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();
            // Of the eight fields, only Certification_Group_Id passes true as the last argument,
            // through (false) && true || true; every other one passes (false) && true, which is
            // false.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Certification_Group_Id", DbType.String, (false) && true || true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Full_Name", DbType.String, (false) && true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Certification_Id", DbType.String, (false) && true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Reasons", DbType.String, (false) && true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "BRANCH", DbType.String, (false) && true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Create_U_Id", DbType.String, (false) && true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Create_Date", DbType.DateTime, (false) && true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Check_Code", DbType.String, (false) && true));
        }

        #endregion Loadfield
    }
}
