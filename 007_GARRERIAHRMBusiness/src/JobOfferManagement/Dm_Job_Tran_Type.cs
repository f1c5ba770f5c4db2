/*
 * Describes one table with five columns and overrides how it loads. LoadData runs a parameterised
 * SQL command built from the table name, binds the public Job_Tran_ID field as the parameter
 * value, and fills a table of the same name in the shared DataSet. LoadOtherDm can add a localized
 * table to that DataSet.
 */
namespace GARRERIA.HRMBusiness.JobOfferManagement
{
    using System.Data;
    using System.Data.Common;
    using GARRERIA.Tools;
    using GARRERIA.Base.Systems;
    using GARRERIA.Base.Classes;
    using GARRERIA.Global;
    using Microsoft.Practices.EnterpriseLibrary.Data;

    public class Dm_Job_Tran_Type : ObjectBase
    {
        public int count;
        /// <summary>
        /// Field initializers run before the constructor body, so the LoadData call made during
        /// construction binds this empty string. Set the field, then call LoadData again to load
        /// with another value.
        /// </summary>
        public string Job_Tran_ID = string.Empty;
        public Dm_Job_Tran_Type(GARRERIAMain ftsmain)
            : base(ftsmain, EncodedStrings.Get(3632915))
        {
            this.LoadData();
            this.LoadFields();
        }
        public Dm_Job_Tran_Type(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, EncodedStrings.Get(3632915))
        {
            if (!isempty)
            {
                this.LoadData();
            }
            this.LoadFields();
        }
        public Dm_Job_Tran_Type(GARRERIAMain ftsmain, bool isempty, bool NoDanhMuc)
            : base(ftsmain, EncodedStrings.Get(3632915))
        {
            if (!isempty)
            {
                this.LoadData();
            }
            this.LoadFields();
        }
        public override void LoadFields()
        {
            base.FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, EncodedStrings.Get(3632782), (DbType)EncodedNumbers.Get(328312), EncodedNumbers.Get(328316) != 0));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, EncodedStrings.Get(1001557), (DbType)EncodedNumbers.Get(328320), EncodedNumbers.Get(328324) != 0));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, EncodedStrings.Get(11982), (DbType)EncodedNumbers.Get(328328), EncodedNumbers.Get(328332) != 0));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, EncodedStrings.Get(12435), (DbType)EncodedNumbers.Get(328336), EncodedNumbers.Get(328340) != 0));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, EncodedStrings.Get(7298), (DbType)EncodedNumbers.Get(328344), EncodedNumbers.Get(328348) != 0));
            base.ExcludedFieldList = "";
        }
        public override void LoadOtherDm()
        {
            // The load runs only when NoDanhmuc is false and the named table's index in DataSet is
            // below the given bound. TableManager then loads a localized table into the same
            // DataSet.
            if (!base.NoDanhmuc)
            {
                if (base.DataSet.Tables.IndexOf(EncodedStrings.Get(418473)) < EncodedNumbers.Get(328352))
                {
                    DataTable dataTable = base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, EncodedStrings.Get(418473), EncodedStrings.Get(2144095), EncodedStrings.Get(31517));
                }
            }
        }
        public override void LoadData()
        {
            string cmdText = EncodedCalls.Format(EncodedStrings.Get(37217), base.TableName, EncodedStrings.Get(3632807));
            // Old rows are cleared before the reload so they are not kept alongside the new ones.
            // On the first load DataTable is null and this step is skipped.
            if (base.DataTable != null)
            {
                base.DataTable.Clear();
            }
            DbCommand sqlStringCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(cmdText);
            base.GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, EncodedStrings.Get(3632892), (DbType)EncodedNumbers.Get(328356), this.Job_Tran_ID);
            base.GARRERIAMain.DbMain.LoadDataSet(sqlStringCommand, base.DataSet, base.TableName);
            // DataTable is read back from DataSet after the load, because LoadDataSet may have
            // created the table on this call.
            base.DataTable = base.DataSet.Tables[base.TableName];
        }
    }
}
