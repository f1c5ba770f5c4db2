// Names that Rpt_Hr_Employee_Matrix.cs reads as ConstantUtilities.X.
namespace GARRERIA.HRMBusiness.Hr.Certification
{
    internal static class ConstantUtilities
    {
        public const string DateFormat_default = "";
        public const int Eight = 8;
        public const int Five = 5;
        public const int Four = 4;
        public const int Nine = 9;
        public const int One = 1;
        public const int Seven = 7;
        public const int Six = 6;
        public const string Str_Green_Circle = "Str_Green_Circle";
        public const string Str_Resigned = "Str_Resigned";
        public const string Str_arg_logo = "Str_arg_logo";
        public const string Str_colorCode = "Str_colorCode";
        public const string Str_color_Green = "Str_color_Green";
        public const string Str_color_White = "Str_color_White";
        public const string Str_color_Yellow = "Str_color_Yellow";
        public const string Str_dept_logo_image_path = "Str_dept_logo_image_path";
        public const string Stremp_profile_photo_path = "Stremp_profile_photo_path";
        public const string Stremp_profile_posting_photo_path = "Stremp_profile_posting_photo_path";
        public const string Strid_PK = "Strid_PK";
        public const string Strother = "Strother";
        public const string StrpositionDate = "StrpositionDate";
        public const string StrpositionMonth = "StrpositionMonth";
        public const string StrpositionYear = "StrpositionYear";
        public const string Strprint_ref = "Strprint_ref";
        public const string Strreportcurrent_date = "Strreportcurrent_date";
        public const int Ten = 10;
        public const int Three = 3;
        public const int Two = 2;
        public const int Zero = 0;
        public const string pattern = "pattern";
    }
}
