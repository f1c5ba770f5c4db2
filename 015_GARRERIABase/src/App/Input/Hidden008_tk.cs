// Helpers of the packed-resource kind that part 008's TimeKeeping screens call (namespace Resources,
// as HiddenResources.cs in 008) and the other Hidden files do not hold. Same policy as
// PackedStringTable: no payload, nothing decoded; each does only what its name states.

namespace Resources
{
	internal static class StringConcatenatorFour
	{
		internal static string Concatenate(string a, string b, string c, string d)
		{
			return string.Concat(a, b, c, d);
		}
	}
}
