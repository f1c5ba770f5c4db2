/*
 * Describes employee ownership records to the base object: employee and company, an ownership id,
 * two dates and the creator columns. Only field setup and the type lookup are defined here. The
 * constructors use the inherited LoadData unless isempty is true, and always build the field list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
namespace GARRERIA.HRMBusiness.TR
{
    public class Dm_Tr_Ownership : ObjectBase
    {
        public Dm_Tr_Ownership(GARRERIAMain ftsmain) : base(ftsmain, "Dm_Tr_Ownership")
        {
            LoadData();
            LoadFields();
        }
        public Dm_Tr_Ownership(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "Dm_Tr_Ownership")
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        public override void LoadFields()
        {
            // The list is rebuilt on each call, and each entry pairs a column name with its
            // DbType. Only the two creator columns pass true.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(ftsmain.FieldManager.GetFieldInfo(TableName, "EmpID", DbType.String, false ));
            FieldCollection.Add(ftsmain.FieldManager.GetFieldInfo(TableName, "ComID", DbType.String, false ));
            FieldCollection.Add(ftsmain.FieldManager.GetFieldInfo(TableName, "OwnId", DbType.Int32, false ));
            FieldCollection.Add(ftsmain.FieldManager.GetFieldInfo(TableName, "RegisterDate", DbType.DateTime, false ));
            FieldCollection.Add(ftsmain.FieldManager.GetFieldInfo(TableName, "OriginalDate", DbType.DateTime, false ));
            FieldCollection.Add(ftsmain.FieldManager.GetFieldInfo(TableName, "CreatedBy", DbType.String, true ));
            FieldCollection.Add(ftsmain.FieldManager.GetFieldInfo(TableName, "CreatedDate", DbType.DateTime, true ));
        }

        public override void LoadOtherDm()
        {
            // DataSet.Tables.Add throws when a table with the same name already exists, so this
            // check lets repeated calls keep the existing Dm_Ows_Type table.
            if (DataSet.Tables.IndexOf("Dm_Ows_Type") < 0)
            {
                DataSet.Tables.Add(Dm_Ows_Type.getDm_Ows_Type(ftsmain));
            }
        }
    }
}
