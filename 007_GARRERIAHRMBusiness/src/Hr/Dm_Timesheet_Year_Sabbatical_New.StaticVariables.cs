// The settings that LoadVariablesStatic reads from the system variables and the static leave calculations
// read back; no piece of the first commit declares them.
namespace GARRERIA.HRMBusiness.HR
{
    partial class Dm_Timesheet_Year_Sabbatical_New
    {
        private static decimal c9e165f1741886d36f49866b0467f02f1;
        private static decimal ca28741127189f7d9cfde1b05c9d78f6a;
        private static string cec374b7c7291e42a15234d0eed5fd718 = string.Empty;
        private static int c073bca155da70c5f595dfdf11f874f36;
        private static int c2404dd0dc1a1a9f0edb310f0bd2b72b0;
        private static int c5be5e596010371ae78a57926ede5147a;
        private static int cbd75a147d3fc0792d384c8496f48c4f2;
        private static int ce1bddb877affd8b7a98cd303ed274b80;
        private static bool cb69c00ba7f08f59b4391c98c7b4264a5;
        private static bool c456b3c0ba4a74a7ced3725f707485bf6;
        private static bool cceda1f061a566bd7089795dc85dc56e9;
        private static bool c52150a29a1eca29f1e63aced84dd28cb;
        private static string cb535de30472e7115a4f112f5a244058a = string.Empty;
        private static bool calcSabbByMonth;
        private static bool excludeAccessDate;
        private static decimal mTLDirect;
        private static decimal mTLIndirect;
    }
}
