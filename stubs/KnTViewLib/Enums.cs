// Stand-in for the timeline control's enums. Every spelling the programs use is a member;
// spellings of one meaning share one value.
namespace KnTViewLib
{
    public enum TivObjectType
    {
        Null = 0, tvotNothing = 0, tivObjectNothing = 0,
        Cell = 1, tvotCell = 1, tivCell = 1,
        ColumnHeader = 2, tvotColumnHeader = 2, tivColumnHeader = 2, tivOtColumnHeader = 2,
        Piece = 3, tvotPiece = 3, tivPiece = 3,
        PieceStart = 4, tvotPieceBegin = 4, tivPieceStart = 4,
        PieceFinish = 5, tvotPieceEnd = 5, tivPieceFinish = 5,
        PiecePane = 6, tvotPiecePane = 6, tivPiecePane = 6,
        Timescale = 7, tvotScalePane = 7, tivTimeScale = 7,
        ColumnHeaderWidthChanger = 8, tvotSplitterOfPieceRow = 8, tivColumnWidthUIPoint = 8,
        ItemHeightChanger = 9, tvotSplitterOfSide = 9, tivItemHeightUIPoint = 9,
        TimescaleHeightChanger = 10, tvotSplitterOfTimeRow = 10, tivWidthPerScaleUIPoint = 10,
        RelatedLine = 11, tivRelatedLine = 11,
        Balloon = 12, tivBalloon = 12,
        ProgressLine = 13, CellIndentChanger = 14, BalloonSizeChanger = 15, Progress = 16,
        ProgressChanger = 17, RelatedLineStart = 18, RelatedLineFinish = 19,
        BalloonAnchorPointRelPointChanger = 20, BalloonConnectionLine = 21,
    }

    public enum TivSizeUIPointType { Top, Bottom, Left, Right, LeftTop, RightTop, LeftBottom, RightBottom }

    public enum TivArrowShape
    {
        tivArrowShapeNull = 0, tivArrowShapeNormal = 1, tivArrowShapeTriangle = 2, tivArrowShapeCircle = 3,
        tvasStealth = 4, Diamond = 5, Oval = 6,
    }

    public enum TivBalloonShape { tivBalloonShapeRect = 0, Rectangle = 0, tivBalloonShapeRoundRect = 1, tivBalloonShapeNull = 2 }
    public enum TivBalShapeCorDiaStyle { tivBalShapeCorDiaStylePercent, tivBalShapeCorDiaStyleContiner }
    public enum TivBalShapeBeakBaseStyle { tivBalShapeBeakBaseStylePercent, tivBalShapeBeakBaseStyleContiner }
    public enum TivBalShapeConShape { tivBalShapeConShapeLine, tivBalShapeConShapeNull, tivBalShapeConShapeBeak }
    public enum TivBalShapeSizeStyle { tivBalShapeSizeStyleChar, tivBalShapeSizeStyleContiner }
    public enum TivBalloonPosStyle { tivBalloonPosStyleFromPiece, tivBalloonPosStyleFromItem }
    public enum TivBalloonTrackerHandleIndexes { PosRelPointYEndResizer }

    public enum TivBarShape
    {
        tvbRectangle = 0, ivBar = 0, tivBarShapeBarWhole = 0,
        ivProgressBar = 1, tivLightShade = 2, tivShadedHighBar = 3, ivThinBar = 4, tivBarShapeAlpha = 5,
        tivBarShapeDecomp = 6, tivBarShapePatternBar = 7,
    }

    public enum TivFillPattern
    {
        tivPatternNull = 0, tivPattern5Percent, tivPattern10Percent, tivPattern20Percent, tivPattern25Percent,
        tivPattern30Percent, tivPattern40Percent, tivPattern50Percent, tivPattern3D, tivPatternBackwardDiagonal,
        tivPatternForwardDiagonal, tivPatternFineBackwardDiagonal, tivPatternFineForwardDiagonal, tivPatternCross,
        tivPatternDiagonalCross, tivPatternFineDiagonalCross, tivPatternHorizontal, tivPatternHorizontalGradation,
        tivPatternVertical, tivPatternVerticalGradation,
        tvfpDiagonalCross = tivPatternDiagonalCross, ivCross2 = tivPatternCross, tivFillPatternCross = tivPatternCross,
        tivFillPatternGray50 = tivPattern50Percent, tivFillPatternUpwardDiagonal = tivPatternBackwardDiagonal,
    }

    public enum TivLineStyle
    {
        tivLineSolid = 0, tivLSThinSolid = 0, ivLineSingle = 0,
        tivLineDash = 1, tivLineDashDot = 2, tivLineDashDotDot = 3, tivLineDot = 4, tivLineNull = 5,
    }

    public enum TivTextHorAlign
    {
        tivTextHorAlignLeft = 0, tivTHorAlignLeft = 0, tvahLeft = 0,
        tivTextHorAlignCenter = 1, tivTHCenter = 1,
        tivTextHorAlignRight = 2, tvahRight = 2,
    }

    public enum TivTextVerAlign { tivTextVerAlignCenter = 0, tvacCenter = 0, tivTextVerAlignTop = 1, tivTextVerAlignBottom = 2 }

    public enum TivRelLineStyle { tivRelLineStyleBreakFirst, tivRelLineStyleBreakLater, tivRelLineStyleDiagonal, tvlsStraight }

    public enum TivPieceCaptionPosition
    {
        tivPieceCaptionPositionBar = 0, tvpcBarCenter = 0, tivPieceCaptionPositionLeft = 1,
        tivPieceCaptionPositionRight = 2, tivPCPEnd = 2, tivPieceCaptionPositionTop = 3, tvpcBarBottom = 4,
        ivPieceBelowLeft = 5, ivPieceBelowRight = 6, ivPieceAboveLeft = 7, ivPieceAboveRight = 8,
    }

    public enum TivPieceCaptionType
    {
        tivPieceCaptionTypeText = 0, tvpcText = 0, ivCaption = 0,
        tivPieceCaptionTypeDate = 1, tvpcStartDate = 1, ivStart = 1,
        tivPieceCaptionTypeTime = 2, tivPieceCaptionTypePercent = 3, ivPctWithPct = 3, ivPctPct = 4, ivFinish = 5,
    }

    public enum TivPointPosition { tvpCenter = 0, tvpTopCenter = 1 }

    public enum TivPointShape
    {
        tivPointShapeNull = 0, tivPointShapeCircle = 1, ivPointSmallCircle = 2, tivLightFlargeDiamond = 3,
        tivPointShapeSquareUpRight = 4, tivPointShapeSquareDownLeft = 5, tivPointShapePattern = 6,
        tivPointShapeImage = 7, tivPointShapeImageCircle = 8, tvpsPieceStart = 9, tvpsPieceFinish = 10,
    }

    public enum TivMergeMode
    {
        tvmmNoMerge = 0, tvmmFreeMerge = 1, ivmmSpreadSides = 1, tvmmRestrictMerge = 2, tivMergeModeHeading = 3,
    }

    public enum TivScaleUnit
    {
        tivSUHour = 0, ivHour = 0, tivScaleUnitHour = 0,
        tivSUDay = 1, ivDay = 1, tivScaleUnitDay = 1,
        ivWeek = 2, tivScaleUnitWeek = 2,
        tivSUMonth = 3,
    }

    public enum TivSpecialTime { tivSTPWeekEvery = 0, tivSpecialTimeOff = 0 }

    public enum TivDayOfWeek { tivDWSunday = 0, tivSunday = 0, tivFriday = 5, tivDWSaturday = 6 }

    public enum TivTime { tivTStart = 0, tivTFinish = 1 }
    public enum TivMode { tivModeOff = 0, tivModeOn = 1 }
    public enum TivImagePosition { tivImagePositionLeft = 0, tivImagePositionTop = 1 }
    public enum TivSortOrder { tivSoAscent = 0, tivSoNumericAscent = 1 }
    public enum TivSaveFileFormat { sffEnhMetafile = 0, ivSaveAsMetafile = 0, sffBitmap = 1, ivSaveAsBitmapfile = 1 }
    public enum TivClipboardFormat { tvfOLESelectedPieces = 1 }
    public enum TivOLEDragMode { tvdmManual = 0, tvdmAutomatic = 1 }
    public enum TivOLEDropMode { tvoNone = 0, tvoAutomatic = 1 }
    public enum TivPieceLayout { Plain = 0, Parallel = 1, AlwaysParallel = 2 }
    public enum TivPrintOrientation { tivPrintOrientationDefault = 0, tivPrintOrientationPortrait = 1, tivPrintOrientationLandscape = 2 }
    public enum TivPaperSize { tivPaperSizeDefault = 0 }
}
