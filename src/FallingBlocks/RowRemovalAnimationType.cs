namespace FallingBlocks {
	/// <summary>
	/// How the board animates full rows before it removes them. Random_Animation picks one of
	/// the others for each removal.
	/// </summary>
	public enum RowRemovalAnimationType {
		Blink_Animation,
		Slide_Animation,
		Sink_Animation,
		Fadeaway_Animation,
		Suck_Animation,
		Explore_Animation,
		Random_Animation
	}
}
