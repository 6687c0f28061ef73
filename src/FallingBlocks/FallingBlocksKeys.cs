namespace FallingBlocks {
	using System.Windows.Forms;

	/// <summary>
	/// The keys that a FallingBlocksBoard can be given for its game. Each equals its
	/// System.Windows.Forms.Keys code, so the board compares it with a key press directly.
	/// </summary>
	public enum FallingBlocksKeys {
		Left = Keys.Left,
		Right = Keys.Right,
		Up = Keys.Up,
		Down = Keys.Down,
		Space = Keys.Space,
		S = Keys.S,
		E = Keys.E
	}
}
