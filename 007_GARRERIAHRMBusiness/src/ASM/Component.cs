/*
 * Plain data holder pairing an asset number with its parent asset number and a warranty note.
 */
namespace GARRERIA.HRMBusiness.ASM
{
    public class Component
    {
        public string ASSETS_NO { get; set; }
        public string ASSETS_NO_PARENT { get; set; }
        public string WARRANTY_NOTE { get; set; }
    }
}
