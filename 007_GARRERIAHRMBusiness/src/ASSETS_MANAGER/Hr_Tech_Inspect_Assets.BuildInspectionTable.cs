/*
 * Builds a monthly asset inspection grid. Asset rows with one receiver code are copied into a
 * table that gains a UserId column, a value column and a reason column for each day of DayStart's
 * month, and a Reason column. BuildInspectionTable shapes the table and writes one or two rows per
 * asset. For each row, FillInspectionDays looks up inspection records by date and AssetReception
 * and writes a cost or error text, plus an HTML-style reason, into the day columns. Both methods
 * rely on the DayStart member, which sets the month length and the first matched date.
 */
using GARRERIA.Base.Classes;
using System;
using System.Data;
using System.Linq;

namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
    public partial class Hr_Tech_Inspect_Assets : ObjectBase
    {
        /// <summary>
        /// details supplies the inspection records and the employee id, and assets supplies the
        /// rows to list. The result keeps the asset table's schema, so the copied columns, such as
        /// AssetReception, ProductOrigin and AssetsReceiverCode, must exist in assets.
        /// </summary>
        private DataTable BuildInspectionTable(DataTable assets, DataTable details, string tableName, string departmentId)
        {
            // Each filter runs twice, once for Any and once for CopyToDataTable, because
            // CopyToDataTable throws on an empty sequence. When nothing matches, Clone gives an
            // empty table with the same columns, so the later column lookups still succeed.
            DataTable departmentRows = details.AsEnumerable().Where(record => ((record.Field<string>("DepartmentId")) == departmentId)).Any() ? details.AsEnumerable().Where(record => ((record.Field<string>("DepartmentId")) == departmentId)).CopyToDataTable() : details.Clone(), assetRows = assets.AsEnumerable().Where(record => ((record.Field<string>("AssetsReceiverCode")) == "520047")).Any() ? assets.AsEnumerable().Where(record => ((record.Field<string>("AssetsReceiverCode")) == "520047")).CopyToDataTable() : assets.Clone(), result = assetRows.Clone();
            result.TableName = tableName;
            // Month length comes from DayStart. For example, a February 2024 start gives 29, so
            // the table gets columns 1 to 29 and 1_Reason to 29_Reason.
            int daysInMonth = DateTime.DaysInMonth(DayStart.Year, DayStart.Month);
            result.Columns.Add("UserId");
            for (int day = 1; day <= daysInMonth; day += 1)
            {
                result.Columns.Add(day.ToString());
                result.Columns.Add(string.Concat(day, "_Reason"));
            }
            result.Columns.Add("Reason");
            // Only the first department row feeds UserId, and with none every row gets "0".
            DataRow employeeRow = departmentRows.Rows.Count > 0 ? departmentRows.Rows[0] : null;
            int counter = 0;
            foreach (DataRow assetRow in assetRows.Rows)
            {
                if (departmentId == "520005")
                {
                    // step takes 0 then 119, so this branch writes exactly two rows per asset.
                    for (int step = 0; step < 120; step += 119)
                    {
                        DataRow newRow = result.NewRow();
                        counter += 1;
                        newRow["AssetReception"] = assetRow["AssetReception"];
                        newRow["ReceiverName"] = assetRow["ReceiverName"];
                        newRow["ProductCode"] = assetRow["ProductCode"];
                        newRow["BarCode"] = assetRow["BarCode"];
                        newRow["ProductVendor"] = assetRow["ProductVendor"];
                        newRow["ProductSerial"] = assetRow["ProductSerial"];
                        newRow["Name"] = assetRow["Name"];
                        newRow["UserId"] = (employeeRow != null ? employeeRow["MA_CBNV"].ToString() : "0");
                        // counter runs across all assets, so the split depends on the row's
                        // overall position. Counter 1 and 2 give codes 0 and 1 under "Nhận",
                        // counter 3 gives code 2 under "Bàn giao", and counter 4 gives code 2
                        // under "Nhận".
                        if (counter % 3 == 0)
                        {
                            newRow["Reason"] = "Bàn giao";
                            newRow["AssetsReceiverCode"] = counter / 3 + 1;
                            // In this branch the days are matched against the department-filtered
                            // records only.
                            FillInspectionDays(newRow, daysInMonth, departmentRows, DayStart, assetRow["AssetReception"].ToString(), 1);
                        }
                        else
                        {
                            newRow["AssetsReceiverCode"] = counter / 2;
                            newRow["Reason"] = "Nhận";
                            FillInspectionDays(newRow, daysInMonth, departmentRows, DayStart, assetRow["AssetReception"].ToString(), 0);
                        }
                        result.Rows.Add(newRow);
                    }
                }
                else
                {
                    // Other departments get one row per asset, numbered 1, 2, 3 in order. Their
                    // days are matched against the whole details table rather than the department
                    // subset.
                    DataRow newRow = result.NewRow();
                    counter += 1;
                    newRow["AssetsReceiverCode"] = counter;
                    newRow["AssetReception"] = assetRow["AssetReception"];
                    newRow["ReceiverName"] = assetRow["ReceiverName"];
                    newRow["ProductCode"] = assetRow["ProductCode"];
                    newRow["BarCode"] = assetRow["BarCode"];
                    newRow["ProductVendor"] = assetRow["ProductVendor"];
                    newRow["ProductSerial"] = assetRow["ProductSerial"];
                    newRow["Name"] = assetRow["Name"];
                    newRow["ProductOrigin"] = assetRow["ProductOrigin"];
                    newRow["ProductType"] = assetRow["ProductType"];
                    newRow["Reason"] = "";
                    newRow["UserId"] = (employeeRow != null ? employeeRow["MA_CBNV"].ToString() : "0");
                    FillInspectionDays(newRow, daysInMonth, details, DayStart, assetRow["AssetReception"].ToString(), 0);
                    result.Rows.Add(newRow);
                }
            }
            return result;
        }
        /// <summary>
        /// Writes every day cell of the row, so days without a record are set to empty text.
        /// </summary>
        private void FillInspectionDays(DataRow row, int daysInMonth, DataTable details, DateTime dayStart, string assetReception, int inspectionType)
        {
            // Day runs from 0 to daysInMonth - 1 and writes to column day + 1, so columns 1 to
            // daysInMonth get filled.
            for (int day = 0; day <= daysInMonth - 1; day += 1)
            {
                string column = day.ToString();
                // Matching uses the loop day counted from dayStart, the day of column day + 1, and
                // compares CheckDate as a "dd/MM/yyyy" string.
                DataTable matches = details.AsEnumerable().Where(s => s.Field<string>("CheckDate") == dayStart.AddDays(day).ToString("dd/MM/yyyy") && s.Field<string>("AssetReception") == assetReception).Any() ? details.AsEnumerable().Where(s => s.Field<string>("CheckDate") == dayStart.AddDays(day).ToString("dd/MM/yyyy") && s.Field<string>("AssetReception") == assetReception).CopyToDataTable() : details.Clone();
                if (matches.Rows.Count > 0)
                {
                    // If several records share a date and AssetReception, only the first one is
                    // shown.
                    DataRow check = matches.Rows[0];
                    column = (day + 1).ToString();
                    bool costWritten = false;
                    if (check["ErrorTypeName"].ToString() == "Lỗi sản phẩm")
                    {
                        if (Convert.ToDouble(check["Cost"]) > 0.5)
                        {
                            string errorName = check["ErrorName"].ToString();
                            double cost = Convert.ToDouble(check["Cost"]);
                            // The format drops trailing zero decimals and groups thousands with
                            // the current culture's separator. For example, under an English
                            // culture 1234.5 becomes "1,234.5" and 200000 becomes "200,000".
                            string costText = cost.ToString("#,##0.##").Trim();
                            // The ErrorName groups only change the suffix. The first group shows
                            // the full amount, the next two append "x 10%" or "x 20%", and any
                            // other name shows the bare number.
                            if (errorName.Equals("Mua lại 100% giá gốc") || (errorName.Equals("Sửa chữa") || errorName.Equals("Bán Phế Phẩm")))
                            {
                                row[column] = $"{costText} đồng";
                            }
                            else if (errorName.Equals("Bồi thường mức 10%") || (errorName.Equals("Sửa chữa 10%") || errorName.Equals("Thay mới lặt vặt 10%")))
                            {
                                row[column] = $"{costText} x 10% đồng";
                            }
                            else if (errorName.Equals("Bồi thường mức 20%") || (errorName.Equals("Sữa chữa 20%") || errorName.Equals("Thay mới phế phẩm 20%")))
                            {
                                row[column] = $"{costText} x 20% đồng";
                            }
                            else
                            {
                                row[column] = costText;
                            }
                            costWritten = true;
                        }
                    }
                    // costWritten keeps the ErrorName fallback from overwriting a cost just
                    // written.
                    if (!costWritten)
                    {
                        row[column] = check["ErrorName"].ToString();
                    }
                    // The reason text joins parts with "<Br>- ", e.g. "<Br>- name<Br>- Ngày
                    // dd/MM/yyyy<Br>- Mô tả chi tiết: ...". A blank Description or RecoveryCost
                    // part is left out.
                    string reason = $"<Br>- {check["CheckName"].ToString()}";
                    string prefix = reason;
                    // CheckDate is already the "dd/MM/yyyy" text the day was matched on.
                    reason = $"{prefix}<Br>- Ngày {check["CheckDate"]}";
                    if (!string.IsNullOrWhiteSpace(check["Description"].ToString()))
                    {
                        reason = $"{reason}<Br>- {"Mô tả chi tiết: " + check["Description"].ToString()}";
                    }
                    if (!string.IsNullOrWhiteSpace(check["RecoveryCost"].ToString()))
                    {
                        reason = $"{reason}<Br>- {"Chi phí khắc phục: " + check["RecoveryCost"].ToString()}";
                    }
                    row[$"{column}_Reason"] = reason;
                }
                else
                {
                    // With no record that day, both cells are cleared so the column holds empty
                    // text rather than DBNull.
                    column = (day + 1).ToString();
                    row[column] = string.Empty;
                    row[$"{column}_Reason"] = string.Empty;
                }
            }
        }
    }
}
