/*
 * Defines the detail rows of a shift configuration, stored in dm_shift_config_detail, as an
 * ObjectBase bound to a DataSet the caller supplies. The constructor registers the column
 * descriptions. Each Load method builds an SQL command and hands it to LoadDataByCommand, and they
 * differ only in the filter: all rows joined to section groups, an empty schema, one row by id, or
 * the rows matching a fr_key.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public class Dm_Shift_Config_Detail : ObjectBase
    {
        /// <summary>
        /// Takes the caller's DataSet so these rows sit next to the other tables of the
        /// transaction, and runs LoadFields so FieldCollection is ready before any load.
        /// </summary>
        public Dm_Shift_Config_Detail(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "dm_shift_config_detail", false)
        {
            LoadFields();
        }

        public override void LoadFields()
        {

            // The list is rebuilt from scratch, so calling this again replaces the columns instead
            // of appending them; fr_key is registered as Int64 while the other ids are Int32.
            base.FieldCollection = new List<FieldInfo>();
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "tran_id", DbType.Int32, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "tran_date", DbType.DateTime, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "shift_config_id", DbType.Int32, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "fr_key", DbType.Int64, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "section_gr_id", DbType.Int32, false));
        }

        public override void LoadData()
        {
            // Left joins keep detail rows whose section_gr_id has no match in dm_section_gr or the
            // FRKEY source, and the joined columns then come back null.
            String sql = "select a.shift_config_id, a.section_gr_id, b.section_ids, b.fr_key, dm_section_gr.section_gr_name, FRKEY_dm_section_gr.section_ids "
            + "from dm_shift_config_detail a left join dm_section_gr on(a.section_gr_id = dm_section_gr.section_gr_id)"
            + " left join FRKEY(@dm_section_gr) b ON (a.section_gr_id = b.section_gr_id)";
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            LoadDataByCommand(cmd);
        }

        public override void LoadEmptyData()
        {
            // Two statements run in one batch, and each where 1 = 0 returns no rows, only the
            // columns of dm_shift_config_detail and dm_section.
            String sql = "select * from dm_shift_config_detail where 1 = 0 select * from dm_section where 1 = 0 ";
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            LoadDataByCommand(cmd);
        }

        public override void LoadDataByID(object idvalue)
        {
            // The id column name is concatenated into the text while the value goes in as a
            // parameter, whose placeholder name comes from GetFieldName.
            String sql = "select * from dm_shift_config_detail where " + this.IdField + " = @" + this.GARRERIAMain.GetFieldName(this.IdField);
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, this.IdField, this.IdFieldType, idvalue);
            LoadDataByCommand(cmd);
        }


        public override void LoadDataByFrkey(object fr_key)
        {
            String sql = "select * from dm_shift_config_detail where fr_key = @" + this.GARRERIAMain.GetFieldName("fr_key");
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "fr_key", DbType.Int64, fr_key);
            LoadDataByCommand(cmd);
        }

    }
}
