/*
 * Five sealed ObjectBase subclasses each bind to one table, whose name is read from the string
 * table and passed to the base constructor. Each one describes the same three columns with
 * per-class type and flag values. SetRole maps each class to its own CRUD function constant.
 * CheckBusinessRules lets only an admin pass on to the base checks. DirInfo is a separate plain
 * holder for one directory's name, parent, subdirectories, file names and URLs.
 */
#nullable disable
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

namespace GARRERIA.Base.Business
{
  /// <summary>
  /// The constructors pick the load path: load the rows then the fields, optionally skip the rows,
  /// or take rows from a caller's DataSet. The other four classes repeat this layout and differ
  /// only in table id, data offsets and role constant.
  /// </summary>
  public sealed class Sys_Resource : ObjectBase
  {
    /// <summary>
    /// Starts as an empty string, not null, so reading it before assignment gives "" rather than a
    /// null reference.
    /// </summary>
    public string parenttablename = string.Empty;

    /// <summary>
    /// Loads the table's data first and then builds FieldCollection, so both are ready once
    /// construction returns.
    /// </summary>
    public Sys_Resource(GARRERIAMain ftsmain)
      : base(ftsmain, CastHelpers.StringTable.ReadInternedString(452409))
    {
      this.LoadData();
      this.LoadFields();
    }

    /// <summary>
    /// With isempty true no data is fetched, but the field list is still built, so the object has
    /// its column metadata and no rows.
    /// </summary>
    public Sys_Resource(GARRERIAMain ftsmain, bool isempty)
      : base(ftsmain, CastHelpers.StringTable.ReadInternedString(452409))
    {
      if (!isempty)
        this.LoadData();
      this.LoadFields();
    }

    /// <summary>
    /// The supplied DataSet goes to the base constructor in place of a fetch, and only the field
    /// list is built here.
    /// </summary>
    public Sys_Resource(GARRERIAMain ftsmain, DataSet ds)
      : base(ftsmain, ds, CastHelpers.StringTable.ReadInternedString(452409))
      => this.LoadFields();

    public override void LoadFields()
    {
      // Assigning a new list drops any fields from an earlier call, so calling LoadFields again
      // leaves exactly three entries.
      this.FieldCollection = new List<FieldInfo>();
      // Each field reads two consecutive Int32 values four bytes apart, first the DbType and then
      // a flag that is true when nonzero. For example, 143500 gives the type and 143504 the flag,
      // and the next field starts at 143508. This class uses offsets 143500 to 143520.
      this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, CastHelpers.StringTable.ReadInternedString(2449), (DbType) CastHelpers.EmbeddedDataReader.ReadInt32(143500), CastHelpers.EmbeddedDataReader.ReadInt32(143504) != 0));
      this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, CastHelpers.StringTable.ReadInternedString(29549), (DbType) CastHelpers.EmbeddedDataReader.ReadInt32(143508), CastHelpers.EmbeddedDataReader.ReadInt32(143512) != 0));
      this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, CastHelpers.StringTable.ReadInternedString(29562), (DbType) CastHelpers.EmbeddedDataReader.ReadInt32(143516), CastHelpers.EmbeddedDataReader.ReadInt32(143520) != 0));
    }

    /// <summary>
    /// Records which CRUD function this object stands for in the inherited mMIRORIAFunction field.
    /// </summary>
    public override void SetRole() => this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_SYS_RESOURCE;

    public override void CheckBusinessRules()
    {
      // The admin test runs before base.CheckBusinessRules, so for a non-admin the base rules are
      // never evaluated and a GARRERIAException is thrown instead.
      if (!Functions.IsAdmin(this.GARRERIAMain))
        throw new GARRERIAException(CastHelpers.StringTable.ReadInternedString(336678));
      base.CheckBusinessRules();
    }
  }
}
namespace GARRERIA.Base.Business
{
  /// <summary>
  /// Same structure as Sys_Resource, but bound to the table named by string id 452434.
  /// </summary>
  public sealed class Sys_Resource_Cn : ObjectBase
  {
    public string parenttablename = string.Empty;

    public Sys_Resource_Cn(GARRERIAMain ftsmain)
      : base(ftsmain, CastHelpers.StringTable.ReadInternedString(452434))
    {
      this.LoadData();
      this.LoadFields();
    }

    public Sys_Resource_Cn(GARRERIAMain ftsmain, bool isempty)
      : base(ftsmain, CastHelpers.StringTable.ReadInternedString(452434))
    {
      if (!isempty)
        this.LoadData();
      this.LoadFields();
    }

    public Sys_Resource_Cn(GARRERIAMain ftsmain, DataSet ds)
      : base(ftsmain, ds, CastHelpers.StringTable.ReadInternedString(452434))
      => this.LoadFields();

    public override void LoadFields()
    {
      this.FieldCollection = new List<FieldInfo>();
      // The column name ids 2449, 29549 and 29562 match Sys_Resource. The type and flag offsets
      // continue where Sys_Resource stops, running from 143524 to 143544.
      this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, CastHelpers.StringTable.ReadInternedString(2449), (DbType) CastHelpers.EmbeddedDataReader.ReadInt32(143524), CastHelpers.EmbeddedDataReader.ReadInt32(143528) != 0));
      this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, CastHelpers.StringTable.ReadInternedString(29549), (DbType) CastHelpers.EmbeddedDataReader.ReadInt32(143532), CastHelpers.EmbeddedDataReader.ReadInt32(143536) != 0));
      this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, CastHelpers.StringTable.ReadInternedString(29562), (DbType) CastHelpers.EmbeddedDataReader.ReadInt32(143540), CastHelpers.EmbeddedDataReader.ReadInt32(143544) != 0));
    }

    public override void SetRole() => this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_SYS_RESOURCE_CN;

    public override void CheckBusinessRules()
    {
      // All five classes use the same message id, 336678, so a refusal looks the same whatever
      // table is involved.
      if (!Functions.IsAdmin(this.GARRERIAMain))
        throw new GARRERIAException(CastHelpers.StringTable.ReadInternedString(336678));
      base.CheckBusinessRules();
    }
  }
}
namespace GARRERIA.Base.Business
{
  /// <summary>
  /// Same structure as Sys_Resource, but bound to the table named by string id 452465.
  /// </summary>
  public sealed class Sys_Resource_En : ObjectBase
  {
    public string parenttablename = string.Empty;

    public Sys_Resource_En(GARRERIAMain ftsmain)
      : base(ftsmain, CastHelpers.StringTable.ReadInternedString(452465))
    {
      this.LoadData();
      this.LoadFields();
    }

    public Sys_Resource_En(GARRERIAMain ftsmain, bool isempty)
      : base(ftsmain, CastHelpers.StringTable.ReadInternedString(452465))
    {
      if (!isempty)
        this.LoadData();
      this.LoadFields();
    }

    public Sys_Resource_En(GARRERIAMain ftsmain, DataSet ds)
      : base(ftsmain, ds, CastHelpers.StringTable.ReadInternedString(452465))
      => this.LoadFields();

    public override void LoadFields()
    {
      this.FieldCollection = new List<FieldInfo>();
      // Reads offsets 143548 to 143568, the third block of twelve Int32 slots after those of
      // Sys_Resource_Cn.
      this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, CastHelpers.StringTable.ReadInternedString(2449), (DbType) CastHelpers.EmbeddedDataReader.ReadInt32(143548), CastHelpers.EmbeddedDataReader.ReadInt32(143552) != 0));
      this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, CastHelpers.StringTable.ReadInternedString(29549), (DbType) CastHelpers.EmbeddedDataReader.ReadInt32(143556), CastHelpers.EmbeddedDataReader.ReadInt32(143560) != 0));
      this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, CastHelpers.StringTable.ReadInternedString(29562), (DbType) CastHelpers.EmbeddedDataReader.ReadInt32(143564), CastHelpers.EmbeddedDataReader.ReadInt32(143568) != 0));
    }

    public override void SetRole() => this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_SYS_RESOURCE_EN;

    public override void CheckBusinessRules()
    {
      if (!Functions.IsAdmin(this.GARRERIAMain))
        throw new GARRERIAException(CastHelpers.StringTable.ReadInternedString(336678));
      base.CheckBusinessRules();
    }
  }
}
namespace GARRERIA.Base.Business
{
  /// <summary>
  /// Same structure as Sys_Resource, but bound to the table named by string id 452496.
  /// </summary>
  public sealed class Sys_Resource_Jp : ObjectBase
  {
    public string parenttablename = string.Empty;

    public Sys_Resource_Jp(GARRERIAMain ftsmain)
      : base(ftsmain, CastHelpers.StringTable.ReadInternedString(452496))
    {
      this.LoadData();
      this.LoadFields();
    }

    public Sys_Resource_Jp(GARRERIAMain ftsmain, bool isempty)
      : base(ftsmain, CastHelpers.StringTable.ReadInternedString(452496))
    {
      if (!isempty)
        this.LoadData();
      this.LoadFields();
    }

    public Sys_Resource_Jp(GARRERIAMain ftsmain, DataSet ds)
      : base(ftsmain, ds, CastHelpers.StringTable.ReadInternedString(452496))
      => this.LoadFields();

    public override void LoadFields()
    {
      this.FieldCollection = new List<FieldInfo>();
      // Reads offsets 143572 to 143592. Changing the field order here would pair each column name
      // with a different type and flag.
      this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, CastHelpers.StringTable.ReadInternedString(2449), (DbType) CastHelpers.EmbeddedDataReader.ReadInt32(143572), CastHelpers.EmbeddedDataReader.ReadInt32(143576) != 0));
      this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, CastHelpers.StringTable.ReadInternedString(29549), (DbType) CastHelpers.EmbeddedDataReader.ReadInt32(143580), CastHelpers.EmbeddedDataReader.ReadInt32(143584) != 0));
      this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, CastHelpers.StringTable.ReadInternedString(29562), (DbType) CastHelpers.EmbeddedDataReader.ReadInt32(143588), CastHelpers.EmbeddedDataReader.ReadInt32(143592) != 0));
    }

    public override void SetRole() => this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_SYS_RESOURCE_JP;

    public override void CheckBusinessRules()
    {
      if (!Functions.IsAdmin(this.GARRERIAMain))
        throw new GARRERIAException(CastHelpers.StringTable.ReadInternedString(336678));
      base.CheckBusinessRules();
    }
  }
}
namespace GARRERIA.Base.Business
{
  /// <summary>
  /// Same structure as Sys_Resource, but bound to the table named by string id 452527.
  /// </summary>
  public sealed class Sys_Resource_Kr : ObjectBase
  {
    public string parenttablename = string.Empty;

    public Sys_Resource_Kr(GARRERIAMain ftsmain)
      : base(ftsmain, CastHelpers.StringTable.ReadInternedString(452527))
    {
      this.LoadData();
      this.LoadFields();
    }

    public Sys_Resource_Kr(GARRERIAMain ftsmain, bool isempty)
      : base(ftsmain, CastHelpers.StringTable.ReadInternedString(452527))
    {
      if (!isempty)
        this.LoadData();
      this.LoadFields();
    }

    public Sys_Resource_Kr(GARRERIAMain ftsmain, DataSet ds)
      : base(ftsmain, ds, CastHelpers.StringTable.ReadInternedString(452527))
      => this.LoadFields();

    public override void LoadFields()
    {
      this.FieldCollection = new List<FieldInfo>();
      // Reads offsets 143596 to 143616, the last block. The five classes use 60 consecutive Int32
      // slots starting at 143500.
      this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, CastHelpers.StringTable.ReadInternedString(2449), (DbType) CastHelpers.EmbeddedDataReader.ReadInt32(143596), CastHelpers.EmbeddedDataReader.ReadInt32(143600) != 0));
      this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, CastHelpers.StringTable.ReadInternedString(29549), (DbType) CastHelpers.EmbeddedDataReader.ReadInt32(143604), CastHelpers.EmbeddedDataReader.ReadInt32(143608) != 0));
      this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, CastHelpers.StringTable.ReadInternedString(29562), (DbType) CastHelpers.EmbeddedDataReader.ReadInt32(143612), CastHelpers.EmbeddedDataReader.ReadInt32(143616) != 0));
    }

    public override void SetRole() => this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_SYS_RESOURCE_KR;

    public override void CheckBusinessRules()
    {
      // As in the other classes, only an admin can pass this check.
      if (!Functions.IsAdmin(this.GARRERIAMain))
        throw new GARRERIAException(CastHelpers.StringTable.ReadInternedString(336678));
      base.CheckBusinessRules();
    }
  }
}
namespace GARRERIA.Base.Business
{
  /// <summary>
  /// Has no constructor or logic. Every field starts as null until a caller sets it.
  /// </summary>
  public class DirInfo
  {
    public string Name_Dir;
    public string Parent_Dir;
    /// <summary>
    /// The three sequences are typed as IEnumerable&lt;string&gt;, so a caller may assign a
    /// deferred query, and each enumeration would run it again.
    /// </summary>
    public IEnumerable<string> Sub_Directory;
    public IEnumerable<string> ContainFilesName;
    public IEnumerable<string> URL;
  }
}
