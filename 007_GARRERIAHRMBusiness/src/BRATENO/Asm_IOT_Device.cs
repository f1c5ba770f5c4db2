/*
 * Reads rows of the Asm_IOT_Device table, together with employee and device columns, into the
 * DataSet that ObjectBase exposes, and builds the table's field list through the field manager.
 * The three public id fields shape the query: each one that holds non-blank text adds its own
 * columns, joins and record_status checks before LoadData runs it. LoadEmptyData uses the plain
 * base query to get the column layout without the optional parts. The constructors call LoadFields
 * and LoadData in different orders, depending on isEmpty.
 */
namespace GARRERIA.HRMBusiness.BRATENO
{
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Systems;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Common;

    public class Asm_IOT_Device : ObjectBase
    {
        /// <summary>
        /// Non-blank text in assets_id, device_id or status_id widens the next LoadData query. Each
        /// check replaces null with "" and then trims, so null, "" and whitespace-only text such as
        /// "  " all count as unset.
        /// </summary>
        public string assets_id;
        public string device_id;
        public string status_id;

        /// <summary>
        /// The id fields have no starting value, so the LoadData call here builds only the base
        /// query. In this overload LoadFields runs first.
        /// </summary>
        public Asm_IOT_Device(GARRERIAMain ftsmain) : base(ftsmain, "Asm_IOT_Device")
        {
            // "1" == "1" is always true, so every constructor sets IsCheckId to true.
            base.IsCheckId = "1" == "1";
            this.LoadFields();
            this.LoadData();
        }

        /// <summary>
        /// With isEmpty true, no data is loaded and only the field list is built. Otherwise data
        /// loads before LoadFields, the reverse of the one-argument constructor.
        /// </summary>
        public Asm_IOT_Device(GARRERIAMain ftsmain, bool isEmpty) : base(ftsmain, "Asm_IOT_Device")
        {
            base.IsCheckId = "1" == "1";
            if (!isEmpty)
            {
                this.LoadData();
            }
            this.LoadFields();
        }

        /// <summary>
        /// Same steps as the two-argument overload, except that NoDanhmuc is passed on to the
        /// ObjectBase constructor.
        /// </summary>
        public Asm_IOT_Device(GARRERIAMain ftsmain, bool isEmpty, bool NoDanhmuc) : base(ftsmain, "Asm_IOT_Device", NoDanhmuc)
        {
            base.IsCheckId = "1" == "1";
            if (!isEmpty)
            {
                this.LoadData();
            }
            this.LoadFields();
        }

        /// <summary>
        /// Builds the SELECT in pieces: base columns, optional column groups, FROM with the fixed
        /// joins, optional joins, then the WHERE with optional extra checks. Each optional part
        /// must be appended in this order for the result to stay valid SQL. For example, with only
        /// status_id set to "3", the query gains f.code and f.name, the Asm_Type join and the
        /// condition f.record_status &lt;&gt; 99.
        /// </summary>
        public override void LoadData()
        {
            string str = "  SELECT a.*,\r\n                                c.emp_name,\r\n                                c.emp_code,\r\n                                d.assets_code,\r\n                                d.assets_name";
            if ((this.assets_id ?? "").Trim() != "")
            {
                // These asset coordinate columns come from alias e, which exists only through the
                // asset join added further down under the same condition.
                str = str + ", e.lng_date AS assets_lng_date\r\n                                , e.lat_date AS assets_lat_date\r\n                                , e.lng AS assets_lng,\r\n                                e.lat AS assets_lat";
            }
            if ((this.device_id ?? "").Trim() != "")
            {
                // These columns come from d, the Asm_Device join that is always present, so this
                // group needs no extra join.
                str = str + @", d.battery AS device_battery,
                                    d.current_ap AS device_current_ap,
                                    d.last_lng_location AS device_last_lng_location,
                                    d.last_lat_location AS device_last_lat_location";
            }
            if ((this.status_id ?? "").Trim() != "")
            {
                str = str + @", f.code AS status_code,
                                        f.name AS status_name";
            }
            // The INNER JOIN drops any Asm_IOT_Device row whose device_id has no Asm_Device match.
            // The employee LEFT JOIN keeps rows that have no employee.
            str = str + @"  FROM Asm_IOT_Device a
                                    LEFT JOIN Hr_Emp c ON a.emp_id = c.record_id
                                    INNER JOIN Asm_Device d ON a.device_id = d.record_id";
            if ((this.assets_id ?? "").Trim() != "")
            {
                str = str + @"   LEFT JOIN Asm_Assets e ON a.assets_id = e.record_id
                                        LEFT JOIN Asm_AssetsType o ON e.assetstype_id = o.record_id";
            }
            if ((this.status_id ?? "").Trim() != "")
            {
                str = str + @"   LEFT JOIN Asm_Type f ON a.status_id = f.record_id";
            }
            // Rows with record_status 99 are left out. A row whose employee join finds no match
            // has a NULL c.record_status and is kept.
            str = str + @"  WHERE a.record_status <> 99 
                                     AND (c.record_status IS NULL OR c.record_status <> 99) 
                                     AND d.record_status <> 99";
            // Unlike the employee check, these conditions have no IS NULL case. When assets_id is
            // set, a row with no matching asset or asset type is therefore dropped, because NULL
            // <> 99 is not true.
            if ((this.assets_id ?? "").Trim() != "")
            {
                str = str + @"   AND e.record_status <> 99
                                            AND o.record_status <> 99";
            }
            // The same applies to status: with status_id set, rows whose status_id finds no
            // Asm_Type row are left out.
            if ((this.status_id ?? "").Trim() != "")
            {
                str = str + @"   AND f.record_status <> 99";
            }
            DbCommand sqlStringCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(str);
            // Clearing the existing table first makes the reload replace earlier rows instead of
            // adding to them.
            if (base.DataSet.Tables[base.TableName] != null)
            {
                base.DataSet.Tables[base.TableName].Clear();
            }
            base.GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, "record_id", DbType.String, this.assets_id);
            if ((this.status_id ?? "").Trim() != "")
            {
                // int.Parse turns "3" into 3 but throws FormatException on text such as "A1".
                // Since the table was already cleared above, a failed parse leaves it empty.
                base.GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, "type", DbType.Int32, int.Parse(this.status_id));
            }
            // LoadDataSet fills the table named base.TableName inside base.DataSet, and DataTable
            // is then pointed at that same table, so both names refer to one object.
            base.GARRERIAMain.DbMain.LoadDataSet(sqlStringCommand, base.DataSet, base.TableName);
            base.DataTable = base.DataSet.Tables[base.TableName];
        }

        /// <summary>
        /// Returns the base columns and joins of LoadData without any optional part and without a
        /// WHERE clause.
        /// </summary>
        private string GetSelectSql()
        {
            return @"  SELECT a.*,
                                c.emp_name,
                                c.emp_code,
                                d.assets_code,
                                d.assets_name
                              FROM Asm_IOT_Device a
                                    LEFT JOIN Hr_Emp c ON a.emp_id = c.record_id
                                    INNER JOIN Asm_Device d ON a.device_id = d.record_id";
        }

        /// <summary>
        /// Loads the table's columns using the WHERE below, which matches only rows whose record_id
        /// is null.
        /// </summary>
        public override void LoadEmptyData()
        {
            string str = this.GetSelectSql();
            DbCommand sqlStringCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(str + " WHERE a.record_id is null");
            if (base.DataTable != null)
            {
                base.DataTable.Clear();
            }
            base.GARRERIAMain.DbMain.LoadDataSet(sqlStringCommand, base.DataSet, base.TableName);
            base.DataTable = base.DataSet.Tables[base.TableName];
            // LoadOtherDm runs after DataTable is set, so it sees the freshly loaded table.
            this.LoadOtherDm();
        }

        /// <summary>
        /// Replaces FieldCollection with a new list on each call, so calling it twice does not
        /// duplicate entries. The 28 entries keep the order in which they are added.
        /// </summary>
        public override void LoadFields()
        {
            base.FieldCollection = new List<FieldInfo>();
            // The last argument is true where it reads "1" == "1" and false where it reads "0" ==
            // "1". Every field is DbType.String except type.
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "assets_id", DbType.String, "1" == "1"));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "device_id", DbType.String, "1" == "1"));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "emp_id", DbType.String, "1" == "1"));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "install_date", DbType.String, "1" == "1"));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "status_id", DbType.String, "1" == "1"));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "waranty_start", DbType.String, "1" == "1"));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "waranty_end", DbType.String, "1" == "1"));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "ngay_bao_bao_duong_tiep", DbType.String, "1" == "1"));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "thoi_han_bao_hanh", DbType.String, "1" == "1"));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "thoi_han_su_dung", DbType.String, "1" == "1"));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "nha_san_xuat", DbType.String, "1" == "1"));
            // nam_san_xuat is one of eight fields passed false. The others are work_flow_id,
            // work_flow_step_id, work_flow_status, creator, create_datetime, modifier and
            // modify_datetime.
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "nam_san_xuat", DbType.String, "0" == "1"));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "loaichung_loi_id", DbType.String, "1" == "1"));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "loaiphu_loi_id", DbType.String, "1" == "1"));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "dvknang_sua_chua_id", DbType.String, "1" == "1"));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "ngay_xu_ly", DbType.String, "1" == "1"));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "ly_do_chi_tiet", DbType.String, "1" == "1"));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "ket_qua_xu_ly", DbType.String, "1" == "1"));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "ngay_tra_ket_qua", DbType.String, "1" == "1"));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "ghi_chu", DbType.String, "1" == "1"));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "work_flow_id", DbType.String, "0" == "1"));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "work_flow_step_id", DbType.String, "0" == "1"));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "work_flow_status", DbType.String, "0" == "1"));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "creator", DbType.String, "0" == "1"));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "create_datetime", DbType.String, "0" == "1"));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "modifier", DbType.String, "0" == "1"));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "modify_datetime", DbType.String, "0" == "1"));
            // type is the only Int32 field, matching the Int32 "type" parameter that LoadData adds
            // from status_id.
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "type", DbType.Int32, "1" == "1"));
        }
    }
}
