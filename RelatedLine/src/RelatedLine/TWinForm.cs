/*
 * Handles the events of a form that shows related lines between pieces in a KnTView control. Load
 * fills 16 rows and links one piece on row 4 to six other pieces. Each mouse-down is hit-tested,
 * and a hit on a related line makes it m_line through SelectRelatedLine, which paints it red and
 * fills every property box. After that, each cmd* button steps one property of m_line to its next
 * value and shows the new value. Connecting takes two clicks: right-click a piece and choose
 * Connect to store m_pieceConnectBase, then click a target piece and pick an arrow from
 * menuRelatedLine. The KnTView collections are walked from 1 to Count throughout.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace RelatedLine
{
    public partial class TWinForm
    {
        private void TextBox1_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Lets the user pick a path and format in SaveFileForm, then writes the view's image
        /// through KnTView1.SaveFile only if the dialog was confirmed.
        /// </summary>
        private void cmdSaveFile_Click(object sender, EventArgs e)
        {
            global::RelatedLineSave.SaveFileForm SaveFile = new global::RelatedLineSave.SaveFileForm();
            // Prefills the dialog with a name in the application's startup folder; the user can
            // edit it before confirming.
            SaveFile.txtSaveFile.Text = System.Windows.Forms.Application.StartupPath + @"\関係線イメージ保存";
            SaveFile.ShowDialog(this);
            // The dialog ends on OK with Hide(), after which Mono leaves this form disabled.
            this.Enabled = true;

            // m_bOK, m_fmtType and m_info are read from the dialog after it returns, so the form
            // must not be disposed before this point.
            if (SaveFile.m_bOK == true)
            {
                KnTView1.SaveFile(SaveFile.txtSaveFile.Text, SaveFile.m_fmtType, SaveFile.m_info);
            }

            // A form shown with ShowDialog is not disposed when it closes, so it is released here
            // once its fields have been read.
            SaveFile.Dispose();
        }

        private void picAlert_Click(object sender, EventArgs e)
        {
            // Help text for the sample; it describes the click, right-click and connect steps that
            // KnTView1_MouseDownEvent and the menu handlers carry out.
            string Message = "・関係線をクリックすると赤で表示されます。赤の関係線のプロパティを下部の\n　タブページで変更することができます。\n\n・ピースを右クリックすると、メニューが表示されます。\n　メニューの「連結」を選択すると、次にクリックしたピースとの関係線を追加することができます。\n　メニューの「削除」を選択すると、ピースを削除することができます。\n\n・ピースは通常の操作で追加することができます。\n\n・関係線を右クリックすると、右クリックした関係線を削除することができます。";
            MessageBox.Show(Message, "このサンプルの使い方");
        }

        private void _cmdOperation_0_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void TWinForm_Load(object sender, EventArgs e)
        {
            // Header and row indexes start at 1 here, matching the 1-to-Count loops used elsewhere
            // in this form.
            KnTView1.ColumnHeaders[1].Font.Bold = true;
            KnTView1.ColumnHeaders[2].Font.Italic = true;

            // Builds 16 rows from template 1, each with a left-aligned row label in cell 1 and a
            // numbered arrow text in cell 2.
            for (int i = 1; i <= 16; i++)
            {
                var Item = KnTView1.Items.AddFromTemplate(1);
                Item.Cells[1].Value = string.Format("{0}行目", i);
                Item.Cells[1].HorAlign = KnTViewLib.TivTextHorAlign.tivTHorAlignLeft;
                Item.Cells[2].Value = string.Format("{0}  →", i);
                Item.Cells[2].HorAlign = KnTViewLib.TivTextHorAlign.tivTHorAlignLeft;
            }

            // The hub piece sits on row 4 and runs from 8 to 10 hours after now; every sample
            // related line below starts from it.
            var PieceUnder = ((KnTViewLib.Piece)(KnTView1.Items[4].Pieces.AddFromTemplate(1)));
            PieceUnder.Start = System.DateTime.Now.AddHours(8);
            // Start is read back through Convert.ToDateTime before adding the two hours, so Finish
            // is always two hours after whatever Start holds.
            PieceUnder.Finish = Convert.ToDateTime(PieceUnder.Start).AddHours(2);

            // i takes the values 2, 4 and 6, adding two pieces per row: one from +3h to +5h and
            // one from +13h to +15h. The hub therefore ends up with six related lines, and row 4
            // holds three pieces.
            for (int i = 2; i <= 6; i = i + 2)
            {
                var Piece = ((KnTViewLib.Piece)(KnTView1.Items[i].Pieces.AddFromTemplate(1)));
                Piece.Start = System.DateTime.Now.AddHours(3);
                Piece.Finish = Convert.ToDateTime(Piece.Start).AddHours(2);
                // Index 0 leaves the arrow shapes as the library creates them and tags the line
                // "0"; the tag later appears in lblHitTestResult.
                AddRelatedLine(PieceUnder, Piece, 0);

                Piece = ((KnTViewLib.Piece)(KnTView1.Items[i].Pieces.AddFromTemplate(1)));
                Piece.Start = System.DateTime.Now.AddHours(13);
                Piece.Finish = Convert.ToDateTime(Piece.Start).AddHours(2);
                AddRelatedLine(PieceUnder, Piece, 0);
            }
        }

        /// <summary>
        /// Sets the event's cancel flag, then adds the piece itself from template 1 with the same
        /// start and finish. User-added pieces are therefore built like the ones made in
        /// TWinForm_Load.
        /// </summary>
        private void KnTView1_AfterPieceAdd(object sender, AxKnTViewLib._DKnTViewEvents_AfterPieceAddEvent e)
        {
            e.cancel.Value = true;
            KnTViewLib.Piece P1 = e.item.Pieces.AddFromTemplate(1);
            P1.Start = e.start;
            P1.Finish = e.finish;
        }

        private void KnTView1_KeyDownEvent(object sender, AxKnTViewLib._DKnTViewEvents_KeyDownEvent e)
        {
            // Any key press abandons a pending connection. The base piece's fill, set to red by
            // menuConnect_Click, becomes cyan, and the field is cleared.
            if (m_pieceConnectBase != null)
            {
                m_pieceConnectBase.BarShape.Fill.BackColor = (uint)System.Drawing.ColorTranslator.ToOle(Color.Cyan);
                m_pieceConnectBase = null;
            }

            // Delete removes every selected piece through DeleteSelectedPieces, which walks the
            // selection from the last index down to 1.
            if (e.keyCode.Value == System.Convert.ToInt16(Keys.Delete))
            {
                DeleteSelectedPieces(this.KnTView1);
            }
        }

        private void KnTView1_MouseDownEvent(object sender, AxKnTViewLib._DKnTViewEvents_MouseDownEvent e)
        {
            // Set to true when this click either opens the arrow menu for a pending connection or
            // handles the click itself. If it stays false, the check at the end of the method
            // cancels the pending connection.
            bool lngRet = false;
            System.Drawing.Point POINT = new System.Drawing.Point();

            // Hit-testing decides every branch below. For pieces and related lines, ItemIndex and
            // PieceIndex locate the piece that owns the hit object.
            KnTViewLib.HitTestResult Result = KnTView1.HitTest(System.Convert.ToSingle(e.x), System.Convert.ToSingle(e.y));

            switch (Result.ObjectType)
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
                    // Any hit on a piece makes it m_piece and syncs chkPieceHidden, even if no
                    // menu follows.
                    SelectPiece(KnTView1.Items[Result.ItemIndex].Pieces[Result.PieceIndex]);

                    // A connection is pending, so this piece becomes the target. The arrow menu
                    // handlers read m_piece, which was just set above.
                    if (m_pieceConnectBase != null)
                    {
                        // The event position is relative to the control, but the menu is shown
                        // relative to the form, so the control's Left and Top are added.
                        POINT.X = KnTView1.Left + e.x;
                        POINT.Y = KnTView1.Top + e.y;
                        lngRet = true;
                        menuRelatedLine.Show(this, POINT);
                    }
                    else if (e.button == 2)
                    {
                        ClearSelectedPieces(KnTView1);

                        m_piece.Selected = true;

                        POINT.X = KnTView1.Left + e.x;
                        POINT.Y = KnTView1.Top + e.y;
                        menuPiece.Show(this, POINT);
                        lngRet = true;
                    }
                    else
                    {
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
                    // A related-line hit reports the owning piece, and RelatedLineIndex indexes
                    // that piece's RelatedLines. Selecting the piece first is required, because
                    // the line is looked up through m_piece.
                    SelectPiece(KnTView1.Items[Result.ItemIndex].Pieces[Result.PieceIndex]);
                    // SelectRelatedLine restores the saved colors of the previously selected line
                    // before painting this one red.
                    SelectRelatedLine(m_piece.RelatedLines[Result.RelatedLineIndex]);
                    lblHitTestResult.Text = string.Format("tivRelatedLine:{0}", m_line.Tag);

                    if (e.button == 2)
                    {
                        if (MessageBox.Show("関係線を削除しますか?", "", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                        {
                            // Removal is by index on the owning piece. m_line is cleared
                            // afterwards so the next SelectRelatedLine does not write saved colors
                            // back to the removed line.
                            this.m_piece.RelatedLines.Remove(Result.RelatedLineIndex);
                            m_line = null;
                            lngRet = true;
                        }
                    }
                    else
                    {
                    }
                    break;
                
                case KnTViewLib.TivObjectType.tivBalloon:
                    lblHitTestResult.Text = "tivBalloon";
                    break;
                
                default:
                    lblHitTestResult.Text = "なし";
                    break;
            }

            // A click that neither used the arrow menu nor deleted a line cancels the pending
            // connection. For example, clicking an empty cell while a base piece is red turns it
            // cyan and clears the base.
            if (m_pieceConnectBase != null)
            {
                if (!lngRet)
                {
                    m_pieceConnectBase.BarShape.Fill.BackColor = (uint)System.Drawing.ColorTranslator.ToOle(Color.Cyan);
                    m_pieceConnectBase = null;
                }
            }
        }

        private void menuConnect_Click(object sender, EventArgs e)
        {
            // Relies on the right-click branch of KnTView1_MouseDownEvent having left exactly this
            // piece selected. The red fill marks it as the pending base until a key press or an
            // unrelated click.
            m_pieceConnectBase = KnTView1.SelectedPieces[1];
            m_pieceConnectBase.BarShape.Fill.BackColor = (uint)System.Drawing.ColorTranslator.ToOle(Color.Red);
        }

        private void menuDelete_Click(object sender, EventArgs e)
        {
            // After a right-click only the clicked piece is selected, so only that piece is
            // removed.
            DeleteSelectedPieces(KnTView1);
        }

        private void menuArrowLeft_Click(object sender, EventArgs e)
        {
            // The line is added to the base piece and connected to the clicked target. Index 1
            // sets the start shape to Normal and the finish shape to Null, and the new line
            // becomes m_line. m_pieceConnectBase is not cleared here, so clicking another piece
            // offers the arrow menu again from the same base.
            SelectRelatedLine(AddRelatedLine(m_pieceConnectBase, this.m_piece, 1));
        }

        private void menuArrowRight_Click(object sender, EventArgs e)
        {
            // Index 0 keeps the shapes the library gives a new line; the line is tagged "0".
            SelectRelatedLine(AddRelatedLine(m_pieceConnectBase, this.m_piece, 0));
        }

        private void menuArrowBoth_Click(object sender, EventArgs e)
        {
            // Index 2 sets the start shape to Normal and leaves the finish shape as created.
            SelectRelatedLine(AddRelatedLine(m_pieceConnectBase, this.m_piece, 2));
        }

        private void cmdStyle_Click(object sender, EventArgs e)
        {
            if (m_line == null)
            {
                lblStyle.Text = "選択されていません";
                return;
            }

            // Cycles BreakFirst, then BreakLater, then Diagonal, then back to BreakFirst. A style
            // outside these three leaves both the line and the label unchanged.
            switch (m_line.Style)
            {

                case KnTViewLib.TivRelLineStyle.tivRelLineStyleBreakFirst:
                    m_line.Style = KnTViewLib.TivRelLineStyle.tivRelLineStyleBreakLater;
                    lblStyle.Text = "tivRelLineStyleBreakLater";
                    break;

                case KnTViewLib.TivRelLineStyle.tivRelLineStyleBreakLater:
                    m_line.Style = KnTViewLib.TivRelLineStyle.tivRelLineStyleDiagonal;
                    lblStyle.Text = "tivRelLineStyleDiagonal";
                    break;

                case KnTViewLib.TivRelLineStyle.tivRelLineStyleDiagonal:
                    m_line.Style = KnTViewLib.TivRelLineStyle.tivRelLineStyleBreakFirst;
                    lblStyle.Text = "tivRelLineStyleBreakFirst";
                    break;
            }
        }

        private void cmdLineStyle_Click(object sender, EventArgs e)
        {
            if (m_line == null)
            {
                lblLineStyle.Text = "選択されていません";
            }
            else
            {
                // GetNextLineStyle steps Solid, Dash, DashDot, DashDotDot, Dot, Null, then back to
                // Solid, and writes the new name into the label.
                m_line.Line.Style = GetNextLineStyle(this.m_line.Line.Style, lblLineStyle);
            }
        }

        private void cmdColor_Click(object sender, EventArgs e)
        {
            if (m_line == null)
            {
                lblColor.Text = "選択されていません";
            }
            else
            {
                // GetNextColor finds the first list entry equal to the current color and returns
                // the entry after it, wrapping to the first. A color not in the list gives the
                // first entry. While selected the line is red, which is entry 0, so the first
                // press gives 緑 (Lime).
                m_line.Line.Color = (uint)GetNextColor((int)m_line.Line.Color, lblColor);
                // Updating the saved color keeps this choice when another line is selected.
                // Otherwise SelectRelatedLine would write the older color back.
                m_PrevLineColor = (int)m_line.Line.Color;
            }
        }

        private void cmdStartShape_Click(object sender, EventArgs e)
        {
            if (m_line == null)
            {
                lblStartShape.Text = "選択されていません";
                return;
            }

            // Cycles Null, then Normal, then Triangle with LenToBreak 25, then 50 and so on up to
            // 200, then Circle, then Null again.
            switch (m_line.StartShape.Shape)
            {
                case KnTViewLib.TivArrowShape.tivArrowShapeNull:
                    m_line.StartShape.Shape = KnTViewLib.TivArrowShape.tivArrowShapeNormal;
                    lblStartShape.Text = "tivArrowShapeNormal";
                    break;

                case KnTViewLib.TivArrowShape.tivArrowShapeNormal:
                    m_line.StartShape.Shape = KnTViewLib.TivArrowShape.tivArrowShapeTriangle;
                    m_line.StartShape.LenToBreak = 25;
                    lblStartShape.Text = string.Format("tivArrowShapeTriangle／{0}", m_line.StartShape.LenToBreak);
                    break;

                case KnTViewLib.TivArrowShape.tivArrowShapeTriangle:
                    int lngLen = m_line.StartShape.LenToBreak;
                    // LenToBreak moves up in steps of 25 only from the listed values. Any other
                    // length leaves the shape and length unchanged, and the label shows the same
                    // triangle text again.
                    switch (lngLen)
                    {
                        case 25:
                            m_line.StartShape.LenToBreak = 50;
                            break;

                        case 50:
                            m_line.StartShape.LenToBreak = 75;
                            break;

                        case 75:
                            m_line.StartShape.LenToBreak = 100;
                            break;

                        case 100:
                            m_line.StartShape.LenToBreak = 125;
                            break;

                        case 125:
                            m_line.StartShape.LenToBreak = 150;
                            break;

                        case 150:
                            m_line.StartShape.LenToBreak = 175;
                            break;

                        case 175:
                            m_line.StartShape.LenToBreak = 200;
                            break;

                        // At 200 the shape becomes Circle instead of a longer break. The check
                        // below reads the shape back to choose which label text to show.
                        case 200:
                            m_line.StartShape.Shape = KnTViewLib.TivArrowShape.tivArrowShapeCircle;
                            break;
                    }

                    if (m_line.StartShape.Shape == KnTViewLib.TivArrowShape.tivArrowShapeCircle)
                    {
                        lblStartShape.Text = "tivArrowShapeCircle";
                    }
                    else
                    {
                        lblStartShape.Text = string.Format("tivArrowShapeTriangle／{0}", m_line.StartShape.LenToBreak);
                    }
                    break;

                case KnTViewLib.TivArrowShape.tivArrowShapeCircle:
                    m_line.StartShape.Shape = KnTViewLib.TivArrowShape.tivArrowShapeNull;
                    lblStartShape.Text = "tivArrowShapeNull";
                    break;
            }
        }

        private void cmdStartSize_Click(object sender, EventArgs e)
        {
            if (m_line == null)
            {
                lblStartSize.Text = "選択されていません";
                return;
            }

            float lngSize = this.m_line.StartShape.Length;
            // Adds 3 and wraps past 56 back to 6. Starting from 6 the values run 6, 9, …, 54, then
            // 57 wraps to 6. A value of 53 becomes 56 and is kept.
            lngSize = (float)(System.Convert.ToSingle(lngSize + 3d));
            if (lngSize > 56f)
            {
                lngSize = 6f;
            }
            m_line.StartShape.Length = lngSize;
            lblStartSize.Text = lngSize.ToString();
        }

        private void cmdStartAngle_Click(object sender, EventArgs e)
        {
            if (m_line == null)
            {
                lblStartAngle.Text = "選択されていません";
                return;
            }

            float lngAngle = System.Convert.ToSingle(m_line.StartShape.Angle);
            // Adds 30 and wraps past 360 back to 30. 330 becomes 360 and is kept, and the next
            // press gives 390, which wraps to 30.
            lngAngle = (float)System.Convert.ToSingle(lngAngle + 30d);
            if (lngAngle > 360f)
            {
                lngAngle = 30f;
            }

            // Angle is stored as a 16-bit integer, so the float result is converted before it is
            // assigned.
            m_line.StartShape.Angle = System.Convert.ToInt16(lngAngle);
            lblStartAngle.Text = m_line.StartShape.Angle.ToString();
        }

        private void cmdStartLine_Click(object sender, EventArgs e)
        {
            if (m_line == null)
            {
                lblStartLine.Text = "選択されていません";
            }
            else
            {
                m_line.StartShape.Line.Style = GetNextLineStyle(m_line.StartShape.Line.Style, lblStartLine);
            }
        }

        private void cmdStartLineColor_Click(object sender, EventArgs e)
        {
            if (m_line == null)
            {
                lblStartLineColor.Text = "選択されていません";
            }
            else
            {
                // Same lookup as cmdColor_Click. While selected, the start shape's line is also
                // red, so the first press gives 緑.
                m_line.StartShape.Line.Color = (uint)GetNextColor(
                    (int)m_line.StartShape.Line.Color, lblStartLineColor);
                // Saved so that SelectRelatedLine keeps this color rather than restoring the older
                // one when the selection moves.
                m_PrevStartLineColor = (int)m_line.StartShape.Line.Color;
            }
        }

        private void cmdStartFill_Click(object sender, EventArgs e)
        {
            if (m_line == null)
            {
                lblStartFill.Text = "選択されていません";
            }
            else
            {
                // GetNextFillPattern steps through a fixed order of patterns ending with
                // VerticalGradation and then Null, and Null wraps to 10Percent.
                m_line.StartShape.Fill.Pattern = GetNextFillPattern(m_line.StartShape.Fill.Pattern, lblStartFill);
            }
        }

        private void cmdFinishShape_Click(object sender, EventArgs e)
        {
            if (m_line == null)
            {
                lblFinishShape.Text = "選択されていません";
                return;
            }
            else
            {
                // Mirrors cmdStartShape_Click for the finish end, including the 25-to-200
                // LenToBreak steps and the Circle reached after 200.
                switch (m_line.FinishShape.Shape)
                {
                    case KnTViewLib.TivArrowShape.tivArrowShapeNull:
                        m_line.FinishShape.Shape = KnTViewLib.TivArrowShape.tivArrowShapeNormal;
                        lblFinishShape.Text = "tivArrowShapeNormal";
                        break;

                    case KnTViewLib.TivArrowShape.tivArrowShapeNormal:
                        m_line.FinishShape.Shape = KnTViewLib.TivArrowShape.tivArrowShapeTriangle;
                        m_line.FinishShape.LenToBreak = 25;
                        lblFinishShape.Text = string.Format("tivArrowShapeTriangle／{0}", m_line.FinishShape.LenToBreak);
                        break;

                    case KnTViewLib.TivArrowShape.tivArrowShapeTriangle:
                        int lngLen = m_line.FinishShape.LenToBreak;
                        switch (lngLen)
                        {
                            case 25:
                                m_line.FinishShape.LenToBreak = 50;
                                break;

                            case 50:
                                m_line.FinishShape.LenToBreak = 75;
                                break;

                            case 75:
                                m_line.FinishShape.LenToBreak = 100;
                                break;

                            case 100:
                                m_line.FinishShape.LenToBreak = 125;
                                break;

                            case 125:
                                m_line.FinishShape.LenToBreak = 150;
                                break;

                            case 150:
                                m_line.FinishShape.LenToBreak = 175;
                                break;

                            case 175:
                                m_line.FinishShape.LenToBreak = 200;
                                break;

                            case 200:
                                m_line.FinishShape.Shape = KnTViewLib.TivArrowShape.tivArrowShapeCircle;
                                break;
                        }

                        if (m_line.FinishShape.Shape == KnTViewLib.TivArrowShape.tivArrowShapeCircle)
                        {
                            lblFinishShape.Text = "tivArrowShapeCircle";
                        }
                        else
                        {
                            lblFinishShape.Text = string.Format("tivArrowShapeTriangle／{0}", m_line.FinishShape.LenToBreak);
                        }
                        break;

                    case KnTViewLib.TivArrowShape.tivArrowShapeCircle:
                        m_line.FinishShape.Shape = KnTViewLib.TivArrowShape.tivArrowShapeNull;
                        lblFinishShape.Text = "tivArrowShapeNull";
                        break;
                }
            }
        }

        private void cmdFinishSize_Click(object sender, EventArgs e)
        {
            if (m_line == null)
            {
                lblFinishSize.Text = "選択されていません";
                return;
            }
            else
            {
                float lngSize = this.m_line.FinishShape.Length;
                lngSize = (float)(System.Convert.ToSingle(lngSize + 3d));
                // Same 3-step size cycle with wrap to 6 as cmdStartSize_Click, applied to the
                // finish shape.
                if (lngSize > 56)
                {
                    lngSize = 6f;
                }

                m_line.FinishShape.Length = lngSize;
                lblFinishSize.Text = lngSize.ToString();
            }
        }

        private void cmdFinishAngle_Click(object sender, EventArgs e)
        {
            if (m_line == null)
            {
                lblFinishAngle.Text = "選択されていません";
                return;
            }
            else
            {
                float lngAngle = System.Convert.ToSingle(m_line.FinishShape.Angle);
                // Same 30-degree cycle with wrap to 30 as cmdStartAngle_Click.
                lngAngle = (float)System.Convert.ToSingle(lngAngle + 30d);
                if (lngAngle > 360)
                {
                    lngAngle = 30f;
                }

                m_line.FinishShape.Angle = System.Convert.ToInt16(lngAngle);
                lblFinishAngle.Text = m_line.FinishShape.Angle.ToString();
            }
        }

        private void cmdFinishLine_Click(object sender, EventArgs e)
        {
            if (m_line == null)
            {
                lblFinishLine.Text = "選択されていません";
            }
            else
            {
                m_line.FinishShape.Line.Style = GetNextLineStyle(m_line.FinishShape.Line.Style, lblFinishLine);
            }
        }

        private void cmdFinishLineColor_Click(object sender, EventArgs e)
        {
            if (m_line == null)
            {
                lblFinishLineColor.Text = "選択されていません";
            }
            else
            {
                m_line.FinishShape.Line.Color = (uint)GetNextColor(
                    (int)m_line.FinishShape.Line.Color, lblFinishLineColor);

                // Kept in step with the line so the chosen finish color survives deselection.
                m_PrevFinishLineColor = (int)m_line.FinishShape.Line.Color;
            }
        }

        private void cmdFinishFill_Click(object sender, EventArgs e)
        {
            if (m_line == null)
            {
                lblFinishFill.Text = "選択されていません";
            }
            else
            {
                m_line.FinishShape.Fill.Pattern = GetNextFillPattern(m_line.FinishShape.Fill.Pattern, lblFinishFill);
            }
        }

        private void chkHidden_CheckedChanged(object sender, EventArgs e)
        {
            // Indeterminate marks "no line selected". Because Indeterminate and Checked both
            // report Checked as true, only the Checked state counts as hidden in the else branch.
            if (m_line == null)
            {
                chkHidden.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            }
            else
            {
                // SelectRelatedLine sets this box after assigning m_line, so an event it raises
                // writes back the value it just read.
                m_line.Hidden = (chkHidden.CheckState == System.Windows.Forms.CheckState.Checked);
            }
        }

        private void cmdHiddenAll_Click(object sender, EventArgs e)
        {
            int intloop1;
            int intloop2;
            int intloop3;

            // Walks every row, piece and related line by 1-based index and makes each line
            // visible. The checkbox for the selected line is not refreshed here.
            for(intloop1 = 1; intloop1 <= KnTView1.Items.Count; intloop1++)
            {
                KnTViewLib.Item Item = KnTView1.Items[intloop1];

                for(intloop2 = 1; intloop2 <= Item.Pieces.Count; intloop2++)
                {
                    KnTViewLib.Piece Piece = Item.Pieces[intloop2];

                    for(intloop3 = 1; intloop3 <= Piece.RelatedLines.Count; intloop3++)
                    {
                        KnTViewLib.RelatedLine Line;
                        Line = Piece.RelatedLines[intloop3];
                        Line.Hidden = false;
                    }
                }
            }
        }

        private void cmdIsVisible_Click(object sender, EventArgs e)
        {
            if (m_line == null)
            {
                lblIsVisible.Text = "選択されていません";
            }
            else
            {
                // Shows the library's own visibility result as True or False, which can differ
                // from the Hidden flag alone.
                lblIsVisible.Text = m_line.IsVisible().ToString();
            }
        }

        private void chkPieceHidden_CheckedChanged(object sender, EventArgs e)
        {
            if (m_piece == null)
            {
                chkPieceHidden.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            }
            else
            {
                // m_piece is set by any hit on a piece or related line, so this acts on the piece
                // clicked most recently.
                m_piece.Hidden = (chkPieceHidden.CheckState == System.Windows.Forms.CheckState.Checked);
            }
        }

        private void cmdShowAllPiece_Click(object sender, EventArgs e)
        {
            int intloop1;
            int intloop2;

            // Unhides every piece on every row. The checkbox is then set to Unchecked to match the
            // selected piece.
            for(intloop1 = 1; intloop1 <= KnTView1.Items.Count; intloop1++)
            {
                KnTViewLib.Item Item = KnTView1.Items[intloop1];

                for(intloop2 = 1; intloop2 <= Item.Pieces.Count; intloop2++)
                {
                    KnTViewLib.Piece Piece;
                    Piece = Item.Pieces[intloop2];
                    Piece.Hidden = false;
                }
            }

            chkPieceHidden.CheckState = System.Windows.Forms.CheckState.Unchecked;
        }

        private void cmdHitTestWidth_Click(object sender, EventArgs e)
        {
            if (m_line == null)
            {
                lblHitTestWidth.Text = "選択されていません";
                return;
            }

            float lngWidth = m_line.HitTestWidth;
            // Adds 7 and wraps past 35 back to 3, so from 3 the widths run 3, 10, 17, 24, 31, and
            // 38 wraps to 3.
            lngWidth = (float)(System.Convert.ToSingle(lngWidth + 7d));

            if (lngWidth > 35f)
            {
                lngWidth = 3f;
            }

            m_line.HitTestWidth = lngWidth;
            lblHitTestWidth.Text = lngWidth.ToString();
        }

        private void chkHitTestTarget_CheckedChanged(object sender, EventArgs e)
        {
            if (m_line == null)
            {
                chkHitTestTarget.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            }
            else
            {
                // Only the Checked state makes the line a hit-test target. Indeterminate is
                // reserved for "no line selected", as in chkHidden_CheckedChanged.
                m_line.HitTestTarget = (chkHitTestTarget.CheckState == System.Windows.Forms.CheckState.Checked);
            }
        }

        private void cmdHitTestTargetAll_Click(object sender, EventArgs e)
        {
            int intloop1;
            int intloop2;
            int intloop3;

            // Sets HitTestTarget on every related line of every piece, including lines switched
            // off one at a time through chkHitTestTarget.
            for (intloop1 = 1; intloop1 <= KnTView1.Items.Count; intloop1++)
            {
                KnTViewLib.Item Item = KnTView1.Items[intloop1];
                for (intloop2 = 1; intloop2 <= Item.Pieces.Count; intloop2++)
                {
                    KnTViewLib.Piece Piece = Item.Pieces[intloop2];
                    for (intloop3 = 1; intloop3 <= Piece.RelatedLines.Count; intloop3++)
                    {
                        KnTViewLib.RelatedLine Line;
                        Line = Piece.RelatedLines[intloop3];
                        Line.HitTestTarget = true;
                    }
                }
            }
        }

        private void cmdPrint_Click(object sender, EventArgs e)
        {
            // Prints the span from now to one day later. The index and column fields are passed to
            // PrintPreview exactly as set.
            KnTViewLib.PrintInfo PrintInfo1 = new KnTViewLib.PrintInfoClass();

            PrintInfo1.StartTime = System.DateTime.Now;
            PrintInfo1.FinishTime = System.DateTime.Now.AddDays(1);
            PrintInfo1.StartIndex = (byte)0;
            PrintInfo1.FinishIndex = (byte)0;
            PrintInfo1.StartColumn = (sbyte)(-1);
            PrintInfo1.FinishColumn = (sbyte)(-1);

            KnTView1.PrintPreview(PrintInfo1);
        }

        private void menuConnect_Popup(object sender, EventArgs e)
        {
            menuConnect.Enabled = true;
        }

        private void menuPiece_Popup(object sender, EventArgs e)
        {
        }
    }
}
