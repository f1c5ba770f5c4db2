// Names that Asm_Rotation_Manager.cs read as Asm_Assets.X.Y.
using System;
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
	public partial class Asm_Assets
	{
		public const string CONST_FIELD_ISACTIVE = "CONST_FIELD_ISACTIVE";
		public const string CONST_FIELD_STATUS = "CONST_FIELD_STATUS";
		public const string CONST_FIELD_USER_ID = "CONST_FIELD_USER_ID";
		public const string CONST_FIELD_USER_NAME = "CONST_FIELD_USER_NAME";
		public const string CONST_FIELD_USER_NAME_OLD = "CONST_FIELD_USER_NAME_OLD";
		public string KeyField;
		public const string KeyFields = "KeyFields";
		public string c1a1ad1519e85918dcbf9d91c603c9f22;
		public string c1ae9d18f891f361ab5b6fd6535827724;
		public string c343adc372108187039b4c70be3073fc9;
		public string c5a177a7e46e338d5b6d2201bc175cc30;
		public string c754806fa65540502b82bdaaf449a141d;
		public string c7a491b8ff1b1489997b3ba60f637adfb;
		public string c7b1401f420be74a2fe3ba26fd0211c21;
		public string c8e5d9c3dfe43a9d9476049af4364f078;
	}
}
