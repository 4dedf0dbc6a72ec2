using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TColorProp = Balloon.TColorProp;

namespace RelatedLine
{
    public partial class TWinForm : Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblClick;
        private System.Windows.Forms.PictureBox picAlert;
        private System.Windows.Forms.TextBox lblDescription;
        private AxKnTViewLib.AxKnTView KnTView1;
        private System.Windows.Forms.TabControl tabOperation;
        private System.Windows.Forms.Button _cmdOperation_0;
        private System.Windows.Forms.TabPage _tabOperation_TabPage0;
        private System.Windows.Forms.TabPage _tabOperation_TabPage1;
        private System.Windows.Forms.TabPage _tabOperation_TabPage2;
        private System.Windows.Forms.TabPage _tabOperation_TabPage3;
        private System.Windows.Forms.TabPage _tabOperation_TabPage4;
        private System.Windows.Forms.TabPage _tabOperation_TabPage5;
        private System.Windows.Forms.Button cmdStyle;
        private System.Windows.Forms.TextBox lblStyle;
        private System.Windows.Forms.TextBox lblLineStyle;
        private System.Windows.Forms.Button cmdLineStyle;
        private System.Windows.Forms.TextBox lblColor;
        private System.Windows.Forms.Button cmdColor;
        private System.Windows.Forms.TextBox _lblRelPoint_0;
        private System.Windows.Forms.TextBox _lblRelPoint_1;
        private System.Windows.Forms.TextBox _lblMiniHeight_0;
        private System.Windows.Forms.TextBox _lblMiniHeight_1;
        private System.Windows.Forms.TextBox _lblStartFillColor_1;
        private System.Windows.Forms.TextBox _lblStartFillColor_0;
        private System.Windows.Forms.TextBox lblStartLineColor;
        private System.Windows.Forms.Button cmdStartLineColor;
        private System.Windows.Forms.TextBox lblStartLine;
        private System.Windows.Forms.Button cmdStartLine;
        private System.Windows.Forms.TextBox lblStartAngle;
        private System.Windows.Forms.Button cmdStartAngle;
        private System.Windows.Forms.TextBox lblStartSize;
        private System.Windows.Forms.Button cmdStartSize;
        private System.Windows.Forms.TextBox lblStartShape;
        private System.Windows.Forms.Button cmdStartShape;
        private System.Windows.Forms.TextBox lblStartFill;
        private System.Windows.Forms.Button cmdStartFill;
        private System.Windows.Forms.TextBox lblFinishFill;
        private System.Windows.Forms.Button cmdFinishFill;
        private System.Windows.Forms.TextBox _lblFinishFillColor_1;
        private System.Windows.Forms.TextBox _lblFinishFillColor_0;
        private System.Windows.Forms.TextBox lblFinishLineColor;
        private System.Windows.Forms.Button cmdFinishLineColor;
        private System.Windows.Forms.TextBox lblFinishLine;
        private System.Windows.Forms.Button cmdFinishLine;
        private System.Windows.Forms.TextBox lblFinishAngle;
        private System.Windows.Forms.Button cmdFinishAngle;
        private System.Windows.Forms.TextBox lblFinishSize;
        private System.Windows.Forms.Button cmdFinishSize;
        private System.Windows.Forms.TextBox lblFinishShape;
        private System.Windows.Forms.Button cmdFinishShape;
        private System.Windows.Forms.CheckBox chkHidden;
        private System.Windows.Forms.Button cmdHiddenAll;
        private System.Windows.Forms.Button cmdIsVisible;
        private System.Windows.Forms.TextBox lblIsVisible;
        private System.Windows.Forms.GroupBox frPiece;
        private System.Windows.Forms.CheckBox chkPieceHidden;
        private System.Windows.Forms.Button cmdShowAllPiece;
        private System.Windows.Forms.Button cmdHitTestWidth;
        private System.Windows.Forms.TextBox lblHitTestWidth;
        private System.Windows.Forms.CheckBox chkHitTestTarget;
        private System.Windows.Forms.Button cmdHitTestTargetAll;
        private System.Windows.Forms.Label lblHitTest;
        private System.Windows.Forms.TextBox lblHitTestResult;
        private System.Windows.Forms.Button cmdPrint;
        private System.Windows.Forms.Button cmdSaveFile;
        private System.Windows.Forms.ContextMenu menuPiece;
        private System.Windows.Forms.ContextMenu menuRelatedLine;
        private System.Windows.Forms.MenuItem menuConnect;
        private System.Windows.Forms.MenuItem menuDelete;
        private System.Windows.Forms.MenuItem menuArrowLeft;
        private System.Windows.Forms.MenuItem menuArrowRight;
        private System.Windows.Forms.MenuItem menuArrowBoth;
        private System.Windows.Forms.Label Label1;
        private System.Windows.Forms.Label Label2;
        private System.Windows.Forms.Label Label3;
        private System.Windows.Forms.Label Label4;
        private System.Windows.Forms.Label Label5;
        private System.Windows.Forms.Label Label6;
        private System.Windows.Forms.Label Label7;
        private System.Windows.Forms.Label Label8;

        internal ArrayList m_colorList;
        internal KnTViewLib.Piece m_pieceConnectBase;
        internal KnTViewLib.Piece m_piece;
        internal KnTViewLib.RelatedLine m_line;
        internal int m_PrevLineColor;
        internal int m_PrevStartLineColor;
        internal int m_PrevFinishLineColor;

        private void InitializeComponent()
        {
            System.Resources.ResourceManager Manager = new System.Resources.ResourceManager(typeof(TWinForm));
            this.lblClick = new System.Windows.Forms.Label();
            this.picAlert = new System.Windows.Forms.PictureBox();
            this.lblDescription = new System.Windows.Forms.TextBox();
            this.KnTView1 = new AxKnTViewLib.AxKnTView();
            this.tabOperation = new System.Windows.Forms.TabControl();
            this._tabOperation_TabPage0 = new System.Windows.Forms.TabPage();
            this.Label2 = new System.Windows.Forms.Label();
            this.Label1 = new System.Windows.Forms.Label();
            this._lblMiniHeight_1 = new System.Windows.Forms.TextBox();
            this._lblMiniHeight_0 = new System.Windows.Forms.TextBox();
            this._lblRelPoint_1 = new System.Windows.Forms.TextBox();
            this._lblRelPoint_0 = new System.Windows.Forms.TextBox();
            this.lblColor = new System.Windows.Forms.TextBox();
            this.cmdColor = new System.Windows.Forms.Button();
            this.lblLineStyle = new System.Windows.Forms.TextBox();
            this.cmdLineStyle = new System.Windows.Forms.Button();
            this.lblStyle = new System.Windows.Forms.TextBox();
            this.cmdStyle = new System.Windows.Forms.Button();
            this.Label3 = new System.Windows.Forms.Label();
            this.Label4 = new System.Windows.Forms.Label();
            this._tabOperation_TabPage1 = new System.Windows.Forms.TabPage();
            this.Label5 = new System.Windows.Forms.Label();
            this.lblStartFill = new System.Windows.Forms.TextBox();
            this.cmdStartFill = new System.Windows.Forms.Button();
            this._lblStartFillColor_1 = new System.Windows.Forms.TextBox();
            this._lblStartFillColor_0 = new System.Windows.Forms.TextBox();
            this.lblStartLineColor = new System.Windows.Forms.TextBox();
            this.cmdStartLineColor = new System.Windows.Forms.Button();
            this.lblStartLine = new System.Windows.Forms.TextBox();
            this.cmdStartLine = new System.Windows.Forms.Button();
            this.lblStartAngle = new System.Windows.Forms.TextBox();
            this.cmdStartAngle = new System.Windows.Forms.Button();
            this.lblStartSize = new System.Windows.Forms.TextBox();
            this.cmdStartSize = new System.Windows.Forms.Button();
            this.lblStartShape = new System.Windows.Forms.TextBox();
            this.cmdStartShape = new System.Windows.Forms.Button();
            this.Label6 = new System.Windows.Forms.Label();
            this._tabOperation_TabPage2 = new System.Windows.Forms.TabPage();
            this.Label7 = new System.Windows.Forms.Label();
            this.Label8 = new System.Windows.Forms.Label();
            this.lblFinishFill = new System.Windows.Forms.TextBox();
            this.cmdFinishFill = new System.Windows.Forms.Button();
            this._lblFinishFillColor_1 = new System.Windows.Forms.TextBox();
            this._lblFinishFillColor_0 = new System.Windows.Forms.TextBox();
            this.lblFinishLineColor = new System.Windows.Forms.TextBox();
            this.cmdFinishLineColor = new System.Windows.Forms.Button();
            this.lblFinishLine = new System.Windows.Forms.TextBox();
            this.cmdFinishLine = new System.Windows.Forms.Button();
            this.lblFinishAngle = new System.Windows.Forms.TextBox();
            this.cmdFinishAngle = new System.Windows.Forms.Button();
            this.lblFinishSize = new System.Windows.Forms.TextBox();
            this.cmdFinishSize = new System.Windows.Forms.Button();
            this.lblFinishShape = new System.Windows.Forms.TextBox();
            this.cmdFinishShape = new System.Windows.Forms.Button();
            this._tabOperation_TabPage3 = new System.Windows.Forms.TabPage();
            this.frPiece = new System.Windows.Forms.GroupBox();
            this.cmdShowAllPiece = new System.Windows.Forms.Button();
            this.chkPieceHidden = new System.Windows.Forms.CheckBox();
            this.lblIsVisible = new System.Windows.Forms.TextBox();
            this.cmdIsVisible = new System.Windows.Forms.Button();
            this.cmdHiddenAll = new System.Windows.Forms.Button();
            this.chkHidden = new System.Windows.Forms.CheckBox();
            this._tabOperation_TabPage4 = new System.Windows.Forms.TabPage();
            this.lblHitTestResult = new System.Windows.Forms.TextBox();
            this.lblHitTest = new System.Windows.Forms.Label();
            this.cmdHitTestTargetAll = new System.Windows.Forms.Button();
            this.chkHitTestTarget = new System.Windows.Forms.CheckBox();
            this.lblHitTestWidth = new System.Windows.Forms.TextBox();
            this.cmdHitTestWidth = new System.Windows.Forms.Button();
            this._tabOperation_TabPage5 = new System.Windows.Forms.TabPage();
            this.cmdSaveFile = new System.Windows.Forms.Button();
            this.cmdPrint = new System.Windows.Forms.Button();
            this._cmdOperation_0 = new System.Windows.Forms.Button();
            this.menuPiece = new System.Windows.Forms.ContextMenu();
            this.menuConnect = new System.Windows.Forms.MenuItem();
            this.menuDelete = new System.Windows.Forms.MenuItem();
            this.menuRelatedLine = new System.Windows.Forms.ContextMenu();
            this.menuArrowLeft = new System.Windows.Forms.MenuItem();
            this.menuArrowRight = new System.Windows.Forms.MenuItem();
            this.menuArrowBoth = new System.Windows.Forms.MenuItem();
            this.KnTView1.BeginInit();
            this.tabOperation.SuspendLayout();
            this._tabOperation_TabPage0.SuspendLayout();
            this._tabOperation_TabPage1.SuspendLayout();
            this._tabOperation_TabPage2.SuspendLayout();
            this._tabOperation_TabPage3.SuspendLayout();
            this.frPiece.SuspendLayout();
            this._tabOperation_TabPage4.SuspendLayout();
            this._tabOperation_TabPage5.SuspendLayout();
            this.SuspendLayout();
            //
            //lblClick
            //
            this.lblClick.Location = new System.Drawing.Point(8, 40);
            this.lblClick.Name = "lblClick";
            this.lblClick.Size = new System.Drawing.Size(64, 16);
            this.lblClick.TabIndex = 13;
            this.lblClick.Text = "Click!";
            this.lblClick.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //picAlert
            //
            this.picAlert.Image = ((System.Drawing.Image)(Manager.GetObject("picAlert.Image")));
            this.picAlert.Location = new System.Drawing.Point(24, 8);
            this.picAlert.Name = "picAlert";
            this.picAlert.Size = new System.Drawing.Size(32, 32);
            this.picAlert.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picAlert.TabIndex = 12;
            this.picAlert.TabStop = false;
            this.picAlert.Click += new System.EventHandler(this.picAlert_Click);
            //
            //lblDescription
            //
            this.lblDescription.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblDescription.Location = new System.Drawing.Point(80, 8);
            this.lblDescription.Multiline = true;
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.ReadOnly = true;
            this.lblDescription.Size = new System.Drawing.Size(512, 40);
            this.lblDescription.TabIndex = 11;
            this.lblDescription.Text = "ピースとピースの関係を表す線を表示することができます。関係線は、ピースがコレクションとして保持するため、複数表示可能です。";
            //
            //KnTView1
            //
            this.KnTView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.KnTView1.Location = new System.Drawing.Point(0, 64);
            this.KnTView1.Name = "KnTView1";
            this.KnTView1.OcxState = ((System.Windows.Forms.AxHost.State)(Manager.GetObject("KnTView1.OcxState")));
            this.KnTView1.Size = new System.Drawing.Size(624, 217);
            this.KnTView1.TabIndex = 0;
            //
            //tabOperation
            //
            this.tabOperation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tabOperation.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tabOperation.Controls.Add(this._tabOperation_TabPage0);
            this.tabOperation.Controls.Add(this._tabOperation_TabPage1);
            this.tabOperation.Controls.Add(this._tabOperation_TabPage2);
            this.tabOperation.Controls.Add(this._tabOperation_TabPage3);
            this.tabOperation.Controls.Add(this._tabOperation_TabPage4);
            this.tabOperation.Controls.Add(this._tabOperation_TabPage5);
            this.tabOperation.Location = new System.Drawing.Point(8, 288);
            this.tabOperation.Name = "tabOperation";
            this.tabOperation.SelectedIndex = 0;
            this.tabOperation.Size = new System.Drawing.Size(604, 172);
            this.tabOperation.TabIndex = 15;
            //
            //_tabOperation_TabPage0
            //
            this._tabOperation_TabPage0.Controls.Add(this.Label2);
            this._tabOperation_TabPage0.Controls.Add(this.Label1);
            this._tabOperation_TabPage0.Controls.Add(this._lblMiniHeight_1);
            this._tabOperation_TabPage0.Controls.Add(this._lblMiniHeight_0);
            this._tabOperation_TabPage0.Controls.Add(this._lblRelPoint_1);
            this._tabOperation_TabPage0.Controls.Add(this._lblRelPoint_0);
            this._tabOperation_TabPage0.Controls.Add(this.lblColor);
            this._tabOperation_TabPage0.Controls.Add(this.cmdColor);
            this._tabOperation_TabPage0.Controls.Add(this.lblLineStyle);
            this._tabOperation_TabPage0.Controls.Add(this.cmdLineStyle);
            this._tabOperation_TabPage0.Controls.Add(this.lblStyle);
            this._tabOperation_TabPage0.Controls.Add(this.cmdStyle);
            this._tabOperation_TabPage0.Controls.Add(this.Label3);
            this._tabOperation_TabPage0.Controls.Add(this.Label4);
            this._tabOperation_TabPage0.Location = new System.Drawing.Point(4, 24);
            this._tabOperation_TabPage0.Name = "_tabOperation_TabPage0";
            this._tabOperation_TabPage0.Size = new System.Drawing.Size(596, 144);
            this._tabOperation_TabPage0.TabIndex = 0;
            this._tabOperation_TabPage0.Text = "プロパティ";
            //
            //Label2
            //
            this.Label2.Location = new System.Drawing.Point(312, 48);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(100, 16);
            this.Label2.TabIndex = 15;
            this.Label2.Text = "Y位置";
            //
            //Label1
            //
            this.Label1.Location = new System.Drawing.Point(312, 16);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(100, 16);
            this.Label1.TabIndex = 14;
            this.Label1.Text = "X位置";
            //
            //_lblMiniHeight_1
            //
            this._lblMiniHeight_1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._lblMiniHeight_1.Location = new System.Drawing.Point(416, 112);
            this._lblMiniHeight_1.Name = "_lblMiniHeight_1";
            this._lblMiniHeight_1.ReadOnly = true;
            this._lblMiniHeight_1.Size = new System.Drawing.Size(176, 19);
            this._lblMiniHeight_1.TabIndex = 13;
            this._lblMiniHeight_1.Text = "";
            //
            //_lblMiniHeight_0
            //
            this._lblMiniHeight_0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._lblMiniHeight_0.Location = new System.Drawing.Point(416, 80);
            this._lblMiniHeight_0.Name = "_lblMiniHeight_0";
            this._lblMiniHeight_0.ReadOnly = true;
            this._lblMiniHeight_0.Size = new System.Drawing.Size(176, 19);
            this._lblMiniHeight_0.TabIndex = 11;
            this._lblMiniHeight_0.Text = "";
            //
            //_lblRelPoint_1
            //
            this._lblRelPoint_1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._lblRelPoint_1.Location = new System.Drawing.Point(416, 48);
            this._lblRelPoint_1.Name = "_lblRelPoint_1";
            this._lblRelPoint_1.ReadOnly = true;
            this._lblRelPoint_1.Size = new System.Drawing.Size(176, 19);
            this._lblRelPoint_1.TabIndex = 9;
            this._lblRelPoint_1.Text = "";
            //
            //_lblRelPoint_0
            //
            this._lblRelPoint_0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._lblRelPoint_0.Location = new System.Drawing.Point(416, 16);
            this._lblRelPoint_0.Name = "_lblRelPoint_0";
            this._lblRelPoint_0.ReadOnly = true;
            this._lblRelPoint_0.Size = new System.Drawing.Size(176, 19);
            this._lblRelPoint_0.TabIndex = 7;
            this._lblRelPoint_0.Text = "";
            //
            //lblColor
            //
            this.lblColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblColor.Location = new System.Drawing.Point(112, 80);
            this.lblColor.Name = "lblColor";
            this.lblColor.ReadOnly = true;
            this.lblColor.Size = new System.Drawing.Size(176, 19);
            this.lblColor.TabIndex = 5;
            this.lblColor.Text = "";
            //
            //cmdColor
            //
            this.cmdColor.Location = new System.Drawing.Point(0, 80);
            this.cmdColor.Name = "cmdColor";
            this.cmdColor.Size = new System.Drawing.Size(109, 20);
            this.cmdColor.TabIndex = 4;
            this.cmdColor.Text = "色";
            this.cmdColor.Click += new System.EventHandler(this.cmdColor_Click);
            //
            //lblLineStyle
            //
            this.lblLineStyle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblLineStyle.Location = new System.Drawing.Point(112, 48);
            this.lblLineStyle.Name = "lblLineStyle";
            this.lblLineStyle.ReadOnly = true;
            this.lblLineStyle.Size = new System.Drawing.Size(176, 19);
            this.lblLineStyle.TabIndex = 3;
            this.lblLineStyle.Text = "";
            //
            //cmdLineStyle
            //
            this.cmdLineStyle.Location = new System.Drawing.Point(0, 48);
            this.cmdLineStyle.Name = "cmdLineStyle";
            this.cmdLineStyle.Size = new System.Drawing.Size(109, 20);
            this.cmdLineStyle.TabIndex = 2;
            this.cmdLineStyle.Text = "線のスタイル";
            this.cmdLineStyle.Click += new System.EventHandler(this.cmdLineStyle_Click);
            //
            //lblStyle
            //
            this.lblStyle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblStyle.Location = new System.Drawing.Point(112, 16);
            this.lblStyle.Name = "lblStyle";
            this.lblStyle.ReadOnly = true;
            this.lblStyle.Size = new System.Drawing.Size(176, 19);
            this.lblStyle.TabIndex = 1;
            this.lblStyle.Text = "";
            this.lblStyle.TextChanged += new System.EventHandler(this.TextBox1_TextChanged);
            //
            //cmdStyle
            //
            this.cmdStyle.Location = new System.Drawing.Point(0, 16);
            this.cmdStyle.Name = "cmdStyle";
            this.cmdStyle.Size = new System.Drawing.Size(109, 20);
            this.cmdStyle.TabIndex = 0;
            this.cmdStyle.Text = "スタイル(&L)";
            this.cmdStyle.Click += new System.EventHandler(this.cmdStyle_Click);
            //
            //Label3
            //
            this.Label3.Location = new System.Drawing.Point(312, 80);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(100, 16);
            this.Label3.TabIndex = 14;
            this.Label3.Text = "ピースまでのX位置";
            //
            //Label4
            //
            this.Label4.Location = new System.Drawing.Point(312, 112);
            this.Label4.Name = "Label4";
            this.Label4.Size = new System.Drawing.Size(100, 16);
            this.Label4.TabIndex = 15;
            this.Label4.Text = "ピースまでのY位置";
            //
            //_tabOperation_TabPage1
            //
            this._tabOperation_TabPage1.Controls.Add(this.Label5);
            this._tabOperation_TabPage1.Controls.Add(this.lblStartFill);
            this._tabOperation_TabPage1.Controls.Add(this.cmdStartFill);
            this._tabOperation_TabPage1.Controls.Add(this._lblStartFillColor_1);
            this._tabOperation_TabPage1.Controls.Add(this._lblStartFillColor_0);
            this._tabOperation_TabPage1.Controls.Add(this.lblStartLineColor);
            this._tabOperation_TabPage1.Controls.Add(this.cmdStartLineColor);
            this._tabOperation_TabPage1.Controls.Add(this.lblStartLine);
            this._tabOperation_TabPage1.Controls.Add(this.cmdStartLine);
            this._tabOperation_TabPage1.Controls.Add(this.lblStartAngle);
            this._tabOperation_TabPage1.Controls.Add(this.cmdStartAngle);
            this._tabOperation_TabPage1.Controls.Add(this.lblStartSize);
            this._tabOperation_TabPage1.Controls.Add(this.cmdStartSize);
            this._tabOperation_TabPage1.Controls.Add(this.lblStartShape);
            this._tabOperation_TabPage1.Controls.Add(this.cmdStartShape);
            this._tabOperation_TabPage1.Controls.Add(this.Label6);
            this._tabOperation_TabPage1.Location = new System.Drawing.Point(4, 24);
            this._tabOperation_TabPage1.Name = "_tabOperation_TabPage1";
            this._tabOperation_TabPage1.Size = new System.Drawing.Size(596, 144);
            this._tabOperation_TabPage1.TabIndex = 1;
            this._tabOperation_TabPage1.Text = "StartShape";
            //
            //Label5
            //
            this.Label5.Location = new System.Drawing.Point(304, 56);
            this.Label5.Name = "Label5";
            this.Label5.Size = new System.Drawing.Size(100, 16);
            this.Label5.TabIndex = 30;
            this.Label5.Text = "前景色";
            //
            //lblStartFill
            //
            this.lblStartFill.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblStartFill.Location = new System.Drawing.Point(416, 112);
            this.lblStartFill.Name = "lblStartFill";
            this.lblStartFill.ReadOnly = true;
            this.lblStartFill.Size = new System.Drawing.Size(176, 19);
            this.lblStartFill.TabIndex = 29;
            this.lblStartFill.Text = "";
            //
            //cmdStartFill
            //
            this.cmdStartFill.Location = new System.Drawing.Point(304, 112);
            this.cmdStartFill.Name = "cmdStartFill";
            this.cmdStartFill.Size = new System.Drawing.Size(109, 20);
            this.cmdStartFill.TabIndex = 28;
            this.cmdStartFill.Text = "塗りつぶし";
            this.cmdStartFill.Click += new System.EventHandler(this.cmdStartFill_Click);
            //
            //_lblStartFillColor_1
            //
            this._lblStartFillColor_1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._lblStartFillColor_1.Location = new System.Drawing.Point(416, 80);
            this._lblStartFillColor_1.Name = "_lblStartFillColor_1";
            this._lblStartFillColor_1.ReadOnly = true;
            this._lblStartFillColor_1.Size = new System.Drawing.Size(176, 19);
            this._lblStartFillColor_1.TabIndex = 27;
            this._lblStartFillColor_1.Text = "";
            //
            //_lblStartFillColor_0
            //
            this._lblStartFillColor_0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._lblStartFillColor_0.Location = new System.Drawing.Point(416, 48);
            this._lblStartFillColor_0.Name = "_lblStartFillColor_0";
            this._lblStartFillColor_0.ReadOnly = true;
            this._lblStartFillColor_0.Size = new System.Drawing.Size(176, 19);
            this._lblStartFillColor_0.TabIndex = 25;
            this._lblStartFillColor_0.Text = "";
            //
            //lblStartLineColor
            //
            this.lblStartLineColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblStartLineColor.Location = new System.Drawing.Point(416, 16);
            this.lblStartLineColor.Name = "lblStartLineColor";
            this.lblStartLineColor.ReadOnly = true;
            this.lblStartLineColor.Size = new System.Drawing.Size(176, 19);
            this.lblStartLineColor.TabIndex = 23;
            this.lblStartLineColor.Text = "";
            //
            //cmdStartLineColor
            //
            this.cmdStartLineColor.Location = new System.Drawing.Point(304, 16);
            this.cmdStartLineColor.Name = "cmdStartLineColor";
            this.cmdStartLineColor.Size = new System.Drawing.Size(109, 20);
            this.cmdStartLineColor.TabIndex = 22;
            this.cmdStartLineColor.Text = "線の色(&R)";
            this.cmdStartLineColor.Click += new System.EventHandler(this.cmdStartLineColor_Click);
            //
            //lblStartLine
            //
            this.lblStartLine.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblStartLine.Location = new System.Drawing.Point(112, 112);
            this.lblStartLine.Name = "lblStartLine";
            this.lblStartLine.ReadOnly = true;
            this.lblStartLine.Size = new System.Drawing.Size(176, 19);
            this.lblStartLine.TabIndex = 21;
            this.lblStartLine.Text = "";
            //
            //cmdStartLine
            //
            this.cmdStartLine.Location = new System.Drawing.Point(0, 112);
            this.cmdStartLine.Name = "cmdStartLine";
            this.cmdStartLine.Size = new System.Drawing.Size(109, 20);
            this.cmdStartLine.TabIndex = 20;
            this.cmdStartLine.Text = "線";
            this.cmdStartLine.Click += new System.EventHandler(this.cmdStartLine_Click);
            //
            //lblStartAngle
            //
            this.lblStartAngle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblStartAngle.Location = new System.Drawing.Point(112, 80);
            this.lblStartAngle.Name = "lblStartAngle";
            this.lblStartAngle.ReadOnly = true;
            this.lblStartAngle.Size = new System.Drawing.Size(176, 19);
            this.lblStartAngle.TabIndex = 19;
            this.lblStartAngle.Text = "";
            //
            //cmdStartAngle
            //
            this.cmdStartAngle.Location = new System.Drawing.Point(0, 80);
            this.cmdStartAngle.Name = "cmdStartAngle";
            this.cmdStartAngle.Size = new System.Drawing.Size(109, 20);
            this.cmdStartAngle.TabIndex = 18;
            this.cmdStartAngle.Text = "角度";
            this.cmdStartAngle.Click += new System.EventHandler(this.cmdStartAngle_Click);
            //
            //lblStartSize
            //
            this.lblStartSize.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblStartSize.Location = new System.Drawing.Point(112, 48);
            this.lblStartSize.Name = "lblStartSize";
            this.lblStartSize.ReadOnly = true;
            this.lblStartSize.Size = new System.Drawing.Size(176, 19);
            this.lblStartSize.TabIndex = 17;
            this.lblStartSize.Text = "";
            //
            //cmdStartSize
            //
            this.cmdStartSize.Location = new System.Drawing.Point(0, 48);
            this.cmdStartSize.Name = "cmdStartSize";
            this.cmdStartSize.Size = new System.Drawing.Size(109, 20);
            this.cmdStartSize.TabIndex = 16;
            this.cmdStartSize.Text = "大きさ";
            this.cmdStartSize.Click += new System.EventHandler(this.cmdStartSize_Click);
            //
            //lblStartShape
            //
            this.lblStartShape.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblStartShape.Location = new System.Drawing.Point(112, 16);
            this.lblStartShape.Name = "lblStartShape";
            this.lblStartShape.ReadOnly = true;
            this.lblStartShape.Size = new System.Drawing.Size(176, 19);
            this.lblStartShape.TabIndex = 15;
            this.lblStartShape.Text = "";
            //
            //cmdStartShape
            //
            this.cmdStartShape.Location = new System.Drawing.Point(0, 16);
            this.cmdStartShape.Name = "cmdStartShape";
            this.cmdStartShape.Size = new System.Drawing.Size(109, 20);
            this.cmdStartShape.TabIndex = 14;
            this.cmdStartShape.Text = "形状(&J)";
            this.cmdStartShape.Click += new System.EventHandler(this.cmdStartShape_Click);
            //
            //Label6
            //
            this.Label6.Location = new System.Drawing.Point(304, 80);
            this.Label6.Name = "Label6";
            this.Label6.Size = new System.Drawing.Size(100, 16);
            this.Label6.TabIndex = 30;
            this.Label6.Text = "背景色";
            //
            //_tabOperation_TabPage2
            //
            this._tabOperation_TabPage2.Controls.Add(this.Label7);
            this._tabOperation_TabPage2.Controls.Add(this.Label8);
            this._tabOperation_TabPage2.Controls.Add(this.lblFinishFill);
            this._tabOperation_TabPage2.Controls.Add(this.cmdFinishFill);
            this._tabOperation_TabPage2.Controls.Add(this._lblFinishFillColor_1);
            this._tabOperation_TabPage2.Controls.Add(this._lblFinishFillColor_0);
            this._tabOperation_TabPage2.Controls.Add(this.lblFinishLineColor);
            this._tabOperation_TabPage2.Controls.Add(this.cmdFinishLineColor);
            this._tabOperation_TabPage2.Controls.Add(this.lblFinishLine);
            this._tabOperation_TabPage2.Controls.Add(this.cmdFinishLine);
            this._tabOperation_TabPage2.Controls.Add(this.lblFinishAngle);
            this._tabOperation_TabPage2.Controls.Add(this.cmdFinishAngle);
            this._tabOperation_TabPage2.Controls.Add(this.lblFinishSize);
            this._tabOperation_TabPage2.Controls.Add(this.cmdFinishSize);
            this._tabOperation_TabPage2.Controls.Add(this.lblFinishShape);
            this._tabOperation_TabPage2.Controls.Add(this.cmdFinishShape);
            this._tabOperation_TabPage2.Location = new System.Drawing.Point(4, 24);
            this._tabOperation_TabPage2.Name = "_tabOperation_TabPage2";
            this._tabOperation_TabPage2.Size = new System.Drawing.Size(596, 144);
            this._tabOperation_TabPage2.TabIndex = 2;
            this._tabOperation_TabPage2.Text = "FinishShape";
            //
            //Label7
            //
            this.Label7.Location = new System.Drawing.Point(312, 48);
            this.Label7.Name = "Label7";
            this.Label7.Size = new System.Drawing.Size(100, 16);
            this.Label7.TabIndex = 47;
            this.Label7.Text = "前景色";
            //
            //Label8
            //
            this.Label8.Location = new System.Drawing.Point(312, 80);
            this.Label8.Name = "Label8";
            this.Label8.Size = new System.Drawing.Size(100, 16);
            this.Label8.TabIndex = 46;
            this.Label8.Text = "背景色";
            //
            //lblFinishFill
            //
            this.lblFinishFill.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblFinishFill.Location = new System.Drawing.Point(416, 112);
            this.lblFinishFill.Name = "lblFinishFill";
            this.lblFinishFill.ReadOnly = true;
            this.lblFinishFill.Size = new System.Drawing.Size(176, 19);
            this.lblFinishFill.TabIndex = 45;
            this.lblFinishFill.Text = "";
            //
            //cmdFinishFill
            //
            this.cmdFinishFill.Location = new System.Drawing.Point(304, 112);
            this.cmdFinishFill.Name = "cmdFinishFill";
            this.cmdFinishFill.Size = new System.Drawing.Size(109, 20);
            this.cmdFinishFill.TabIndex = 44;
            this.cmdFinishFill.Text = "塗りつぶし";
            this.cmdFinishFill.Click += new System.EventHandler(this.cmdFinishFill_Click);
            //
            //_lblFinishFillColor_1
            //
            this._lblFinishFillColor_1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._lblFinishFillColor_1.Location = new System.Drawing.Point(416, 80);
            this._lblFinishFillColor_1.Name = "_lblFinishFillColor_1";
            this._lblFinishFillColor_1.ReadOnly = true;
            this._lblFinishFillColor_1.Size = new System.Drawing.Size(176, 19);
            this._lblFinishFillColor_1.TabIndex = 43;
            this._lblFinishFillColor_1.Text = "";
            //
            //_lblFinishFillColor_0
            //
            this._lblFinishFillColor_0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._lblFinishFillColor_0.Location = new System.Drawing.Point(416, 48);
            this._lblFinishFillColor_0.Name = "_lblFinishFillColor_0";
            this._lblFinishFillColor_0.ReadOnly = true;
            this._lblFinishFillColor_0.Size = new System.Drawing.Size(176, 19);
            this._lblFinishFillColor_0.TabIndex = 41;
            this._lblFinishFillColor_0.Text = "";
            //
            //lblFinishLineColor
            //
            this.lblFinishLineColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblFinishLineColor.Location = new System.Drawing.Point(416, 16);
            this.lblFinishLineColor.Name = "lblFinishLineColor";
            this.lblFinishLineColor.ReadOnly = true;
            this.lblFinishLineColor.Size = new System.Drawing.Size(176, 19);
            this.lblFinishLineColor.TabIndex = 39;
            this.lblFinishLineColor.Text = "";
            //
            //cmdFinishLineColor
            //
            this.cmdFinishLineColor.Location = new System.Drawing.Point(304, 16);
            this.cmdFinishLineColor.Name = "cmdFinishLineColor";
            this.cmdFinishLineColor.Size = new System.Drawing.Size(109, 20);
            this.cmdFinishLineColor.TabIndex = 38;
            this.cmdFinishLineColor.Text = "線の色(&K)";
            this.cmdFinishLineColor.Click += new System.EventHandler(this.cmdFinishLineColor_Click);
            //
            //lblFinishLine
            //
            this.lblFinishLine.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblFinishLine.Location = new System.Drawing.Point(112, 112);
            this.lblFinishLine.Name = "lblFinishLine";
            this.lblFinishLine.ReadOnly = true;
            this.lblFinishLine.Size = new System.Drawing.Size(176, 19);
            this.lblFinishLine.TabIndex = 37;
            this.lblFinishLine.Text = "";
            //
            //cmdFinishLine
            //
            this.cmdFinishLine.Location = new System.Drawing.Point(0, 112);
            this.cmdFinishLine.Name = "cmdFinishLine";
            this.cmdFinishLine.Size = new System.Drawing.Size(109, 20);
            this.cmdFinishLine.TabIndex = 36;
            this.cmdFinishLine.Text = "線";
            this.cmdFinishLine.Click += new System.EventHandler(this.cmdFinishLine_Click);
            //
            //lblFinishAngle
            //
            this.lblFinishAngle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblFinishAngle.Location = new System.Drawing.Point(112, 80);
            this.lblFinishAngle.Name = "lblFinishAngle";
            this.lblFinishAngle.ReadOnly = true;
            this.lblFinishAngle.Size = new System.Drawing.Size(176, 19);
            this.lblFinishAngle.TabIndex = 35;
            this.lblFinishAngle.Text = "";
            //
            //cmdFinishAngle
            //
            this.cmdFinishAngle.Location = new System.Drawing.Point(0, 80);
            this.cmdFinishAngle.Name = "cmdFinishAngle";
            this.cmdFinishAngle.Size = new System.Drawing.Size(109, 20);
            this.cmdFinishAngle.TabIndex = 34;
            this.cmdFinishAngle.Text = "角度";
            this.cmdFinishAngle.Click += new System.EventHandler(this.cmdFinishAngle_Click);
            //
            //lblFinishSize
            //
            this.lblFinishSize.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblFinishSize.Location = new System.Drawing.Point(112, 48);
            this.lblFinishSize.Name = "lblFinishSize";
            this.lblFinishSize.ReadOnly = true;
            this.lblFinishSize.Size = new System.Drawing.Size(176, 19);
            this.lblFinishSize.TabIndex = 33;
            this.lblFinishSize.Text = "";
            //
            //cmdFinishSize
            //
            this.cmdFinishSize.Location = new System.Drawing.Point(0, 48);
            this.cmdFinishSize.Name = "cmdFinishSize";
            this.cmdFinishSize.Size = new System.Drawing.Size(109, 20);
            this.cmdFinishSize.TabIndex = 32;
            this.cmdFinishSize.Text = "大きさ";
            this.cmdFinishSize.Click += new System.EventHandler(this.cmdFinishSize_Click);
            //
            //lblFinishShape
            //
            this.lblFinishShape.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblFinishShape.Location = new System.Drawing.Point(112, 16);
            this.lblFinishShape.Name = "lblFinishShape";
            this.lblFinishShape.ReadOnly = true;
            this.lblFinishShape.Size = new System.Drawing.Size(176, 19);
            this.lblFinishShape.TabIndex = 31;
            this.lblFinishShape.Text = "";
            //
            //cmdFinishShape
            //
            this.cmdFinishShape.Location = new System.Drawing.Point(0, 16);
            this.cmdFinishShape.Name = "cmdFinishShape";
            this.cmdFinishShape.Size = new System.Drawing.Size(109, 20);
            this.cmdFinishShape.TabIndex = 30;
            this.cmdFinishShape.Text = "形状(&E)";
            this.cmdFinishShape.Click += new System.EventHandler(this.cmdFinishShape_Click);
            //
            //_tabOperation_TabPage3
            //
            this._tabOperation_TabPage3.Controls.Add(this.frPiece);
            this._tabOperation_TabPage3.Controls.Add(this.lblIsVisible);
            this._tabOperation_TabPage3.Controls.Add(this.cmdIsVisible);
            this._tabOperation_TabPage3.Controls.Add(this.cmdHiddenAll);
            this._tabOperation_TabPage3.Controls.Add(this.chkHidden);
            this._tabOperation_TabPage3.Location = new System.Drawing.Point(4, 24);
            this._tabOperation_TabPage3.Name = "_tabOperation_TabPage3";
            this._tabOperation_TabPage3.Size = new System.Drawing.Size(596, 144);
            this._tabOperation_TabPage3.TabIndex = 3;
            this._tabOperation_TabPage3.Text = "表示";
            //
            //frPiece
            //
            this.frPiece.Controls.Add(this.cmdShowAllPiece);
            this.frPiece.Controls.Add(this.chkPieceHidden);
            this.frPiece.Location = new System.Drawing.Point(0, 80);
            this.frPiece.Name = "frPiece";
            this.frPiece.Size = new System.Drawing.Size(224, 56);
            this.frPiece.TabIndex = 4;
            this.frPiece.TabStop = false;
            this.frPiece.Text = "ピース";
            //
            //cmdShowAllPiece
            //
            this.cmdShowAllPiece.Location = new System.Drawing.Point(104, 24);
            this.cmdShowAllPiece.Name = "cmdShowAllPiece";
            this.cmdShowAllPiece.Size = new System.Drawing.Size(112, 20);
            this.cmdShowAllPiece.TabIndex = 1;
            this.cmdShowAllPiece.Text = "全ピース表示(&A)";
            this.cmdShowAllPiece.Click += new System.EventHandler(this.cmdShowAllPiece_Click);
            //
            //chkPieceHidden
            //
            this.chkPieceHidden.Checked = true;
            this.chkPieceHidden.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            this.chkPieceHidden.Location = new System.Drawing.Point(8, 24);
            this.chkPieceHidden.Name = "chkPieceHidden";
            this.chkPieceHidden.TabIndex = 0;
            this.chkPieceHidden.Text = "Hidden(&I)";
            this.chkPieceHidden.CheckedChanged += new System.EventHandler(this.chkPieceHidden_CheckedChanged);
            //
            //lblIsVisible
            //
            this.lblIsVisible.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblIsVisible.Location = new System.Drawing.Point(96, 48);
            this.lblIsVisible.Name = "lblIsVisible";
            this.lblIsVisible.ReadOnly = true;
            this.lblIsVisible.Size = new System.Drawing.Size(128, 19);
            this.lblIsVisible.TabIndex = 3;
            this.lblIsVisible.Text = "";
            //
            //cmdIsVisible
            //
            this.cmdIsVisible.Location = new System.Drawing.Point(0, 48);
            this.cmdIsVisible.Name = "cmdIsVisible";
            this.cmdIsVisible.Size = new System.Drawing.Size(88, 20);
            this.cmdIsVisible.TabIndex = 2;
            this.cmdIsVisible.Text = "IsVisible(&V)";
            this.cmdIsVisible.Click += new System.EventHandler(this.cmdIsVisible_Click);
            //
            //cmdHiddenAll
            //
            this.cmdHiddenAll.Location = new System.Drawing.Point(104, 8);
            this.cmdHiddenAll.Name = "cmdHiddenAll";
            this.cmdHiddenAll.Size = new System.Drawing.Size(120, 23);
            this.cmdHiddenAll.TabIndex = 1;
            this.cmdHiddenAll.Text = "すべて表示(&D)";
            this.cmdHiddenAll.Click += new System.EventHandler(this.cmdHiddenAll_Click);
            //
            //chkHidden
            //
            this.chkHidden.Checked = true;
            this.chkHidden.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            this.chkHidden.Location = new System.Drawing.Point(0, 8);
            this.chkHidden.Name = "chkHidden";
            this.chkHidden.TabIndex = 0;
            this.chkHidden.Text = "非表示(&H)";
            this.chkHidden.CheckedChanged += new System.EventHandler(this.chkHidden_CheckedChanged);
            //
            //_tabOperation_TabPage4
            //
            this._tabOperation_TabPage4.Controls.Add(this.lblHitTestResult);
            this._tabOperation_TabPage4.Controls.Add(this.lblHitTest);
            this._tabOperation_TabPage4.Controls.Add(this.cmdHitTestTargetAll);
            this._tabOperation_TabPage4.Controls.Add(this.chkHitTestTarget);
            this._tabOperation_TabPage4.Controls.Add(this.lblHitTestWidth);
            this._tabOperation_TabPage4.Controls.Add(this.cmdHitTestWidth);
            this._tabOperation_TabPage4.Location = new System.Drawing.Point(4, 24);
            this._tabOperation_TabPage4.Name = "_tabOperation_TabPage4";
            this._tabOperation_TabPage4.Size = new System.Drawing.Size(596, 144);
            this._tabOperation_TabPage4.TabIndex = 4;
            this._tabOperation_TabPage4.Text = "ヒットテスト";
            //
            //lblHitTestResult
            //
            this.lblHitTestResult.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblHitTestResult.Location = new System.Drawing.Point(88, 80);
            this.lblHitTestResult.Name = "lblHitTestResult";
            this.lblHitTestResult.ReadOnly = true;
            this.lblHitTestResult.Size = new System.Drawing.Size(160, 19);
            this.lblHitTestResult.TabIndex = 5;
            this.lblHitTestResult.Text = "";
            //
            //lblHitTest
            //
            this.lblHitTest.Location = new System.Drawing.Point(0, 80);
            this.lblHitTest.Name = "lblHitTest";
            this.lblHitTest.Size = new System.Drawing.Size(72, 20);
            this.lblHitTest.TabIndex = 4;
            this.lblHitTest.Text = "結果";
            //
            //cmdHitTestTargetAll
            //
            this.cmdHitTestTargetAll.Location = new System.Drawing.Point(88, 48);
            this.cmdHitTestTargetAll.Name = "cmdHitTestTargetAll";
            this.cmdHitTestTargetAll.Size = new System.Drawing.Size(160, 20);
            this.cmdHitTestTargetAll.TabIndex = 3;
            this.cmdHitTestTargetAll.Text = "全て対象(&G)";
            this.cmdHitTestTargetAll.Click += new System.EventHandler(this.cmdHitTestTargetAll_Click);
            //
            //chkHitTestTarget
            //
            this.chkHitTestTarget.Checked = true;
            this.chkHitTestTarget.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            this.chkHitTestTarget.Location = new System.Drawing.Point(0, 48);
            this.chkHitTestTarget.Name = "chkHitTestTarget";
            this.chkHitTestTarget.Size = new System.Drawing.Size(72, 20);
            this.chkHitTestTarget.TabIndex = 2;
            this.chkHitTestTarget.Text = "対象(&T)";
            this.chkHitTestTarget.CheckedChanged += new System.EventHandler(this.chkHitTestTarget_CheckedChanged);
            //
            //lblHitTestWidth
            //
            this.lblHitTestWidth.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblHitTestWidth.Location = new System.Drawing.Point(88, 16);
            this.lblHitTestWidth.Name = "lblHitTestWidth";
            this.lblHitTestWidth.ReadOnly = true;
            this.lblHitTestWidth.Size = new System.Drawing.Size(160, 19);
            this.lblHitTestWidth.TabIndex = 1;
            this.lblHitTestWidth.Text = "";
            //
            //cmdHitTestWidth
            //
            this.cmdHitTestWidth.Location = new System.Drawing.Point(0, 16);
            this.cmdHitTestWidth.Name = "cmdHitTestWidth";
            this.cmdHitTestWidth.Size = new System.Drawing.Size(80, 20);
            this.cmdHitTestWidth.TabIndex = 0;
            this.cmdHitTestWidth.Text = "幅(&W)";
            this.cmdHitTestWidth.Click += new System.EventHandler(this.cmdHitTestWidth_Click);
            //
            //_tabOperation_TabPage5
            //
            this._tabOperation_TabPage5.Controls.Add(this.cmdSaveFile);
            this._tabOperation_TabPage5.Controls.Add(this.cmdPrint);
            this._tabOperation_TabPage5.Location = new System.Drawing.Point(4, 24);
            this._tabOperation_TabPage5.Name = "_tabOperation_TabPage5";
            this._tabOperation_TabPage5.Size = new System.Drawing.Size(596, 144);
            this._tabOperation_TabPage5.TabIndex = 5;
            this._tabOperation_TabPage5.Text = "出力";
            //
            //cmdSaveFile
            //
            this.cmdSaveFile.Location = new System.Drawing.Point(0, 48);
            this.cmdSaveFile.Name = "cmdSaveFile";
            this.cmdSaveFile.Size = new System.Drawing.Size(136, 20);
            this.cmdSaveFile.TabIndex = 1;
            this.cmdSaveFile.Text = "保存(&S)";
            this.cmdSaveFile.Click += new System.EventHandler(this.cmdSaveFile_Click);
            //
            //cmdPrint
            //
            this.cmdPrint.Location = new System.Drawing.Point(0, 16);
            this.cmdPrint.Name = "cmdPrint";
            this.cmdPrint.Size = new System.Drawing.Size(136, 20);
            this.cmdPrint.TabIndex = 0;
            this.cmdPrint.Text = "印刷(&P)";
            this.cmdPrint.Click += new System.EventHandler(this.cmdPrint_Click);
            //
            //_cmdOperation_0
            //
            this._cmdOperation_0.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._cmdOperation_0.Location = new System.Drawing.Point(536, 464);
            this._cmdOperation_0.Name = "_cmdOperation_0";
            this._cmdOperation_0.TabIndex = 16;
            this._cmdOperation_0.Text = "終了";
            this._cmdOperation_0.Click += new System.EventHandler(this._cmdOperation_0_Click);
            //
            //menuPiece
            //
            this.menuPiece.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuConnect,
            this.menuDelete});
            this.menuPiece.Popup += new System.EventHandler(this.menuPiece_Popup);
            //
            //menuConnect
            //
            this.menuConnect.Index = 0;
            this.menuConnect.Text = "連結";
            this.menuConnect.Popup += new System.EventHandler(this.menuConnect_Popup);
            this.menuConnect.Click += new System.EventHandler(this.menuConnect_Click);
            //
            //menuDelete
            //
            this.menuDelete.Index = 1;
            this.menuDelete.Text = "削除";
            this.menuDelete.Click += new System.EventHandler(this.menuDelete_Click);
            //
            //menuRelatedLine
            //
            this.menuRelatedLine.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuArrowLeft,
            this.menuArrowRight,
            this.menuArrowBoth});
            //
            //menuArrowLeft
            //
            this.menuArrowLeft.Index = 0;
            this.menuArrowLeft.Text = "←－";
            this.menuArrowLeft.Click += new System.EventHandler(this.menuArrowLeft_Click);
            //
            //menuArrowRight
            //
            this.menuArrowRight.Index = 1;
            this.menuArrowRight.Text = "－→";
            this.menuArrowRight.Click += new System.EventHandler(this.menuArrowRight_Click);
            //
            //menuArrowBoth
            //
            this.menuArrowBoth.Index = 2;
            this.menuArrowBoth.Text = "←→";
            this.menuArrowBoth.Click += new System.EventHandler(this.menuArrowBoth_Click);
            //
            //TWinForm
            //
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
            this.ClientSize = new System.Drawing.Size(622, 496);
            this.Controls.Add(this._cmdOperation_0);
            this.Controls.Add(this.tabOperation);
            this.Controls.Add(this.KnTView1);
            this.Controls.Add(this.lblClick);
            this.Controls.Add(this.picAlert);
            this.Controls.Add(this.lblDescription);
            this.Name = "TWinForm";
            this.Text = "ﾀｲﾑ ﾋﾞｭｰ 機能紹介 - 関係線";
            this.Load += new System.EventHandler(this.TWinForm_Load);
            this.KnTView1.EndInit();
            this.tabOperation.ResumeLayout(false);
            this._tabOperation_TabPage0.ResumeLayout(false);
            this._tabOperation_TabPage1.ResumeLayout(false);
            this._tabOperation_TabPage2.ResumeLayout(false);
            this._tabOperation_TabPage3.ResumeLayout(false);
            this.frPiece.ResumeLayout(false);
            this._tabOperation_TabPage4.ResumeLayout(false);
            this._tabOperation_TabPage5.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        protected override void Dispose(bool Disposing)
        {
            if (Disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(Disposing);
        }

        internal void InitColorList()
        {
            this.m_colorList = new ArrayList();

            var ColorProp = new TColorProp();
            ColorProp.Name = "赤";
            ColorProp.Value = ColorTranslator.ToOle(Color.Red);
            this.m_colorList.Add(ColorProp);

            ColorProp = new TColorProp();
            ColorProp.Name = "緑";
            ColorProp.Value = ColorTranslator.ToOle(Color.Lime);
            this.m_colorList.Add(ColorProp);

            ColorProp = new TColorProp();
            ColorProp.Name = "青";
            ColorProp.Value = ColorTranslator.ToOle(Color.Blue);
            this.m_colorList.Add(ColorProp);

            ColorProp = new TColorProp();
            ColorProp.Name = "黄色";
            ColorProp.Value = ColorTranslator.ToOle(Color.Yellow);
            this.m_colorList.Add(ColorProp);

            ColorProp = new TColorProp();
            ColorProp.Name = "白";
            ColorProp.Value = ColorTranslator.ToOle(Color.White);
            this.m_colorList.Add(ColorProp);

            ColorProp = new TColorProp();
            ColorProp.Name = "黒";
            ColorProp.Value = ColorTranslator.ToOle(Color.Black);
            this.m_colorList.Add(ColorProp);

            ColorProp = new TColorProp();
            ColorProp.Name = "水色";
            ColorProp.Value = ColorTranslator.ToOle(Color.Cyan);
            this.m_colorList.Add(ColorProp);

            ColorProp = new TColorProp();
            ColorProp.Name = "マゼンタ";
            ColorProp.Value = ColorTranslator.ToOle(Color.Magenta);
            this.m_colorList.Add(ColorProp);

            ColorProp = new TColorProp();
            ColorProp.Name = "薄赤";
            ColorProp.Value = 8421631;
            this.m_colorList.Add(ColorProp);

            ColorProp = new TColorProp();
            ColorProp.Name = "オレンジ";
            ColorProp.Value = 8438015;
            this.m_colorList.Add(ColorProp);

            ColorProp = new TColorProp();
            ColorProp.Name = "薄黄色";
            ColorProp.Value = 8454143;
            this.m_colorList.Add(ColorProp);

            ColorProp = new TColorProp();
            ColorProp.Name = "薄緑";
            ColorProp.Value = 8454016;
            this.m_colorList.Add(ColorProp);

            ColorProp = new TColorProp();
            ColorProp.Name = "薄水色";
            ColorProp.Value = 16777088;
            this.m_colorList.Add(ColorProp);

            ColorProp = new TColorProp();
            ColorProp.Name = "薄青";
            ColorProp.Value = 16744576;
            this.m_colorList.Add(ColorProp);

            ColorProp = new TColorProp();
            ColorProp.Name = "薄マゼンタ";
            ColorProp.Value = 16744703;
            this.m_colorList.Add(ColorProp);

            ColorProp = new TColorProp();
            ColorProp.Name = "薄灰色";
            ColorProp.Value = 14737632;
            this.m_colorList.Add(ColorProp);

            ColorProp = new TColorProp();
            ColorProp.Name = "灰色";
            ColorProp.Value = 12632256;
            this.m_colorList.Add(ColorProp);

            ColorProp = new TColorProp();
            ColorProp.Name = "スクロールバー";
            ColorProp.Value = ColorTranslator.ToOle(SystemColors.ScrollBar);
            this.m_colorList.Add(ColorProp);

            ColorProp = new TColorProp();
            ColorProp.Name = "デスクトップ";
            ColorProp.Value = ColorTranslator.ToOle(SystemColors.Desktop);
            this.m_colorList.Add(ColorProp);

            ColorProp = new TColorProp();
            ColorProp.Name = "ActiveWindowのタイトルバー";
            ColorProp.Value = ColorTranslator.ToOle(SystemColors.ActiveCaption);
            this.m_colorList.Add(ColorProp);

            ColorProp = new TColorProp();
            ColorProp.Name = "非ActiveWindowのタイトルバー";
            ColorProp.Value = ColorTranslator.ToOle(SystemColors.InactiveCaption);
            this.m_colorList.Add(ColorProp);

            ColorProp = new TColorProp();
            ColorProp.Name = "メニューの背景色";
            ColorProp.Value = ColorTranslator.ToOle(SystemColors.Menu);
            this.m_colorList.Add(ColorProp);

            ColorProp = new TColorProp();
            ColorProp.Name = "ウィンドウの背景色";
            ColorProp.Value = ColorTranslator.ToOle(SystemColors.Window);
            this.m_colorList.Add(ColorProp);

            ColorProp = new TColorProp();
            ColorProp.Name = "ウィンドウのフレーム";
            ColorProp.Value = ColorTranslator.ToOle(SystemColors.WindowFrame);
            this.m_colorList.Add(ColorProp);

            ColorProp = new TColorProp();
            ColorProp.Name = "メニューの文字";
            ColorProp.Value = ColorTranslator.ToOle(SystemColors.MenuText);
            this.m_colorList.Add(ColorProp);

            ColorProp = new TColorProp();
            ColorProp.Name = "ウィンドウの文字";
            ColorProp.Value = ColorTranslator.ToOle(SystemColors.WindowText);
            this.m_colorList.Add(ColorProp);

            ColorProp = new TColorProp();
            ColorProp.Name = "キャプションの文字";
            ColorProp.Value = ColorTranslator.ToOle(SystemColors.ActiveCaptionText);
            this.m_colorList.Add(ColorProp);

            ColorProp = new TColorProp();
            ColorProp.Name = "ActiveWindowの境界";
            ColorProp.Value = ColorTranslator.ToOle(Color.FromKnownColor(KnownColor.ActiveBorder));
            this.m_colorList.Add(ColorProp);

            ColorProp = new TColorProp();
            ColorProp.Name = "非ActiveWindowの境界";
            ColorProp.Value = ColorTranslator.ToOle(Color.FromKnownColor(KnownColor.InactiveBorder));
            this.m_colorList.Add(ColorProp);

            ColorProp = new TColorProp();
            ColorProp.Name = "MDIアプリケーションの背景色";
            ColorProp.Value = ColorTranslator.ToOle(Color.FromKnownColor(KnownColor.AppWorkspace));
            this.m_colorList.Add(ColorProp);

            ColorProp = new TColorProp();
            ColorProp.Name = "コントロールの背景色";
            ColorProp.Value = ColorTranslator.ToOle(Color.FromKnownColor(KnownColor.Highlight));
            this.m_colorList.Add(ColorProp);

            ColorProp = new TColorProp();
            ColorProp.Name = "コントロールの文字";
            ColorProp.Value = ColorTranslator.ToOle(Color.FromKnownColor(KnownColor.HighlightText));
            this.m_colorList.Add(ColorProp);

            ColorProp = new TColorProp();
            ColorProp.Name = "ボタンの表面の立体的な表示";
            ColorProp.Value = ColorTranslator.ToOle(Color.FromKnownColor(KnownColor.Control));
            this.m_colorList.Add(ColorProp);

            ColorProp = new TColorProp();
            ColorProp.Name = "ボタンの端の立体的な表示";
            ColorProp.Value = ColorTranslator.ToOle(Color.FromKnownColor(KnownColor.ControlDark));
            this.m_colorList.Add(ColorProp);

            ColorProp = new TColorProp();
            ColorProp.Name = "淡色表示(無効)の文字";
            ColorProp.Value = ColorTranslator.ToOle(Color.FromKnownColor(KnownColor.GrayText));
            this.m_colorList.Add(ColorProp);

            ColorProp = new TColorProp();
            ColorProp.Name = "プッシュボタンの文字";
            ColorProp.Value = ColorTranslator.ToOle(Color.FromKnownColor(KnownColor.ControlText));
            this.m_colorList.Add(ColorProp);

            ColorProp = new TColorProp();
            ColorProp.Name = "非アクティブキャプションの文字";
            ColorProp.Value = ColorTranslator.ToOle(Color.FromKnownColor(KnownColor.InactiveCaptionText));
            this.m_colorList.Add(ColorProp);

            ColorProp = new TColorProp();
            ColorProp.Name = "3Dで最も明るく表示する要素";
            ColorProp.Value = ColorTranslator.ToOle(Color.FromKnownColor(KnownColor.ControlLightLight));
            this.m_colorList.Add(ColorProp);

            ColorProp = new TColorProp();
            ColorProp.Name = "3Dで最も暗く表示する要素";
            ColorProp.Value = ColorTranslator.ToOle(Color.FromKnownColor(KnownColor.ControlDarkDark));
            this.m_colorList.Add(ColorProp);

            ColorProp = new TColorProp();
            ColorProp.Name = "3Dで2番目に明るく表示する要素";
            ColorProp.Value = ColorTranslator.ToOle(Color.FromKnownColor(KnownColor.ControlLight));
            this.m_colorList.Add(ColorProp);

            ColorProp = new TColorProp();
            ColorProp.Name = "ツールヒントの文字";
            ColorProp.Value = ColorTranslator.ToOle(Color.FromKnownColor(KnownColor.InfoText));
            this.m_colorList.Add(ColorProp);

            ColorProp = new TColorProp();
            ColorProp.Name = "ツールヒントの背景色";
            ColorProp.Value = ColorTranslator.ToOle(Color.FromKnownColor(KnownColor.Info));
            this.m_colorList.Add(ColorProp);

        }

        internal KnTViewLib.RelatedLine AddRelatedLine(KnTViewLib.Piece pieceA, KnTViewLib.Piece pieceB, int intIndex)
        {
            KnTViewLib.RelatedLine Rel = pieceA.RelatedLines.Add(null, null);
            Rel.MiniHeightToPiece = 10f;
            Rel.Tag = intIndex.ToString();
            Rel.Connect(pieceB);

            switch (intIndex)
            {
                case 1:
                    Rel.StartShape.Shape = KnTViewLib.TivArrowShape.tivArrowShapeNormal;
                    Rel.FinishShape.Shape = KnTViewLib.TivArrowShape.tivArrowShapeNull;
                    break;
                
                case 2:
                    Rel.StartShape.Shape = KnTViewLib.TivArrowShape.tivArrowShapeNormal;
                    break;
            }

            return Rel;
        }

        internal void SelectRelatedLine(KnTViewLib.RelatedLine lineSelect)
        {
            if (m_line != null)
            {
                m_line.Line.Color = (uint)m_PrevLineColor;
                m_line.StartShape.Line.Color = (uint)m_PrevStartLineColor;
                m_line.FinishShape.Line.Color = (uint)m_PrevFinishLineColor;
            }

            m_line = lineSelect;

            m_PrevLineColor = (int)m_line.Line.Color;
            m_PrevStartLineColor = (int)m_line.StartShape.Line.Color;
            m_PrevFinishLineColor = (int)m_line.FinishShape.Line.Color;

            m_line.Line.Color = System.Convert.ToUInt32(System.Drawing.ColorTranslator.ToOle(Color.Red));
            m_line.StartShape.Line.Color = m_line.Line.Color;
            m_line.FinishShape.Line.Color = m_line.Line.Color;

            if(m_line.Hidden == true)
            {
                chkHidden.CheckState = System.Windows.Forms.CheckState.Checked;
            }
            else
            {
                chkHidden.CheckState = System.Windows.Forms.CheckState.Unchecked;
            }

            if (m_line.HitTestTarget == true)
            {
                chkHitTestTarget.CheckState = System.Windows.Forms.CheckState.Checked;
            }
            else
            {
                chkHitTestTarget.CheckState = System.Windows.Forms.CheckState.Unchecked;
            }

            lblColor.Text = GetColorName((int)m_line.Line.Color);
            lblHitTestWidth.Text = m_line.HitTestWidth.ToString();
            _lblMiniHeight_0.Text = m_line.MiniWidthToPiece.ToString();
            _lblMiniHeight_1.Text = m_line.MiniHeightToPiece.ToString();
            _lblRelPoint_0.Text = m_line.FinishRelPoint.X.ToString();
            _lblRelPoint_1.Text = m_line.FinishRelPoint.Y.ToString();
            lblStyle.Text = GetStyleName(m_line.Style);
            lblLineStyle.Text = GetLineStyleName(m_line.Line.Style);

            lblStartShape.Text = GetArrowShapeName(m_line.StartShape.Shape, System.Convert.ToInt32(m_line.StartShape.LenToBreak));
            lblStartSize.Text = m_line.StartShape.Length.ToString();
            lblStartAngle.Text = m_line.StartShape.Angle.ToString();
            lblStartLine.Text = GetLineStyleName(m_line.StartShape.Line.Style);
            lblStartLineColor.Text = GetColorName((int)m_line.StartShape.Line.Color);
            _lblStartFillColor_0.Text = GetColorName((int)m_line.StartShape.Fill.ForeColor);
            _lblStartFillColor_1.Text = GetColorName((int)m_line.StartShape.Fill.BackColor);
            lblStartFill.Text = GetFillPatternName(m_line.StartShape.Fill.Pattern);

            lblFinishShape.Text = GetArrowShapeName(m_line.FinishShape.Shape, System.Convert.ToInt32(m_line.FinishShape.LenToBreak));
            lblFinishSize.Text = m_line.FinishShape.Length.ToString();
            lblFinishAngle.Text = m_line.FinishShape.Angle.ToString();
            lblFinishLine.Text = GetLineStyleName(m_line.FinishShape.Line.Style);
            lblFinishLineColor.Text = GetColorName((int)m_line.FinishShape.Line.Color);
            _lblFinishFillColor_0.Text = GetColorName((int)m_line.FinishShape.Fill.ForeColor);
            _lblFinishFillColor_1.Text = GetColorName((int)m_line.FinishShape.Fill.BackColor);
            lblFinishFill.Text = GetFillPatternName(m_line.FinishShape.Fill.Pattern);
        }

        internal void SelectPiece(KnTViewLib.Piece pieceSelect)
        {
            m_piece = pieceSelect;

            if(m_piece.Hidden == true)
            {
                chkPieceHidden.CheckState = System.Windows.Forms.CheckState.Checked;
            }
            else
            {
                chkPieceHidden.CheckState = System.Windows.Forms.CheckState.Unchecked;
            }
        }

        internal void ClearSelectedPieces(AxKnTViewLib.AxKnTView tvTarget)
        {
            int intCount = tvTarget.SelectedPieces.Count;

            if (intCount >= 1)
            {
                do
                {
                    tvTarget.SelectedPieces[intCount].Selected = false;
                    intCount = intCount - 1;
                } while (intCount >= 1);
            }
        }

        internal void DeleteSelectedPieces(AxKnTViewLib.AxKnTView tvTarget)
        {
            int intCount;

            var Pieces = tvTarget.SelectedPieces;
            intCount = Pieces.Count;

            if (intCount >= 1)
            {
                do
                {
                    var Item = tvTarget.Items[Pieces[intCount].ItemIndex];
                    Item.Pieces.Remove(Pieces[intCount].Index);
                    intCount = intCount - 1;
                } while (intCount >= 1);
            }
        }

        internal KnTViewLib.TivLineStyle GetNextLineStyle(KnTViewLib.TivLineStyle styleCurrent, TextBox lbl)
        {
            KnTViewLib.TivLineStyle Style = KnTViewLib.TivLineStyle.tivLineNull;

            switch (styleCurrent)
            {
                case KnTViewLib.TivLineStyle.tivLineSolid:
                    Style = KnTViewLib.TivLineStyle.tivLineDash;
                    break;
                
                case KnTViewLib.TivLineStyle.tivLineDash:
                    Style = KnTViewLib.TivLineStyle.tivLineDashDot;
                    break;
                
                case KnTViewLib.TivLineStyle.tivLineDashDot:
                    Style = KnTViewLib.TivLineStyle.tivLineDashDotDot;
                    break;
                
                case KnTViewLib.TivLineStyle.tivLineDashDotDot:
                    Style = KnTViewLib.TivLineStyle.tivLineDot;
                    break;
                
                case KnTViewLib.TivLineStyle.tivLineDot:
                    Style = KnTViewLib.TivLineStyle.tivLineNull;
                    break;
                
                case KnTViewLib.TivLineStyle.tivLineNull:
                    Style = KnTViewLib.TivLineStyle.tivLineSolid;
                    break;
            }

            lbl.Text = GetLineStyleName(Style);

            return Style;
        }

        internal string GetLineStyleName(KnTViewLib.TivLineStyle styleCurrent)
        {
            string GetLineStyleName = "tivLineNull";

            switch (styleCurrent)
            {
                case KnTViewLib.TivLineStyle.tivLineSolid:
                    GetLineStyleName = "tivLineSolid";
                    break;
                
                case KnTViewLib.TivLineStyle.tivLineDash:
                    GetLineStyleName = "tivLineDash";
                    break;
                
                case KnTViewLib.TivLineStyle.tivLineDashDot:
                    GetLineStyleName = "tivLineDashDot";
                    break;
                
                case KnTViewLib.TivLineStyle.tivLineDashDotDot:
                    GetLineStyleName = "tivLineDashDotDot";
                    break;
                
                case KnTViewLib.TivLineStyle.tivLineDot:
                    GetLineStyleName = "tivLineDot";
                    break;
                
                case KnTViewLib.TivLineStyle.tivLineNull:
                    GetLineStyleName = "tivLineNull";
                    break;
            }

            return GetLineStyleName;
        }

        internal int GetNextColor(int color, TextBox lbl)
        {
            int getNextColor;

            TColorProp ColorProp = m_colorList[0] as TColorProp;

            int intloop = 0;

            while (intloop < m_colorList.Count)
            {
                if ((m_colorList[intloop] as TColorProp).Value == color)
                {
                    if (intloop < m_colorList.Count - 1)
                    {
                        ColorProp = m_colorList[intloop + 1] as TColorProp;
                    }
                    else
                    {
                        ColorProp = m_colorList[0] as TColorProp;
                    }

                    intloop = m_colorList.Count;
                }
                else
                {
                    intloop = intloop + 1;
                }
            }

            lbl.Text = ColorProp.Name;
            getNextColor = ColorProp.Value;

            return getNextColor;
        }

        internal string GetColorName(int color)
        {
            string getColorName;

            TColorProp ColorProp = null;

            int intloop = 0;

            while (intloop < m_colorList.Count)
            {
                ColorProp = m_colorList[intloop] as TColorProp;
                if (ColorProp.Value == color)
                {
                    break;
                }
                else
                {
                    intloop = intloop + 1;
                }
            }

            if (intloop == m_colorList.Count)
            {
                ColorProp = m_colorList[0] as TColorProp;
            }

            getColorName = ColorProp.Name;

            return getColorName;
        }

        internal KnTViewLib.TivFillPattern GetNextFillPattern(KnTViewLib.TivFillPattern pattern, TextBox lbl)
        {
            KnTViewLib.TivFillPattern Pattern = KnTViewLib.TivFillPattern.tivPatternNull;

            switch (pattern)
            {
                case KnTViewLib.TivFillPattern.tivPattern10Percent:
                    Pattern = KnTViewLib.TivFillPattern.tivPattern20Percent;
                    break;
                
                case KnTViewLib.TivFillPattern.tivPattern20Percent:
                    Pattern = KnTViewLib.TivFillPattern.tivPattern25Percent;
                    break;
                
                case KnTViewLib.TivFillPattern.tivPattern25Percent:
                    Pattern = KnTViewLib.TivFillPattern.tivPattern30Percent;
                    break;
                
                case KnTViewLib.TivFillPattern.tivPattern30Percent:
                    Pattern = KnTViewLib.TivFillPattern.tivPattern3D;
                    break;
                
                case KnTViewLib.TivFillPattern.tivPattern3D:
                    Pattern = KnTViewLib.TivFillPattern.tivPattern40Percent;
                    break;
                
                case KnTViewLib.TivFillPattern.tivPattern40Percent:
                    Pattern = KnTViewLib.TivFillPattern.tivPattern50Percent;
                    break;
                
                case KnTViewLib.TivFillPattern.tivPattern50Percent:
                    Pattern = KnTViewLib.TivFillPattern.tivPattern5Percent;
                    break;
                
                case KnTViewLib.TivFillPattern.tivPattern5Percent:
                    Pattern = KnTViewLib.TivFillPattern.tivPatternBackwardDiagonal;
                    break;
                
                case KnTViewLib.TivFillPattern.tivPatternBackwardDiagonal:
                    Pattern = KnTViewLib.TivFillPattern.tivPatternCross;
                    break;
                
                case KnTViewLib.TivFillPattern.tivPatternCross:
                    Pattern = KnTViewLib.TivFillPattern.tivPatternDiagonalCross;
                    break;
                
                case KnTViewLib.TivFillPattern.tivPatternDiagonalCross:
                    Pattern = KnTViewLib.TivFillPattern.tivPatternFineBackwardDiagonal;
                    break;
                
                case KnTViewLib.TivFillPattern.tivPatternFineBackwardDiagonal:
                    Pattern = KnTViewLib.TivFillPattern.tivPatternFineDiagonalCross;
                    break;
                
                case KnTViewLib.TivFillPattern.tivPatternFineDiagonalCross:
                    Pattern = KnTViewLib.TivFillPattern.tivPatternFineForwardDiagonal;
                    break;
                
                case KnTViewLib.TivFillPattern.tivPatternFineForwardDiagonal:
                    Pattern = KnTViewLib.TivFillPattern.tivPatternForwardDiagonal;
                    break;
                
                case KnTViewLib.TivFillPattern.tivPatternForwardDiagonal:
                    Pattern = KnTViewLib.TivFillPattern.tivPatternHorizontal;
                    break;
                
                case KnTViewLib.TivFillPattern.tivPatternHorizontal:
                    Pattern = KnTViewLib.TivFillPattern.tivPatternHorizontalGradation;
                    break;
                
                case KnTViewLib.TivFillPattern.tivPatternHorizontalGradation:
                    Pattern = KnTViewLib.TivFillPattern.tivPatternVertical;
                    break;
                
                case KnTViewLib.TivFillPattern.tivPatternVertical:
                    Pattern = KnTViewLib.TivFillPattern.tivPatternVerticalGradation;
                    break;
                
                case KnTViewLib.TivFillPattern.tivPatternVerticalGradation:
                    Pattern = KnTViewLib.TivFillPattern.tivPatternNull;
                    break;
                
                case KnTViewLib.TivFillPattern.tivPatternNull:
                    Pattern = KnTViewLib.TivFillPattern.tivPattern10Percent;
                    break;
            }

            lbl.Text = GetFillPatternName(Pattern);

            return Pattern;
        }

        internal string GetFillPatternName(KnTViewLib.TivFillPattern pattern)
        {
            string GetFillPatternName = "";

            switch (pattern)
            {
                case KnTViewLib.TivFillPattern.tivPattern10Percent:
                    GetFillPatternName = "tivPattern10Percent";
                    break;
                
                case KnTViewLib.TivFillPattern.tivPattern20Percent:
                    GetFillPatternName = "tivPattern20Percent";
                    break;
                
                case KnTViewLib.TivFillPattern.tivPattern25Percent:
                    GetFillPatternName = "tivPattern25Percent";
                    break;
                
                case KnTViewLib.TivFillPattern.tivPattern30Percent:
                    GetFillPatternName = "tivPattern30Percent";
                    break;
                
                case KnTViewLib.TivFillPattern.tivPattern3D:
                    GetFillPatternName = "tivPattern3D";
                    break;
                
                case KnTViewLib.TivFillPattern.tivPattern40Percent:
                    GetFillPatternName = "tivPattern40Percent";
                    break;
                
                case KnTViewLib.TivFillPattern.tivPattern50Percent:
                    GetFillPatternName = "tivPattern50Percent";
                    break;
                
                case KnTViewLib.TivFillPattern.tivPattern5Percent:
                    GetFillPatternName = "tivPattern5Percent";
                    break;
                
                case KnTViewLib.TivFillPattern.tivPatternBackwardDiagonal:
                    GetFillPatternName = "tivPatternBackwardDiagonal";
                    break;
                
                case KnTViewLib.TivFillPattern.tivPatternCross:
                    GetFillPatternName = "tivPatternCross";
                    break;
                
                case KnTViewLib.TivFillPattern.tivPatternDiagonalCross:
                    GetFillPatternName = "tivPatternDiagonalCross";
                    break;
                
                case KnTViewLib.TivFillPattern.tivPatternFineBackwardDiagonal:
                    GetFillPatternName = "tivPatternFineBackwardDiagonal";
                    break;
                
                case KnTViewLib.TivFillPattern.tivPatternFineDiagonalCross:
                    GetFillPatternName = "tivPatternFineDiagonalCross";
                    break;
                
                case KnTViewLib.TivFillPattern.tivPatternFineForwardDiagonal:
                    GetFillPatternName = "tivPatternFineForwardDiagonal";
                    break;
                
                case KnTViewLib.TivFillPattern.tivPatternForwardDiagonal:
                    GetFillPatternName = "tivPatternForwardDiagonal";
                    break;
                
                case KnTViewLib.TivFillPattern.tivPatternHorizontal:
                    GetFillPatternName = "tivPatternHorizontal";
                    break;
                
                case KnTViewLib.TivFillPattern.tivPatternHorizontalGradation:
                    GetFillPatternName = "tivPatternHorizontalGradation";
                    break;
                
                case KnTViewLib.TivFillPattern.tivPatternVertical:
                    GetFillPatternName = "tivPatternVertical";
                    break;
                
                case KnTViewLib.TivFillPattern.tivPatternVerticalGradation:
                    GetFillPatternName = "tivPatternVerticalGradation";
                    break;
                
                case KnTViewLib.TivFillPattern.tivPatternNull:
                    GetFillPatternName = "tivPatternNull";
                    break;
            }

            return GetFillPatternName;
        }

        internal string GetArrowShapeName(KnTViewLib.TivArrowShape styleCurrent, int lngLenToBeak)
        {
            string GetArrowShapeName = "";

            switch (styleCurrent)
            {
                case KnTViewLib.TivArrowShape.tivArrowShapeNormal:
                    GetArrowShapeName = "tivArrowShapeNormal";
                    break;
                
                case KnTViewLib.TivArrowShape.tivArrowShapeTriangle:
                    GetArrowShapeName = string.Format("tivArrowShapeTriangle／{0}", lngLenToBeak);
                    break;
                
                case KnTViewLib.TivArrowShape.tivArrowShapeCircle:
                    GetArrowShapeName = "tivArrowShapeCircle";
                    break;
                
                case KnTViewLib.TivArrowShape.tivArrowShapeNull:
                    GetArrowShapeName = "tivArrowShapeNull";
                    break;
            }

            return GetArrowShapeName;
        }

        internal string GetStyleName(KnTViewLib.TivRelLineStyle styleCurrent)
        {
            string GetStyleName = "";

            switch (styleCurrent)
            {
                case KnTViewLib.TivRelLineStyle.tivRelLineStyleBreakLater:
                    GetStyleName = "tivRelLineStyleBreakLater";
                    break;
                
                case KnTViewLib.TivRelLineStyle.tivRelLineStyleDiagonal:
                    GetStyleName = "tivRelLineStyleDiagonal";
                    break;
                
                case KnTViewLib.TivRelLineStyle.tivRelLineStyleBreakFirst:
                    GetStyleName = "tivRelLineStyleBreakFirst";
                    break;
            }

            return GetStyleName;
        }

        public TWinForm()
        {
            this.InitializeComponent();

            this.KnTView1.MouseDownEvent -= KnTView1_MouseDownEvent;
            this.KnTView1.MouseDownEvent += KnTView1_MouseDownEvent;

            this.KnTView1.KeyDownEvent -= KnTView1_KeyDownEvent;
            this.KnTView1.KeyDownEvent += KnTView1_KeyDownEvent;

            this.KnTView1.AfterPieceAdd -= KnTView1_AfterPieceAdd;
            this.KnTView1.AfterPieceAdd += KnTView1_AfterPieceAdd;

            this.InitColorList();
        }
    }
}
