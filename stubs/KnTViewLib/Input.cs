// Stand-in for the timeline control: its events, and what the mouse and keys do on the chart
// (select, draw, move and stretch pieces, change ends and progress), and Sort.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using KnTViewLib;
using ColumnHeader = KnTViewLib.ColumnHeader;
using ImageList = KnTViewLib.ImageList;

namespace AxKnTViewLib
{
    public partial class AxKnTView
    {
        public event _DKnTViewEvents_AfterPieceAddEventHandler AfterPieceAdd;
        public event _DKnTViewEvents_PieceMoveStartEventHandler PieceMoveStart;
        public event _DKnTViewEvents_OLEDragDropEventHandler OLEDragDrop;
        public event _DKnTViewEvents_MouseDownEventHandler MouseDownEvent;
        public event _DKnTViewEvents_MouseMoveEventHandler MouseMoveEvent;
        public event _DKnTViewEvents_MouseUpEventHandler MouseUpEvent;
        public event _DKnTViewEvents_KeyDownEventHandler KeyDownEvent;
        public event _DKnTViewEvents_CompareEventHandler Compare;
        public event _DKnTViewEvents_AfterPieceMoveEventHandler AfterPieceMove;
        public event _DKnTViewEvents_AfterPieceTimeChangeEventHandler AfterPieceTimeChange;

        enum DragKind { None, Add, Move, Start, Finish, Progress, Stretch }
        DragKind drag;
        Point down, current;
        Piece dragPiece;
        Progress dragProgress;
        bool dragFrom, moving;
        Item dragItem;

        static int Button(MouseButtons b) { return (b & MouseButtons.Left) != 0 ? 1 : (b & MouseButtons.Right) != 0 ? 2 : (b & MouseButtons.Middle) != 0 ? 4 : 0; }
        static int Shift() { Keys k = ModifierKeys; return ((k & Keys.Shift) != 0 ? 1 : 0) | ((k & Keys.Control) != 0 ? 2 : 0) | ((k & Keys.Alt) != 0 ? 4 : 0); }

        internal Piece PieceAt(HitTestResult h) { return Items.Item(h.ItemIndex).Pieces.Item(h.PieceIndex); }

        void ClearSelection(Piece keep)
        {
            foreach (Item item in Items.List)
                foreach (Piece p in item.Pieces.List)
                    if (p != keep && p.Selected) p.Selected = false;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            down = current = e.Location;
            drag = DragKind.None;
            if (e.Button == MouseButtons.Left)
            {
                HitTestResult h = HitTest(e.X, e.Y);
                switch (h.ObjectType)
                {
                    case TivObjectType.ProgressChanger:
                        dragPiece = PieceAt(h);
                        dragProgress = dragPiece.Progresses.Item(h.ProgressIndex);
                        if (dragProgress.AllowFromMouseChange) { dragFrom = h.SizeUIPointType == TivSizeUIPointType.Left; drag = DragKind.Progress; }
                        else drag = DragKind.Move;
                        Select(dragPiece);
                        break;
                    case TivObjectType.Piece:
                    case TivObjectType.Progress:
                        dragPiece = PieceAt(h);
                        Select(dragPiece);
                        drag = DragKind.Move;
                        break;
                    case TivObjectType.PieceStart:
                    case TivObjectType.PieceFinish:
                        dragPiece = PieceAt(h);
                        Select(dragPiece);
                        drag = h.ObjectType == TivObjectType.PieceStart ? DragKind.Start : DragKind.Finish;
                        break;
                    case TivObjectType.PiecePane:
                        ClearSelection(null);
                        if (AllowPieceAdd) { dragItem = Items.Item(h.ItemIndex); drag = DragKind.Add; }
                        break;
                    case TivObjectType.RelatedLine:
                    case TivObjectType.RelatedLineStart:
                    case TivObjectType.RelatedLineFinish:
                    case TivObjectType.Balloon:
                    case TivObjectType.BalloonConnectionLine:
                    case TivObjectType.BalloonSizeChanger:
                    case TivObjectType.BalloonAnchorPointRelPointChanger:
                        break;
                    default:
                        ClearSelection(null);
                        break;
                }
                moving = false;
            }
            if (MouseDownEvent != null) MouseDownEvent(this, new _DKnTViewEvents_MouseDownEvent { button = Button(e.Button), shift = Shift(), x = e.X, y = e.Y });
        }

        void Select(Piece p)
        {
            if ((ModifierKeys & Keys.Control) != 0) { p.Selected = !p.Selected; return; }
            // A plain press on a selected piece keeps the selection, so a drag carries all of it.
            if (!p.Selected) ClearSelection(p);
            p.Selected = true;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            current = e.Location;
            if (MouseMoveEvent != null) MouseMoveEvent(this, new _DKnTViewEvents_MouseMoveEvent { button = Button(e.Button), shift = Shift(), x = e.X, y = e.Y });
            if (drag == DragKind.Move && !moving)
            {
                if (Math.Max(Math.Abs(current.X - down.X), Math.Abs(current.Y - down.Y)) < PiecePane.PieceMoveStartInterval) return;
                var args = new _DKnTViewEvents_PieceMoveStartEvent { piece = dragPiece, startPoint = new DragPoint { X = down.X, Y = down.Y }, currentPoint = new DragPoint { X = current.X, Y = current.Y } };
                if (PieceMoveStart != null) PieceMoveStart(this, args);
                if (args.cancel.Value) { drag = DragKind.None; Invalidate(); return; }
                moving = true;
                if (OLEDragMode == TivOLEDragMode.tvdmAutomatic) { drag = DragKind.None; StartDrag(dragPiece); return; }
            }
            if (drag != DragKind.None) Invalidate();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            current = e.Location;
            if (MouseUpEvent != null) MouseUpEvent(this, new _DKnTViewEvents_MouseUpEvent { button = Button(e.Button), shift = Shift(), x = e.X, y = e.Y });
            DragKind kind = drag;
            drag = DragKind.None;
            if (kind != DragKind.None) Finish(kind);
            Invalidate();
        }

        void Finish(DragKind kind)
        {
            View v = Layout();
            switch (kind)
            {
                case DragKind.Add:
                    if (Math.Abs(current.X - down.X) < 3) return;
                    var add = new _DKnTViewEvents_AfterPieceAddEvent { item = dragItem, start = v.T(Math.Min(down.X, current.X)), finish = v.T(Math.Max(down.X, current.X)) };
                    if (AfterPieceAdd != null) AfterPieceAdd(this, add);
                    if (!add.cancel.Value)
                    {
                        Piece p = dragItem.Pieces.Add(null, null);
                        p.Start = add.start;
                        p.Finish = add.finish;
                    }
                    break;
                case DragKind.Move:
                    if (!moving) return;
                    int minutes = (int)Math.Round((current.X - down.X) / v.MinuteWidth);
                    Item target = RowAt(v, current.Y) ?? dragPiece.Owner.Owner;
                    if (target != dragPiece.Owner.Owner)
                    {
                        dragPiece.Owner.List.Remove(dragPiece);
                        target.Pieces.List.Add(dragPiece);
                        dragPiece.Owner = target.Pieces;
                    }
                    dragPiece.start = dragPiece.start.Value.AddMinutes(minutes);
                    if (dragPiece.finish != null) dragPiece.finish = dragPiece.finish.Value.AddMinutes(minutes);
                    Changed();
                    if (AfterPieceMove != null) AfterPieceMove(this, new _DKnTViewEvents_AfterPieceMoveEvent { minutes = minutes });
                    break;
                case DragKind.Start:
                case DragKind.Finish:
                    if (current.X == down.X) return;
                    DateTime time = v.T(current.X);
                    bool start = kind == DragKind.Start;
                    if (start) { if (time > (DateTime)dragPiece.Finish) time = (DateTime)dragPiece.Finish; dragPiece.Start = time; }
                    else { if (time < (DateTime)dragPiece.Start) time = (DateTime)dragPiece.Start; dragPiece.Finish = time; }
                    if (AfterPieceTimeChange != null)
                        AfterPieceTimeChange(this, new _DKnTViewEvents_AfterPieceTimeChangeEvent { which = (short)(start ? TivTime.tivTStart : TivTime.tivTFinish), time = time });
                    break;
                case DragKind.Progress:
                    RectangleF bar;
                    if (!v.Bars.TryGetValue(dragPiece, out bar) || bar.Width <= 0) return;
                    double f = Math.Round(Math.Max(0, Math.Min(1, (current.X - bar.Left) / bar.Width)), 2);
                    if (dragFrom) dragProgress.PercentFrom = Math.Min(f, dragProgress.Fraction(dragProgress.PercentTo));
                    else dragProgress.PercentTo = Math.Max(f, dragProgress.Fraction(dragProgress.PercentFrom));
                    break;
            }
        }

        static Item RowAt(View v, int y)
        {
            foreach (Item item in v.Rows)
                if (y >= v.RowTop[item] && y < v.RowTop[item] + v.RowHeight) return item;
            return null;
        }

        /// <summary>What a drag in progress looks like: the piece drawn, moved or its end.</summary>
        void DrawFeedback(Graphics g, View v)
        {
            if (drag == DragKind.None) return;
            using (Pen pen = new Pen(Color.Black) { DashStyle = DashStyle.Dash })
            {
                RectangleF bar;
                switch (drag)
                {
                    case DragKind.Add:
                        if (v.RowTop.ContainsKey(dragItem))
                            g.DrawRectangle(pen, Math.Min(down.X, current.X), v.RowTop[dragItem] + 4, Math.Abs(current.X - down.X), v.RowHeight - 8);
                        break;
                    case DragKind.Move:
                        if (moving && v.Bars.TryGetValue(dragPiece, out bar))
                            g.DrawRectangle(pen, bar.X + current.X - down.X, bar.Y + current.Y - down.Y, bar.Width, bar.Height);
                        break;
                    case DragKind.Start:
                    case DragKind.Finish:
                    case DragKind.Progress:
                        if (v.Bars.TryGetValue(dragPiece, out bar)) g.DrawLine(pen, current.X, bar.Top - 4, current.X, bar.Bottom + 4);
                        break;
                    case DragKind.Stretch:
                        g.DrawLine(pen, down, current);
                        break;
                }
            }
        }

        /// <summary>
        /// Follows the mouse from (x, y), drawing a line, until the button is released, and answers
        /// the piece under the release point, or null.
        /// </summary>
        internal Piece StretchSelect(Piece from, int x, int y)
        {
            DragKind was = drag;
            drag = DragKind.Stretch;
            down = new Point(x, y);
            Capture = true;
            while ((MouseButtons & MouseButtons.Left) != 0)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            Capture = false;
            drag = was == DragKind.Stretch ? DragKind.None : was;
            Invalidate();
            HitTestResult h = HitTest(current.X, current.Y);
            if (h.ObjectType == TivObjectType.Piece || h.ObjectType == TivObjectType.PieceStart || h.ObjectType == TivObjectType.PieceFinish
                || h.ObjectType == TivObjectType.Progress || h.ObjectType == TivObjectType.ProgressChanger)
                return PieceAt(h);
            return null;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            var args = new _DKnTViewEvents_KeyDownEvent { shift = Shift() };
            args.keyCode.Value = (short)e.KeyCode;
            if (KeyDownEvent != null) KeyDownEvent(this, args);
        }

        /// <summary>The wheel scrolls the rows; with Shift it scrolls the time, or the free columns over the cells.</summary>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            int steps = e.Delta / 120;
            if ((ModifierKeys & Keys.Shift) == 0) topRow = Math.Max(1, topRow - 3 * steps);
            else if (Drawn != null && e.X < Drawn.CellPaneWidth) cellScroll = Math.Max(0, cellScroll - 20 * steps);
            else viewTopTime = Next(Align(viewTopTime, TimeScale.Small.Unit), TimeScale.Small.Unit, 1).AddMinutes(-UnitMinutes(TimeScale.Small.Unit) * (1 + 3 * steps));
            Invalidate();
        }

        /// <summary>
        /// Reorders the rows firstItem..lastItem by the key columns: character-code or numeric order
        /// of the cells' text; with useCompareEvent the Compare event decides each pair, the lower
        /// row given as leftItem, and swap puts it above the upper one.
        /// </summary>
        public void Sort(int firstItem, int lastItem, int keyColFirst, int keyColLast, TivSortOrder order, bool useCompareEvent)
        {
            List<Item> rows = Items.List.GetRange(firstItem - 1, lastItem - firstItem + 1);
            for (int n = rows.Count - 1; n > 0; n--)
                for (int j = 0; j < n; j++)
                {
                    bool swap;
                    if (useCompareEvent)
                    {
                        var e = new _DKnTViewEvents_CompareEvent { leftItem = rows[j + 1], rightItem = rows[j] };
                        if (Compare != null) Compare(this, e);
                        swap = e.swap.Value;
                    }
                    else swap = CompareRows(rows[j], rows[j + 1], keyColFirst, keyColLast, order) > 0;
                    if (swap) { Item t = rows[j]; rows[j] = rows[j + 1]; rows[j + 1] = t; }
                }
            for (int i = 0; i < rows.Count; i++) Items.List[firstItem - 1 + i] = rows[i];
            Changed();
        }

        static int CompareRows(Item a, Item b, int first, int last, TivSortOrder order)
        {
            for (int c = first; c <= last; c++)
            {
                string x = a.Cells.Item(c).Text, y = b.Cells.Item(c).Text;
                int r;
                double dx, dy;
                if (order == TivSortOrder.tivSoNumericAscent && double.TryParse(x, out dx) && double.TryParse(y, out dy)) r = dx.CompareTo(dy);
                else r = string.CompareOrdinal(x, y);
                if (r != 0) return r;
            }
            return 0;
        }
    }
}
