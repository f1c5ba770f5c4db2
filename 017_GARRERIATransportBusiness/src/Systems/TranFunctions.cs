/*
 * Builds SQL text that selects, for each combination of key fields, the rows carrying the latest
 * VALID_DATE up to a cutoff. It also computes trip fuel, pump fuel, driven distance and loading
 * cost from rows that are already loaded. The SQL builders work only by string substitution: the
 * field list becomes both the GROUP BY of an inner max-date subquery and an equality join back to
 * the outer table, and the caller's condition is appended last. Most of the fuel and cost helpers
 * scan a DataTable, stop at the first row that matches type and quality (and, for some, the
 * IS_NON_ITEM flag), and scale that row's rate. No state is kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Data;


namespace GARRERIA.TransportBusiness.Systems
{
    public static class TranFunctions
    {
        #region Hàm tạo câu lệnh SQL lấy dữ liệu theo ngày hiệu lực
        /// <summary>
        /// Returns rows of tablename whose VALID_DATE equals the greatest VALID_DATE not later than
        /// the database's Getdate() within their group of ListField values. For example,
        /// "VEHICLE_TYPE_ID,VEHICLE_QUALITY_ID" keeps, per type and quality, only the rate valid
        /// today.
        /// </summary>
        public static string GetSQLValidate(string ListField, string tablename, string condition)
        {
            // The query always ends with "AND @ConditionOut", so an empty condition is replaced by
            // the always-true " 1=1 " to keep the SQL well formed.
            if (String.IsNullOrEmpty(condition)) condition = " 1=1 ";

            // The @ names here are text placeholders that string Replace fills in on return; they
            // are not command parameters.
            string sql = @"
                    SELECT a.* FROM dbo.@TableName a,
                    (SELECT @ListField ,
                           MAX(VALID_DATE) VALID_DATE 
                             FROM dbo.@TableName WHERE VALID_DATE <= Getdate() GROUP BY @ListField) b
                     WHERE @ListCondition  
                     AND a.VALID_DATE = b.VALID_DATE AND @ConditionOut";
            string[] listfield = ListField.Split(',');
            const string part_condition = "a.@field = b.@field ";
            string condition_search = "";
                // For ListField "A,B", each pass appends "a.X = b.X " plus "  AND ", giving "a.A =
                // b.A   AND a.B = b.B   AND ".
                for (int i=0;i<listfield.Length;i++)
                {
                    condition_search = condition_search + part_condition.Replace("@field",listfield[i]) +"  AND ";
                }
                // Cuts the last five characters (" AND ") of the trailing "  AND ", leaving one
                // space, so the join condition does not end in a dangling AND.
                condition_search = condition_search.Remove(condition_search.Length - 5, 5);


            // String.Replace substitutes every occurrence, so both @TableName spots (outer table
            // and subquery) get the same table.
            return sql.Replace("@TableName", tablename).Replace("@ListField", ListField).Replace("@ListCondition", condition_search).Replace("@ConditionOut",condition);
            
        }
        /// <summary>
        /// Same query as the overload above, but the cutoff is by_limited_date, formatted by
        /// Functions.ParseDate, instead of Getdate(). This lets the caller read the rates that were
        /// in force on a past or future date.
        /// </summary>
        public static string GetSQLValidate(string ListField, string tablename,DateTime by_limited_date, string condition)
        {
            if (String.IsNullOrEmpty(condition)) condition = " 1=1 ";

            string sql = @"
                    SELECT a.* FROM dbo.@TableName a,
                    (SELECT @ListField ,
                           MAX(VALID_DATE) VALID_DATE 
                             FROM dbo.@TableName WHERE VALID_DATE <= @by_limited_date GROUP BY @ListField) b
                     WHERE @ListCondition  
                     AND a.VALID_DATE = b.VALID_DATE AND @ConditionOut";
            string[] listfield = ListField.Split(',');
            const string part_condition = "a.@field = b.@field ";
            string condition_search = "";
            for (int i = 0; i < listfield.Length; i++)
            {
                condition_search = condition_search + part_condition.Replace("@field", listfield[i]) + "  AND ";
            }
            condition_search = condition_search.Remove(condition_search.Length - 5, 5);


            return sql.Replace("@TableName", tablename).Replace("@ListField", ListField).Replace("@ListCondition", condition_search).Replace("@by_limited_date", GARRERIA.Base.Utilities.Functions.ParseDate(by_limited_date)).Replace("@ConditionOut", condition);
        }
        #endregion
        #region Hàm lấy thông tin tiêu thụ nhiên liệu
        /// <summary>
        /// Looks up the vehicle's quality and type in DM_VEHICLE, then adds empty-run fuel to
        /// loaded fuel. Example: an IS_NON_ITEM row with 30 and km_hd 200 gives 30*200/100 = 60; a
        /// loaded row with 2, km_cohang 150 and volume 10000 gives 2*150/100*10000/1000 = 30; the
        /// total is 90.
        /// </summary>
        public static decimal GetFuel_Consumption(GARRERIA.Base.Systems.GARRERIAMain ftsmain,DataSet DataSet, string vehicle_id,string item_id, decimal km_hd, decimal km_cohang, decimal volume)
        {
            decimal _fuel = 0;
            string vqi = "";
            string vti = "";
            // The DataSet must contain tables named DM_VEHICLE and TP_FUEL_CONSUMPTION, or the
            // indexer returns null and the loop throws.
            foreach (DataRow row in DataSet.Tables["DM_VEHICLE"].Rows) {
                if (row["VEHICLE_ID"].ToString() == vehicle_id)
                {
                    vqi = row["VEHICLE_QUALITY_ID"].ToString();
                            vti = row["VEHICLE_TYPE_ID"].ToString();
                    break;
                }
            }

            
            // First pass: only the first row matching type, quality and IS_NON_ITEM true sets
            // _fuel; break ignores any later matches.
            foreach (DataRow rows in DataSet.Tables["TP_FUEL_CONSUMPTION"].Rows)
            {
                if (rows["VEHICLE_TYPE_ID"].ToString() == vti && rows["VEHICLE_QUALITY_ID"].ToString() == vqi && Convert.ToBoolean(rows["IS_NON_ITEM"]))
                {
                    if (DataSet.Tables["TP_FUEL_CONSUMPTION"].Rows.Count <= 0)
                    {
                        _fuel = 0;
                        break;
                    }
                    else _fuel = Convert.ToDecimal(rows["FUEL_CONSUMPTION"]) * km_hd / 100;
                    break;
                }
            }
            // Second pass adds the loaded-distance fuel onto the empty-run value instead of
            // replacing it.
            foreach (DataRow rows in DataSet.Tables["TP_FUEL_CONSUMPTION"].Rows)
            {
                if (rows["VEHICLE_TYPE_ID"].ToString() == vti && rows["VEHICLE_QUALITY_ID"].ToString() == vqi && !Convert.ToBoolean(rows["IS_NON_ITEM"]))
                {
                    if (DataSet.Tables["TP_FUEL_CONSUMPTION"].Rows.Count <= 0)
                    {
                        break;
                    }
                    _fuel = _fuel + Convert.ToDecimal(rows["FUEL_CONSUMPTION"]) * km_cohang / 100 * volume/1000;
                    break;
                }
            }
            return _fuel;
        }
        /// <summary>
        /// Empty-run fuel from the first matching IS_NON_ITEM row: rate*km_hd/100*route ratio*load
        /// ratio, e.g. 30*200/100*1*1.1 = 66. Returns 0 when no row matches.
        /// </summary>
        public static decimal GetFuel_Non_Item(GARRERIA.Base.Systems.GARRERIAMain ftsmain, DataTable tp_fuel_consumption, string vqi, string vti, decimal km_hd, decimal vehicleloadratio, decimal routepointratio1)
        {
            decimal _fuel = 0;
           DataTable tbl = tp_fuel_consumption;
           foreach (DataRow rows in tbl.Rows)
            {
                if (rows["VEHICLE_TYPE_ID"].ToString() == vti && rows["VEHICLE_QUALITY_ID"].ToString() == vqi && Convert.ToBoolean(rows["IS_NON_ITEM"]))
                {
                    decimal route_point_ratio = routepointratio1;
                    // A zero or negative route ratio is treated as 1, so a missing ratio does not
                    // zero the result; vehicleloadratio gets no such default, and 0 there gives 0.
                    if (route_point_ratio <= 0)
                    {
                        route_point_ratio = 1;
                    }
                    
                    if (tbl.Rows.Count <= 0)
                    {
                        _fuel = 0;
                        break;
                    }
                    else {
                    _fuel = Convert.ToDecimal(rows["FUEL_CONSUMPTION"]) * km_hd / 100*route_point_ratio*vehicleloadratio;
                        break;
                    }
                }
            }
            return _fuel;
        }

        /// <summary>
        /// Loaded fuel from the first matching row with IS_NON_ITEM false, e.g.
        /// 2*150/100*10000/1000*1*1 = 30. Route ratio ≤ 0 becomes 1, and no match returns 0.
        /// </summary>
        public static decimal GetFuel_Has_Item(GARRERIA.Base.Systems.GARRERIAMain ftsmain, DataTable tp_fuel_consumption, string vqi, string vti, decimal km_cohang, decimal volume, decimal vehicleloadratio, decimal routepointratio1)
        {
            decimal _fuel = 0;
            DataTable tbl = tp_fuel_consumption;
            foreach (DataRow rows in tbl.Rows)
            {
                if (rows["VEHICLE_TYPE_ID"].ToString() == vti && rows["VEHICLE_QUALITY_ID"].ToString() == vqi && !Convert.ToBoolean(rows["IS_NON_ITEM"]))
                {
                    decimal route_point_ratio = routepointratio1;
                    if (route_point_ratio <= 0)
                    {
                        route_point_ratio = 1;
                    }
                    if (tbl.Rows.Count <= 0)
                    {
                        break;
                    }
                    _fuel =   Convert.ToDecimal(rows["FUEL_CONSUMPTION"]) * km_cohang / 100 * volume / 1000*route_point_ratio*vehicleloadratio;
                    
                        break;
                }
            }
            return _fuel;
        }

        /// <summary>
        /// Like GetFuel_Non_Item but ignores IS_NON_ITEM, so it uses the first row with matching
        /// type and quality whichever flag it carries. The result therefore depends on row order.
        /// </summary>
        public static decimal GetFuel(GARRERIA.Base.Systems.GARRERIAMain ftsmain,DataTable tp_fuel_consumption, string vqi, string vti, decimal km_hd, decimal vehicleloadratio, decimal routepointratio1)
        {
            decimal _fuel = 0;
            DataTable tbl = tp_fuel_consumption;
            foreach (DataRow rows in tbl.Rows)
            {
                if (rows["VEHICLE_TYPE_ID"].ToString() == vti && rows["VEHICLE_QUALITY_ID"].ToString() == vqi)
                {
                    decimal route_point_ratio = routepointratio1;
                    if (route_point_ratio <= 0)
                    {
                        route_point_ratio = 1;
                    }
                    if (tbl.Rows.Count <= 0)
                    {
                        _fuel = 0;
                        break;
                    }
                    else
                    {
                        _fuel = Convert.ToDecimal(rows["FUEL_CONSUMPTION"]) * km_hd / 100 * route_point_ratio * vehicleloadratio;
                        break;
                    }
                }
            }
            return _fuel;
        }

        /// <summary>
        /// Returns volume/1000*PUMP_FUEL from the first row for the vehicle type; for example,
        /// volume 8000 and PUMP_FUEL 5 give 40. A null or empty table, or no matching row, gives 0.
        /// </summary>
        public static decimal GetFuel_Pump(GARRERIA.Base.Systems.GARRERIAMain ftsmain, DataTable tp_consumption_pump, string vehicle_type_id, decimal volume)
        {
            if (tp_consumption_pump != null && tp_consumption_pump.Rows.Count>0)
            {
                foreach (DataRow rows in tp_consumption_pump.Rows )
                {
                    if (rows["VEHICLE_TYPE_ID"].ToString() == vehicle_type_id)
                    {
                        
                        return  volume/1000 *Convert.ToDecimal( rows["PUMP_FUEL"]);
                    }
               }

            }
            return decimal.Zero;
        }



        /// <summary>
        /// Each leg's distance times its route point, summed: inbound 50 × 1 plus outbound 60 × 2
        /// gives 170.
        /// </summary>
        public static decimal GetKM_hd(decimal distance_inbound, decimal distance_outbound, decimal route_point_inbound, decimal route_point_outbound)
        {
            return distance_inbound * route_point_inbound + distance_outbound * route_point_outbound;
        }
        /// <summary>
        /// Converts each value with Convert.ToDecimal before the same sum; a null reference
        /// converts to 0, while DBNull.Value throws InvalidCastException.
        /// </summary>
        public static decimal GetKM_hd(object distance_inbound, object distance_outbound, object route_point_inbound, object route_point_outbound)
        {
            return Convert.ToDecimal( distance_inbound) * Convert.ToDecimal(route_point_inbound) + Convert.ToDecimal(distance_outbound) * Convert.ToDecimal(route_point_outbound);
        }

        /// <summary>
        /// Picks rows whose IS_FOLLOW_CLASS matches the flag, compares ITEM_CLASS_ID when following
        /// class and ITEM_ID otherwise, and multiplies the first match's COST by amount_shell. For
        /// example, COST 15000 × 12 gives 180000; no match gives 0.
        /// </summary>
        public static decimal GetLoadingCost(GARRERIA.Base.Systems.GARRERIAMain ftsmain, DataTable tp_loading_cost, string value_id, int amount_shell, bool is_follow_class)
        {
            decimal _fuel = 0;
            foreach (DataRow rows in tp_loading_cost.Rows)
            {
                // Convert.ToInt16 maps a boolean column value to 1 or 0, so the flag can be
                // compared as a number.
                if (Convert.ToInt16(rows["IS_FOLLOW_CLASS"]) == (is_follow_class ? 1 : 0))
                {
                    if (rows[is_follow_class ? "ITEM_CLASS_ID" : "ITEM_ID"].ToString ()== value_id)
                    {

                        _fuel =  Convert.ToDecimal(rows["COST"]);
                        break;
                    }
                  }
                }
            return _fuel * amount_shell;
        }

        /// <summary>
        /// Same product without a table lookup, for callers that already hold the unit cost.
        /// </summary>
        public static decimal GetLoadingCost( int amount_shell, decimal cost)
        {

            return amount_shell * cost;
        }

       
        #endregion
    }
}
