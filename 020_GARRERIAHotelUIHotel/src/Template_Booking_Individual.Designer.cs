    #region

    using System;
    using System.Collections;
    using System.Data;
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Systems;
    using GARRERIA.Base.Utilities;
    using GARRERIA.HotelBusiness.Hotel;
    using GARRERIA.HotelReport;
    using GARRERIA.ReportBase;
    using GARRERIA.Base.Forms;

    #endregion

    namespace GARRERIA.HotelUI.Hotel
    {
        public class Template_Booking_Individual : TransactionOutput
        {
            #region Field
            Ht_Booking_Individual_Manager mHt_Booking_Individual_Manager;

            #endregion

            #region Contructor
            public Template_Booking_Individual()
            {
                InitializeComponent();
            }

            public Template_Booking_Individual( GARRERIAMain ftsmain, Ht_Booking_Individual_Manager manager, string filename, int numberblank)
                : base(ftsmain, manager, null, manager.ht_Folio.TableName, filename, numberblank )
            {
                // Khởi tạo các component
                this.InitializeComponent();
                //Gan template
                this.mHt_Booking_Individual_Manager = manager;
                //Gán datasource
                this.SetDataSource();
            
                //Gán giá trị tham số
                this.SetParameter();
            }
            #endregion

            #region Method

            public override void SetDataSource()
            {
                this.DataSet = new DataSet();
                DataTable dtDetail = this.ManagerBase.ObjectList[0].DataTable;
                DataTable dtNew = dtDetail.Clone();
                dtNew.Columns.Add(new DataColumn("DEPOSIT", typeof(decimal)));
                dtNew.Columns.Add(new DataColumn("BALANCE_AMOUNT", typeof(decimal)));
                
                dtNew.TableName = "Template_Booking_Individual";
                this.DataSet.Tables.Add(dtNew);

                foreach (DataRow row in dtDetail.Rows)
                {
                    DataRow rowNew = dtNew.NewRow();
                    rowNew.ItemArray = (object[])row.ItemArray.Clone();
                    rowNew["ROOM_CLASS_ID"] = this.GARRERIAMain.TableManager.GetRowValue(this.ManagerBase.DataSet.Tables["DM_ROOM_CLASS"], "DM_ROOM_CLASS", rowNew["ROOM_CLASS_ID"].ToString());
                    rowNew["DEPOSIT"] = Convert.ToDecimal(Ht_Deposit.GetAmountFolio(this.GARRERIAMain, this.mHt_Booking_Individual_Manager.ht_Folio.DataTable.Rows[0]["PR_KEY"]));
                    rowNew["BALANCE_AMOUNT"] = Convert.ToDecimal(rowNew["TOTAL_AMOUNT_ORIG"]) - Convert.ToDecimal(rowNew["DEPOSIT"]);

                    dtNew.Rows.Add(rowNew);
                }

                dtNew.AcceptChanges();

                //Gán Datasource
                this.DataSource = DataSet;

                //Gán Datamember
                this.DataMember = "Template_Booking_Individual";
            }

            protected override string GetParameter(string paraname)
            {
                //Lấy các khai báo System
                int DECIMAL_AMOUNT = (int)this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
                int DECIMAL_AMOUNT_ORIG = (int)this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");

                Ht_Booking_Individual_Manager manager = (Ht_Booking_Individual_Manager)this.ManagerBase;

                //Lấy giá trị cần gán trong paraname truyền vào
                switch (paraname)
                {
                    #region Công ty
                    case "COMPANY_NAME":
                        return this.GARRERIAMain.SystemVars.GetSystemVar("COMPANY_NAME").ToString().Trim();
                    case "COMPANY_ADDRESS":
                        return this.GARRERIAMain.SystemVars.GetSystemVar("COMPANY_ADDRESS").ToString();
                    case "COMPANY_PHONE":
                        if (this.GARRERIAMain.SystemVars.GetSystemVar("FAX").ToString().Trim() == "" || this.GARRERIAMain.SystemVars.GetSystemVar("FAX").ToString().Trim() == string.Empty)
                        {
                            return this.GARRERIAMain.SystemVars.GetSystemVar("PHONE_NUMBER").ToString().Trim();
                        }
                        else
                        {
                            return this.GARRERIAMain.SystemVars.GetSystemVar("PHONE_NUMBER").ToString().Trim() + " - " + this.GARRERIAMain.SystemVars.GetSystemVar("FAX").ToString().Trim();
                        }
                    case "COMPANY_FAX":
                        return this.GARRERIAMain.SystemVars.GetSystemVar("FAX").ToString().Trim(); 
                    case "COMPANY_TAX_FILE_NUMBER":
                        return this.GARRERIAMain.SystemVars.GetSystemVar("TAX_FILE_NUMBER").ToString().Trim();
                    #endregion
                    #region Folio
                    case "TRAN_NO":
                        return manager.ht_Folio.DataTable.Rows[0]["TRAN_NO"].ToString();
                    case "TRAN_DATE":
                        return Functions.ConvertDateToString((DateTime)manager.ht_Folio.DataTable.Rows[0]["TRAN_DATE"]);
                    case "BOOKING_TYPE":
                        return manager.ht_Folio.DataTable.Rows[0]["BOOKING_TYPE"].ToString();
                    case "ARRIVE_DATE":
                        return Functions.ConvertDateToString((DateTime)manager.ht_Folio.DataTable.Rows[0]["ARRIVE_DATE"]);
                    case "DEPART_DATE":
                        return Functions.ConvertDateToString((DateTime)manager.ht_Folio.DataTable.Rows[0]["DEPART_DATE"]);
                    case "RELEASE_DAYS":
                        return manager.ht_Folio.DataTable.Rows[0]["RELEASE_DAYS"].ToString();
                    case "RELEASE_DATE":
                        return Functions.ConvertDateToString((DateTime)manager.ht_Folio.DataTable.Rows[0]["RELEASE_DATE"]);
                    case "PAX":
                        return manager.ht_Folio.DataTable.Rows[0]["PAX"].ToString();
                    case "MARKET_ID":
                        return manager.ht_Folio.DataTable.Rows[0]["MARKET_ID"].ToString();
                    case "MARKET_NAME":
                        return this.GARRERIAMain.TableManager.GetRowValue(manager.DataSet.Tables["DM_MARKET"], "DM_MARKET", manager.ht_Folio.DataTable.Rows[0]["MARKET_ID"].ToString());
                    case "RATE_TYPE_ID":
                        return manager.ht_Folio.DataTable.Rows[0]["RATE_TYPE_ID"].ToString();
                    case "RATE_TYPE_NAME":
                        return this.GARRERIAMain.TableManager.GetRowValue(manager.DataSet.Tables["DM_RATE_TYPE"], "DM_RATE_TYPE", manager.ht_Folio.DataTable.Rows[0]["RATE_TYPE_ID"].ToString());
                    case "DISCOUNT_TYPE":
                        return manager.ht_Folio.DataTable.Rows[0]["DISCOUNT_TYPE"].ToString();
                    case "DISCOUNT_RATE":
                        return manager.ht_Folio.DataTable.Rows[0]["DISCOUNT_RATE"].ToString();
                    case "COMMISSION_TYPE":
                        return manager.ht_Folio.DataTable.Rows[0]["COMMISSION_TYPE"].ToString();
                    case "COMMISSION_RATE":
                        return manager.ht_Folio.DataTable.Rows[0]["COMMISSION_RATE"].ToString();
                    case "VAT_TAX_ID":
                        return manager.ht_Folio.DataTable.Rows[0]["VAT_TAX_ID"].ToString();
                    case "VAT_TAX_NAME":
                        return this.GARRERIAMain.TableManager.GetRowValue(manager.DataSet.Tables["DM_VAT_TAX"], "DM_VAT_TAX", manager.ht_Folio.DataTable.Rows[0]["VAT_TAX_ID"].ToString());
                    case "SERVICE_RATE":
                        return manager.ht_Folio.DataTable.Rows[0]["SERVICE_RATE"].ToString();
                    case "ROOM_CLASS_ID":
                        return manager.ht_Folio.DataTable.Rows[0]["ROOM_CLASS_ID"].ToString();
                    case "ROOM_CLASS_NAME":
                        return this.GARRERIAMain.TableManager.GetRowValue(manager.DataSet.Tables["DM_ROOM_CLASS"], "DM_ROOM_CLASS", manager.ht_Folio.DataTable.Rows[0]["ROOM_CLASS_ID"].ToString());
                    case "ROOM_ID":
                        return manager.ht_Folio.DataTable.Rows[0]["ROOM_ID"].ToString();
                    case "ROOM_NAME":
                        return this.GARRERIAMain.TableManager.GetRowValue(manager.DataSet.Tables["DM_ROOM"], "DM_ROOM", manager.ht_Folio.DataTable.Rows[0]["ROOM_ID"].ToString());
                    case "UNIT_PRICE_ORIG":
                        return manager.ht_Folio.DataTable.Rows[0]["UNIT_PRICE_ORIG"].ToString();
                    case "PR_DETAIL_ID":
                        return manager.ht_Folio.DataTable.Rows[0]["PR_DETAIL_ID"].ToString();
                    case "PR_DETAIL_NAME":
                        return this.GARRERIAMain.TableManager.GetRowValue(manager.DataSet.Tables["DM_PR_DETAIL"], "DM_PR_DETAIL", manager.ht_Folio.DataTable.Rows[0]["PR_DETAIL_ID"].ToString());
                    #endregion
                    #region Khách
                    case "GUEST_FIRST_NAME":
                        return manager.ObjectList[2].DataTable.Rows[0]["GUEST_LAST_NAME"].ToString() + "," + manager.ObjectList[2].DataTable.Rows[0]["GUEST_FIRST_NAME"].ToString();
                    case "GUEST_LAST_NAME":
                        return manager.ObjectList[2].DataTable.Rows[0]["GUEST_LAST_NAME"].ToString();
                    case "GUEST_TITLE":
                        return manager.ObjectList[2].DataTable.Rows[0]["GUEST_TITLE"].ToString();
                    case "GUEST_ADDRESS":
                        return manager.ObjectList[2].DataTable.Rows[0]["GUEST_ADDRESS"].ToString();
                    case "COUNTRY_ID":
                        return manager.ObjectList[2].DataTable.Rows[0]["COUNTRY_ID"].ToString();
                    case "COUNTRY_NAME":
                        return this.GARRERIAMain.TableManager.GetRowValue(manager.DataSet.Tables["DM_COUNTRY"], "DM_COUNTRY", manager.ObjectList[2].DataTable.Rows[0]["COUNTRY_ID"].ToString());
                    case "NATIONALITY_ID":
                        return manager.ObjectList[2].DataTable.Rows[0]["NATIONALITY_ID"].ToString();
                    case "NATIONALITY_NAME":
                        return this.GARRERIAMain.TableManager.GetRowValue(manager.DataSet.Tables["DM_NATIONALITY"], "DM_NATIONALITY", manager.ObjectList[2].DataTable.Rows[0]["NATIONALITY_ID"].ToString());
                    case "RELIGION_ID":
                        return manager.ObjectList[2].DataTable.Rows[0]["RELIGION_ID"].ToString();
                    case "RELIGION_NAME":
                        return this.GARRERIAMain.TableManager.GetRowValue(manager.DataSet.Tables["DM_RELIGION"], "DM_RELIGION", manager.ObjectList[2].DataTable.Rows[0]["RELIGION_ID"].ToString());
                    case "PHONE":
                        if (manager.ObjectList[2].DataTable.Rows[0]["FAX"].ToString() == "" || manager.ObjectList[2].DataTable.Rows[0]["FAX"].ToString() == string.Empty)
                        {
                            return manager.ObjectList[2].DataTable.Rows[0]["PHONE"].ToString();
                        }
                        else
                        {
                            return manager.ObjectList[2].DataTable.Rows[0]["PHONE"].ToString() + " - " + manager.ObjectList[2].DataTable.Rows[0]["FAX"].ToString();
                        }
                    case "FAX":
                        return manager.ObjectList[2].DataTable.Rows[0]["FAX"].ToString(); 
                    case "EMAIL":
                        return manager.ObjectList[2].DataTable.Rows[0]["EMAIL"].ToString();
                    case "GENDER":
                        return manager.ObjectList[2].DataTable.Rows[0]["EMAIL"].ToString(); 
                    case "DOB":
                        return Functions.ConvertDateToString((DateTime)manager.ObjectList[2].DataTable.Rows[0]["DOB"]);
                    case "IDENTITY_TYPE":
                        return manager.ObjectList[2].DataTable.Rows[0]["IDENTITY_TYPE"].ToString();
                    case "IDENTITY_NO":
                        return manager.ObjectList[2].DataTable.Rows[0]["IDENTITY_NO"].ToString(); 
                    case "IDENTITY_DATE":
                        return Functions.ConvertDateToString((DateTime)manager.ObjectList[2].DataTable.Rows[0]["IDENTITY_DATE"]);
                    case "VISA_NO":
                        return manager.ObjectList[2].DataTable.Rows[0]["VISA_NO"].ToString(); 
                    case "VISA_DATE":
                        return Functions.ConvertDateToString((DateTime)manager.ObjectList[2].DataTable.Rows[0]["VISA_DATE"]);
                    case "VISA_EXPIRE_DATE":
                        return Functions.ConvertDateToString((DateTime)manager.ObjectList[2].DataTable.Rows[0]["VISA_EXPIRE_DATE"]);
                    case "CURRENCY_ID":
                        return manager.ObjectList[2].DataTable.Rows[0]["CURRENCY_ID"].ToString();
                    case "CURRENCY_NAME":
                        return this.GARRERIAMain.TableManager.GetRowValue(manager.DataSet.Tables["DM_CURRENCY"], "DM_CURRENCY", manager.ObjectList[2].DataTable.Rows[0]["CURRENCY_ID"].ToString());
                    case "EXCHANGE_RATE":
                        return manager.ObjectList[2].DataTable.Rows[0]["EXCHANGE_RATE"].ToString();
                    case "COMMENTS":
                        return manager.ObjectList[2].DataTable.Rows[0]["COMMENTS"].ToString();
                    #endregion
                    case "DEPOSIT":
                        return Functions.ConvertToString2(Functions.Round(Ht_Deposit.GetAmountFolio(this.GARRERIAMain, manager.ht_Folio.DataTable.Rows[0]["PR_KEY"]), 0), this.GARRERIAMain.GARRERIACultureInfo);
                    default:
                        return "";
                }
            }

            public override ArrayList GetPrarameterList()
            {
                ArrayList altmp = new ArrayList();
                altmp.Add("COMPANY_NAME");
                altmp.Add("COMPANY_ADDRESS");
                altmp.Add("COMPANY_PHONE");
                altmp.Add("COMPANY_FAX");
                altmp.Add("COMPANY_TAX_FILE_NUMBER");
                // Folio
                altmp.Add("TRAN_NO");
                altmp.Add("TRAN_DATE");
                altmp.Add("BOOKING_TYPE");
                altmp.Add("ARRIVE_DATE");
                altmp.Add("DEPART_DATE");
                altmp.Add("RELEASE_DAYS");
                altmp.Add("RELEASE_DATE");
                altmp.Add("PAX");
                altmp.Add("MARKET_ID");
                altmp.Add("MARKET_NAME");
                altmp.Add("RATE_TPYE_ID");
                altmp.Add("RATE_TYPE_NAME");
                altmp.Add("DISCOUNT_TPYE");
                altmp.Add("DISCOUNT_RATE");
                altmp.Add("COMMISSION_TYPE");
                altmp.Add("COMMISSION_RATE");
                altmp.Add("VAT_TAX_ID");
                altmp.Add("VAT_TAX_NAME");
                altmp.Add("SERVICE_RATE");
                altmp.Add("ROOM_CLASS_ID");
                altmp.Add("ROOM_CLASS_NAME");
                altmp.Add("ROOM_ID");
                altmp.Add("ROOM_NAME");
                altmp.Add("UNIT_PRICE_ORIG");
                altmp.Add("PR_DETAIL_ID");
                altmp.Add("PR_DETAIL_NAME");
                // Khách
                altmp.Add("GUEST_FIRST_NAME");
                altmp.Add("GUEST_LAST_NAME");
                altmp.Add("GUEST_TITLE");
                altmp.Add("GUEST_ADDRESS");
                altmp.Add("COUNTRY_ID");
                altmp.Add("COUNTRY_NAME");
                altmp.Add("NATIONALITY_ID");
                altmp.Add("NATIONALITY_NAME");
                altmp.Add("RELIGION_ID");
                altmp.Add("RELIGION_NAME");
                altmp.Add("PHONE");
                altmp.Add("FAX");
                altmp.Add("EMAIL");
                altmp.Add("GENDER");
                altmp.Add("DOB");
                altmp.Add("IDENTITY_TYPE");
                altmp.Add("IDENTITY_NO");
                altmp.Add("IDENTITY_DATE");
                altmp.Add("VISA_NO");
                altmp.Add("VISA_DATE");
                altmp.Add("VISA_EXPIRE_DATE");
                altmp.Add("CURRENCY_ID");
                altmp.Add("CURRENCY_NAME");
                altmp.Add("EXCHANGE_RATE");
                altmp.Add("COMMENTS");
                altmp.Add("DEPOSIT");
                return altmp;
            }
            #endregion

            #region Dispose

            private System.ComponentModel.IContainer components;

            /// <summary> 
            /// Clean up any resources being used.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }

            #region Component Designer generated code

            /// <summary> 
            /// Required method for Designer support - do not modify 
            /// the contents of this method with the code editor.
            /// </summary>
            private void InitializeComponent()
            {
                this.components = new System.ComponentModel.Container();
            }
            #endregion
            #endregion
        }
    }
