/*
 * Describes the document-group table to the business layer. Each constructor binds ObjectBase to
 * TB_DM_GROUP_DOCUMENT and may call the inherited LoadData. LoadFields then registers five string
 * columns with the field manager. When LoadData runs, it always runs before LoadFields, and
 * LoadFields runs in both constructors.
 */
using System;
using System.Collections.Generic;
using GARRERIA.Base.Systems;
using System.Data;

namespace GARRERIA.HRMBusiness.HR
{
    /// <summary>
    /// Dinh nghia cac phuong thuc cho loai tai lieu quan ly cua nhan vien Dm_Group_Document
    /// </summary>
    public class Dm_Group_Document : GARRERIA.Base.Classes.ObjectBase
    {
        public Dm_Group_Document(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
            : base(ftsmain, GlobalsBusiness.TB_DM_GROUP_DOCUMENT)
        {
            // The one-argument constructor always loads data. Use the overload with isempty set to
            // true to skip the load.
            this.LoadData();
            this.LoadFields();
        }

        public Dm_Group_Document(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, GlobalsBusiness.TB_DM_GROUP_DOCUMENT)
        {

            // When isempty is true, only LoadData is skipped. The field list is still built, so an
            // empty object still knows its columns.
            if (!isempty)
                this.LoadData();
            this.LoadFields();
        }

        /// <summary>
        /// Each call replaces FieldCollection with a new list, so a second call rebuilds the five
        /// entries rather than adding duplicates. Every entry is typed DbType.String and passes
        /// false as its last argument.
        /// </summary>
        public override void LoadFields()
        {
            //Khoi tao cac Field Value
            this.FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>();

            //Load field name
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo( //  DOCUMENT
                 this.TableName,
                 GlobalsBusiness.FIELD_DOCUMENT,
                 DbType.String,
                 false));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(
                 this.TableName,
                 GlobalsBusiness.FIELD_DOCUMENT_DETAIL,
                 DbType.String,
                 false));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(
                 this.TableName,
                 GlobalsBusiness.DESCRIPTION,
                 DbType.String,
                 false));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(
                 this.TableName,
                 GlobalsBusiness.DESCRIPTION_2,
                 DbType.String,
                 false));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(
                 this.TableName,
                 GlobalsBusiness.FIELD_PREFIX,
                 DbType.String,
                 false));
        }
    }
}
