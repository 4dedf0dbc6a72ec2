// Stand-in for the timeline control: the layout and the plain drawing of the view, and the hit
// test that answers from the same geometry.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Windows.Forms;
using KnTViewLib;
using ColumnHeader = KnTViewLib.ColumnHeader;
using ImageList = KnTViewLib.ImageList;

namespace AxKnTViewLib
{
    public partial class AxKnTView
    {
        /// <summary>One object drawn, as the hit test finds it.</summary>
        internal class Hit
        {
            public TivObjectType Type;
            public RectangleF Rect;
            public PointF[] Line;
            public float Width;
            public int Item, Piece, Column, RelatedLine, Balloon, Progress;
            public bool OnImage;
            public TivSizeUIPointType Side;
            public bool Contains(PointF p)
            {
                if (Line == null) return Rect.Contains(p);
                for (int i = 0; i + 1 < Line.Length; i++)
                    if (Distance(p, Line[i], Line[i + 1]) <= Width) return true;
                return false;
            }
        }

        /// <summary>What one drawing covers: rows, columns and time, and where each object fell.</summary>
        internal class View
        {
            public List<Item> Rows = new List<Item>();
            public List<ColumnHeader> Columns = new List<ColumnHeader>();
            public int Fixed, CellScroll;
            public DateTime Origin;
            public float MinuteWidth;
            public int Width, Height, CellPaneWidth, HeadHeight, RowHeight = 22;
            public int[] BandHeight = new int[3];
            public bool Monochrome;
            public List<Hit> Hits = new List<Hit>();
            public Dictionary<Piece, RectangleF> Bars = new Dictionary<Piece, RectangleF>();
            public Dictionary<Item, int> RowTop = new Dictionary<Item, int>();
            public float X(DateTime t) { return CellPaneWidth + (float)(t - Origin).TotalMinutes * MinuteWidth; }
            public DateTime T(float x) { return Origin.AddMinutes(Math.Round((x - CellPaneWidth) / MinuteWidth)); }
        }

        int topRow = 1, cellScroll;
        internal View Drawn;

        static double UnitMinutes(TivScaleUnit unit)
        {
            switch (unit)
            {
                case TivScaleUnit.tivSUHour: return 60;
                case TivScaleUnit.tivSUDay: return 1440;
                case TivScaleUnit.ivWeek: return 10080;
                default: return 43200;
            }
        }

        static DateTime Align(DateTime t, TivScaleUnit unit)
        {
            switch (unit)
            {
                case TivScaleUnit.tivSUHour: return t.Date.AddHours(t.Hour);
                case TivScaleUnit.tivSUDay: return t.Date;
                case TivScaleUnit.ivWeek: return t.Date.AddDays(-(int)t.DayOfWeek);
                default: return new DateTime(t.Year, t.Month, 1);
            }
        }

        static DateTime Next(DateTime t, TivScaleUnit unit, int n)
        {
            n = Math.Max(1, n);
            switch (unit)
            {
                case TivScaleUnit.tivSUHour: return t.AddHours(n);
                case TivScaleUnit.tivSUDay: return t.AddDays(n);
                case TivScaleUnit.ivWeek: return t.AddDays(7 * n);
                default: return t.AddMonths(n);
            }
        }

        /// <summary>
        /// Dates in the programs' format style: yyyy, yy, m and mm month, d and dd day, ddd weekday,
        /// aaa Japanese weekday, h and hh hour, nn minute; other text as it stands.
        /// </summary>
        internal static string FormatDate(DateTime d, string format)
        {
            if (string.IsNullOrEmpty(format)) return "";
            var sb = new System.Text.StringBuilder();
            int i = 0;
            while (i < format.Length)
            {
                char c = format[i];
                int n = 1;
                while (i + n < format.Length && char.ToLowerInvariant(format[i + n]) == char.ToLowerInvariant(c)) n++;
                switch (char.ToLowerInvariant(c))
                {
                    case 'y': sb.Append(n >= 4 ? d.Year.ToString("0000") : (d.Year % 100).ToString("00")); break;
                    case 'm': sb.Append(n >= 2 ? d.Month.ToString("00") : d.Month.ToString()); break;
                    case 'd':
                        sb.Append(n >= 3 ? CultureInfo.InvariantCulture.DateTimeFormat.AbbreviatedDayNames[(int)d.DayOfWeek]
                            : n == 2 ? d.Day.ToString("00") : d.Day.ToString());
                        break;
                    case 'a': sb.Append(n >= 3 ? "日月火水木金土"[(int)d.DayOfWeek].ToString() : new string(c, n)); break;
                    case 'h': sb.Append(n >= 2 ? d.Hour.ToString("00") : d.Hour.ToString()); break;
                    case 'n': sb.Append(d.Minute.ToString("00")); break;
                    default: sb.Append(format, i, n); break;
                }
                i += n;
            }
            return sb.ToString();
        }

        /// <summary>The view of the control's window: rows from the scroll position, all columns.</summary>
        internal View ControlView(Graphics g)
        {
            View v = new View { Width = Math.Max(1, ClientSize.Width), Height = Math.Max(1, ClientSize.Height), Fixed = FixedColumns, CellScroll = cellScroll };
            v.Columns.AddRange(ColumnHeaders.List);
            topRow = Math.Max(1, Math.Min(topRow, Items.Count));
            Measure(g, v, viewTopTime);
            for (int i = topRow; i <= Items.Count && v.HeadHeight + (v.Rows.Count * v.RowHeight) < v.Height; i++)
                v.Rows.Add(Items.Item(i));
            return v;
        }

        void Measure(Graphics g, View v, DateTime top)
        {
            ScaleBand[] bands = { TimeScale.Large, TimeScale.Medium, TimeScale.Small };
            v.HeadHeight = 0;
            for (int b = 0; b < 3; b++)
            {
                v.BandHeight[b] = Math.Max(15, (int)GetFont(bands[b].Font).GetHeight(g) + 3);
                v.HeadHeight += v.BandHeight[b];
            }
            int width = 0;
            foreach (ColumnHeader c in v.Columns) width += (int)c.Width;
            v.CellPaneWidth = CellPaneWidth > 0 ? (int)CellPaneWidth : width;
            foreach (Item item in Items.List)
                foreach (Cell cell in item.Cells.List)
                {
                    Bitmap image = cell.ImagePosition == TivImagePosition.tivImagePositionTop ? FindImage(cell.ImageList, cell.ImageKey) : null;
                    if (image != null) v.RowHeight = Math.Max(v.RowHeight, image.Height + (int)Font.GetHeight(g) + 6);
                }
            v.Origin = Align(top, TimeScale.Small.Unit);
            v.MinuteWidth = (float)(TimeScale.WidthPerScale / (UnitMinutes(TimeScale.Small.Unit) * Math.Max(1, TimeScale.Small.Interval)));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            View v = ControlView(e.Graphics);
            Render(e.Graphics, v);
            Drawn = v;
            DrawFeedback(e.Graphics, v);
        }

        /// <summary>Lays the view out without drawing it, for the hit test.</summary>
        internal View Layout()
        {
            using (Bitmap b = new Bitmap(1, 1))
            using (Graphics g = Graphics.FromImage(b))
            {
                View v = ControlView(g);
                g.SetClip(new Rectangle(0, 0, 0, 0));
                Render(g, v);
                return v;
            }
        }

        // Drawing helpers -----------------------------------------------------------------

        readonly Dictionary<string, System.Drawing.Font> fonts = new Dictionary<string, System.Drawing.Font>();
        internal System.Drawing.Font GetFont(KnTViewLib.Font f)
        {
            FontStyle style = (f.Bold ? FontStyle.Bold : 0) | (f.Italic ? FontStyle.Italic : 0) | (f.Strikethrough ? FontStyle.Strikeout : 0) | (f.Underline ? FontStyle.Underline : 0);
            string key = f.Name + "|" + f.Size + "|" + style;
            System.Drawing.Font font;
            if (!fonts.TryGetValue(key, out font))
                fonts[key] = font = new System.Drawing.Font(f.Name ?? "Sans", (float)Math.Max(1, f.Size), style);
            return font;
        }

        internal static Color ToColor(uint c) { return ColorTranslator.FromOle((int)c); }
        Color TextColor(View v, uint c) { return v.Monochrome ? Color.Black : ToColor(c); }

        static readonly Dictionary<TivFillPattern, HatchStyle> hatches = new Dictionary<TivFillPattern, HatchStyle>
        {
            { TivFillPattern.tivPattern5Percent, HatchStyle.Percent05 }, { TivFillPattern.tivPattern10Percent, HatchStyle.Percent10 },
            { TivFillPattern.tivPattern20Percent, HatchStyle.Percent20 }, { TivFillPattern.tivPattern25Percent, HatchStyle.Percent25 },
            { TivFillPattern.tivPattern30Percent, HatchStyle.Percent30 }, { TivFillPattern.tivPattern40Percent, HatchStyle.Percent40 },
            { TivFillPattern.tivPattern50Percent, HatchStyle.Percent50 }, { TivFillPattern.tivPattern3D, HatchStyle.DottedDiamond },
            { TivFillPattern.tivPatternBackwardDiagonal, HatchStyle.BackwardDiagonal }, { TivFillPattern.tivPatternForwardDiagonal, HatchStyle.ForwardDiagonal },
            { TivFillPattern.tivPatternFineBackwardDiagonal, HatchStyle.LightUpwardDiagonal }, { TivFillPattern.tivPatternFineForwardDiagonal, HatchStyle.LightDownwardDiagonal },
            { TivFillPattern.tivPatternCross, HatchStyle.Cross }, { TivFillPattern.tivPatternDiagonalCross, HatchStyle.DiagonalCross },
            { TivFillPattern.tivPatternFineDiagonalCross, HatchStyle.SmallCheckerBoard }, { TivFillPattern.tivPatternHorizontal, HatchStyle.Horizontal },
            { TivFillPattern.tivPatternVertical, HatchStyle.Vertical },
        };

        static void Fill(Graphics g, FillFormat f, RectangleF r, int alpha = 255)
        {
            if (r.Width <= 0 || r.Height <= 0) return;
            Color back = Color.FromArgb(alpha, ToColor(f.BackColor)), fore = Color.FromArgb(alpha, ToColor(f.ForeColor));
            Brush brush;
            HatchStyle hatch;
            if (f.Pattern == TivFillPattern.tivPatternHorizontalGradation) brush = new LinearGradientBrush(r, fore, back, LinearGradientMode.Vertical);
            else if (f.Pattern == TivFillPattern.tivPatternVerticalGradation) brush = new LinearGradientBrush(r, fore, back, LinearGradientMode.Horizontal);
            else if (hatches.TryGetValue(f.Pattern, out hatch)) brush = new HatchBrush(hatch, fore, back);
            else brush = new SolidBrush(back);
            using (brush) g.FillRectangle(brush, r);
        }

        static Pen MakePen(LineFormat l, float width = 1)
        {
            if (l.Style == TivLineStyle.tivLineNull) return null;
            Pen pen = new Pen(ToColor(l.Color), width);
            switch (l.Style)
            {
                case TivLineStyle.tivLineDash: pen.DashStyle = DashStyle.Dash; break;
                case TivLineStyle.tivLineDashDot: pen.DashStyle = DashStyle.DashDot; break;
                case TivLineStyle.tivLineDashDotDot: pen.DashStyle = DashStyle.DashDotDot; break;
                case TivLineStyle.tivLineDot: pen.DashStyle = DashStyle.Dot; break;
            }
            return pen;
        }

        static void Line(Graphics g, LineFormat l, float x1, float y1, float x2, float y2)
        {
            Pen pen = MakePen(l);
            if (pen == null) return;
            using (pen) g.DrawLine(pen, x1, y1, x2, y2);
        }

        static void Text(Graphics g, string text, System.Drawing.Font font, Color color, RectangleF r, TivTextHorAlign h, TivTextVerAlign va, bool wrap = true)
        {
            if (string.IsNullOrEmpty(text)) return;
            using (StringFormat sf = new StringFormat())
            using (Brush b = new SolidBrush(color))
            {
                sf.Alignment = h == TivTextHorAlign.tivTextHorAlignLeft ? StringAlignment.Near : h == TivTextHorAlign.tivTextHorAlignRight ? StringAlignment.Far : StringAlignment.Center;
                sf.LineAlignment = va == TivTextVerAlign.tivTextVerAlignTop ? StringAlignment.Near : va == TivTextVerAlign.tivTextVerAlignBottom ? StringAlignment.Far : StringAlignment.Center;
                if (!wrap) sf.FormatFlags |= StringFormatFlags.NoWrap;
                g.DrawString(text, font, b, r, sf);
            }
        }

        static float Distance(PointF p, PointF a, PointF b)
        {
            float dx = b.X - a.X, dy = b.Y - a.Y;
            float len = dx * dx + dy * dy;
            float t = len == 0 ? 0 : Math.Max(0, Math.Min(1, ((p.X - a.X) * dx + (p.Y - a.Y) * dy) / len));
            float ex = a.X + t * dx - p.X, ey = a.Y + t * dy - p.Y;
            return (float)Math.Sqrt(ex * ex + ey * ey);
        }

        Bitmap FindImage(string list, string key)
        {
            ImageList l;
            return list != null && ImageLists.ByKey.TryGetValue(list, out l) ? l.Find(key) : null;
        }

        static void AddHit(View v, TivObjectType type, RectangleF r, int item = 0, int piece = 0, int column = 0)
        {
            v.Hits.Add(new Hit { Type = type, Rect = r, Item = item, Piece = piece, Column = column });
        }

        // The whole view ---------------------------------------------------------------------

        internal void Render(Graphics g, View v)
        {
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            GraphicsState whole = g.Save();
            g.IntersectClip(new Rectangle(0, 0, v.Width, v.Height));
            g.FillRectangle(Brushes.White, 0, 0, v.Width, v.Height);
            DrawTimeScale(g, v);
            DrawRows(g, v);
            GraphicsState inPane = g.Save();
            g.IntersectClip(new Rectangle(v.CellPaneWidth, v.HeadHeight, Math.Max(0, v.Width - v.CellPaneWidth), Math.Max(0, v.Height - v.HeadHeight)));
            foreach (Item item in v.Rows) DrawPieces(g, v, item);
            foreach (Item item in v.Rows)
                foreach (Piece p in item.Pieces.List)
                    if (v.Bars.ContainsKey(p)) DrawRelatedLines(g, v, p);
            foreach (Item item in v.Rows)
                foreach (Piece p in item.Pieces.List)
                    if (v.Bars.ContainsKey(p)) DrawBalloons(g, v, p);
            DateTime now = CurrentTime.UpdateMode == TivMode.tivModeOff ? ToDate(CurrentTime.Time) ?? DateTime.Now : DateTime.Now;
            Line(g, CurrentTime.Line, v.X(now), v.HeadHeight, v.X(now), v.Height);
            g.Restore(inPane);
            DrawCells(g, v);
            g.DrawRectangle(Pens.Gray, 0, 0, v.Width - 1, v.Height - 1);
            g.Restore(whole);
        }

        void DrawTimeScale(Graphics g, View v)
        {
            ScaleBand[] bands = { TimeScale.Large, TimeScale.Medium, TimeScale.Small };
            DateTime end = v.T(v.Width);
            int y = 0;
            AddHit(v, TivObjectType.Timescale, new RectangleF(v.CellPaneWidth, 0, v.Width - v.CellPaneWidth, v.HeadHeight));
            for (int b = 0; b < 3; b++)
            {
                ScaleBand band = bands[b];
                int h = v.BandHeight[b];
                System.Drawing.Font font = GetFont(band.Font);
                for (DateTime t = Align(v.Origin, band.Unit); t < end; t = Next(t, band.Unit, band.Interval))
                {
                    DateTime next = Next(t, band.Unit, band.Interval);
                    RectangleF r = new RectangleF(v.X(t), y, v.X(next) - v.X(t), h);
                    Fill(g, band.Fill, r);
                    if (band.SpecialTimeSet != null) Shade(g, v, band.SpecialTimeSet, t, next, r.Top, r.Height);
                    uint color = band.Color;
                    uint dayColor;
                    if (band.Unit == TivScaleUnit.tivSUDay && TimeScale.DayColors.TryGetValue(t.DayOfWeek, out dayColor)) color = dayColor;
                    GraphicsState s = g.Save();
                    g.IntersectClip(new RectangleF(v.CellPaneWidth, y, v.Width - v.CellPaneWidth, h));
                    if (b == 2 && band.SubInterval > 0)
                        for (DateTime st = Next(t, band.SubUnit, band.SubInterval); st < next; st = Next(st, band.SubUnit, band.SubInterval))
                            Line(g, band.SubLine, v.X(st), y + h / 2, v.X(st), y + h);
                    RectangleF label = RectangleF.FromLTRB(Math.Max(r.Left, v.CellPaneWidth), r.Top, Math.Min(r.Right, v.Width), r.Bottom);
                    string text = FormatDate(t, band.LabelFormat);
                    if (g.MeasureString(text, font).Width <= r.Width + 2)
                        Text(g, text, font, TextColor(v, color), label, TivTextHorAlign.tivTextHorAlignCenter, TivTextVerAlign.tivTextVerAlignCenter, false);
                    Line(g, band.Line, r.Left, y, r.Left, y + h);
                    g.Restore(s);
                    if (b == 2) v.Hits.Add(new Hit { Type = TivObjectType.TimescaleHeightChanger, Rect = new RectangleF(r.Right - 2, y, 4, h) });
                }
                g.DrawLine(Pens.Gray, v.CellPaneWidth, y + h - 1, v.Width, y + h - 1);
                y += h;
            }
        }

        /// <summary>The weekly periods a set shades between from and to, each with its special time.</summary>
        internal static IEnumerable<KeyValuePair<SpecialTime, DateTime[]>> Periods(SpecialTimeSet set, DateTime from, DateTime to)
        {
            foreach (SpecialTime st in set.SpecialTimes.List)
            {
                TimeSpan start = (ToDate(st.Start) ?? DateTime.MinValue).TimeOfDay, finish = (ToDate(st.Finish) ?? DateTime.MinValue).TimeOfDay;
                DateTime? ps = ToDate(st.PeriodStart), pe = ToDate(st.PeriodEnd);
                for (DateTime d = from.Date.AddDays(-1); d < to; d = d.AddDays(1))
                {
                    if ((int)d.DayOfWeek != (int)st.Target) continue;
                    DateTime s = d + start, f = d + finish;
                    if (f <= s) f = f.AddDays(1);
                    if (ps != null && s < ps) s = ps.Value;
                    if (pe != null && f > pe) f = pe.Value;
                    if (s < f && s < to && f > from) yield return new KeyValuePair<SpecialTime, DateTime[]>(st, new[] { s, f });
                }
            }
        }

        void Shade(Graphics g, View v, SpecialTimeSet set, DateTime from, DateTime to, float top, float height)
        {
            foreach (var p in Periods(set, from, to))
            {
                float x1 = Math.Max(v.X(p.Value[0]), v.X(from)), x2 = Math.Min(v.X(p.Value[1]), v.X(to));
                Fill(g, p.Key.Fill, new RectangleF(x1, top, x2 - x1, height));
            }
        }

        /// <summary>The special times whose shaded periods overlap the piece, in its row.</summary>
        internal SpecialTimes SpecialTimesOver(Piece p)
        {
            SpecialTimes result = new SpecialTimes();
            DateTime s = (DateTime)p.Start, f = (DateTime)p.Finish;
            foreach (SpecialTimeSet set in new[] { PiecePane.SpecialTimeSet, p.Owner.Owner.PiecePane.SpecialTimeSet })
                if (set != null)
                    foreach (var period in Periods(set, s, f > s ? f : s.AddMinutes(1)))
                        if (!result.List.Contains(period.Key)) result.List.Add(period.Key);
            return result;
        }

        void DrawRows(Graphics g, View v)
        {
            DateTime end = v.T(v.Width);
            int y = v.HeadHeight;
            foreach (Item item in v.Rows)
            {
                v.RowTop[item] = y;
                RectangleF r = new RectangleF(v.CellPaneWidth, y, v.Width - v.CellPaneWidth, v.RowHeight);
                AddHit(v, TivObjectType.PiecePane, r, item.Index);
                Fill(g, item.PiecePane.Fill, r);
                foreach (SpecialTimeSet set in new[] { PiecePane.SpecialTimeSet, item.PiecePane.SpecialTimeSet })
                    if (set != null) Shade(g, v, set, v.Origin, end, y, v.RowHeight);
                ScaleBand[] bands = { TimeScale.Small, TimeScale.Medium, TimeScale.Large };
                LineFormat[] lines = { PiecePane.SubLine, PiecePane.MediumLine, PiecePane.LargeLine };
                for (int b = 0; b < 3; b++)
                    if (lines[b].Style != TivLineStyle.tivLineNull)
                        for (DateTime t = Align(v.Origin, bands[b].Unit); t < end; t = Next(t, bands[b].Unit, bands[b].Interval))
                            Line(g, lines[b], v.X(t), y, v.X(t), y + v.RowHeight);
                Line(g, item.PiecePane.BottomBorder, v.CellPaneWidth, y + v.RowHeight - 1, v.Width, y + v.RowHeight - 1);
                y += v.RowHeight;
            }
        }

        /// <summary>The rows a cell's merged run spans, by the column's MergeMode.</summary>
        internal int[] MergeRuns(int column)
        {
            int n = Items.Count;
            int[] run = new int[n + 1];
            int[] left = column > 1 ? MergeRuns(column - 1) : null;
            TivMergeMode mode = ColumnHeaders.Item(column).MergeMode;
            for (int i = 1; i <= n; i++)
            {
                run[i] = i;
                if (i == 1 || mode == TivMergeMode.tvmmNoMerge) continue;
                string text = Items.Item(i).Cells.Item(column).Text, above = Items.Item(i - 1).Cells.Item(column).Text;
                if (text.Length == 0 || text != above) continue;
                if (mode == TivMergeMode.tvmmRestrictMerge && left != null && left[i] != left[i - 1]) continue;
                run[i] = run[i - 1];
            }
            return run;
        }

        void DrawCells(Graphics g, View v)
        {
            GraphicsState outer = g.Save();
            g.IntersectClip(new Rectangle(0, 0, v.CellPaneWidth, v.Height));
            g.FillRectangle(Brushes.White, 0, 0, v.CellPaneWidth, v.Height);
            var changers = new List<Hit>();
            float x = 0;
            for (int c = 0; c < v.Columns.Count; c++)
            {
                ColumnHeader col = v.Columns[c];
                int index = col.Index;
                if (c == v.Fixed) x -= v.CellScroll;
                float w = col.Width;
                GraphicsState s = g.Save();
                if (c >= v.Fixed)
                {
                    float fixedWidth = 0;
                    for (int f = 0; f < v.Fixed && f < v.Columns.Count; f++) fixedWidth += v.Columns[f].Width;
                    g.IntersectClip(new RectangleF(fixedWidth, 0, v.CellPaneWidth - fixedWidth, v.Height));
                }
                RectangleF head = new RectangleF(x, 0, w, v.HeadHeight);
                Fill(g, col.Fill, head);
                Text(g, col.Text, GetFont(col.Font), TextColor(v, col.Color), head, col.HorAlign, TivTextVerAlign.tivTextVerAlignCenter);
                Pen border = MakePen(col.RightBorder) ?? new Pen(Color.Gray);
                using (border) g.DrawLine(border, x + w - 1, 0, x + w - 1, v.HeadHeight);
                g.DrawLine(Pens.Gray, x, v.HeadHeight - 1, x + w, v.HeadHeight - 1);
                AddHit(v, TivObjectType.ColumnHeader, head, 0, 0, index);
                changers.Add(new Hit { Type = TivObjectType.ColumnHeaderWidthChanger, Rect = new RectangleF(x + w - 3, 0, 6, v.HeadHeight), Column = index });
                int[] runs = MergeRuns(index);
                for (int r = 0; r < v.Rows.Count; r++)
                {
                    Item item = v.Rows[r];
                    int i = item.Index, y = v.RowTop[item];
                    RectangleF own = new RectangleF(x, y, w, v.RowHeight);
                    AddHit(v, TivObjectType.Cell, own, i, 0, index);
                    if (r > 0 && runs[i] == runs[v.Rows[r - 1].Index]) continue;
                    int last = r;
                    while (last + 1 < v.Rows.Count && runs[v.Rows[last + 1].Index] == runs[i]) last++;
                    Cell cell = Items.Item(runs[i]).Cells.Item(index);
                    RectangleF area = new RectangleF(x, y, w, v.RowHeight * (last - r + 1));
                    Fill(g, cell.Fill, area);
                    Bitmap image = FindImage(cell.ImageList, cell.ImageKey);
                    RectangleF textArea = area;
                    if (image != null)
                    {
                        RectangleF ir = cell.ImagePosition == TivImagePosition.tivImagePositionTop
                            ? new RectangleF(x + (w - image.Width) / 2, y + 2, image.Width, image.Height)
                            : new RectangleF(x + 2, y + (v.RowHeight - image.Height) / 2, image.Width, image.Height);
                        g.DrawImage(image, ir);
                        v.Hits.Add(new Hit { Type = TivObjectType.Cell, Rect = ir, Item = i, Column = index, OnImage = true });
                        if (cell.ImagePosition == TivImagePosition.tivImagePositionTop) textArea = new RectangleF(x, ir.Bottom, w, area.Bottom - ir.Bottom);
                        else textArea = new RectangleF(ir.Right + 2, y, area.Right - ir.Right - 2, area.Height);
                    }
                    TivTextVerAlign va = col.MergeMode == TivMergeMode.tivMergeModeHeading ? TivTextVerAlign.tivTextVerAlignTop : cell.VerAlign;
                    Text(g, cell.Text, Font, TextColor(v, cell.Color), RectangleF.Inflate(textArea, -2, -1), cell.HorAlign, va);
                    Line(g, cell.BottomBorder, x, area.Bottom - 1, x + w, area.Bottom - 1);
                    Line(g, cell.RightBorder, x + w - 1, area.Top, x + w - 1, area.Bottom);
                }
                foreach (Item item in v.Rows)
                    v.Hits.Add(new Hit { Type = TivObjectType.ItemHeightChanger, Rect = new RectangleF(x, v.RowTop[item] + v.RowHeight - 2, w, 4), Item = item.Index });
                g.Restore(s);
                x += w;
            }
            g.Restore(outer);
            v.Hits.AddRange(changers);
            g.DrawLine(Pens.DimGray, v.CellPaneWidth - 1, 0, v.CellPaneWidth - 1, v.Height);
        }

        // Pieces -------------------------------------------------------------------------------

        /// <summary>Lanes of a row's pieces by PieceLayout: plain, parallel where they overlap, always parallel.</summary>
        Dictionary<Piece, int> Lanes(List<Piece> pieces, out int count)
        {
            var lane = new Dictionary<Piece, int>();
            count = 1;
            if (PieceLayout == TivPieceLayout.AlwaysParallel)
            {
                for (int i = 0; i < pieces.Count; i++) lane[pieces[i]] = i;
                count = Math.Max(1, pieces.Count);
                return lane;
            }
            var ends = new List<DateTime>();
            var sorted = new List<Piece>(pieces);
            sorted.Sort((a, b) => ((DateTime)a.Start).CompareTo((DateTime)b.Start));
            foreach (Piece p in sorted)
            {
                int l = 0;
                if (PieceLayout == TivPieceLayout.Parallel)
                    while (l < ends.Count && ends[l] > (DateTime)p.Start) l++;
                if (l == ends.Count) ends.Add((DateTime)p.Finish); else if ((DateTime)p.Finish > ends[l]) ends[l] = (DateTime)p.Finish;
                lane[p] = l;
            }
            count = Math.Max(1, ends.Count);
            return lane;
        }

        static float BarFactor(TivBarShape shape)
        {
            switch (shape)
            {
                case TivBarShape.ivThinBar: return 0.25f;
                case TivBarShape.ivProgressBar: return 0.45f;
                default: return 0.55f;
            }
        }

        internal string CaptionText(Piece p, PieceCaption c)
        {
            string format = p.Owner.Format;
            Progress first = p.Progresses.Count > 0 ? p.Progresses.List[0] : null;
            switch (c.Type)
            {
                case TivPieceCaptionType.tivPieceCaptionTypeDate: return FormatDate((DateTime)p.Start, format);
                case TivPieceCaptionType.ivFinish: return FormatDate((DateTime)p.Finish, format);
                case TivPieceCaptionType.tivPieceCaptionTypeTime: return ((DateTime)p.Start).ToString("H:mm");
                case TivPieceCaptionType.tivPieceCaptionTypePercent:
                    return first == null ? "" : Math.Round(first.Fraction(first.PercentTo) * 100) + "%";
                case TivPieceCaptionType.ivPctPct:
                    return first == null ? "" : Math.Round(first.Fraction(first.PercentFrom) * 100) + "%-" + Math.Round(first.Fraction(first.PercentTo) * 100) + "%";
                default: return c.Text;
            }
        }

        void DrawPieces(Graphics g, View v, Item item)
        {
            var shown = new List<Piece>();
            foreach (Piece p in item.Pieces.List)
                if (!p.Hidden && p.start != null) shown.Add(p);
            int lanes;
            Dictionary<Piece, int> lane = Lanes(shown, out lanes);
            float laneHeight = (v.RowHeight - 4f) / lanes;
            System.Drawing.Font font = Font;
            foreach (Piece p in shown)
            {
                float top = v.RowTop[item] + 2 + lane[p] * laneHeight;
                float h = Math.Max(4, laneHeight * BarFactor(p.BarShape.Shape));
                float x1 = v.X((DateTime)p.Start), x2 = v.X((DateTime)p.Finish);
                RectangleF bar = new RectangleF(x1, top + (laneHeight - h) / 2, Math.Max(0, x2 - x1), h);
                v.Bars[p] = bar;
                int i = item.Index, pi = p.Index;
                if (bar.Width > 0)
                {
                    int alpha = p.BarShape.Shape == TivBarShape.tivBarShapeAlpha ? 128 : 255;
                    if (p.BarShape.Shape == TivBarShape.tivLightShade)
                    {
                        FillFormat light = new FillFormat { Pattern = p.BarShape.Fill.Pattern, ForeColor = p.BarShape.Fill.ForeColor, BackColor = (uint)ColorTranslator.ToOle(ControlPaint.Light(ToColor(p.BarShape.Fill.BackColor))) };
                        Fill(g, light, bar);
                    }
                    else if (p.BarShape.Shape == TivBarShape.tivShadedHighBar)
                        using (Brush b = new LinearGradientBrush(bar, Color.White, ToColor(p.BarShape.Fill.BackColor), LinearGradientMode.Vertical)) g.FillRectangle(b, bar);
                    else Fill(g, p.BarShape.Fill, bar, alpha);
                    Pen pen = MakePen(p.BarShape.Line);
                    if (pen != null) using (pen) g.DrawRectangle(pen, bar.X, bar.Y, bar.Width, bar.Height);
                    AddHit(v, TivObjectType.Piece, bar, i, pi);
                }
                foreach (Progress pr in p.Progresses.List)
                {
                    float from = (float)pr.Fraction(pr.PercentFrom), to = (float)pr.Fraction(pr.PercentTo);
                    if (to <= from) continue;
                    float ph = pr.Shape == TivBarShape.ivThinBar ? h * 0.3f : pr.Shape == TivBarShape.tivBarShapePatternBar || pr.Shape == TivBarShape.ivBar ? h : h * 0.6f;
                    RectangleF r = new RectangleF(bar.Left + from * bar.Width, bar.Top + (h - ph) / 2, (to - from) * bar.Width, ph);
                    Fill(g, pr.Fill, r);
                    Pen pen = MakePen(pr.Line);
                    if (pen != null) using (pen) g.DrawRectangle(pen, r.X, r.Y, r.Width, r.Height);
                    v.Hits.Add(new Hit { Type = TivObjectType.Progress, Rect = r, Item = i, Piece = pi, Progress = pr.Index });
                    v.Hits.Add(new Hit { Type = TivObjectType.ProgressChanger, Rect = new RectangleF(r.Left - 2, r.Top, 4, r.Height), Item = i, Piece = pi, Progress = pr.Index, Side = TivSizeUIPointType.Left });
                    v.Hits.Add(new Hit { Type = TivObjectType.ProgressChanger, Rect = new RectangleF(r.Right - 2, r.Top, 4, r.Height), Item = i, Piece = pi, Progress = pr.Index, Side = TivSizeUIPointType.Right });
                }
                bool milestone = bar.Width == 0;
                DrawPoint(g, p.StartShape, x1, bar, milestone, true);
                if (!milestone) DrawPoint(g, p.FinishShape, x2, bar, false, false);
                v.Hits.Add(new Hit { Type = TivObjectType.PieceStart, Rect = new RectangleF(x1 - 3, bar.Top - (milestone ? 3 : 0), 6, bar.Height + (milestone ? 6 : 0)), Item = i, Piece = pi });
                if (!milestone) v.Hits.Add(new Hit { Type = TivObjectType.PieceFinish, Rect = new RectangleF(x2 - 3, bar.Top, 6, bar.Height), Item = i, Piece = pi });
                foreach (PieceCaption c in p.Captions.List)
                {
                    string text = CaptionText(p, c);
                    if (string.IsNullOrEmpty(text)) continue;
                    SizeF size = g.MeasureString(text, font);
                    float w = size.Width + 2, th = size.Height;
                    RectangleF r;
                    switch (c.Position)
                    {
                        case TivPieceCaptionPosition.tivPieceCaptionPositionLeft: r = new RectangleF(bar.Left - w - 4, bar.Top + (h - th) / 2, w, th); break;
                        case TivPieceCaptionPosition.tivPieceCaptionPositionRight: r = new RectangleF(bar.Right + 4, bar.Top + (h - th) / 2, w, th); break;
                        case TivPieceCaptionPosition.tivPieceCaptionPositionTop: r = new RectangleF(bar.Left, bar.Top - th, Math.Max(bar.Width, w), th); break;
                        case TivPieceCaptionPosition.tvpcBarBottom: r = new RectangleF(bar.Left, bar.Bottom, Math.Max(bar.Width, w), th); break;
                        case TivPieceCaptionPosition.ivPieceBelowLeft: r = new RectangleF(bar.Left, bar.Bottom, w, th); break;
                        case TivPieceCaptionPosition.ivPieceBelowRight: r = new RectangleF(bar.Right - w, bar.Bottom, w, th); break;
                        case TivPieceCaptionPosition.ivPieceAboveLeft: r = new RectangleF(bar.Left, bar.Top - th, w, th); break;
                        case TivPieceCaptionPosition.ivPieceAboveRight: r = new RectangleF(bar.Right - w, bar.Top - th, w, th); break;
                        default: r = new RectangleF(bar.Left, bar.Top + (h - th) / 2, Math.Max(bar.Width, w), th); break;
                    }
                    Text(g, text, font, TextColor(v, c.Color), r, c.HorAlign, c.VerAlign, false);
                }
                if (p.Selected)
                    using (Pen sel = new Pen(Color.Black) { DashStyle = DashStyle.Dot })
                    {
                        g.DrawRectangle(sel, bar.Left - 2, bar.Top - 2, bar.Width + 4, bar.Height + 4);
                        g.FillRectangle(Brushes.Black, bar.Left - 3, bar.Top + bar.Height / 2 - 2, 4, 4);
                        g.FillRectangle(Brushes.Black, bar.Right - 1, bar.Top + bar.Height / 2 - 2, 4, 4);
                    }
            }
        }

        void DrawPoint(Graphics g, PointShape s, float x, RectangleF bar, bool milestone, bool start)
        {
            TivPointShape shape = s.Shape;
            if (shape == TivPointShape.tivPointShapeNull)
            {
                if (!milestone) return;
                shape = TivPointShape.tivLightFlargeDiamond;
            }
            float size = Math.Max(8, bar.Height + 2);
            float cy = s.Position == TivPointPosition.tvpTopCenter ? bar.Top : bar.Top + bar.Height / 2;
            RectangleF r = new RectangleF(x - size / 2, cy - size / 2, size, size);
            Pen pen = MakePen(s.Line);
            GraphicsPath path = new GraphicsPath();
            switch (shape)
            {
                case TivPointShape.ivPointSmallCircle: r.Inflate(-size / 4, -size / 4); path.AddEllipse(r); break;
                case TivPointShape.tivPointShapeCircle: case TivPointShape.tivPointShapeImageCircle: path.AddEllipse(r); break;
                case TivPointShape.tivLightFlargeDiamond:
                    r.Inflate(size / 6, size / 6);
                    path.AddPolygon(new[] { new PointF(r.Left + r.Width / 2, r.Top), new PointF(r.Right, r.Top + r.Height / 2), new PointF(r.Left + r.Width / 2, r.Bottom), new PointF(r.Left, r.Top + r.Height / 2) });
                    break;
                case TivPointShape.tivPointShapeSquareUpRight: path.AddRectangle(new RectangleF(x, cy - size / 2, size / 2, size / 2)); break;
                case TivPointShape.tivPointShapeSquareDownLeft: path.AddRectangle(new RectangleF(x - size / 2, cy, size / 2, size / 2)); break;
                case TivPointShape.tvpsPieceStart: path.AddPolygon(new[] { new PointF(x, r.Top), new PointF(x + size / 2, r.Top), new PointF(x, r.Bottom) }); break;
                case TivPointShape.tvpsPieceFinish: path.AddPolygon(new[] { new PointF(x, r.Top), new PointF(x - size / 2, r.Top), new PointF(x, r.Bottom) }); break;
                case TivPointShape.tivPointShapeImage: break;
                default: path.AddRectangle(r); break;
            }
            if (shape == TivPointShape.tivPointShapePattern) Fill(g, s.Fill, r);
            else using (Brush b = new SolidBrush(ToColor(s.Fill.BackColor))) g.FillPath(b, path);
            if (pen != null && shape != TivPointShape.tivPointShapeImage) using (pen) g.DrawPath(pen, path);
            path.Dispose();
            if (shape == TivPointShape.tivPointShapeImage || shape == TivPointShape.tivPointShapeImageCircle)
            {
                Bitmap image = FindImage(s.ImageList, s.ImageKey);
                if (image != null) g.DrawImage(image, x - image.Width / 2f, cy - image.Height / 2f, image.Width, image.Height);
            }
        }

        // Related lines and balloons ------------------------------------------------------------------

        internal PointF[] LinePoints(View v, RelatedLine l)
        {
            RectangleF a, b;
            if (l.Target == null || !v.Bars.TryGetValue(l.Owner.Owner, out a) || !v.Bars.TryGetValue(l.Target, out b)) return null;
            PointF s = new PointF(a.Right, a.Top + a.Height / 2), f = new PointF(b.Left, b.Top + b.Height / 2);
            float w = l.MiniWidthToPiece;
            if (f.X - w < s.X + w && l.Style != TivRelLineStyle.tivRelLineStyleDiagonal)
            {
                // A target that starts before the owner ends: round the corner between the rows.
                float mid = Math.Abs(f.Y - s.Y) > 1 ? (s.Y + f.Y) / 2 : s.Y + v.RowHeight / 2;
                return new[] { s, new PointF(s.X + w, s.Y), new PointF(s.X + w, mid), new PointF(f.X - w, mid), new PointF(f.X - w, f.Y), f };
            }
            switch (l.Style)
            {
                case TivRelLineStyle.tivRelLineStyleDiagonal: return new[] { s, f };
                case TivRelLineStyle.tivRelLineStyleBreakLater: return new[] { s, new PointF(f.X - w, s.Y), new PointF(f.X - w, f.Y), f };
                case TivRelLineStyle.tvlsStraight: return new[] { s, new PointF(s.X + w, s.Y), new PointF(f.X - w, f.Y), f };
                default: return new[] { s, new PointF(s.X + w, s.Y), new PointF(s.X + w, f.Y), f };
            }
        }

        internal BalloonPoint FinishRelPoint(RelatedLine l)
        {
            View v = Layout();
            PointF[] pts = LinePoints(v, l);
            RectangleF b;
            if (pts == null || !v.Bars.TryGetValue(l.Target, out b)) return new BalloonPoint();
            return new BalloonPoint { X = pts[pts.Length - 1].X - b.Left, Y = pts[pts.Length - 1].Y - b.Top };
        }

        void DrawRelatedLines(Graphics g, View v, Piece p)
        {
            foreach (RelatedLine l in p.RelatedLines.List)
            {
                PointF[] pts;
                if (l.Hidden || l.Target == null || l.Target.Hidden || (pts = LinePoints(v, l)) == null) continue;
                Pen pen = MakePen(l.Line);
                if (pen != null) using (pen) g.DrawLines(pen, pts);
                DrawArrow(g, l.StartShape, pts[0], pts[1], l.Line);
                DrawArrow(g, l.FinishShape, pts[pts.Length - 1], pts[pts.Length - 2], l.Line);
                if (!l.HitTestTarget) continue;
                int i = p.ItemIndex, pi = p.Index, li = l.Index;
                v.Hits.Add(new Hit { Type = TivObjectType.RelatedLine, Line = pts, Width = Math.Max(1, l.HitTestWidth), Item = i, Piece = pi, RelatedLine = li });
                float end = Math.Max(4, Math.Max(l.StartShape.Length, l.FinishShape.Length) / 2);
                v.Hits.Add(new Hit { Type = TivObjectType.RelatedLineStart, Rect = new RectangleF(pts[0].X - end, pts[0].Y - end, 2 * end, 2 * end), Item = i, Piece = pi, RelatedLine = li });
                PointF last = pts[pts.Length - 1];
                v.Hits.Add(new Hit { Type = TivObjectType.RelatedLineFinish, Rect = new RectangleF(last.X - end, last.Y - end, 2 * end, 2 * end), Item = i, Piece = pi, RelatedLine = li });
            }
        }

        /// <summary>An arrow end at tip, pointing away from the point before it.</summary>
        void DrawArrow(Graphics g, ArrowShape a, PointF tip, PointF from, LineFormat line)
        {
            if (a.Shape == TivArrowShape.tivArrowShapeNull) return;
            double angle = Math.Atan2(tip.Y - from.Y, tip.X - from.X), half = Math.Min(170, Math.Max(10, (int)a.Angle)) * Math.PI / 360;
            float len = a.Length;
            PointF Back(double da, float l) { return new PointF(tip.X - (float)(l * Math.Cos(angle + da)), tip.Y - (float)(l * Math.Sin(angle + da))); }
            GraphicsPath path = new GraphicsPath();
            bool open = false;
            switch (a.Shape)
            {
                case TivArrowShape.tivArrowShapeNormal: path.AddLines(new[] { Back(half, len), tip, Back(-half, len) }); open = true; break;
                case TivArrowShape.tivArrowShapeTriangle: path.AddPolygon(new[] { Back(half, len), tip, Back(-half, len) }); break;
                case TivArrowShape.tvasStealth: path.AddPolygon(new[] { Back(half, len), tip, Back(-half, len), Back(0, len * 0.6f) }); break;
                case TivArrowShape.Diamond: path.AddPolygon(new[] { tip, Back(half, len / 2), Back(0, len), Back(-half, len / 2) }); break;
                default: PointF c = Back(0, len / 2); path.AddEllipse(c.X - len / 2, c.Y - (a.Shape == TivArrowShape.Oval ? len / 3 : len / 2), len, a.Shape == TivArrowShape.Oval ? len * 2 / 3 : len); break;
            }
            if (!open) using (Brush b = new SolidBrush(ToColor(a.Fill.BackColor))) g.FillPath(b, path);
            Pen pen = MakePen(a.Line.Style == TivLineStyle.tivLineNull ? a.Line : new LineFormat { Style = a.Line.Style, Color = a.Line.Color == 0 ? line.Color : a.Line.Color });
            if (pen != null) using (pen) g.DrawPath(pen, path);
            path.Dispose();
        }

        /// <summary>Where a balloon is anchored and drawn: anchor, then the balloon's rectangle.</summary>
        internal RectangleF BalloonRect(Graphics g, View v, Balloon b, out PointF anchor)
        {
            Piece p = b.Owner.Owner;
            RectangleF bar = v.Bars[p];
            if (b.PosStyle == TivBalloonPosStyle.tivBalloonPosStyleFromItem)
                anchor = new PointF(v.X(ToDate(b.PosBaseTime) ?? (DateTime)p.Start), v.RowTop[p.Owner.Owner] + v.RowHeight * b.AnchorPoint.Y / 100);
            else
                anchor = new PointF(bar.Left + bar.Width * b.AnchorPoint.X / 100, bar.Top + bar.Height * b.AnchorPoint.Y / 100);
            anchor = new PointF(anchor.X + b.AnchorRelPoint.X / 15, anchor.Y + b.AnchorRelPoint.Y / 15);
            BalloonShape s = b.BalloonShape;
            SizeF size;
            if (s.SizeStyle == TivBalShapeSizeStyle.tivBalShapeSizeStyleChar)
            {
                System.Drawing.Font font = GetFont(b.Caption.Font);
                size = new SizeF(s.Width * font.GetHeight(g), s.Height * font.GetHeight(g) + 4);
            }
            else size = new SizeF(s.Width / 15, s.Height / 15);
            return new RectangleF(anchor.X + b.PosRelPoint.X, anchor.Y + b.PosRelPoint.Y, size.Width, size.Height);
        }

        void DrawBalloons(Graphics g, View v, Piece p)
        {
            foreach (Balloon b in p.Balloons.List)
            {
                if (b.Hidden) continue;
                PointF anchor;
                RectangleF r = BalloonRect(g, v, b, out anchor);
                BalloonShape s = b.BalloonShape;
                PointF center = new PointF(r.Left + r.Width / 2, r.Top + r.Height / 2);
                Pen pen = MakePen(s.Line);
                PointF[] connection = null;
                if (!r.Contains(anchor) && s.ConnectionShape == TivBalShapeConShape.tivBalShapeConShapeLine)
                {
                    connection = new[] { anchor, center };
                    if (pen != null) g.DrawLine(pen, anchor, new PointF(Math.Max(r.Left, Math.Min(r.Right, anchor.X)), Math.Max(r.Top, Math.Min(r.Bottom, anchor.Y))));
                }
                GraphicsPath body = new GraphicsPath();
                float d = s.CornerDiameterStyle == TivBalShapeCorDiaStyle.tivBalShapeCorDiaStylePercent ? Math.Min(r.Width, r.Height) * s.CornerDiameter / 100f : s.CornerDiameter / 15f;
                if (s.Shape == TivBalloonShape.tivBalloonShapeRoundRect && d > 1)
                {
                    d = Math.Min(d, Math.Min(r.Width, r.Height));
                    body.AddArc(r.Left, r.Top, d, d, 180, 90); body.AddArc(r.Right - d, r.Top, d, d, 270, 90);
                    body.AddArc(r.Right - d, r.Bottom - d, d, d, 0, 90); body.AddArc(r.Left, r.Bottom - d, d, d, 90, 90);
                    body.CloseFigure();
                }
                else body.AddRectangle(r);
                if (s.Shape != TivBalloonShape.tivBalloonShapeNull)
                {
                    if (!r.Contains(anchor) && s.ConnectionShape == TivBalShapeConShape.tivBalShapeConShapeBeak)
                    {
                        bool vertical = Math.Abs(anchor.Y - center.Y) / r.Height > Math.Abs(anchor.X - center.X) / r.Width;
                        float side = vertical ? r.Width : r.Height;
                        float half = (s.BeakBaseStyle == TivBalShapeBeakBaseStyle.tivBalShapeBeakBaseStylePercent ? side * s.BeakBase / 100f : s.BeakBase / 15f) / 2;
                        PointF[] beak = vertical
                            ? new[] { new PointF(center.X - half, center.Y), anchor, new PointF(center.X + half, center.Y) }
                            : new[] { new PointF(center.X, center.Y - half), anchor, new PointF(center.X, center.Y + half) };
                        body.AddPolygon(beak);
                        body.FillMode = FillMode.Winding;
                        connection = new[] { anchor, center };
                    }
                    using (Brush fill = new SolidBrush(ToColor(s.Fill.BackColor)))
                    {
                        if (s.Fill.Pattern == TivFillPattern.tivPatternNull) g.FillPath(fill, body);
                        else { GraphicsState st = g.Save(); g.SetClip(body, CombineMode.Intersect); Fill(g, s.Fill, body.GetBounds()); g.Restore(st); }
                    }
                    if (pen != null) g.DrawPath(pen, body);
                }
                body.Dispose();
                if (pen != null) pen.Dispose();
                BalloonCaption c = b.Caption;
                RectangleF textArea = new RectangleF(r.Left + 2 + c.MarginLeft, r.Top + 1 + c.MarginTop, r.Width - 4 - c.MarginLeft - c.MarginRight, r.Height - 2 - c.MarginTop - c.MarginBottom);
                Text(g, c.Text, GetFont(c.Font), TextColor(v, c.Color), textArea, c.HorAlign, c.VerAlign, c.WordWrap);
                TrackerHandle handle;
                if (b.TrackerHandles.TryGet(TivBalloonTrackerHandleIndexes.PosRelPointYEndResizer, out handle))
                {
                    RectangleF hr = new RectangleF(center.X - 3, r.Bottom - 3, 6, 6);
                    using (Brush hb = new SolidBrush(ToColor(handle.HandleShape.Fill.BackColor))) g.FillRectangle(hb, hr);
                    g.DrawRectangle(Pens.Black, hr.X, hr.Y, hr.Width, hr.Height);
                }
                if (!b.HitTestTarget) continue;
                int i = p.ItemIndex, pi = p.Index, bi = b.Index;
                if (connection != null)
                    v.Hits.Add(new Hit { Type = TivObjectType.BalloonConnectionLine, Line = connection, Width = Math.Max(1, s.ConnectionHitTestWidth / 15), Item = i, Piece = pi, Balloon = bi });
                v.Hits.Add(new Hit { Type = TivObjectType.Balloon, Rect = r, Item = i, Piece = pi, Balloon = bi });
                float[] xs = { r.Left, center.X, r.Right }, ys = { r.Top, center.Y, r.Bottom };
                TivSizeUIPointType[,] sides = {
                    { TivSizeUIPointType.LeftTop, TivSizeUIPointType.Left, TivSizeUIPointType.LeftBottom },
                    { TivSizeUIPointType.Top, TivSizeUIPointType.Top, TivSizeUIPointType.Bottom },
                    { TivSizeUIPointType.RightTop, TivSizeUIPointType.Right, TivSizeUIPointType.RightBottom } };
                for (int xi = 0; xi < 3; xi++)
                    for (int yi = 0; yi < 3; yi++)
                        if (xi != 1 || yi != 1)
                            v.Hits.Add(new Hit { Type = TivObjectType.BalloonSizeChanger, Rect = new RectangleF(xs[xi] - 3, ys[yi] - 3, 6, 6), Item = i, Piece = pi, Balloon = bi, Side = sides[xi, yi] });
                v.Hits.Add(new Hit { Type = TivObjectType.BalloonAnchorPointRelPointChanger, Rect = new RectangleF(anchor.X - 3, anchor.Y - 3, 6, 6), Item = i, Piece = pi, Balloon = bi });
            }
        }

        internal bool IsShown(Balloon b)
        {
            Piece p = b.Owner.Owner;
            return !b.Hidden && !p.Hidden && p.Owner.List.Contains(p) && Layout().Bars.ContainsKey(p);
        }

        internal bool IsShown(RelatedLine l)
        {
            return !l.Hidden && l.Target != null && !l.Target.Hidden && !l.Owner.Owner.Hidden && LinePoints(Layout(), l) != null;
        }

        // Hit test -------------------------------------------------------------------------------------

        /// <summary>The object drawn at (x, y), in client pixels, with its indexes and time.</summary>
        public HitTestResult HitTest(float x, float y)
        {
            View v = Layout();
            HitTestResult r = new HitTestResult { ObjectType = TivObjectType.Null };
            PointF pt = new PointF(x, y);
            if (x < 0 || y < 0 || x >= v.Width || y >= v.Height) return r;
            bool inCells = x < v.CellPaneWidth;
            for (int i = v.Hits.Count - 1; i >= 0; i--)
            {
                Hit h = v.Hits[i];
                bool cellObject = h.Type == TivObjectType.Cell || h.Type == TivObjectType.ColumnHeader || h.Type == TivObjectType.ColumnHeaderWidthChanger || h.Type == TivObjectType.ItemHeightChanger;
                if ((cellObject ? x >= v.CellPaneWidth + 3 : inCells) || !h.Contains(pt)) continue;
                r.ObjectType = h.Type;
                r.ItemIndex = h.Item; r.PieceIndex = h.Piece; r.ColumnIndex = h.Column;
                r.RelatedLineIndex = h.RelatedLine; r.BalloonIndex = h.Balloon; r.ProgressIndex = h.Progress;
                r.OnImage = h.OnImage; r.SizeUIPointType = h.Side;
                if (!inCells) r.Time = v.T(x);
                return r;
            }
            return r;
        }
    }
}
