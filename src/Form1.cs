/*
 * A Windows Forms test window that hosts one FallingBlocksBoard, a separate preview shape and a
 * panel of checkboxes, radio buttons and a delay slider. Each option handler copies its control's
 * state into the matching board property, then calls FallingBlocksSetFocus so keyboard play goes
 * back to the board. InitializeComponent builds and wires every control before any handler can
 * run, and the initial control values match the board's initial properties. Background music is
 * driven through winmm MCI string commands. Form1_Load hides the music option when the mp3 file is
 * absent, and _backgroundmusicloaded lets the file be opened only once across toggles.
 */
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
		/// The board that every handler below configures; its seven child shapes are created
		/// hidden.
		/// </summary>
		private FallingBlocksBoard fallingBlocksBoard2;

		/// <summary>
		/// Placed on the form rather than on the board, and assigned as the board's
		/// PreviewFallingBlocksShape; cbPreview_CheckedChanged attaches or detaches it.
		/// </summary>
		private FallingBlocksShape fallingBlocksShape6; 
		private FallingBlocksShape fallingBlocksShape7;
		private FallingBlocksShape fallingBlocksShape8;
		private FallingBlocksShape fallingBlocksShape9;
		private FallingBlocksShape fallingBlocksShape10;
		private FallingBlocksShape fallingBlocksShape11;
		private FallingBlocksShape fallingBlocksShape12;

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
			// Components are released only on the explicit Dispose path; on the finalizer path
			// (disposing false), managed objects are left alone.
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
		/// Windows Forms needs a single-threaded COM apartment on the UI thread.
		/// </summary>
		[STAThread]
		public static void Main(string[] args) {
            // create a Form1 class and then run it:
            Application.Run(new Form1());
		}

		/// <summary>
		/// Layout and ISupportInitialize are suspended while properties are set and resumed at the
		/// end, so layout runs once with the final values. The starting values pair up: delay 500
		/// with the slider, Random_Animation with rbRandom, Square_Shape with rbSquare, and
		/// SmoothAnimation, SoundOn and GridLines true with their checked boxes.
		/// </summary>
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
			this.fallingBlocksShape6 = new FallingBlocks.FallingBlocksShape() ;
			this.fallingBlocksBoard2 = new FallingBlocks.FallingBlocksBoard() ;
			this.fallingBlocksShape1 = new FallingBlocks.FallingBlocksShape() ;
            this.fallingBlocksShape12 = new FallingBlocks.FallingBlocksShape();  
			this.fallingBlocksShape11 = new FallingBlocks.FallingBlocksShape();   
			this.fallingBlocksShape9 = new FallingBlocks.FallingBlocksShape();   
			this.fallingBlocksShape10 = new FallingBlocks.FallingBlocksShape() ;
			this.fallingBlocksShape8 = new FallingBlocks.FallingBlocksShape() ;
			this.fallingBlocksShape7 = new FallingBlocks.FallingBlocksShape();
			this.gBCellShape.SuspendLayout();
			this.gbRowAnimation.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tbTetrisDelay)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fallingBlocksShape6)).BeginInit();
			this.fallingBlocksBoard2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.fallingBlocksShape1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fallingBlocksShape12)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fallingBlocksShape11)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fallingBlocksShape9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fallingBlocksShape10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fallingBlocksShape8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fallingBlocksShape7)).BeginInit();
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
			// fallingBlocksShape6
			// 
			this.fallingBlocksShape6.BackColor = System.Drawing.Color.Transparent;
			this.fallingBlocksShape6.BlockSize = 25;
			this.fallingBlocksShape6.FallingBlocksColor = System.Drawing.Color.Red;
			this.fallingBlocksShape6.Location = new System.Drawing.Point(224, 12);
			this.fallingBlocksShape6.Name = "fallingBlocksShape6";
			this.fallingBlocksShape6.ShapeType = FallingBlocks.FallingBlocksShapeType.T_Shape;
			this.fallingBlocksShape6.Size = new System.Drawing.Size(75, 50);
			this.fallingBlocksShape6.TabIndex = 1;
			this.fallingBlocksShape6.TabStop = false;
			this.fallingBlocksShape6.Visible = false;
			// 
			// fallingBlocksBoard2
			// 
			this.fallingBlocksBoard2.BackColor = System.Drawing.Color.Black;
			this.fallingBlocksBoard2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("fallingBlocksBoard2.BackgroundImage")));
			this.fallingBlocksBoard2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.fallingBlocksBoard2.CellShape = FallingBlocks.CellShapeType.Square_Shape;
			this.fallingBlocksBoard2.Controls.Add(this.fallingBlocksShape1);
			this.fallingBlocksBoard2.Controls.Add(this.fallingBlocksShape12);
			this.fallingBlocksBoard2.Controls.Add(this.fallingBlocksShape11);
			this.fallingBlocksBoard2.Controls.Add(this.fallingBlocksShape9);
			this.fallingBlocksBoard2.Controls.Add(this.fallingBlocksShape10);
			this.fallingBlocksBoard2.Controls.Add(this.fallingBlocksShape8);
			this.fallingBlocksBoard2.Controls.Add(this.fallingBlocksShape7);
			this.fallingBlocksBoard2.DownKey = FallingBlocks.FallingBlocksKeys.Down;
			this.fallingBlocksBoard2.EndKey = FallingBlocks.FallingBlocksKeys.E;
			this.fallingBlocksBoard2.FallingBlocksBlockSize = 25;
			this.fallingBlocksBoard2.FallingBlocksColumns = 8;
			this.fallingBlocksBoard2.FallingBlocksDelay = 500;
			this.fallingBlocksBoard2.FallingBlocksRows = 21;
			this.fallingBlocksBoard2.FallingBlocksTextColor = System.Drawing.Color.Yellow;
			this.fallingBlocksBoard2.GridLines = true;
			this.fallingBlocksBoard2.LeftKey = FallingBlocks.FallingBlocksKeys.Left;
			this.fallingBlocksBoard2.Location = new System.Drawing.Point(8, 8);
			this.fallingBlocksBoard2.Name = "fallingBlocksBoard2";
			this.fallingBlocksBoard2.PauseKey = FallingBlocks.FallingBlocksKeys.Space;
			this.fallingBlocksBoard2.PreviewFallingBlocksShape = this.fallingBlocksShape6;
			this.fallingBlocksBoard2.RightKey = FallingBlocks.FallingBlocksKeys.Right;
			this.fallingBlocksBoard2.RotateKey = FallingBlocks.FallingBlocksKeys.Up;
			this.fallingBlocksBoard2.RowRemovalAnimation = FallingBlocks.RowRemovalAnimationType.Random_Animation;
			this.fallingBlocksBoard2.Score = 0;
			this.fallingBlocksBoard2.Size = new System.Drawing.Size(201, 526);
			this.fallingBlocksBoard2.SmoothAnimation = true;
			this.fallingBlocksBoard2.SoundOn = true;
			this.fallingBlocksBoard2.StartKey = FallingBlocks.FallingBlocksKeys.S;
			this.fallingBlocksBoard2.TabIndex = 0;
			this.fallingBlocksBoard2.ToCreateObstacles = false;
			this.fallingBlocksBoard2.MouseHover += new System.EventHandler(this.fallingBlocksBoard2_MouseHover);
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
			// fallingBlocksShape12
			// 
			this.fallingBlocksShape12.BackColor = System.Drawing.Color.Transparent;
			this.fallingBlocksShape12.BlockSize = 25;
			this.fallingBlocksShape12.FallingBlocksColor = System.Drawing.Color.Lime;
			this.fallingBlocksShape12.Location = new System.Drawing.Point(24, 16);
			this.fallingBlocksShape12.Name = "fallingBlocksShape12";
			this.fallingBlocksShape12.ShapeType = FallingBlocks.FallingBlocksShapeType.L_Shape;
			this.fallingBlocksShape12.Size = new System.Drawing.Size(75, 25);
			this.fallingBlocksShape12.TabIndex = 6;
			this.fallingBlocksShape12.TabStop = false;
			this.fallingBlocksShape12.Visible = false; 

			//	 
			// fallingBlocksShape11
			// 
			this.fallingBlocksShape11.BackColor = System.Drawing.Color.Transparent;
			this.fallingBlocksShape11.BlockSize = 25;
			this.fallingBlocksShape11.FallingBlocksColor = System.Drawing.Color.Red;
			this.fallingBlocksShape11.Location = new System.Drawing.Point(24, 168);
			this.fallingBlocksShape11.Name = "fallingBlocksShape11";
			this.fallingBlocksShape11.ShapeType = FallingBlocks.FallingBlocksShapeType.T_Shape;
			this.fallingBlocksShape11.Size = new System.Drawing.Size(75, 50);
			this.fallingBlocksShape11.TabIndex = 5;
			this.fallingBlocksShape11.TabStop = false;
			this.fallingBlocksShape11.Visible = false;
			// 
			// fallingBlocksShape9
			// 
			this.fallingBlocksShape9.BackColor = System.Drawing.Color.Transparent;
			this.fallingBlocksShape9.BlockSize = 25;
			this.fallingBlocksShape9.FallingBlocksColor = System.Drawing.Color.HotPink;
			this.fallingBlocksShape9.Location = new System.Drawing.Point(103, 100);
			this.fallingBlocksShape9.Name = "fallingBlocksShape9";
			this.fallingBlocksShape9.ShapeType = FallingBlocks.FallingBlocksShapeType.J_Shape;
			this.fallingBlocksShape9.Size = new System.Drawing.Size(75, 50);
			this.fallingBlocksShape9.TabIndex = 3;
			this.fallingBlocksShape9.TabStop = false;
			this.fallingBlocksShape9.Visible = false;
			// 
			// fallingBlocksShape10
			// 
			this.fallingBlocksShape10.BackColor = System.Drawing.Color.Transparent;
			this.fallingBlocksShape10.BlockSize = 25;
			this.fallingBlocksShape10.FallingBlocksColor = System.Drawing.Color.Yellow;
			this.fallingBlocksShape10.Location = new System.Drawing.Point(24, 317);
			this.fallingBlocksShape10.Name = "fallingBlocksShape10";
			this.fallingBlocksShape10.ShapeType = FallingBlocks.FallingBlocksShapeType.O_Shape;
			this.fallingBlocksShape10.Size = new System.Drawing.Size(75, 50);
			this.fallingBlocksShape10.TabIndex = 4;
			this.fallingBlocksShape10.TabStop = false;
			this.fallingBlocksShape10.Visible = false;
			// 
			// fallingBlocksShape8
			// 
			this.fallingBlocksShape8.BackColor = System.Drawing.Color.Transparent;
			this.fallingBlocksShape8.BlockSize = 25;
			this.fallingBlocksShape8.FallingBlocksColor = System.Drawing.Color.Orange;
			this.fallingBlocksShape8.Location = new System.Drawing.Point(24, 235);
			this.fallingBlocksShape8.Name = "fallingBlocksShape8";
			this.fallingBlocksShape8.ShapeType = FallingBlocks.FallingBlocksShapeType.S_Shape;
			this.fallingBlocksShape8.Size = new System.Drawing.Size(75, 50);
			this.fallingBlocksShape8.TabIndex = 2;
			this.fallingBlocksShape8.TabStop = false;
			this.fallingBlocksShape8.Visible = false;
			// 
			// fallingBlocksShape7
			// 
			this.fallingBlocksShape7.BackColor = System.Drawing.Color.Transparent;
			this.fallingBlocksShape7.BlockSize = 25;
			this.fallingBlocksShape7.FallingBlocksColor = System.Drawing.Color.Aqua;
			this.fallingBlocksShape7.Location = new System.Drawing.Point(24, 112);
			this.fallingBlocksShape7.Name = "fallingBlocksShape7";
			this.fallingBlocksShape7.ShapeType = FallingBlocks.FallingBlocksShapeType.I_Shape;
			this.fallingBlocksShape7.Size = new System.Drawing.Size(50, 50);
			this.fallingBlocksShape7.TabIndex = 1;
			this.fallingBlocksShape7.TabStop = false;
			this.fallingBlocksShape7.Visible = false;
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
			this.Controls.Add(this.fallingBlocksShape6);
			this.Controls.Add(this.fallingBlocksBoard2);
			this.Name = "Form1";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Test FallingBlocks Board and Shape";
			this.Load += new System.EventHandler(this.Form1_Load);
			this.gBCellShape.ResumeLayout(false);
			this.gbRowAnimation.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.tbTetrisDelay)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fallingBlocksShape6)).EndInit();
			this.fallingBlocksBoard2.ResumeLayout(false);
			this.fallingBlocksBoard2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.fallingBlocksShape1)).EndInit();				
			((System.ComponentModel.ISupportInitialize)(this.fallingBlocksShape12)).EndInit(); 
				
			((System.ComponentModel.ISupportInitialize)(this.fallingBlocksShape11)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fallingBlocksShape9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fallingBlocksShape10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fallingBlocksShape8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fallingBlocksShape7)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// Flips the board's value instead of copying Checked, so box and board agree only because
		/// both start true; setting SmoothAnimation anywhere else would invert them.
		/// </summary>
		void cbSmoothAnimation_CheckedChanged(object sender, System.EventArgs e) {
			fallingBlocksBoard2.SmoothAnimation = !fallingBlocksBoard2.SmoothAnimation;
			fallingBlocksBoard2.FallingBlocksSetFocus();
		}

		/// <summary>
		/// Checking reattaches the same shape. Unchecking hides it before clearing the board's
		/// reference, so it does not stay on screen.
		/// </summary>
		void cbPreview_CheckedChanged(object sender, System.EventArgs e) {
			if (cbPreview.Checked) {
				fallingBlocksBoard2.PreviewFallingBlocksShape = fallingBlocksShape6;		
			}else{
				fallingBlocksShape6.Visible = false;
				fallingBlocksBoard2.PreviewFallingBlocksShape = null;
			}
			fallingBlocksBoard2.FallingBlocksSetFocus();
		}

		/// <summary>
		/// Wired to Scroll, so the value is in the range 100 to 1000 in steps of 100. The slider
		/// starts at the board's designer delay of 500.
		/// </summary>
		void tbTetrisDelay_ValueChanged(object sender, System.EventArgs e) {
			fallingBlocksBoard2.FallingBlocksDelay = tbTetrisDelay.Value;		
			fallingBlocksBoard2.FallingBlocksSetFocus();
		}

		/// <summary>
		/// Copies Checked directly, so repeated events cannot drift out of step with the box.
		/// </summary>
		void cbObstacle_CheckedChanged(object sender, System.EventArgs e) {
			fallingBlocksBoard2.ToCreateObstacles = cbObstacle.Checked;						
			fallingBlocksBoard2.FallingBlocksSetFocus();
		}

		void rbSquare_CheckedChanged(object sender, System.EventArgs e) {
			// A radio button raises CheckedChanged both when it is cleared and when it is set. The
			// check makes only the newly selected button change the board. The focus call below
			// runs in both cases.
			if (rbSquare.Checked)
				fallingBlocksBoard2.CellShape = CellShapeType.Square_Shape;
			fallingBlocksBoard2.FallingBlocksSetFocus();
		}

		void rbBall_CheckedChanged(object sender, System.EventArgs e) {
			if (rbBall.Checked)
				fallingBlocksBoard2.CellShape = CellShapeType.Ball_Shape;
			fallingBlocksBoard2.FallingBlocksSetFocus();
		}

		void rbTriangle_CheckedChanged(object sender, System.EventArgs e) {
			if (rbTriangle.Checked)
				fallingBlocksBoard2.CellShape = CellShapeType.Triangle_Shape;
			fallingBlocksBoard2.FallingBlocksSetFocus();
		}

		void rbDiamond_CheckedChanged(object sender, System.EventArgs e) {
			if (rbDiamond.Checked)
				fallingBlocksBoard2.CellShape = CellShapeType.Diamond_Shape;
			fallingBlocksBoard2.FallingBlocksSetFocus();
		}

		/// <summary>
		/// The row-removal group follows the same rule as the cell-shape group: only the button
		/// that becomes checked assigns its animation type.
		/// </summary>
		void rbBlink_CheckedChanged(object sender, System.EventArgs e) {
			if (rbBlink.Checked)
				fallingBlocksBoard2.RowRemovalAnimation = RowRemovalAnimationType.Blink_Animation;
			fallingBlocksBoard2.FallingBlocksSetFocus();
		}

		void rbSlideOff_CheckedChanged(object sender, System.EventArgs e) {
			if (rbSlideOff.Checked)
				fallingBlocksBoard2.RowRemovalAnimation = RowRemovalAnimationType.Slide_Animation;
			fallingBlocksBoard2.FallingBlocksSetFocus();
		}

		void rbSinkIn_CheckedChanged(object sender, System.EventArgs e) {
			if (rbSinkIn.Checked)
				fallingBlocksBoard2.RowRemovalAnimation = RowRemovalAnimationType.Sink_Animation;
			fallingBlocksBoard2.FallingBlocksSetFocus();
		}

		void rbFadeOut_CheckedChanged(object sender, System.EventArgs e) {
			if (rbFadeOut.Checked)
				fallingBlocksBoard2.RowRemovalAnimation = RowRemovalAnimationType.Fadeaway_Animation;
			fallingBlocksBoard2.FallingBlocksSetFocus();
		}

		void rbSuckIn_CheckedChanged(object sender, System.EventArgs e) {
			if (rbSuckIn.Checked)
				fallingBlocksBoard2.RowRemovalAnimation = RowRemovalAnimationType.Suck_Animation;
			fallingBlocksBoard2.FallingBlocksSetFocus();
		}

		void rbExplode_CheckedChanged(object sender, System.EventArgs e) {
			if (rbExplode.Checked)
				fallingBlocksBoard2.RowRemovalAnimation = RowRemovalAnimationType.Explore_Animation;
			fallingBlocksBoard2.FallingBlocksSetFocus();			
		}

		void rbRandom_CheckedChanged(object sender, System.EventArgs e) {
			if (rbRandom.Checked)
				fallingBlocksBoard2.RowRemovalAnimation = RowRemovalAnimationType.Random_Animation;
			fallingBlocksBoard2.FallingBlocksSetFocus();
		}

		void cbGridLines_CheckedChanged(object sender, System.EventArgs e) {
			fallingBlocksBoard2.GridLines = cbGridLines.Checked;
			fallingBlocksBoard2.FallingBlocksSetFocus();
		}

		void fallingBlocksBoard2_Paint(object sender, System.Windows.Forms.PaintEventArgs e) {
		}
	
		void cbSoundOn_CheckedChanged(object sender, System.EventArgs e) {
			fallingBlocksBoard2.SoundOn = cbSoundOn.Checked;
			fallingBlocksBoard2.FallingBlocksSetFocus();
		}

		/// <summary>
		/// Checks for the file only at load. If it is missing, the music checkbox is hidden and
		/// HandleBackgroundMusic cannot be reached from the UI.
		/// </summary>
		void Form1_Load(object sender, System.EventArgs e) {
			string basedir = Application.StartupPath;
			if (! File.Exists(basedir + @"\BackgroundMusic.mp3"))
				cbBackgroundMusic.Visible = false;				
		}

		/// <summary>
		/// Runs on every toggle of the music box and sends MCI commands synchronously, with no
		/// callback window.
		/// </summary>
		void HandleBackgroundMusic() {
			string strCommand;

			if (cbBackgroundMusic.Checked) { // play music				
				strCommand = "";
				// Opens the file only on the first play; the alias then names the device for the
				// later play and stop commands.
				if (! _backgroundmusicloaded) { // 如果music 还没有装入，则需要装入						
					// The path is wrapped in quotes so that a startup folder containing spaces
					// stays a single MCI argument.
					strCommand = "open \"" + Application.StartupPath + @"\BackgroundMusic.mp3""" + " alias backgroundmusic";					
					mciSendString(strCommand, null, 0, IntPtr.Zero);
				}
				// Set after the first open, so later checks of the box skip straight to play.
				_backgroundmusicloaded = true;
				// The repeat flag asks MCI to loop the track.
				strCommand = "play backgroundmusic repeat";
				mciSendString(strCommand, null, 0, IntPtr.Zero);
			} else { // stop music
				// Stop leaves the device open under its alias, so checking the box again replays
				// without reopening.
				strCommand = "stop backgroundmusic";
				mciSendString(strCommand, null, 0, IntPtr.Zero);
			}
		}

		void cbBackgroundMusic_CheckedChanged(object sender, System.EventArgs e) {
			HandleBackgroundMusic();
			fallingBlocksBoard2.FallingBlocksSetFocus();
		}

		/// <summary>
		/// Shows the hint above the board for 3000 ms each time the mouse rests on it.
		/// </summary>
		private void fallingBlocksBoard2_MouseHover(object sender, System.EventArgs e) {
			toolTip1.Show("Click to start/stop game", fallingBlocksBoard2, 3000);
		}
	}

}
