// Stand-in for the timeline control's object model (namespace KnTViewLib): the members the
// programs call, holding their values for the control to draw. Collections are 1-based.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Runtime.CompilerServices;
using AxKnTViewLib;

namespace KnTViewLib
{
    public class ReturnBoolean { public bool Value; }
    public class ReturnInteger { public short Value; }

    [Serializable]
    public class FillFormat
    {
        public TivFillPattern Pattern;
        public uint BackColor = 0xFFFFFF, ForeColor;
        internal void CopyTo(FillFormat f) { f.Pattern = Pattern; f.BackColor = BackColor; f.ForeColor = ForeColor; }
    }

    [Serializable]
    public class LineFormat
    {
        public TivLineStyle Style;
        public uint Color;
        internal void CopyTo(LineFormat l) { l.Style = Style; l.Color = Color; }
    }

    [Serializable]
    public class Font
    {
        public decimal Size = 9;
        public string Name = "MS UI Gothic";
        public bool Bold, Italic, Strikethrough, Underline;
        internal void CopyTo(Font f) { f.Size = Size; f.Name = Name; f.Bold = Bold; f.Italic = Italic; f.Strikethrough = Strikethrough; f.Underline = Underline; }
    }

    /// <summary>Base of the 1-based collections: Item takes int, short, byte or any number.</summary>
    [Serializable]
    public abstract class KnTCollection<T> where T : class
    {
        internal List<T> List = new List<T>();
        public virtual int Count { get { return List.Count; } }
        public virtual T Item(object index) { return List[Convert.ToInt32(index) - 1]; }
        internal static int At(object index) { return Convert.ToInt32(index); }
        /// <summary>Adds at the end, or inserts at a 1-based index.</summary>
        internal T Put(object index, T item)
        {
            if (index == null) List.Add(item); else List.Insert(At(index) - 1, item);
            return item;
        }
    }

    public class Items : KnTCollection<Item>
    {
        internal AxKnTView Owner;
        internal Items(AxKnTView owner) { Owner = owner; }
        [IndexerName("ItemAt")]
        public Item this[int index] { get { return Item(index); } }
        public Item Add(object index, object key)
        {
            Item item = new Item(Owner);
            Insert(index, item);
            return item;
        }
        public Item AddFromTemplate(object template, object index = null, object key = null)
        {
            Item item = new Item(Owner);
            Item tpl = Owner.ItemTemplate(At(template));
            for (int c = 1; c <= tpl.Cells.Count; c++)
                tpl.Cells.Item(c).CopyTo(item.Cells.Item(c));
            tpl.PiecePane.CopyTo(item.PiecePane);
            Insert(index, item);
            return item;
        }
        void Insert(object index, Item item)
        {
            Put(index, item);
            Owner.Changed();
        }
    }

    public class Item
    {
        internal AxKnTView Owner;
        public Cells Cells;
        public Pieces Pieces;
        public ItemPiecePane PiecePane = new ItemPiecePane();
        public bool PageBreak;
        internal Item(AxKnTView owner) { Owner = owner; Cells = new Cells(this); Pieces = new Pieces(this); }
        public int Index { get { return Owner.Items.List.IndexOf(this) + 1; } }
    }

    public class ItemPiecePane
    {
        public FillFormat Fill = new FillFormat();
        public SpecialTimeSet SpecialTimeSet;
        public LineFormat BottomBorder = new LineFormat { Color = 0xC0C0C0 };
        internal void CopyTo(ItemPiecePane p) { Fill.CopyTo(p.Fill); BottomBorder.CopyTo(p.BottomBorder); p.SpecialTimeSet = SpecialTimeSet; }
    }

    /// <summary>One cell per column header, made when first reached.</summary>
    public class Cells : KnTCollection<Cell>
    {
        internal Item Owner;
        internal Cells(Item owner) { Owner = owner; }
        public override int Count { get { return Owner.Owner.ColumnHeaders.Count; } }
        public override Cell Item(object index)
        {
            int i = At(index);
            if (i < 1 || i > Count) throw new ArgumentOutOfRangeException("index");
            while (List.Count < i) List.Add(new Cell(this));
            return List[i - 1];
        }
        [IndexerName("CellAt")]
        public Cell this[int index] { get { return Item(index); } }
    }

    public class Cell
    {
        internal Cells Owner;
        public object Value;
        public TivImagePosition ImagePosition;
        public TivTextHorAlign HorAlign;
        public TivTextVerAlign VerAlign;
        public uint Color;
        public FillFormat Fill = new FillFormat();
        public LineFormat BottomBorder = new LineFormat { Color = 0xC0C0C0 }, RightBorder = new LineFormat { Color = 0xC0C0C0 };
        internal string ImageList, ImageKey;
        internal Cell(Cells owner) { Owner = owner; }
        public int Index { get { return Owner.List.IndexOf(this) + 1; } }
        public void Image(string imageListKey, string imageKey) { ImageList = imageListKey; ImageKey = imageKey; Owner.Owner.Owner.Changed(); }
        internal string Text { get { return Value == null ? "" : Convert.ToString(Value, CultureInfo.CurrentCulture); } }
        internal void CopyTo(Cell c)
        {
            c.Value = Value; c.ImagePosition = ImagePosition; c.HorAlign = HorAlign; c.VerAlign = VerAlign; c.Color = Color;
            Fill.CopyTo(c.Fill); BottomBorder.CopyTo(c.BottomBorder); RightBorder.CopyTo(c.RightBorder);
            c.ImageList = ImageList; c.ImageKey = ImageKey;
        }
    }

    public interface IColumnHeader
    {
        string Text { get; set; }
        float Width { get; set; }
        TivMergeMode MergeMode { get; set; }
    }

    public class ColumnHeaders : KnTCollection<ColumnHeader>
    {
        internal AxKnTView Owner;
        internal ColumnHeaders(AxKnTView owner) { Owner = owner; }
        [IndexerName("ColumnHeaderAt")]
        public ColumnHeader this[int index] { get { return Item(index); } }
        public ColumnHeader Add(object index, object key)
        {
            ColumnHeader c = new ColumnHeader(this);
            Put(index, c);
            Owner.Changed();
            return c;
        }
    }

    public class ColumnHeader : IColumnHeader
    {
        internal ColumnHeaders Owner;
        internal ColumnHeader(ColumnHeaders owner) { Owner = owner; }
        public string Text { get; set; }
        public float Width { get; set; } = 64;
        public TivMergeMode MergeMode { get { return mergeMode; } set { mergeMode = value; Owner.Owner.Changed(); } }
        TivMergeMode mergeMode;
        public int Index { get { return Owner.List.IndexOf(this) + 1; } }
        public FillFormat Fill = new FillFormat { BackColor = 0xE0E0E0 };
        public uint Color;
        public TivTextHorAlign HorAlign = TivTextHorAlign.tivTextHorAlignCenter;
        public LineFormat RightBorder = new LineFormat { Color = 0x808080 };
        public Font Font = new Font();
    }

    public class Pieces : KnTCollection<Piece>
    {
        internal Item Owner;
        public string Format = "m/d";
        internal Pieces(Item owner) { Owner = owner; }
        [IndexerName("PieceAt")]
        public Piece this[int index] { get { return Item(index); } }
        public Piece Add(object index, object key)
        {
            Piece p = new Piece(this);
            Insert(index, p);
            return p;
        }
        public Piece AddFromTemplate(object template, object index = null, object key = null)
        {
            Piece p = new Piece(this);
            Owner.Owner.PieceTemplate(At(template)).CopyTo(p);
            Insert(index, p);
            return p;
        }
        void Insert(object index, Piece p)
        {
            Put(index, p);
            Owner.Owner.Changed();
        }
        public void Remove(object index)
        {
            List.RemoveAt(At(index) - 1);
            Owner.Owner.Changed();
        }
    }

    [Serializable]
    public class Piece
    {
        [NonSerialized] internal Pieces Owner;
        internal int? SnapItem, SnapIndex, SnapHandle;
        internal RelatedLines SnapJoin;
        internal DateTime? start, finish;
        public BarShape BarShape = new BarShape();
        public PointShape StartShape = new PointShape(), FinishShape = new PointShape();
        public Progresses Progresses;
        public PieceCaptions Captions = new PieceCaptions();
        public Balloons Balloons;
        public RelatedLines RelatedLines;
        public bool Hidden;
        bool selected;
        internal Piece(Pieces owner) { Owner = owner; Progresses = new Progresses(this); Balloons = new Balloons(this); RelatedLines = new RelatedLines(this); }
        internal AxKnTView Control { get { return Owner == null ? null : Owner.Owner.Owner; } }
        public object Start { get { return start; } set { start = AxKnTView.ToDate(value); Changed(); } }
        /// <summary>An unset Finish is the Start (a milestone).</summary>
        public object Finish { get { return finish ?? start; } set { finish = AxKnTView.ToDate(value); Changed(); } }
        public bool Selected { get { return selected; } set { selected = value; Changed(); } }
        internal void Changed() { if (Control != null) Control.Changed(); }
        public int Index { get { return SnapIndex ?? Owner.List.IndexOf(this) + 1; } }
        public int ItemIndex { get { return SnapItem ?? Owner.Owner.Index; } }
        public int ControlHandle { get { return SnapHandle ?? Control.ControlHandle; } }
        /// <summary>The lines of other pieces that end at this one.</summary>
        public RelatedLines JoinRelatedLines
        {
            get
            {
                if (SnapJoin != null) return SnapJoin;
                RelatedLines join = new RelatedLines(this);
                foreach (Item item in Control.Items.List)
                    foreach (Piece p in item.Pieces.List)
                        foreach (RelatedLine l in p.RelatedLines.List)
                            if (l.Target == this) join.List.Add(l);
                return join;
            }
        }
        public Piece StartStretchSelect(object x, object y) { return Control.StretchSelect(this, Convert.ToInt32(x), Convert.ToInt32(y)); }
        public SpecialTimes GetSpecialTimes() { return Control.SpecialTimesOver(this); }
        internal void CopyTo(Piece p)
        {
            p.BarShape.Shape = BarShape.Shape; BarShape.Fill.CopyTo(p.BarShape.Fill); BarShape.Line.CopyTo(p.BarShape.Line);
            StartShape.CopyTo(p.StartShape); FinishShape.CopyTo(p.FinishShape);
            foreach (PieceCaption c in Captions.List) c.CopyTo(p.Captions.Add(null, null));
        }
    }

    [Serializable]
    public class BarShape
    {
        public TivBarShape Shape;
        public FillFormat Fill = new FillFormat { BackColor = 0xE0A060 };
        public LineFormat Line = new LineFormat { Color = 0x804000 };
    }

    [Serializable]
    public class PointShape
    {
        public TivPointPosition Position;
        public TivPointShape Shape;
        public FillFormat Fill = new FillFormat { BackColor = 0x00A0FF };
        public LineFormat Line = new LineFormat();
        internal string ImageList, ImageKey;
        public void Image(string imageListKey, string imageKey) { ImageList = imageListKey; ImageKey = imageKey; }
        internal void CopyTo(PointShape s)
        {
            s.Position = Position; s.Shape = Shape; Fill.CopyTo(s.Fill); Line.CopyTo(s.Line); s.ImageList = ImageList; s.ImageKey = ImageKey;
        }
    }

    [Serializable]
    public class Progresses : KnTCollection<Progress>
    {
        internal Piece Owner;
        internal Progresses(Piece owner) { Owner = owner; }
        public Progress Add(object index, object key)
        {
            Progress p = new Progress(this);
            Put(index, p);
            Owner.Changed();
            return p;
        }
    }

    [Serializable]
    public class Progress
    {
        internal Progresses Owner;
        internal Progress(Progresses owner) { Owner = owner; }
        object percentFrom = 0.0, percentTo = 0.0;
        /// <summary>A fraction of the piece (0.6 is 60%) or a date inside it.</summary>
        public object PercentFrom { get { return percentFrom; } set { percentFrom = value; Owner.Owner.Changed(); } }
        public object PercentTo { get { return percentTo; } set { percentTo = value; Owner.Owner.Changed(); } }
        public TivBarShape Shape;
        public FillFormat Fill = new FillFormat { BackColor = 0x4040C0 };
        public LineFormat Line = new LineFormat { Color = 0x202080 };
        public bool AllowFromMouseChange;
        internal int Index { get { return Owner.List.IndexOf(this) + 1; } }
        /// <summary>The fraction of the piece that a PercentFrom or PercentTo value stands for.</summary>
        internal double Fraction(object value)
        {
            if (value is string || value is DateTime)
            {
                Piece p = Owner.Owner;
                DateTime? d = AxKnTView.ToDate(value);
                double span = ((DateTime)p.Finish - (DateTime)p.Start).TotalMinutes;
                return span <= 0 || d == null ? 0 : Math.Max(0, Math.Min(1, (d.Value - (DateTime)p.Start).TotalMinutes / span));
            }
            return Convert.ToDouble(value, CultureInfo.InvariantCulture);
        }
    }

    [Serializable]
    public class PieceCaptions : KnTCollection<PieceCaption>
    {
        public PieceCaption Add(object index, object key)
        {
            return Put(index, new PieceCaption());
        }
    }

    [Serializable]
    public class PieceCaption
    {
        public string Text = "";
        public TivPieceCaptionPosition Position;
        public TivPieceCaptionType Type;
        public TivTextHorAlign HorAlign = TivTextHorAlign.tivTextHorAlignCenter;
        public TivTextVerAlign VerAlign;
        public uint Color;
        internal void CopyTo(PieceCaption c) { c.Text = Text; c.Position = Position; c.Type = Type; c.HorAlign = HorAlign; c.VerAlign = VerAlign; c.Color = Color; }
    }

    [Serializable]
    public class Balloons : KnTCollection<Balloon>
    {
        internal Piece Owner;
        internal Balloons(Piece owner) { Owner = owner; }
        public Balloon Add(object index, object key)
        {
            Balloon b = new Balloon(this);
            Put(index, b);
            Owner.Changed();
            return b;
        }
        public void Remove(object index) { List.RemoveAt(At(index) - 1); Owner.Changed(); }
    }

    [Serializable]
    public class BalloonPoint
    {
        public float X, Y;
        public void Copy(BalloonPoint p) { X = p.X; Y = p.Y; }
    }

    [Serializable]
    public class BalloonCaption
    {
        public string Text = "";
        public uint Color;
        public TivTextHorAlign HorAlign = TivTextHorAlign.tivTextHorAlignCenter;
        public TivTextVerAlign VerAlign;
        public bool WordWrap;
        public float MarginLeft, MarginTop, MarginRight, MarginBottom;
        public Font Font = new Font();
    }

    [Serializable]
    public class BalloonShape
    {
        public TivBalloonShape Shape;
        public float Width = 8, Height = 2;
        public short CornerDiameter = 20, BeakBase = 20;
        public TivBalShapeCorDiaStyle CornerDiameterStyle;
        public TivBalShapeConShape ConnectionShape;
        public TivBalShapeSizeStyle SizeStyle;
        public TivBalShapeBeakBaseStyle BeakBaseStyle;
        public float ConnectionHitTestWidth = 45;
        public FillFormat Fill = new FillFormat { BackColor = (uint)ColorTranslator.ToOle(SystemColors.Info) };
        public LineFormat Line = new LineFormat();
    }

    [Serializable]
    public class TrackerHandles
    {
        Dictionary<TivBalloonTrackerHandleIndexes, TrackerHandle> handles = new Dictionary<TivBalloonTrackerHandleIndexes, TrackerHandle>();
        public TrackerHandle Item(TivBalloonTrackerHandleIndexes index)
        {
            TrackerHandle h;
            if (!handles.TryGetValue(index, out h)) handles[index] = h = new TrackerHandle();
            return h;
        }
        internal bool TryGet(TivBalloonTrackerHandleIndexes index, out TrackerHandle h) { return handles.TryGetValue(index, out h); }
    }
    [Serializable]
    public class TrackerHandle { public HandleShape HandleShape = new HandleShape(); }
    [Serializable]
    public class HandleShape { public FillFormat Fill = new FillFormat(); }

    [Serializable]
    public class Balloon
    {
        internal Balloons Owner;
        internal Balloon(Balloons owner) { Owner = owner; }
        public BalloonCaption Caption = new BalloonCaption();
        public BalloonShape BalloonShape = new BalloonShape();
        public BalloonPoint PosRelPoint = new BalloonPoint { X = 8, Y = -34 }, AnchorPoint = new BalloonPoint { X = 50, Y = 0 }, AnchorRelPoint = new BalloonPoint();
        public TivBalloonPosStyle PosStyle;
        public object PosBaseTime = DateTime.Now;
        public string Tag;
        public bool Hidden;
        public bool HitTestTarget = true;
        public TrackerHandles TrackerHandles = new TrackerHandles();
        public int Index { get { return Owner.List.IndexOf(this) + 1; } }
        public object Parent { get { return Owner.Owner; } }
        public bool IsVisible() { return Owner.Owner.Control != null && Owner.Owner.Control.IsShown(this); }
    }

    [Serializable]
    public class RelatedLines : KnTCollection<RelatedLine>
    {
        internal Piece Owner;
        internal RelatedLines(Piece owner) { Owner = owner; }
        [IndexerName("RelatedLineAt")]
        public RelatedLine this[int index] { get { return Item(index); } }
        public RelatedLine Add(object index, object key)
        {
            return Put(index, new RelatedLine(this));
        }
        public void Remove(object index) { List.RemoveAt(At(index) - 1); Owner.Changed(); }
    }

    [Serializable]
    public class ArrowShape
    {
        public TivArrowShape Shape;
        public float Length = 8;
        public short Angle = 60;
        public int LenToBreak = 25;
        public LineFormat Line = new LineFormat();
        public FillFormat Fill = new FillFormat { BackColor = 0 };
    }

    [Serializable]
    public class RelationInfo
    {
        public bool IsConnected;
        public int ItemIndex, PieceIndex;
    }

    [Serializable]
    public class RelatedLine
    {
        internal RelatedLines Owner;
        [NonSerialized] internal Piece Target;
        internal RelationInfo SnapRelation, SnapParent;
        internal RelatedLine(RelatedLines owner) { Owner = owner; }
        public TivRelLineStyle Style;
        public LineFormat Line = new LineFormat();
        public ArrowShape StartShape = new ArrowShape(), FinishShape = new ArrowShape { Shape = TivArrowShape.tivArrowShapeNormal };
        public float MiniHeightToPiece = 5, MiniWidthToPiece = 10, HitTestWidth = 3;
        public object Tag;
        public bool Hidden;
        public bool HitTestTarget = true;
        public void Connect(Piece target) { Target = target; Owner.Owner.Changed(); }
        internal int Index { get { return Owner.List.IndexOf(this) + 1; } }
        public RelationInfo RelationInfo
        {
            get { if (SnapRelation != null) return SnapRelation; bool on = Target != null && Target.Owner.List.Contains(Target); return new RelationInfo { IsConnected = on, ItemIndex = on ? Target.ItemIndex : 0, PieceIndex = on ? Target.Index : 0 }; }
        }
        public RelationInfo ParentInfo { get { return SnapParent ?? new RelationInfo { IsConnected = true, ItemIndex = Owner.Owner.ItemIndex, PieceIndex = Owner.Owner.Index }; } }
        /// <summary>The finish point relative to the start of the target piece's bar.</summary>
        public BalloonPoint FinishRelPoint { get { return Owner.Owner.Control.FinishRelPoint(this); } }
        public bool IsVisible() { return Owner.Owner.Control != null && Owner.Owner.Control.IsShown(this); }
    }

    /// <summary>The selected pieces in row order; also the data of a drag.</summary>
    [Serializable]
    public class SelectedPieces
    {
        [NonSerialized] internal AxKnTView Owner;
        internal List<Piece> Snapshot;
        internal SelectedPieces(AxKnTView owner) { Owner = owner; }
        List<Piece> Current
        {
            get
            {
                if (Snapshot != null) return Snapshot;
                List<Piece> list = new List<Piece>();
                foreach (Item item in Owner.Items.List)
                    foreach (Piece p in item.Pieces.List)
                        if (p.Selected) list.Add(p);
                return list;
            }
        }
        public int Count { get { return Current.Count; } }
        public Piece Item(object index) { return Current[Convert.ToInt32(index) - 1]; }
        [IndexerName("SelectedPieceAt")]
        public Piece this[int index] { get { return Item(index); } }
        public Piece DragPiece;
        public int DeltaX;
    }

    public class SpecialTimeSets : KnTCollection<SpecialTimeSet>
    {
        public SpecialTimeSet Add(object index, object key)
        {
            return Put(index, new SpecialTimeSet());
        }
    }

    public class SpecialTimeSet { public SpecialTimes SpecialTimes = new SpecialTimes(); }

    public class SpecialTimes : KnTCollection<SpecialTime>
    {
        public SpecialTime Add(object index, object key)
        {
            return Put(index, new SpecialTime { Key = key as string });
        }
    }

    public class SpecialTime
    {
        public TivSpecialTime Pattern;
        public TivDayOfWeek Target;
        public object Start = "0:00", Finish = "0:00";
        public FillFormat Fill = new FillFormat { BackColor = 0xE0E0FF };
        public object PeriodStart, PeriodEnd;
        public string Key;
    }

    public class ImageLists : KnTCollection<ImageList>
    {
        internal Dictionary<string, ImageList> ByKey = new Dictionary<string, ImageList>();
        /// <summary>Loads a strip of width x height images; maskColor (a COLORREF) is transparent.</summary>
        public ImageList Add(object index, object key, string fileName, int maskColor, object width, object height)
        {
            ImageList list = new ImageList();
            int w = Convert.ToInt32(width), h = Convert.ToInt32(height);
            fileName = AxKnTView.LocalPath(fileName);
            try
            {
                using (Bitmap strip = new Bitmap(fileName))
                {
                    Color mask = ColorTranslator.FromOle(maskColor);
                    for (int x = 0; x + w <= strip.Width; x += w)
                    {
                        Bitmap image = strip.Clone(new Rectangle(x, 0, w, Math.Min(h, strip.Height)), strip.PixelFormat);
                        image.MakeTransparent(mask);
                        list.Bitmaps.Add(image);
                    }
                }
            }
            catch (ArgumentException) { }
            catch (System.IO.IOException) { }
            List.Add(list);
            if (key != null) ByKey[key.ToString()] = list;
            return list;
        }
    }

    public class ImageList
    {
        internal List<Bitmap> Bitmaps = new List<Bitmap>();
        public Images Images = new Images();
        internal Bitmap Find(string key)
        {
            int i = Images.KeyList.IndexOf(key);
            return i >= 0 && i < Bitmaps.Count ? Bitmaps[i] : null;
        }
    }

    public class Images
    {
        internal List<string> KeyList = new List<string>();
        public object Keys
        {
            get { return KeyList.ToArray(); }
            set { KeyList.Clear(); foreach (object k in (IEnumerable)value) KeyList.Add(Convert.ToString(k)); }
        }
    }

    public class TimeScale
    {
        internal AxKnTView Owner;
        internal TimeScale(AxKnTView owner)
        {
            Owner = owner;
            Large = new ScaleBand { Unit = TivScaleUnit.tivSUMonth };
            Medium = new ScaleBand { Unit = TivScaleUnit.tivSUDay };
            Small = new ScaleBand { Unit = TivScaleUnit.tivSUHour };
        }
        public ScaleBand Large, Medium, Small;
        float widthPerScale = 20;
        public float WidthPerScale { get { return widthPerScale; } set { widthPerScale = value; Owner.Changed(); } }
        internal Dictionary<DayOfWeek, uint> DayColors = new Dictionary<DayOfWeek, uint>();
        public void DayOfWeekColor(TivDayOfWeek day, int color) { DayColors[(DayOfWeek)(int)day] = (uint)color; Owner.Changed(); }
    }

    public class ScaleBand
    {
        public TivScaleUnit Unit, SubUnit;
        public int Interval = 1, SubInterval;
        /// <summary>The labels' format; until set, one that suits the unit ("" shows none).</summary>
        public string Format;
        internal string LabelFormat
        {
            get { return Format ?? (Unit == TivScaleUnit.tivSUMonth ? "yyyy/mm" : Unit == TivScaleUnit.ivWeek ? "m/d" : Unit == TivScaleUnit.tivSUDay ? "d" : "h"); }
        }
        public uint Color;
        public Font Font = new Font();
        public FillFormat Fill = new FillFormat { BackColor = 0xF0F0F0 };
        public SpecialTimeSet SpecialTimeSet;
        public LineFormat Line = new LineFormat { Color = 0x808080 }, SubLine = new LineFormat { Color = 0xC0C0C0 };
    }

    public class PiecePane
    {
        public float PieceMoveStartInterval = 4;
        public SpecialTimeSet SpecialTimeSet;
        public LineFormat LargeLine = new LineFormat { Color = 0xA0A0A0 }, MediumLine = new LineFormat { Color = 0xD0D0D0, Style = TivLineStyle.tivLineNull }, SubLine = new LineFormat { Color = 0xE8E8E8, Style = TivLineStyle.tivLineNull };
    }

    public class CurrentTime
    {
        public TivMode UpdateMode = TivMode.tivModeOn;
        public object Time;
        public LineFormat Line = new LineFormat { Color = 0x0000FF };
    }

    public class HitTestResult
    {
        public TivObjectType ObjectType;
        public int ItemIndex, PieceIndex, ColumnIndex, RelatedLineIndex, BalloonIndex, ProgressIndex, ProgressLineIndex;
        public object Time;
        public bool OnImage;
        public TivSizeUIPointType SizeUIPointType;
    }

    public interface OutputInfo
    {
        object StartTime { get; set; }
        object FinishTime { get; set; }
        object StartIndex { get; set; }
        object FinishIndex { get; set; }
        object StartColumn { get; set; }
        object FinishColumn { get; set; }
    }

    public class OutputInfoClass : OutputInfo
    {
        public object StartTime { get; set; }
        public object FinishTime { get; set; }
        public object StartIndex { get; set; }
        public object FinishIndex { get; set; }
        public object StartColumn { get; set; }
        public object FinishColumn { get; set; }
    }

    public interface PrintInfo : OutputInfo
    {
        float HeaderHeight { get; set; }
        float FooterHeight { get; set; }
        TivPrintOrientation Orientation { get; set; }
        TivPaperSize PaperSize { get; set; }
        LineFormat ChartBorder { get; }
        bool MonochromeText { get; set; }
        short Magnification { get; set; }
        bool JustClippingToScale { get; set; }
    }

    public class PrintInfoClass : OutputInfoClass, PrintInfo
    {
        public float HeaderHeight { get; set; }
        public float FooterHeight { get; set; }
        public TivPrintOrientation Orientation { get; set; }
        public TivPaperSize PaperSize { get; set; }
        public LineFormat ChartBorder { get; } = new LineFormat();
        public bool MonochromeText { get; set; }
        public short Magnification { get; set; } = 100;
        public bool JustClippingToScale { get; set; }
    }

    /// <summary>The point of a drag, in pixels.</summary>
    [Serializable]
    public class DragPoint { public int X, Y; }

    /// <summary>The data of a drop: the dragged pieces.</summary>
    public class OLEDataObject
    {
        internal SelectedPieces Pieces;
        public bool GetFormat(TivClipboardFormat format) { return Pieces != null && format == TivClipboardFormat.tvfOLESelectedPieces; }
        public object GetData(TivClipboardFormat format) { return GetFormat(format) ? Pieces : null; }
    }
}
