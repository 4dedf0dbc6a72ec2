// Stand-in for the timeline control's event delegates and event arguments.
using System;
using KnTViewLib;

namespace AxKnTViewLib
{
    public delegate void _DKnTViewEvents_AfterPieceAddEventHandler(object sender, _DKnTViewEvents_AfterPieceAddEvent e);
    public delegate void _DKnTViewEvents_PieceMoveStartEventHandler(object sender, _DKnTViewEvents_PieceMoveStartEvent e);
    public delegate void _DKnTViewEvents_OLEDragDropEventHandler(object sender, _DKnTViewEvents_OLEDragDropEvent e);
    public delegate void _DKnTViewEvents_MouseDownEventHandler(object sender, _DKnTViewEvents_MouseDownEvent e);
    public delegate void _DKnTViewEvents_MouseMoveEventHandler(object sender, _DKnTViewEvents_MouseMoveEvent e);
    public delegate void _DKnTViewEvents_MouseUpEventHandler(object sender, _DKnTViewEvents_MouseUpEvent e);
    public delegate void _DKnTViewEvents_KeyDownEventHandler(object sender, _DKnTViewEvents_KeyDownEvent e);
    public delegate void _DKnTViewEvents_CompareEventHandler(object sender, _DKnTViewEvents_CompareEvent e);
    public delegate void _DKnTViewEvents_AfterPieceMoveEventHandler(object sender, _DKnTViewEvents_AfterPieceMoveEvent e);
    public delegate void _DKnTViewEvents_AfterPieceTimeChangeEventHandler(object sender, _DKnTViewEvents_AfterPieceTimeChangeEvent e);

    public class _DKnTViewEvents_AfterPieceAddEvent
    {
        public Item item;
        public DateTime? start, finish;
        public ReturnBoolean cancel = new ReturnBoolean();
    }

    public class _DKnTViewEvents_PieceMoveStartEvent
    {
        public Piece piece;
        public DragPoint startPoint, currentPoint;
        public ReturnBoolean cancel = new ReturnBoolean();
    }

    public class _DKnTViewEvents_OLEDragDropEvent
    {
        public OLEDataObject data;
        public int x, y, shift;
        public ReturnInteger effect = new ReturnInteger();
    }

    public class _DKnTViewEvents_MouseDownEvent { public int button, shift, x, y; }
    public class _DKnTViewEvents_MouseMoveEvent { public int button, shift, x, y; }
    public class _DKnTViewEvents_MouseUpEvent { public int button, shift, x, y; }
    public class _DKnTViewEvents_KeyDownEvent { public ReturnInteger keyCode = new ReturnInteger(); public int shift; }

    public class _DKnTViewEvents_CompareEvent
    {
        public Item leftItem, rightItem;
        public ReturnBoolean swap = new ReturnBoolean();
    }

    public class _DKnTViewEvents_AfterPieceMoveEvent { public int minutes; }

    public class _DKnTViewEvents_AfterPieceTimeChangeEvent
    {
        public short which;
        public DateTime time;
    }
}
