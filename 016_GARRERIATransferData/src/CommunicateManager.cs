/*
 * Loads per-table transfer permissions from dm_communicate_config once, at construction, and
 * answers questions about them from memory. LoadData fills mHs, keyed by trimmed upper-case table
 * name, with four flags in the order new, edit, delete, public. Each query method upper-cases its
 * argument and reads one slot. A table with no row gets false.
 */
using System;
using System.Data;
using System.Collections;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace GARRERIA.TransferData
{
  public class CommunicateManager
  {
    Database mDatabase;
    /// <summary>
    /// Maps a table name to an object[4] of booleans. Only LoadData fills it, and it is not changed
    /// afterwards.
    /// </summary>
    Hashtable mHs;

    public CommunicateManager(Database database)
    {
      this.mDatabase = database;
      this.mHs = new Hashtable();
      this.LoadData();
    }

    private void LoadData()
    {
      using (IDataReader reader = mDatabase.ExecuteReader(mDatabase.GetSqlStringCommand("select * from dm_communicate_config")))
      {
        while (reader.Read())
        {
          // Keys are trimmed here, but lookups only upper-case, so a queried name with surrounding
          // spaces finds no entry.
          string tableName = reader["table_name"].ToString().Trim().ToUpper();
          if (!mHs.Contains(tableName)) //如果表名存在则取下一个
            mHs.Add(tableName,
                      new object[]
                        {
                            Convert.ToBoolean(reader["is_new"]),
                            Convert.ToBoolean(reader["is_edit"]),
                            Convert.ToBoolean(reader["is_delete"]),
                            Convert.ToBoolean(reader["is_public"])
                        });
        }
      }
    }

    public bool IsExit(string tablename)
    {
      object[] values = (object[])mHs[tablename.ToUpper()];
      // Stored values are never null, so null here means the name is absent, and Contains then
      // returns false.
      if (values == null)
        return mHs.Contains(tablename.ToUpper());
      else
        return Convert.ToBoolean(values[0]) ||  //允许新增
        Convert.ToBoolean(values[1]) ||  //允许修改
        Convert.ToBoolean(values[2]);  //允许删除
    }
    public bool IsNew(string tablename)
    {
      object[] values = (object[])mHs[tablename.ToUpper()];
      if (values == null)
        return false;
      else
        return Convert.ToBoolean(values[0]);//允许新增
    }
    public bool IsEdit(string tablename)
    {
      object[] values = (object[])mHs[tablename.ToUpper()];
      if (values == null)
        return false;
      else
        return Convert.ToBoolean(values[1]);//允许修改
    }
    public bool IsDelete(string tablename)
    {
      object[] values = (object[])mHs[tablename.ToUpper()];
      if (values == null)
        return false;
      else
        return Convert.ToBoolean(values[2]);//允许删除
    }
    public bool IsPulic(string tablename)
    {
      object[] values = (object[])mHs[tablename.ToUpper()];
      if (values == null)
        return false;
      else
        return Convert.ToBoolean(values[3]);//是否为仅上传共享数据表
    }
  }
}
