// Stand-in for the timeline control: dragging pieces as data and dropping them, saving an image
// of the view to a file, and the print preview (the printer is a device: the pages are drawn
// here and shown in a plain window).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using KnTViewLib;
using ColumnHeader = KnTViewLib.ColumnHeader;
using ImageList = KnTViewLib.ImageList;

namespace AxKnTViewLib
{
    public partial class AxKnTView
    {
        const string DragFormat = "KnTViewLib.SelectedPieces";

        /// <summary>Drags the selected pieces as data; a drop that answers "move" removes them here.</summary>
        void StartDrag(Piece under)
        {
            List<Piece> dragged;
            DataObject data = DragData(under, out dragged);
            DragDone(dragged, DoDragDrop(data, DragDropEffects.Copy | DragDropEffects.Move));
        }

        /// <summary>The data of a drag: a serialized snapshot of the selected pieces, from the piece under the mouse.</summary>
        internal DataObject DragData(Piece under, out List<Piece> dragged)
        {
            View v = Layout();
            // A Ctrl press on a selected piece unselects it; the piece the drag starts from goes along all the same.
            under.Selected = true;
            dragged = new List<Piece>();
            for (int i = 1; i <= SelectedPieces.Count; i++) dragged.Add(SelectedPieces.Item(i));
            SelectedPieces data = new SelectedPieces(null) { Snapshot = new List<Piece>() };
            foreach (Piece p in dragged)
            {
                Piece copy = Snap(p);
                data.Snapshot.Add(copy);
                if (p == under) data.DragPiece = copy;
            }
            data.DeltaX = (int)(down.X - v.X((DateTime)under.Start));
            using (MemoryStream ms = new MemoryStream())
            {
                new BinaryFormatter().Serialize(ms, data);
                DataObject obj = new DataObject();
                obj.SetData(DragFormat, ms.ToArray());
                return obj;
            }
        }

        internal void DragDone(List<Piece> dragged, DragDropEffects done)
        {
            if (done == DragDropEffects.Move)
                foreach (Piece p in dragged)
                    if (p.Owner.List.Remove(p)) Changed();
        }

        /// <summary>A detached copy of a piece with the indexes, handle and lines it had.</summary>
        static Piece Snap(Piece p)
        {
            Piece copy;
            using (MemoryStream ms = new MemoryStream())
            {
                var f = new BinaryFormatter();
                f.Serialize(ms, p);
                ms.Position = 0;
                copy = (Piece)f.Deserialize(ms);
            }
            copy.start = p.start; copy.finish = p.finish;
            copy.SnapItem = p.ItemIndex; copy.SnapIndex = p.Index; copy.SnapHandle = p.ControlHandle;
            for (int i = 0; i < p.RelatedLines.List.Count; i++)
            {
                copy.RelatedLines.List[i].SnapRelation = p.RelatedLines.List[i].RelationInfo;
                copy.RelatedLines.List[i].SnapParent = p.RelatedLines.List[i].ParentInfo;
            }
            copy.SnapJoin = new RelatedLines(copy);
            foreach (RelatedLine l in p.JoinRelatedLines.List)
                copy.SnapJoin.List.Add(new RelatedLine(copy.SnapJoin) { SnapRelation = l.RelationInfo, SnapParent = l.ParentInfo });
            return copy;
        }

        static SelectedPieces Dropped(IDataObject data)
        {
            byte[] bytes = data.GetDataPresent(DragFormat) ? data.GetData(DragFormat) as byte[] : null;
            if (bytes == null) return null;
            using (MemoryStream ms = new MemoryStream(bytes))
                return (SelectedPieces)new BinaryFormatter().Deserialize(ms);
        }

        /// <summary>
        /// A drag's keys as the events' shift (1 Shift, 2 Ctrl, 4 Alt). Mono's X11 drag and drop
        /// passes no keys in KeyState, so the keyboard's are taken too.
        /// </summary>
        static int Shift(DragEventArgs e) { return ((e.KeyState & 4) != 0 ? 1 : 0) | ((e.KeyState & 8) != 0 ? 2 : 0) | ((e.KeyState & 32) != 0 ? 4 : 0) | Shift(); }

        protected override void OnDragOver(DragEventArgs e)
        {
            base.OnDragOver(e);
            e.Effect = OLEDropMode == TivOLEDropMode.tvoAutomatic && e.Data.GetDataPresent(DragFormat)
                ? ((Shift(e) & 2) != 0 ? DragDropEffects.Copy : DragDropEffects.Move) : DragDropEffects.None;
        }

        protected override void OnDragEnter(DragEventArgs e) { base.OnDragEnter(e); OnDragOver(e); }

        protected override void OnDragDrop(DragEventArgs e)
        {
            base.OnDragDrop(e);
            if (OLEDropMode != TivOLEDropMode.tvoAutomatic) return;
            Point p = PointToClient(new Point(e.X, e.Y));
            var args = new _DKnTViewEvents_OLEDragDropEvent
            {
                data = new OLEDataObject { Pieces = Dropped(e.Data) }, x = p.X, y = p.Y,
                shift = Shift(e),
            };
            if (OLEDragDrop != null) OLEDragDrop(this, args);
            e.Effect = args.effect.Value == 2 ? DragDropEffects.Move : args.effect.Value == 1 ? DragDropEffects.Copy : DragDropEffects.None;
            Changed();
        }

        /// <summary>The rows from the drag point's row to the row at (x, y).</summary>
        public int CalcDragItemInterval(object x, object y, Piece dragPiece)
        {
            View v = Layout();
            Item row = RowAt(v, Convert.ToInt32(y));
            return row == null ? 0 : row.Index - dragPiece.ItemIndex;
        }

        /// <summary>The minutes from the dragged piece's start to where its start lands at (x, y).</summary>
        public int CalcDragMinuteInterval(object x, object y, Piece dragPiece, object deltaX)
        {
            View v = Layout();
            return (int)Math.Round((v.T(Convert.ToSingle(x) - Convert.ToSingle(deltaX)) - (DateTime)dragPiece.Start).TotalMinutes);
        }

        // Output ------------------------------------------------------------------------------------

        static int Number(object value, int otherwise)
        {
            int n;
            return value != null && int.TryParse(Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture), out n) ? n : otherwise;
        }

        /// <summary>
        /// The view of a range: rows and columns by index (values outside the collections mean all),
        /// time from start to finish; the values come as text or numbers.
        /// </summary>
        View RangeView(Graphics g, object startTime, object finishTime, object startIndex, object finishIndex, object startColumn, object finishColumn)
        {
            View v = new View();
            int c1 = Number(startColumn, 1), c2 = Number(finishColumn, ColumnHeaders.Count);
            if (c1 < 1 || c1 > ColumnHeaders.Count) c1 = 1;
            if (c2 < c1 || c2 > ColumnHeaders.Count) c2 = ColumnHeaders.Count;
            for (int c = c1; c <= c2; c++) v.Columns.Add(ColumnHeaders.Item(c));
            v.Fixed = v.Columns.Count;
            DateTime start = ToDate(startTime) ?? viewTopTime;
            Measure(g, v, start);
            v.CellPaneWidth = 0;
            foreach (ColumnHeader c in v.Columns) v.CellPaneWidth += (int)c.Width;
            DateTime finish = ToDate(finishTime) ?? v.T(Math.Max(ClientSize.Width, v.CellPaneWidth + 200));
            if (finish <= start) finish = start.AddDays(1);
            v.Width = (int)Math.Ceiling(v.X(finish));
            int r1 = Number(startIndex, 1), r2 = Number(finishIndex, Items.Count);
            if (r1 < 1 || r1 > Items.Count) r1 = 1;
            if (r2 < r1 || r2 > Items.Count) r2 = Items.Count;
            for (int i = r1; i <= r2 && Items.Count > 0; i++) v.Rows.Add(Items.Item(i));
            v.Height = v.HeadHeight + v.Rows.Count * v.RowHeight + 1;
            return v;
        }

        /// <summary>Writes an image of the range info gives (all of the view without info): a bitmap, or an enhanced metafile.</summary>
        public void SaveFile(string path, TivSaveFileFormat format, OutputInfo info)
        {
            Bitmap image;
            using (Bitmap scratch = new Bitmap(1, 1))
            using (Graphics sg = Graphics.FromImage(scratch))
            {
                View v = info == null ? RangeView(sg, null, null, null, null, null, null)
                    : RangeView(sg, info.StartTime, info.FinishTime, info.StartIndex, info.FinishIndex, info.StartColumn, info.FinishColumn);
                image = new Bitmap(v.Width, v.Height);
                using (Graphics g = Graphics.FromImage(image)) Render(g, v);
            }
            path = LocalPath(path);
            using (image)
                if (format == TivSaveFileFormat.sffBitmap) image.Save(path, ImageFormat.Bmp);
                else WriteMetafile(path, image);
        }

        /// <summary>An enhanced metafile of three records: header, the image as a DIB, end.</summary>
        static void WriteMetafile(string path, Bitmap image)
        {
            int w = image.Width, h = image.Height, bits = w * h * 4;
            const int header = 88, stretch = 80 + 40, eof = 20;
            int total = header + stretch + bits + eof;
            using (BinaryWriter o = new BinaryWriter(File.Create(path)))
            {
                Action<int[]> ints = a => { foreach (int i in a) o.Write(i); };
                ints(new[] { 1, header, 0, 0, w - 1, h - 1, 0, 0, w * 2540 / 96, h * 2540 / 96, 0x464D4520, 0x10000, total, 3 });
                o.Write((short)1); o.Write((short)0);
                ints(new[] { 0, 0, 0, 1024, 768, 271, 203 });
                ints(new[] { 81, stretch + bits, 0, 0, w - 1, h - 1, 0, 0, 0, 0, w, h, 80, 40, 120, bits, 0, 0x00CC0020, w, h });
                ints(new[] { 40, w, h }); o.Write((short)1); o.Write((short)32); ints(new[] { 0, bits, 3780, 3780, 0, 0 });
                BitmapData data = image.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
                byte[] row = new byte[w * 4];
                for (int y = h - 1; y >= 0; y--)
                {
                    System.Runtime.InteropServices.Marshal.Copy(data.Scan0 + y * data.Stride, row, 0, row.Length);
                    o.Write(row);
                }
                image.UnlockBits(data);
                ints(new[] { 14, eof, 0, 16, eof });
            }
        }

        /// <summary>
        /// Shows the pages the view prints to with info: the time and row and column range, header
        /// and footer heights (cm), orientation and paper size, the chart border, monochrome text,
        /// magnification (%), the time range cut to scale units, and a new page at each PageBreak.
        /// </summary>
        public void PrintPreview(PrintInfo info)
        {
            List<Bitmap> pages = PreviewPages(info);
            using (Form preview = new Form { Text = "印刷プレビュー", Size = new Size(760, 620), StartPosition = FormStartPosition.CenterParent })
            {
                FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true, FlowDirection = FlowDirection.TopDown, WrapContents = false, BackColor = Color.DimGray };
                foreach (Bitmap page in pages)
                    panel.Controls.Add(new PictureBox { Image = page, Size = new Size(page.Width / 2, page.Height / 2), SizeMode = PictureBoxSizeMode.Zoom, Margin = new Padding(10) });
                preview.Controls.Add(panel);
                preview.ShowDialog(FindForm());
            }
            foreach (Bitmap page in pages) page.Dispose();
        }

        internal List<Bitmap> PreviewPages(PrintInfo info)
        {
            // Page sizes in pixels at 100 dpi, by the paper sizes' Windows numbers; A4 by default.
            var papers = new Dictionary<int, Size> { { 1, new Size(850, 1100) }, { 5, new Size(850, 1400) }, { 8, new Size(1169, 1654) }, { 9, new Size(827, 1169) }, { 11, new Size(583, 827) }, { 13, new Size(717, 1012) } };
            Size paper;
            if (!papers.TryGetValue((int)info.PaperSize, out paper)) paper = papers[9];
            if (info.Orientation != TivPrintOrientation.tivPrintOrientationPortrait) paper = new Size(paper.Height, paper.Width);
            float scale = (info.Magnification > 0 ? info.Magnification : 100) / 100f;
            int margin = 40, head = (int)(info.HeaderHeight * 100 / 2.54), foot = (int)(info.FooterHeight * 100 / 2.54);
            List<Bitmap> pages = new List<Bitmap>();
            using (Bitmap scratch = new Bitmap(1, 1))
            using (Graphics sg = Graphics.FromImage(scratch))
            {
                object finish = info.FinishTime;
                View all = RangeView(sg, info.StartTime, finish, info.StartIndex, info.FinishIndex, info.StartColumn, info.FinishColumn);
                if (info.JustClippingToScale)
                {
                    DateTime end = all.T(all.Width);
                    DateTime cut = Align(end, TimeScale.Small.Unit);
                    if (cut > all.Origin) all.Width = (int)Math.Ceiling(all.X(cut));
                }
                int perPage = Math.Max(1, (int)((paper.Height - 2 * margin - head - foot) / scale - all.HeadHeight) / all.RowHeight);
                List<List<Item>> chunks = new List<List<Item>>();
                foreach (Item item in all.Rows)
                {
                    if (chunks.Count == 0 || chunks[chunks.Count - 1].Count >= perPage || (item.PageBreak && chunks[chunks.Count - 1].Count > 0)) chunks.Add(new List<Item>());
                    chunks[chunks.Count - 1].Add(item);
                }
                if (chunks.Count == 0) chunks.Add(new List<Item>());
                for (int n = 0; n < chunks.Count; n++)
                {
                    Bitmap page = new Bitmap(paper.Width, paper.Height);
                    using (Graphics g = Graphics.FromImage(page))
                    {
                        g.Clear(Color.White);
                        View v = RangeView(g, info.StartTime, finish, info.StartIndex, info.FinishIndex, info.StartColumn, info.FinishColumn);
                        v.Width = all.Width;
                        v.Rows = chunks[n];
                        v.Height = v.HeadHeight + v.Rows.Count * v.RowHeight + 1;
                        v.Monochrome = info.MonochromeText;
                        g.TranslateTransform(margin, margin + head);
                        g.ScaleTransform(scale, scale);
                        g.SetClip(new RectangleF(0, 0, (paper.Width - 2 * margin) / scale, (paper.Height - 2 * margin - head - foot) / scale));
                        Render(g, v);
                        Pen border = MakePen(info.ChartBorder, 2);
                        if (border != null) using (border) g.DrawRectangle(border, 0, 0, v.Width, v.Height);
                        g.ResetTransform();
                        g.ResetClip();
                        using (System.Drawing.Font f = new System.Drawing.Font(Font.FontFamily, 9))
                            g.DrawString((n + 1) + " / " + chunks.Count, f, Brushes.Black, paper.Width / 2 - 20, paper.Height - margin - foot / 2 - 8);
                    }
                    pages.Add(page);
                }
            }
            return pages;
        }
    }
}
