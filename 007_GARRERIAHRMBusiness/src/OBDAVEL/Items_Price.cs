/*
 * Binds the "dm_items_price" table to the ObjectBase framework. Each constructor passes that table
 * name to the base, calls LoadData where it applies, and then calls LoadFields to build the column
 * list. LoadOtherDm adds the ecatalog, factory and quotation lookup tables to the shared DataSet
 * only when they are absent. RefreshDm reloads all three every time, each keyed by the matching
 * column of dm_items_price.
 */
using System.Collections.Generic; 
using System.Data;
using System.Data.SqlClient;
using GARRERIA.Base;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.OBDAVEL
{
  public class Items_Price : ObjectBase
	 {
    public Items_Price(GARRERIAMain ftsmain)
			: base(ftsmain, "dm_items_price")
		{
      LoadData(); 
      LoadFields();
    }
    /// <summary>
    /// When isempty is true, LoadData is skipped, but the field list is still built, so the object
    /// has its schema and no loaded rows.
    /// </summary>
    public Items_Price(GARRERIAMain ftsmain, bool isempty)
    : base(ftsmain, "dm_items_price")
    {
      if (!isempty)
      {
        LoadData();
      }
      LoadFields();
    }
    /// <summary>
    /// Takes a supplied DataSet instead of calling LoadData, so only the field list is built here.
    /// </summary>
    public Items_Price(GARRERIAMain ftsmain, DataSet ds)
			: base(ftsmain, ds, "dm_items_price")
		{
      LoadFields();
    }
    public override void LoadFields()
    {
      // Assigns a new list, so calling LoadFields again replaces the fields instead of adding
      // duplicates.
      this.FieldCollection = new List<FieldInfo>();
      this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "itemid", DbType.Int64, true));
      this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ecatalog_id", DbType.String, true));
      this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "factoryid", DbType.Int64, true));
      this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "supplierid", DbType.Int64, true));
      this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "quatation_id", DbType.Int64, true));
      this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "id", DbType.Int64, true));
      this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "transaction_date", DbType.DateTime, true));
      this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "price_usd", DbType.Int64, true));
      this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "price_vnd", DbType.Int64, true));
    }
    public override void SetRole()
    { 
    }
    public override void LoadOtherDm()
    {
      // IndexOf returns -1 when no table has that name, so each lookup is loaded at most once per
      // DataSet, and the returned table is not used further.
      if (this.DataSet.Tables.IndexOf("dm_ecatalog") < 0)
      {
        DataTable tb = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "dm_ecatalog", "dm_items_price", "ecatalog_id");
      } 
      if (this.DataSet.Tables.IndexOf("dm_factory") < 0)
      {
        DataTable tb = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "dm_factory", "dm_items_price", "factoryid"); 
      } 
      if (this.DataSet.Tables.IndexOf("mh_quatation") < 0)
      {
        DataTable tb = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "mh_quatation", "dm_items_price", "quatation_id");
      }
    }
    public override void RefreshDm()
    {
      // Unlike LoadOtherDm, these calls run without checking whether the tables already exist.
      DataTable dm_ecatalog = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "dm_ecatalog", "dm_items_price", "ecatalog_id");
      DataTable dm_factory = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "dm_factory", "dm_items_price", "factoryid");
      DataTable mh_quatation = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "mh_quatation", "dm_items_price", "quatation_id");
    }
  }
}
