/*
 * Describes one table with four columns for the ObjectBase data layer. The constructors pass a
 * fixed table name to the base, load data through the inherited LoadData unless the object is to
 * start empty, and then build the field list.
 */
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
    using System.Data;
    using GARRERIA.Tools;
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Systems;
    using GARRERIA.Global;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using System.Data.Common;
    public class Dm_Job_Request : ObjectBase
    {
        public int count;

        public Dm_Job_Request(GARRERIAMain ftsmain) : base(ftsmain, EncodedStrings.Get(3632753))
        {
            this.LoadData();
            this.LoadFields();
        }

        /// <summary>
        /// With isempty true the inherited LoadData is never called. LoadFields still runs either
        /// way.
        /// </summary>
        public Dm_Job_Request(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, EncodedStrings.Get(3632753))
        {
            if (!isempty)
            {
                this.LoadData();
            }
            this.LoadFields();
        }

        public override void LoadFields()
        {
            // A new list is made on every call, so calling LoadFields twice leaves one set of
            // entries, not two.
            base.FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, EncodedStrings.Get(3632734), (DbType)EncodedNumbers.Get(328280), EncodedNumbers.Get(328284) != 0));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, EncodedStrings.Get(2869447), (DbType)EncodedNumbers.Get(328288), EncodedNumbers.Get(328292) != 0));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, EncodedStrings.Get(11982), (DbType)EncodedNumbers.Get(328296), EncodedNumbers.Get(328300) != 0));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, EncodedStrings.Get(12435), (DbType)EncodedNumbers.Get(328304), EncodedNumbers.Get(328308) != 0));
            // Set after the fields are added and left as an empty string, so no field name is
            // listed as excluded.
            base.ExcludedFieldList = "";
        }
    }
}
