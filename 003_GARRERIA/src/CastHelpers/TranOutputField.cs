// The class CastHelpers.TranOutputFieldCast casts to; no file of the tree uses a member of it.
namespace GARRERIA.Base.Systems
{
    public class TranOutputField
    {
    }
}
