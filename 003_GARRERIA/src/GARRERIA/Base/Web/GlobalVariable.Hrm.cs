namespace GARRERIA
{
	public static partial class GlobalVariable
	{
		/// <summary>Organization-filter flag of the job-offer configuration; the source does not state it (false).</summary>
		public const bool gc_Organization_Filter = false;
	}
}
