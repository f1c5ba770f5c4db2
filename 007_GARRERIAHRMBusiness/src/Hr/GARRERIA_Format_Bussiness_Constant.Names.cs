// Names that Hr_Employee_Info_View_Now.4.cs reads as GARRERIA_Format_Bussiness_Constant.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class GARRERIA_Format_Bussiness_Constant
    {

        internal static class Check_Business_Constant
        {
            public const string constAPI = "constAPI";
            public const string constDefault = "constDefault";
            public const string constDischarge = "constDischarge";
            public const string constFormat_Identity = "";
            public const string constMasseur = "constMasseur";
            public const string constMid = "constMid";
            public const string constNext = "constNext";
            public const string constTax = "constTax";
            public const string const_BeginRow = "const_BeginRow";
            public const string const_Compare_Year = "const_Compare_Year";
            public const string const_Format_Format1 = "";
            public const string const_Format_Format2 = "";
            public const string const_Format_Format3 = "";
            public const string const_Format_Format4 = "";
            public const string const_Format_Format5 = "";
            public const string const_Format_Format6 = "";
            public const string const_Format_Format7 = "";
            public const string const_Format_Meaning = "";
            public const string const_Length_0 = "const_Length_0";
            public const string const_Length_1 = "const_Length_1";
            public const string const_Length_50 = "const_Length_50";
            public const string const_Row_Plus = "const_Row_Plus";
            public const string const_WrongFormat_Identity = "";
            public const string const_leaps_year = "const_leaps_year";
        }
    }
}
