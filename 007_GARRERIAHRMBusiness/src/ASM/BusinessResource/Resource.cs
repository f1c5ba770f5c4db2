// The resource class (designer style) that AssetTransaction_Type_List.cs, Asset_Maintain_Type.cs and
// Origin_Price_Type.cs read as BusinessResource.Resource.ResourceManager; its texts (Resource.resx
// beside this file) are not in the tree, so GetString answers null and MsgManager gets the key.
namespace GARRERIA.HRMBusiness.ASM.BusinessResource
{
	internal class Resource
	{
		static System.Resources.ResourceManager resourceMan;

		internal static System.Resources.ResourceManager ResourceManager
		{
			get
			{
				if (resourceMan == null)
					resourceMan = new System.Resources.ResourceManager("GARRERIA.HRMBusiness.ASM.BusinessResource.Resource", typeof(Resource).Assembly);
				return resourceMan;
			}
		}
	}
}
