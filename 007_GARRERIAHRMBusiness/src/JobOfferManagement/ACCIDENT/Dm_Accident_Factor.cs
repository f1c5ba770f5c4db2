/*
 * Represents the ACCIDENT_Factor lookup table as an object over the shared DataSet, declaring its
 * string columns, including an Evaluate column that the cause and level tables lack.
 */
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;

namespace GARRERIA.HRMBusiness.JobOfferManagement.ACCIDENT
{
    public class Dm_Accident_Factor : Base.Classes.ObjectBase
    {

         public   Dm_Accident_Factor(GARRERIAMain ftsmain) : base(ftsmain, "ACCIDENT_Factor")
        {
            LoadData();
            LoadFields();
        }
        /// <summary>
        /// With isempty set to true, the inherited LoadData is skipped, so the instance has the
        /// field layout but no rows. The one-argument constructor always loads.
        /// </summary>
        public Dm_Accident_Factor(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "ACCIDENT_Factor") 
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        public override void LoadFields()
        {
            // The list is rebuilt on each call, replacing any earlier FieldCollection rather than
            // adding to it.
            FieldCollection = new List<FieldInfo>
            {
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ID", DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Name", DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NameEN", DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Note", DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Evaluate", DbType.String, false)
            };
        }

    }
}
