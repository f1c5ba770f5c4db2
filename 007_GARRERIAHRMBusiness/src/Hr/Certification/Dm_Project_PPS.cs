/*
 * Describes the FST_PROJECT_PPS table for the shared ObjectBase data layer. Each constructor
 * passes the table name to the base class, then calls LoadData and LoadFields in an order that
 * depends on the overload. LoadFields lists five columns with their database types.
 */
using System;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMBusiness.HR.Certification
{
    public class Dm_Project_PPS : ObjectBase
    {
        #region Contructors

        public Dm_Project_PPS(GARRERIAMain ftsmain)
            : base(ftsmain, "FST_PROJECT_PPS")
        {
            // In this overload the field list is built before any data loads.
            LoadFields();
            LoadData();
        }

        public Dm_Project_PPS(GARRERIAMain ftsmain, bool isEmpty)
            : base(ftsmain, "FST_PROJECT_PPS")
        {
            // With isEmpty false, data loads before the field list is built; with true, only the
            // field list is built.
            if (!isEmpty) LoadData();
            LoadFields();
        }

        public Dm_Project_PPS(GARRERIAMain ftsmain, bool isempty, bool nodanhmuc)
            : base(ftsmain, "FST_PROJECT_PPS", nodanhmuc)
        {
            if (!isempty) LoadData();
            LoadFields();
        }

        #endregion
        #region Public Methods

        public override void LoadFields()
        {
            // A new list replaces any earlier one, so calling this again never adds duplicate
            // entries.
            FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PPS_ID", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "INVESTMENT_ENCUMBRANCE", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NOTE", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PPS_CODE", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PLAN_DATE", DbType.DateTime, true));
        }

        #endregion
    }
}
