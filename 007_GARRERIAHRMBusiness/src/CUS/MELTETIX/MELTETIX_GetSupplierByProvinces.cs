/*
 * Maps DataRow records onto two flat carrier classes: one holds supplier details, prices, ratings
 * and like counts, the other an image's view name, link and comments. Each class fills itself
 * through FromDataRow, which reads columns through that class's own copy of the tolerant
 * GetDataValue helper. A missing column, a database null or a failed conversion therefore yields
 * the type's default instead of an error. The image list on the supplier class is not filled by
 * this mapping and stays null until a caller sets it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.CUS.MELTETIX
{
    public class MELTETIX_GetSupplierByProvinces
    {
        public MELTETIX_GetSupplierByProvinces()
        { }

        /// <summary>
        /// Reads a column as T: a missing column, null, DBNull or a conversion failure gives
        /// default(T), which is null for strings and 0 for decimal or int. Enums go through
        /// Enum.ToObject and other types through Convert.ChangeType; for example, with T = int? a
        /// stored long 3 becomes int 3, returned as int? 3. A null row is not caught here and
        /// throws.
        /// </summary>
        public static T GetDataValue<T>(DataRow dataRow, string columnName)
        {
            T val = default(T);
            if (dataRow.Table.Columns.Contains(columnName))
            {
                try
                {
                    object dataValue = dataRow[columnName];
                    // Because default(string) is null, a database null here, like a missing
                    // column, turns a string property that started as string.Empty into null.
                    if (dataValue == null || DBNull.Value.Equals(dataValue))
                        return default(T);
                    if (typeof(T).IsEnum)
                    {
                        val = (T)Enum.ToObject(typeof(T), dataValue);
                    }
                    else
                    {
                        Type t = typeof(T);
                        // Convert.ChangeType cannot produce a Nullable type, so a nullable T is
                        // converted to its underlying type first.
                        t = Nullable.GetUnderlyingType(t) ?? t;
                        val = (T)Convert.ChangeType(dataValue, t);

                    }
                }
                catch
                {
                    //Không cho phép lỗi chỗ này.
                }

            }
            return val;
        }

        public string SUPPLIER_ID { get; set; } = string.Empty;
        public string SUPPLIER_NAME { get; set; } = string.Empty;
        public string SUPPLIER_TYPE_ID { get; set; } = string.Empty;
        public string MOBILE_PHONE { get; set; } = string.Empty;
        public string WORK_PHONE { get; set; } = string.Empty;
        public string ADDRESS { get; set; } = string.Empty;
        public string MAP_X { get; set; } = string.Empty;
        public string MAP_Y { get; set; } = string.Empty;
        public string MAP_Z { get; set; } = string.Empty;
        public string ADRRESS_MAP { get; set; } = string.Empty;
        public string REPRESENTATIVE { get; set; } = string.Empty;
        public string REPRESENTATIVE_PHONE { get; set; } = string.Empty;
        public decimal STAR_RATING { get; set; } 
        public decimal POINT_RATING { get; set; } 
        public decimal CENTER_DISTANCE { get; set; } 
        public string PR_KEY { get; set; } = string.Empty;
        public decimal PRICE_DEFAULT { get; set; } 
        public decimal REDUCED_PRICE { get; set; } 
        public string TIME_CHECK_OUT{ get; set; } = string.Empty;
        public string TIME_CHECK_IN { get; set; } = string.Empty;
        public string PROVINCE_NAME { get; set; } = string.Empty;
        public int IS_LIKE { get; set; } 
        public int SUM_LIKE { get; set; } 
        /// <summary>
        /// Starts null and is not assigned by FromDataRow, so callers must set it before reading
        /// it.
        /// </summary>
        public List<GetImgSupplier> GetImgSupplierList = null;

        /// <summary>
        /// Copies the row's columns into the properties in order and returns true. GetDataValue
        /// absorbs value and conversion errors, so false comes from a null row or the direct PR_KEY
        /// read below.
        /// </summary>
        public bool FromDataRow(DataRow dr)
        {
            try
            {
                SUPPLIER_ID = GetDataValue<string>(dr, GARRERIAConstant._SUPPLIER_ID);
                SUPPLIER_NAME = GetDataValue<string>(dr, GARRERIAConstant._SUPPLIER_NAME);
                SUPPLIER_TYPE_ID = GetDataValue<string>(dr, GARRERIAConstant._SUPPLIER_TYPE_ID);
                MOBILE_PHONE = GetDataValue<string>(dr, GARRERIAConstant._MOBILE_PHONE);
                WORK_PHONE = GetDataValue<string>(dr, GARRERIAConstant._WORK_PHONE);
                ADDRESS = GetDataValue<string>(dr, GARRERIAConstant._ADDRESS);
                MAP_X = GetDataValue<string>(dr, GARRERIAConstant._MAP_X);
                MAP_Y = GetDataValue<string>(dr, GARRERIAConstant._MAP_Y);
                MAP_Z = GetDataValue<string>(dr, GARRERIAConstant._MAP_Z);
                ADRRESS_MAP = GetDataValue<string>(dr, GARRERIAConstant._ADRRESS_MAP);
                REPRESENTATIVE = GetDataValue<string>(dr, GARRERIAConstant._REPRESENTATIVE);
                REPRESENTATIVE_PHONE = GetDataValue<string>(dr, GARRERIAConstant._REPRESENTATIVE_PHONE);
                STAR_RATING = GetDataValue<decimal>(dr, GARRERIAConstant._STAR_RATING);
                POINT_RATING = GetDataValue<decimal>(dr, GARRERIAConstant._POINT_RATING);
                CENTER_DISTANCE = GetDataValue<decimal>(dr, GARRERIAConstant._CENTER_DISTANCE);
                // PR_KEY is indexed directly instead of going through GetDataValue. A row without
                // that column throws and the method returns false, while a DBNull value becomes an
                // empty string through ToString.
                PR_KEY = (dr["PR_KEY"]).ToString();
                PRICE_DEFAULT = GetDataValue<decimal>(dr, GARRERIAConstant._PRICE_DEFAULT);
                REDUCED_PRICE = GetDataValue<decimal>(dr, GARRERIAConstant._REDUCED_PRICE);
                TIME_CHECK_OUT = GetDataValue<string>(dr, GARRERIAConstant._TIME_CHECK_OUT);
                TIME_CHECK_IN = GetDataValue<string>(dr, GARRERIAConstant._TIME_CHECK_IN);
                PROVINCE_NAME = GetDataValue<string>(dr, GARRERIAConstant._PROVINCE_NAME);
                IS_LIKE = GetDataValue<int>(dr, GARRERIAConstant._IS_LIKE);
                SUM_LIKE = GetDataValue<int>(dr, GARRERIAConstant._SUM_LIKE);
                return true;
            }
            catch (Exception)
            {

                // Properties assigned before the failing step keep their new values, so a false
                // result can leave the object partly filled.
                return false;
            }
        }
    }


    /// <summary>
    /// Holds one image entry, the element type of the supplier class's image list, filled from a
    /// row the same way.
    /// </summary>
    public class GetImgSupplier
    {
        public GetImgSupplier()
        { }

        public string NAME_IMG_VIEW { get; set; } = string.Empty;
        public string LINK_IMG { get; set; } = string.Empty;
        public string COMMENTS { get; set; } = string.Empty;
        /// <summary>
        /// Follows the same conversion rules as the supplier class's helper, but the two copies are
        /// separate, so a change to one does not reach the other.
        /// </summary>
        public static T GetDataValue<T>(DataRow dataRow, string columnName)
        {
            T val = default(T);
            if (dataRow.Table.Columns.Contains(columnName))
            {
                try
                {
                    object dataValue = dataRow[columnName];
                    if (dataValue == null || DBNull.Value.Equals(dataValue))
                        return default(T);
                    if (typeof(T).IsEnum)
                    {
                        val = (T)Enum.ToObject(typeof(T), dataValue);
                    }
                    else
                    {
                        Type t = typeof(T);
                        t = Nullable.GetUnderlyingType(t) ?? t;
                        val = (T)Convert.ChangeType(dataValue, t);

                    }
                }
                catch
                {
                    //Không cho phép lỗi chỗ này.
                }

            }
            return val;
        }
      
        /// <summary>
        /// Returns true once the three columns are read. Because GetDataValue catches conversion
        /// errors, false comes from an exception such as a null row.
        /// </summary>
        public bool FromDataRow(DataRow dr)
        {
            try
            {
                NAME_IMG_VIEW = GetDataValue<string>(dr, GARRERIAConstant._NAME_IMG_VIEW);
                LINK_IMG = GetDataValue<string>(dr, GARRERIAConstant._LINK_IMG);
                COMMENTS = GetDataValue<string>(dr, GARRERIAConstant._COMMENTS);
                return true;
            }
            catch (Exception)
            {

                return false;
            }
        }
    }
}
