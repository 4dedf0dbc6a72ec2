/*
 * Form that fills a KnTView ActiveX grid with sample rows and lets the user switch each column's
 * cell-merge mode from a right-click menu on its header. Load builds the columns, items and cell
 * values. A mouse-down hit-tests the click, stores the result in htrSav and, over a column header,
 * shows the context menu. The three menu handlers later read htrSav to decide which column to
 * change. Mouse moves describe the object under the pointer in the status bar.
 */
using System;
using System.Collections.Generic;
using Elrevia.Delphi;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AxKnTViewLib;

namespace Merge
{
  [Elrevia.Delphi.TUnitName("Merge")]
  public class MergeForm : Form
  {
    
#region Metaclass and constructor
    /// <summary>
    /// Metaclass that GetMetaFromHandle finds through its nested name and its static Instance
    /// field; CreateInstance builds a new MergeForm.
    /// </summary>
    [System.CLSCompliantAttribute(false)]
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public class MergeFormMeta : Elrevia.Delphi.TObjectClass
    {
      public virtual object CreateInstance()
      {
        object Result = new MergeForm();
        return Result;
      }

      public static Merge.MergeForm.MergeFormMeta Instance;
      public MergeFormMeta() : base()
      {
        this.FInstanceTypeHandle = typeof(Merge.MergeForm).TypeHandle;
      } 

      /// <summary>
      /// Creating Instance and then running MergeForm's static constructor chains on to the Merge
      /// unit's and the System unit's initializers, so the first touch of the metaclass initializes
      /// what the form relies on.
      /// </summary>
      static MergeFormMeta()
      {
        Instance = new Merge.MergeForm.MergeFormMeta();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Merge.MergeForm).TypeHandle);
      }
    }

    
    /// <summary>
    /// Running the Merge unit's class constructor here makes its initialization happen before any
    /// MergeForm is used.
    /// </summary>
    static MergeForm()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Merge.Units.Merge).TypeHandle);
    }

    
#endregion
    private Container Components;
    private AxKnTView KnTView1;
    private TextBox lblDescription;
    private Label lblClick;
    private PictureBox picAlert;
    private Button btnShow2ndForm;
    private StatusBar StatusBar1;
    private ContextMenu cmnu;
    private MenuItem mnuMerge;
    private MenuItem mnuNoMerge;
    private MenuItem mnuFreeMerge;
    private MenuItem mnuRistrictMerge;
    /// <summary>
    /// Last hit-test result from a mouse-down on the grid; the merge-mode menu handlers read its
    /// ColumnIndex, so they act on the header that was right-clicked.
    /// </summary>
    internal KnTViewLib.HitTestResult htrSav;
    
    private void InitializeComponent()
    {
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Merge.MergeForm));
      this.KnTView1 = new AxKnTView();
      this.lblDescription = new TextBox();
      this.lblClick = new Label();
      this.picAlert = new PictureBox();
      this.btnShow2ndForm = new Button();
      this.StatusBar1 = new StatusBar();
      this.cmnu = new ContextMenu();
      this.mnuMerge = new MenuItem();
      this.mnuNoMerge = new MenuItem();
      this.mnuFreeMerge = new MenuItem();
      this.mnuRistrictMerge = new MenuItem();
      ((System.ComponentModel.ISupportInitialize)(this.KnTView1)).BeginInit();
      SuspendLayout();
      // 
      // KnTView1
      // 
      this.KnTView1.Anchor =  ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right));
      ((Control)KnTView1).Location = new Point(0, 64);
      ((Control)KnTView1).Name = "KnTView1";
      ((AxHost)KnTView1).OcxState = resources.GetObject("KnTView1.OcxState") as AxHost.State;
      ((Control)KnTView1).Size = new Size(456, 200);
      ((Control)KnTView1).TabIndex = 0;
      // 
      // lblDescription
      // 
      this.lblDescription.BorderStyle =  System.Windows.Forms.BorderStyle.None;
      ((Control)lblDescription).Location = new Point(88, 8);
      this.lblDescription.Multiline = true;
      ((Control)lblDescription).Name = "lblDescription";
      this.lblDescription.ReadOnly = true;
      ((Control)lblDescription).Size = new Size(240, 56);
      ((Control)lblDescription).TabIndex = 3;
      ((Control)lblDescription).Text = "上下に隣り合うセルの内容が同じ場合に、まとめて１つのセルとして表示することができます。セル結合するかどうかを、列毎に設定することが可能です。";
      // 
      // lblClick
      // 
      ((Control)lblClick).Location = new Point(8, 40);
      ((Control)lblClick).Name = "lblClick";
      ((Control)lblClick).Size = new Size(64, 16);
      ((Control)lblClick).TabIndex = 7;
      ((Control)lblClick).Text = "Click!";
      this.lblClick.TextAlign =  System.Drawing.ContentAlignment.MiddleCenter;
      //
      // picAlert
      // 
      this.picAlert.Image =  resources.GetObject("picAlert.Image") as Image;
      ((Control)picAlert).Location = new Point(24, 8);
      ((Control)picAlert).Name = "picAlert";
      ((Control)picAlert).Size = new Size(32, 32);
      picAlert.SizeMode = PictureBoxSizeMode.StretchImage;
      picAlert.TabIndex = 6;
      picAlert.TabStop = false;
      ((Control)picAlert).Click += new System.EventHandler(this.picAlert_Click);
      // 
      // btnShow2ndForm
      // 
      ((Control)btnShow2ndForm).Location = new Point(336, 8);
      ((Control)btnShow2ndForm).Name = "btnShow2ndForm";
      ((Control)btnShow2ndForm).Size = new Size(75, 32);
      ((Control)btnShow2ndForm).TabIndex = 8;
      ((Control)btnShow2ndForm).Text = "Show 2nd form";
      ((Control)btnShow2ndForm).Click += new System.EventHandler(this.btnShow2ndForm_Click);
      // 
      // StatusBar1
      // 
      ((Control)StatusBar1).Location = new Point(0, 264);
      ((Control)StatusBar1).Name = "StatusBar1";
      ((Control)StatusBar1).Size = new Size(456, 22);
      ((Control)StatusBar1).TabIndex = 9;
      // 
      // cmnu
      // 
      this.cmnu.MenuItems.AddRange(new MenuItem[] {
                                                                                      this.mnuMerge});
      // 
      // mnuMerge
      // 
      this.mnuMerge.Index = 0;
      this.mnuMerge.MenuItems.AddRange(new MenuItem[] {
                                                                                      this.mnuNoMerge,
                                                                                      this.mnuFreeMerge,
                                                                                      this.mnuRistrictMerge});
      this.mnuMerge.Text = "セル結合";
      // 
      // mnuNoMerge
      // 
      this.mnuNoMerge.Index = 0;
      this.mnuNoMerge.Text = "結合しない";
      this.mnuNoMerge.Click += new System.EventHandler(this.mnuNoMerge_Click);
      // 
      // mnuFreeMerge
      // 
      this.mnuFreeMerge.Index = 1;
      this.mnuFreeMerge.Text = "自由に結合";
      this.mnuFreeMerge.Click += new System.EventHandler(this.mnuFreeMerge_Click);
      // 
      // mnuRistrictMerge
      // 
      this.mnuRistrictMerge.Index = 2;
      this.mnuRistrictMerge.Text = "左列の結合状態に制約される結合";
      this.mnuRistrictMerge.Click += new System.EventHandler(this.mnuRistrictMerge_Click);
      // 
      // MergeForm
      // 
      this.AutoScaleBaseSize = new Size(5, 12);
      this.ClientSize = new Size(456, 286);
      ((Control)this).Controls.Add((Control)StatusBar1);
      ((Control)this).Controls.Add((Control)btnShow2ndForm);
      ((Control)this).Controls.Add((Control)lblClick);
      ((Control)this).Controls.Add((Control)picAlert);
      ((Control)this).Controls.Add((Control)lblDescription);
      ((Control)this).Controls.Add((Control)KnTView1);
      this.Name = "MergeForm";
      this.Text = "ﾀｲﾑ ﾋﾞｭｰ 機能紹介 - ｾﾙ結合";
      this.Load += new System.EventHandler(this.MergeForm_Load);
      ((System.ComponentModel.ISupportInitialize)(this.KnTView1)).EndInit();
      this.ResumeLayout(false);
    }

    private void picAlert_Click(object sender, EventArgs e)
    {
      string sTmp;
      sTmp = "タイム ビュー コントロールの列見出しの上にマウスを移動して右クリックすると、"
             + "\nセル結合を設定するメニューが表示されます。"
             + "\nこのメニューを使っていろいろセル結合してみてください。";
      MessageBox.Show(sTmp, "このｻﾝﾌﾟﾙの使い方");
    }

    private void MergeForm_Load(object sender, EventArgs e)
    {
      int i;

      // +++++ タイム ビューの TopTime を設定。
      KnTView1.ViewTopTime = "2010/3/3";

      // +++++ 列見出しを2個追加。
      for (i = 1; i >= 0; i += -1)
      {
        // The loop counts i from 1 down to 0, so two headers are added; i is not used inside the
        // loop.
        KnTView1.ColumnHeaders.Add(null, null);
      };
      ((KnTViewLib.IColumnHeader)KnTView1.ColumnHeaders.Item(1)).Text = "支店名";
      ((KnTViewLib.IColumnHeader)KnTView1.ColumnHeaders.Item(1)).Width = 50f;
      ((KnTViewLib.IColumnHeader)KnTView1.ColumnHeaders.Item(2)).Text = "社員";
      ((KnTViewLib.IColumnHeader)KnTView1.ColumnHeaders.Item(2)).Width = 40f;
      ((KnTViewLib.IColumnHeader)KnTView1.ColumnHeaders.Item(3)).Text = "勤務地";

      // +++++ アイテムを6個追加。
      for (i = 5; i >= 0; i += -1)
      {
        // Runs for i = 5 down to 0, adding six items, one for each of the six rows filled below.
        KnTView1.Items.Add(null, null);
      };

      // +++++ 各セルの文字列を設定
      KnTView1.Cell((Object)1, (Object)1).Value = "新宿";
      KnTView1.Cell((Object)1, (Object)2).Value = "斎藤";
      KnTView1.Cell((Object)1, (Object)3).Value = "新宿西口店";
      // Cell takes the item index and then the column index, both counted from 1; repeated values
      // in neighbouring rows give the merge modes something to join.
      KnTView1.Cell((Object)2, (Object)1).Value = "新宿";
      KnTView1.Cell((Object)2, (Object)2).Value = "鈴木";
      KnTView1.Cell((Object)2, (Object)3).Value = "都庁前";
      KnTView1.Cell((Object)3, (Object)1).Value = "新宿";
      KnTView1.Cell((Object)3, (Object)2).Value = "高橋";
      KnTView1.Cell((Object)3, (Object)3).Value = "都庁前";
      KnTView1.Cell((Object)4, (Object)1).Value = "新宿";
      KnTView1.Cell((Object)4, (Object)2).Value = "高橋";
      KnTView1.Cell((Object)4, (Object)3).Value = "都庁前";
      KnTView1.Cell((Object)5, (Object)1).Value = "世田谷";
      KnTView1.Cell((Object)5, (Object)2).Value = "高橋";
      KnTView1.Cell((Object)5, (Object)3).Value = "成城学園前";
      KnTView1.Cell((Object)6, (Object)1).Value = "世田谷";
      KnTView1.Cell((Object)6, (Object)2).Value = "高橋";
      KnTView1.Cell((Object)6, (Object)3).Value = "交番前";
    }

    /// <summary>
    /// Each click opens another independent Merge2Form and keeps no reference to it.
    /// </summary>
    private void btnShow2ndForm_Click(object sender, EventArgs e)
    {
      Merge2.Merge2Form Form2;

      Form2 = new Merge2.Merge2Form();
      Form2.Show();
    }

    /// <summary>
    /// Uses the column from the last mouse-down's hit test; the three merge handlers differ only in
    /// the mode they assign.
    /// </summary>
    private void mnuNoMerge_Click(object sender, EventArgs e)
    {
      ((KnTViewLib.IColumnHeader)KnTView1.ColumnHeaders.Item(htrSav.ColumnIndex)).MergeMode = KnTViewLib.TivMergeMode.tvmmNoMerge;
    }

    private void mnuFreeMerge_Click(object sender, EventArgs e)
    {
      ((KnTViewLib.IColumnHeader)KnTView1.ColumnHeaders.Item(htrSav.ColumnIndex)).MergeMode = KnTViewLib.TivMergeMode.tvmmFreeMerge;
    }

    private void mnuRistrictMerge_Click(object sender, EventArgs e)
    {
      ((KnTViewLib.IColumnHeader)KnTView1.ColumnHeaders.Item(htrSav.ColumnIndex)).MergeMode = KnTViewLib.TivMergeMode.tvmmRestrictMerge;
    }

    /// <summary>
    /// Every mouse-down, whatever the button, overwrites htrSav before the switch, so the menu
    /// handlers see the most recent click.
    /// </summary>
    private void KnTView1_MouseDownEvent(object sender, _DKnTViewEvents_MouseDownEvent e)
    {
      KnTViewLib.HitTestResult htr;
      Point ptClick = new Point();

      htr = KnTView1.HitTest(e.x, e.y);
      htrSav = htr;

      switch ((KnTViewLib.TivObjectType)htr.ObjectType)
      {
        case KnTViewLib.TivObjectType.tvotColumnHeader:
          // 右クリックされたときにメニューを表示する
          if (e.button == 2)
          {
            // Hit-test coordinates are relative to the grid, so adding its Left and Top turns them
            // into form coordinates for cmnu.Show; e.g. with the grid at (0, 64), a click at (10,
            // 5) shows the menu at (10, 69).
            ptClick.X = this.KnTView1.Left + e.x;
            ptClick.Y = this.KnTView1.Top + e.y;
            cmnu.Show(this, ptClick);
          }
          break;
      }
    }

    private void KnTView1_MouseMoveEvent(object sender, _DKnTViewEvents_MouseMoveEvent e)
    {
      KnTViewLib.HitTestResult htr;
      string sTmp;

      // A fresh hit test runs on every move; object types not listed in the switch leave the
      // status bar empty.
      htr = KnTView1.HitTest(e.x, e.y);

      switch ((KnTViewLib.TivObjectType)htr.ObjectType)
      {
        case KnTViewLib.TivObjectType.tvotNothing:
          sTmp = "ｵﾌﾞｼﾞｪｸﾄなし";
          break;
        case KnTViewLib.TivObjectType.tvotCell:
          sTmp = "ｾﾙ( " + htr.ItemIndex + " , " + htr.ColumnIndex + " )";
          break;
        case KnTViewLib.TivObjectType.tvotColumnHeader:
          sTmp = "列見出し " + htr.ColumnIndex;
          break;
        case KnTViewLib.TivObjectType.tvotPiece:
          sTmp = "ﾋﾟｰｽ( " + htr.ItemIndex + " , " + htr.PieceIndex + " )";
          break;
        case KnTViewLib.TivObjectType.tvotPieceBegin:
          sTmp = "ﾋﾟｰｽ( " + htr.ItemIndex + " , " + htr.PieceIndex + " )の始点";
          break;
        case KnTViewLib.TivObjectType.tvotPieceEnd:
          sTmp = "ﾋﾟｰｽ( " + htr.ItemIndex + " , " + htr.PieceIndex + " )の終点";
          break;
        case KnTViewLib.TivObjectType.tvotPiecePane:
          sTmp = htr.ItemIndex + " 行目のﾋﾟｰｽﾍﾟｲﾝ。時間は、 " + htr.Time + " 。";
          break;
        case KnTViewLib.TivObjectType.tvotScalePane:
          sTmp = "ﾀｲﾑｽｹｰﾙ。時間は、 " + htr.Time + " 。";
          break;
        case KnTViewLib.TivObjectType.tvotSplitterOfPieceRow:
          sTmp = htr.ColumnIndex + " 列目　列幅変更ﾎﾟｲﾝﾄ";
          break;
        case KnTViewLib.TivObjectType.tvotSplitterOfSide:
          sTmp = htr.ItemIndex + " 行目にある行高変更ﾎﾟｲﾝﾄ";
          break;
        case KnTViewLib.TivObjectType.tvotSplitterOfTimeRow:
          sTmp = "目盛り幅変更ﾎﾟｲﾝﾄ";
          break;
        default:
          sTmp = "";
          break;
      }
      StatusBar1.Text = sTmp;
    }
    #region Dispose
    /// <summary>
    /// The component container is released only on explicit disposal, and then Form disposes its
    /// own controls.
    /// </summary>
    protected override void Dispose(bool Disposing)
    {
      if (Disposing)
        if (Components != null)
          Components.Dispose();

      base.Dispose(Disposing);
    }

    #endregion
    
    /// <summary>
    /// Removing each handler before adding it keeps it attached once, even if it was already
    /// attached.
    /// </summary>
    public MergeForm() : base()
    {
      InitializeComponent();
      // KnTView1.MouseDownEvent=>
      KnTView1.MouseDownEvent -= KnTView1_MouseDownEvent;
      KnTView1.MouseDownEvent += KnTView1_MouseDownEvent;
      // KnTView1.MouseMoveEvent=>
      KnTView1.MouseMoveEvent -= KnTView1_MouseMoveEvent;
      KnTView1.MouseMoveEvent += KnTView1_MouseMoveEvent;
    }

    
  }
}
