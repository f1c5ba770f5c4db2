/*
 * Language codes where VI and vi are distinct members, valued 0 and 2.
 */
namespace RalsaTia
{
    public enum ZaloLanguage
    {
        VI,
        EN,
        vi,
    }
}
