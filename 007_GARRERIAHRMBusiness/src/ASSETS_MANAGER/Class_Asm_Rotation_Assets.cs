// The rotation-assets holder that Asm_Rotation_Type.cs reads as Class_Asm_Rotation_Assets.GetInstance().TableName
// (the resource group of the rotation type captions).
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
	internal sealed class Class_Asm_Rotation_Assets
	{
		static readonly Class_Asm_Rotation_Assets instance = new Class_Asm_Rotation_Assets();

		internal static Class_Asm_Rotation_Assets GetInstance()
		{
			return instance;
		}

		internal string TableName
		{
			get { return "Asm_Rotation_Assets"; }
		}
	}
}
