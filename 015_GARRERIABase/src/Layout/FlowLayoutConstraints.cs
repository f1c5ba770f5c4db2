namespace GARRERIA.Base.Layout
{
	/// <summary>Horizontal place of a control in its row.</summary>
	public enum HorzFlowAlign
	{
		Left = 0,
		Center = 1,
		Right = 2,
		Justify = 3
	}

	/// <summary>
	/// How FlowLayout places one control: when Active, NewLine starts a new row with it; the
	/// alignments and the expand flags are kept for the form.
	/// </summary>
	public class FlowLayoutConstraints
	{
		public FlowLayoutConstraints(bool active, HorzFlowAlign horzAlign, VertFlowAlign vertAlign, bool newLine, bool expand, bool proportional)
		{
			Active = active;
			HorzAlign = horzAlign;
			VertAlign = vertAlign;
			NewLine = newLine;
			Expand = expand;
			Proportional = proportional;
		}

		public bool Active { get; set; }
		public HorzFlowAlign HorzAlign { get; set; }
		public VertFlowAlign VertAlign { get; set; }
		public bool NewLine { get; set; }
		public bool Expand { get; set; }
		public bool Proportional { get; set; }
	}
}
