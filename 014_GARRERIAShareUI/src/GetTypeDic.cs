namespace GARRERIA.ShareUI {
	namespace Common {
		public partial class GetTypeDic {
 		}
	}
}
