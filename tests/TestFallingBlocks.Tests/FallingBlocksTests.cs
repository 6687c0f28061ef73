namespace TestFallingBlocks.Tests {
	using System;
	using System.Drawing;
	using System.Linq;
	using System.Reflection;
	using System.Windows.Forms;
	using FallingBlocks;
	using Xunit;

	/// <summary>
	/// Plays on Form1's own board, driving it by its click, keys and timer step, and reads what it
	/// paints. The board is 8 columns by 21 rows of 25 pixel cells; every piece is made an I_Shape,
	/// which starts flat in the top row at columns 2 to 5.
	/// </summary>
	public class FallingBlocksTests {
		static T Find<T>(Control parent, string name) where T : Control {
			return (T)parent.Controls.Find(name, true)[0];
		}

		static object Call(object target, string method, object argument) {
			return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, new object[] { argument });
		}

		static FallingBlocksBoard Board(Form1 form) {
			FallingBlocksBoard board = Find<FallingBlocksBoard>(form, "fallingblocksShapeBoard2");
			foreach (Control shape in board.Controls)
				((FallingBlocksShape)shape).ShapeType = FallingBlocksShapeType.I_Shape;
			return board;
		}

		static void Press(FallingBlocksBoard board, Keys key, int times = 1) {
			for (int i = 0; i < times; i++)
				Call(board, "OnKeyDown", new KeyEventArgs(key));
		}

		static void Tick(FallingBlocksBoard board, int times = 1) {
			object timer = typeof(FallingBlocksBoard).GetField("timer", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(board);
			for (int i = 0; i < times; i++)
				Call(timer, "OnTick", EventArgs.Empty);
		}

		static Bitmap Draw(FallingBlocksBoard board) {
			Bitmap bitmap = new Bitmap(board.Width, board.Height);
			board.DrawToBitmap(bitmap, new Rectangle(Point.Empty, board.Size));
			return bitmap;
		}

		/// <summary>
		/// Whether the board paints something other than its black background at that point of a cell.
		/// </summary>
		static bool Filled(FallingBlocksBoard board, int column, int row, int x = 12, int y = 12) {
			using (Bitmap bitmap = Draw(board))
				return bitmap.GetPixel(column * 25 + x, row * 25 + y).ToArgb() != Color.Black.ToArgb();
		}

		/// <summary>
		/// Starts a new game and fills the bottom row with two pieces.
		/// </summary>
		static void FillBottomRow(FallingBlocksBoard board) {
			Press(board, Keys.S);
			Press(board, Keys.Left, 2);
			Press(board, Keys.Down, 30);
			Tick(board);
			Press(board, Keys.Right, 2);
			Press(board, Keys.Down, 30);
			Tick(board);
		}

		[Fact]
		public void FormStartsWithBoardShapesAndPreview() {
			using (Form1 form = new Form1()) {
				FallingBlocksBoard board = Find<FallingBlocksBoard>(form, "fallingblocksShapeBoard2");
				Assert.Equal(7, board.Controls.Count);
				Assert.All(board.Controls.Cast<Control>(), shape => Assert.IsType<FallingBlocksShape>(shape));
				Assert.Same(form, Find<FallingBlocksShape>(form, "fallingblocksShapeShape6").Parent);
				Assert.NotNull(board.BackgroundImage);
			}
		}

		[Fact]
		public void GameMovesLandsAndRemovesAFullRow() {
			using (Form1 form = new Form1()) {
				FallingBlocksBoard board = Board(form);
				Call(board, "OnClick", EventArgs.Empty);
				Press(board, Keys.Left, 2);
				Press(board, Keys.Down, 30);
				Tick(board);
				Assert.True(Filled(board, 0, 20));
				Press(board, Keys.Right, 2);
				Press(board, Keys.Down, 30);
				Tick(board, 20);
				Assert.Equal(10, board.Score);
				Assert.False(Filled(board, 0, 20));
			}
		}
	}
}
