using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

using Microsoft.Practices.EnterpriseLibrary.Data;

namespace GARRERIA.HRMBusiness.ASSET_V2
{
    public class Hr_Assets_V2 : ObjectBase
    {
        public Hr_Assets_V2(GARRERIAMain ftsmain)
            : base(ftsmain, "HR_ASSETS_V2")
        {
            this.LoadData();
            this.LoadFields();
        }

        public Hr_Assets_V2(GARRERIAMain ftsmain, bool no_dm, bool is_empty)
            : base(ftsmain, "HR_ASSETS_V2", no_dm)
        {
            this.LoadData();
            this.LoadFields();
        }

        public Hr_Assets_V2(GARRERIAMain ftsmain, bool is_empty)
            : base(ftsmain, "HR_ASSETS_V2")
        {
            if (!is_empty)
            {
                this.LoadData();
            }
            this.LoadFields();
        }

        public Hr_Assets_V2(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename)
        {
            this.LoadFields();
        }


        public Hr_Assets_V2(GARRERIAMain ftsmain, DataSet ds, string condittion, bool notable)
            : base(ftsmain, ds, notable, "HR_ASSETS_V2")
        {
            this.Condittion = condittion;
            this.LoadFields();
        }

        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ASSET_ID", DbType.String, this.TableName != ""));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SERIAL_NO", DbType.String, this.TableName != ""));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ASSET_NAME", DbType.String, this.TableName != ""));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SPECIFICATION", DbType.String, this.TableName != ""));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ASSET_GROUP_ID", DbType.String, this.TableName != ""));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ASSET_GROUP_NAME", DbType.String, this.TableName != ""));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ASSET_GRNAME", DbType.String, this.TableName != ""));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ASSET_TYPE_ID", DbType.String, this.TableName != ""));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ASSET_TYPE_NAME", DbType.String, this.TableName != ""));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NATION_COUNTRY_ID", DbType.String, this.TableName != ""));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NATION_COUNTRY_NAME", DbType.String, this.TableName != ""));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "MANUFACTURER_GROUP_ID", DbType.String, this.TableName != ""));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "MANUFACTURER_GROUP_NAME", DbType.String, this.TableName != ""));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "MANUFACTURER_ID", DbType.String, this.TableName != ""));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "MANUFACTURER_NAME", DbType.String, this.TableName != ""));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ORGSTRUCTURE_ID", DbType.String, this.TableName != ""));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ORGSTRUCTURE_NAME", DbType.String, this.TableName != ""));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ORGSTRUCTURE_FULLNAME", DbType.String, this.TableName != ""));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SHIFT", DbType.Int16, this.TableName != ""));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LAST_CHECK_DATE", DbType.DateTime, this.TableName != ""));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NEXT_CHECK_DATE", DbType.DateTime, this.TableName != ""));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ASSET_STATUS_ID", DbType.String, this.TableName != ""));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ASSET_STATUS_NAME", DbType.String, this.TableName != ""));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NOTE", DbType.String, this.TableName != ""));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PURCHASED_DATE", DbType.DateTime, this.TableName != ""));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PURCHASED_PRICE", DbType.Int64, this.TableName != ""));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "RECEIVE_DATE", DbType.DateTime, this.TableName != ""));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "REGISTER_DATE", DbType.DateTime, this.TableName != ""));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "REQUEST_NO", DbType.Decimal, this.TableName != ""));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ROW_ID", DbType.Int64, this.TableName != ""));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ACTIVE", DbType.Decimal, this.TableName != ""));
        }


        public override void LoadData()
        {
            string str = string.Empty;
            DbCommand dbCommand;
            if (this.Condittion.Length > 0)
            {
                str = "SELECT * FROM HR_ASSETS_V2";
                str = str + " WHERE  " + this.Condittion;
            }
            else
            {
                str = "SELECT * FROM HR_ASSETS_V2";
                str += " WHERE ACTIVE = 1";
            }
            dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(str);
            this.LoadDataByCommand(dbCommand);
        }

        public override void LoadEmptyData()
        {
            base.LoadEmptyData();
            this.DataSet.Tables[this.TableName].PrimaryKey = new DataColumn[] {
                this.DataSet.Tables[this.TableName].Columns["ASSET_ID"]
            };
        }

        public override void LoadOtherDm()
        {
            if (!this.NoDanhmuc)
            {
                if (this.DataSet.Tables.IndexOf("ASSET_MANU") < 0)
                {
                    DataTable dataTable = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "ASSET_MANU", "ASSET_MANU", "V_ASSET_MANU");
                }
                if (this.DataSet.Tables.IndexOf("ASSET_MANU_V2") < 0)
                {
                    DataTable dataTable = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "ASSET_MANU_V2", "ASSET_MANU", "V_ASSET_MANU");
                }
                if (this.DataSet.Tables.IndexOf("DEPARTMENT") < 0)
                {
                    DataTable dataTable = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DEPARTMENT", "DEPARTMENT", "V_ORGSTRUCTURE_V2");
                }
                if (this.DataSet.Tables.IndexOf("DEPARTMENT_V2") < 0)
                {
                    DataTable dataTable = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DEPARTMENT_V2", "DEPARTMENT", "V_ORGSTRUCTURE_V2");
                }
                if (this.DataSet.Tables.IndexOf("ASSET_TYPE_V2") < 0)
                {
                    DataTable dataTable = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "ASSET_TYPE_V2", "ASSET_TYPE", "V_ASSET_TYPE");
                    return;
                }
            }
            else
            {
                if (this.DataSet.Tables.IndexOf("ASSET_MANU") < 0)
                {
                    DataTable dataTable = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "ASSET_MANU", "ASSET_MANU", "V_ASSET_MANU");
                }
            }
        }

        public override void RefreshDm()
        {
            this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "ASSET_MANU", "ASSET_MANU", "V_ASSET_MANU");
        }


        public override void SetRole()
        {
        }

        public override DataRow AddNew()
        {
            DataRow dataRow = base.AddNew();
            dataRow["ASSET_ID"] = "-1";
            dataRow["ACTIVE"] = 1;
            dataRow.EndEdit();
            return dataRow;
        }

        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            foreach (DataRow dataRow in this.DataTable.Rows)
            {
                DataRow dataRow2 = dataRow;
                if (dataRow2.RowState != DataRowState.Deleted)
                {
                    if (Convert.ToString(dataRow2["ASSET_ID"]).Trim() == string.Empty)
                    {
                        throw new GARRERIAException("VVNN", this.TableName, "ASSET_ID", true);
                    }
                    if (Convert.ToString(dataRow2["SERIAL_NO"]).Trim() == string.Empty)
                    {
                        throw new GARRERIAException("VVNN", this.TableName, "SERIAL_NO", true);
                    }
                    if (Convert.ToString(dataRow2["ASSET_NAME"]).Trim() == string.Empty)
                    {
                        throw new GARRERIAException("VVNN", this.TableName, "ASSET_NAME", true);
                    }
                }
            }
        }


        public override void ImportData(DataTable excelData, DataTable dm_template_detail, bool is_modify)
        {
            if (is_modify)
            {
                object[] array;
                string text = string.Empty;
                int num = 0;
                foreach (DataRow dataRow in dm_template_detail.Rows)
                {
                    DataRow dataRow2 = dataRow;
                    if (Convert.ToBoolean(dataRow2["PRIMARY_KEY"]) && Convert.ToString(dataRow2["FIELD_NAME"]) != string.Empty)
                    {
                        num++;
                        if (Convert.ToString(text) == string.Empty)
                        {
                            text = Convert.ToString(dataRow2["FIELD_NAME"]);
                        }
                        else
                        {
                            text = text + "|" + Convert.ToString(dataRow2["FIELD_NAME"]);
                        }
                    }
                }
                if (num < 1)
                {
                    return;
                }
                DataColumn[] primaryKey = new DataColumn[num];
                array = new object[num];
                string[] array3 = text.Split('|');
                if (base.DataTable.Columns.IndexOf(array3[0]) < 0)
                {
                    return;
                }
                int num2 = 0;
                while (num2 < array3.Length)
                {
                    primaryKey[num2] = base.DataTable.Columns[array3[num2]];
                    num2++;
                }
                List<DataRow> list = new List<DataRow>();
                string text2 = string.Empty;
                foreach (DataRow dataRow3 in excelData.Rows)
                {
                    DataRow dataRow4 = dataRow3;
                    if (dataRow4[array3[0]] != null && dataRow4[array3[0]] != DBNull.Value && base.IsValidExcelData(dataRow4, dm_template_detail))
                    {
                        text2 = text2 + "','" + ((dataRow4[array3[0]] != null) ? dataRow4[array3[0]].ToString().Replace("'", "''") : null);
                    }
                }
                if (text2.Length > 3)
                {
                    text2 = text2.Substring(3, text2.Length - 3);
                }
                string text3 = string.Format(" SELECT * FROM {0} WHERE {1} IN ('{2}')", new object[]
                {
                    this.TableName,
                    array3[0],
                    text2
                });
                DbCommand sqlStringCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(text3);
                if (base.DataTable != null)
                {
                    this.UpdateData();
                    base.DataTable.Clear();
                }
                base.GARRERIAMain.DbMain.LoadDataSet(sqlStringCommand, base.DataSet, this.TableName);
                base.DataTable = base.DataSet.Tables[this.TableName];
                DataColumn[] primaryKey0 = base.DataTable.PrimaryKey;
                base.DataTable.PrimaryKey = primaryKey;
                foreach (DataRow dataRow5 in excelData.Rows)
                {
                    DataRow dataRow6 = dataRow5;
                    if (dataRow6[array3[0]] != null && dataRow6[array3[0]] != DBNull.Value && base.IsValidExcelData(dataRow6, dm_template_detail))
                    {
                        int num3 = 0;
                        while (num3 < array3.Length)
                        {
                            if (excelData.Columns.IndexOf(array3[num3]) < 0)
                            {
                                base.DataTable.PrimaryKey = primaryKey0;
                                return;
                            }
                            array[num3] = dataRow6[array3[num3]];
                            num3++;
                        }
                        DataRow dataRow7 = base.DataTable.Rows.Find(array);
                        if (dataRow7 != null)
                        {
                            foreach (DataColumn dataColumn in excelData.Columns)
                            {
                                DataColumn dataColumn2 = dataColumn;
                                if (base.DataTable.Columns.IndexOf(dataColumn2.ColumnName) >= 0)
                                {
                                    if (!Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(dataColumn2.ColumnName, text))
                                    {
                                        if (dataRow6[dataColumn2.ColumnName] != null)
                                        {
                                            if (dataRow6[dataColumn2.ColumnName] != DBNull.Value)
                                            {
                                                if (base.DataTable.Columns[dataColumn2.ColumnName].DataType == Type.GetType("System.String"))
                                                {
                                                    dataRow7[dataColumn2.ColumnName] = Convert.ToString(dataRow6[dataColumn2.ColumnName]).Trim();
                                                }
                                                else
                                                {
                                                    dataRow7[dataColumn2.ColumnName] = dataRow6[dataColumn2.ColumnName];
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            dataRow7.EndEdit();
                            list.Add(dataRow6);
                        }
                    }
                }
                foreach (DataRow dataRow8 in list)
                {
                    dataRow8.Delete();
                }
                excelData.AcceptChanges();
                base.DataTable.PrimaryKey = primaryKey0;
                return;
            }
            DataColumn[] primaryKey2 = base.DataTable.PrimaryKey;
            base.DataTable.PrimaryKey = new DataColumn[]
            {
                base.DataTable.Columns[this.IdField]
            };
            List<DataRow> list2 = new List<DataRow>();
            string text4 = string.Empty;
            foreach (DataRow dataRow9 in excelData.Rows)
            {
                DataRow dataRow10 = dataRow9;
                if (dataRow10[this.IdField] != null && dataRow10[this.IdField] != DBNull.Value && base.IsValidExcelData(dataRow10, dm_template_detail))
                {
                    text4 = text4 + "','" + ((dataRow10[this.IdField] != null) ? dataRow10[this.IdField].ToString().Replace("'", "''") : null);
                }
            }
            if (text4.Length > 3)
            {
                text4 = text4.Substring(3, text4.Length - 3);
            }
            string text5 = string.Format(" SELECT * FROM {0} WHERE {1} IN ('{2}')", this.TableName, this.IdField, text4);
            DbCommand sqlStringCommand2 = base.GARRERIAMain.DbMain.GetSqlStringCommand(text5);
            if (base.DataTable != null)
            {
                this.UpdateData();
                base.DataTable.Clear();
            }
            base.GARRERIAMain.DbMain.LoadDataSet(sqlStringCommand2, base.DataSet, this.TableName);
            base.DataTable = base.DataSet.Tables[this.TableName];
            foreach (DataRow dataRow11 in excelData.Rows)
            {
                DataRow dataRow12 = dataRow11;
                if (dataRow12[this.IdField] != null && dataRow12[this.IdField] != DBNull.Value && base.IsValidExcelData(dataRow12, dm_template_detail))
                {
                    if (excelData.Columns.IndexOf(this.IdField) >= 0)
                    {
                        if (base.DataTable.Rows.Find(this.IdFieldType == DbType.String ? (object)dataRow12[this.IdField].ToString().ToUpper().Trim() : dataRow12[this.IdField]) == null)
                        {
                            DataRow dataRow13 = this.AddNew();
                            foreach (DataColumn dataColumn3 in excelData.Columns)
                            {
                                DataColumn dataColumn4 = dataColumn3;
                                if (base.DataTable.Columns.IndexOf(dataColumn4.ColumnName) >= 0)
                                {
                                    if (dataRow12[dataColumn4.ColumnName] != null)
                                    {
                                        if (dataRow12[dataColumn4.ColumnName] != DBNull.Value)
                                        {
                                            if (base.DataTable.Columns[dataColumn4.ColumnName].DataType == Type.GetType("System.String"))
                                            {
                                                dataRow13[dataColumn4.ColumnName] = Convert.ToString(dataRow12[dataColumn4.ColumnName]).Trim();
                                            }
                                            else
                                            {
                                                dataRow13[dataColumn4.ColumnName] = dataRow12[dataColumn4.ColumnName];
                                            }
                                        }
                                    }
                                }
                            }
                            if (this.IdFieldType == DbType.String)
                            {
                                dataRow13[this.IdField] = dataRow13[this.IdField].ToString().ToUpper().Trim();
                            }
                            dataRow13.EndEdit();
                            list2.Add(dataRow12);
                        }
                    }
                    else
                    {
                        DataRow dataRow14 = this.AddNew();
                        foreach (DataColumn dataColumn5 in excelData.Columns)
                        {
                            DataColumn dataColumn6 = dataColumn5;
                            if (base.DataTable.Columns.IndexOf(dataColumn6.ColumnName) >= 0)
                            {
                                if (dataRow12[dataColumn6.ColumnName] != null)
                                {
                                    if (dataRow12[dataColumn6.ColumnName] != DBNull.Value)
                                    {
                                        if (base.DataTable.Columns[dataColumn6.ColumnName].DataType == Type.GetType("System.String"))
                                        {
                                            dataRow14[dataColumn6.ColumnName] = Convert.ToString(dataRow12[dataColumn6.ColumnName]).Trim();
                                        }
                                        else
                                        {
                                            dataRow14[dataColumn6.ColumnName] = dataRow12[dataColumn6.ColumnName];
                                        }
                                    }
                                }
                            }
                        }
                        dataRow14.EndEdit();
                        list2.Add(dataRow12);
                    }
                }
            }
            foreach (DataRow dataRow15 in list2)
            {
                dataRow15.Delete();
            }
            excelData.AcceptChanges();
            base.DataTable.PrimaryKey = primaryKey2;
        }


        public override void UpdateData()
        {
            string text = string.Empty;
            string text2 = "SELECT ASSET_ID FROM HR_ASSETS_V2 WHERE ASSET_ID LIKE 'TS_____'";
            DataTable dataTable = this.GARRERIAMain.DbMain.LoadDataTable(this.GARRERIAMain.DbMain.GetSqlStringCommand(text2), "ALL");
            dataTable.PrimaryKey = new DataColumn[]
            {
                dataTable.Columns["ASSET_ID"]
            };
            foreach (DataRow dataRow in base.DataTable.Rows)
            {
                DataRow dataRow2 = dataRow;
                if (dataRow2.RowState == DataRowState.Added || dataRow2.RowState == DataRowState.Modified)
                {
                    if (Convert.ToString(dataRow2["ASSET_ID"]) == "-1")
                    {
                        decimal pr_key = Functions.GetPr_key("ASSET_ID", this.GARRERIAMain);
                        string text3 = "TS" + pr_key.ToString("00000");
                        while (!this.Check_Asset_ID(dataTable, text3))
                        {
                            pr_key = Functions.GetPr_key("ASSET_ID", this.GARRERIAMain);
                            text3 = "TS" + pr_key.ToString("00000");
                        }
                        dataRow2["ASSET_ID"] = text3;
                    }
                    text = Functions.ConvertStringVNtoEN(Convert.ToString(dataRow2["SERIAL_NO"]));
                    if (Convert.ToString(dataRow2["SERIAL_NO"]) != text)
                    {
                        dataRow2["SERIAL_NO"] = text;
                        dataRow2.EndEdit();
                    }
                }
            }
            base.UpdateData();
        }

        public bool Check_Asset_ID(DataTable dt, string asset_id)
        {
            return dt.Rows.Find(asset_id) == null;
        }
    }
}
