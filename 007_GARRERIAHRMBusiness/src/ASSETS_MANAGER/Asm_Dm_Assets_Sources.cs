/*
 * Describes a five-column table whose name comes from the string table, on top of ObjectBase. Each
 * constructor sets IsCheckId from its own number-table entry before any load, so the flag is in
 * place when loading runs. LoadData is not overridden, so the constructors use the inherited
 * loader. Only the field list is defined here.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
  public class Asm_Dm_Assets_Sources : ObjectBase
  {
    public Asm_Dm_Assets_Sources(GARRERIAMain ftsmain)
      : base(ftsmain, GStrings.StringTable.Get(7251357))
    {
      // IsCheckId is set before LoadFields and LoadData run, so both already see its value.
      this.IsCheckId = GStrings.NumberTable.Get(588784) != 0;
      this.LoadFields();
      this.LoadData();
    }

    public Asm_Dm_Assets_Sources(GARRERIAMain ftsmain, bool isEmpty)
      : base(ftsmain, GStrings.StringTable.Get(7251357))
    {
      this.IsCheckId = GStrings.NumberTable.Get(588788) != 0;
      // When isEmpty is false, rows are loaded before the field list exists. Passing true skips
      // the load and only builds the fields.
      if (!isEmpty)
        this.LoadData();
      this.LoadFields();
    }

    public Asm_Dm_Assets_Sources(GARRERIAMain ftsmain, bool isEmpty, bool NoDanhmuc)
      : base(ftsmain, GStrings.StringTable.Get(7251357), NoDanhmuc)
    {
      this.IsCheckId = GStrings.NumberTable.Get(588792) != 0;
      if (!isEmpty)
        this.LoadData();
      this.LoadFields();
    }

    /// <summary>
    /// FieldCollection is replaced with a new list on each call, so repeated calls start from an
    /// empty list. Each flag is true when its number-table value is non-zero.
    /// </summary>
    public override void LoadFields()
    {
      this.FieldCollection = new List<FieldInfo>();
      this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GStrings.StringTable.Get(7291224), (System.Data.DbType) GStrings.NumberTable.Get(588744), GStrings.NumberTable.Get(588748) != 0));
      this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GStrings.StringTable.Get(7233465), (System.Data.DbType) GStrings.NumberTable.Get(588752), GStrings.NumberTable.Get(588756) != 0));
      this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GStrings.StringTable.Get(12435), (System.Data.DbType) GStrings.NumberTable.Get(588760), GStrings.NumberTable.Get(588764) != 0));
      this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GStrings.StringTable.Get(11982), (System.Data.DbType) GStrings.NumberTable.Get(588768), GStrings.NumberTable.Get(588772) != 0));
      this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GStrings.StringTable.Get(427536), (System.Data.DbType) GStrings.NumberTable.Get(588776), GStrings.NumberTable.Get(588780) != 0));
    }
  }
}
