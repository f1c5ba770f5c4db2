/*
 * Maps the DM_ORG_HTL_MAP table onto the shared ObjectBase record model. The constructors decide
 * whether rows are loaded, and LoadFields registers the column list with the FieldManager.
 * LoadData adds a primary key on HOTEL after the base load, and LoadOtherDm pulls the DM_CHUC_VU
 * table into the same DataSet. SetRole fixes the permission used for this table. Because the key
 * is set only inside LoadData, a constructor that skips LoadData leaves the key unset by this
 * class.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Tools;
using System.Data;

namespace GARRERIA.ShareBusiness.HR
{
    public class Dm_Org_Htl_Map : ObjectBase
    {
        /// <summary>
        /// Loads rows before registering fields, so the HOTEL primary key is already set when
        /// FieldCollection is built.
        /// </summary>
        public Dm_Org_Htl_Map(GARRERIAMain ftsmain) : base(ftsmain, "DM_ORG_HTL_MAP")
        {
            this.LoadData();
            this.LoadFields();
        }
        /// <summary>
        /// Works on a DataSet supplied by the caller and does not call LoadData here, so this class
        /// sets no HOTEL key on this path and only builds the field list.
        /// </summary>
        public Dm_Org_Htl_Map(GARRERIAMain ftsmain, DataSet dataset) : base(ftsmain, dataset, "DM_ORG_HTL_MAP", true)
        {
            this.LoadFields();
        }
        /// <summary>
        /// With isempty true no rows are read and this class sets no primary key, but the field
        /// list is still registered so the object can describe its columns.
        /// </summary>
        public Dm_Org_Htl_Map(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "DM_ORG_HTL_MAP")
        {
            if (!isempty)
            {
                this.LoadData();
            }
            this.LoadFields();
        }

        public override void LoadFields()
        {
            // A fresh list replaces any earlier one, so calling LoadFields again rebuilds the
            // columns instead of appending duplicates.
            this.FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "HOTEL", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "OFFICER", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LOAI_HD", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NGAY_BD_HD", DbType.DateTime, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NGAY_KT_HD", DbType.DateTime, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DELETED", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CREATED_BY", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CREATED_DATE", DbType.DateTime, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UPDATED_BY", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UPDATED_DATE", DbType.DateTime, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DELETED_BY", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DELETED_DATE", DbType.DateTime, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NOTES", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "BOOK_NO", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SERI_NO", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EMPLOYEE_TYPE", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PROJECT_ID", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SOCIAL_IN", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "INDUSTRUAL_IN", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PVTE_IN", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "HEALTH_IN", DbType.Int32, false));
            // LENGTH_SERVICE is registered as Int64, the only 64-bit integer column here, while
            // the other numeric columns use Int32.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LENGTH_SERVICE", DbType.Int64, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "WORK_TITLE", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "POSITION_ID", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STT", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "JOB_DES", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FILE_ID", DbType.Int32, false));
        }

        public override void SetRole()
        {
            // Unlike the other tables, this wraps the permission in a new MIRORIAFunction rather
            // than assigning the collection member directly.
            this.mMIRORIAFunction = new MIRORIAFunction(GARRERIA.Base.Security.MIRORIAFunctionCollection.CRUD_DM_ORG_HTL);
        }

        public override void LoadData()
        {
            base.LoadData();
            // With HOTEL as the sole key, each hotel value may appear in one row only. DataTable
            // rejects a later row with the same HOTEL by throwing a ConstraintException, and
            // setting the key on rows that already repeat a HOTEL value throws. Rows.Find can then
            // look up a row by its HOTEL value alone.
            this.DataTable.PrimaryKey = new DataColumn[1]
            {
                this.DataTable.Columns["HOTEL"]
            };
        }

        public override void LoadOtherDm()
        {
            // The check by table name stops repeated calls from loading DM_CHUC_VU into the shared
            // DataSet a second time, and a table already there is left unchanged.
            if (base.DataSet.Tables.IndexOf("DM_CHUC_VU") < 0)
            {
                DataTable dmCV = GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "DM_CHUC_VU", "DM_CHUC_VU", "CHUC_VU");
            }
        }
    }
}
