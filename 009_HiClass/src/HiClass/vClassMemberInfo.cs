/*
 * Replays one class member's pen input onto an InkPage. Strokes are drawn per pen ID: Init_Stroke
 * starts a stroke and adds it to the page at once, Move_Stroke appends points, and End_Stroke
 * finishes it and frees the pen's slot. The two arrays hold the stroke in progress for each pen,
 * so several pens can draw at the same time. Other members erase single strokes by their end
 * points, clear the page, and switch the page's editing mode and cursor.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;

namespace HiClass
{
    public class vClassMemberInfo
    {
        public EasyDocuments.InkPage curPage { get; set; }
        public DrawingAttributes curAttr { get; set; }

        /// <summary>
        /// Pen IDs from 0 to 99 index the per-pen arrays. Each per-pen method ignores any ID
        /// outside that range.
        /// </summary>
        public const int MaxPenID = 100;

        /// <summary>
        /// The stroke in progress for each pen, and in the next array its point collection. Both
        /// entries are null while the pen is idle.
        /// </summary>
        Stroke[] vstroke = new Stroke[MaxPenID];
        StylusPointCollection[] vspc = new StylusPointCollection[MaxPenID];

        public enClientMemberType ClientType;

        public int IDNumber;
        public string NickName;

        /// <summary>
        /// The default constructor marks the member as VirtualClass. Both constructors give a blue
        /// pen 1.5 units wide.
        /// </summary>
        public vClassMemberInfo()
        {
            ClientType = enClientMemberType.VirtualClass;
            curAttr = new DrawingAttributes();
            curAttr.Color = Colors.Blue;
            curAttr.Width = curAttr.Height = 1.5;
        }

        public vClassMemberInfo(enClientMemberType connectedType)
        {
            ClientType = connectedType;
            curAttr = new DrawingAttributes();
            curAttr.Color = Colors.Blue;
            curAttr.Width = curAttr.Height = 1.5;
        }

        /// <summary>
        /// Starts a stroke for PenID from one point and adds it to the page straight away. Does
        /// nothing when curPage is null. Calling it again for a busy pen replaces the slot, and the
        /// earlier stroke stays on the page.
        /// </summary>
        public void Init_Stroke(StylusPoint sp, int PenID)
        {
            if ((PenID >= 0) && (PenID < MaxPenID) && (curPage != null))
            {
                this.vspc[PenID] = new StylusPointCollection();
                this.vspc[PenID].Add(sp);
                this.vstroke[PenID] = new Stroke(this.vspc[PenID]);
                this.curPage.Strokes.Add(this.vstroke[PenID]);

                // The stroke gets a clone of curAttr, so later color or highlighter changes affect
                // only strokes started afterwards.
                if (curAttr != null)
                    this.vstroke[PenID].DrawingAttributes = curAttr.Clone();

                System.Diagnostics.Debug.Write(" <ssDn: " + PenID.ToString() + "> ");
            }
        }

        /// <summary>
        /// Appends a point to vspc[PenID], the collection the stroke was created from. Points for a
        /// pen with no started stroke are dropped.
        /// </summary>
        public void Move_Stroke(StylusPoint sp, int PenID)
        {
            if ((PenID >= 0) && (PenID < MaxPenID) && (vspc[PenID] != null))
            {
                this.vspc[PenID].Add(sp);
                System.Diagnostics.Debug.Write(" <ssMv: " + PenID.ToString() + "> ");
            }
        }

        /// <summary>
        /// Turns on curve fitting and frees the pen's slot, so Move_Stroke ignores that pen until
        /// the next Init_Stroke. When master is true, it also passes the finished stroke to
        /// curPage.PenStrokeCollected.
        /// </summary>
        public void End_Stroke(StylusPoint sp, int PenID, bool master = false)
        {
            if (PenID >= 0 && PenID < MaxPenID && vspc[PenID] != null)
            {
                vstroke[PenID].DrawingAttributes.FitToCurve = true;
                if(master)
                    curPage.PenStrokeCollected(PenID, vstroke[PenID], false);

                vspc[PenID] = null;
                vstroke[PenID] = null;

                System.Diagnostics.Debug.WriteLine(" <ssUp: " + PenID.ToString() + "> ");
            }
        }

        /// <summary>
        /// Frees one pen's slot without touching the page, so any stroke already drawn stays
        /// visible. The overload below frees all 100 slots.
        /// </summary>
        public void Reset_Stroke(int PenID)
        {
            if ((PenID >= 0) && (PenID < MaxPenID) && (vspc[PenID] != null))
            {
                this.vstroke[PenID] = null;
                this.vspc[PenID] = null;
            }
        }

        public void Reset_Stroke()
        {
            for(int i=0;i<MaxPenID;i++)
            {
                this.vstroke[i] = null;
                this.vspc[i] = null;
            }
        }

        /// <summary>
        /// Scans from the newest stroke to the oldest and removes only the first stroke whose first
        /// and last points each lie within 1 unit, in both X and Y, of SPT and EPT. For example,
        /// with SPT at (10,10), a stroke starting at (10.8, 9.5) matches that end.
        /// </summary>
        public void EraseStroke(StylusPoint SPT, StylusPoint EPT)
        {
            for (int i = curPage.Strokes.Count - 1; i >= 0; i--)
            {
                Stroke CS = curPage.Strokes[i];
                StylusPoint first_sp = CS.StylusPoints[0];
                StylusPoint last_sp = CS.StylusPoints[CS.StylusPoints.Count - 1];

                if (Math.Abs(first_sp.X - SPT.X) <= 1 && Math.Abs(first_sp.Y - SPT.Y) <= 1 &&
                    Math.Abs(last_sp.X - EPT.X) <= 1 && Math.Abs(last_sp.Y - EPT.Y) <= 1)
                {
                    // LockInkEraser is raised around the removal and lowered again, the same way
                    // ClearScreen does.
                    this.curPage.LockInkEraser = true;
                    curPage.Strokes.RemoveAt(i);
                    this.curPage.LockInkEraser = false;
                    this.curPage.UpdateLayout();

                    System.Diagnostics.Debug.Write(" <Stroke Erased> ");
                    break;
                }

                System.Diagnostics.Debug.WriteLine("\nStroke[" + i.ToString() + "] <" + CS.StylusPoints.Count.ToString() + "> - (" + CS.StylusPoints[0].X.ToString() + "," + CS.StylusPoints[0].Y.ToString() + ")(" + SPT.X.ToString() + "," + SPT.Y.ToString() + ")" +
                                "...(" + CS.StylusPoints[CS.StylusPoints.Count - 1].X.ToString() + "," + CS.StylusPoints[CS.StylusPoints.Count - 1].Y.ToString() + ")(" + EPT.X.ToString() + "," + EPT.Y.ToString() + ")");
            }
        }

        /// <summary>
        /// Removes every stroke on the page, including strokes other pens are still drawing; their
        /// pen slots are not reset here.
        /// </summary>
        public void ClearScreen()
        {
            this.curPage.LockInkEraser = true;
            curPage.Strokes.Clear();
            this.curPage.LockInkEraser = false;
        }

        public void AddStroke(Stroke stroke)
        {
            this.curPage.Strokes.Add(stroke);
        }

        /// <summary>
        /// Maps a pen type to an InkCanvas editing mode and then updates the cursor. The
        /// highlighter flag is set on curAttr, so it reaches only strokes started later. Pen types
        /// not listed leave the mode unchanged.
        /// </summary>
        public void SetEditingMode(EasyDocuments.enCurrentPenType pentype)
        {
            switch (pentype)
            {
                case EasyDocuments.enCurrentPenType.normal:
                    curPage.EditingMode = InkCanvasEditingMode.Ink;
                    this.curAttr.IsHighlighter = false;
                    break;
                case EasyDocuments.enCurrentPenType.highlighter:
                    curPage.EditingMode = InkCanvasEditingMode.Ink;
                    this.curAttr.IsHighlighter = true;
                    break;
                // pointEraser selects whole-stroke erasing, so Set_Cursor restores SavedCursor
                // without setting the 15 x 15 eraser shape.
                case EasyDocuments.enCurrentPenType.pointEraser:
                    curPage.EditingMode = InkCanvasEditingMode.EraseByStroke;
                    break;
                case EasyDocuments.enCurrentPenType.select:
                    curPage.EditingMode = InkCanvasEditingMode.Select;
                    break;
                case EasyDocuments.enCurrentPenType.move:
                    curPage.EditingMode = InkCanvasEditingMode.None;
                    break;
            }

            Set_Cursor(curPage);
        }

        /// <summary>
        /// Chooses a cursor from the page's current editing mode: pen for the ink modes, arrow for
        /// select, hand for none. Both eraser modes restore SavedCursor. An exception is shown in a
        /// message box instead of propagating.
        /// </summary>
        public void Set_Cursor(EasyDocuments.InkPage ip)
        {
            try
            {
                switch (ip.EditingMode)
                {
                    case InkCanvasEditingMode.Ink:
                    case InkCanvasEditingMode.InkAndGesture:
                        ip.Cursor = Cursors.Pen;
                        break;
                    case InkCanvasEditingMode.Select:
                        ip.Cursor = Cursors.Arrow;
                        break;
                    case InkCanvasEditingMode.None:
                        ip.Cursor = Cursors.Hand;
                        break;
                    case InkCanvasEditingMode.EraseByPoint:
                        ip.Cursor = ip.SavedCursor;
                        ip.EraserShape = new EllipseStylusShape(15.0, 15.0);
                        break;
                    case InkCanvasEditingMode.EraseByStroke:
                        ip.Cursor = ip.SavedCursor;
                        break;
                    case InkCanvasEditingMode.GestureOnly:
                        break;
                    default:
                        break;
                }

                // ForceCursor makes this cursor win over the cursors of elements inside the page.
                ip.ForceCursor = true;
            }
            catch (Exception ex) { MessageBox.Show("Exception->MemberInfo.Set_Cursor() -> " + ex.Message); }
        }
    }
}
