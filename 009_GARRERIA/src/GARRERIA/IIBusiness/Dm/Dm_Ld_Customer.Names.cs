// Names that Dm_Ld_Customer.cs reads as Ld_Organization.X.
namespace GARRERIA.IIBusiness.Dm
{
    internal static class Ld_Organization
    {
        /// <summary>
        /// The piece of a new customer key between the organization and the number; its text is
        /// not in the tree, so it reads empty.
        /// </summary>
        public const string Code = "";
    }
}
