// Names that HR_TIME_WORK_V4_TMP.UpdateTimeWorkEmployee.cs read as Hr_Timework_TmpFields.X.
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    internal static partial class Hr_Timework_TmpFields
    {
        public static class Birestbeginin
        {
            public const string FieldName = "Birestbeginin";
        }
        public static class Birestoutin
        {
            public const string FieldName = "Birestoutin";
        }
        public static class Braccheckin
        {
            public const string FieldName = "Braccheckin";
        }
        public static class Braccheckout
        {
            public const string FieldName = "Braccheckout";
        }
        public static class Earlyinminute
        {
            public const string FieldName = "Earlyinminute";
        }
        public static class Earlyminute
        {
            public const string FieldName = "Earlyminute";
        }
        public const string EmployeeTitle = "EmployeeTitle";
        public static class Isabsenteaout2
        {
            public const string FieldName = "Isabsenteaout2";
        }
        public static class Isabsentlate1
        {
            public const string FieldName = "Isabsentlate1";
        }
        public static class Korienlotworktimetype
        {
            public const string FieldName = "Korienlotworktimetype";
        }
        public static class Lateminute
        {
            public const string FieldName = "Lateminute";
        }
        public static class Monworktimetype
        {
            public const string FieldName = "Monworktimetype";
        }
        public static class Myholiworktime
        {
            public const string FieldName = "Myholiworktime";
        }
        public static class Myholiworktime2
        {
            public const string FieldName = "Myholiworktime2";
        }
        public static class STRIFT_CODE
        {
            public const string FieldName = "STRIFT_CODE";
        }
        public static class Stmpextraphrase
        {
            public const string FieldName = "Stmpextraphrase";
        }
        public static class Strifstatuscode
        {
            public const string FieldName = "Strifstatuscode";
        }
        public static class Strifstatuscode2
        {
            public const string FieldName = "Strifstatuscode2";
        }
        public static class Worktime
        {
            public const string FieldName = "Worktime";
        }
    }
}
