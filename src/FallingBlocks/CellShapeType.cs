namespace FallingBlocks {
	/// <summary>
	/// The form in which every cell of a board or a shape is drawn.
	/// </summary>
	public enum CellShapeType {
		Square_Shape,
		Ball_Shape,
		Triangle_Shape,
		Diamond_Shape
	}
}
