/*
 * Loads purchase-order material data into a DataSet with three tables and hands it to the
 * TransactionOutput report base, along with named text values for the report's parameters. Each
 * data-loading constructor stores filter keys or a mode flag, then runs LoadData, SetDataSource
 * and SetParameter in that order, so the queries see the keys and the binding sees the filled
 * tables. LoadData has two paths. The distinct path lists purchase orders that have sample test
 * history, then reads aql rows and log-file rows for one of them. The filtered path chains three
 * queries, and the second is limited to the detail keys the first returned. Both paths fill tables
 * named PO, Invoice_Info and labeltag, which GetParameter later reads for totals and comma-joined
 * lists.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
using GARRERIA.Tools;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.ReportBase;

namespace GARRERIA.HRMUI.MES
{
    public partial class Rpt_Mes_Material_Po : TransactionOutput
    {
        /// <summary>
        /// Holds the PO, Invoice_Info and labeltag tables filled by LoadData; it is also the object
        /// bound as the report's data source.
        /// </summary>
        DataSet dataSet_Report = null;
        /// <summary>
        /// Chooses the LoadData branch; only the bool constructor sets it, and it must be set
        /// before LoadData runs.
        /// </summary>
        private bool isdistinct = false;
        private string mainKey = string.Empty;
        /// <summary>
        /// Optional warehouse filter compared with po_detail.po_order_wh; empty means no warehouse
        /// clause.
        /// </summary>
        private string warehouseKey = string.Empty;
        /// <summary>
        /// Optional supplier filter compared with po_detail.po_supplier_key; empty means no
        /// supplier clause.
        /// </summary>
        private string supplierKey = string.Empty;

        /// <summary>
        /// Parameterless constructor: builds only the components and loads no data, so
        /// dataSet_Report stays null.
        /// </summary>
        public Rpt_Mes_Material_Po()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds the report from a dictionary of filter keys and runs the filtered LoadData path.
        /// </summary>
        public Rpt_Mes_Material_Po(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, Dictionary<string, string> list) : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            InitializeComponent();
            dataSet_Report = new DataSet();
            // The dictionary indexer throws KeyNotFoundException if any of the three keys is
            // absent, so callers must supply all three, even if some are empty.
            mainKey = list["Po_Material_Group_Key"];
            warehouseKey = list["Po_Material_Wh_Key"];
            supplierKey = list["Po_Supplier_Key"];
            // The keys are assigned first because LoadData builds its WHERE clauses from them.
            LoadData();
            SetDataSource();
            SetParameter();
        }

        /// <summary>
        /// Uses only one key, so the supplier and warehouse filters stay empty. The value becomes
        /// mainKey, which the material query compares with po_master_key, and the detail and master
        /// queries compare with group_department.
        /// </summary>
        public Rpt_Mes_Material_Po(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, string po_detail_key) : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            InitializeComponent();
            dataSet_Report = new DataSet();
            // supplierKey and warehouseKey keep their empty defaults, so only this key's clauses
            // are added to the queries.
            mainKey = po_detail_key;
            LoadData();
            SetDataSource();
            SetParameter();
        }

        /// <summary>
        /// Builds the report in the mode picked by the flag. When it is true, LoadData takes the
        /// distinct branch and ignores all filter keys.
        /// </summary>
        public Rpt_Mes_Material_Po(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, bool distinct) : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            InitializeComponent();
            // Assigned before LoadData, since LoadData reads it to pick its branch.
            isdistinct = distinct;
            dataSet_Report = new DataSet();
            LoadData();
            SetDataSource();
            SetParameter();
        }

        /// <summary>
        /// Runs its queries in sequence through DbMain and adds each result to dataSet_Report under
        /// a fixed table name. Later queries depend on values read from earlier results.
        /// </summary>
        public void LoadData()
        {
            string command;
            DbCommand sqlStringCommand;
            // The distinct branch returns early, so the filtered queries below run only when
            // isdistinct is false.
            if (isdistinct)
            {
                // Lists each purchase order with at least one po_detail row whose sample history
                // has a test code key. The isnull replacement makes a null key fail the
                // inequality, so those rows are dropped.
                command = "select distinct po_master.po_no, po_master.po_master_key, po_master.po_date from\r\npo_detail left join po_master on po_master.po_master_key = po_detail.po_master_key\r\nleft join po_material_sample_history on po_detail.po_detail_key = po_material_sample_history.po_detail_key\r\nwhere isnull( po_material_sample_history.test_code_key,'00000000-0000-0000-0000-000000000000') <> '00000000-0000-0000-0000-000000000000'";
                sqlStringCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(command);
                base.GARRERIAMain.DbMain.LoadDataSet(sqlStringCommand, dataSet_Report, "PO");
                // Takes the po_master_key of the first row in PO. The query has no ORDER BY, so
                // SQL does not fix which order comes first. At least one row must be returned, or
                // indexing row zero throws.
                mainKey = dataSet_Report.Tables["PO"].Rows[0]["po_master_key"].ToString();
                // Finds aql_type rows through the inspection_standard of the po_material_detail
                // matching the key, orders them by type_order and keeps the first. It then follows
                // test_type and table_1 to a default_key, reads the joined aql_base rows, and
                // keeps only those whose sample_level equals the inspect_level in
                // po_material_data.
                command = "select sample_level,aql,critical_defect,major_defect,minor_defect from (\r\n                                select aql_default.aql_default_key,aql_default.normal,aql_default.tightened,aql_default.reduce,aql_base.sample_level,aql_base.CRITICAL_DEFECT,aql_base.MAJOR_DEFECT , aql_base.MINOR_DEFECT from aql_base left join aql_default \r\n                                on aql_default.aql_base_key = aql_base.aql_base_key where aql_default.DEFAULT_KEY = (select default_key from aql_default_line where aql_default_line_key = (\r\n                                select table_1 from aql_default_line where aql_default_line_key = (\r\n\t                             select test_type from aql_type where aql_type_key = (\r\n\t                            select aql_type_key from (select po_material_detail.inspection_standard,po_material_detail.auto_aql from po_material_detail where po_material_detail.po_detail_key = @Po_Material_Group_Key) as _0 left join aql_default_line on aql_default_line.aql_default_line_no = _0.inspection_standard\r\n                                left join aql_default on aql_default.default_key = aql_default_line.default_key\r\n                                left join aql_type on aql_type.aql_default_key = aql_default.aql_default_key order by aql_type.type_order\r\n                                offset 0 rows fetch next 1 rows only)))) as _1 where sample_level = (select po_material_data.inspect_level from po_material_data where po_material_data.po_detail_key = @Po_Material_Group_Key) order by sample_level";
                sqlStringCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(command);
                // Guid.Parse throws FormatException if the stored key text is not a GUID; here the
                // key is bound as a Guid, unlike the string binding used in the filtered branch.
                base.GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, "Po_Material_Group_Key", DbType.Guid, Guid.Parse(mainKey));
                base.GARRERIAMain.DbMain.LoadDataSet(sqlStringCommand, dataSet_Report, "Invoice_Info");
                // Combines task rows that carry the fixed test-report log key with rows from
                // unscheduled for the same source key. UNION also removes duplicate rows across
                // both sets.
                command = "select Log_File_Key, PERFORMER_KEY, '' as Log_File_Description FROM Eng_PLAskMain WHERE SourceTable_Key = @Po_Material_Group_Key AND Log_File_Key = 'Log_File_Key_Test_Report'\r\n                UNION\r\n                select Log_File_Key, PERFORMER_KEY, '' as Log_File_Description from unscheduled where sourcetable_key = @Po_Material_Group_Key";
                sqlStringCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(command);
                base.GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, "Po_Material_Group_Key", DbType.Guid, Guid.Parse(mainKey));
                base.GARRERIAMain.DbMain.LoadDataSet(sqlStringCommand, dataSet_Report, "labeltag");
                // Stops here so the filtered queries do not add more rows to PO, Invoice_Info and
                // labeltag.
                return;
            }

            // The odd slots hold optional filter clauses and the even slots hold line breaks;
            // concatenating them gives one WHERE clause.
            string[] materialParts = new string[7];
            // WHERE 1 = 1 lets every optional clause start with AND whichever ones are present.
            // With only supplierKey set, the text after it becomes a blank line, the supplier AND
            // clause and another blank line.
            materialParts[0] = "select po_material_data.po_material_data_key,po_material_data.item_order,po_material_data.item_no,po_material_data.material_specification,po_material_data.required_date,po_material_data.po_quantity,po_material_data.measurement_type_1_key,\r\npo_material_data.measurement_type_2_key,po_material_data.remark as po_remark,po_material_data.po_price,po_material_data.po_ex_price,msu_master.msu_master_key,msu_master.msu_no,\r\nmsu_master.msu_name_tw,msu_master.msu_name_en,msu_master.msu_name_vn,po_material_detail.po_detail_key,po_material_detail.po_item_status_key,po_material_detail.item_existence,po_material_detail.sample_valid_day,po_material_detail.inspection_standard,\r\npo_material_detail.inspect_level,po_material_detail.auto_aql,po_material_detail.aql,po_material_detail.critical_defect,po_material_detail.major_defect,po_material_detail.minor_defect,po_material_detail.qms_manager,po_material_detail.coms_manager,po_material_detail.production_manager,\r\npo_material_detail.rd_manager,po_material_detail.test_manager,po_material_detail.customer_service_manager,po_material_detail.material_group_key,po_material_detail.incoming_standard,po_material_detail.standard_drawing,po_material_detail.drawing_no,\r\npo_material_detail.drawing_version,po_material_detail.drawing_date,po_material_detail.inspection_document,po_material_detail.applicable_document,po_material_detail.remark as po_material_remark,po_material_detail.user_create,po_material_detail.date_create,po_material_detail.user_update,po_material_detail.date_update,po_material_detail.extra_option, po_material_data.po_detail_key,\r\npo_material_group.material_group,po_material_group.material_group_name_tw,po_material_group.material_group_name_en,po_material_group.material_group_name_vn\r\nfrom po_material_data\r\nleft join po_material_detail on po_material_detail.po_detail_key = po_material_data.po_detail_key\r\nleft join msu_master on msu_master.msu_master_key = po_material_data.msu_master_key\r\nleft join po_material_group on po_material_group.po_material_group_key = po_material_detail.material_group_key\r\nleft join po_detail on po_detail.po_detail_key = po_material_data.po_detail_key\r\nWHERE 1 = 1\r\n";
            // A clause is included only when its key is non-empty. With all three keys empty, the
            // query returns every po_material_data row.
            materialParts[1] = mainKey != string.Empty ? "AND po_material_data.po_master_key = @Po_Material_Group_Key" : string.Empty;
            materialParts[2] = "\r\n";
            materialParts[3] = supplierKey != string.Empty ? "AND po_detail.po_supplier_key = @Po_Supplier_Key" : string.Empty;
            materialParts[4] = "\r\n";
            materialParts[5] = warehouseKey != string.Empty ? "AND po_detail.po_order_wh = @Po_Material_Wh_Key" : string.Empty;
            materialParts[6] = "\r\n";
            // The last separator is a line break, so the ORDER BY appended next starts on its own
            // line instead of running into the last clause.
            command = string.Concat(materialParts);
            // Sorting by item_order sets the row order of PO, and that order is the source of the
            // detail keys collected below.
            command = command + "order by po_material_data.item_order";
            sqlStringCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(command);
            // All three parameters are added whether or not their clause was included, and all are
            // bound as strings.
            base.GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, "Po_Supplier_Key", DbType.String, supplierKey);
            base.GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, "Po_Material_Group_Key", DbType.String, mainKey);
            base.GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, "Po_Material_Wh_Key", DbType.String, warehouseKey);
            // The rows loaded into PO drive both the detail-key list below and the po_quantity and
            // po_detail_key parameters.
            base.GARRERIAMain.DbMain.LoadDataSet(sqlStringCommand, dataSet_Report, "PO");

            // Collects the distinct po_detail_key values from PO, in first-seen order, to restrict
            // the detail query to the same items.
            List<object> detailKeys = dataSet_Report.Tables["PO"].AsEnumerable().Select((DataRow po_detail_key) => po_detail_key["po_detail_key"]).Distinct().ToList();
            List<string> detailKeyNames = new List<string>();
            // One placeholder name is made per key. For three keys the names are @po_detail_key_0,
            // @po_detail_key_1 and @po_detail_key_2, and index i links each name to detailKeys[i].
            for (int i = 0; i < detailKeys.Count; i++)
            {
                detailKeyNames.Add("@po_detail_key_" + i);
            }

            // Built like the material query: optional filters in odd slots, then a fixed IN list
            // closed by the last slot.
            string[] detailParts = new string[9];
            detailParts[0] = "select po_material_supplier.po_material_supplier_key,po_material_supplier.msu_master_key,po_material_supplier.discount_rate,po_material_supplier.supply_del_original,po_material_supplier.supply_del_promise,po_material_supplier.supply_lot_original,po_material_supplier.supply_lot_promise,po_material_supplier.est_start_date,po_material_supplier.est_end_date,po_material_supplier.main_supply_key,po_material_supplier.remark,po_material_supplier.user_create,po_material_supplier.date_create,po_material_supplier.user_update,po_material_supplier.date_update,po_material_supplier.extra_option,"
                + "po_detail.sample_quantity,po_detail.created_date,"
                + "msu_master.msu_no,msu_master.msu_name_tw,msu_master.msu_name_en,msu_master.msu_name_vn,\r\n                po_detail.po_detail_key,po_detail.po_supplier_key,po_detail.po_code_key,po_detail.script_key,po_detail.msu_master_key as po_msu_master_key,po_detail.unit_size,po_detail.unit_weight,po_detail.unit_al_weight,po_detail.packing,po_detail.owner,po_detail.booker,po_detail.applicant,po_detail.purchase,"
                + "po_detail.To_en_receive_name,po_detail.carton_no,po_detail.unit,po_detail.unit_price,po_detail.in_qty,po_detail.out_qty,po_detail.delivery_qty,po_detail.ex_quantity,po_detail.quantity,po_detail.quantity,po_detail.send_filename,po_detail.send_note,"
                + "po_detail.remark,po_detail.deadline,po_detail.deliver_final,po_detail.moq,po_detail.lot_size,po_detail.to_po_date,po_detail.to_send_date,po_detail.item_status_key,po_detail.adjust_type_key,po_detail.adjust_reason_key,po_detail.schd_var,po_detail.factory_status,po_detail.cus_status,po_detail.other,po_detail.user_inspector,po_detail.source_location,po_detail.brand_key,po_detail.grade,po_detail.surface,po_detail.related_file,po_detail.unit_thick,po_detail.unit_width,po_detail.unit_length,po_detail.carton_name,po_detail.no_operation,po_detail.no_unit,po_detail.unit_total,po_detail.ex_rate,po_detail.po_order_wh,po_detail.date_receipt,po_detail.group_currency,po_detail.group_department,po_detail.group_rate,po_detail.conversion_rate,po_detail.user_create,po_detail.date_create,po_detail.user_update,po_detail.date_update,po_detail.extra_option,msu_master.msu_master_key,po_supplier.supplier_key,po_supplier.supplier_no,po_supplier.supplier_short support_name,po_supplier.supplier_name_tw supplier_name,po_material_group.po_material_group_key,po_material_group.material_group,po_material_group.material_group_name_tw,po_material_group.material_group_name_en,po_material_group.material_group_name_vn,po_material_warehouse.po_material_wh_key,po_material_warehouse.material_wh,po_material_warehouse.material_wh_name_tw,po_material_warehouse.material_wh_name_en,po_material_warehouse.material_wh_name_vn,\r\n                test_code.test_code,test_code.test_code_name,test_code.test_code_name_en,test_code.test_code_name_vn,po_code.po_code,po_code.po_code_name,po_code.po_code_en,po_code.po_code_vn,po_script.po_script,po_script.script_name_tw script_name,script_name_en,script_name_vn,po_padunit_master.po_padunit_master_key,po_padunit_master.po_padunit_no,po_padunit_master.po_padunit_name_tw,po_padunit_master.po_padunit_name_en,po_padunit_master.po_padunit_name_vn,\r\n                po_packing.po_packing_key,po_packing.po_packing,po_packing.po_packing_name_tw,po_packing.po_packing_name_en,po_packing.po_packing_name_vn,currency.currency_key,currency.currency,currency.currency_description_tw,currency.currency_description,currency.currency_description_tw from po_detail\r\n                left join po_supplier on po_detail.po_supplier_key = po_supplier.po_supplier_key\r\n                left join msu_master on msu_master.msu_master_key = po_detail.msu_master_key\r\n                left join po_material_group on po_material_group.po_material_group_key = po_detail.group_department\r\n\t            left join po_material_warehouse on po_material_warehouse.po_material_wh_key = po_detail.po_order_wh\r\n\t            left join test_code on test_code.test_code_key = po_detail.po_code_key\r\n\t            left join po_code on po_code.po_code_key = po_detail.po_code_key\r\n\t            left join po_script on po_script.po_script_key = po_detail.script_key\r\n\t            left join po_padunit_master on po_padunit_master.po_padunit_master_key = po_detail.packing\r\n\t            left join po_packing on po_packing.po_packing_key = po_detail.packing\r\n\t            left join currency on currency.currency_key = po_detail.group_currency\r\n                left join po_material_supplier on po_material_supplier.po_detail_key = po_detail.po_detail_key\r\n                left join po_material_data on po_material_data.po_detail_key = po_detail.po_detail_key\r\n                left join po_material_detail on po_material_detail.po_detail_key = po_detail.po_detail_key\r\n                WHERE 1 = 1\r\n                ";
            // Here the group key is compared with po_detail.group_department, and the master query
            // below uses the same comparison.
            detailParts[1] = mainKey != string.Empty ? "AND po_detail.group_department = @Po_Material_Group_Key" : string.Empty;
            detailParts[2] = "\r\n                ";
            detailParts[3] = supplierKey != string.Empty ? "AND po_detail.po_supplier_key = @Po_Supplier_Key" : string.Empty;
            detailParts[4] = "\r\n                ";
            detailParts[5] = warehouseKey != string.Empty ? "AND po_detail.po_order_wh = @Po_Material_Wh_Key" : string.Empty;
            // The IN clause always follows the optional filters, so every detail row must also be
            // among the keys found in PO.
            detailParts[6] = "\r\n                AND po_detail.po_detail_key in (";
            // With no keys the list becomes IN (NULL). In SQL a comparison with NULL is never
            // true, so Invoice_Info gets no rows.
            detailParts[7] = detailKeyNames.Count > 0 ? string.Join(",", detailKeyNames) : "NULL";
            detailParts[8] = ")";
            command = string.Concat(detailParts);
            command = command + "\r\n                order by po_material_supplier.main_supply_key,po_material_data.item_order";
            sqlStringCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(command);
            base.GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, "Po_Supplier_Key", DbType.String, supplierKey);
            base.GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, "Po_Material_Group_Key", DbType.String, mainKey);
            base.GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, "Po_Material_Wh_Key", DbType.String, warehouseKey);
            // Binds each placeholder to its key by the same index used when naming it.
            // DbType.Object passes the value with the type the DataTable gave it.
            for (int i = 0; i < detailKeys.Count; i++)
            {
                base.GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, "po_detail_key_" + i, DbType.Object, detailKeys[i]);
            }
            // Ordered by main_supply_key then item_order. The supplier_name parameter reads this
            // table.
            base.GARRERIAMain.DbMain.LoadDataSet(sqlStringCommand, dataSet_Report, "Invoice_Info");

            // Same optional filters as above, placed inside a subquery on po_detail, so it selects
            // master rows that have at least one matching detail. There is no IN list here, unlike
            // the detail query.
            string[] masterParts = new string[7];
            masterParts[0] = "select distinct po_master_key,po_no,po_date,supplier_order,user_head_purchase,user_department_manager_purchase,user_officer_purchase,part_no,user_inspector,user_verifier,user_approved,approved_date,extra,TEST_CODE_KEY,delivery_key,INSPECTION_KEY,return_key,send_date,order_type_key,for_year,user_create,date_create,user_update,date_update,user_head_wh,user_department_manager_wh,user_officer_wh,approved_date_wh,remark,remark_wh,TAX,po_type_key,TRAFFIC_FEE,ACCOUNT_AP_KEY,PAY_TYPE_KEY,order_status_key,so_no,department_no,PAYMENT_TERM\r\nfrom po_master\r\nwhere po_master_key in (select po_detail.po_master_key from po_detail where 1 = 1\r\n";
            masterParts[1] = mainKey != string.Empty ? "AND po_detail.group_department = @Po_Material_Group_Key" : string.Empty;
            masterParts[2] = "\r\n";
            masterParts[3] = supplierKey != string.Empty ? "AND po_detail.po_supplier_key = @Po_Supplier_Key" : string.Empty;
            masterParts[4] = "\r\n";
            masterParts[5] = warehouseKey != string.Empty ? "AND po_detail.po_order_wh = @Po_Material_Wh_Key" : string.Empty;
            masterParts[6] = ")";
            // DISTINCT and the IN subquery each make any po_master row appear at most once,
            // however many details match.
            command = string.Concat(masterParts);
            sqlStringCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(command);
            base.GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, "Po_Supplier_Key", DbType.String, supplierKey);
            base.GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, "Po_Material_Group_Key", DbType.String, mainKey);
            base.GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, "Po_Material_Wh_Key", DbType.String, warehouseKey);
            // In filtered mode labeltag holds master rows, and the po_no parameter reads it.
            base.GARRERIAMain.DbMain.LoadDataSet(sqlStringCommand, dataSet_Report, "labeltag");
        }

        /// <summary>
        /// Must run after LoadData, because it binds the same DataSet instance that LoadData
        /// filled.
        /// </summary>
        public override void SetDataSource()
        {
            base.DataSource = dataSet_Report;
            base.DataSet = dataSet_Report;
            // tablename is passed in through the constructors, so the report's main member can be
            // any of PO, Invoice_Info or labeltag.
            base.DataMember = tablename;
        }

        /// <summary>
        /// Maps each parameter name to a text value. Most names read a trimmed system variable; the
        /// rest are built from localized strings, employee lookups or the loaded tables. Unknown
        /// names get an empty string.
        /// </summary>
        protected override string GetParameter(string paraname)
        {
            switch (paraname)
            {
                // Each system-variable case converts the stored value with ToString and then trims
                // it, so leading and trailing spaces never reach the report.
                case "Key_Cty":
                    return base.GARRERIAMain.SystemVars.GetSystemVar("Key_Cty").ToString().Trim();
                case "QMS_Manager":
                    return base.GARRERIAMain.SystemVars.GetSystemVar("qms_manager").ToString().Trim();
                case "GroupHeadAccount":
                    return base.GARRERIAMain.SystemVars.GetSystemVar("po_user_head_accounting").ToString().Trim();
                case "DirectorAccount":
                    return base.GARRERIAMain.SystemVars.GetSystemVar("account_director").ToString().Trim();
                case "Mst_Cty":
                    return base.GARRERIAMain.SystemVars.GetSystemVar("Mst_Cty").ToString().Trim();
                case "doc_type_name":
                    return base.GARRERIAMain.SystemVars.GetSystemVar("doc_type_name").ToString().Trim();
                case "EmployeeAccount":
                    return base.GARRERIAMain.SystemVars.GetSystemVar("po_user_officer_accounting").ToString().Trim();
                // Joins the localized prefix, today's day, the localized month word, the month
                // number, the year word and the year, with single spaces. Numbers are not
                // zero-padded, so day 5 of month 3 shows as "5" and "3".
                case "MSG_001":
                    return base.GARRERIAMain.MsgManager.Localize("MES_1744") +
                           " " +
                           DateTime.Today.Day + " " +
                           base.GARRERIAMain.MsgManager.Localize("month") +
                           " " +
                           DateTime.Today.Month + " " +
                           base.GARRERIAMain.MsgManager.Localize("year") +
                           " " +
                           DateTime.Today.Year;
                // Both employee cases look up the person whose key is in the user_head_create
                // system variable; the position lookup is for today's date.
                case "Employee_Name":
                    return Hr_Employee_Info_View.GetEmployee_Name(base.GARRERIAMain, base.GARRERIAMain.SystemVars.GetSystemVar("user_head_create").ToString().Trim());
                case "Employee_PositionCurrent":
                    return Hr_Employee_Position.GetEmployee_PositionCurrent(base.GARRERIAMain, base.GARRERIAMain.SystemVars.GetSystemVar("user_head_create").ToString().Trim(), DateTime.Today);
                case "po_no":
                    // Reads PO in distinct mode and labeltag otherwise, because po_no sits in
                    // those tables in each mode. Distinct values are joined with commas, for
                    // example "A1,A2".
                    return string.Join(",", dataSet_Report.Tables[isdistinct ? "PO" : "labeltag"].AsEnumerable().Select((DataRow po_no) => po_no.Field<string>("po_no")).Distinct());
                case "po_detail_key":
                    return string.Join(",", dataSet_Report.Tables["PO"].AsEnumerable().Select((DataRow po_detail_key) => po_detail_key.Field<string>("po_detail_key")).Distinct());
                case "supplier_name":
                    // Lists each distinct supplier_name from Invoice_Info once, joined with
                    // commas; an empty table gives an empty string.
                    return string.Join(",", dataSet_Report.Tables["Invoice_Info"].AsEnumerable().Select((DataRow supplier_name) => supplier_name.Field<string>("supplier_name")).Distinct());
                case "po_quantity":
                    // Adds up po_quantity across all PO rows, so an empty table gives "0".
                    // Field<decimal> throws on a DBNull value, so every row needs a quantity.
                    return dataSet_Report.Tables["PO"].AsEnumerable().Sum((DataRow po_quantity) => po_quantity.Field<decimal>("po_quantity"))
                        .ToString();
                // Names listed by GetPrarameterList but not handled above, such as Cty_Name and
                // Cty_Address, end here.
                default:
                    return "";
            }
        }

        /// <summary>
        /// Lists 16 parameter names, each of which GetParameter can be asked for.
        /// </summary>
        public override ArrayList GetPrarameterList()
        {
            // Two of these names have no case in GetParameter and so resolve to the empty default.
            return new ArrayList { "Key_Cty", "QMS_Manager", "Mst_Cty", "doc_type_name", "GroupHeadAccount", "DirectorAccount", "EmployeeAccount",
                "Cty_Name", "MSG_001", "Cty_Address", "Employee_Name", "Employee_PositionCurrent", "po_no", "po_detail_key", "supplier_name", "po_quantity" };
        }
    }
}
