/*
 * Maps the Tccs_Pr_Document table onto the shared ObjectBase machinery. Each constructor fills
 * FieldCollection through LoadFields, and the first two may first call LoadData depending on the
 * isempty flag. LoadFields lists every column with its database type, using the FieldManager of
 * the GARRERIAMain instance. LoadOtherDm adds the Dm_Document_Type lookup table to the same
 * DataSet, but only when it is not already present.
 */
using System;
using System.Data;
using System.Collections.Generic;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
namespace GARRERIA.HRMBusiness.OBDAVEL
{
    public class Tccs_Pr_Document : ObjectBase
    {
        public Tccs_Pr_Document(GARRERIAMain ftsmain)
            : base(ftsmain, "Tccs_Pr_Document")
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// Passing isempty as true skips LoadData, so only the field list is built; passing false
        /// behaves like the one-argument constructor.
        /// </summary>
        public Tccs_Pr_Document(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Tccs_Pr_Document")
        {
            if (!isempty)
            {

                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Works on the caller's DataSet; this constructor never calls LoadData.
        /// </summary>
        public Tccs_Pr_Document(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "Tccs_Pr_Document")
        {
            LoadFields();
        }


        #region Methods
        public override void LoadFields()
        {
            // A fresh list is created on each call, so calling LoadFields again replaces the
            // entries instead of duplicating them.
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_Document_ID", DbType.AnsiString, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Erp_ID", DbType.AnsiString, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ReferenceNo", DbType.AnsiString, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Description", DbType.AnsiString, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Document_Type_ID", DbType.AnsiString, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DatetimeSet", DbType.DateTime, false));
            // State is fixed-length ANSI text and User_ID is a 64-bit integer, unlike the
            // variable-length ANSI text columns above.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "State", DbType.AnsiStringFixedLength, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Organization_ID", DbType.AnsiString, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "User_ID", DbType.Int64, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DatetimeUpdated", DbType.DateTime, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Is_Own_Product", DbType.Boolean, false));
            // CreateBy uses DbType.String, which is Unicode, while the other text columns are
            // ANSI.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CreateBy", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CreateDate", DbType.DateTime, false));
        }


        public override void SetRole()
        {

        }

        public override void LoadOtherDm()
        {
            // IndexOf returns -1 when no table has this name, so the lookup is added at most once
            // even if LoadOtherDm runs repeatedly.
            if (this.DataSet.Tables.IndexOf("Dm_Document_Type") < 0)
            {
                this.DataSet.Tables.Add(Dm_Document_Type.getDmDocumentType(this.GARRERIAMain));
            }
        }
    }
        #endregion
}
