namespace TestFallingBlocks.Tests {
	using System;
	using System.Diagnostics;
	using System.Drawing;
	using System.IO;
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
			FallingBlocksBoard board = Find<FallingBlocksBoard>(form, "fallingBlocksBoard2");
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
		/// Moves the piece by the key, then down as far as it goes, and lets it land.
		/// </summary>
		static void Drop(FallingBlocksBoard board, Keys key, int times) {
			Press(board, key, times);
			Press(board, Keys.Down, 30);
			Tick(board);
		}

		/// <summary>
		/// Starts a new game and fills the bottom row with two pieces.
		/// </summary>
		static void FillBottomRow(FallingBlocksBoard board) {
			Press(board, Keys.S);
			Drop(board, Keys.Left, 2);
			Drop(board, Keys.Right, 2);
		}

		[Fact]
		public void FormStartsWithBoardShapesAndPreview() {
			using (Form1 form = new Form1()) {
				FallingBlocksBoard board = Find<FallingBlocksBoard>(form, "fallingBlocksBoard2");
				Assert.Equal(7, board.Controls.Count);
				Assert.All(board.Controls.Cast<Control>(), shape => Assert.IsType<FallingBlocksShape>(shape));
				Assert.Same(form, Find<FallingBlocksShape>(form, "fallingBlocksShape6").Parent);
				Assert.NotNull(board.BackgroundImage);
			}
		}

		[Fact]
		public void GameMovesLandsAndRemovesAFullRow() {
			using (Form1 form = new Form1()) {
				FallingBlocksBoard board = Board(form);
				Call(board, "OnClick", EventArgs.Empty);
				// Two pieces at columns 0 to 3, one on the other, then one at columns 4 to 7.
				Drop(board, Keys.Left, 2);
				Drop(board, Keys.Left, 2);
				Drop(board, Keys.Right, 2);
				Tick(board, 20);
				Assert.Equal(10, board.Score);
				Assert.True(Filled(board, 0, 20));
				Assert.False(Filled(board, 4, 20) || Filled(board, 0, 19));
			}
		}

		[Fact]
		public void MovesAndRotationAreRefusedAtWallsAndFilledCells() {
			using (Form1 form = new Form1()) {
				FallingBlocksBoard board = Board(form);
				Press(board, Keys.S);
				Press(board, Keys.Down, 3);
				Press(board, Keys.Left, 5);
				Assert.True(Filled(board, 0, 3));
				Assert.False(Filled(board, 4, 3));
				Press(board, Keys.Right, 9);
				Assert.True(Filled(board, 7, 3));
				Assert.False(Filled(board, 3, 3));
				Press(board, Keys.Up);
				Assert.True(Filled(board, 4, 6));
				Press(board, Keys.Right, 5);
				Press(board, Keys.Up);
				Assert.True(Filled(board, 7, 6));
				Drop(board, Keys.Down, 0);
				// The next piece, stood up beside the landed one at column 7.
				Press(board, Keys.Up);
				Press(board, Keys.Down, 30);
				Press(board, Keys.Right, 9);
				Assert.True(Filled(board, 6, 20));
				Press(board, Keys.Left, 2);
				Press(board, Keys.Up);
				Assert.True(Filled(board, 4, 20));
			}
		}

		[Fact]
		public void GameIsOverWhenANewPieceCannotBePlaced() {
			using (Form1 form = new Form1()) {
				FallingBlocksBoard board = Board(form);
				FallingBlocksShape preview = Find<FallingBlocksShape>(form, "fallingBlocksShape6");
				form.Show();
				Press(board, Keys.S);
				Assert.True(preview.Visible);
				for (int i = 0; i < 21; i++)
					Drop(board, Keys.Down, 0);
				Assert.False(preview.Visible);
				Press(board, Keys.Left, 2);
				Assert.True(Filled(board, 2, 0));
				Assert.False(Filled(board, 0, 0, 20, 20));
			}
		}

		[Fact]
		public void NothingFallsOrMovesWhilePaused() {
			using (Form1 form = new Form1()) {
				FallingBlocksBoard board = Board(form);
				Press(board, Keys.S);
				Press(board, Keys.Down, 3);
				Press(board, Keys.Space);
				Tick(board, 20);
				Press(board, Keys.Left);
				Press(board, Keys.Down);
				Assert.True(Filled(board, 5, 3));
				Press(board, Keys.Space);
				Tick(board, 20);
				Assert.False(Filled(board, 5, 3));
			}
		}

		[Fact]
		public void ObstaclesFillPartOfTheLowerThirdButNeverARow() {
			using (Form1 form = new Form1()) {
				FallingBlocksBoard board = Board(form);
				Find<CheckBox>(form, "cbObstacle").Checked = true;
				int obstacles = 0;
				for (int game = 0; game < 30; game++) {
					Press(board, Keys.S);
					using (Bitmap bitmap = Draw(board))
						for (int row = 0; row < 21; row++) {
							int filled = Enumerable.Range(0, 8).Count(column => bitmap.GetPixel(column * 25 + 12, row * 25 + 12).ToArgb() == Color.Gray.ToArgb());
							Assert.True(filled < 8 && (row >= 14 || filled == 0));
							obstacles += filled;
						}
				}
				Assert.True(obstacles > 0);
				Find<CheckBox>(form, "cbObstacle").Checked = false;
				Press(board, Keys.S);
				Assert.False(Filled(board, 0, 20) || Filled(board, 7, 20));
			}
		}

		[Fact]
		public void CellShapeChangesHowCellsAreDrawn() {
			using (Form1 form = new Form1()) {
				FallingBlocksBoard board = Board(form);
				Press(board, Keys.S);
				Drop(board, Keys.Down, 0);
				Assert.True(Filled(board, 2, 20, 2, 2));
				Find<RadioButton>(form, "rbBall").Checked = true;
				Assert.False(Filled(board, 2, 20, 2, 2));
				Assert.True(Filled(board, 2, 20));
			}
		}

		[Fact]
		public void EveryAnimationStillRemovesTheRow() {
			using (Form1 form = new Form1()) {
				FallingBlocksBoard board = Board(form);
				foreach (RowRemovalAnimationType animation in Enum.GetValues(typeof(RowRemovalAnimationType))) {
					board.RowRemovalAnimation = animation;
					FillBottomRow(board);
					Tick(board, 20);
					Assert.Equal(10, board.Score);
					Assert.False(Filled(board, 0, 20));
				}
			}
		}

		/// <summary>
		/// Run by BackgroundMusicRunsThroughTheStandIn in a process of its own, so that
		/// Application.StartupPath is this folder, where the build puts BackgroundMusic.mp3.
		/// </summary>
		[STAThread]
		public static int Main(string[] args) {
			using (Form1 form = new Form1()) {
				form.Show();
				CheckBox music = Find<CheckBox>(form, "cbBackgroundMusic");
				if (!music.Visible)
					return 1;
				music.Checked = true;
				music.Checked = false;
				return 0;
			}
		}

		[Fact]
		public void BackgroundMusicRunsThroughTheStandIn() {
			// The test assembly is run from its output folder, not from xunit's shadow copy.
			string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Path.GetFileName(typeof(FallingBlocksTests).Assembly.Location));
			ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + exe + "\"");
			start.UseShellExecute = false;
			start.RedirectStandardError = true;
			using (Process process = Process.Start(start)) {
				string commands = process.StandardError.ReadToEnd();
				process.WaitForExit();
				Assert.Equal(0, process.ExitCode);
				Assert.Matches("open \".*BackgroundMusic.mp3\" alias backgroundmusic\n.*play backgroundmusic repeat\n.*stop backgroundmusic", commands);
			}
		}
	}
}
