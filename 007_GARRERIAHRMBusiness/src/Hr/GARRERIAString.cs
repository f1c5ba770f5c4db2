using System.Linq;

namespace GARRERIA.HRMBusiness.HR
{
    /// <summary>
    /// Column names of the CV import and the text steps the contract and leave-plan classes
    /// build their SQL and update strings with.
    /// </summary>
    internal static class GARRERIAString
    {
        /// <summary>The fourth GetFieldInfo argument of the imported CV columns.</summary>
        public const bool flaginf = false;
        public const string address = "address";
        public const string benefitproddesc1 = "benefitproddesc1";
        public const string benefitproddesc2 = "benefitproddesc2";
        public const string benefitproddesc4 = "benefitproddesc4";
        public const string benefitproddesc8 = "benefitproddesc8";
        public const string birthcountryname = "birthcountryname";
        public const string birthdistrictname = "birthdistrictname";
        public const string birthprovincename = "birthprovincename";
        public const string bloodgroup = "bloodgroup";
        public const string bloodgroupname = "bloodgroupname";
        public const string cardno = "cardno";
        public const string ceritificatehigh = "ceritificatehigh";
        public const string ceritificatelow = "ceritificatelow";
        public const string ceritificatemiddle = "ceritificatemiddle";
        public const string certificatedesc = "certificatedesc";
        public const string certificatedesc2 = "certificatedesc2";
        public const string certificatedesc3 = "certificatedesc3";
        public const string certificateofname2 = "certificateofname2";
        public const string certificateofname3 = "certificateofname3";
        public const string church = "church";
        public const string defaultaddressname = "defaultaddressname";
        public const string defaultcardtypename = "defaultcardtypename";
        public const string defaultcontactnumbername = "defaultcontactnumbername";
        public const string defaultemailaddressname = "defaultemailaddressname";
        public const string degree3 = "degree3";
        public const string district = "district";
        public const string eduname = "eduname";
        public const string eduname1 = "eduname1";
        public const string eduname2 = "eduname2";
        public const string eduname3 = "eduname3";
        public const string empname = "empname";
        public const string empname2 = "empname2";
        public const string empname3 = "empname3";
        public const string empname4 = "empname4";
        public const string empname5 = "empname5";
        public const string empname6 = "empname6";
        public const string empname7 = "empname7";
        public const string empname8 = "empname8";
        public const string expectpostname = "expectpostname";
        public const string expectsalary = "expectsalary";
        public const string firstname2 = "firstname2";
        public const string firstname3 = "firstname3";
        public const string firstname4 = "firstname4";
        public const string firstname5 = "firstname5";
        public const string firstname6 = "firstname6";
        public const string firstname7 = "firstname7";
        public const string firstname8 = "firstname8";
        public const string gpa = "gpa";
        public const string gpa3 = "gpa3";
        public const string gpalow = "gpalow";
        public const string gpalow3 = "gpalow3";
        public const string height = "height";
        public const string housenumber = "housenumber";
        public const string id = "id";
        public const string jobdescription = "jobdescription";
        public const string jobdescription1 = "jobdescription1";
        public const string jobdescription2 = "jobdescription2";
        public const string jobdescription3 = "jobdescription3";
        public const string jobdescription4 = "jobdescription4";
        public const string jobdescription5 = "jobdescription5";
        public const string jobdescription6 = "jobdescription6";
        public const string jobdescription7 = "jobdescription7";
        public const string jobdescription8 = "jobdescription8";
        public const string langpractice = "langpractice";
        public const string langpractice2 = "langpractice2";
        public const string langpractice3 = "langpractice3";
        public const string langpractice4 = "langpractice4";
        public const string langpractice5 = "langpractice5";
        public const string languagelevel = "languagelevel";
        public const string languagelevel1 = "languagelevel1";
        public const string languagelevelname = "languagelevelname";
        public const string languagelevelname1 = "languagelevelname1";
        public const string languagelevelname2 = "languagelevelname2";
        public const string languagelevelname3 = "languagelevelname3";
        public const string languagelevelname4 = "languagelevelname4";
        public const string languagelevelname5 = "languagelevelname5";
        public const string languagelevelname6 = "languagelevelname6";
        public const string languagelevelname7 = "languagelevelname7";
        public const string languagelevelname8 = "languagelevelname8";
        public const string lastname = "lastname";
        public const string m_birthdate = "m_birthdate";
        public const string m_degree = "m_degree";
        public const string m_degree2 = "m_degree2";
        public const string m_email = "m_email";
        public const string m_firstname = "m_firstname";
        public const string m_lastname = "m_lastname";
        public const string m_lastname2 = "m_lastname2";
        public const string m_lastname3 = "m_lastname3";
        public const string m_lastname4 = "m_lastname4";
        public const string m_lastname5 = "m_lastname5";
        public const string m_lastname6 = "m_lastname6";
        public const string m_lastname7 = "m_lastname7";
        public const string m_lastname8 = "m_lastname8";
        public const string m_lname2 = "m_lname2";
        public const string m_lname3 = "m_lname3";
        public const string m_lname4 = "m_lname4";
        public const string m_lname5 = "m_lname5";
        public const string m_lname6 = "m_lname6";
        public const string m_lname7 = "m_lname7";
        public const string m_lname8 = "m_lname8";
        public const string m_mobileno = "m_mobileno";
        public const string m_other = "m_other";
        public const string m_other2 = "m_other2";
        public const string m_other3 = "m_other3";
        public const string m_other4 = "m_other4";
        public const string m_otherlang = "m_otherlang";
        public const string m_otherlang2 = "m_otherlang2";
        public const string m_otherlang3 = "m_otherlang3";
        public const string m_otherlang4 = "m_otherlang4";
        public const string m_period = "m_period";
        public const string m_place = "m_place";
        public const string m_place2 = "m_place2";
        public const string m_province = "m_province";
        public const string m_religonname = "m_religonname";
        public const string m_status = "m_status";
        public const string m_store = "m_store";
        public const string m_subdistrict = "m_subdistrict";
        public const string m_telexpno3 = "m_telexpno3";
        public const string m_txt = "m_txt";
        public const string m_year1 = "m_year1";
        public const string marriedstatusname = "marriedstatusname";
        public const string month1 = "month1";
        public const string month2 = "month2";
        public const string name = "name";
        public const string name2 = "name2";
        public const string name3 = "name3";
        public const string name4 = "name4";
        public const string name5 = "name5";
        public const string name6 = "name6";
        public const string name7 = "name7";
        public const string name8 = "name8";
        public const string nationalityname = "nationalityname";
        public const string no1 = "no1";
        public const string no2 = "no2";
        public const string no3 = "no3";
        public const string no4 = "no4";
        public const string no5 = "no5";
        public const string no6 = "no6";
        public const string no7 = "no7";
        public const string no8 = "no8";
        public const string numberdesc1 = "numberdesc1";
        public const string numberdesc2 = "numberdesc2";
        public const string numberdesc3 = "numberdesc3";
        public const string numberdesc4 = "numberdesc4";
        public const string pdt = "pdt";
        public const string positiondesc = "positiondesc";
        public const string positiondesc2 = "positiondesc2";
        public const string positiondesc3 = "positiondesc3";
        public const string positiondesc4 = "positiondesc4";
        public const string positiondesc5 = "positiondesc5";
        public const string positiondesc6 = "positiondesc6";
        public const string positiondesc7 = "positiondesc7";
        public const string positiondesc8 = "positiondesc8";
        public const string postnumber = "postnumber";
        public const string recommendby = "recommendby";
        public const string renivig = "renivig";
        public const string scsjtaxcard = "scsjtaxcard";
        public const string sexname = "sexname";
        public const string ssopassport = "ssopassport";
        public const string start = "start";
        public const string statusgrad = "statusgrad";
        public const string statusgrad2 = "statusgrad2";
        public const string statusgrad3 = "statusgrad3";
        public const string study = "study";
        public const string tdt = "tdt";
        public const string telexpno = "telexpno";
        public const string telexpno1 = "telexpno1";
        public const string telexpno2 = "telexpno2";
        public const string telexpno3 = "telexpno3";
        public const string telexpno4 = "telexpno4";
        public const string textemail = "textemail";
        public const string textemail1 = "textemail1";
        public const string uid = "uid";
        public const string usr = "usr";
        public const string weight = "weight";
        public const string xcase = "xcase";
        public const string year = "year";
        public const string year1 = "year1";
        public const string year2 = "year2";
        public const string year3 = "year3";

        /// <summary>A format with {n} places is filled in; parts without one are joined with spaces.</summary>
        public static string FormatString(params string[] parts)
        {
            if (parts.Length > 1 && parts[0] != null && parts[0].Contains("{"))
                return string.Format(parts[0], parts.Skip(1).Cast<object>().ToArray());
            return string.Join(" ", parts.Where(p => !string.IsNullOrEmpty(p)));
        }

        /// <summary>An empty string array of the given length, filled by index.</summary>
        public static string[] SPIntoStr(int count)
        {
            return Enumerable.Repeat(string.Empty, count).ToArray();
        }

        public static string CombineString(string[] parts)
        {
            return string.Concat(parts);
        }
    }
}
