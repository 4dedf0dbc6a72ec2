/*
 * A demo form fills the view control KnTView1 with sixteen rows and two pieces that carry
 * balloons. Tabbed buttons, check boxes and two context menus let the user inspect and change
 * balloon and piece properties. A mouse-down hit test decides what was clicked: a piece becomes
 * m_piece and a balloon becomes m_bal, and SelectBalloon paints that balloon's line red and
 * refreshes every label and check box from it. Most buttons read one property of m_bal, step it to
 * the next value in a fixed cycle, write it back and show it. Colors come from m_colorList, which
 * the constructor builds before any lookup. SetBalloonPlace encodes each balloon's placement into
 * its Tag, and the edit menu decodes it again.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;


namespace Balloon
{
	/// <summary>
	/// The form holds at most one current piece and one current balloon. Each button that edits
	/// m_bal first checks it for null and, if there is no balloon, only reports that in its own
	/// label.
	/// </summary>
	public class TWinForm : System.Windows.Forms.Form
	{
			/// <summary>
			/// The view's event handlers are attached here because InitializeComponent must first
			/// have created KnTView1.
			/// </summary>
			public TWinForm() : base()
			{
				//This call is required by the Win Form Designer.
				InitializeComponent();
				// Each handler is removed before it is added, so a handler that is already
				// attached is not attached a second time and runs only once per event.
				this.KnTView1.MouseDownEvent -= new AxKnTViewLib._DKnTViewEvents_MouseDownEventHandler(this.KnTView1_MouseDownEvent);
				this.KnTView1.MouseDownEvent += new AxKnTViewLib._DKnTViewEvents_MouseDownEventHandler(this.KnTView1_MouseDownEvent);
				this.KnTView1.KeyDownEvent -= new AxKnTViewLib._DKnTViewEvents_KeyDownEventHandler(this.KnTView1_KeyDownEvent);
				this.KnTView1.KeyDownEvent += new AxKnTViewLib._DKnTViewEvents_KeyDownEventHandler(this.KnTView1_KeyDownEvent);
				this.KnTView1.AfterPieceAdd -= new AxKnTViewLib._DKnTViewEvents_AfterPieceAddEventHandler(this.KnTView1_AfterPieceAdd);
				this.KnTView1.AfterPieceAdd += new AxKnTViewLib._DKnTViewEvents_AfterPieceAddEventHandler(this.KnTView1_AfterPieceAdd);

				// The color list has to exist before SelectBalloon or any color button looks up a
				// name or the next color in it.
				InitColorList();
			}

			//Required by the Win Form Designer
			private System.ComponentModel.Container Components;

			
 
			//Required by the Win Form Designer
			//Do not modify it using the code editor.
			private AxKnTViewLib.AxKnTView KnTView1;
		
			private System.Windows.Forms.Label lblClick;
			private System.Windows.Forms.PictureBox picAlert;
			/// <summary>
			/// A borderless, read-only, multiline TextBox serves as the description label so that
			/// its long text wraps.
			/// </summary>
			private System.Windows.Forms.TextBox lblDescription;
			private System.Windows.Forms.TabControl TabControl1;
			private System.Windows.Forms.TabPage _tabOperation_TabPage0;
			private System.Windows.Forms.TabPage _tabOperation_TabPage1;
			private System.Windows.Forms.TabPage _tabOperation_TabPage3;
			private System.Windows.Forms.TabPage _tabOperation_TabPage6;
			private System.Windows.Forms.TabPage _tabOperation_TabPage2;
			private System.Windows.Forms.TabPage _tabOperation_TabPage4;
			private System.Windows.Forms.TabPage _tabOperation_TabPage5;
			private System.Windows.Forms.TabPage _tabOperation_TabPage7;
			private System.Windows.Forms.Button cmdOperation;
			private System.Windows.Forms.Button cmdShape;
			private System.Windows.Forms.Button cmdDiameter;
			private System.Windows.Forms.Button cmdDiameterStyle;
			private System.Windows.Forms.Button cmdConnection;
			/// <summary>
			/// Both size buttons go through cmdSize_Click, _cmdSize_0 with index 0 for width and
			/// _cmdSize_1 with index 1 for height.
			/// </summary>
			private System.Windows.Forms.Button _cmdSize_0;
			private System.Windows.Forms.Button _cmdSize_1;
			private System.Windows.Forms.Button cmdSizeStyle;
			private System.Windows.Forms.Button cmdBeakBase;
			private System.Windows.Forms.Button cmdBeakBaseStyle;
			private System.Windows.Forms.Label lblShape;
			private System.Windows.Forms.Label lblDiameter;
			private System.Windows.Forms.Label lblDiameterStyle;
			private System.Windows.Forms.Label lblConnection;
			/// <summary>
			/// The size labels are written by cmdSize_Click and by SelectBalloon.
			/// </summary>
			private System.Windows.Forms.Label _lblSize_0;
			private System.Windows.Forms.Label _lblSize_1;
			private System.Windows.Forms.Label lblSizeStyle;
			private System.Windows.Forms.Label lblBeakBase;
			private System.Windows.Forms.Label lblBeakBaseStyle;
			private System.Windows.Forms.Button cmdFill;
			private System.Windows.Forms.Label lblFill;
			private System.Windows.Forms.Button _cmdFillColor_0;
			private System.Windows.Forms.Label _lblFillColor_0;
			private System.Windows.Forms.Button _cmdFillColor_1;
			private System.Windows.Forms.Label _lblFillColor_1;
			private System.Windows.Forms.Button cmdLine;
			private System.Windows.Forms.Label lblLine;
			private System.Windows.Forms.Button cmdLineColor;
			private System.Windows.Forms.Label lblLineColor;
			private System.Windows.Forms.Button cmdCaptionColor;
			private System.Windows.Forms.Label lblCaptionColor;
			private System.Windows.Forms.Button cmdCaptionHorAlign;
			private System.Windows.Forms.Label lblCaptionHorAlign;
			private System.Windows.Forms.Button cmdCaptionVerAlign;
			private System.Windows.Forms.Label lblCaptionVerAlign;
			/// <summary>
			/// The designer sets this box and the four font boxes to Indeterminate at first;
			/// SelectBalloon switches them to Checked or Unchecked from the balloon.
			/// </summary>
			private System.Windows.Forms.CheckBox chkCaptionWordwrap;
			/// <summary>
			/// The four margin buttons pass indexes 0 to 3 to cmdCaptionMargin_Click, which edit
			/// the left, top, right and bottom margins.
			/// </summary>
			private System.Windows.Forms.Button _cmdCaptionMargin_0;
			private System.Windows.Forms.Label _lblCaptionMargin_0;
			private System.Windows.Forms.Button _cmdCaptionMargin_1;
			private System.Windows.Forms.Label _lblCaptionMargin_1;
			private System.Windows.Forms.Button _cmdCaptionMargin_2;
			private System.Windows.Forms.Label _lblCaptionMargin_2;
			private System.Windows.Forms.Button _cmdCaptionMargin_3;
			private System.Windows.Forms.Label _lblCaptionMargin_3;
			private System.Windows.Forms.Button cmdHitTestWidth;
			private System.Windows.Forms.Label lblHitTestWidth;
			/// <summary>
			/// This box writes HitTestTarget of m_bal, and cmdHitTestTargetAll sets that flag on
			/// every balloon.
			/// </summary>
			private System.Windows.Forms.CheckBox chkHitTestTarget;
			private System.Windows.Forms.Button cmdHitTestTargetAll;
			private System.Windows.Forms.Label lblHitTest;
			/// <summary>
			/// This label receives the name of the hit object type on each mouse-down in the view.
			/// </summary>
			private System.Windows.Forms.Label lblHitTestResult;
			private System.Windows.Forms.Button cmdPosStyle;
			private System.Windows.Forms.Label lblPosStyle;
			/// <summary>
			/// In each position and anchor pair, index 0 edits X and index 1 edits Y.
			/// </summary>
			private System.Windows.Forms.Label _lblPosRelPoint_0;
			private System.Windows.Forms.Button _cmdPosRelPoint_0;
			private System.Windows.Forms.Label _lblPosRelPoint_1;
			private System.Windows.Forms.Button _cmdPosRelPoint_1;
			private System.Windows.Forms.Label lblPosBaseTime;
			private System.Windows.Forms.Button cmdPosBaseTime;
			private System.Windows.Forms.Label _lblAnchorPoint_0;
			private System.Windows.Forms.Button _cmdAnchorPoint_0;
			private System.Windows.Forms.Label _lblAnchorPoint_1;
			private System.Windows.Forms.Button _cmdAnchorPoint_1;
			private System.Windows.Forms.Label _lblAnchorRelPoint_0;
			private System.Windows.Forms.Button _cmdAnchorRelPoint_0;
			private System.Windows.Forms.Label _lblAnchorRelPoint_1;
			private System.Windows.Forms.Button _cmdAnchorRelPoint_1;
			private System.Windows.Forms.Button cmdFontSize;
			private System.Windows.Forms.Label lblFontSize;
			private System.Windows.Forms.Button cmdFontName;
			private System.Windows.Forms.Label lblFontName;
			private System.Windows.Forms.CheckBox chkFontBold;
			private System.Windows.Forms.CheckBox chkFontStrikethrough;
			private System.Windows.Forms.CheckBox chkFontItalic;
			private System.Windows.Forms.CheckBox chkFontUnderline;
			/// <summary>
			/// chkHidden acts on the current balloon, and chkPieceHidden inside GroupBox1 acts on
			/// the current piece.
			/// </summary>
			private System.Windows.Forms.CheckBox chkHidden;
			private System.Windows.Forms.Button cmdHiddenAll;
			private System.Windows.Forms.Button cmdIsVisible;
			private System.Windows.Forms.Label lblIsVisible;
			private System.Windows.Forms.GroupBox GroupBox1;
			private System.Windows.Forms.CheckBox chkPieceHidden;
			private System.Windows.Forms.Button cmdShowAllPiece;
			private System.Windows.Forms.Button cmdPrint;
			private System.Windows.Forms.Button cmdSaveFile;
			/// <summary>
			/// This menu is shown on a right-click over a balloon; both of its items act on m_bal.
			/// </summary>
			private System.Windows.Forms.ContextMenu menuBalloon;
			/// <summary>
			/// This menu is shown on a right-click over a piece; it adds a balloon to m_piece or
			/// deletes the selected pieces.
			/// </summary>
			private System.Windows.Forms.ContextMenu menuPiece;
			private System.Windows.Forms.MenuItem menuBalEdit;
			private System.Windows.Forms.MenuItem menuBalRemove;
			private System.Windows.Forms.MenuItem menuPieceAddBalloon;
			private System.Windows.Forms.MenuItem menuPieceRemove;
			//NOTE: The following procedure is required by the Win Form Designer
			//It can be modified using the Win Form Designer.  
			//Do not modify it using the code editor.
			[System.Diagnostics.DebuggerStepThrough()]private void InitializeComponent()
			{
				System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TWinForm));
				this.KnTView1 = new AxKnTViewLib.AxKnTView();
				this.lblClick = new System.Windows.Forms.Label();
				this.picAlert = new System.Windows.Forms.PictureBox();
				this.lblDescription = new System.Windows.Forms.TextBox();
				this.TabControl1 = new System.Windows.Forms.TabControl();
				this._tabOperation_TabPage0 = new System.Windows.Forms.TabPage();
				this.lblShape = new System.Windows.Forms.Label();
				this.cmdShape = new System.Windows.Forms.Button();
				this.cmdDiameter = new System.Windows.Forms.Button();
				this.cmdDiameterStyle = new System.Windows.Forms.Button();
				this.cmdConnection = new System.Windows.Forms.Button();
				this._cmdSize_0 = new System.Windows.Forms.Button();
				this._cmdSize_1 = new System.Windows.Forms.Button();
				this.cmdSizeStyle = new System.Windows.Forms.Button();
				this.cmdBeakBase = new System.Windows.Forms.Button();
				this.cmdBeakBaseStyle = new System.Windows.Forms.Button();
				this.lblDiameter = new System.Windows.Forms.Label();
				this.lblDiameterStyle = new System.Windows.Forms.Label();
				this.lblConnection = new System.Windows.Forms.Label();
				this._lblSize_0 = new System.Windows.Forms.Label();
				this._lblSize_1 = new System.Windows.Forms.Label();
				this.lblSizeStyle = new System.Windows.Forms.Label();
				this.lblBeakBase = new System.Windows.Forms.Label();
				this.lblBeakBaseStyle = new System.Windows.Forms.Label();
				this._tabOperation_TabPage2 = new System.Windows.Forms.TabPage();
				this.lblPosStyle = new System.Windows.Forms.Label();
				this.cmdPosStyle = new System.Windows.Forms.Button();
				this._lblPosRelPoint_0 = new System.Windows.Forms.Label();
				this._cmdPosRelPoint_0 = new System.Windows.Forms.Button();
				this._lblPosRelPoint_1 = new System.Windows.Forms.Label();
				this._cmdPosRelPoint_1 = new System.Windows.Forms.Button();
				this.lblPosBaseTime = new System.Windows.Forms.Label();
				this.cmdPosBaseTime = new System.Windows.Forms.Button();
				this._lblAnchorPoint_0 = new System.Windows.Forms.Label();
				this._cmdAnchorPoint_0 = new System.Windows.Forms.Button();
				this._lblAnchorPoint_1 = new System.Windows.Forms.Label();
				this._cmdAnchorPoint_1 = new System.Windows.Forms.Button();
				this._lblAnchorRelPoint_0 = new System.Windows.Forms.Label();
				this._cmdAnchorRelPoint_0 = new System.Windows.Forms.Button();
				this._lblAnchorRelPoint_1 = new System.Windows.Forms.Label();
				this._cmdAnchorRelPoint_1 = new System.Windows.Forms.Button();
				this._tabOperation_TabPage6 = new System.Windows.Forms.TabPage();
				this.cmdHitTestTargetAll = new System.Windows.Forms.Button();
				this.chkHitTestTarget = new System.Windows.Forms.CheckBox();
				this.lblHitTestWidth = new System.Windows.Forms.Label();
				this.cmdHitTestWidth = new System.Windows.Forms.Button();
				this.lblHitTest = new System.Windows.Forms.Label();
				this.lblHitTestResult = new System.Windows.Forms.Label();
				this._tabOperation_TabPage1 = new System.Windows.Forms.TabPage();
				this.lblFill = new System.Windows.Forms.Label();
				this.cmdFill = new System.Windows.Forms.Button();
				this._cmdFillColor_0 = new System.Windows.Forms.Button();
				this._lblFillColor_0 = new System.Windows.Forms.Label();
				this._cmdFillColor_1 = new System.Windows.Forms.Button();
				this._lblFillColor_1 = new System.Windows.Forms.Label();
				this.cmdLine = new System.Windows.Forms.Button();
				this.lblLine = new System.Windows.Forms.Label();
				this.cmdLineColor = new System.Windows.Forms.Button();
				this.lblLineColor = new System.Windows.Forms.Label();
				this._tabOperation_TabPage3 = new System.Windows.Forms.TabPage();
				this.chkCaptionWordwrap = new System.Windows.Forms.CheckBox();
				this.lblCaptionColor = new System.Windows.Forms.Label();
				this.cmdCaptionColor = new System.Windows.Forms.Button();
				this.cmdCaptionHorAlign = new System.Windows.Forms.Button();
				this.lblCaptionHorAlign = new System.Windows.Forms.Label();
				this.cmdCaptionVerAlign = new System.Windows.Forms.Button();
				this.lblCaptionVerAlign = new System.Windows.Forms.Label();
				this._cmdCaptionMargin_0 = new System.Windows.Forms.Button();
				this._lblCaptionMargin_0 = new System.Windows.Forms.Label();
				this._cmdCaptionMargin_1 = new System.Windows.Forms.Button();
				this._lblCaptionMargin_1 = new System.Windows.Forms.Label();
				this._cmdCaptionMargin_2 = new System.Windows.Forms.Button();
				this._lblCaptionMargin_2 = new System.Windows.Forms.Label();
				this._cmdCaptionMargin_3 = new System.Windows.Forms.Button();
				this._lblCaptionMargin_3 = new System.Windows.Forms.Label();
				this._tabOperation_TabPage4 = new System.Windows.Forms.TabPage();
				this.chkFontBold = new System.Windows.Forms.CheckBox();
				this.lblFontSize = new System.Windows.Forms.Label();
				this.cmdFontSize = new System.Windows.Forms.Button();
				this.cmdFontName = new System.Windows.Forms.Button();
				this.lblFontName = new System.Windows.Forms.Label();
				this.chkFontStrikethrough = new System.Windows.Forms.CheckBox();
				this.chkFontItalic = new System.Windows.Forms.CheckBox();
				this.chkFontUnderline = new System.Windows.Forms.CheckBox();
				this._tabOperation_TabPage5 = new System.Windows.Forms.TabPage();
				this.GroupBox1 = new System.Windows.Forms.GroupBox();
				this.cmdShowAllPiece = new System.Windows.Forms.Button();
				this.chkPieceHidden = new System.Windows.Forms.CheckBox();
				this.lblIsVisible = new System.Windows.Forms.Label();
				this.cmdHiddenAll = new System.Windows.Forms.Button();
				this.chkHidden = new System.Windows.Forms.CheckBox();
				this.cmdIsVisible = new System.Windows.Forms.Button();
				this._tabOperation_TabPage7 = new System.Windows.Forms.TabPage();
				this.cmdPrint = new System.Windows.Forms.Button();
				this.cmdSaveFile = new System.Windows.Forms.Button();
				this.cmdOperation = new System.Windows.Forms.Button();
				this.menuBalloon = new System.Windows.Forms.ContextMenu();
				this.menuBalEdit = new System.Windows.Forms.MenuItem();
				this.menuBalRemove = new System.Windows.Forms.MenuItem();
				this.menuPiece = new System.Windows.Forms.ContextMenu();
				this.menuPieceAddBalloon = new System.Windows.Forms.MenuItem();
				this.menuPieceRemove = new System.Windows.Forms.MenuItem();
				((System.ComponentModel.ISupportInitialize)(this.KnTView1)).BeginInit();
				this.TabControl1.SuspendLayout();
				this._tabOperation_TabPage0.SuspendLayout();
				this._tabOperation_TabPage2.SuspendLayout();
				this._tabOperation_TabPage6.SuspendLayout();
				this._tabOperation_TabPage1.SuspendLayout();
				this._tabOperation_TabPage3.SuspendLayout();
				this._tabOperation_TabPage4.SuspendLayout();
				this._tabOperation_TabPage5.SuspendLayout();
				this.GroupBox1.SuspendLayout();
				this._tabOperation_TabPage7.SuspendLayout();
				this.SuspendLayout();
				// 
				// KnTView1
				// 
				this.KnTView1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
				this.KnTView1.Location = new System.Drawing.Point(0, 64);
				this.KnTView1.Name = "KnTView1";
				this.KnTView1.OcxState = (System.Windows.Forms.AxHost.State) resources.GetObject("KnTView1.OcxState");
				this.KnTView1.Size = new System.Drawing.Size(638, 216);
				this.KnTView1.TabIndex = 0;
				// 
				// lblClick
				// 
				this.lblClick.Location = new System.Drawing.Point(8, 40);
				this.lblClick.Name = "lblClick";
				this.lblClick.Size = new System.Drawing.Size(64, 16);
				this.lblClick.TabIndex = 16;
				this.lblClick.Text = "Click!";
				this.lblClick.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
				// 
				// picAlert
				// 
				this.picAlert.Image = (System.Drawing.Image) resources.GetObject("picAlert.Image");
				this.picAlert.Location = new System.Drawing.Point(24, 8);
				this.picAlert.Name = "picAlert";
				this.picAlert.Size = new System.Drawing.Size(32, 32);
				this.picAlert.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
				this.picAlert.TabIndex = 15;
				this.picAlert.TabStop = false;
				this.picAlert.Click += new System.EventHandler(this.picAlert_Click);
				// 
				// lblDescription
				// 
				this.lblDescription.BorderStyle = System.Windows.Forms.BorderStyle.None;
				this.lblDescription.Location = new System.Drawing.Point(80, 8);
				this.lblDescription.Multiline = true;
				this.lblDescription.Name = "lblDescription";
				this.lblDescription.ReadOnly = true;
				this.lblDescription.Size = new System.Drawing.Size(544, 40);
				this.lblDescription.TabIndex = 14;
				this.lblDescription.Text = "コメントなどを表示するための吹き出しを表示することができます。吹き出しは、ピースがコレクションとして保持するため、複数表示可能です。";
				// 
				// TabControl1
				// 
				this.TabControl1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
				this.TabControl1.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
				this.TabControl1.Controls.Add(this._tabOperation_TabPage0);
				this.TabControl1.Controls.Add(this._tabOperation_TabPage2);
				this.TabControl1.Controls.Add(this._tabOperation_TabPage6);
				this.TabControl1.Controls.Add(this._tabOperation_TabPage1);
				this.TabControl1.Controls.Add(this._tabOperation_TabPage3);
				this.TabControl1.Controls.Add(this._tabOperation_TabPage4);
				this.TabControl1.Controls.Add(this._tabOperation_TabPage5);
				this.TabControl1.Controls.Add(this._tabOperation_TabPage7);
				this.TabControl1.Location = new System.Drawing.Point(8, 287);
				this.TabControl1.Name = "TabControl1";
				this.TabControl1.SelectedIndex = 0;
				this.TabControl1.Size = new System.Drawing.Size(624, 190);
				this.TabControl1.TabIndex = 17;
				// 
				// _tabOperation_TabPage0
				// 
				this._tabOperation_TabPage0.Controls.Add(this.lblShape);
				this._tabOperation_TabPage0.Controls.Add(this.cmdShape);
				this._tabOperation_TabPage0.Controls.Add(this.cmdDiameter);
				this._tabOperation_TabPage0.Controls.Add(this.cmdDiameterStyle);
				this._tabOperation_TabPage0.Controls.Add(this.cmdConnection);
				this._tabOperation_TabPage0.Controls.Add(this._cmdSize_0);
				this._tabOperation_TabPage0.Controls.Add(this._cmdSize_1);
				this._tabOperation_TabPage0.Controls.Add(this.cmdSizeStyle);
				this._tabOperation_TabPage0.Controls.Add(this.cmdBeakBase);
				this._tabOperation_TabPage0.Controls.Add(this.cmdBeakBaseStyle);
				this._tabOperation_TabPage0.Controls.Add(this.lblDiameter);
				this._tabOperation_TabPage0.Controls.Add(this.lblDiameterStyle);
				this._tabOperation_TabPage0.Controls.Add(this.lblConnection);
				this._tabOperation_TabPage0.Controls.Add(this._lblSize_0);
				this._tabOperation_TabPage0.Controls.Add(this._lblSize_1);
				this._tabOperation_TabPage0.Controls.Add(this.lblSizeStyle);
				this._tabOperation_TabPage0.Controls.Add(this.lblBeakBase);
				this._tabOperation_TabPage0.Controls.Add(this.lblBeakBaseStyle);
				this._tabOperation_TabPage0.Location = new System.Drawing.Point(4, 24);
				this._tabOperation_TabPage0.Name = "_tabOperation_TabPage0";
				this._tabOperation_TabPage0.Size = new System.Drawing.Size(616, 162);
				this._tabOperation_TabPage0.TabIndex = 0;
				this._tabOperation_TabPage0.Text = "吹き出し";
				// 
				// lblShape
				// 
				this.lblShape.Location = new System.Drawing.Point(128, 8);
				this.lblShape.Name = "lblShape";
				this.lblShape.Size = new System.Drawing.Size(160, 24);
				this.lblShape.TabIndex = 1;
				// 
				// cmdShape
				// 
				this.cmdShape.Location = new System.Drawing.Point(0, 8);
				this.cmdShape.Name = "cmdShape";
				this.cmdShape.Size = new System.Drawing.Size(120, 20);
				this.cmdShape.TabIndex = 0;
				this.cmdShape.Text = "形状の変更(&E)";
				this.cmdShape.Click += new System.EventHandler(this.cmdShape_Click);
				// 
				// cmdDiameter
				// 
				this.cmdDiameter.Location = new System.Drawing.Point(0, 40);
				this.cmdDiameter.Name = "cmdDiameter";
				this.cmdDiameter.Size = new System.Drawing.Size(120, 20);
				this.cmdDiameter.TabIndex = 0;
				this.cmdDiameter.Text = "角丸直径";
				this.cmdDiameter.Click += new System.EventHandler(this.cmdDiameter_Click);
				// 
				// cmdDiameterStyle
				// 
				this.cmdDiameterStyle.Location = new System.Drawing.Point(0, 72);
				this.cmdDiameterStyle.Name = "cmdDiameterStyle";
				this.cmdDiameterStyle.Size = new System.Drawing.Size(120, 20);
				this.cmdDiameterStyle.TabIndex = 0;
				this.cmdDiameterStyle.Text = "角丸直径スタイル";
				this.cmdDiameterStyle.Click += new System.EventHandler(this.cmdDiameterStyle_Click);
				// 
				// cmdConnection
				// 
				this.cmdConnection.Location = new System.Drawing.Point(0, 104);
				this.cmdConnection.Name = "cmdConnection";
				this.cmdConnection.Size = new System.Drawing.Size(120, 20);
				this.cmdConnection.TabIndex = 0;
				this.cmdConnection.Text = "接続線";
				this.cmdConnection.Click += new System.EventHandler(this.cmdConnection_Click);
				// 
				// _cmdSize_0
				// 
				this._cmdSize_0.Location = new System.Drawing.Point(312, 8);
				this._cmdSize_0.Name = "_cmdSize_0";
				this._cmdSize_0.Size = new System.Drawing.Size(120, 20);
				this._cmdSize_0.TabIndex = 0;
				this._cmdSize_0.Text = "幅(&N)";
				this._cmdSize_0.Click += new System.EventHandler(this._cmdSize_0_Click);
				// 
				// _cmdSize_1
				// 
				this._cmdSize_1.Location = new System.Drawing.Point(312, 40);
				this._cmdSize_1.Name = "_cmdSize_1";
				this._cmdSize_1.Size = new System.Drawing.Size(120, 20);
				this._cmdSize_1.TabIndex = 0;
				this._cmdSize_1.Text = "高さ";
				this._cmdSize_1.Click += new System.EventHandler(this._cmdSize_1_Click);
				// 
				// cmdSizeStyle
				// 
				this.cmdSizeStyle.Location = new System.Drawing.Point(312, 72);
				this.cmdSizeStyle.Name = "cmdSizeStyle";
				this.cmdSizeStyle.Size = new System.Drawing.Size(120, 20);
				this.cmdSizeStyle.TabIndex = 0;
				this.cmdSizeStyle.Text = "サイズスタイル";
				this.cmdSizeStyle.Click += new System.EventHandler(this.cmdSizeStyle_Click);
				// 
				// cmdBeakBase
				// 
				this.cmdBeakBase.Location = new System.Drawing.Point(312, 104);
				this.cmdBeakBase.Name = "cmdBeakBase";
				this.cmdBeakBase.Size = new System.Drawing.Size(120, 20);
				this.cmdBeakBase.TabIndex = 0;
				this.cmdBeakBase.Text = "くちばしの幅";
				this.cmdBeakBase.Click += new System.EventHandler(this.cmdBeakBase_Click);
				// 
				// cmdBeakBaseStyle
				// 
				this.cmdBeakBaseStyle.Location = new System.Drawing.Point(312, 136);
				this.cmdBeakBaseStyle.Name = "cmdBeakBaseStyle";
				this.cmdBeakBaseStyle.Size = new System.Drawing.Size(120, 20);
				this.cmdBeakBaseStyle.TabIndex = 0;
				this.cmdBeakBaseStyle.Text = "くちばし幅スタイル";
				this.cmdBeakBaseStyle.Click += new System.EventHandler(this.cmdBeakBaseStyle_Click);
				// 
				// lblDiameter
				// 
				this.lblDiameter.Location = new System.Drawing.Point(128, 40);
				this.lblDiameter.Name = "lblDiameter";
				this.lblDiameter.Size = new System.Drawing.Size(160, 24);
				this.lblDiameter.TabIndex = 1;
				// 
				// lblDiameterStyle
				// 
				this.lblDiameterStyle.Location = new System.Drawing.Point(128, 72);
				this.lblDiameterStyle.Name = "lblDiameterStyle";
				this.lblDiameterStyle.Size = new System.Drawing.Size(160, 24);
				this.lblDiameterStyle.TabIndex = 1;
				// 
				// lblConnection
				// 
				this.lblConnection.Location = new System.Drawing.Point(128, 104);
				this.lblConnection.Name = "lblConnection";
				this.lblConnection.Size = new System.Drawing.Size(160, 24);
				this.lblConnection.TabIndex = 1;
				// 
				// _lblSize_0
				// 
				this._lblSize_0.Location = new System.Drawing.Point(440, 8);
				this._lblSize_0.Name = "_lblSize_0";
				this._lblSize_0.Size = new System.Drawing.Size(160, 24);
				this._lblSize_0.TabIndex = 1;
				// 
				// _lblSize_1
				// 
				this._lblSize_1.Location = new System.Drawing.Point(440, 40);
				this._lblSize_1.Name = "_lblSize_1";
				this._lblSize_1.Size = new System.Drawing.Size(160, 24);
				this._lblSize_1.TabIndex = 1;
				// 
				// lblSizeStyle
				// 
				this.lblSizeStyle.Location = new System.Drawing.Point(440, 72);
				this.lblSizeStyle.Name = "lblSizeStyle";
				this.lblSizeStyle.Size = new System.Drawing.Size(160, 24);
				this.lblSizeStyle.TabIndex = 1;
				// 
				// lblBeakBase
				// 
				this.lblBeakBase.Location = new System.Drawing.Point(440, 104);
				this.lblBeakBase.Name = "lblBeakBase";
				this.lblBeakBase.Size = new System.Drawing.Size(160, 24);
				this.lblBeakBase.TabIndex = 1;
				// 
				// lblBeakBaseStyle
				// 
				this.lblBeakBaseStyle.Location = new System.Drawing.Point(440, 136);
				this.lblBeakBaseStyle.Name = "lblBeakBaseStyle";
				this.lblBeakBaseStyle.Size = new System.Drawing.Size(160, 24);
				this.lblBeakBaseStyle.TabIndex = 1;
				// 
				// _tabOperation_TabPage2
				// 
				this._tabOperation_TabPage2.Controls.Add(this.lblPosStyle);
				this._tabOperation_TabPage2.Controls.Add(this.cmdPosStyle);
				this._tabOperation_TabPage2.Controls.Add(this._lblPosRelPoint_0);
				this._tabOperation_TabPage2.Controls.Add(this._cmdPosRelPoint_0);
				this._tabOperation_TabPage2.Controls.Add(this._lblPosRelPoint_1);
				this._tabOperation_TabPage2.Controls.Add(this._cmdPosRelPoint_1);
				this._tabOperation_TabPage2.Controls.Add(this.lblPosBaseTime);
				this._tabOperation_TabPage2.Controls.Add(this.cmdPosBaseTime);
				this._tabOperation_TabPage2.Controls.Add(this._lblAnchorPoint_0);
				this._tabOperation_TabPage2.Controls.Add(this._cmdAnchorPoint_0);
				this._tabOperation_TabPage2.Controls.Add(this._lblAnchorPoint_1);
				this._tabOperation_TabPage2.Controls.Add(this._cmdAnchorPoint_1);
				this._tabOperation_TabPage2.Controls.Add(this._lblAnchorRelPoint_0);
				this._tabOperation_TabPage2.Controls.Add(this._cmdAnchorRelPoint_0);
				this._tabOperation_TabPage2.Controls.Add(this._lblAnchorRelPoint_1);
				this._tabOperation_TabPage2.Controls.Add(this._cmdAnchorRelPoint_1);
				this._tabOperation_TabPage2.Location = new System.Drawing.Point(4, 24);
				this._tabOperation_TabPage2.Name = "_tabOperation_TabPage2";
				this._tabOperation_TabPage2.Size = new System.Drawing.Size(616, 162);
				this._tabOperation_TabPage2.TabIndex = 4;
				this._tabOperation_TabPage2.Text = "吹き出し位置";
				// 
				// lblPosStyle
				// 
				this.lblPosStyle.Location = new System.Drawing.Point(128, 8);
				this.lblPosStyle.Name = "lblPosStyle";
				this.lblPosStyle.Size = new System.Drawing.Size(160, 20);
				this.lblPosStyle.TabIndex = 1;
				// 
				// cmdPosStyle
				// 
				this.cmdPosStyle.Location = new System.Drawing.Point(0, 8);
				this.cmdPosStyle.Name = "cmdPosStyle";
				this.cmdPosStyle.Size = new System.Drawing.Size(120, 20);
				this.cmdPosStyle.TabIndex = 0;
				this.cmdPosStyle.Text = "スタイル(&Y)";
				this.cmdPosStyle.Click += new System.EventHandler(this.cmdPosStyle_Click);
				// 
				// _lblPosRelPoint_0
				// 
				this._lblPosRelPoint_0.Location = new System.Drawing.Point(128, 40);
				this._lblPosRelPoint_0.Name = "_lblPosRelPoint_0";
				this._lblPosRelPoint_0.Size = new System.Drawing.Size(160, 20);
				this._lblPosRelPoint_0.TabIndex = 1;
				// 
				// _cmdPosRelPoint_0
				// 
				this._cmdPosRelPoint_0.Location = new System.Drawing.Point(0, 40);
				this._cmdPosRelPoint_0.Name = "_cmdPosRelPoint_0";
				this._cmdPosRelPoint_0.Size = new System.Drawing.Size(120, 20);
				this._cmdPosRelPoint_0.TabIndex = 0;
				this._cmdPosRelPoint_0.Text = "位置X";
				this._cmdPosRelPoint_0.Click += new System.EventHandler(this._cmdPosRelPoint_0_Click);
				// 
				// _lblPosRelPoint_1
				// 
				this._lblPosRelPoint_1.Location = new System.Drawing.Point(128, 72);
				this._lblPosRelPoint_1.Name = "_lblPosRelPoint_1";
				this._lblPosRelPoint_1.Size = new System.Drawing.Size(160, 20);
				this._lblPosRelPoint_1.TabIndex = 1;
				// 
				// _cmdPosRelPoint_1
				// 
				this._cmdPosRelPoint_1.Location = new System.Drawing.Point(0, 72);
				this._cmdPosRelPoint_1.Name = "_cmdPosRelPoint_1";
				this._cmdPosRelPoint_1.Size = new System.Drawing.Size(120, 20);
				this._cmdPosRelPoint_1.TabIndex = 0;
				this._cmdPosRelPoint_1.Text = "位置Y";
				this._cmdPosRelPoint_1.Click += new System.EventHandler(this._cmdPosRelPoint_1_Click);
				// 
				// lblPosBaseTime
				// 
				this.lblPosBaseTime.Location = new System.Drawing.Point(128, 104);
				this.lblPosBaseTime.Name = "lblPosBaseTime";
				this.lblPosBaseTime.Size = new System.Drawing.Size(160, 20);
				this.lblPosBaseTime.TabIndex = 1;
				// 
				// cmdPosBaseTime
				// 
				this.cmdPosBaseTime.Location = new System.Drawing.Point(0, 104);
				this.cmdPosBaseTime.Name = "cmdPosBaseTime";
				this.cmdPosBaseTime.Size = new System.Drawing.Size(120, 20);
				this.cmdPosBaseTime.TabIndex = 0;
				this.cmdPosBaseTime.Text = "基本時間";
				this.cmdPosBaseTime.Click += new System.EventHandler(this.cmdPosBaseTime_Click);
				// 
				// _lblAnchorPoint_0
				// 
				this._lblAnchorPoint_0.Location = new System.Drawing.Point(440, 8);
				this._lblAnchorPoint_0.Name = "_lblAnchorPoint_0";
				this._lblAnchorPoint_0.Size = new System.Drawing.Size(160, 20);
				this._lblAnchorPoint_0.TabIndex = 1;
				// 
				// _cmdAnchorPoint_0
				// 
				this._cmdAnchorPoint_0.Location = new System.Drawing.Point(312, 8);
				this._cmdAnchorPoint_0.Name = "_cmdAnchorPoint_0";
				this._cmdAnchorPoint_0.Size = new System.Drawing.Size(120, 20);
				this._cmdAnchorPoint_0.TabIndex = 0;
				this._cmdAnchorPoint_0.Text = "アンカー位置(&X)";
				this._cmdAnchorPoint_0.Click += new System.EventHandler(this._cmdAnchorPoint_0_Click);
				// 
				// _lblAnchorPoint_1
				// 
				this._lblAnchorPoint_1.Location = new System.Drawing.Point(440, 40);
				this._lblAnchorPoint_1.Name = "_lblAnchorPoint_1";
				this._lblAnchorPoint_1.Size = new System.Drawing.Size(160, 20);
				this._lblAnchorPoint_1.TabIndex = 1;
				// 
				// _cmdAnchorPoint_1
				// 
				this._cmdAnchorPoint_1.Location = new System.Drawing.Point(312, 40);
				this._cmdAnchorPoint_1.Name = "_cmdAnchorPoint_1";
				this._cmdAnchorPoint_1.Size = new System.Drawing.Size(120, 20);
				this._cmdAnchorPoint_1.TabIndex = 0;
				this._cmdAnchorPoint_1.Text = "アンカー位置Y";
				this._cmdAnchorPoint_1.Click += new System.EventHandler(this._cmdAnchorPoint_1_Click);
				// 
				// _lblAnchorRelPoint_0
				// 
				this._lblAnchorRelPoint_0.Location = new System.Drawing.Point(440, 72);
				this._lblAnchorRelPoint_0.Name = "_lblAnchorRelPoint_0";
				this._lblAnchorRelPoint_0.Size = new System.Drawing.Size(160, 20);
				this._lblAnchorRelPoint_0.TabIndex = 1;
				// 
				// _cmdAnchorRelPoint_0
				// 
				this._cmdAnchorRelPoint_0.Location = new System.Drawing.Point(312, 72);
				this._cmdAnchorRelPoint_0.Name = "_cmdAnchorRelPoint_0";
				this._cmdAnchorRelPoint_0.Size = new System.Drawing.Size(120, 20);
				this._cmdAnchorRelPoint_0.TabIndex = 0;
				this._cmdAnchorRelPoint_0.Text = "アンカー相対位置X";
				this._cmdAnchorRelPoint_0.Click += new System.EventHandler(this._cmdAnchorRelPoint_0_Click);
				// 
				// _lblAnchorRelPoint_1
				// 
				this._lblAnchorRelPoint_1.Location = new System.Drawing.Point(440, 104);
				this._lblAnchorRelPoint_1.Name = "_lblAnchorRelPoint_1";
				this._lblAnchorRelPoint_1.Size = new System.Drawing.Size(160, 20);
				this._lblAnchorRelPoint_1.TabIndex = 1;
				// 
				// _cmdAnchorRelPoint_1
				// 
				this._cmdAnchorRelPoint_1.Location = new System.Drawing.Point(312, 104);
				this._cmdAnchorRelPoint_1.Name = "_cmdAnchorRelPoint_1";
				this._cmdAnchorRelPoint_1.Size = new System.Drawing.Size(120, 20);
				this._cmdAnchorRelPoint_1.TabIndex = 0;
				this._cmdAnchorRelPoint_1.Text = "アンカー相対位置Y";
				this._cmdAnchorRelPoint_1.Click += new System.EventHandler(this._cmdAnchorRelPoint_1_Click);
				// 
				// _tabOperation_TabPage6
				// 
				this._tabOperation_TabPage6.Controls.Add(this.cmdHitTestTargetAll);
				this._tabOperation_TabPage6.Controls.Add(this.chkHitTestTarget);
				this._tabOperation_TabPage6.Controls.Add(this.lblHitTestWidth);
				this._tabOperation_TabPage6.Controls.Add(this.cmdHitTestWidth);
				this._tabOperation_TabPage6.Controls.Add(this.lblHitTest);
				this._tabOperation_TabPage6.Controls.Add(this.lblHitTestResult);
				this._tabOperation_TabPage6.Location = new System.Drawing.Point(4, 24);
				this._tabOperation_TabPage6.Name = "_tabOperation_TabPage6";
				this._tabOperation_TabPage6.Size = new System.Drawing.Size(616, 162);
				this._tabOperation_TabPage6.TabIndex = 3;
				this._tabOperation_TabPage6.Text = "ヒットテスト";
				// 
				// cmdHitTestTargetAll
				// 
				this.cmdHitTestTargetAll.Location = new System.Drawing.Point(128, 40);
				this.cmdHitTestTargetAll.Name = "cmdHitTestTargetAll";
				this.cmdHitTestTargetAll.Size = new System.Drawing.Size(120, 20);
				this.cmdHitTestTargetAll.TabIndex = 3;
				this.cmdHitTestTargetAll.Text = "全て対象(&G)";
				this.cmdHitTestTargetAll.Click += new System.EventHandler(this.cmdHitTestTargetAll_Click);
				// 
				// chkHitTestTarget
				// 
				this.chkHitTestTarget.Location = new System.Drawing.Point(0, 40);
				this.chkHitTestTarget.Name = "chkHitTestTarget";
				this.chkHitTestTarget.Size = new System.Drawing.Size(120, 20);
				this.chkHitTestTarget.TabIndex = 2;
				this.chkHitTestTarget.Text = "対象(&T)";
				this.chkHitTestTarget.CheckStateChanged += new System.EventHandler(this.chkHitTestTarget_CheckStateChanged);
				// 
				// lblHitTestWidth
				// 
				this.lblHitTestWidth.Location = new System.Drawing.Point(128, 8);
				this.lblHitTestWidth.Name = "lblHitTestWidth";
				this.lblHitTestWidth.Size = new System.Drawing.Size(160, 20);
				this.lblHitTestWidth.TabIndex = 1;
				// 
				// cmdHitTestWidth
				// 
				this.cmdHitTestWidth.Location = new System.Drawing.Point(0, 8);
				this.cmdHitTestWidth.Name = "cmdHitTestWidth";
				this.cmdHitTestWidth.Size = new System.Drawing.Size(120, 20);
				this.cmdHitTestWidth.TabIndex = 0;
				this.cmdHitTestWidth.Text = "接続線の幅(&W)";
				this.cmdHitTestWidth.Click += new System.EventHandler(this.cmdHitTestWidth_Click);
				// 
				// lblHitTest
				// 
				this.lblHitTest.Location = new System.Drawing.Point(0, 72);
				this.lblHitTest.Name = "lblHitTest";
				this.lblHitTest.Size = new System.Drawing.Size(120, 20);
				this.lblHitTest.TabIndex = 1;
				this.lblHitTest.Text = "結果：";
				// 
				// lblHitTestResult
				// 
				this.lblHitTestResult.Location = new System.Drawing.Point(128, 72);
				this.lblHitTestResult.Name = "lblHitTestResult";
				this.lblHitTestResult.Size = new System.Drawing.Size(160, 20);
				this.lblHitTestResult.TabIndex = 1;
				// 
				// _tabOperation_TabPage1
				// 
				this._tabOperation_TabPage1.Controls.Add(this.lblFill);
				this._tabOperation_TabPage1.Controls.Add(this.cmdFill);
				this._tabOperation_TabPage1.Controls.Add(this._cmdFillColor_0);
				this._tabOperation_TabPage1.Controls.Add(this._lblFillColor_0);
				this._tabOperation_TabPage1.Controls.Add(this._cmdFillColor_1);
				this._tabOperation_TabPage1.Controls.Add(this._lblFillColor_1);
				this._tabOperation_TabPage1.Controls.Add(this.cmdLine);
				this._tabOperation_TabPage1.Controls.Add(this.lblLine);
				this._tabOperation_TabPage1.Controls.Add(this.cmdLineColor);
				this._tabOperation_TabPage1.Controls.Add(this.lblLineColor);
				this._tabOperation_TabPage1.Location = new System.Drawing.Point(4, 24);
				this._tabOperation_TabPage1.Name = "_tabOperation_TabPage1";
				this._tabOperation_TabPage1.Size = new System.Drawing.Size(616, 162);
				this._tabOperation_TabPage1.TabIndex = 1;
				this._tabOperation_TabPage1.Text = "吹き出し色";
				// 
				// lblFill
				// 
				this.lblFill.Location = new System.Drawing.Point(128, 8);
				this.lblFill.Name = "lblFill";
				this.lblFill.Size = new System.Drawing.Size(160, 20);
				this.lblFill.TabIndex = 1;
				// 
				// cmdFill
				// 
				this.cmdFill.Location = new System.Drawing.Point(0, 8);
				this.cmdFill.Name = "cmdFill";
				this.cmdFill.Size = new System.Drawing.Size(120, 20);
				this.cmdFill.TabIndex = 0;
				this.cmdFill.Text = "塗りつぶし(&L)";
				this.cmdFill.Click += new System.EventHandler(this.cmdFill_Click);
				// 
				// _cmdFillColor_0
				// 
				this._cmdFillColor_0.Location = new System.Drawing.Point(0, 40);
				this._cmdFillColor_0.Name = "_cmdFillColor_0";
				this._cmdFillColor_0.Size = new System.Drawing.Size(120, 20);
				this._cmdFillColor_0.TabIndex = 0;
				this._cmdFillColor_0.Text = "塗りつぶし前景色";
				this._cmdFillColor_0.Click += new System.EventHandler(this._cmdFillColor_0_Click);
				// 
				// _lblFillColor_0
				// 
				this._lblFillColor_0.Location = new System.Drawing.Point(128, 40);
				this._lblFillColor_0.Name = "_lblFillColor_0";
				this._lblFillColor_0.Size = new System.Drawing.Size(160, 20);
				this._lblFillColor_0.TabIndex = 1;
				// 
				// _cmdFillColor_1
				// 
				this._cmdFillColor_1.Location = new System.Drawing.Point(0, 72);
				this._cmdFillColor_1.Name = "_cmdFillColor_1";
				this._cmdFillColor_1.Size = new System.Drawing.Size(120, 20);
				this._cmdFillColor_1.TabIndex = 0;
				this._cmdFillColor_1.Text = "塗りつぶし背景色";
				this._cmdFillColor_1.Click += new System.EventHandler(this._cmdFillColor_1_Click);
				// 
				// _lblFillColor_1
				// 
				this._lblFillColor_1.Location = new System.Drawing.Point(128, 72);
				this._lblFillColor_1.Name = "_lblFillColor_1";
				this._lblFillColor_1.Size = new System.Drawing.Size(160, 20);
				this._lblFillColor_1.TabIndex = 1;
				// 
				// cmdLine
				// 
				this.cmdLine.Location = new System.Drawing.Point(0, 104);
				this.cmdLine.Name = "cmdLine";
				this.cmdLine.Size = new System.Drawing.Size(120, 20);
				this.cmdLine.TabIndex = 0;
				this.cmdLine.Text = "線";
				this.cmdLine.Click += new System.EventHandler(this.cmdLine_Click);
				// 
				// lblLine
				// 
				this.lblLine.Location = new System.Drawing.Point(128, 104);
				this.lblLine.Name = "lblLine";
				this.lblLine.Size = new System.Drawing.Size(160, 20);
				this.lblLine.TabIndex = 1;
				// 
				// cmdLineColor
				// 
				this.cmdLineColor.Location = new System.Drawing.Point(0, 136);
				this.cmdLineColor.Name = "cmdLineColor";
				this.cmdLineColor.Size = new System.Drawing.Size(120, 20);
				this.cmdLineColor.TabIndex = 0;
				this.cmdLineColor.Text = "線の色";
				this.cmdLineColor.Click += new System.EventHandler(this.cmdLineColor_Click);
				// 
				// lblLineColor
				// 
				this.lblLineColor.Location = new System.Drawing.Point(128, 136);
				this.lblLineColor.Name = "lblLineColor";
				this.lblLineColor.Size = new System.Drawing.Size(160, 20);
				this.lblLineColor.TabIndex = 1;
				// 
				// _tabOperation_TabPage3
				// 
				this._tabOperation_TabPage3.Controls.Add(this.chkCaptionWordwrap);
				this._tabOperation_TabPage3.Controls.Add(this.lblCaptionColor);
				this._tabOperation_TabPage3.Controls.Add(this.cmdCaptionColor);
				this._tabOperation_TabPage3.Controls.Add(this.cmdCaptionHorAlign);
				this._tabOperation_TabPage3.Controls.Add(this.lblCaptionHorAlign);
				this._tabOperation_TabPage3.Controls.Add(this.cmdCaptionVerAlign);
				this._tabOperation_TabPage3.Controls.Add(this.lblCaptionVerAlign);
				this._tabOperation_TabPage3.Controls.Add(this._cmdCaptionMargin_0);
				this._tabOperation_TabPage3.Controls.Add(this._lblCaptionMargin_0);
				this._tabOperation_TabPage3.Controls.Add(this._cmdCaptionMargin_1);
				this._tabOperation_TabPage3.Controls.Add(this._lblCaptionMargin_1);
				this._tabOperation_TabPage3.Controls.Add(this._cmdCaptionMargin_2);
				this._tabOperation_TabPage3.Controls.Add(this._lblCaptionMargin_2);
				this._tabOperation_TabPage3.Controls.Add(this._cmdCaptionMargin_3);
				this._tabOperation_TabPage3.Controls.Add(this._lblCaptionMargin_3);
				this._tabOperation_TabPage3.Location = new System.Drawing.Point(4, 24);
				this._tabOperation_TabPage3.Name = "_tabOperation_TabPage3";
				this._tabOperation_TabPage3.Size = new System.Drawing.Size(616, 162);
				this._tabOperation_TabPage3.TabIndex = 2;
				this._tabOperation_TabPage3.Text = "キャプション";
				// 
				// chkCaptionWordwrap
				// 
				this.chkCaptionWordwrap.Checked = true;
				this.chkCaptionWordwrap.CheckState = System.Windows.Forms.CheckState.Indeterminate;
				this.chkCaptionWordwrap.Location = new System.Drawing.Point(0, 104);
				this.chkCaptionWordwrap.Name = "chkCaptionWordwrap";
				this.chkCaptionWordwrap.Size = new System.Drawing.Size(104, 20);
				this.chkCaptionWordwrap.TabIndex = 2;
				this.chkCaptionWordwrap.Text = "ワードラップ";
				this.chkCaptionWordwrap.CheckStateChanged += new System.EventHandler(this.chkCaptionWordwrap_CheckStateChanged);
				// 
				// lblCaptionColor
				// 
				this.lblCaptionColor.Location = new System.Drawing.Point(128, 8);
				this.lblCaptionColor.Name = "lblCaptionColor";
				this.lblCaptionColor.Size = new System.Drawing.Size(160, 20);
				this.lblCaptionColor.TabIndex = 1;
				// 
				// cmdCaptionColor
				// 
				this.cmdCaptionColor.Location = new System.Drawing.Point(0, 8);
				this.cmdCaptionColor.Name = "cmdCaptionColor";
				this.cmdCaptionColor.Size = new System.Drawing.Size(120, 20);
				this.cmdCaptionColor.TabIndex = 0;
				this.cmdCaptionColor.Text = "キャプション色(&C)";
				this.cmdCaptionColor.Click += new System.EventHandler(this.cmdCaptionColor_Click);
				// 
				// cmdCaptionHorAlign
				// 
				this.cmdCaptionHorAlign.Location = new System.Drawing.Point(0, 40);
				this.cmdCaptionHorAlign.Name = "cmdCaptionHorAlign";
				this.cmdCaptionHorAlign.Size = new System.Drawing.Size(120, 20);
				this.cmdCaptionHorAlign.TabIndex = 0;
				this.cmdCaptionHorAlign.Text = "キャプション水平";
				this.cmdCaptionHorAlign.Click += new System.EventHandler(this.cmdCaptionHorAlign_Click);
				// 
				// lblCaptionHorAlign
				// 
				this.lblCaptionHorAlign.Location = new System.Drawing.Point(128, 40);
				this.lblCaptionHorAlign.Name = "lblCaptionHorAlign";
				this.lblCaptionHorAlign.Size = new System.Drawing.Size(160, 20);
				this.lblCaptionHorAlign.TabIndex = 1;
				// 
				// cmdCaptionVerAlign
				// 
				this.cmdCaptionVerAlign.Location = new System.Drawing.Point(0, 72);
				this.cmdCaptionVerAlign.Name = "cmdCaptionVerAlign";
				this.cmdCaptionVerAlign.Size = new System.Drawing.Size(120, 20);
				this.cmdCaptionVerAlign.TabIndex = 0;
				this.cmdCaptionVerAlign.Text = "キャプション垂直";
				this.cmdCaptionVerAlign.Click += new System.EventHandler(this.cmdCaptionVerAlign_Click);
				// 
				// lblCaptionVerAlign
				// 
				this.lblCaptionVerAlign.Location = new System.Drawing.Point(128, 72);
				this.lblCaptionVerAlign.Name = "lblCaptionVerAlign";
				this.lblCaptionVerAlign.Size = new System.Drawing.Size(160, 20);
				this.lblCaptionVerAlign.TabIndex = 1;
				// 
				// _cmdCaptionMargin_0
				// 
				this._cmdCaptionMargin_0.Location = new System.Drawing.Point(312, 8);
				this._cmdCaptionMargin_0.Name = "_cmdCaptionMargin_0";
				this._cmdCaptionMargin_0.Size = new System.Drawing.Size(120, 20);
				this._cmdCaptionMargin_0.TabIndex = 0;
				this._cmdCaptionMargin_0.Text = "マージン左(&M)";
				this._cmdCaptionMargin_0.Click += new System.EventHandler(this._cmdCaptionMargin_0_Click);
				// 
				// _lblCaptionMargin_0
				// 
				this._lblCaptionMargin_0.Location = new System.Drawing.Point(440, 8);
				this._lblCaptionMargin_0.Name = "_lblCaptionMargin_0";
				this._lblCaptionMargin_0.Size = new System.Drawing.Size(160, 20);
				this._lblCaptionMargin_0.TabIndex = 1;
				// 
				// _cmdCaptionMargin_1
				// 
				this._cmdCaptionMargin_1.Location = new System.Drawing.Point(312, 40);
				this._cmdCaptionMargin_1.Name = "_cmdCaptionMargin_1";
				this._cmdCaptionMargin_1.Size = new System.Drawing.Size(120, 20);
				this._cmdCaptionMargin_1.TabIndex = 0;
				this._cmdCaptionMargin_1.Text = "マージン上";
				this._cmdCaptionMargin_1.Click += new System.EventHandler(this._cmdCaptionMargin_1_Click);
				// 
				// _lblCaptionMargin_1
				// 
				this._lblCaptionMargin_1.Location = new System.Drawing.Point(440, 40);
				this._lblCaptionMargin_1.Name = "_lblCaptionMargin_1";
				this._lblCaptionMargin_1.Size = new System.Drawing.Size(160, 20);
				this._lblCaptionMargin_1.TabIndex = 1;
				// 
				// _cmdCaptionMargin_2
				// 
				this._cmdCaptionMargin_2.Location = new System.Drawing.Point(312, 72);
				this._cmdCaptionMargin_2.Name = "_cmdCaptionMargin_2";
				this._cmdCaptionMargin_2.Size = new System.Drawing.Size(120, 20);
				this._cmdCaptionMargin_2.TabIndex = 0;
				this._cmdCaptionMargin_2.Text = "マージン右";
				this._cmdCaptionMargin_2.Click += new System.EventHandler(this._cmdCaptionMargin_2_Click);
				// 
				// _lblCaptionMargin_2
				// 
				this._lblCaptionMargin_2.Location = new System.Drawing.Point(440, 72);
				this._lblCaptionMargin_2.Name = "_lblCaptionMargin_2";
				this._lblCaptionMargin_2.Size = new System.Drawing.Size(160, 20);
				this._lblCaptionMargin_2.TabIndex = 1;
				// 
				// _cmdCaptionMargin_3
				// 
				this._cmdCaptionMargin_3.Location = new System.Drawing.Point(312, 104);
				this._cmdCaptionMargin_3.Name = "_cmdCaptionMargin_3";
				this._cmdCaptionMargin_3.Size = new System.Drawing.Size(120, 20);
				this._cmdCaptionMargin_3.TabIndex = 0;
				this._cmdCaptionMargin_3.Text = "マージン下";
				this._cmdCaptionMargin_3.Click += new System.EventHandler(this._cmdCaptionMargin_3_Click);
				// 
				// _lblCaptionMargin_3
				// 
				this._lblCaptionMargin_3.Location = new System.Drawing.Point(440, 104);
				this._lblCaptionMargin_3.Name = "_lblCaptionMargin_3";
				this._lblCaptionMargin_3.Size = new System.Drawing.Size(160, 20);
				this._lblCaptionMargin_3.TabIndex = 1;
				// 
				// _tabOperation_TabPage4
				// 
				this._tabOperation_TabPage4.Controls.Add(this.chkFontBold);
				this._tabOperation_TabPage4.Controls.Add(this.lblFontSize);
				this._tabOperation_TabPage4.Controls.Add(this.cmdFontSize);
				this._tabOperation_TabPage4.Controls.Add(this.cmdFontName);
				this._tabOperation_TabPage4.Controls.Add(this.lblFontName);
				this._tabOperation_TabPage4.Controls.Add(this.chkFontStrikethrough);
				this._tabOperation_TabPage4.Controls.Add(this.chkFontItalic);
				this._tabOperation_TabPage4.Controls.Add(this.chkFontUnderline);
				this._tabOperation_TabPage4.Location = new System.Drawing.Point(4, 24);
				this._tabOperation_TabPage4.Name = "_tabOperation_TabPage4";
				this._tabOperation_TabPage4.Size = new System.Drawing.Size(616, 162);
				this._tabOperation_TabPage4.TabIndex = 5;
				this._tabOperation_TabPage4.Text = "フォント";
				// 
				// chkFontBold
				// 
				this.chkFontBold.Checked = true;
				this.chkFontBold.CheckState = System.Windows.Forms.CheckState.Indeterminate;
				this.chkFontBold.Location = new System.Drawing.Point(312, 8);
				this.chkFontBold.Name = "chkFontBold";
				this.chkFontBold.Size = new System.Drawing.Size(120, 20);
				this.chkFontBold.TabIndex = 2;
				this.chkFontBold.Text = "Bold";
				this.chkFontBold.CheckStateChanged += new System.EventHandler(this.chkFontBold_CheckStateChanged);
				// 
				// lblFontSize
				// 
				this.lblFontSize.Location = new System.Drawing.Point(128, 8);
				this.lblFontSize.Name = "lblFontSize";
				this.lblFontSize.Size = new System.Drawing.Size(160, 20);
				this.lblFontSize.TabIndex = 1;
				this.lblFontSize.Text = "Label1";
				// 
				// cmdFontSize
				// 
				this.cmdFontSize.Location = new System.Drawing.Point(0, 8);
				this.cmdFontSize.Name = "cmdFontSize";
				this.cmdFontSize.Size = new System.Drawing.Size(120, 20);
				this.cmdFontSize.TabIndex = 0;
				this.cmdFontSize.Text = "サイズ";
				this.cmdFontSize.Click += new System.EventHandler(this.cmdFontSize_Click);
				// 
				// cmdFontName
				// 
				this.cmdFontName.Location = new System.Drawing.Point(0, 40);
				this.cmdFontName.Name = "cmdFontName";
				this.cmdFontName.Size = new System.Drawing.Size(120, 20);
				this.cmdFontName.TabIndex = 0;
				this.cmdFontName.Text = "名前";
				this.cmdFontName.Click += new System.EventHandler(this.cmdFontName_Click);
				// 
				// lblFontName
				// 
				this.lblFontName.Location = new System.Drawing.Point(128, 40);
				this.lblFontName.Name = "lblFontName";
				this.lblFontName.Size = new System.Drawing.Size(160, 20);
				this.lblFontName.TabIndex = 1;
				this.lblFontName.Text = "Label1";
				// 
				// chkFontStrikethrough
				// 
				this.chkFontStrikethrough.Checked = true;
				this.chkFontStrikethrough.CheckState = System.Windows.Forms.CheckState.Indeterminate;
				this.chkFontStrikethrough.Location = new System.Drawing.Point(312, 40);
				this.chkFontStrikethrough.Name = "chkFontStrikethrough";
				this.chkFontStrikethrough.Size = new System.Drawing.Size(120, 20);
				this.chkFontStrikethrough.TabIndex = 2;
				this.chkFontStrikethrough.Text = "Strikethrough";
				this.chkFontStrikethrough.CheckStateChanged += new System.EventHandler(this.chkFontStrikethrough_CheckStateChanged);
				// 
				// chkFontItalic
				// 
				this.chkFontItalic.Checked = true;
				this.chkFontItalic.CheckState = System.Windows.Forms.CheckState.Indeterminate;
				this.chkFontItalic.Location = new System.Drawing.Point(456, 8);
				this.chkFontItalic.Name = "chkFontItalic";
				this.chkFontItalic.Size = new System.Drawing.Size(120, 20);
				this.chkFontItalic.TabIndex = 2;
				this.chkFontItalic.Text = "Italic";
				this.chkFontItalic.CheckStateChanged += new System.EventHandler(this.chkFontItalic_CheckStateChanged);
				// 
				// chkFontUnderline
				// 
				this.chkFontUnderline.Checked = true;
				this.chkFontUnderline.CheckState = System.Windows.Forms.CheckState.Indeterminate;
				this.chkFontUnderline.Location = new System.Drawing.Point(456, 40);
				this.chkFontUnderline.Name = "chkFontUnderline";
				this.chkFontUnderline.Size = new System.Drawing.Size(120, 20);
				this.chkFontUnderline.TabIndex = 2;
				this.chkFontUnderline.Text = "Underline";
				this.chkFontUnderline.CheckStateChanged += new System.EventHandler(this.chkFontUnderline_CheckStateChanged);
				// 
				// _tabOperation_TabPage5
				// 
				this._tabOperation_TabPage5.Controls.Add(this.GroupBox1);
				this._tabOperation_TabPage5.Controls.Add(this.lblIsVisible);
				this._tabOperation_TabPage5.Controls.Add(this.cmdHiddenAll);
				this._tabOperation_TabPage5.Controls.Add(this.chkHidden);
				this._tabOperation_TabPage5.Controls.Add(this.cmdIsVisible);
				this._tabOperation_TabPage5.Location = new System.Drawing.Point(4, 24);
				this._tabOperation_TabPage5.Name = "_tabOperation_TabPage5";
				this._tabOperation_TabPage5.Size = new System.Drawing.Size(616, 162);
				this._tabOperation_TabPage5.TabIndex = 6;
				this._tabOperation_TabPage5.Text = "表示";
				// 
				// GroupBox1
				// 
				this.GroupBox1.Controls.Add(this.cmdShowAllPiece);
				this.GroupBox1.Controls.Add(this.chkPieceHidden);
				this.GroupBox1.Location = new System.Drawing.Point(0, 72);
				this.GroupBox1.Name = "GroupBox1";
				this.GroupBox1.Size = new System.Drawing.Size(248, 64);
				this.GroupBox1.TabIndex = 3;
				this.GroupBox1.TabStop = false;
				this.GroupBox1.Text = "ピース";
				// 
				// cmdShowAllPiece
				// 
				this.cmdShowAllPiece.Location = new System.Drawing.Point(128, 24);
				this.cmdShowAllPiece.Name = "cmdShowAllPiece";
				this.cmdShowAllPiece.Size = new System.Drawing.Size(104, 20);
				this.cmdShowAllPiece.TabIndex = 1;
				this.cmdShowAllPiece.Text = "全ピース表示(&A)";
				this.cmdShowAllPiece.Click += new System.EventHandler(this.cmdShowAllPiece_Click);
				// 
				// chkPieceHidden
				// 
				this.chkPieceHidden.Location = new System.Drawing.Point(16, 24);
				this.chkPieceHidden.Name = "chkPieceHidden";
				this.chkPieceHidden.Size = new System.Drawing.Size(104, 20);
				this.chkPieceHidden.TabIndex = 0;
				this.chkPieceHidden.Text = "Hidden(&I)";
				this.chkPieceHidden.CheckStateChanged += new System.EventHandler(this.chkPieceHidden_CheckStateChanged);
				// 
				// lblIsVisible
				// 
				this.lblIsVisible.Location = new System.Drawing.Point(128, 40);
				this.lblIsVisible.Name = "lblIsVisible";
				this.lblIsVisible.Size = new System.Drawing.Size(120, 20);
				this.lblIsVisible.TabIndex = 2;
				// 
				// cmdHiddenAll
				// 
				this.cmdHiddenAll.Location = new System.Drawing.Point(128, 8);
				this.cmdHiddenAll.Name = "cmdHiddenAll";
				this.cmdHiddenAll.Size = new System.Drawing.Size(120, 20);
				this.cmdHiddenAll.TabIndex = 1;
				this.cmdHiddenAll.Text = "すべて表示(&D)";
				this.cmdHiddenAll.Click += new System.EventHandler(this.cmdHiddenAll_Click);
				// 
				// chkHidden
				// 
				this.chkHidden.Location = new System.Drawing.Point(0, 8);
				this.chkHidden.Name = "chkHidden";
				this.chkHidden.Size = new System.Drawing.Size(120, 20);
				this.chkHidden.TabIndex = 0;
				this.chkHidden.Text = "非表示(&H)";
				this.chkHidden.CheckStateChanged += new System.EventHandler(this.chkHidden_CheckStateChanged);
				// 
				// cmdIsVisible
				// 
				this.cmdIsVisible.Location = new System.Drawing.Point(0, 40);
				this.cmdIsVisible.Name = "cmdIsVisible";
				this.cmdIsVisible.Size = new System.Drawing.Size(120, 20);
				this.cmdIsVisible.TabIndex = 1;
				this.cmdIsVisible.Text = "IsVisible(&V)";
				this.cmdIsVisible.Click += new System.EventHandler(this.cmdIsVisible_Click);
				// 
				// _tabOperation_TabPage7
				// 
				this._tabOperation_TabPage7.Controls.Add(this.cmdPrint);
				this._tabOperation_TabPage7.Controls.Add(this.cmdSaveFile);
				this._tabOperation_TabPage7.Location = new System.Drawing.Point(4, 24);
				this._tabOperation_TabPage7.Name = "_tabOperation_TabPage7";
				this._tabOperation_TabPage7.Size = new System.Drawing.Size(616, 162);
				this._tabOperation_TabPage7.TabIndex = 7;
				this._tabOperation_TabPage7.Text = "出力";
				// 
				// cmdPrint
				// 
				this.cmdPrint.Location = new System.Drawing.Point(0, 8);
				this.cmdPrint.Name = "cmdPrint";
				this.cmdPrint.Size = new System.Drawing.Size(120, 20);
				this.cmdPrint.TabIndex = 0;
				this.cmdPrint.Text = "印刷(&P)";
				this.cmdPrint.Click += new System.EventHandler(this.cmdPrint_Click);
				// 
				// cmdSaveFile
				// 
				this.cmdSaveFile.Location = new System.Drawing.Point(0, 40);
				this.cmdSaveFile.Name = "cmdSaveFile";
				this.cmdSaveFile.Size = new System.Drawing.Size(120, 20);
				this.cmdSaveFile.TabIndex = 0;
				this.cmdSaveFile.Text = "保存(&S)";
				this.cmdSaveFile.Click += new System.EventHandler(this.cmdSaveFile_Click);
				// 
				// cmdOperation
				// 
				this.cmdOperation.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
				this.cmdOperation.Location = new System.Drawing.Point(552, 488);
				this.cmdOperation.Name = "cmdOperation";
				this.cmdOperation.TabIndex = 18;
				this.cmdOperation.Text = "終了";
				this.cmdOperation.Click += new System.EventHandler(this.cmdOperation_Click);
				// 
				// menuBalloon
				// 
				this.menuBalloon.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																							 this.menuBalEdit,
																							 this.menuBalRemove});
				// 
				// menuBalEdit
				// 
				this.menuBalEdit.Index = 0;
				this.menuBalEdit.Text = "編集";
				this.menuBalEdit.Click += new System.EventHandler(this.menuBalEdit_Click);
				// 
				// menuBalRemove
				// 
				this.menuBalRemove.Index = 1;
				this.menuBalRemove.Text = "削除";
				this.menuBalRemove.Click += new System.EventHandler(this.menuBalRemove_Click);
				// 
				// menuPiece
				// 
				this.menuPiece.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						  this.menuPieceAddBalloon,
																						  this.menuPieceRemove});
				// 
				// menuPieceAddBalloon
				// 
				this.menuPieceAddBalloon.Index = 0;
				this.menuPieceAddBalloon.Text = "吹き出しの追加";
				this.menuPieceAddBalloon.Click += new System.EventHandler(this.menuPieceAddBalloon_Click);
				// 
				// menuPieceRemove
				// 
				this.menuPieceRemove.Index = 1;
				this.menuPieceRemove.Text = "削除";
				this.menuPieceRemove.Click += new System.EventHandler(this.menuPieceRemove_Click);
				// 
				// TWinForm
				// 
				this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
				this.ClientSize = new System.Drawing.Size(640, 526);
				this.Controls.Add(this.cmdOperation);
				this.Controls.Add(this.TabControl1);
				this.Controls.Add(this.lblClick);
				this.Controls.Add(this.picAlert);
				this.Controls.Add(this.lblDescription);
				this.Controls.Add(this.KnTView1);
				this.Name = "TWinForm";
				this.Text = "タイムビューV3機能紹介 - 吹き出し";
				this.Load += new System.EventHandler(this.TWinForm_Load);
				((System.ComponentModel.ISupportInitialize)(this.KnTView1)).EndInit();
				this.TabControl1.ResumeLayout(false);
				this._tabOperation_TabPage0.ResumeLayout(false);
				this._tabOperation_TabPage2.ResumeLayout(false);
				this._tabOperation_TabPage6.ResumeLayout(false);
				this._tabOperation_TabPage1.ResumeLayout(false);
				this._tabOperation_TabPage3.ResumeLayout(false);
				this._tabOperation_TabPage4.ResumeLayout(false);
				this._tabOperation_TabPage5.ResumeLayout(false);
				this.GroupBox1.ResumeLayout(false);
				this._tabOperation_TabPage7.ResumeLayout(false);
				this.ResumeLayout(false);

			}

			/// <summary>
			/// Clicking the alert picture shows a usage help text in an information message box.
			/// </summary>
			private void picAlert_Click(System.Object sender, System.EventArgs e)
			{
				string s = "" + "・吹き出しをクリックすると枠線が赤で表示されます。赤の枠線の吹き出しのプロパティを下部の" + "\n\u3000" + "タブページで変更することができます。" + "\n\n" + "・ピースを右クリックすると、メニューが表示されます。" + "\n\u3000" + "メニューの「吹き出しの追加」を選択すると、吹き出しを追加することができます。" + "\n\u3000" + "メニューの「削除」を選択すると、ピースを削除することができます。" + "\n\n" + "・ピースは通常の操作で追加することができます。" + "\n\n" + "・吹き出しを右クリックすると、メニューが表示されます。" + "\n\u3000" + "メニューの「編集」を選択すると、吹き出しを編集することができます。" + "\n\u3000" + "メニューの「削除」を選択すると、吹き出しを削除することができます。" + "\n";
				MessageBox.Show(s, "このサンプルの使い方", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}

		/// <summary>
		/// Seeds the view once the form has loaded. It adds rows first, then adds two pieces to
		/// existing rows and gives each piece four balloons through AddBalloon.
		/// </summary>
		private void TWinForm_Load(System.Object sender, System.EventArgs e)
		{
			int i;
			KnTViewLib.Item item;
			// Eight passes add two rows each, from templates 1 and 2 in turn, and number them 1 to
			// 16. Pass i labels its rows 2i-1 and 2i, so pass 3 writes 5 and 6.
			for (i = 1; i <= 8; i++)
			{
				// The collections are indexed from 1, and the first cell of each new row holds the
				// row label.
				item = (KnTViewLib.Item) this.KnTView1.Items.AddFromTemplate((byte) 1, null, null);
				((KnTViewLib.Cell) item.Cells.Item((byte) 1)).Value = string.Format("{0}行目", i * 2 - 1);
				item = (KnTViewLib.Item) this.KnTView1.Items.AddFromTemplate((byte) 2, null, null);
				((KnTViewLib.Cell) item.Cells.Item((byte) 1)).Value = string.Format("{0}行目", i * 2);
			}
			KnTViewLib.Piece piece;
			// Row 4 gets a piece that starts eight hours from now and ends three hours later.
			piece = (KnTViewLib.Piece) ((KnTViewLib.Item) this.KnTView1.Items.Item((byte) 4)).Pieces.AddFromTemplate((byte) 1, null, null);
			((KnTViewLib.Piece) piece).Start = DateTime.Now.AddHours(8);
			((KnTViewLib.Piece) piece).Finish = Convert.ToDateTime(((KnTViewLib.Piece) piece).Start).AddHours(3);
			// This piece's balloons use place and connection codes 0 to 3 and the second piece's
			// balloons use 4 to 7, so each of the eight codes in SetBalloonPlace appears once.
			for (i = 0; i <= 3; i++)
			{
				AddBalloon(piece, i, i);
			}

			// Row 5 gets a second three-hour piece that starts fifteen hours from now.
			piece = (KnTViewLib.Piece) ((KnTViewLib.Item) this.KnTView1.Items.Item((byte) 5)).Pieces.AddFromTemplate((byte) 1, null, null);
			((KnTViewLib.Piece) piece).Start = DateTime.Now.AddHours(15);
			((KnTViewLib.Piece) piece).Finish = Convert.ToDateTime(((KnTViewLib.Piece) piece).Start).AddHours(3);
			for (i = 4; i <= 7; i++)
			{
				AddBalloon(piece, i, i);
			}
		}

		/// <summary>
		/// Cancels the piece the control was about to add and adds one from template 1 with the
		/// same start and finish. As a result every piece the user adds comes from template 1, as
		/// the seeded ones do.
		/// </summary>
		private void KnTView1_AfterPieceAdd(System.Object sender, AxKnTViewLib._DKnTViewEvents_AfterPieceAddEvent e)
		{
			((KnTViewLib.ReturnBoolean) e.cancel).Value = true;
			// The new piece goes into the row that the event reports.
			KnTViewLib.Piece piece = (KnTViewLib.Piece) ((KnTViewLib.Item) e.item).Pieces.AddFromTemplate((byte) 1, null, null);
			((KnTViewLib.Piece) piece).Start = e.start;
			((KnTViewLib.Piece) piece).Finish = e.finish;
		}

			/// <summary>
			/// Runs a hit test at the click point, shows the type that was hit, and for pieces and
			/// balloons updates the selection and may open a context menu.
			/// </summary>
			private void KnTView1_MouseDownEvent(System.Object sender, AxKnTViewLib._DKnTViewEvents_MouseDownEvent e)
			{
				// The coordinates are converted to float for HitTest; the int values in e are used
				// again later to place a menu.
				float x = Convert.ToSingle(e.x);
				float y = Convert.ToSingle(e.y);
				KnTViewLib.HitTestResult ht;
				KnTViewLib.TivObjectType nObjectType;
				Point point;
				// The result gives the object type and the row, piece and balloon indexes that the
				// cases below use to reach the hit object.
				ht = (KnTViewLib.HitTestResult) this.KnTView1.HitTest(x, y);
				nObjectType = ht.ObjectType;
				// Every case writes a type name to lblHitTestResult; only piece and balloon hits
				// also change m_piece or m_bal.
				switch (nObjectType)
				{
					case KnTViewLib.TivObjectType.tivObjectNothing:
						lblHitTestResult.Text = "tivObjectNothing";
						break;
					case KnTViewLib.TivObjectType.tivCell:
						lblHitTestResult.Text = "tivCell";
						break;
					case KnTViewLib.TivObjectType.tivColumnHeader:
						lblHitTestResult.Text = "tivColumnHeader";
						break;
					case KnTViewLib.TivObjectType.tivPiece:
						lblHitTestResult.Text = "tivPiece";
						// Any click on a piece makes it m_piece and syncs chkPieceHidden with it.
						SelectPiece((KnTViewLib.Piece) ((KnTViewLib.Item) this.KnTView1.Items.Item(ht.ItemIndex)).Pieces.Item(ht.PieceIndex));
						// Button value 2 opens the piece menu. The view's selection is cleared
						// first so that only m_piece is selected, which makes the menu's delete
						// remove that piece alone.
						if (e.button == 2)
						{
							ClearSelectedPieces(KnTView1);
							m_piece.Selected = true;
							// The event coordinates are relative to KnTView1, so adding its Left
							// and Top turns them into form coordinates for Show(this, point).
							point = new Point(KnTView1.Left + e.x, KnTView1.Top + e.y);
							this.menuPiece.Show(this, point);
						}
						break;
					case KnTViewLib.TivObjectType.tivPieceStart:
						lblHitTestResult.Text = "tivPieceStart";
						break;
					case KnTViewLib.TivObjectType.tivPieceFinish:
						lblHitTestResult.Text = "tivPieceFinish";
						break;
					case KnTViewLib.TivObjectType.tivPiecePane:
						lblHitTestResult.Text = "tivPiecePane";
						break;
					case KnTViewLib.TivObjectType.tivTimeScale:
						lblHitTestResult.Text = "tivTimeScale";
						break;
					case KnTViewLib.TivObjectType.tivColumnWidthUIPoint:
						lblHitTestResult.Text = "tivColumnWidthUIPoint";
						break;
					case KnTViewLib.TivObjectType.tivItemHeightUIPoint:
						lblHitTestResult.Text = "tivItemHeightUIPoint";
						break;
					case KnTViewLib.TivObjectType.tivWidthPerScaleUIPoint:
						lblHitTestResult.Text = "tivWidthPerScaleUIPoint";
						break;
					case KnTViewLib.TivObjectType.tivRelatedLine:
						lblHitTestResult.Text = "tivRelatedLine";
						break;
					case KnTViewLib.TivObjectType.tivBalloon:
						// The label shows the balloon's Tag, which is the place and connection
						// string that SetBalloonPlace wrote.
						lblHitTestResult.Text = "tivBalloon:" + ((KnTViewLib.Piece) ((KnTViewLib.Item) this.KnTView1.Items.Item(ht.ItemIndex)).Pieces.Item(ht.PieceIndex)).Balloons.Item(ht.BalloonIndex).Tag;
						// SelectPiece has to run first, because the balloon is then looked up in
						// m_piece.Balloons.
						SelectPiece((KnTViewLib.Piece) ((KnTViewLib.Item) this.KnTView1.Items.Item(ht.ItemIndex)).Pieces.Item(ht.PieceIndex));
						SelectBalloon((KnTViewLib.Balloon) this.m_piece.Balloons.Item(ht.BalloonIndex));
						// The balloon menu leaves the piece selection as it is, because its items
						// act only on m_bal.
						if (e.button == 2)
						{
							point = new Point(KnTView1.Left + e.x, KnTView1.Top + e.y);
							this.menuBalloon.Show(this, point);
						}
						break;
					default:
						lblHitTestResult.Text = "なし";
						break;
				}
			}

			private void KnTView1_KeyDownEvent(System.Object sender, AxKnTViewLib._DKnTViewEvents_KeyDownEvent e)
			{
				// The key code arrives wrapped in a ReturnInteger, and its value is compared with
				// the code of Keys.Delete.
				if (((KnTViewLib.ReturnInteger) e.keyCode).Value == Convert.ToInt16(Keys.Delete))
				{
					DeleteSelectedPieces(KnTView1);
				}
			}

		/// <summary>
		/// Cycles the shape Rect → RoundRect → Null → Rect. A shape outside these three is left
		/// unchanged, but the label is still refreshed and shows empty text for it.
		/// </summary>
		private void cmdShape_Click(System.Object sender, System.EventArgs e)
		{
			if (m_bal == null)
			{
				lblShape.Text = "選択されていません";
				return;
			}
			switch (m_bal.BalloonShape.Shape)
			{
				case KnTViewLib.TivBalloonShape.tivBalloonShapeRect:
					m_bal.BalloonShape.Shape = KnTViewLib.TivBalloonShape.tivBalloonShapeRoundRect;
					break;
				case KnTViewLib.TivBalloonShape.tivBalloonShapeRoundRect:
					m_bal.BalloonShape.Shape = KnTViewLib.TivBalloonShape.tivBalloonShapeNull;
					break;
				case KnTViewLib.TivBalloonShape.tivBalloonShapeNull:
					m_bal.BalloonShape.Shape = KnTViewLib.TivBalloonShape.tivBalloonShapeRect;
					break;
			}
			lblShape.Text = GetShapeName(m_bal.BalloonShape.Shape);
		}

		/// <summary>
		/// Raises the corner diameter by a step that depends on its style and wraps past the top.
		/// With Percent it adds 10 and wraps above 100 to 10, so 90 → 100 → 10. With the other
		/// style it adds 100 and wraps above 1000 to 100.
		/// </summary>
		private void cmdDiameter_Click(System.Object sender, System.EventArgs e)
		{
			float delta, limitMax, limitMin, setMin;
			if (m_bal == null)
			{
				lblDiameter.Text = "選択されていません";
				return;
			}
			switch (m_bal.BalloonShape.CornerDiameterStyle)
			{
				case KnTViewLib.TivBalShapeCorDiaStyle.tivBalShapeCorDiaStylePercent:
					delta = 10;
					limitMax = 100;
					limitMin = 10;
					break;
				case KnTViewLib.TivBalShapeCorDiaStyle.tivBalShapeCorDiaStyleContiner:
					delta = 100;
					limitMax = 1000;
					limitMin = 100;
					break;
				// Any other style gives a step and limits of 0, so a positive diameter is set to
				// 0.
				default:
					delta = 0;
					limitMax = 0;
					limitMin = 0;
					break;
			}
			setMin = m_bal.BalloonShape.CornerDiameter + delta;
			if (setMin > limitMax)
			{
				setMin = limitMin;
			}
			// Convert.ToInt16 rounds the float to the nearest whole number, ties to even, before
			// it is stored.
			m_bal.BalloonShape.CornerDiameter = Convert.ToInt16(setMin);
			lblDiameter.Text = m_bal.BalloonShape.CornerDiameter.ToString();
		}

		/// <summary>
		/// Toggles between the two diameter styles without rescaling the diameter. For example, a
		/// value of 500 under Container followed by a switch to Percent becomes 510 on the next
		/// cmdDiameter click, which is over 100 and so wraps to 10.
		/// </summary>
		private void cmdDiameterStyle_Click(System.Object sender, System.EventArgs e)
		{
			if (m_bal == null)
			{
				lblDiameterStyle.Text = "選択されていません";
				return;
			}
			switch (m_bal.BalloonShape.CornerDiameterStyle)
			{
				case KnTViewLib.TivBalShapeCorDiaStyle.tivBalShapeCorDiaStylePercent:
					m_bal.BalloonShape.CornerDiameterStyle = KnTViewLib.TivBalShapeCorDiaStyle.tivBalShapeCorDiaStyleContiner;
					break;
				case KnTViewLib.TivBalShapeCorDiaStyle.tivBalShapeCorDiaStyleContiner:
					m_bal.BalloonShape.CornerDiameterStyle = KnTViewLib.TivBalShapeCorDiaStyle.tivBalShapeCorDiaStylePercent;
					break;
			}
			lblDiameterStyle.Text = GetCornerDiameterStyleName(m_bal.BalloonShape.CornerDiameterStyle);
		}

		/// <summary>
		/// Cycles the connection shape Line → Null → Beak → Line and shows the new name.
		/// </summary>
		private void cmdConnection_Click(System.Object sender, System.EventArgs e)
		{
			if (m_bal == null)
			{
				lblConnection.Text = "選択されていません";
				return;
			}
			switch (m_bal.BalloonShape.ConnectionShape)
			{
				case KnTViewLib.TivBalShapeConShape.tivBalShapeConShapeLine:
					m_bal.BalloonShape.ConnectionShape = KnTViewLib.TivBalShapeConShape.tivBalShapeConShapeNull;
					break;
				case KnTViewLib.TivBalShapeConShape.tivBalShapeConShapeNull:
					m_bal.BalloonShape.ConnectionShape = KnTViewLib.TivBalShapeConShape.tivBalShapeConShapeBeak;
					break;
				case KnTViewLib.TivBalShapeConShape.tivBalShapeConShapeBeak:
					m_bal.BalloonShape.ConnectionShape = KnTViewLib.TivBalShapeConShape.tivBalShapeConShapeLine;
					break;
			}
			lblConnection.Text = GetConnectionName(m_bal.BalloonShape.ConnectionShape);
		}

		/// <summary>
		/// The null check is made here because cmdSize_Click reads m_bal without checking it.
		/// </summary>
		private void _cmdSize_0_Click(System.Object sender, System.EventArgs e)
		{
			if (m_bal == null)
			{
				_lblSize_0.Text = "選択されていません";
				return;
			}
			cmdSize_Click(0);
		}

		private void _cmdSize_1_Click(System.Object sender, System.EventArgs e)
		{
			if (m_bal == null)
			{
				_lblSize_1.Text = "選択されていません";
				return;
			}
			cmdSize_Click(1);
		}

		/// <summary>
		/// Toggles between the Char and Container size styles. The label is written only inside the
		/// two cases, so an unlisted style leaves both the value and the label unchanged.
		/// </summary>
		private void cmdSizeStyle_Click(System.Object sender, System.EventArgs e)
		{
			if (m_bal == null)
			{
				lblSizeStyle.Text = "選択されていません";
				return;
			}
			switch (m_bal.BalloonShape.SizeStyle)
			{
				case KnTViewLib.TivBalShapeSizeStyle.tivBalShapeSizeStyleChar:
					m_bal.BalloonShape.SizeStyle = KnTViewLib.TivBalShapeSizeStyle.tivBalShapeSizeStyleContiner;
					lblSizeStyle.Text = "tivBalShapeSizeStyleContiner";
					break;
				case KnTViewLib.TivBalShapeSizeStyle.tivBalShapeSizeStyleContiner:
					m_bal.BalloonShape.SizeStyle = KnTViewLib.TivBalShapeSizeStyle.tivBalShapeSizeStyleChar;
					lblSizeStyle.Text = GetSizeStyleName(m_bal.BalloonShape.SizeStyle);
					break;
			}
		}

		/// <summary>
		/// Works like cmdDiameter_Click, but keyed on BeakBaseStyle. Percent steps by 10 and wraps
		/// above 100 to 10; Container steps by 100 and wraps above 1000 to 100; any other style
		/// sets a positive width to 0.
		/// </summary>
		private void cmdBeakBase_Click(System.Object sender, System.EventArgs e)
		{
			float delta, limitMax, limitMin, setMin;
			if (m_bal == null)
			{
				lblBeakBase.Text = "選択されていません";
				return;
			}
			switch (m_bal.BalloonShape.BeakBaseStyle)
			{
				case KnTViewLib.TivBalShapeBeakBaseStyle.tivBalShapeBeakBaseStylePercent:
					delta = 10;
					limitMax = 100;
					limitMin = 10;
					break;
				case KnTViewLib.TivBalShapeBeakBaseStyle.tivBalShapeBeakBaseStyleContiner:
					delta = 100;
					limitMax = 1000;
					limitMin = 100;
					break;
				default:
					delta = 0;
					limitMax = 0;
					limitMin = 0;
					break;
			}
			setMin = m_bal.BalloonShape.BeakBase + delta;
			if (setMin > limitMax)
			{
				setMin = limitMin;
			}
			m_bal.BalloonShape.BeakBase = Convert.ToInt16(setMin);
			lblBeakBase.Text = m_bal.BalloonShape.BeakBase.ToString();
		}

		/// <summary>
		/// Toggles BeakBaseStyle between Percent and Container; the beak width keeps its value.
		/// </summary>
		private void cmdBeakBaseStyle_Click(System.Object sender, System.EventArgs e)
		{
			if (m_bal == null)
			{
				lblBeakBaseStyle.Text = "選択されていません";
				return;
			}
			switch (m_bal.BalloonShape.BeakBaseStyle)
			{
				case KnTViewLib.TivBalShapeBeakBaseStyle.tivBalShapeBeakBaseStylePercent:
					m_bal.BalloonShape.BeakBaseStyle = KnTViewLib.TivBalShapeBeakBaseStyle.tivBalShapeBeakBaseStyleContiner;
					break;
				case KnTViewLib.TivBalShapeBeakBaseStyle.tivBalShapeBeakBaseStyleContiner:
					m_bal.BalloonShape.BeakBaseStyle = KnTViewLib.TivBalShapeBeakBaseStyle.tivBalShapeBeakBaseStylePercent;
					break;
			}
			lblBeakBaseStyle.Text = GetBeakBaseStyleName(m_bal.BalloonShape.BeakBaseStyle);
		}

		private void cmdFill_Click(System.Object sender, System.EventArgs e)
		{
			if (m_bal == null)
			{
				lblFill.Text = "選択されていません";
				return;
			}
			// GetNextFillPattern also writes the new pattern's name into lblFill, so this handler
			// only stores the result.
			m_bal.BalloonShape.Fill.Pattern = GetNextFillPattern(m_bal.BalloonShape.Fill.Pattern, lblFill);
		}

		private void _cmdFillColor_0_Click(System.Object sender, System.EventArgs e)
		{
			if (m_bal == null)
			{
				_lblFillColor_0.Text = "選択されていません";
				return;
			}
			// The balloon holds colors as uint and the color list holds them as int, hence the
			// casts in both directions.
			m_bal.BalloonShape.Fill.ForeColor = (uint) GetNextColor((int) m_bal.BalloonShape.Fill.ForeColor, _lblFillColor_0);
		}

		private void _cmdFillColor_1_Click(System.Object sender, System.EventArgs e)
		{
			if (m_bal == null)
			{
				_lblFillColor_1.Text = "選択されていません";
				return;
			}
			m_bal.BalloonShape.Fill.BackColor = (uint) GetNextColor((int) m_bal.BalloonShape.Fill.BackColor, _lblFillColor_1);
		}

		private void cmdLine_Click(System.Object sender, System.EventArgs e)
		{
			if (m_bal == null)
			{
				lblLine.Text = "選択されていません";
				return;
			}
			m_bal.BalloonShape.Line.Style = GetNextLineStyle(m_bal.BalloonShape.Line.Style, lblLine);
		}

		/// <summary>
		/// While a balloon is selected its line shows the red highlight, so the first click steps
		/// from red to the entry after it, the second entry of the list.
		/// </summary>
		private void cmdLineColor_Click(System.Object sender, System.EventArgs e)
		{
			if (m_bal == null)
			{
				lblLineColor.Text = "選択されていません";
				return;
			}
			m_bal.BalloonShape.Line.Color = (uint) GetNextColor((int) m_bal.BalloonShape.Line.Color, lblLineColor);
			// The new color also becomes the one to restore when the balloon is deselected;
			// without this, SelectBalloon would restore the color from before the selection.
			m_PrevBalloonLineColor = (int) m_bal.BalloonShape.Line.Color;
		}

		private void cmdCaptionColor_Click(System.Object sender, System.EventArgs e)
		{
			if (m_bal == null)
			{
				lblCaptionColor.Text = "選択されていません";
				return;
			}
			// The next caption color and its name come from the same list the fill and line colors
			// use.
			m_bal.Caption.Color = (uint) GetNextColor((int) m_bal.Caption.Color, lblCaptionColor);
		}

		/// <summary>
		/// Cycles the horizontal alignment Center → Left → Right → Center.
		/// </summary>
		private void cmdCaptionHorAlign_Click(System.Object sender, System.EventArgs e)
		{
			if (m_bal == null)
			{
				lblCaptionHorAlign.Text = "選択されていません";
				return;
			}
			switch (m_bal.Caption.HorAlign)
			{
				case KnTViewLib.TivTextHorAlign.tivTextHorAlignCenter:
					m_bal.Caption.HorAlign = KnTViewLib.TivTextHorAlign.tivTextHorAlignLeft;
					break;
				case KnTViewLib.TivTextHorAlign.tivTextHorAlignLeft:
					m_bal.Caption.HorAlign = KnTViewLib.TivTextHorAlign.tivTextHorAlignRight;
					break;
				case KnTViewLib.TivTextHorAlign.tivTextHorAlignRight:
					m_bal.Caption.HorAlign = KnTViewLib.TivTextHorAlign.tivTextHorAlignCenter;
					break;
			}
			lblCaptionHorAlign.Text = GetCaptionHorAlignName(m_bal.Caption.HorAlign);
		}

		/// <summary>
		/// Cycles the vertical alignment Center → Top → Bottom → Center.
		/// </summary>
		private void cmdCaptionVerAlign_Click(System.Object sender, System.EventArgs e)
		{
			if (m_bal == null)
			{
				lblCaptionVerAlign.Text = "選択されていません";
				return;
			}
			switch (m_bal.Caption.VerAlign)
			{
				case KnTViewLib.TivTextVerAlign.tivTextVerAlignCenter:
					m_bal.Caption.VerAlign = KnTViewLib.TivTextVerAlign.tivTextVerAlignTop;
					break;
				case KnTViewLib.TivTextVerAlign.tivTextVerAlignTop:
					m_bal.Caption.VerAlign = KnTViewLib.TivTextVerAlign.tivTextVerAlignBottom;
					break;
				case KnTViewLib.TivTextVerAlign.tivTextVerAlignBottom:
					m_bal.Caption.VerAlign = KnTViewLib.TivTextVerAlign.tivTextVerAlignCenter;
					break;
			}
			lblCaptionVerAlign.Text = GetCaptionVerAlignName(m_bal.Caption.VerAlign);
		}

		private void _cmdCaptionMargin_0_Click(System.Object sender, System.EventArgs e)
		{
			if (m_bal == null)
			{
				_lblCaptionMargin_0.Text = "選択されていません";
				return;
			}
			// cmdCaptionMargin_Click relies on the null check above.
			cmdCaptionMargin_Click(0);
		}

		private void _cmdCaptionMargin_1_Click(System.Object sender, System.EventArgs e)
		{
			if (m_bal == null)
			{
				_lblCaptionMargin_1.Text = "選択されていません";
				return;
			}
			cmdCaptionMargin_Click(1);
		}

		private void _cmdCaptionMargin_2_Click(System.Object sender, System.EventArgs e)
		{
			if (m_bal == null)
			{
				_lblCaptionMargin_2.Text = "選択されていません";
				return;
			}
			cmdCaptionMargin_Click(2);
		}

		private void _cmdCaptionMargin_3_Click(System.Object sender, System.EventArgs e)
		{
			if (m_bal == null)
			{
				_lblCaptionMargin_3.Text = "選択されていません";
				return;
			}
			cmdCaptionMargin_Click(3);
		}

		/// <summary>
		/// Raises the connection hit-test width by 100 and wraps above 500 to 45. From 45 it goes
		/// 145, 245, 345, 445, and then 545 becomes 45.
		/// </summary>
		private void cmdHitTestWidth_Click(System.Object sender, System.EventArgs e)
		{
			float setMax;
			if (m_bal == null)
			{
				lblHitTestWidth.Text = "選択されていません";
				return;
			}
			setMax = m_bal.BalloonShape.ConnectionHitTestWidth + 100;
			if (setMax > 500)
			{
				setMax = 45;
			}
			m_bal.BalloonShape.ConnectionHitTestWidth = setMax;
			lblHitTestWidth.Text = setMax.ToString();
		}

		/// <summary>
		/// Sets HitTestTarget on every balloon of every piece in every row, walking the 1-based
		/// collections. chkHitTestTarget keeps its state until the next SelectBalloon.
		/// </summary>
		private void cmdHitTestTargetAll_Click(System.Object sender, System.EventArgs e)
		{
			int k, l, m;
			for (l = 1; l <= KnTView1.Items.Count; l++)
			{
				for (m = 1; m <= ((KnTViewLib.Item) KnTView1.Items.Item(l)).Pieces.Count; m++)
				{
					for (k = 1; k <= ((KnTViewLib.Piece) ((KnTViewLib.Item) KnTView1.Items.Item(l)).Pieces.Item(m)).Balloons.Count; k++)
					{
						((KnTViewLib.Balloon) ((KnTViewLib.Piece) ((KnTViewLib.Item) KnTView1.Items.Item(l)).Pieces.Item(m)).Balloons.Item(k)).HitTestTarget = true;
					}
				}
			}
		}

		/// <summary>
		/// Toggles the position style between FromPiece and FromItem; any other style is kept.
		/// </summary>
		private void cmdPosStyle_Click(System.Object sender, System.EventArgs e)
		{
			if (m_bal == null)
			{
				lblPosStyle.Text = "選択されていません";
				return;
			}
			switch (m_bal.PosStyle)
			{
				case KnTViewLib.TivBalloonPosStyle.tivBalloonPosStyleFromPiece:
					m_bal.PosStyle = KnTViewLib.TivBalloonPosStyle.tivBalloonPosStyleFromItem;
					break;
				case KnTViewLib.TivBalloonPosStyle.tivBalloonPosStyleFromItem:
					m_bal.PosStyle = KnTViewLib.TivBalloonPosStyle.tivBalloonPosStyleFromPiece;
					break;
			}
			lblPosStyle.Text = GetPosStyleName(m_bal.PosStyle);
		}

		/// <summary>
		/// Steps X by 14 and wraps above 140 to -238. Starting from -238, 27 steps reach exactly
		/// 140, and the next step wraps.
		/// </summary>
		private void _cmdPosRelPoint_0_Click(System.Object sender, System.EventArgs e)
		{
			float setX;
			if (m_bal == null)
			{
				_lblPosRelPoint_0.Text = "選択されていません";
				return;
			}
			setX = m_bal.PosRelPoint.X + 14;
			if (setX > 140)
			{
				setX = -238;
			}
			m_bal.PosRelPoint.X = setX;
			_lblPosRelPoint_0.Text = setX.ToString();
		}

		/// <summary>
		/// Steps Y by 14 and wraps above 140 to -112. Starting from -112, 18 steps reach exactly
		/// 140.
		/// </summary>
		private void _cmdPosRelPoint_1_Click(System.Object sender, System.EventArgs e)
		{
			float setY;
			if (m_bal == null)
			{
				_lblPosRelPoint_1.Text = "選択されていません";
				return;
			}
			setY = m_bal.PosRelPoint.Y + 14;
			if (setY > 140)
			{
				setY = -112;
			}
			m_bal.PosRelPoint.Y = setY;
			_lblPosRelPoint_1.Text = setY.ToString();
		}

		/// <summary>
		/// Moves the position base time one hour forward; once it would be later than one day after
		/// now, it restarts at the current time.
		/// </summary>
		private void cmdPosBaseTime_Click(System.Object sender, System.EventArgs e)
		{
			System.DateTime curDate;
			System.DateTime setDate;
			double setTime;
			if (m_bal == null)
			{
				lblPosBaseTime.Text = "選択されていません";
				return;
			}
			setDate = Convert.ToDateTime(m_bal.PosBaseTime);
			setDate = setDate.AddHours(1);
			// The time is carried as an OLE Automation date, a day count held in a double.
			setTime = Convert.ToDouble(setDate.ToOADate());
			curDate = System.DateTime.FromOADate(setTime);
			// The limit is the current time plus one OA-date day.
			if (curDate > System.DateTime.FromOADate(System.DateTime.Now.ToOADate() + 1))
			{
				setTime = Convert.ToDouble(System.DateTime.Now.ToOADate());
			}
			m_bal.PosBaseTime = System.DateTime.FromOADate(setTime);
			lblPosBaseTime.Text = m_bal.PosBaseTime.ToString();
		}

		/// <summary>
		/// Steps X by 25 through 0, 25, 50, 75, 100 and back to 0, the same 0 to 100 scale
		/// SetBalloonPlace uses for anchor points.
		/// </summary>
		private void _cmdAnchorPoint_0_Click(System.Object sender, System.EventArgs e)
		{
			float setX;
			if (m_bal == null)
			{
				_lblAnchorPoint_0.Text = "選択されていません";
				return;
			}
			setX = m_bal.AnchorPoint.X + 25;
			if (setX > 100)
			{
				setX = 0;
			}
			m_bal.AnchorPoint.X = setX;
			_lblAnchorPoint_0.Text = setX.ToString();
		}

		/// <summary>
		/// Steps the anchor Y the same way as X: 0, 25, 50, 75, 100, then back to 0.
		/// </summary>
		private void _cmdAnchorPoint_1_Click(System.Object sender, System.EventArgs e)
		{
			float setY;
			if (m_bal == null)
			{
				_lblAnchorPoint_1.Text = "選択されていません";
				return;
			}
			setY = m_bal.AnchorPoint.Y + 25;
			if (setY > 100)
			{
				setY = 0;
			}
			m_bal.AnchorPoint.Y = setY;
			_lblAnchorPoint_1.Text = setY.ToString();
		}

		/// <summary>
		/// Steps by 70 and wraps above 560 to -560; from -560, 16 steps reach exactly 560.
		/// </summary>
		private void _cmdAnchorRelPoint_0_Click(System.Object sender, System.EventArgs e)
		{
			float setX;
			if (m_bal == null)
			{
				_lblAnchorRelPoint_0.Text = "選択されていません";
				return;
			}
			setX = m_bal.AnchorRelPoint.X + 70;
			if (setX > 560)
			{
				setX = -560;
			}
			m_bal.AnchorRelPoint.X = setX;
			_lblAnchorRelPoint_0.Text = setX.ToString();
		}

		private void _cmdAnchorRelPoint_1_Click(System.Object sender, System.EventArgs e)
		{
			float setY;
			if (m_bal == null)
			{
				_lblAnchorRelPoint_1.Text = "選択されていません";
				return;
			}
			setY = m_bal.AnchorRelPoint.Y + 70;
			if (setY > 560)
			{
				setY = -560;
			}
			m_bal.AnchorRelPoint.Y = setY;
			_lblAnchorRelPoint_1.Text = setY.ToString();
		}

		/// <summary>
		/// Moves the caption font size to the next preset by range: below 12 → 12, from 12 up to 14
		/// → 14, from 14 up to 20 → 20, from 20 up to 24 → 24, and 24 or more → 10. From 10 the
		/// cycle runs 12, 14, 20, 24, 10.
		/// </summary>
		private void cmdFontSize_Click(System.Object sender, System.EventArgs e)
		{
			const int FSIZE0 = 12;
			const int FSIZE1 = 14;
			const int FSIZE2 = 20;
			const int FSIZE3 = 24;
			const int FSIZE9 = 10;
			if (m_bal == null)
			{
				lblFontSize.Text = "選択されていません";
				return;
			}
			if (m_bal.Caption.Font.Size < FSIZE0)
			{
				m_bal.Caption.Font.Size = FSIZE0;
			}
			else if ((m_bal.Caption.Font.Size >= FSIZE0) && (m_bal.Caption.Font.Size < FSIZE1))
			{
				m_bal.Caption.Font.Size = FSIZE1;
			}
			else if ((m_bal.Caption.Font.Size >= FSIZE1) && (m_bal.Caption.Font.Size < FSIZE2))
			{
				m_bal.Caption.Font.Size = FSIZE2;
			}
			else if ((m_bal.Caption.Font.Size >= FSIZE2) && (m_bal.Caption.Font.Size < FSIZE3))
			{
				m_bal.Caption.Font.Size = FSIZE3;
			}
			else
			{
				m_bal.Caption.Font.Size = FSIZE9;
			}
			lblFontSize.Text = m_bal.Caption.Font.Size.ToString();
		}

		/// <summary>
		/// Five font names form a ring compared ordinally, so they must match code unit for code
		/// unit. Any other name, even one that differs only in case or spacing, restarts at the
		/// first name of the ring.
		/// </summary>
		private void cmdFontName_Click(System.Object sender, System.EventArgs e)
		{
			if (m_bal == null)
			{
				lblFontName.Text = "選択されていません";
				return;
			}
			if (String.CompareOrdinal(m_bal.Caption.Font.Name, "ＭＳ Ｐゴシック") == 0)
			{
				m_bal.Caption.Font.Name = "ＭＳ Ｐ明朝";
			}
			else
			{
				if (String.CompareOrdinal(m_bal.Caption.Font.Name, "ＭＳ Ｐ明朝") == 0)
				{
					m_bal.Caption.Font.Name = "MS UI Gothic";
				}
				else
				{
					if (String.CompareOrdinal(m_bal.Caption.Font.Name, "MS UI Gothic") == 0)
					{
						m_bal.Caption.Font.Name = "ＭＳ ゴシック";
					}
					else
					{
						if (String.CompareOrdinal(m_bal.Caption.Font.Name, "ＭＳ ゴシック") == 0)
						{
							m_bal.Caption.Font.Name = "ＭＳ 明朝";
						}
						else
						{
							m_bal.Caption.Font.Name = "ＭＳ Ｐゴシック";
						}
					}
				}
			}
			lblFontName.Text = m_bal.Caption.Font.Name;
		}

		/// <summary>
		/// Clears Hidden on every balloon of every piece in every row, so all balloons are shown;
		/// chkHidden is not changed.
		/// </summary>
		private void cmdHiddenAll_Click(System.Object sender, System.EventArgs e)
		{
			int k, l, m;
			for (l = 1; l <= KnTView1.Items.Count; l++)
			{
				for (m = 1; m <= ((KnTViewLib.Item) KnTView1.Items.Item(l)).Pieces.Count; m++)
				{
					for (k = 1; k <= ((KnTViewLib.Piece) ((KnTViewLib.Item) KnTView1.Items.Item(l)).Pieces.Item(m)).Balloons.Count; k++)
					{
						((KnTViewLib.Balloon) ((KnTViewLib.Piece) ((KnTViewLib.Item) KnTView1.Items.Item(l)).Pieces.Item(m)).Balloons.Item(k)).Hidden = false;
					}
				}
			}
		}

		private void cmdIsVisible_Click(System.Object sender, System.EventArgs e)
		{
			if (m_bal == null)
			{
				lblIsVisible.Text = "選択されていません";
				return;
			}
			// Convert.ToString of the bool gives "True" or "False".
			lblIsVisible.Text = Convert.ToString(m_bal.IsVisible());
		}

		/// <summary>
		/// Clears Hidden on every piece in every row.
		/// </summary>
		private void cmdShowAllPiece_Click(System.Object sender, System.EventArgs e)
		{
			int i, j;
			for (i = 1; i <= KnTView1.Items.Count; i++)
			{
				for (j = 1; j <= ((KnTViewLib.Item) KnTView1.Items.Item(i)).Pieces.Count; j++)
				{
					((KnTViewLib.Piece) ((KnTViewLib.Item) KnTView1.Items.Item(i)).Pieces.Item(j)).Hidden = false;
				}
			}
			// Unchecking raises chkPieceHidden_CheckStateChanged, which writes false to m_piece
			// again, or sets the box back to Indeterminate when no piece is selected.
			chkPieceHidden.CheckState = CheckState.Unchecked;
		}

		/// <summary>
		/// Opens a print preview of the view for the time range from now to CALCULATETIME days
		/// later.
		/// </summary>
		private void cmdPrint_Click(System.Object sender, System.EventArgs e)
		{
			// The length of the printed range, in days.
			const int CALCULATETIME = 1;
			KnTViewLib.PrintInfo pt;
			pt = new KnTViewLib.PrintInfoClass();
			pt.StartTime = System.DateTime.Now;
			pt.FinishTime = System.DateTime.Now.AddDays(CALCULATETIME);
			pt.StartIndex = (byte) 0;
			pt.FinishIndex = (byte) 0;
			pt.StartColumn = (sbyte) -1;
			pt.FinishColumn = (sbyte) -1;
			this.KnTView1.PrintPreview(pt);
		}

		private void cmdSaveFile_Click(System.Object sender, System.EventArgs e)
		{
			BalloonSave.TBalloonSave frmSave;
			frmSave = new BalloonSave.TBalloonSave();
			// The dialog is filled in beforehand with the application's startup folder plus a
			// fixed file name.
			frmSave.txtSaveFile.Text = System.Windows.Forms.Application.StartupPath + "\\" + "吹き出しイメージ保存";
			frmSave.ShowDialog(this);
			// The dialog ends on OK with Hide(), after which Mono leaves this form disabled.
			this.Enabled = true;
			// The view saves only when the dialog returns OK. The file name, format and info are
			// read from the dialog's fields before it is disposed.
			if (frmSave.m_bOK)
			{
				KnTView1.SaveFile(frmSave.txtSaveFile.Text, frmSave.m_fmtType, frmSave.m_info);
			}
			frmSave.Dispose();
		}

		/// <summary>
		/// Edits the caption and placement of m_bal. The balloon menu only appears after
		/// SelectBalloon has set m_bal, so no null check is made here.
		/// </summary>
		private void menuBalEdit_Click(System.Object sender, System.EventArgs e)
		{
			BalloonEdit.TBalloonEdit frmEdit;
			int index0, index1, place, connection;
			string stmp;
			frmEdit = new BalloonEdit.TBalloonEdit();
			frmEdit.txtCaption.Text = m_bal.Caption.Text;
			stmp = "begin";
			// The Tag is read back in the form SetBalloonPlace writes. For
			// "begin3end;,begin5end;", "begin" is found at 0 and 0 + 5 = 5 points at '3';
			// "end;,begin" is found at 6 and 6 + 10 = 16 points at '5'.
			index0 = m_bal.Tag.IndexOf(stmp) + stmp.Length;
			stmp = "end;,begin";
			index1 = m_bal.Tag.IndexOf(stmp) + stmp.Length;
			// Substring reads one character, so only single-digit codes survive the round trip;
			// the codes 0 to 7 of SetBalloonPlace fit.
			place = Convert.ToInt16(m_bal.Tag.Substring(index0, 1));
			connection = Convert.ToInt16(m_bal.Tag.Substring(index1, 1));
			frmEdit.SetPlace(place, connection);
			frmEdit.ShowDialog();
			// The dialog ends on OK with Hide(), after which Mono leaves this form disabled.
			this.Enabled = true;
			if (frmEdit.m_bOK)
			{
				m_bal.Caption.Text = frmEdit.txtCaption.Text;
				// SetBalloonPlace rewrites both points and the Tag, so the next edit reads the new
				// codes.
				SetBalloonPlace(m_bal, frmEdit.m_nPlace, frmEdit.m_nConnection);
			}
			frmEdit.Dispose();
		}

		/// <summary>
		/// Removes m_bal from its parent piece by its index and clears the selection so that later
		/// clicks report no balloon. The saved line color is not applied, because SelectBalloon
		/// restores it only while m_bal is set.
		/// </summary>
		private void menuBalRemove_Click(System.Object sender, System.EventArgs e)
		{
			((KnTViewLib.Piece) m_bal.Parent).Balloons.Remove(m_bal.Index);
			m_bal = null;
		}

		private void menuPieceAddBalloon_Click(System.Object sender, System.EventArgs e)
		{
			BalloonEdit.TBalloonEdit frmEdit;
			frmEdit = new BalloonEdit.TBalloonEdit();
			frmEdit.txtCaption.Text = "";
			// The dialog opens with place code 5 and connection code 6 already chosen.
			frmEdit.SetPlace(5, 6);
			frmEdit.ShowDialog();
			// The dialog ends on OK with Hide(), after which Mono leaves this form disabled.
			this.Enabled = true;
			if (frmEdit.m_bOK)
			{
				// The balloon is added to m_piece, the piece right-clicked just before, and then
				// selected. The caption is set afterwards so that it replaces the sample text
				// AddBalloon wrote.
				SelectBalloon(AddBalloon(m_piece, frmEdit.m_nPlace, frmEdit.m_nConnection));
				m_bal.Caption.Text = frmEdit.txtCaption.Text;
			}
			frmEdit.Dispose();
		}

		private void menuPieceRemove_Click(System.Object sender, System.EventArgs e)
		{
			// Deletes every selected piece; the right-click that opened this menu left only
			// m_piece selected.
			DeleteSelectedPieces(KnTView1);
		}

		/// <summary>
		/// With no balloon selected the box is forced back to Indeterminate; that raises this event
		/// again, which finds the same state and stops. Otherwise Checked writes true and any other
		/// state writes false. The other check-box handlers below follow the same pattern.
		/// </summary>
		private void chkHitTestTarget_CheckStateChanged(System.Object sender, System.EventArgs e)
		{
			if (m_bal == null)
			{
				chkHitTestTarget.CheckState = CheckState.Indeterminate;
			}
			else if (chkHitTestTarget.CheckState == CheckState.Checked)
			{
				m_bal.HitTestTarget = true;
			}
			else
			{
				m_bal.HitTestTarget = false;
			}
		}

		/// <summary>
		/// Mirrors the box into the caption's WordWrap.
		/// </summary>
		private void chkCaptionWordwrap_CheckStateChanged(System.Object sender, System.EventArgs e)
		{
			if (m_bal == null)
			{
				chkCaptionWordwrap.CheckState = CheckState.Indeterminate;
			}
			else if (chkCaptionWordwrap.CheckState == CheckState.Checked)
			{
				m_bal.Caption.WordWrap = true;
			}
			else
			{
				m_bal.Caption.WordWrap = false;
			}
		}

		/// <summary>
		/// Mirrors the box into the caption font's Bold.
		/// </summary>
		private void chkFontBold_CheckStateChanged(System.Object sender, System.EventArgs e)
		{
			if (m_bal == null)
			{
				chkFontBold.CheckState = CheckState.Indeterminate;
			}
			else if (chkFontBold.CheckState == CheckState.Checked)
			{
				m_bal.Caption.Font.Bold = true;
			}
			else
			{
				m_bal.Caption.Font.Bold = false;
			}
		}

		/// <summary>
		/// Mirrors the box into the caption font's Italic.
		/// </summary>
		private void chkFontItalic_CheckStateChanged(System.Object sender, System.EventArgs e)
		{
			if (m_bal == null)
			{
				chkFontItalic.CheckState = CheckState.Indeterminate;
			}
			else if (chkFontItalic.CheckState == CheckState.Checked)
			{
				m_bal.Caption.Font.Italic = true;
			}
			else
			{
				m_bal.Caption.Font.Italic = false;
			}
		}

			/// <summary>
			/// Mirrors the box into the caption font's Strikethrough.
			/// </summary>
			private void chkFontStrikethrough_CheckStateChanged(System.Object sender, System.EventArgs e)
		{
			if (m_bal == null)
			{
				this.chkFontStrikethrough.CheckState = CheckState.Indeterminate;
			}
			else if (chkFontStrikethrough.CheckState == CheckState.Checked)
			{
				m_bal.Caption.Font.Strikethrough = true;
			}
			else
			{
				m_bal.Caption.Font.Strikethrough = false;
			}
		}

		/// <summary>
		/// Mirrors the box into the caption font's Underline.
		/// </summary>
		private void chkFontUnderline_CheckStateChanged(System.Object sender, System.EventArgs e)
		{
			if (m_bal == null)
			{
				chkFontUnderline.CheckState = CheckState.Indeterminate;
			}
			else if (chkFontUnderline.CheckState == CheckState.Checked)
			{
				m_bal.Caption.Font.Underline = true;
			}
			else
			{
				m_bal.Caption.Font.Underline = false;
			}
		}

		/// <summary>
		/// Mirrors the box into the current balloon's Hidden.
		/// </summary>
		private void chkHidden_CheckStateChanged(System.Object sender, System.EventArgs e)
		{
			if (m_bal == null)
			{
				chkHidden.CheckState = CheckState.Indeterminate;
			}
			else if (chkHidden.CheckState == CheckState.Checked)
			{
				m_bal.Hidden = true;
			}
			else
			{
				m_bal.Hidden = false;
			}
		}

		/// <summary>
		/// Mirrors the box into Hidden of the current piece rather than the balloon.
		/// </summary>
		private void chkPieceHidden_CheckStateChanged(System.Object sender, System.EventArgs e)
		{
			if (m_piece == null)
			{
				chkPieceHidden.CheckState = CheckState.Indeterminate;
			}
			else if (chkPieceHidden.CheckState == CheckState.Checked)
			{
				m_piece.Hidden = true;
			}
			else
			{
				m_piece.Hidden = false;
			}
		}

		private void cmdOperation_Click(System.Object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// When disposing explicitly, disposes the designer container if it was created, then lets
		/// the base form release the rest.
		/// </summary>
		protected override void Dispose(System.Boolean Disposing)
		{
			if (Disposing)
			{
				if (!(Components==null))
				{
					Components.Dispose();
				}
			}
			base.Dispose(Disposing);
		}

			/// <summary>
			/// Ordered entries of TColorProp. Their order is the cycle GetNextColor follows, and
			/// lookups use the first matching entry.
			/// </summary>
			internal ArrayList m_colorList;
			/// <summary>
			/// The piece under the last piece or balloon click; the piece menu and chkPieceHidden
			/// act on it.
			/// </summary>
			internal KnTViewLib.Piece m_piece;
			/// <summary>
			/// The current balloon, or null after a removal or when its piece is deleted.
			/// </summary>
			internal KnTViewLib.Balloon m_bal;
			/// <summary>
			/// The line color m_bal had before it was painted red; it is put back when another
			/// balloon is selected.
			/// </summary>
			internal int m_PrevBalloonLineColor;
			/// <summary>
			/// Builds the list in three runs: named colors converted with ColorTranslator.ToOle,
			/// then fixed numeric values, then system colors.
			/// </summary>
			internal void InitColorList()
			{
				TColorProp prop;
				m_colorList = new ArrayList();

				prop = new TColorProp();
				prop.Name = "赤";
				prop.Value = ColorTranslator.ToOle(Color.Red);
				m_colorList.Add(prop);
				prop = new TColorProp();
				prop.Name = "緑";
				prop.Value = ColorTranslator.ToOle(Color.Lime);
				m_colorList.Add(prop);
				prop = new TColorProp();
				prop.Name = "青";
				prop.Value = ColorTranslator.ToOle(Color.Blue);
				m_colorList.Add(prop);
				prop = new TColorProp();
				prop.Name = "黄色";
				prop.Value = ColorTranslator.ToOle(Color.Yellow);
				m_colorList.Add(prop);
				prop = new TColorProp();
				prop.Name = "白";
				prop.Value = ColorTranslator.ToOle(Color.White);
				m_colorList.Add(prop);
				prop = new TColorProp();
				prop.Name = "黒";
				prop.Value = ColorTranslator.ToOle(Color.Black);
				m_colorList.Add(prop);
				prop = new TColorProp();
				prop.Name = "水色";
				prop.Value = ColorTranslator.ToOle(Color.Cyan);
				m_colorList.Add(prop);
				prop = new TColorProp();
				prop.Name = "マゼンタ";
				prop.Value = ColorTranslator.ToOle(Color.Magenta);
				m_colorList.Add(prop);

				prop = new TColorProp();
				prop.Name = "薄赤";
				// From here on the values are given directly as numbers, in the same int form the
				// other entries hold.
				prop.Value = 8421631;
				m_colorList.Add(prop);
				prop = new TColorProp();
				prop.Name = "オレンジ";
				prop.Value = 8438015;
				m_colorList.Add(prop);
				prop = new TColorProp();
				prop.Name = "薄黄色";
				prop.Value = 8454143;
				m_colorList.Add(prop);
				prop = new TColorProp();
				prop.Name = "薄緑";
				prop.Value = 8454016;
				m_colorList.Add(prop);
				prop = new TColorProp();
				prop.Name = "薄水色";
				prop.Value = 16777088;
				m_colorList.Add(prop);
				prop = new TColorProp();
				prop.Name = "薄青";
				prop.Value = 16744576;
				m_colorList.Add(prop);
				prop = new TColorProp();
				prop.Name = "薄マゼンタ";
				prop.Value = 16744703;
				m_colorList.Add(prop);
				prop = new TColorProp();
				prop.Name = "薄灰色";
				prop.Value = 14737632;
				m_colorList.Add(prop);
				prop = new TColorProp();
				prop.Name = "灰色";
				prop.Value = 12632256;
				m_colorList.Add(prop);

				prop = new TColorProp();
				prop.Name = "スクロールバー";
				// System colors follow the current desktop settings, so one may equal an earlier
				// entry; lookups then return the earlier entry.
				prop.Value = ColorTranslator.ToOle(SystemColors.ScrollBar);
				m_colorList.Add(prop);
				prop = new TColorProp();
				prop.Name = "デスクトップ";
				prop.Value = ColorTranslator.ToOle(SystemColors.Desktop);
				m_colorList.Add(prop);
				prop = new TColorProp();
				prop.Name = "ActiveWindowのタイトルバー";
				prop.Value = ColorTranslator.ToOle(SystemColors.ActiveCaption);
				m_colorList.Add(prop);
				prop = new TColorProp();
				prop.Name = "非ActiveWindowのタイトルバー";
				prop.Value = ColorTranslator.ToOle(SystemColors.InactiveCaption);
				m_colorList.Add(prop);
				prop = new TColorProp();
				prop.Name = "メニューの背景色";
				prop.Value = ColorTranslator.ToOle(SystemColors.Menu);
				m_colorList.Add(prop);
				prop = new TColorProp();
				prop.Name = "ウィンドウの背景色";
				prop.Value = ColorTranslator.ToOle(SystemColors.Window);
				m_colorList.Add(prop);
				prop = new TColorProp();
				prop.Name = "ウィンドウのフレーム";
				prop.Value = ColorTranslator.ToOle(SystemColors.WindowFrame);
				m_colorList.Add(prop);
				prop = new TColorProp();
				prop.Name = "メニューの文字";
				prop.Value = ColorTranslator.ToOle(SystemColors.MenuText);
				m_colorList.Add(prop);
				prop = new TColorProp();
				prop.Name = "ウィンドウの文字";
				prop.Value = ColorTranslator.ToOle(SystemColors.WindowText);
				m_colorList.Add(prop);
				prop = new TColorProp();
				prop.Name = "キャプションの文字";
				prop.Value = ColorTranslator.ToOle(SystemColors.ActiveCaptionText);
				m_colorList.Add(prop);
				prop = new TColorProp();
				prop.Name = "ActiveWindowの境界";
				prop.Value = ColorTranslator.ToOle(SystemColors.ActiveBorder);
				m_colorList.Add(prop);
				prop = new TColorProp();
				prop.Name = "非ActiveWindowの境界";
				prop.Value = ColorTranslator.ToOle(SystemColors.InactiveBorder);
				m_colorList.Add(prop);
				prop = new TColorProp();
				prop.Name = "MDIアプリケーションの背景色";
				prop.Value = ColorTranslator.ToOle(SystemColors.AppWorkspace);
				m_colorList.Add(prop);
				prop = new TColorProp();
				prop.Name = "コントロールの背景色";
				prop.Value = ColorTranslator.ToOle(SystemColors.Highlight);
				m_colorList.Add(prop);
				prop = new TColorProp();
				prop.Name = "コントロールの文字";
				prop.Value = ColorTranslator.ToOle(SystemColors.HighlightText);
				m_colorList.Add(prop);
				prop = new TColorProp();
				prop.Name = "ボタンの表面の立体的な表示";
				prop.Value = ColorTranslator.ToOle(SystemColors.Control);
				m_colorList.Add(prop);
				prop = new TColorProp();
				prop.Name = "ボタンの端の立体的な表示";
				prop.Value = ColorTranslator.ToOle(SystemColors.ControlDark);
				m_colorList.Add(prop);
				prop = new TColorProp();
				prop.Name = "淡色表示(無効)の文字";
				prop.Value = ColorTranslator.ToOle(SystemColors.GrayText);
				m_colorList.Add(prop);
				prop = new TColorProp();
				prop.Name = "プッシュボタンの文字";
				prop.Value = ColorTranslator.ToOle(SystemColors.ControlText);
				m_colorList.Add(prop);
				prop = new TColorProp();
				prop.Name = "非アクティブキャプションの文字";
				prop.Value = ColorTranslator.ToOle(SystemColors.InactiveCaptionText);
				m_colorList.Add(prop);
				prop = new TColorProp();
				prop.Name = "3Dで最も明るく表示する要素";
				prop.Value = ColorTranslator.ToOle(SystemColors.ControlLightLight);
				m_colorList.Add(prop);
				prop = new TColorProp();
				prop.Name = "3Dで最も暗く表示する要素";
				prop.Value = ColorTranslator.ToOle(SystemColors.ControlDarkDark);
				m_colorList.Add(prop);
				prop = new TColorProp();
				prop.Name = "3Dで2番目に明るく表示する要素";
				prop.Value = ColorTranslator.ToOle(SystemColors.ControlLight);
				m_colorList.Add(prop);
				prop = new TColorProp();
				prop.Name = "ツールヒントの文字";
				prop.Value = ColorTranslator.ToOle(SystemColors.InfoText);
				m_colorList.Add(prop);
				prop = new TColorProp();
				prop.Name = "ツールヒントの背景色";
				prop.Value = ColorTranslator.ToOle(SystemColors.Info);
				m_colorList.Add(prop);
			}

			/// <summary>
			/// 引数で指定したoleな色の値に対応した色の名前を返す。
			/// </summary>
			internal string GetColorName(int color)
			{
				int i;
				TColorProp prop = null;
				// Searches the list in order. On a match, i is set to Count, so the loop's i++
				// leaves it at Count + 1 and the test below knows a match was found. Without a
				// match, i ends at exactly Count and the first entry's name is returned.
				for (i = 0; i < m_colorList.Count; i++)
				{
					prop = m_colorList[i] as TColorProp;
					if (prop.Value == color)
					{
						i = m_colorList.Count;
					}
				}
				if (i == m_colorList.Count)
				{
					prop = m_colorList[0] as TColorProp;
				}
				return prop.Name;
			}

			/// <summary>
			/// 引数で指定したKnTViewLib.TivLineStyleに対応した文字列を返す。
			/// </summary>
			internal string GetLineStyleName(KnTViewLib.TivLineStyle styleCurrent)
			{
				// A style not listed below gets the same text as tivLineNull.
				string strStyle = "tivLineNull";
				switch (styleCurrent)
				{
					case KnTViewLib.TivLineStyle.tivLineSolid:
						strStyle = "tivLineSolid";
						break;
					case KnTViewLib.TivLineStyle.tivLineDash:
						strStyle = "tivLineDash";
						break;
					case KnTViewLib.TivLineStyle.tivLineDashDot:
						strStyle = "tivLineDashDot";
						break;
					case KnTViewLib.TivLineStyle.tivLineDashDotDot:
						strStyle = "tivLineDashDotDot";
						break;
					case KnTViewLib.TivLineStyle.tivLineDot:
						strStyle = "tivLineDot";
						break;
					case KnTViewLib.TivLineStyle.tivLineNull:
						strStyle = "tivLineNull";
						break;
				}
				return strStyle;
			}

			/// <summary>
			/// 引数で指定したKnTViewLib.TivBalShapeBeakBaseStyleに対応した文字列を返す。
			/// </summary>
			internal string GetBeakBaseStyleName(KnTViewLib.TivBalShapeBeakBaseStyle styleCurrent)
			{
				// Returns an empty string for a style that is not listed; the other name methods
				// below do the same.
				string strStyle = "";
				switch (styleCurrent)
				{
					case KnTViewLib.TivBalShapeBeakBaseStyle.tivBalShapeBeakBaseStylePercent:
						strStyle = "tivBalShapeBeakBaseStylePercent";
						break;
					case KnTViewLib.TivBalShapeBeakBaseStyle.tivBalShapeBeakBaseStyleContiner:
						strStyle = "tivBalShapeBeakBaseStyleContiner";
						break;
				}
				return strStyle;
			}

			/// <summary>
			/// 引数で指定したKnTViewLib.TivBalShapeCorDiaStyleに対応した文字列を返す。
			/// </summary>
			internal string GetCornerDiameterStyleName(KnTViewLib.TivBalShapeCorDiaStyle styleCurrent)
			{
				string strStyle = "";
				switch (styleCurrent)
				{
					case KnTViewLib.TivBalShapeCorDiaStyle.tivBalShapeCorDiaStylePercent:
						strStyle = "tivBalShapeCorDiaStylePercent";
						break;
					case KnTViewLib.TivBalShapeCorDiaStyle.tivBalShapeCorDiaStyleContiner:
						strStyle = "tivBalShapeCorDiaStyleContiner";
						break;
				}
				return strStyle;
			}

			/// <summary>
			/// 引数で指定したKnTViewLib.TivTextHorAlignに対応した文字列を返す。
			/// </summary>
			internal string GetCaptionHorAlignName(KnTViewLib.TivTextHorAlign styleCurrent)
			{
				string strStyle = "";
				switch (styleCurrent)
				{
					case KnTViewLib.TivTextHorAlign.tivTextHorAlignCenter:
						strStyle = "tivTextHorAlignCenter";
						break;
					case KnTViewLib.TivTextHorAlign.tivTextHorAlignLeft:
						strStyle = "tivTextHorAlignLeft";
						break;
					case KnTViewLib.TivTextHorAlign.tivTextHorAlignRight:
						strStyle = "tivTextHorAlignRight";
						break;
				}
				return strStyle;
			}

			/// <summary>
			/// 引数で指定したKnTViewLib.TivBalloonShapeに対応した文字列を返す。
			/// </summary>
			internal string GetShapeName(KnTViewLib.TivBalloonShape styleCurrent)
			{
				string strStyle = "";
				switch (styleCurrent)
				{
					case KnTViewLib.TivBalloonShape.tivBalloonShapeRect:
						strStyle = "tivBalloonShapeRect";
						break;
					case KnTViewLib.TivBalloonShape.tivBalloonShapeRoundRect:
						strStyle = "tivBalloonShapeRoundRect";
						break;
					case KnTViewLib.TivBalloonShape.tivBalloonShapeNull:
						strStyle = "tivBalloonShapeNull";
						break;
				}
				return strStyle;
			}

			/// <summary>
			/// 引数で指定したKnTViewLib.TivBalShapeSizeStyleに対応した文字列を返す。
			/// </summary>
			internal string GetSizeStyleName(KnTViewLib.TivBalShapeSizeStyle styleCurrent)
			{
				string strStyle = "";
				switch (styleCurrent)
				{
					case KnTViewLib.TivBalShapeSizeStyle.tivBalShapeSizeStyleChar:
						strStyle = "tivBalShapeSizeStyleChar";
						break;
					case KnTViewLib.TivBalShapeSizeStyle.tivBalShapeSizeStyleContiner:
						strStyle = "tivBalShapeSizeStyleContiner";
						break;
				}
				return strStyle;
			}

			/// <summary>
			/// 引数で指定したKnTViewLib.TivBalloonPosStyleに対応した文字列を返す。
			/// </summary>
			internal string GetPosStyleName(KnTViewLib.TivBalloonPosStyle styleCurrent)
			{
				string strStyle = "";
				switch (styleCurrent)
				{
					case KnTViewLib.TivBalloonPosStyle.tivBalloonPosStyleFromItem:
						strStyle = "tivBalloonPosStyleFromItem";
						break;
					case KnTViewLib.TivBalloonPosStyle.tivBalloonPosStyleFromPiece:
						strStyle = "tivBalloonPosStyleFromPiece";
						break;
				}
				return strStyle;
			}

			/// <summary>
			/// 引数で指定したKnTViewLib.TivTextVerAlignに対応した文字列を返す。
			/// </summary>
			internal string GetCaptionVerAlignName(KnTViewLib.TivTextVerAlign styleCurrent)
			{
				string strStyle = "";
				switch (styleCurrent)
				{
					case KnTViewLib.TivTextVerAlign.tivTextVerAlignCenter:
						strStyle = "tivTextVerAlignCenter";
						break;
					case KnTViewLib.TivTextVerAlign.tivTextVerAlignTop:
						strStyle = "tivTextVerAlignTop";
						break;
					case KnTViewLib.TivTextVerAlign.tivTextVerAlignBottom:
						strStyle = "tivTextVerAlignBottom";
						break;
				}
				return strStyle;
			}

			/// <summary>
			/// 引数で指定したKnTViewLib.TivBalShapeConShapeに対応した文字列を返す。
			/// </summary>
			internal string GetConnectionName(KnTViewLib.TivBalShapeConShape styleCurrent)
			{
				string strStyle = "";
				switch (styleCurrent)
				{
					case KnTViewLib.TivBalShapeConShape.tivBalShapeConShapeLine:
						strStyle = "tivBalShapeConShapeLine";
						break;
					case KnTViewLib.TivBalShapeConShape.tivBalShapeConShapeNull:
						strStyle = "tivBalShapeConShapeNull";
						break;
					case KnTViewLib.TivBalShapeConShape.tivBalShapeConShapeBeak:
						strStyle = "tivBalShapeConShapeBeak";
						break;
				}
				return strStyle;
			}

			/// <summary>
			/// Maps each fill pattern to the name of its enum member and returns an empty string
			/// for a value that is not listed.
			/// </summary>
			internal string GetFillPatternName(KnTViewLib.TivFillPattern pattern)
			{
				string strStyle = "";
				switch (pattern)
				{
					case KnTViewLib.TivFillPattern.tivPattern10Percent:
						strStyle = "tivPattern10Percent";
						break;
					case KnTViewLib.TivFillPattern.tivPattern20Percent:
						strStyle = "tivPattern20Percent";
						break;
					case KnTViewLib.TivFillPattern.tivPattern25Percent:
						strStyle = "tivPattern25Percent";
						break;
					case KnTViewLib.TivFillPattern.tivPattern30Percent:
						strStyle = "tivPattern30Percent";
						break;
					case KnTViewLib.TivFillPattern.tivPattern3D:
						strStyle = "tivPattern3D";
						break;
					case KnTViewLib.TivFillPattern.tivPattern40Percent:
						strStyle = "tivPattern40Percent";
						break;
					case KnTViewLib.TivFillPattern.tivPattern50Percent:
						strStyle = "tivPattern50Percent";
						break;
					case KnTViewLib.TivFillPattern.tivPattern5Percent:
						strStyle = "tivPattern5Percent";
						break;
					case KnTViewLib.TivFillPattern.tivPatternBackwardDiagonal:
						strStyle = "tivPatternBackwardDiagonal";
						break;
					case KnTViewLib.TivFillPattern.tivPatternCross:
						strStyle = "tivPatternCross";
						break;
					case KnTViewLib.TivFillPattern.tivPatternDiagonalCross:
						strStyle = "tivPatternDiagonalCross";
						break;
					case KnTViewLib.TivFillPattern.tivPatternFineBackwardDiagonal:
						strStyle = "tivPatternFineBackwardDiagonal";
						break;
					case KnTViewLib.TivFillPattern.tivPatternFineDiagonalCross:
						strStyle = "tivPatternFineDiagonalCross";
						break;
					case KnTViewLib.TivFillPattern.tivPatternFineForwardDiagonal:
						strStyle = "tivPatternFineForwardDiagonal";
						break;
					case KnTViewLib.TivFillPattern.tivPatternForwardDiagonal:
						strStyle = "tivPatternForwardDiagonal";
						break;
					case KnTViewLib.TivFillPattern.tivPatternHorizontal:
						strStyle = "tivPatternHorizontal";
						break;
					case KnTViewLib.TivFillPattern.tivPatternHorizontalGradation:
						strStyle = "tivPatternHorizontalGradation";
						break;
					case KnTViewLib.TivFillPattern.tivPatternVertical:
						strStyle = "tivPatternVertical";
						break;
					case KnTViewLib.TivFillPattern.tivPatternVerticalGradation:
						strStyle = "tivPatternVerticalGradation";
						break;
					case KnTViewLib.TivFillPattern.tivPatternNull:
						strStyle = "tivPatternNull";
						break;
				}
				return strStyle;
			}

			/// <summary>
			/// 引数で指定したKnTViewLib.TivFillPatternから次のKnTViewLib.TivFillPatternを返す。
			/// </summary>
			internal KnTViewLib.TivFillPattern GetNextFillPattern(KnTViewLib.TivFillPattern pattern, System.Windows.Forms.Label lbl)
			{
				// Starting from the enum's default value means an unlisted pattern returns that
				// default.
				KnTViewLib.TivFillPattern styleReturn = default(KnTViewLib.TivFillPattern);
				switch (pattern)
				{
					case KnTViewLib.TivFillPattern.tivPattern10Percent:
						styleReturn = KnTViewLib.TivFillPattern.tivPattern20Percent;
						break;
					case KnTViewLib.TivFillPattern.tivPattern20Percent:
						styleReturn = KnTViewLib.TivFillPattern.tivPattern25Percent;
						break;
					case KnTViewLib.TivFillPattern.tivPattern25Percent:
						styleReturn = KnTViewLib.TivFillPattern.tivPattern30Percent;
						break;
					case KnTViewLib.TivFillPattern.tivPattern30Percent:
						styleReturn = KnTViewLib.TivFillPattern.tivPattern3D;
						break;
					case KnTViewLib.TivFillPattern.tivPattern3D:
						styleReturn = KnTViewLib.TivFillPattern.tivPattern40Percent;
						break;
					case KnTViewLib.TivFillPattern.tivPattern40Percent:
						styleReturn = KnTViewLib.TivFillPattern.tivPattern50Percent;
						break;
					case KnTViewLib.TivFillPattern.tivPattern50Percent:
						styleReturn = KnTViewLib.TivFillPattern.tivPattern5Percent;
						break;
					case KnTViewLib.TivFillPattern.tivPattern5Percent:
						styleReturn = KnTViewLib.TivFillPattern.tivPatternBackwardDiagonal;
						break;
					case KnTViewLib.TivFillPattern.tivPatternBackwardDiagonal:
						styleReturn = KnTViewLib.TivFillPattern.tivPatternCross;
						break;
					case KnTViewLib.TivFillPattern.tivPatternCross:
						styleReturn = KnTViewLib.TivFillPattern.tivPatternDiagonalCross;
						break;
					case KnTViewLib.TivFillPattern.tivPatternDiagonalCross:
						styleReturn = KnTViewLib.TivFillPattern.tivPatternFineBackwardDiagonal;
						break;
					case KnTViewLib.TivFillPattern.tivPatternFineBackwardDiagonal:
						styleReturn = KnTViewLib.TivFillPattern.tivPatternFineDiagonalCross;
						break;
					case KnTViewLib.TivFillPattern.tivPatternFineDiagonalCross:
						styleReturn = KnTViewLib.TivFillPattern.tivPatternFineForwardDiagonal;
						break;
					case KnTViewLib.TivFillPattern.tivPatternFineForwardDiagonal:
						styleReturn = KnTViewLib.TivFillPattern.tivPatternForwardDiagonal;
						break;
					case KnTViewLib.TivFillPattern.tivPatternForwardDiagonal:
						styleReturn = KnTViewLib.TivFillPattern.tivPatternHorizontal;
						break;
					case KnTViewLib.TivFillPattern.tivPatternHorizontal:
						styleReturn = KnTViewLib.TivFillPattern.tivPatternHorizontalGradation;
						break;
					case KnTViewLib.TivFillPattern.tivPatternHorizontalGradation:
						styleReturn = KnTViewLib.TivFillPattern.tivPatternVertical;
						break;
					case KnTViewLib.TivFillPattern.tivPatternVertical:
						styleReturn = KnTViewLib.TivFillPattern.tivPatternVerticalGradation;
						break;
					case KnTViewLib.TivFillPattern.tivPatternVerticalGradation:
						styleReturn = KnTViewLib.TivFillPattern.tivPatternNull;
						break;
					case KnTViewLib.TivFillPattern.tivPatternNull:
						styleReturn = KnTViewLib.TivFillPattern.tivPattern10Percent;
						break;
				}
				// The label is updated here, so callers only have to store the returned pattern.
				lbl.Text = GetFillPatternName(styleReturn);
				return styleReturn;
			}

			/// <summary>
			/// 引数で指定した現在のOLEな色の値から、次のOLEな色の値を返す。
			/// </summary>
			internal int GetNextColor(int color, System.Windows.Forms.Label lbl)
			{
				int colorReturn;
				TColorProp prop = m_colorList[0] as TColorProp;
				// Finds the first entry equal to color and returns the entry after it, wrapping
				// from the last entry to the first; red gives the second entry, for example.
				// Setting colorReturn to Count ends the loop. Without a match, prop is left on the
				// last entry, and that entry's name and value are returned.
				for (colorReturn = 0; colorReturn < m_colorList.Count; colorReturn++)
				{
					prop = m_colorList[colorReturn] as TColorProp;
					if (prop.Value == color)
					{
						if (colorReturn < m_colorList.Count - 1)
						{
							prop = m_colorList[colorReturn + 1] as TColorProp;
						}
						else
						{
							prop = m_colorList[0] as TColorProp;
						}
						colorReturn = m_colorList.Count;
					}
				}
				lbl.Text = prop.Name;
				return prop.Value;
			}

			/// <summary>
			/// 引数で指定した現在のKnTViewLib.TivLineStyleから次のKnTViewLib.TivLineStyleを返す。
			/// </summary>
			internal KnTViewLib.TivLineStyle GetNextLineStyle(KnTViewLib.TivLineStyle styleCurrent, System.Windows.Forms.Label lbl)
			{
				// Cycles Solid → Dash → DashDot → DashDotDot → Dot → Null → Solid; an unlisted
				// style gives Null.
				KnTViewLib.TivLineStyle styleReturn = KnTViewLib.TivLineStyle.tivLineNull;
				switch (styleCurrent)
				{
					case KnTViewLib.TivLineStyle.tivLineSolid:
						styleReturn = KnTViewLib.TivLineStyle.tivLineDash;
						break;
					case KnTViewLib.TivLineStyle.tivLineDash:
						styleReturn = KnTViewLib.TivLineStyle.tivLineDashDot;
						break;
					case KnTViewLib.TivLineStyle.tivLineDashDot:
						styleReturn = KnTViewLib.TivLineStyle.tivLineDashDotDot;
						break;
					case KnTViewLib.TivLineStyle.tivLineDashDotDot:
						styleReturn = KnTViewLib.TivLineStyle.tivLineDot;
						break;
					case KnTViewLib.TivLineStyle.tivLineDot:
						styleReturn = KnTViewLib.TivLineStyle.tivLineNull;
						break;
					case KnTViewLib.TivLineStyle.tivLineNull:
						styleReturn = KnTViewLib.TivLineStyle.tivLineSolid;
						break;
				}
				lbl.Text = GetLineStyleName(styleReturn);
				return styleReturn;
			}

			/// <summary>
			/// 引数で指定したピースに対し、吹き出しを追加する。
			/// </summary>
			internal KnTViewLib.Balloon AddBalloon(KnTViewLib.Piece pieceTarget, int intPlace, int intConnection)
			{
				KnTViewLib.Balloon returnValue;
				// Adds a balloon to pieceTarget with sample caption text, then sets its placement
				// and Tag. The balloon is returned so callers such as menuPieceAddBalloon_Click
				// can select it.
				KnTViewLib.Balloon bal = pieceTarget.Balloons.Add(null, null);
				bal.Caption.Text = "あいうえおかきくけこさしすせそたちつてとなにぬねのはひふへほまみむめもやゆよらりるれろわん";
				SetBalloonPlace(bal, intPlace, intConnection);
				returnValue = bal;
				return returnValue;
			}

			/// <summary>
			/// 引数で指定した吹き出しを選択する。
			/// </summary>
			internal void SelectBalloon(KnTViewLib.Balloon balSelect)
			{
				// The previous balloon gets back its own line color before the selection moves.
				if (m_bal != null)
				{
					m_bal.BalloonShape.Line.Color = (uint) m_PrevBalloonLineColor;
				}
				m_bal = balSelect;
				// The new balloon's color is saved before it is painted red, so it can be restored
				// later.
				m_PrevBalloonLineColor = (int) m_bal.BalloonShape.Line.Color;
				m_bal.BalloonShape.Line.Color = (uint) ColorTranslator.ToOle(System.Drawing.Color.Red);
				// m_bal is set before the check boxes because each CheckState change raises a
				// handler that writes the box state back into m_bal; since each box is set from
				// the balloon's own value, those writes store the value it already has.
				if (m_bal.Caption.Font.Bold)
				{
					chkFontBold.CheckState = CheckState.Checked;
				}
				else
				{
					chkFontBold.CheckState = CheckState.Unchecked;
				}
				if (m_bal.Caption.Font.Italic)
				{
					chkFontItalic.CheckState = CheckState.Checked;
				}
				else
				{
					chkFontItalic.CheckState = CheckState.Unchecked;
				}
				if (m_bal.Caption.Font.Strikethrough)
				{
					chkFontStrikethrough.CheckState = CheckState.Checked;
				}
				else
				{
					chkFontStrikethrough.CheckState = CheckState.Unchecked;
				}
				if (m_bal.Caption.Font.Underline)
				{
					chkFontUnderline.CheckState = CheckState.Checked;
				}
				else
				{
					chkFontUnderline.CheckState = CheckState.Unchecked;
				}
				if (m_bal.Hidden)
				{
					chkHidden.CheckState = CheckState.Checked;
				}
				else
				{
					chkHidden.CheckState = CheckState.Unchecked;
				}
				if (m_bal.HitTestTarget)
				{
					chkHitTestTarget.CheckState = CheckState.Checked;
				}
				else
				{
					chkHitTestTarget.CheckState = CheckState.Unchecked;
				}
				if (m_bal.Caption.WordWrap)
				{
					chkCaptionWordwrap.CheckState = CheckState.Checked;
				}
				else
				{
					chkCaptionWordwrap.CheckState = CheckState.Unchecked;
				}
				// Every label is refreshed from the new balloon, so each tab shows its values
				// without a button click.
				_lblFillColor_0.Text = GetColorName((int) m_bal.BalloonShape.Fill.ForeColor);
				_lblFillColor_1.Text = GetColorName((int) m_bal.BalloonShape.Fill.BackColor);
				lblLine.Text = GetLineStyleName(m_bal.BalloonShape.Line.Style);
				_lblAnchorPoint_0.Text = m_bal.AnchorPoint.X.ToString();
				_lblAnchorPoint_1.Text = m_bal.AnchorPoint.Y.ToString();
				_lblAnchorRelPoint_0.Text = m_bal.AnchorRelPoint.X.ToString();
				_lblAnchorRelPoint_1.Text = m_bal.AnchorRelPoint.Y.ToString();
				lblBeakBase.Text = m_bal.BalloonShape.BeakBase.ToString();
				lblBeakBaseStyle.Text = GetBeakBaseStyleName(m_bal.BalloonShape.BeakBaseStyle);
				lblCaptionColor.Text = GetColorName((int) m_bal.Caption.Color);
				lblDiameter.Text = m_bal.BalloonShape.CornerDiameter.ToString();
				lblDiameterStyle.Text = GetCornerDiameterStyleName(m_bal.BalloonShape.CornerDiameterStyle);
				lblFill.Text = GetFillPatternName(m_bal.BalloonShape.Fill.Pattern);
				lblFontName.Text = m_bal.Caption.Font.Name;
				lblFontSize.Text = m_bal.Caption.Font.Size.ToString();
				lblCaptionHorAlign.Text = GetCaptionHorAlignName(m_bal.Caption.HorAlign);
				lblPosBaseTime.Text = m_bal.PosBaseTime.ToString();
				_lblPosRelPoint_0.Text = m_bal.PosRelPoint.X.ToString();
				_lblPosRelPoint_1.Text = m_bal.PosRelPoint.Y.ToString();
				lblShape.Text = GetShapeName(m_bal.BalloonShape.Shape);
				_lblSize_0.Text = m_bal.BalloonShape.Width.ToString();
				_lblSize_1.Text = m_bal.BalloonShape.Height.ToString();
				lblSizeStyle.Text = GetSizeStyleName(m_bal.BalloonShape.SizeStyle);
				lblPosStyle.Text = GetPosStyleName(m_bal.PosStyle);
				lblCaptionVerAlign.Text = GetCaptionVerAlignName(m_bal.Caption.VerAlign);
				lblConnection.Text = GetConnectionName(m_bal.BalloonShape.ConnectionShape);
				lblHitTestWidth.Text = m_bal.BalloonShape.ConnectionHitTestWidth.ToString();
				// This reads the red highlight, not the saved color, so the label names red.
				lblLineColor.Text = GetColorName((int) m_bal.BalloonShape.Line.Color);
				_lblCaptionMargin_0.Text = m_bal.Caption.MarginLeft.ToString();
				_lblCaptionMargin_1.Text = m_bal.Caption.MarginTop.ToString();
				_lblCaptionMargin_2.Text = m_bal.Caption.MarginRight.ToString();
				_lblCaptionMargin_3.Text = m_bal.Caption.MarginBottom.ToString();
			}

			/// <summary>
			/// 指定した吹き出しの位置と、指定した吹き出し接続線の種類を設定する。
			/// </summary>
			internal void SetBalloonPlace(KnTViewLib.Balloon bal, int intPlace, int intConnection)
			{
				// Place code 2 and connection code 5 give "begin2end;,begin5end;", the form
				// menuBalEdit_Click parses.
				bal.Tag = string.Format("begin{0}end;,begin{1}end;", intPlace, intConnection);
				// Place codes 0 to 7 set PosRelPoint to fixed offsets; code 2, for example, gives
				// (-20, 70). A code outside 0 to 7 leaves PosRelPoint unchanged, although the Tag
				// still records it.
				switch (intPlace)
				{
					case 0: //左中
						bal.PosRelPoint.X = -140;
						bal.PosRelPoint.Y = -14;
						break;
					case 1: //左下
						bal.PosRelPoint.X = -140;
						bal.PosRelPoint.Y = 70;
						break;
					case 2: //中央下
						bal.PosRelPoint.X = -20;
						bal.PosRelPoint.Y = 70;
						break;
					case 3: //右下
						bal.PosRelPoint.X = 112;
						bal.PosRelPoint.Y = 70;
						break;
					case 4: //右中
						bal.PosRelPoint.X = 112;
						bal.PosRelPoint.Y = -20;
						break;
					case 5: //右上
						bal.PosRelPoint.X = 112;
						bal.PosRelPoint.Y = -98;
						break;
					case 6: //中央上
						bal.PosRelPoint.X = -20;
						bal.PosRelPoint.Y = -98;
						break;
					case 7: //左上
						bal.PosRelPoint.X = -140;
						bal.PosRelPoint.Y = -98;
						break;
				}
				// Connection codes 0 to 7 set AnchorPoint to corners and edge midpoints on a 0 to
				// 100 scale; code 0 gives (0, 50) and code 3 gives (100, 100). Other codes leave
				// AnchorPoint unchanged.
				switch (intConnection)
				{
					case 0: //左中
						bal.AnchorPoint.X = 0;
						bal.AnchorPoint.Y = 50;
						break;
					case 1: //左下
						bal.AnchorPoint.X = 0;
						bal.AnchorPoint.Y = 100;
						break;
					case 2: //中央下
						bal.AnchorPoint.X = 50;
						bal.AnchorPoint.Y = 100;
						break;
					case 3: //右下
						bal.AnchorPoint.X = 100;
						bal.AnchorPoint.Y = 100;
						break;
					case 4: //右中
						bal.AnchorPoint.X = 100;
						bal.AnchorPoint.Y = 50;
						break;
					case 5: //右上
						bal.AnchorPoint.X = 100;
						bal.AnchorPoint.Y = 0;
						break;
					case 6: //中央上
						bal.AnchorPoint.X = 50;
						bal.AnchorPoint.Y = 0;
						break;
					case 7: //左上
						bal.AnchorPoint.X = 0;
						bal.AnchorPoint.Y = 0;
						break;
				}
			}

			/// <summary>
			/// 指定したピースを選択する。
			/// </summary>
			internal void SelectPiece(KnTViewLib.Piece pieceSelect)
			{
				// Setting chkPieceHidden after m_piece raises its handler, which writes the same
				// Hidden value back to the new piece.
				m_piece = pieceSelect;
				if (m_piece.Hidden)
				{
					chkPieceHidden.CheckState = CheckState.Checked;
				}
				else
				{
					chkPieceHidden.CheckState = CheckState.Unchecked;
				}

			}

			/// <summary>
			/// Called only after m_bal has been checked for null. Width steps by delta and wraps
			/// above limitMax to limitMin. Under Char it steps by 2 and wraps above 16 to 8, so 14
			/// → 16 → 8; under Container it steps by 200 between 1600 and 3200.
			/// </summary>
			internal void cmdSize_Click(int index)
			{
				float delta, limitMax, limitMin, setMin;
				switch (m_bal.BalloonShape.SizeStyle)
				{
					case KnTViewLib.TivBalShapeSizeStyle.tivBalShapeSizeStyleChar:
						delta = 2;
						limitMax = 16;
						limitMin = 8;
						break;
					case KnTViewLib.TivBalShapeSizeStyle.tivBalShapeSizeStyleContiner:
						delta = 200;
						limitMax = 3200;
						limitMin = 1600;
						break;
					// Any other size style makes the step and limits 0, so a positive size is set
					// to 0.
					default:
						delta = 0;
						limitMax = 0;
						limitMin = 0;
						break;
				}
				if (index == 0)
				{
					setMin = m_bal.BalloonShape.Width;
					setMin = setMin + delta;
					if (setMin > limitMax)
					{
						setMin = limitMin;
					}
					m_bal.BalloonShape.Width = setMin;
					_lblSize_0.Text = m_bal.BalloonShape.Width.ToString();
				}
				else
				{
					setMin = m_bal.BalloonShape.Height;
					setMin = setMin + delta;
					// Height uses half the limits: under Char it wraps above 8 to 4, so 4 → 6 → 8
					// → 4; under Container it wraps above 1600 to 800.
					if (setMin > limitMax / 2)
					{
						setMin = (float) (limitMin / 2);
					}
					m_bal.BalloonShape.Height = setMin;
					_lblSize_1.Text = m_bal.BalloonShape.Height.ToString();
				}
			}

			/// <summary>
			/// Called only after m_bal has been checked for null. Each side steps by 3 and wraps
			/// above 21. Left, right and bottom wrap to -21, so from -21 it takes 14 steps to reach
			/// 21 and then wraps; the top wraps to -12. Any other index changes nothing.
			/// </summary>
			internal void cmdCaptionMargin_Click(int index)
			{
				float delta, limitMax, limitMin, setMin;
				switch (index)
				{
					case 0:
						delta = 3;
						limitMax = 21;
						limitMin = -21;
						setMin = m_bal.Caption.MarginLeft;
						setMin = (setMin + delta);
						if (setMin > limitMax)
						{
							setMin = limitMin;
						}
						m_bal.Caption.MarginLeft = setMin;
						_lblCaptionMargin_0.Text = m_bal.Caption.MarginLeft.ToString();
						break;
					case 1:
						delta = 3;
						limitMax = 21;
						limitMin = (float) -12;
						setMin = m_bal.Caption.MarginTop;
						setMin = (setMin + delta);
						if (setMin > limitMax)
						{
							setMin = limitMin;
						}
						m_bal.Caption.MarginTop = setMin;
						_lblCaptionMargin_1.Text = m_bal.Caption.MarginTop.ToString();
						break;
					case 2:
						delta = 3;
						limitMax = 21;
						limitMin = -21;
						setMin = m_bal.Caption.MarginRight;
						setMin = (setMin + delta);
						if (setMin > limitMax)
						{
							setMin = limitMin;
						}
						m_bal.Caption.MarginRight = setMin;
						_lblCaptionMargin_2.Text = m_bal.Caption.MarginRight.ToString();
						break;
					case 3:
						delta = 3;
						limitMax = 21;
						limitMin = -21;
						setMin = m_bal.Caption.MarginBottom;
						setMin = (setMin + delta);
						if (setMin > limitMax)
						{
							setMin = limitMin;
						}
						m_bal.Caption.MarginBottom = setMin;
						_lblCaptionMargin_3.Text = m_bal.Caption.MarginBottom.ToString();
						break;
				}
			}

		internal void ClearSelectedPieces(AxKnTViewLib.AxKnTView tvTarget)
		{
			int i;
			// Unselects from the last entry to the first, so that if unselecting removes a piece
			// from the collection, the entries not yet visited keep their indexes.
			for (i = tvTarget.SelectedPieces.Count; i >= 1; i--)
			{
				tvTarget.SelectedPieces.Item(i).Selected = false;
			}
		}

		internal void DeleteSelectedPieces(AxKnTViewLib.AxKnTView tvTarget)
		{
			int i;
			KnTViewLib.SelectedPieces SP;
			SP = tvTarget.SelectedPieces;
			// Walks from the last selected piece to the first, so the indexes of entries not yet
			// visited stay valid if each removal shrinks the selection.
			for (i = SP.Count; i >= 1; i--)
			{
				// A selected balloon goes with its piece, so the selection is cleared as in
				// menuBalRemove_Click.
				if ((object) m_bal != null && m_bal.Parent == SP.Item(i))
				{
					m_bal = null;
				}
				// Each piece is removed from its own row, found through ItemIndex, by its Index
				// within that row.
				tvTarget.Items.Item(SP.Item(i).ItemIndex).Pieces.Remove(SP.Item(i).Index);
			}
		}
	}
}
