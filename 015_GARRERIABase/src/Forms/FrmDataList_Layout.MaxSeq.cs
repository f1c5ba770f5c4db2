namespace GARRERIA.Base.Forms
{
	public partial class FrmDataList_Layout
	{
		/// <summary>The highest sequence number a list form hands its edit form (none until set).</summary>
		public int? MaxSeq { get; set; }
	}
}
