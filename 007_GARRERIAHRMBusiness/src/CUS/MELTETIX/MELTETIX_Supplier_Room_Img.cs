/*
 * Loads the rows of one table into the shared DataSet and describes its columns. The constructor
 * passes the table name to ObjectBase, runs LoadData unless isEmpty is true, then always runs
 * LoadFields. LoadData builds an SQL text from a base string plus fragments chosen by Condittion,
 * is_Background and the public filter fields, binds three string parameters, and fills the
 * DataSet. LoadOtherDm adds lookup tables to the same DataSet, two of them built from the code
 * lists in MELTETIX_Img_Type. With isEmpty false, LoadData runs inside the constructor, so the
 * filter fields are still string.Empty and is_Background is false; filters set afterwards apply
 * only to a later LoadData call.
 */
#region CÁC THƯ VIỆN
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
#endregion

namespace GARRERIA.HRMBusiness.CUS.MELTETIX
{
    /// <summary>
    /// Data object for one table; the public filter fields below must be set before LoadData for
    /// them to shape the query.
    /// </summary>
    public class MELTETIX_Supplier_Room_Img : ObjectBase
    {
        #region THUỘC TÍNH KHỞI

        /// <summary>
        /// Khởi tạo.
        /// </summary>
        /// <param name="garreriaMain">Lớp GARRERIAMain.</param>
        /// <param name="isEmpty">Khởi tạo có tồn tại dữ liệu đầu vào không.</param>
        public MELTETIX_Supplier_Room_Img(GARRERIAMain garreriaMain, bool isEmpty, bool NoDanhmuc)
            : base(garreriaMain, A.bz4("987597F683961D27AE4F36B916609A27"), NoDanhmuc)
        {
			// isEmpty true skips the query, leaving the DataSet without rows so the caller can set
			// filters first.
			if (!isEmpty)
			{
				LoadData();
			}
            // Runs after LoadData, so the field list is built whether or not data was loaded.
            LoadFields();
		}

		/// <summary>
		/// Khởi tạo trường dữ liệu
		/// </summary>
		public override void LoadFields()
		{
			// Replacing the list on each call keeps repeated LoadFields calls from adding
			// duplicate entries.
			FieldCollection = new List<FieldInfo>();

            // Registers twelve fields in this order: three strings, two dates, a boolean, four
            // dates, a string and an Int32, each with the flag false.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.bz4("B1B7E869E6E9EEFC677F9ECDD2EF2296"), DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.bz4("AC38DCC71CF6240B6198DB991E7B27F0"), DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.bz4("5A2AD8817CC48E00AF80E04739F37503"), DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.bz4("E19BF8AB514E10641107104E421A36FC"), DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.bz4("BDBF802D6B20AEC2C86C5A69F59CA4B5"), DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.bz4("6A67B2878C57CEF6159C0E94A9DFE7CB"), DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.bz4("1DB3499292387BD8075259DA690C2AFD"), DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.bz4("E132D17A91C547A51402BA550FEBBC6C"), DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.bz4("C10B4014DBC4F8964F31EF3F81E2DCD5"), DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.bz4("E076C21D011704B2A58D5F292553C511"), DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.bz4("7A61A5392FB2902BAA2BD3401E7BA8F0"), DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, A.bz4("D8C30A6BA52ED5158BCF2AF48A29553C"), DbType.Int32, false));
        }

		/// <summary>
		/// Nạp dữ liệu
		/// </summary>
		public override void LoadData()
		{
           
            // Base query text; the fragments below are appended only when the Condittion check
            // passes.
            string sql = A.bz4("B8AD6C17CA31CC2E5EF565E4D0C6D25B");

            if (A.bz30(Condittion, string.Empty))
            {
                sql = A.bz22(sql, A.bz4("7D289E954FD8B4F8E0EC84E2D5D2E2FE"), Condittion);

                // Outside background mode each of the three filter fields adds its own fragment
                // independently, so any combination of them can apply.
                if (!is_Background)
                {
                    if (A.bz30(Supplier_Id, string.Empty))
                    {
                        sql = A.bz19(sql, A.bz4("D5A855AABD472C4BB04F7A431DB7204F"));
                    }

                    if (A.bz30(Fr_Key, string.Empty))
                    {
                        sql = A.bz19(sql, A.bz4("E87A2C79CA97A870164E38D49CA32B6E"));
                    }

                    if (A.bz30(Img_Type, string.Empty))
                    {
                        sql = A.bz19(sql, A.bz4("F539571C5CE47C11DEFC100DDE9F0E60"));
                    }
                }
                else
                {
                    // In background mode only Img_Type is checked; Supplier_Id and Fr_Key add
                    // nothing to the text.
                    if (A.bz30(Img_Type, string.Empty))
                    {
                        sql = A.bz19(sql, A.bz4("F539571C5CE47C11DEFC100DDE9F0E60"));
                    }
                    else
                    {
                        // Interleaves the five BG_ codes with fixed fragments in the order FLIGHT,
                        // SALE, SERVICE, SUPPLIER, MAIN, so a new background code is not picked up
                        // here unless it is added to this call too.
                        sql = A.bz36(sql, A.bz4("49A9372BE1C9256F9BC319931BB1A30E"), MELTETIX_Supplier_Room_Img.MELTETIX_Img_Type.BG_FLIGHT, A.bz4("317555AB6722C48283E5CEAD9D89E954"), MELTETIX_Supplier_Room_Img.MELTETIX_Img_Type.BG_SALE, A.bz4("180F0DB87FB4A0D9348BCBE960E822B0"), MELTETIX_Supplier_Room_Img.MELTETIX_Img_Type.BG_SERVICE, A.bz4("317555AB6722C48283E5CEAD9D89E954"), MELTETIX_Supplier_Room_Img.MELTETIX_Img_Type.BG_SUPPLIER, A.bz4("317555AB6722C48283E5CEAD9D89E954"), MELTETIX_Supplier_Room_Img.MELTETIX_Img_Type.BG_MAIN, A.bz4("515D7BC3C9B7D63CFD5AE0DAEFAFE70A"));
                    }
                }
            }

            // The command is built only after the text is final, because fragments can no longer
            // change it once created.
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

            // All three parameters are bound on every call, even when the SQL text did not receive
            // the fragment that uses them.
            GARRERIAMain.DbMain.AddInParameter(cmd, A.bz4("F661D9143E3CA00C700554381266A3FE"), DbType.String, Supplier_Id);
            // Uses the same name string as the second field registered in LoadFields.
            GARRERIAMain.DbMain.AddInParameter(cmd, A.bz4("AC38DCC71CF6240B6198DB991E7B27F0"), DbType.String, Img_Type);
            GARRERIAMain.DbMain.AddInParameter(cmd, A.bz4("B1B7E869E6E9EEFC677F9ECDD2EF2296"), DbType.String, Fr_Key);

            // Results go into the DataSet table named TableName, the name given to the base
            // constructor.
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
        }

		/// <summary>
		/// Nạp bảng danh mục
		/// </summary>
		public override void LoadOtherDm()
		{
            // NoDanhmuc true skips all lookup tables, leaving the DataSet with only the main
            // table.
            if(!NoDanhmuc)
            {
                // DataSet.Tables.IndexOf gives -1 for an absent name; this guard keeps an existing
                // lookup table from being loaded again.
                if (DataSet.Tables.IndexOf(A.bz4("EA1E84497D7C6E89AC708B9C226BA2DE")) < A.bz24(0))
                {
                    DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, A.bz4("EA1E84497D7C6E89AC708B9C226BA2DE"),
                        A.bz4("2FFE8221D6281B5FD2F295BA91109CBE"), A.bz4("7FCA073E8ECFC77CB70DF03C0715FDBC"));

                }
                if (DataSet.Tables.IndexOf(A.bz4("E44CD128ED9A24D62A092BD4FE4407DC")) < A.bz24(0))
                {
                    // Builds a two-column table, value from ItemCombobox.Id and text from Name,
                    // with one row per image-type item in list order.
                    List<ItemCombobox> item = MELTETIX_Img_Type.GetAllTypeImg(GARRERIAMain);

                    DataTable dt = new DataTable();
                    dt.TableName = A.bz4("E44CD128ED9A24D62A092BD4FE4407DC");
                    DataColumn valueColumn = dt.Columns.Add(A.bz4("8BB6524778715417181943E1F5E01D92"));
                    DataColumn textColumn = dt.Columns.Add(A.bz4("E6CAF8F44FD34AE1BA101CD89893F905"));
                    foreach (ItemCombobox it in item)
                    {
                        DataRow row = dt.NewRow();
                        row[A.bz4("8BB6524778715417181943E1F5E01D92")] = it.Id;
                        row[A.bz4("E6CAF8F44FD34AE1BA101CD89893F905")] = it.Name;
                        dt.Rows.Add(row);
                    }
                    // Adding the table under its own name lets the guard at the top of this block
                    // find it on the next call.
                    DataSet.Tables.Add(dt);
                }
                if (DataSet.Tables.IndexOf(A.bz4("A291DEDE5A1B67465F5D4FD81B00C9DD")) < A.bz24(0))
                {
                    // Same two-column layout as the previous table, filled with the five
                    // background codes instead.
                    List<ItemCombobox> item = MELTETIX_Img_Type.GetBackGroundImg(GARRERIAMain);

                    DataTable dt = new DataTable();
                    dt.TableName = A.bz4("A291DEDE5A1B67465F5D4FD81B00C9DD");
                    DataColumn valueColumn = dt.Columns.Add(A.bz4("8BB6524778715417181943E1F5E01D92"));
                    DataColumn textColumn = dt.Columns.Add(A.bz4("E6CAF8F44FD34AE1BA101CD89893F905"));
                    foreach (ItemCombobox it in item)
                    {
                        DataRow row = dt.NewRow();
                        row[A.bz4("8BB6524778715417181943E1F5E01D92")] = it.Id;
                        row[A.bz4("E6CAF8F44FD34AE1BA101CD89893F905")] = it.Name;
                        dt.Rows.Add(row);
                    }
                    DataSet.Tables.Add(dt);
                }
            }
        }
		#endregion

        #region PUBLIC CORE DATA

        /// <summary>
        /// Filter inputs read by LoadData; Supplier_Id, Img_Type and Fr_Key are also bound as
        /// command parameters.
        /// </summary>
        public string Supplier_Id = string.Empty;
        public string Img_Type = string.Empty;
        public string Fr_Key = string.Empty;
        public DateTime Day_Start;
        public DateTime Day_End;
        /// <summary>
        /// Switches LoadData between the three-filter branch and the background branch.
        /// </summary>
        public bool is_Background;
        #endregion

        /// <summary>
        /// Public class const.
        /// </summary>
        public static class MELTETIX_Img_Type
        {
            /// <summary>
            /// Code values shared by LoadData and the item-list methods below; the BG_ codes appear
            /// in both places.
            /// </summary>
            public static string SUP = A.bz4("B097441680EBB3F7E6114EB4443D75F6");
            public static string SUP_SER = A.bz4("06585A8C03635C8ED7BA7E828D64ECAD");
            public static string BG_FLIGHT = A.bz4("B71B6101CACB3BB70B1C09181B43F0B3");
            public static string BG_SUPPLIER = A.bz4("F195EAA44BC8E49FB214B072BF22BA1F");
            public static string BG_MAIN = A.bz4("E38CF7A1C4C396196E89A638418A33D4");
            public static string BG_SERVICE = A.bz4("CDCB462CEBFE03A8E126F63401D9CAC9");
            public static string BG_SALE = A.bz4("5EA3B7FBDF797E011CAC026BB05A7E20");
            public static string PRO = A.bz4("E987E296D49F844B6A2010AA6BA6EDE9");
            public static string PRO_ROO = A.bz4("3E222BB2104E209CA0466F5E957F91F1");
            
            /// <summary>
            /// Returns two items, SUP and SUP_SER; each label key joins a fixed prefix with the
            /// code rather than using the code alone.
            /// </summary>
            public static List<ItemCombobox> GetAllTypeImg(GARRERIAMain ftsmain)
            {

                return new List<ItemCombobox>(){
                    new ItemCombobox(SUP,ftsmain.ResourceManager.GetLocalizedText(A.bz19(A.bz4("9A2AB4B676FE7F1C4A0F875840094F56"), SUP), A.bz4("EF4C8D1B2E8473FE89543D72BC328F30"))),
                    new ItemCombobox(SUP_SER,ftsmain.ResourceManager.GetLocalizedText(A.bz19(A.bz4("9A2AB4B676FE7F1C4A0F875840094F56"), SUP_SER), A.bz4("65EA3790701A5A17848E923A5F6F3BC7")))
                 };
            }
            /// <summary>
            /// Returns five items in the order FLIGHT, SUPPLIER, MAIN, SERVICE, SALE, each labelled
            /// with the code itself as the key; this order sets the row order of the background
            /// lookup table.
            /// </summary>
            public static List<ItemCombobox> GetBackGroundImg(GARRERIAMain ftsmain)
            {

                return new List<ItemCombobox>(){
                   new ItemCombobox(BG_FLIGHT,ftsmain.ResourceManager.GetLocalizedText(BG_FLIGHT, A.bz4("ED7250D964134A377B1A292696C4D44A"))),
                   new ItemCombobox(BG_SUPPLIER,ftsmain.ResourceManager.GetLocalizedText(BG_SUPPLIER, A.bz4("A09FD40C49B31693EDCC660243FB6642"))),
                   new ItemCombobox(BG_MAIN,ftsmain.ResourceManager.GetLocalizedText(BG_MAIN, A.bz4("069ED4A82FC05E180865C0BD9D0BD912"))),
                   new ItemCombobox(BG_SERVICE,ftsmain.ResourceManager.GetLocalizedText(BG_SERVICE, A.bz4("7F09939B840B6206AEF30D4D77956CB0"))),
                   new ItemCombobox(BG_SALE,ftsmain.ResourceManager.GetLocalizedText(BG_SALE, A.bz4("9E4EE439E3A7E1C668155F6651AAD4C3"))),
                 };
            }
            /// <summary>
            /// Returns two items; PRO is looked up by its code alone, while PRO_ROO uses the same
            /// prefixed key form as GetAllTypeImg.
            /// </summary>
            public static List<ItemCombobox> GetProImg(GARRERIAMain ftsmain)
            {

                return new List<ItemCombobox>(){
                    new ItemCombobox(PRO,ftsmain.ResourceManager.GetLocalizedText(PRO, A.bz4("19CBE45AB731DA96A32483424E6B88DD"))),
                    new ItemCombobox(PRO_ROO,ftsmain.ResourceManager.GetLocalizedText(A.bz19(A.bz4("9A2AB4B676FE7F1C4A0F875840094F56"), PRO_ROO), A.bz4("3EEC1DBE45BAA73F5131EF21DFB698DE")))
                 };
            }
        }
    }
}
