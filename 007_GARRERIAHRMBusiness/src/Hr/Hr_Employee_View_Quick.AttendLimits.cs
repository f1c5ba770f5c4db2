// Members the other pieces of Hr_Employee_View_Quick use and no piece of the first commit declares.
namespace GARRERIA.HRMBusiness.HR
{
    partial class Hr_Employee_View_Quick
    {
        private int c5a023585085d836ef73354766c1e8511;
        private int c6323d333bc131f399168af065d31aa4a;
        private int c9f52541e1b23f5353fe0c65f72159f8b;
        private int c3bb65d54311b3b0122771fbc3d603a38;
    }
}
