// Names that Mes_Material_Po.cs read as Name_Field.X.
namespace GARRERIA.HRMBusiness.MES
{
	internal static partial class Name_Field
	{
		public const string Amount = "Amount";
		public const string Apply_Unit = "Apply_Unit";
		public const string In_Out_Mode = "In_Out_Mode";
		public const string Is_Active = "Is_Active";
		public const string Material_Id = "Material_Id";
		public const string Material_Name = "Material_Name";
		public const string Menu_Id = "Menu_Id";
		public const string Operator_Id = "Operator_Id";
		public const string Plan_No = "Plan_No";
		public const string Po_Detail_Attr_Key = "Po_Detail_Attr_Key";
		public const string Po_Detail_Key = "Po_Detail_Key";
		public const string Position_Key = "Position_Key";
		public const string User_Id = "User_Id";
		public const string User_Name = "User_Name";
	}
}
