namespace FallingBlocks {
	using System.Collections.Generic;
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// Shows one piece of the game, each cell a BlockSize square in FallingBlocksColor. A board
	/// takes its pieces from the shapes it contains and shows the next one in its preview shape.
	/// </summary>
	public class FallingBlocksShape : PictureBox {
		/// <summary>
		/// The cells of each FallingBlocksShapeType, row by row, in the enum's order.
		/// </summary>
		static readonly string[][] patterns = {
			new string[] { "XXXX" },
			new string[] { "X..", "XXX" },
			new string[] { "..X", "XXX" },
			new string[] { "XX", "XX" },
			new string[] { ".XX", "XX." },
			new string[] { "XXX", ".X." },
			new string[] { "XXX", "XX." }
		};

		private FallingBlocksShapeType shapeType = FallingBlocksShapeType.I_Shape;
		private int blockSize = 25;
		private Color fallingBlocksColor = Color.Red;
		private CellShapeType cellShape = CellShapeType.Square_Shape;

		/// <summary>
		/// The piece shown; setting it sizes the control to the piece.
		/// </summary>
		public FallingBlocksShapeType ShapeType {
			get { return shapeType; }
			set { shapeType = value; FitToPiece(); }
		}

		/// <summary>
		/// The side of one cell in pixels; setting it sizes the control to the piece.
		/// </summary>
		public int BlockSize {
			get { return blockSize; }
			set { blockSize = value; FitToPiece(); }
		}

		public Color FallingBlocksColor {
			get { return fallingBlocksColor; }
			set { fallingBlocksColor = value; Invalidate(); }
		}

		/// <summary>
		/// The form of each cell; a board sets it on its preview shape.
		/// </summary>
		public CellShapeType CellShape {
			get { return cellShape; }
			set { cellShape = value; Invalidate(); }
		}

		/// <summary>
		/// The cells of a piece: true where the piece has a cell, [row, column].
		/// </summary>
		internal static bool[,] Cells(FallingBlocksShapeType type) {
			string[] pattern = patterns[(int)type];
			bool[,] cells = new bool[pattern.Length, pattern[0].Length];
			for (int r = 0; r < pattern.Length; r++)
				for (int c = 0; c < pattern[r].Length; c++)
					cells[r, c] = pattern[r][c] == 'X';
			return cells;
		}

		/// <summary>
		/// The filled cells of a piece, X the column and Y the row.
		/// </summary>
		internal static IEnumerable<Point> Filled(bool[,] cells) {
			for (int r = 0; r < cells.GetLength(0); r++)
				for (int c = 0; c < cells.GetLength(1); c++)
					if (cells[r, c])
						yield return new Point(c, r);
		}

		/// <summary>
		/// Draws one cell in the given form, filling the rectangle in the colour. The board and
		/// the shape both draw their cells with it.
		/// </summary>
		internal static void DrawCell(Graphics g, CellShapeType cellShape, Color color, RectangleF cell) {
			PointF top = new PointF(cell.Left + cell.Width / 2, cell.Top);
			PointF bottom = new PointF(top.X, cell.Bottom);
			using (SolidBrush brush = new SolidBrush(color)) {
				switch (cellShape) {
					case CellShapeType.Ball_Shape:
						g.FillEllipse(brush, cell);
						break;
					case CellShapeType.Triangle_Shape:
						g.FillPolygon(brush, new PointF[] { top, new PointF(cell.Right, cell.Bottom), new PointF(cell.Left, cell.Bottom) });
						break;
					case CellShapeType.Diamond_Shape:
						float middle = cell.Top + cell.Height / 2;
						g.FillPolygon(brush, new PointF[] { top, new PointF(cell.Right, middle), bottom, new PointF(cell.Left, middle) });
						break;
					default:
						g.FillRectangle(brush, cell);
						break;
				}
			}
		}

		void FitToPiece() {
			bool[,] cells = Cells(shapeType);
			Size = new Size(cells.GetLength(1) * blockSize, cells.GetLength(0) * blockSize);
			Invalidate();
		}

		protected override void OnPaint(PaintEventArgs e) {
			base.OnPaint(e);
			foreach (Point cell in Filled(Cells(shapeType)))
				DrawCell(e.Graphics, cellShape, fallingBlocksColor, new RectangleF(cell.X * blockSize, cell.Y * blockSize, blockSize, blockSize));
		}
	}
}
