namespace FallingBlocks {
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Linq;
	using System.Media;
	using System.Windows.Forms;

	/// <summary>
	/// The falling-blocks game on a grid of FallingBlocksRows by FallingBlocksColumns cells. Its
	/// pieces are picked at random from the FallingBlocksShape controls it contains, which stay
	/// hidden: the board paints the falling piece itself. A click starts or ends a game.
	/// </summary>
	public class FallingBlocksBoard : Panel {
		/// <summary>
		/// With SmoothAnimation, a piece goes from row to row in this many pixel steps.
		/// </summary>
		const int SmoothSteps = 5;
		/// <summary>
		/// Full rows are animated in this many frames of AnimationInterval ms before they go.
		/// </summary>
		const int AnimationFrames = 8;
		const int AnimationInterval = 60;
		static readonly Random random = new Random();

		private Timer timer = new Timer();
		private Color[,] grid = new Color[0, 0];
		private bool[,] piece;
		private Color pieceColor;
		private int pieceRow, pieceColumn;
		/// <summary>
		/// How many smooth steps the drawn piece is still above pieceRow.
		/// </summary>
		private int pieceLag;
		private FallingBlocksShape next;
		private bool running, paused, gameOver;
		private List<int> fullRows = new List<int>();
		private int animationFrame;
		private RowRemovalAnimationType animation;

		private CellShapeType cellShape;
		private int blockSize = 25, columns, rows, delay = 500, score;
		private Color textColor = Color.Yellow;
		private bool gridLines, smoothAnimation;
		private FallingBlocksShape preview;

		public FallingBlocksBoard() {
			DoubleBuffered = true;
			SetStyle(ControlStyles.Selectable, true);
			TabStop = true;
			timer.Tick += new EventHandler(TimerTick);
			UpdateTimer();
		}

		public FallingBlocksKeys DownKey { get; set; }
		public FallingBlocksKeys EndKey { get; set; }
		public FallingBlocksKeys LeftKey { get; set; }
		public FallingBlocksKeys RightKey { get; set; }
		public FallingBlocksKeys RotateKey { get; set; }
		public FallingBlocksKeys PauseKey { get; set; }
		public FallingBlocksKeys StartKey { get; set; }
		public bool SoundOn { get; set; }
		public bool ToCreateObstacles { get; set; }
		public RowRemovalAnimationType RowRemovalAnimation { get; set; }

		/// <summary>
		/// The form of every cell, the preview shape's included.
		/// </summary>
		public CellShapeType CellShape {
			get { return cellShape; }
			set {
				cellShape = value;
				if (preview != null)
					preview.CellShape = value;
				Invalidate();
			}
		}

		public int FallingBlocksBlockSize {
			get { return blockSize; }
			set { blockSize = value; Invalidate(); }
		}

		public int FallingBlocksColumns {
			get { return columns; }
			set { columns = value; Invalidate(); }
		}

		public int FallingBlocksRows {
			get { return rows; }
			set { rows = value; Invalidate(); }
		}

		/// <summary>
		/// The milliseconds a piece takes to fall one row; a new value takes effect at once.
		/// </summary>
		public int FallingBlocksDelay {
			get { return delay; }
			set { delay = value; UpdateTimer(); }
		}

		public Color FallingBlocksTextColor {
			get { return textColor; }
			set { textColor = value; Invalidate(); }
		}

		public bool GridLines {
			get { return gridLines; }
			set { gridLines = value; Invalidate(); }
		}

		public bool SmoothAnimation {
			get { return smoothAnimation; }
			set {
				smoothAnimation = value;
				pieceLag = 0;
				UpdateTimer();
				Invalidate();
			}
		}

		public int Score {
			get { return score; }
			set { score = value; Invalidate(); }
		}

		/// <summary>
		/// Shows the next piece while a game runs; once set to null the board no longer touches it.
		/// </summary>
		public FallingBlocksShape PreviewFallingBlocksShape {
			get { return preview; }
			set { preview = value; ShowPreview(); }
		}

		public void FallingBlocksSetFocus() {
			Focus();
		}

		protected override void Dispose(bool disposing) {
			if (disposing)
				timer.Dispose();
			base.Dispose(disposing);
		}

		protected override bool IsInputKey(Keys keyData) {
			switch (keyData & Keys.KeyCode) {
				case Keys.Left: case Keys.Right: case Keys.Up: case Keys.Down:
					return true;
			}
			return base.IsInputKey(keyData);
		}

		protected override void OnClick(EventArgs e) {
			base.OnClick(e);
			Focus();
			if (running)
				EndGame();
			else
				StartGame();
		}

		protected override void OnKeyDown(KeyEventArgs e) {
			base.OnKeyDown(e);
			FallingBlocksKeys key = (FallingBlocksKeys)e.KeyCode;
			if (paused) {
				if (key == PauseKey)
					SetPaused(false);
			} else if (key == StartKey)
				StartGame();
			else if (!running)
				return;
			else if (key == EndKey)
				EndGame();
			else if (key == PauseKey)
				SetPaused(true);
			else if (piece == null)
				return;
			else if (key == LeftKey)
				TryMove(piece, pieceRow, pieceColumn - 1);
			else if (key == RightKey)
				TryMove(piece, pieceRow, pieceColumn + 1);
			else if (key == RotateKey)
				TryMove(Rotate(piece), pieceRow, pieceColumn);
			else if (key == DownKey && TryMove(piece, pieceRow + 1, pieceColumn))
				pieceLag = 0;
		}

		void StartGame() {
			grid = new Color[rows, columns];
			if (ToCreateObstacles)
				CreateObstacles();
			fullRows.Clear();
			running = true;
			paused = gameOver = false;
			Score = 0;
			next = PickShape();
			UpdateTimer();
			timer.Start();
			NewPiece();
		}

		void EndGame() {
			running = paused = false;
			gameOver = true;
			timer.Stop();
			piece = null;
			fullRows.Clear();
			if (preview != null)
				preview.Visible = false;
			Play(SystemSounds.Hand);
			Invalidate();
		}

		void SetPaused(bool value) {
			paused = value;
			timer.Enabled = !value;
			Invalidate();
		}

		/// <summary>
		/// Random grey cells in the lower third of the rows, never a full row.
		/// </summary>
		void CreateObstacles() {
			for (int r = rows - rows / 3; r < rows; r++) {
				for (int c = 0; c < columns; c++)
					if (random.Next(2) == 0)
						grid[r, c] = Color.Gray;
				grid[r, random.Next(columns)] = Color.Empty;
			}
		}

		FallingBlocksShape PickShape() {
			FallingBlocksShape[] shapes = Controls.OfType<FallingBlocksShape>().ToArray();
			return shapes[random.Next(shapes.Length)];
		}

		/// <summary>
		/// Puts the next piece in the top row, centred, and picks the one after it; ends the game
		/// when the piece has no room.
		/// </summary>
		void NewPiece() {
			piece = FallingBlocksShape.Cells(next.ShapeType);
			pieceColor = next.FallingBlocksColor;
			pieceRow = pieceLag = 0;
			pieceColumn = (columns - piece.GetLength(1)) / 2;
			next = PickShape();
			ShowPreview();
			if (!Fits(piece, pieceRow, pieceColumn))
				EndGame();
		}

		void ShowPreview() {
			if (preview == null || !running)
				return;
			preview.ShapeType = next.ShapeType;
			preview.FallingBlocksColor = next.FallingBlocksColor;
			preview.CellShape = cellShape;
			preview.Visible = true;
		}

		bool Fits(bool[,] cells, int row, int column) {
			foreach (Point cell in FallingBlocksShape.Filled(cells)) {
				int r = row + cell.Y, c = column + cell.X;
				if (r < 0 || r >= grid.GetLength(0) || c < 0 || c >= grid.GetLength(1) || !grid[r, c].IsEmpty)
					return false;
			}
			return true;
		}

		/// <summary>
		/// Puts the piece there when its cells are free and on the board.
		/// </summary>
		bool TryMove(bool[,] cells, int row, int column) {
			if (!Fits(cells, row, column))
				return false;
			piece = cells;
			pieceRow = row;
			pieceColumn = column;
			Invalidate();
			return true;
		}

		/// <summary>
		/// The cells turned a quarter turn clockwise.
		/// </summary>
		static bool[,] Rotate(bool[,] cells) {
			int height = cells.GetLength(0);
			bool[,] turned = new bool[cells.GetLength(1), height];
			foreach (Point cell in FallingBlocksShape.Filled(cells))
				turned[cell.X, height - 1 - cell.Y] = true;
			return turned;
		}

		void TimerTick(object sender, EventArgs e) {
			if (!running || paused)
				return;
			if (fullRows.Count > 0) {
				if (++animationFrame == AnimationFrames)
					RemoveRows();
			} else if (pieceLag > 0)
				pieceLag--;
			else if (TryMove(piece, pieceRow + 1, pieceColumn))
				pieceLag = smoothAnimation ? SmoothSteps - 1 : 0;
			else
				Land();
			Invalidate();
		}

		void UpdateTimer() {
			timer.Interval = fullRows.Count > 0 ? AnimationInterval : smoothAnimation ? Math.Max(1, delay / SmoothSteps) : delay;
		}

		/// <summary>
		/// Makes the piece part of the grid, then animates the full rows or brings the next piece.
		/// </summary>
		void Land() {
			foreach (Point cell in FallingBlocksShape.Filled(piece))
				grid[pieceRow + cell.Y, pieceColumn + cell.X] = pieceColor;
			piece = null;
			Play(SystemSounds.Beep);
			for (int r = 0; r < rows; r++)
				if (Enumerable.Range(0, columns).All(c => !grid[r, c].IsEmpty))
					fullRows.Add(r);
			if (fullRows.Count == 0) {
				NewPiece();
				return;
			}
			animationFrame = 0;
			animation = RowRemovalAnimation != RowRemovalAnimationType.Random_Animation ? RowRemovalAnimation
				: (RowRemovalAnimationType)random.Next((int)RowRemovalAnimationType.Random_Animation);
			UpdateTimer();
		}

		/// <summary>
		/// Removes the full rows, top one first, bringing the rows above down, and scores 10 a row.
		/// </summary>
		void RemoveRows() {
			foreach (int row in fullRows)
				for (int r = row; r >= 0; r--)
					for (int c = 0; c < columns; c++)
						grid[r, c] = r > 0 ? grid[r - 1, c] : Color.Empty;
			Score += 10 * fullRows.Count;
			fullRows.Clear();
			Play(SystemSounds.Asterisk);
			UpdateTimer();
			NewPiece();
		}

		void Play(SystemSound sound) {
			if (SoundOn)
				sound.Play();
		}

		/// <summary>
		/// Where and in what colour a cell of a full row is drawn in the current animation frame;
		/// false when it is not drawn.
		/// </summary>
		bool Animate(ref RectangleF cell, ref Color color) {
			float progress = animationFrame / (float)AnimationFrames;
			float size = cell.Width * (1 - progress);
			float x = cell.Left + cell.Width / 2, y = cell.Top + cell.Height / 2, middle = columns * blockSize / 2f;
			switch (animation) {
				case RowRemovalAnimationType.Blink_Animation:
					return animationFrame % 2 == 0;
				case RowRemovalAnimationType.Slide_Animation:
					cell.Offset(progress * columns * blockSize, 0);
					return true;
				case RowRemovalAnimationType.Sink_Animation:
					cell = new RectangleF(cell.Left, cell.Bottom - size, cell.Width, size);
					return true;
				case RowRemovalAnimationType.Fadeaway_Animation:
					color = Color.FromArgb((int)(255 * (1 - progress)), color);
					return true;
				case RowRemovalAnimationType.Suck_Animation:
					x += (middle - x) * progress;
					break;
				default:
					x += (x - middle) * progress * 2;
					break;
			}
			cell = new RectangleF(x - size / 2, y - size / 2, size, size);
			return true;
		}

		protected override void OnPaint(PaintEventArgs e) {
			base.OnPaint(e);
			Graphics g = e.Graphics;
			for (int r = 0; r < grid.GetLength(0); r++)
				for (int c = 0; c < grid.GetLength(1); c++) {
					RectangleF cell = new RectangleF(c * blockSize, r * blockSize, blockSize, blockSize);
					Color color = grid[r, c];
					if (!color.IsEmpty && (!fullRows.Contains(r) || Animate(ref cell, ref color)))
						FallingBlocksShape.DrawCell(g, cellShape, color, cell);
				}
			if (piece != null) {
				float top = (pieceRow - pieceLag / (float)SmoothSteps) * blockSize;
				foreach (Point cell in FallingBlocksShape.Filled(piece))
					FallingBlocksShape.DrawCell(g, cellShape, pieceColor, new RectangleF((pieceColumn + cell.X) * blockSize, top + cell.Y * blockSize, blockSize, blockSize));
			}
			if (gridLines)
				using (Pen pen = new Pen(Color.DimGray)) {
					for (int c = 1; c < columns; c++)
						g.DrawLine(pen, c * blockSize, 0, c * blockSize, rows * blockSize);
					for (int r = 1; r < rows; r++)
						g.DrawLine(pen, 0, r * blockSize, columns * blockSize, r * blockSize);
				}
			using (SolidBrush brush = new SolidBrush(textColor)) {
				g.DrawString("Score: " + score, Font, brush, 2, 2);
				string message = paused ? "Paused" : gameOver ? "Game Over\nScore: " + score : null;
				if (message != null)
					using (Font font = new Font(Font.FontFamily, 14, FontStyle.Bold))
					using (StringFormat format = new StringFormat()) {
						format.Alignment = format.LineAlignment = StringAlignment.Center;
						g.DrawString(message, font, brush, new RectangleF(0, 0, columns * blockSize, rows * blockSize), format);
					}
			}
		}
	}
}
