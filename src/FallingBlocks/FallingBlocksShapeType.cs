namespace FallingBlocks {
	/// <summary>
	/// The pieces of the game; FallingBlocksShape.Cells gives the cells of each.
	/// </summary>
	public enum FallingBlocksShapeType {
		I_Shape,
		J_Shape,
		L_Shape,
		O_Shape,
		S_Shape,
		T_Shape,
		P_Shape
	}
}
