namespace TestFallingBlocks {
    using System;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.IO;  
    using FallingBlocks;  // for co_stuctor of FallingBlocks

	/// <summary>
	/// Summary description for Form1.
	/// </summary>
	public class Form1 : System.Windows.Forms.Form {
		/// <summary>
		/// The preview shape is placed on the form itself, outside the board. The seven shapes the
		/// board contains all start hidden.
		/// </summary>
		private FallingBlocksBoard fallingblocksShapeBoard2;

		private FallingBlocksShape fallingblocksShapeShape6; 
		private FallingBlocksShape fallingblocksShapeShape7;
		private FallingBlocksShape fallingblocksShapeShape8;
		private FallingBlocksShape fallingblocksShapeShape9;
		private FallingBlocksShape fallingblocksShapeShape10;
		private FallingBlocksShape fallingblocksShapeShape11;
		private FallingBlocksShape fallingblocksShapeShape12;

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.CheckBox cbSmoothAnimation;
		private System.Windows.Forms.CheckBox cbPreview;
		private System.Windows.Forms.GroupBox gBCellShape;
		private System.Windows.Forms.RadioButton rbSquare;
		private System.Windows.Forms.RadioButton rbBall;
		private System.Windows.Forms.RadioButton rbDiamond;
		private System.Windows.Forms.GroupBox gbRowAnimation;
		private System.Windows.Forms.RadioButton rbFadeOut;
		private System.Windows.Forms.RadioButton rbSinkIn;
		private System.Windows.Forms.RadioButton rbSlideOff;
		private System.Windows.Forms.RadioButton rbBlink;
		private System.Windows.Forms.CheckBox cbObstacle;
		private System.Windows.Forms.TrackBar tbTetrisDelay;
		private System.Windows.Forms.RadioButton rbTriangle;
		private FallingBlocksShape fallingBlocksShape1;
		private System.Windows.Forms.RadioButton rbSuckIn;
		private System.Windows.Forms.RadioButton rbExplode;
		private System.Windows.Forms.RadioButton rbRandom;
		private System.Windows.Forms.CheckBox cbGridLines;
		private System.Windows.Forms.CheckBox cbSoundOn;
		private System.Windows.Forms.CheckBox cbBackgroundMusic;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.ComponentModel.IContainer components;

		
		//Declare Play sound method from winmm.dll
		[DllImport("winmm.dll")]
		private static extern int mciSendString(string strCommand, StringBuilder strReturn, int iReturnLength, IntPtr hwndCallback);

		//Declare the method to get error string
		[DllImport("winmm.dll")]
		public static extern int mciGetErrorString(int errCode, StringBuilder errMsg, int buflen);
			
		// To keep track of whether the background music has already been loaded
		private bool _backgroundmusicloaded = false;   

		public Form1() {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Windows Forms requires a single-threaded apartment on the UI thread.
		/// </summary>
		[STAThread]
		public static void Main(string[] args) {
            // create a Form1 class and then run it:
            Application.Run(new Form1());
		}

		void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TestFallingBlocks.Form1));
			this.cbSmoothAnimation = new System.Windows.Forms.CheckBox();
			this.cbPreview = new System.Windows.Forms.CheckBox();
			this.gBCellShape = new System.Windows.Forms.GroupBox();
			this.rbDiamond = new System.Windows.Forms.RadioButton();
			this.rbTriangle = new System.Windows.Forms.RadioButton();
			this.rbBall = new System.Windows.Forms.RadioButton();
			this.rbSquare = new System.Windows.Forms.RadioButton();
			this.gbRowAnimation = new System.Windows.Forms.GroupBox();
			this.rbRandom = new System.Windows.Forms.RadioButton();
			this.rbExplode = new System.Windows.Forms.RadioButton();
			this.rbSuckIn = new System.Windows.Forms.RadioButton();
			this.rbFadeOut = new System.Windows.Forms.RadioButton();
			this.rbSinkIn = new System.Windows.Forms.RadioButton();
			this.rbSlideOff = new System.Windows.Forms.RadioButton();
			this.rbBlink = new System.Windows.Forms.RadioButton();
			this.tbTetrisDelay = new System.Windows.Forms.TrackBar();
			this.label1 = new System.Windows.Forms.Label();
			this.cbObstacle = new System.Windows.Forms.CheckBox();
			this.cbGridLines = new System.Windows.Forms.CheckBox();
			this.cbSoundOn = new System.Windows.Forms.CheckBox();
			this.cbBackgroundMusic = new System.Windows.Forms.CheckBox();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.fallingblocksShapeShape6 = new FallingBlocks.FallingBlocksShape() ;
			this.fallingblocksShapeBoard2 = new FallingBlocks.FallingBlocksBoard() ;
			this.fallingBlocksShape1 = new FallingBlocks.FallingBlocksShape() ;
            this.fallingblocksShapeShape12 = new FallingBlocks.FallingBlocksShape();  
			this.fallingblocksShapeShape11 = new FallingBlocks.FallingBlocksShape();   
			this.fallingblocksShapeShape9 = new FallingBlocks.FallingBlocksShape();   
			this.fallingblocksShapeShape10 = new FallingBlocks.FallingBlocksShape() ;
			this.fallingblocksShapeShape8 = new FallingBlocks.FallingBlocksShape() ;
			this.fallingblocksShapeShape7 = new FallingBlocks.FallingBlocksShape();
			this.gBCellShape.SuspendLayout();
			this.gbRowAnimation.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tbTetrisDelay)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fallingblocksShapeShape6)).BeginInit();
			this.fallingblocksShapeBoard2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.fallingBlocksShape1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fallingblocksShapeShape12)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fallingblocksShapeShape11)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fallingblocksShapeShape9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fallingblocksShapeShape10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fallingblocksShapeShape8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fallingblocksShapeShape7)).BeginInit();
			this.SuspendLayout();
			// 
			// cbSmoothAnimation
			// 
			this.cbSmoothAnimation.Checked = true;
			this.cbSmoothAnimation.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbSmoothAnimation.Location = new System.Drawing.Point(224, 64);
			this.cbSmoothAnimation.Name = "cbSmoothAnimation";
			this.cbSmoothAnimation.Size = new System.Drawing.Size(128, 24);
			this.cbSmoothAnimation.TabIndex = 2;
			this.cbSmoothAnimation.Text = "Smooth Animation";
			this.cbSmoothAnimation.CheckedChanged += new System.EventHandler(this.cbSmoothAnimation_CheckedChanged);
			// 
			// cbPreview
			// 
			this.cbPreview.Checked = true;
			this.cbPreview.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbPreview.Location = new System.Drawing.Point(224, 88);
			this.cbPreview.Name = "cbPreview";
			this.cbPreview.Size = new System.Drawing.Size(75, 24);
			this.cbPreview.TabIndex = 4;
			this.cbPreview.Text = "Preview";
			this.cbPreview.CheckedChanged += new System.EventHandler(this.cbPreview_CheckedChanged);
			// 
			// gBCellShape
			// 
			this.gBCellShape.Controls.Add(this.rbDiamond);
			this.gBCellShape.Controls.Add(this.rbTriangle);
			this.gBCellShape.Controls.Add(this.rbBall);
			this.gBCellShape.Controls.Add(this.rbSquare);
			this.gBCellShape.Location = new System.Drawing.Point(216, 120);
			this.gBCellShape.Name = "gBCellShape";
			this.gBCellShape.Size = new System.Drawing.Size(144, 119);
			this.gBCellShape.TabIndex = 5;
			this.gBCellShape.TabStop = false;
			this.gBCellShape.Text = "Cell Shape";
			// 
			// rbDiamond
			// 
			this.rbDiamond.Location = new System.Drawing.Point(13, 93);
			this.rbDiamond.Name = "rbDiamond";
			this.rbDiamond.Size = new System.Drawing.Size(104, 24);
			this.rbDiamond.TabIndex = 3;
			this.rbDiamond.Text = "Diamond";
			this.rbDiamond.CheckedChanged += new System.EventHandler(this.rbDiamond_CheckedChanged);
			// 
			// rbTriangle
			// 
			this.rbTriangle.Location = new System.Drawing.Point(13, 69);
			this.rbTriangle.Name = "rbTriangle";
			this.rbTriangle.Size = new System.Drawing.Size(104, 24);
			this.rbTriangle.TabIndex = 2;
			this.rbTriangle.Text = "Triangle";
			this.rbTriangle.CheckedChanged += new System.EventHandler(this.rbTriangle_CheckedChanged);
			// 
			// rbBall
			// 
			this.rbBall.Location = new System.Drawing.Point(13, 45);
			this.rbBall.Name = "rbBall";
			this.rbBall.Size = new System.Drawing.Size(104, 24);
			this.rbBall.TabIndex = 1;
			this.rbBall.Text = "Ball";
			this.rbBall.CheckedChanged += new System.EventHandler(this.rbBall_CheckedChanged);
			// 
			// rbSquare
			// 
			this.rbSquare.Checked = true;
			this.rbSquare.Location = new System.Drawing.Point(13, 21);
			this.rbSquare.Name = "rbSquare";
			this.rbSquare.Size = new System.Drawing.Size(104, 24);
			this.rbSquare.TabIndex = 0;
			this.rbSquare.TabStop = true;
			this.rbSquare.Text = "Square";
			this.rbSquare.CheckedChanged += new System.EventHandler(this.rbSquare_CheckedChanged);
			// 
			// gbRowAnimation
			// 
			this.gbRowAnimation.Controls.Add(this.rbRandom);
			this.gbRowAnimation.Controls.Add(this.rbExplode);
			this.gbRowAnimation.Controls.Add(this.rbSuckIn);
			this.gbRowAnimation.Controls.Add(this.rbFadeOut);
			this.gbRowAnimation.Controls.Add(this.rbSinkIn);
			this.gbRowAnimation.Controls.Add(this.rbSlideOff);
			this.gbRowAnimation.Controls.Add(this.rbBlink);
			this.gbRowAnimation.Location = new System.Drawing.Point(215, 245);
			this.gbRowAnimation.Name = "gbRowAnimation";
			this.gbRowAnimation.Size = new System.Drawing.Size(144, 202);
			this.gbRowAnimation.TabIndex = 6;
			this.gbRowAnimation.TabStop = false;
			this.gbRowAnimation.Text = "Row Removal Animation";
			// 
			// rbRandom
			// 
			this.rbRandom.Checked = true;
			this.rbRandom.Location = new System.Drawing.Point(16, 168);
			this.rbRandom.Name = "rbRandom";
			this.rbRandom.Size = new System.Drawing.Size(104, 24);
			this.rbRandom.TabIndex = 6;
			this.rbRandom.TabStop = true;
			this.rbRandom.Text = "Random";
			this.rbRandom.CheckedChanged += new System.EventHandler(this.rbRandom_CheckedChanged);
			// 
			// rbExplode
			// 
			this.rbExplode.Location = new System.Drawing.Point(16, 144);
			this.rbExplode.Name = "rbExplode";
			this.rbExplode.Size = new System.Drawing.Size(104, 24);
			this.rbExplode.TabIndex = 5;
			this.rbExplode.Text = "Explode";
			this.rbExplode.CheckedChanged += new System.EventHandler(this.rbExplode_CheckedChanged);
			// 
			// rbSuckIn
			// 
			this.rbSuckIn.Location = new System.Drawing.Point(16, 120);
			this.rbSuckIn.Name = "rbSuckIn";
			this.rbSuckIn.Size = new System.Drawing.Size(104, 24);
			this.rbSuckIn.TabIndex = 4;
			this.rbSuckIn.Text = "Suck In";
			this.rbSuckIn.CheckedChanged += new System.EventHandler(this.rbSuckIn_CheckedChanged);
			// 
			// rbFadeOut
			// 
			this.rbFadeOut.Location = new System.Drawing.Point(16, 96);
			this.rbFadeOut.Name = "rbFadeOut";
			this.rbFadeOut.Size = new System.Drawing.Size(104, 24);
			this.rbFadeOut.TabIndex = 3;
			this.rbFadeOut.Text = "Fade Out";
			this.rbFadeOut.CheckedChanged += new System.EventHandler(this.rbFadeOut_CheckedChanged);
			// 
			// rbSinkIn
			// 
			this.rbSinkIn.Location = new System.Drawing.Point(16, 72);
			this.rbSinkIn.Name = "rbSinkIn";
			this.rbSinkIn.Size = new System.Drawing.Size(104, 24);
			this.rbSinkIn.TabIndex = 2;
			this.rbSinkIn.Text = "Sink In";
			this.rbSinkIn.CheckedChanged += new System.EventHandler(this.rbSinkIn_CheckedChanged);
			// 
			// rbSlideOff
			// 
			this.rbSlideOff.Location = new System.Drawing.Point(16, 48);
			this.rbSlideOff.Name = "rbSlideOff";
			this.rbSlideOff.Size = new System.Drawing.Size(104, 24);
			this.rbSlideOff.TabIndex = 1;
			this.rbSlideOff.Text = "Slide Off";
			this.rbSlideOff.CheckedChanged += new System.EventHandler(this.rbSlideOff_CheckedChanged);
			// 
			// rbBlink
			// 
			this.rbBlink.Location = new System.Drawing.Point(16, 24);
			this.rbBlink.Name = "rbBlink";
			this.rbBlink.Size = new System.Drawing.Size(104, 24);
			this.rbBlink.TabIndex = 0;
			this.rbBlink.Text = "Blink";
			this.rbBlink.CheckedChanged += new System.EventHandler(this.rbBlink_CheckedChanged);
			// 
			// tbTetrisDelay
			// 
			this.tbTetrisDelay.Location = new System.Drawing.Point(224, 466);
			this.tbTetrisDelay.Maximum = 1000;
			this.tbTetrisDelay.Minimum = 100;
			this.tbTetrisDelay.Name = "tbTetrisDelay";
			this.tbTetrisDelay.Size = new System.Drawing.Size(128, 45);
			this.tbTetrisDelay.SmallChange = 100;
			this.tbTetrisDelay.TabIndex = 7;
			this.tbTetrisDelay.TickFrequency = 100;
			this.tbTetrisDelay.Value = 500;
			this.tbTetrisDelay.Scroll += new System.EventHandler(this.tbTetrisDelay_ValueChanged);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(224, 450);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(136, 13);
			this.label1.TabIndex = 8;
			this.label1.Text = "FallingBlocks Delay ";
			// 
			// cbObstacle
			// 
			this.cbObstacle.Location = new System.Drawing.Point(227, 515);
			this.cbObstacle.Name = "cbObstacle";
			this.cbObstacle.Size = new System.Drawing.Size(104, 15);
			this.cbObstacle.TabIndex = 9;
			this.cbObstacle.Text = "Obstacles";
			this.cbObstacle.CheckedChanged += new System.EventHandler(this.cbObstacle_CheckedChanged);
			// 
			// cbGridLines
			// 
			this.cbGridLines.Checked = true;
			this.cbGridLines.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbGridLines.Location = new System.Drawing.Point(227, 541);
			this.cbGridLines.Name = "cbGridLines";
			this.cbGridLines.Size = new System.Drawing.Size(104, 15);
			this.cbGridLines.TabIndex = 10;
			this.cbGridLines.TabStop = false;
			this.cbGridLines.Text = "Show Grid Lines";
			this.cbGridLines.CheckedChanged += new System.EventHandler(this.cbGridLines_CheckedChanged);
			// 
			// cbSoundOn
			// 
			this.cbSoundOn.Checked = true;
			this.cbSoundOn.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbSoundOn.Location = new System.Drawing.Point(291, 88);
			this.cbSoundOn.Name = "cbSoundOn";
			this.cbSoundOn.Size = new System.Drawing.Size(66, 24);
			this.cbSoundOn.TabIndex = 11;
			this.cbSoundOn.Text = "Sound";
			this.cbSoundOn.CheckedChanged += new System.EventHandler(this.cbSoundOn_CheckedChanged);
			// 
			// cbBackgroundMusic
			// 
			this.cbBackgroundMusic.Location = new System.Drawing.Point(8, 541);
			this.cbBackgroundMusic.Name = "cbBackgroundMusic";
			this.cbBackgroundMusic.Size = new System.Drawing.Size(160, 16);
			this.cbBackgroundMusic.TabIndex = 11;
			this.cbBackgroundMusic.TabStop = false;
			this.cbBackgroundMusic.Text = "Background Muisc";
			this.cbBackgroundMusic.CheckedChanged += new System.EventHandler(this.cbBackgroundMusic_CheckedChanged);
			// 
			// fallingblocksShapeShape6
			// 
			this.fallingblocksShapeShape6.BackColor = System.Drawing.Color.Transparent;
			this.fallingblocksShapeShape6.BlockSize = 25;
			this.fallingblocksShapeShape6.FallingBlocksColor = System.Drawing.Color.Red;
			this.fallingblocksShapeShape6.Location = new System.Drawing.Point(224, 12);
			this.fallingblocksShapeShape6.Name = "fallingblocksShapeShape6";
			this.fallingblocksShapeShape6.ShapeType = FallingBlocks.FallingBlocksShapeType.T_Shape;
			this.fallingblocksShapeShape6.Size = new System.Drawing.Size(75, 50);
			this.fallingblocksShapeShape6.TabIndex = 1;
			this.fallingblocksShapeShape6.TabStop = false;
			this.fallingblocksShapeShape6.Visible = false;
			// 
			// fallingblocksShapeBoard2
			// 
			this.fallingblocksShapeBoard2.BackColor = System.Drawing.Color.Black;
			this.fallingblocksShapeBoard2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("fallingblocksShapeBoard2.BackgroundImage")));
			this.fallingblocksShapeBoard2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.fallingblocksShapeBoard2.CellShape = FallingBlocks.CellShapeType.Square_Shape;
			this.fallingblocksShapeBoard2.Controls.Add(this.fallingBlocksShape1);
			this.fallingblocksShapeBoard2.Controls.Add(this.fallingblocksShapeShape12);
			this.fallingblocksShapeBoard2.Controls.Add(this.fallingblocksShapeShape11);
			this.fallingblocksShapeBoard2.Controls.Add(this.fallingblocksShapeShape9);
			this.fallingblocksShapeBoard2.Controls.Add(this.fallingblocksShapeShape10);
			this.fallingblocksShapeBoard2.Controls.Add(this.fallingblocksShapeShape8);
			this.fallingblocksShapeBoard2.Controls.Add(this.fallingblocksShapeShape7);
			this.fallingblocksShapeBoard2.DownKey = FallingBlocks.FallingBlocksKeys.Down;
			this.fallingblocksShapeBoard2.EndKey = FallingBlocks.FallingBlocksKeys.E;
			this.fallingblocksShapeBoard2.FallingBlocksBlockSize = 25;
			this.fallingblocksShapeBoard2.FallingBlocksColumns = 8;
			this.fallingblocksShapeBoard2.FallingBlocksDelay = 500;
			this.fallingblocksShapeBoard2.FallingBlocksRows = 21;
			this.fallingblocksShapeBoard2.FallingBlocksTextColor = System.Drawing.Color.Yellow;
			this.fallingblocksShapeBoard2.GridLines = true;
			this.fallingblocksShapeBoard2.LeftKey = FallingBlocks.FallingBlocksKeys.Left;
			this.fallingblocksShapeBoard2.Location = new System.Drawing.Point(8, 8);
			this.fallingblocksShapeBoard2.Name = "fallingblocksShapeBoard2";
			this.fallingblocksShapeBoard2.PauseKey = FallingBlocks.FallingBlocksKeys.Space;
			this.fallingblocksShapeBoard2.PreviewFallingBlocksShape = this.fallingblocksShapeShape6;
			this.fallingblocksShapeBoard2.RightKey = FallingBlocks.FallingBlocksKeys.Right;
			this.fallingblocksShapeBoard2.RotateKey = FallingBlocks.FallingBlocksKeys.Up;
			this.fallingblocksShapeBoard2.RowRemovalAnimation = FallingBlocks.RowRemovalAnimationType.Random_Animation;
			this.fallingblocksShapeBoard2.Score = 0;
			this.fallingblocksShapeBoard2.Size = new System.Drawing.Size(201, 526);
			this.fallingblocksShapeBoard2.SmoothAnimation = true;
			this.fallingblocksShapeBoard2.SoundOn = true;
			this.fallingblocksShapeBoard2.StartKey = FallingBlocks.FallingBlocksKeys.S;
			this.fallingblocksShapeBoard2.TabIndex = 0;
			this.fallingblocksShapeBoard2.ToCreateObstacles = false;
			this.fallingblocksShapeBoard2.MouseHover += new System.EventHandler(this.fallingblocksShapeBoard2_MouseHover);
			// 
			// fallingBlocksShape1
			// 
			this.fallingBlocksShape1.BackColor = System.Drawing.Color.Transparent;
			this.fallingBlocksShape1.BlockSize = 25;
			this.fallingBlocksShape1.FallingBlocksColor = System.Drawing.Color.Khaki;
			this.fallingBlocksShape1.Location = new System.Drawing.Point(115,180);
			this.fallingBlocksShape1.Name = "fallingBlocksShape1";
			this.fallingBlocksShape1.ShapeType = FallingBlocks.FallingBlocksShapeType.P_Shape;
			this.fallingBlocksShape1.Size = new System.Drawing.Size(75, 50);
			this.fallingBlocksShape1.TabIndex = 7;
			this.fallingBlocksShape1.TabStop = false;
			this.fallingBlocksShape1.Visible = false;			
			// 
			// fallingblocksShapeShape12
			// 
			this.fallingblocksShapeShape12.BackColor = System.Drawing.Color.Transparent;
			this.fallingblocksShapeShape12.BlockSize = 25;
			this.fallingblocksShapeShape12.FallingBlocksColor = System.Drawing.Color.Lime;
			this.fallingblocksShapeShape12.Location = new System.Drawing.Point(24, 16);
			this.fallingblocksShapeShape12.Name = "fallingblocksShapeShape12";
			this.fallingblocksShapeShape12.ShapeType = FallingBlocks.FallingBlocksShapeType.L_Shape;
			this.fallingblocksShapeShape12.Size = new System.Drawing.Size(75, 25);
			this.fallingblocksShapeShape12.TabIndex = 6;
			this.fallingblocksShapeShape12.TabStop = false;
			this.fallingblocksShapeShape12.Visible = false; 

			//	 
			// fallingblocksShapeShape11
			// 
			this.fallingblocksShapeShape11.BackColor = System.Drawing.Color.Transparent;
			this.fallingblocksShapeShape11.BlockSize = 25;
			this.fallingblocksShapeShape11.FallingBlocksColor = System.Drawing.Color.Red;
			this.fallingblocksShapeShape11.Location = new System.Drawing.Point(24, 168);
			this.fallingblocksShapeShape11.Name = "fallingblocksShapeShape11";
			this.fallingblocksShapeShape11.ShapeType = FallingBlocks.FallingBlocksShapeType.T_Shape;
			this.fallingblocksShapeShape11.Size = new System.Drawing.Size(75, 50);
			this.fallingblocksShapeShape11.TabIndex = 5;
			this.fallingblocksShapeShape11.TabStop = false;
			this.fallingblocksShapeShape11.Visible = false;
			// 
			// fallingblocksShapeShape9
			// 
			this.fallingblocksShapeShape9.BackColor = System.Drawing.Color.Transparent;
			this.fallingblocksShapeShape9.BlockSize = 25;
			this.fallingblocksShapeShape9.FallingBlocksColor = System.Drawing.Color.HotPink;
			this.fallingblocksShapeShape9.Location = new System.Drawing.Point(103, 100);
			this.fallingblocksShapeShape9.Name = "fallingblocksShapeShape9";
			this.fallingblocksShapeShape9.ShapeType = FallingBlocks.FallingBlocksShapeType.J_Shape;
			this.fallingblocksShapeShape9.Size = new System.Drawing.Size(75, 50);
			this.fallingblocksShapeShape9.TabIndex = 3;
			this.fallingblocksShapeShape9.TabStop = false;
			this.fallingblocksShapeShape9.Visible = false;
			// 
			// fallingblocksShapeShape10
			// 
			this.fallingblocksShapeShape10.BackColor = System.Drawing.Color.Transparent;
			this.fallingblocksShapeShape10.BlockSize = 25;
			this.fallingblocksShapeShape10.FallingBlocksColor = System.Drawing.Color.Yellow;
			this.fallingblocksShapeShape10.Location = new System.Drawing.Point(24, 317);
			this.fallingblocksShapeShape10.Name = "fallingblocksShapeShape10";
			this.fallingblocksShapeShape10.ShapeType = FallingBlocks.FallingBlocksShapeType.O_Shape;
			this.fallingblocksShapeShape10.Size = new System.Drawing.Size(75, 50);
			this.fallingblocksShapeShape10.TabIndex = 4;
			this.fallingblocksShapeShape10.TabStop = false;
			this.fallingblocksShapeShape10.Visible = false;
			// 
			// fallingblocksShapeShape8
			// 
			this.fallingblocksShapeShape8.BackColor = System.Drawing.Color.Transparent;
			this.fallingblocksShapeShape8.BlockSize = 25;
			this.fallingblocksShapeShape8.FallingBlocksColor = System.Drawing.Color.Orange;
			this.fallingblocksShapeShape8.Location = new System.Drawing.Point(24, 235);
			this.fallingblocksShapeShape8.Name = "fallingblocksShapeShape8";
			this.fallingblocksShapeShape8.ShapeType = FallingBlocks.FallingBlocksShapeType.S_Shape;
			this.fallingblocksShapeShape8.Size = new System.Drawing.Size(75, 50);
			this.fallingblocksShapeShape8.TabIndex = 2;
			this.fallingblocksShapeShape8.TabStop = false;
			this.fallingblocksShapeShape8.Visible = false;
			// 
			// fallingblocksShapeShape7
			// 
			this.fallingblocksShapeShape7.BackColor = System.Drawing.Color.Transparent;
			this.fallingblocksShapeShape7.BlockSize = 25;
			this.fallingblocksShapeShape7.FallingBlocksColor = System.Drawing.Color.Aqua;
			this.fallingblocksShapeShape7.Location = new System.Drawing.Point(24, 112);
			this.fallingblocksShapeShape7.Name = "fallingblocksShapeShape7";
			this.fallingblocksShapeShape7.ShapeType = FallingBlocks.FallingBlocksShapeType.I_Shape;
			this.fallingblocksShapeShape7.Size = new System.Drawing.Size(50, 50);
			this.fallingblocksShapeShape7.TabIndex = 1;
			this.fallingblocksShapeShape7.TabStop = false;
			this.fallingblocksShapeShape7.Visible = false;
			// 
			// Form1
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(376, 563);
			this.Controls.Add(this.cbBackgroundMusic);
			this.Controls.Add(this.cbSoundOn);
			this.Controls.Add(this.cbGridLines);
			this.Controls.Add(this.cbObstacle);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.tbTetrisDelay);
			this.Controls.Add(this.gbRowAnimation);
			this.Controls.Add(this.gBCellShape);
			this.Controls.Add(this.cbPreview);
			this.Controls.Add(this.cbSmoothAnimation);
			this.Controls.Add(this.fallingblocksShapeShape6);
			this.Controls.Add(this.fallingblocksShapeBoard2);
			this.Name = "Form1";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Test FallingBlocks Board and Shape";
			this.Load += new System.EventHandler(this.Form1_Load);
			this.gBCellShape.ResumeLayout(false);
			this.gbRowAnimation.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.tbTetrisDelay)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fallingblocksShapeShape6)).EndInit();
			this.fallingblocksShapeBoard2.ResumeLayout(false);
			this.fallingblocksShapeBoard2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.fallingBlocksShape1)).EndInit();				
			((System.ComponentModel.ISupportInitialize)(this.fallingblocksShapeShape12)).EndInit(); 
				
			((System.ComponentModel.ISupportInitialize)(this.fallingblocksShapeShape11)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fallingblocksShapeShape9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fallingblocksShapeShape10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fallingblocksShapeShape8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fallingblocksShapeShape7)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		void cbSmoothAnimation_CheckedChanged(object sender, System.EventArgs e) {
			// Flips the board's current value instead of reading Checked. This stays in step only
			// because the box and SmoothAnimation both start true in InitializeComponent. If
			// either default changes, the box will show the opposite of the board.
			fallingblocksShapeBoard2.SmoothAnimation = !fallingblocksShapeBoard2.SmoothAnimation;
			// Every handler hands focus back to the board so the arrow, space and letter keys keep
			// reaching the game after a click on an option.
			fallingblocksShapeBoard2.FallingBlocksSetFocus();
		}

		void cbPreview_CheckedChanged(object sender, System.EventArgs e) {
			if (cbPreview.Checked) {
				fallingblocksShapeBoard2.PreviewFallingBlocksShape = fallingblocksShapeShape6;		
			}else{
				// Hide the preview before detaching it, because once it is set to null the board
				// no longer controls it and the last shape would stay on screen.
				fallingblocksShapeShape6.Visible = false;
				fallingblocksShapeBoard2.PreviewFallingBlocksShape = null;
			}
			fallingblocksShapeBoard2.FallingBlocksSetFocus();
		}

		/// <summary>
		/// Wired to Scroll, so the value is in the range 100 to 1000 in steps of 100. The slider
		/// starts at the board's designer delay of 500.
		/// </summary>
		void tbTetrisDelay_ValueChanged(object sender, System.EventArgs e) {
			fallingblocksShapeBoard2.FallingBlocksDelay = tbTetrisDelay.Value;		
			fallingblocksShapeBoard2.FallingBlocksSetFocus();
		}

		void cbObstacle_CheckedChanged(object sender, System.EventArgs e) {
			// Passes the box state straight through. The board starts with ToCreateObstacles
			// false, which matches the box being unchecked.
			fallingblocksShapeBoard2.ToCreateObstacles = cbObstacle.Checked;						
			fallingblocksShapeBoard2.FallingBlocksSetFocus();
		}

		void rbSquare_CheckedChanged(object sender, System.EventArgs e) {
			// A radio button raises CheckedChanged both when it is cleared and when it is set. The
			// check makes only the newly selected button change the board. The focus call below
			// runs in both cases, whatever its indentation suggests.
			if (rbSquare.Checked)
				fallingblocksShapeBoard2.CellShape = CellShapeType.Square_Shape;
				fallingblocksShapeBoard2.FallingBlocksSetFocus();
		}

		void rbBall_CheckedChanged(object sender, System.EventArgs e) {
			if (rbBall.Checked)
				fallingblocksShapeBoard2.CellShape = CellShapeType.Ball_Shape;
			fallingblocksShapeBoard2.FallingBlocksSetFocus();
		}

		void rbTriangle_CheckedChanged(object sender, System.EventArgs e) {
			if (rbTriangle.Checked)
				fallingblocksShapeBoard2.CellShape = CellShapeType.Triangle_Shape;
			fallingblocksShapeBoard2.FallingBlocksSetFocus();
		}

		void rbDiamond_CheckedChanged(object sender, System.EventArgs e) {
			if (rbDiamond.Checked)
				fallingblocksShapeBoard2.CellShape = CellShapeType.Diamond_Shape;
			fallingblocksShapeBoard2.FallingBlocksSetFocus();
		}

		void rbBlink_CheckedChanged(object sender, System.EventArgs e) {
			if (rbBlink.Checked)
				fallingblocksShapeBoard2.RowRemovalAnimation = RowRemovalAnimationType.Blink_Animation;
			fallingblocksShapeBoard2.FallingBlocksSetFocus();
		}

		void rbSlideOff_CheckedChanged(object sender, System.EventArgs e) {
			if (rbSlideOff.Checked)
				fallingblocksShapeBoard2.RowRemovalAnimation = RowRemovalAnimationType.Slide_Animation;
			fallingblocksShapeBoard2.FallingBlocksSetFocus();
		}

		void rbSinkIn_CheckedChanged(object sender, System.EventArgs e) {
			if (rbSinkIn.Checked)
				fallingblocksShapeBoard2.RowRemovalAnimation = RowRemovalAnimationType.Sink_Animation;
			fallingblocksShapeBoard2.FallingBlocksSetFocus();
		}

		void rbFadeOut_CheckedChanged(object sender, System.EventArgs e) {
			if (rbFadeOut.Checked)
				fallingblocksShapeBoard2.RowRemovalAnimation = RowRemovalAnimationType.Fadeaway_Animation;
			fallingblocksShapeBoard2.FallingBlocksSetFocus();
		}

		void rbSuckIn_CheckedChanged(object sender, System.EventArgs e) {
			if (rbSuckIn.Checked)
				fallingblocksShapeBoard2.RowRemovalAnimation = RowRemovalAnimationType.Suck_Animation;
			fallingblocksShapeBoard2.FallingBlocksSetFocus();
		}

		void rbExplode_CheckedChanged(object sender, System.EventArgs e) {
			if (rbExplode.Checked)
				fallingblocksShapeBoard2.RowRemovalAnimation = RowRemovalAnimationType.Explore_Animation;
			fallingblocksShapeBoard2.FallingBlocksSetFocus();			
		}

		void rbRandom_CheckedChanged(object sender, System.EventArgs e) {
			if (rbRandom.Checked)
				fallingblocksShapeBoard2.RowRemovalAnimation = RowRemovalAnimationType.Random_Animation;
			fallingblocksShapeBoard2.FallingBlocksSetFocus();
		}

		void cbGridLines_CheckedChanged(object sender, System.EventArgs e) {
			fallingblocksShapeBoard2.GridLines = cbGridLines.Checked;
			fallingblocksShapeBoard2.FallingBlocksSetFocus();
		}

		void fallingblocksShapeBoard2_Paint(object sender, System.Windows.Forms.PaintEventArgs e) {
		}
	
		void cbSoundOn_CheckedChanged(object sender, System.EventArgs e) {
			fallingblocksShapeBoard2.SoundOn = cbSoundOn.Checked;
			fallingblocksShapeBoard2.FallingBlocksSetFocus();
		}

		void Form1_Load(object sender, System.EventArgs e) {
			string basedir = Application.StartupPath;
			// Hiding the box when the file is absent means HandleBackgroundMusic is only reached
			// if the mp3 existed at load time.
			if (! File.Exists(basedir + @"\BackgroundMusic.mp3"))
				cbBackgroundMusic.Visible = false;				
		}

		void HandleBackgroundMusic() {
			string strCommand;

			if (cbBackgroundMusic.Checked) { // play music				
				strCommand = "";
				// The file is opened under the alias only once. Later checks reuse the open
				// device, since opening the same alias again would fail.
				if (! _backgroundmusicloaded) { // 如果music 还没有装入，则需要装入						
					// The path is wrapped in quotes so a startup folder containing spaces still
					// parses as one MCI argument.
					strCommand = "open \"" + Application.StartupPath + @"\BackgroundMusic.mp3""" + " alias backgroundmusic";					
					mciSendString(strCommand, null, 0, IntPtr.Zero);
				}
				_backgroundmusicloaded = true;
				// With "repeat" the track loops until a stop command is sent.
				strCommand = "play backgroundmusic repeat";
				mciSendString(strCommand, null, 0, IntPtr.Zero);
			} else { // stop music
				// Stop leaves the file open under the alias, so checking the box again only needs
				// the play command.
				strCommand = "stop backgroundmusic";
				mciSendString(strCommand, null, 0, IntPtr.Zero);
			}
		}

		void cbBackgroundMusic_CheckedChanged(object sender, System.EventArgs e) {
			HandleBackgroundMusic();
			fallingblocksShapeBoard2.FallingBlocksSetFocus();
		}

		private void fallingblocksShapeBoard2_MouseHover(object sender, System.EventArgs e) {
			// Shows the tip for 3000 ms, anchored to the board, each time the mouse hovers over
			// it.
			toolTip1.Show("Click to start/stop game", fallingblocksShapeBoard2, 3000);
		}
	}

}
