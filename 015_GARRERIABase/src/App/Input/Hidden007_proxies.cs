// The same kind of classes as PackedStringTable.cs, for the packed-text classes that part 007's
// folders ASM, ASSETS_MANAGER, JobOfferManagement, Recruitment, OfficeManagement, EVALUATION, TR,
// Building, TempHtml, Rendara, Training, MES, VM, DisciplinaryTreat, CUS read their texts and numbers
// from (the obfuscated classes of A, StringTable/IntTable/ConstantTable/StringResources/Res ... of
// those namespaces), and call through. The payload is not in the source tree and these classes hold
// none: a text reads as empty, a number as zero. The call proxies whose target the payload names
// (comparisons and arithmetic) give the default value; only the ones whose work the call itself shows
// (joining texts, converting a value) do it.
// Files in the GARRERIA.HRMBusiness namespaces reach A.x through the partial class
// GARRERIA.HRMBusiness.A (Hidden007_hr.cs holds its string and number tables; this file adds the call
// proxies); the files with `using global::A;` reach the namespace A below.
using System;
using System.Data;
using System.Data.Common;

namespace A
{
	internal static partial class c3d586b2f2a690f87fde30de9e7735f43
	{
		internal static string cf60debdbad1bdeea0b0f6f50ebc79051(int index)
		{
			return string.Empty;
		}
	}

	internal static partial class cba3cd11bf8cd8870019b6e5c99d3b7e4
	{
		internal static int c1b14c6782629827060c4a0c5ad02a1bc(int index)
		{
			return 0;
		}
	}

	internal static partial class c985915003141564e4021d221b01942db
	{
		internal static DataTable c7a4c285f65396d2fcd374cf49aa4c9d6;
	}
}

namespace GARRERIA.HRMBusiness
{
	internal static partial class A
	{
		// The packed text and number tables that Rendara's Mes_Tmp_Event_Raw_Data.cs and
		// Mes_Tmp_Update_Config.cs index as A.A0S0F0Y1[A.A0W0L2l7[n]].
		internal static readonly HiddenTexts A0S0F0Y1 = new HiddenTexts();
		internal static readonly HiddenNumbers A0W0L2l7 = new HiddenNumbers();

		internal sealed class HiddenTexts
		{
			internal string this[int index] { get { return string.Empty; } }
		}

		internal sealed class HiddenNumbers
		{
			internal int this[int index] { get { return 0; } }
		}

		// The MELTETIX classes read their packed texts as A.bz4(key) and join them through the
		// proxies below; bz30 is a comparison whose operator the payload names.
		internal static string bz4(string key)
		{
			return string.Empty;
		}

		internal static int bz24(int index)
		{
			return 0;
		}

		internal static string bz19(string first, string second)
		{
			return string.Concat(first, second);
		}

		internal static string bz22(string first, string second, string third)
		{
			return string.Concat(first, second, third);
		}

		internal static string bz36(params object[] values)
		{
			return string.Concat(values);
		}

		internal static bool bz30(string first, string second)
		{
			return false;
		}

		internal static partial class c7ae5afb85991c330910345eeb68b8c92
		{
			internal static string c324b81e19024e7536cd92dffc5038cd9(string first, string second)
			{
				return string.Concat(first, second);
			}
		}

		internal static partial class c4a1f921514c1d803f1956fd34aa4f501
		{
			internal static string c324b81e19024e7536cd92dffc5038cd9(string first, string second, string third)
			{
				return string.Concat(first, second, third);
			}
		}

		internal static partial class c728a5c05c76e1f196b388dcf2a0c7b01
		{
			internal static string c324b81e19024e7536cd92dffc5038cd9(string first, string second, string third, string fourth)
			{
				return string.Concat(first, second, third, fourth);
			}
		}

		internal static partial class c8ca0e9e7ddaee987de04b9305293229e
		{
			internal static string c324b81e19024e7536cd92dffc5038cd9(string[] values)
			{
				return string.Concat(values);
			}
		}

		internal static partial class cd168aa1dd8d14f237474e421c4de41bf
		{
			internal static bool c324b81e19024e7536cd92dffc5038cd9(Guid first, Guid second)
			{
				return false;
			}
		}

		internal static partial class c78003aea202637a33cedb4990ffe2a08
		{
			internal static bool c324b81e19024e7536cd92dffc5038cd9(string first, string second)
			{
				return false;
			}
		}

		internal static partial class c8f971c689d0907a7bb89af14c2f3b6dc
		{
			internal static bool c324b81e19024e7536cd92dffc5038cd9(string first, string second)
			{
				return false;
			}
		}

		internal static partial class c0e9eecd81dfc1bf82ac23e3c987699dd
		{
			internal static bool c324b81e19024e7536cd92dffc5038cd9(decimal first, decimal second)
			{
				return false;
			}
		}

		internal static partial class c97a9ffa7ba94df71c958b2d5c7e54545
		{
			internal static decimal c324b81e19024e7536cd92dffc5038cd9(decimal first, decimal second)
			{
				return decimal.Zero;
			}
		}

		internal static partial class ce139820e77b75ae9fec71d4e6ad7a25e
		{
			internal static decimal c324b81e19024e7536cd92dffc5038cd9(decimal first, decimal second)
			{
				return decimal.Zero;
			}
		}

		internal static partial class ca371e70aa4f14caeaee1d77fb026aea0
		{
			internal static decimal c324b81e19024e7536cd92dffc5038cd9(decimal first, decimal second)
			{
				return decimal.Zero;
			}
		}

		internal static partial class c9fdb4d34b13fd1cdf6a6107c09d254dc
		{
			internal static decimal cdbb08bbf4e289abe5ec004ae860b3480(object value)
			{
				return Convert.ToDecimal(value);
			}
		}

		internal static partial class ccdac954feb201854304b53e641fd3021
		{
			internal static bool cdbb08bbf4e289abe5ec004ae860b3480(object value)
			{
				return Convert.ToBoolean(value);
			}
		}

		internal static partial class cd791c9d695c50dab9f7b19c0763c29f1
		{
			internal static string c9f679e8d6a78fa74afe7d7099a6740a0(object value)
			{
				return Convert.ToString(value);
			}
		}

		internal static partial class cf027be657bcb16aabc59862d553fad18
		{
			internal static DbTransaction c7a4c285f65396d2fcd374cf49aa4c9d6;
		}

		internal static partial class ceee1778ab98036cafbac90a9534b81b0
		{
			internal static DataRow c7a4c285f65396d2fcd374cf49aa4c9d6;
		}
	}
}

namespace GARRERIA.HRMBusiness.Rendara
{
	internal static class StringResources
	{
		internal static string GetString(int index)
		{
			return string.Empty;
		}
	}
}

namespace GARRERIA.HRMBusiness.Building
{
	internal static class StringTable
	{
		internal static string Get(int index)
		{
			return string.Empty;
		}
	}

	internal static class ConstantTable
	{
		internal static int Get(int index)
		{
			return 0;
		}
	}
}

namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
	internal static class GStrings
	{
		internal static class StringTable
		{
			internal static string Get(int index)
			{
				return string.Empty;
			}
		}

		internal static class NumberTable
		{
			internal static int Get(int index)
			{
				return 0;
			}
		}

		// Call proxies whose work the call shows: joining two or three texts.
		internal static class Concat2
		{
			internal static string Call(string first, string second)
			{
				return string.Concat(first, second);
			}
		}

		internal static class Concat3
		{
			internal static string Call(string first, string second, string third)
			{
				return string.Concat(first, second, third);
			}
		}
	}
}

namespace GARRERIA.HRMBusiness.Training
{
	internal static class StringTable
	{
		internal static string Get(int index)
		{
			return string.Empty;
		}
	}

	internal static class IntTable
	{
		internal static int Get(int index)
		{
			return 0;
		}
	}
}

namespace GARRERIA.HRMBusiness.MES
{
	internal static class StringTable
	{
		internal static string Get(int index)
		{
			return string.Empty;
		}
	}

	internal static class IntTable
	{
		internal static int Get(int index)
		{
			return 0;
		}
	}
}

namespace GARRERIA.HRMBusiness.JobOfferManagement
{
	internal static class EncodedStrings
	{
		internal static string Get(int index)
		{
			return string.Empty;
		}
	}

	internal static class EncodedNumbers
	{
		internal static int Get(int index)
		{
			return 0;
		}
	}
}

namespace GARRERIA.HRMBusiness.VM
{
	/// <summary>
	/// Vehicle_Route reads its packed texts as number.S(), both where a text and where a flag is
	/// expected: the value converts to an empty text or to false.
	/// </summary>
	internal static class PackedTextExtensions
	{
		internal static PackedText S(this int index)
		{
			return default(PackedText);
		}
	}

	internal struct PackedText
	{
		public static implicit operator string(PackedText value)
		{
			return string.Empty;
		}

		public static implicit operator bool(PackedText value)
		{
			return false;
		}
	}
}

namespace GARRERIA.HRMBusiness.TempHtml
{
	internal static class Res
	{
		internal static string GetString(int index)
		{
			return string.Empty;
		}
	}
}

namespace GARRERIA.HRMBusiness.HIS
{
	// The packed code list that DoctorRateType.cs reads as Common.Instance().GetString(n).
	internal sealed class Common
	{
		static readonly Common instance = new Common();

		internal static Common Instance()
		{
			return instance;
		}

		internal string GetString(int index)
		{
			return string.Empty;
		}
	}
}
