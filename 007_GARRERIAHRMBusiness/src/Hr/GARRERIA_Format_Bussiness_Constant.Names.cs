// Names that Hr_Employee_Info_View_Now.CheckBusinessRules.cs reads as GARRERIA_Format_Bussiness_Constant.X.
namespace GARRERIA.HRMBusiness.HR
{
    internal static class GARRERIA_Format_Bussiness_Constant
    {

        internal static class Check_Business_Constant
        {
            public const string constAPI = "constAPI";
            public const string constDefault = "constDefault";
            public const string constDischarge = "constDischarge";
            public static readonly string[] constFormat_Identity = new string[0];
            public const string constMasseur = "constMasseur";
            public const string constMid = "constMid";
            public const string constNext = "constNext";
            public static readonly string[] constTax = new string[0];
            public const int const_BeginRow = 0;
            public const int const_Compare_Year = 0;
            public const int const_Format_Format1 = 1;
            public const int const_Format_Format2 = 2;
            public const int const_Format_Format3 = 3;
            public const int const_Format_Format4 = 4;
            public const int const_Format_Format5 = 5;
            public const int const_Format_Format6 = 6;
            public const int const_Format_Format7 = 7;
            public const int const_Format_Meaning = 0;
            public const int const_Length_0 = 0;
            public const int const_Length_1 = 1;
            public const int const_Length_50 = 50;
            public const int const_Row_Plus = 0;
            public const string const_WrongFormat_Identity = "";
            public const int const_leaps_year = 0;
        }
    }
}
