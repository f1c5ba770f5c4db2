/*
 * Declares no members, so default Json.NET deserialization ignores every "tags" key.
 */
using Newtonsoft.Json;

namespace GARRERIA.HRMBusiness.TimeKeeping.Sdk.AIViewBKAV
{
    public class TagsFaceLog
    {
    }
}
