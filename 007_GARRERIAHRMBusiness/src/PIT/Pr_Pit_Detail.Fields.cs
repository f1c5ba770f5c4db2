// Members of Pr_Pit_Detail that its pieces use and none of them declares.
using System;

namespace GARRERIA.HRMBusiness.PIT
{
    public partial class Pr_Pit_Detail
    {
        private const string FIELD_2024 = "FIELD_2024";
        private const string FIELD_ADDRESS = "FIELD_ADDRESS";
        private const string FIELD_COMMUNE = "FIELD_COMMUNE";
        private const string FIELD_CREATEDBY = "FIELD_CREATEDBY";
        private const string FIELD_CREATEDDATE = "FIELD_CREATEDDATE";
        private const string FIELD_DATECOMMITMENT = "FIELD_DATECOMMITMENT";
        private const string FIELD_DATEENDDECISION = "FIELD_DATEENDDECISION";
        private const string FIELD_DATEPERIOD = "FIELD_DATEPERIOD";
        private const string FIELD_DEBITAMOUNT = "FIELD_DEBITAMOUNT";
        private const string FIELD_DEBITCOUNTRY = "FIELD_DEBITCOUNTRY";
        private const string FIELD_DEBITCOUNTRYFOREIGN = "FIELD_DEBITCOUNTRYFOREIGN";
        private const string FIELD_DEBITELECTRONIC = "FIELD_DEBITELECTRONIC";
        private const string FIELD_DEDUCTIONAMOUNT = "FIELD_DEDUCTIONAMOUNT";
        private const string FIELD_DEPENDANTAMOUNT = "FIELD_DEPENDANTAMOUNT";
        private const string FIELD_DISTRICT = "FIELD_DISTRICT";
        private const string FIELD_EMPLOYEE = "FIELD_EMPLOYEE";
        private const string FIELD_FIELD1 = "FIELD_FIELD1";
        private const string FIELD_FIELD10 = "FIELD_FIELD10";
        private const string FIELD_FIELD11 = "FIELD_FIELD11";
        private const string FIELD_FIELD12 = "FIELD_FIELD12";
        private const string FIELD_FIELD13 = "FIELD_FIELD13";
        private const string FIELD_FIELD15 = "FIELD_FIELD15";
        private const string FIELD_FIELD2 = "FIELD_FIELD2";
        private const string FIELD_FIELD3 = "FIELD_FIELD3";
        private const string FIELD_FIELD4 = "FIELD_FIELD4";
        private const string FIELD_FIELD5 = "FIELD_FIELD5";
        private const string FIELD_FIELD6 = "FIELD_FIELD6";
        private const string FIELD_FIELD7 = "FIELD_FIELD7";
        private const string FIELD_FIELD8 = "FIELD_FIELD8";
        private const string FIELD_FIELD9 = "FIELD_FIELD9";
        private const string FIELD_FIELD_14 = "FIELD_FIELD_14";
        private const string FIELD_INCOME_TAX = "FIELD_INCOME_TAX";
        private const string FIELD_LASTMODIFIEDBY = "FIELD_LASTMODIFIEDBY";
        private const string FIELD_LASTMODIFIEDDATE = "FIELD_LASTMODIFIEDDATE";
        private const string FIELD_MONTH = "FIELD_MONTH";
        private const string FIELD_PROVINCE = "FIELD_PROVINCE";
        private const string FIELD_RECORDSTATUS = "FIELD_RECORDSTATUS";
        private const string FIELD_SELFPITAMOUNT = "FIELD_SELFPITAMOUNT";
        private const string FIELD_STT = "FIELD_STT";
        private const string FIELD_TAXABLEINCOME = "FIELD_TAXABLEINCOME";
        private const string FIELD_TAXCODE = "FIELD_TAXCODE";
        private const string FIELD_TAXPAID = "FIELD_TAXPAID";
        private const string FIELD_TAXUNIT = "FIELD_TAXUNIT";
        private const string FIELD_TEXT1 = "FIELD_TEXT1";
        private const string FIELD_TEXT2 = "FIELD_TEXT2";
        private const string FIELD_TEXT3 = "FIELD_TEXT3";
        private const string FIELD_TEXT4 = "FIELD_TEXT4";
        private const string FIELD_TEXT5 = "FIELD_TEXT5";
        private const string FIELD_TOTALDEDUCTIONPIT = "FIELD_TOTALDEDUCTIONPIT";
        private const string FIELD_TOTALDEPENDANTPIT = "FIELD_TOTALDEPENDANTPIT";
        private const string FIELD_TOTALINCOME = "FIELD_TOTALINCOME";
        private const string FIELD_TOTALINCOMEPIT = "FIELD_TOTALINCOMEPIT";
        private const string FIELD_YEAR = "FIELD_YEAR";
    }
}
