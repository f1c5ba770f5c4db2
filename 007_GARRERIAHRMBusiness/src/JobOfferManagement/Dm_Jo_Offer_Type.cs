/*
 * Describes one table for the ObjectBase data layer. Each constructor passes a fixed table name to
 * the base, fills data through the inherited LoadData unless told the object is empty, and then
 * builds the list of five column descriptions.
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
    public class Dm_Jo_Offer_Type : ObjectBase
    {
        public Dm_Jo_Offer_Type(GARRERIAMain ftsmain) : base(ftsmain, EncodedStrings.Get(3633000))
        {
            this.LoadData();
            this.LoadFields();
        }

        /// <summary>
        /// Passing isempty as true skips LoadData, so the object starts with field descriptions
        /// only. LoadFields runs in both constructors, after any load.
        /// </summary>
        public Dm_Jo_Offer_Type(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, EncodedStrings.Get(3633000))
        {
            if (!isempty)
            {
                this.LoadData();
            }
            this.LoadFields();
        }

        public override void LoadFields()
        {
            // The list is replaced rather than appended to, so a repeat call never doubles
            // entries. Each entry comes from FieldManager with the table name, a column name, a
            // DbType cast from a number, and a flag that is true for any nonzero number.
            base.FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, EncodedStrings.Get(3632942), (DbType)EncodedNumbers.Get(328360), EncodedNumbers.Get(328364) != 0));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, EncodedStrings.Get(3632969), (DbType)EncodedNumbers.Get(328368), EncodedNumbers.Get(328372) != 0));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, EncodedStrings.Get(12311), (DbType)EncodedNumbers.Get(328376), EncodedNumbers.Get(328380) != 0));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, EncodedStrings.Get(12435), (DbType)EncodedNumbers.Get(328384), EncodedNumbers.Get(328388) != 0));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, EncodedStrings.Get(11982), (DbType)EncodedNumbers.Get(328392), EncodedNumbers.Get(328396) != 0));
        }
    }
}
