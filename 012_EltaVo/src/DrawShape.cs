/*
 * Draws schedule chart graphics with GDI+ onto a supplied Graphics: Gantt bars made of a middle
 * body plus optional start and end cap shapes, labels placed around those bars, team-planner
 * blocks, and timeline bars or milestones. For Gantt bars, Bar and BarS split the work into
 * Middle, Start and End calls, which route to PMiddle and PStartEnd. Those two take an offset and
 * size pair from the row height via GetStartSize, then build geometry with MAP_M or a MAP_SE
 * builder, fill it and outline it. Colors arrive as palette indices or packed integers and are
 * resolved by the GetColor overloads. The static is3D flag, which BarS3D sets to true for the
 * length of its call, switches the fills to gradients and rounded bodies. Zoom is a percentage
 * pair, and when both axes are exactly 100 the coordinates are snapped to whole pixels.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using ValdeTra.Mpp;

namespace EltaVo
{
    /// <summary>
    /// Holds the Gantt, team-planner and timeline helpers as nested classes; every member of all
    /// three is static, so nothing is instantiated.
    /// </summary>
    public class DrawShape
    {
        #region Nested type: ScreenGantt

        /// <summary>
        /// Gantt bar renderer. Shape, pattern, type and color arguments are small integer codes,
        /// and every drawing method takes the target Graphics first and a zoom Point whose X and Y
        /// are percentages.
        /// </summary>
        public class ScreenGantt{

        #region Internal Constants

        /// <summary>
        /// Palette indices 0 to 15, used by the GetColor overloads whenever a color is not passed
        /// as a packed RGB value.
        /// </summary>
        internal const int COLOR_BLACK = 0;
        internal const int COLOR_RED = 1;
        internal const int COLOR_YELLOW = 2;
        internal const int COLOR_LIME = 3;
        internal const int COLOR_AQUA = 4;
        internal const int COLOR_BLUE = 5;
        internal const int COLOR_FUCHSIA = 6;
        internal const int COLOR_WHITE = 7;
        internal const int COLOR_MAROON = 8;
        internal const int COLOR_GREEN = 9;
        internal const int COLOR_OLIVE = 10;
        internal const int COLOR_NAVY = 11;
        internal const int COLOR_PURPLE = 12;
        internal const int COLOR_TEAL = 13;
        internal const int COLOR_GRAY = 14;
        internal const int COLOR_SILVER = 15;

        /// <summary>
        /// Fill style of a start or end cap. PStartEnd casts its integer type argument directly, so
        /// 0 is Solid, 1 Framed and 2 Dashed. Framed and Dashed caps are filled white and outlined
        /// in the cap color; Dashed caps use a 2-on, 2-off outline.
        /// </summary>
        private enum SE_Type
        {
            Solid,
            Framed,
            Dashed
        } ;

        #endregion

        #region Bar

        /// <summary>
        /// Read by PStartEnd and PMiddle to add gradient shading and, for bodies, rounded ends with
        /// a shadow. Because the flag is static, it affects every draw made while it is true.
        /// BarS3D sets it before drawing and resets it to false afterwards.
        /// </summary>
        public static bool is3D;

        /// <summary>
        /// Draws one unsplit bar from mStart to mFinish, measured from mOffset.X, in the row whose
        /// top is mOffset.Y. The body is drawn first, so both caps paint over its ends. A bar that
        /// finishes before the origin draws nothing.
        /// </summary>
        internal static void Bar(Graphics g, int mStartShape, int mStartType, int mStartColor, int mMiddleShape,
                                 int mMiddlePattern, int mMiddleColor, int mEndShape, int mEndType, int mEndColor,
                                 float mStart, float mFinish, PointF mOffset, float mHeight, bool mIsRGB, Point zoom)
        {
            if (mFinish < 0)
                return;
            // With no caps and zero length the bar would leave no mark, so it is given a width of
            // 1.
            if (mStartShape == 0
                && mEndShape == 0
                && mStart == mFinish)
                mFinish = mStart + 1;

            // When the start shape is 7 or 8, PMiddle moves the body's left edge right by twice
            // the cap size from GetStartSize and narrows the body by the same amount.
            Middle(g, mMiddleShape, mMiddlePattern, mMiddleColor,
                   mOffset.X + mStart, mOffset.Y, mFinish - mStart, mHeight,
                   mStartShape == 7 || mStartShape == 8, mIsRGB, zoom);
            Start(g, mStartShape, mStartType, mStartColor,
                  mOffset.X + mStart, mOffset.Y, mHeight, mIsRGB, zoom);
            End(g, mEndShape, mEndType, mEndColor,
                mOffset.X + mFinish, mOffset.Y, mHeight, mIsRGB, zoom);
        }

        /// <summary>
        /// Same as the public BarS, but shaded: is3D stays true only for the nested call.
        /// </summary>
        public static void BarS3D(Graphics g, int mStartShape, int mStartType, int mStartColor,
                                  int mMiddleShape, int mMiddlePattern, int mMiddleColor,
                                  int mEndShape, int mEndType, int mEndColor,
                                  float mStart, float mFinish, PointF mOffset, float mHeight,
                                  double[] mSplits, bool mDrawSplit, float mStep, bool ShowSplits, bool mIsRGB, Point zoom)
        {
            is3D = true;
            BarS(g, mStartShape, mStartType, mStartColor, mMiddleShape, mMiddlePattern, mMiddleColor, mEndShape,
                 mEndType, mEndColor, mStart, mFinish, mOffset, mHeight, mSplits, mDrawSplit, mStep, ShowSplits, mIsRGB, zoom);
            is3D = false;
        }

        /// <summary>
        /// Overload that always shows splits, because it passes true for ShowSplits.
        /// </summary>
        internal static void BarS(Graphics g, int mStartShape, int mStartType, int mStartColor,
                                  int mMiddleShape, int mMiddlePattern, int mMiddleColor,
                                  int mEndShape, int mEndType, int mEndColor,
                                  float mStart, float mFinish, PointF mOffset, float mHeight,
                                  double[] mSplits, bool mDrawSplit, float mStep, bool mIsRGB, Point zoom)
        {
            BarS(g, mStartShape, mStartType, mStartColor, mMiddleShape, mMiddlePattern, mMiddleColor, mEndShape,
                 mEndType, mEndColor, mStart, mFinish, mOffset, mHeight, mSplits, mDrawSplit, mStep, true, mIsRGB, zoom);
        }

        /// <summary>
        /// Draws a bar that may be broken by splits. Each boundary in mSplits is multiplied by
        /// mStep and truncated to an int before it is compared or drawn. Exceptions are wrapped, so
        /// callers see a single message-prefixed Exception type.
        /// </summary>
        public static void BarS(Graphics g, int mStartShape, int mStartType, int mStartColor,
                                int mMiddleShape, int mMiddlePattern, int mMiddleColor,
                                int mEndShape, int mEndType, int mEndColor,
                                float mStart, float mFinish, PointF mOffset, float mHeight,
                                double[] mSplits, bool mDrawSplit, float mStep, bool ShowSplits, bool mIsRGB, Point zoom)
        {
            try
            {
                // Falls back to one plain bar in four cases: there are no splits, splits are
                // hidden, the bar starts at or after the first boundary, or it finishes at or
                // before the last boundary.
                if ((mSplits == null) || (mSplits.Length == 0) || (mStart >= (int) (mSplits[0]*mStep)) ||
                    (mFinish <= (int) (mSplits[mSplits.Length - 1]*mStep)) || (!ShowSplits))
                {
                    Bar(g, mStartShape, mStartType, mStartColor, mMiddleShape, mMiddlePattern, mMiddleColor, mEndShape,
                        mEndType, mEndColor, mStart, mFinish, mOffset, mHeight, mIsRGB, zoom);
                }
                else
                {
                    // In this mode each pair of scaled boundaries (0,1), (2,3) and so on becomes a
                    // complete bar with both caps, and mStart and mFinish are not used. The loop
                    // reads index i + 1, so the array needs an even length.
                    if (mDrawSplit)
                    {
                        for (int i = 0; i < mSplits.Length; i += 2)
                            Bar(g, mStartShape, mStartType, mStartColor, mMiddleShape, mMiddlePattern, mMiddleColor,
                                mEndShape, mEndType, mEndColor, (int) (mSplits[i]*mStep), (int) (mSplits[i + 1]*mStep),
                                mOffset, mHeight, mIsRGB, zoom);
                    }
                    else
                    {
                        // Otherwise only bodies are drawn, one per piece outside the gaps. The
                        // pieces run from mStart to the first boundary, from each odd boundary to
                        // the next even one, and from the last boundary to mFinish, and each piece
                        // is cut off at mFinish. Example with mStep 10, splits {2, 3, 5, 6}, start
                        // 0 and finish 80: pieces 0–20, 30–50 and 60–80.
                        float mS = mStart;
                        float mF = (int) (mSplits[0]*mStep) <= mFinish ? (int) (mSplits[0]*mStep) : mFinish;
                        Middle(g, mMiddleShape, mMiddlePattern, mMiddleColor, mOffset.X + mS, mOffset.Y, mF - mS,
                               mHeight, mStartShape == 7 || mStartShape == 8,
                               mIsRGB, zoom);
                        for (int i = 1; i < mSplits.Length - 1; i += 2)
                        {
                            // A piece whose scaled start is at or past mFinish is skipped
                            // entirely.
                            if ((int) (mSplits[i]*mStep) < mFinish)
                            {
                                mS = (int) (mSplits[i]*mStep);
                                mF = (int) (mSplits[i + 1]*mStep) <= mFinish ? (int) (mSplits[i + 1]*mStep) : mFinish;
                                Middle(g, mMiddleShape, mMiddlePattern, mMiddleColor, mOffset.X + mS, mOffset.Y, mF - mS,
                                       mHeight,
                                       mStartShape == 7 || mStartShape == 8,
                                       mIsRGB, zoom);
                            }
                        }
                        // The tail piece exists only when the last boundary lies before the
                        // finish.
                        if ((int) (mSplits[mSplits.Length - 1]*mStep) < mFinish)
                        {
                            mS = (int) (mSplits[mSplits.Length - 1]*mStep);
                            mF = mFinish;
                            Middle(g, mMiddleShape, mMiddlePattern, mMiddleColor, mOffset.X + mS, mOffset.Y, mF - mS,
                                   mHeight,
                                   mStartShape == 7 || mStartShape == 8,
                                   mIsRGB, zoom);
                        }
                        // Caps are drawn once, at the overall start and finish, after all pieces,
                        // so they sit on top.
                        Start(g, mStartShape, mStartType, mStartColor, mOffset.X + mStart, mOffset.Y, mHeight, mIsRGB, zoom);
                        End(g, mEndShape, mEndType, mEndColor, mOffset.X + mFinish, mOffset.Y, mHeight, mIsRGB, zoom);
                    }
                }
            }
            catch (Exception err)
            {
                // Any drawing failure is rethrown as a plain Exception carrying only the prefixed
                // message; the original exception is not attached as an inner exception.
                throw new Exception("DrawShape.ScreenGantt: " + err.Message);
            }
        }

        #endregion

        #region Text

        /// <summary>
        /// Draws up to five labels around a bar from mStart to mFinish in a row of height mHeight:
        /// left of the start, inside, right of the finish, centered above and centered below. An
        /// empty string skips that label. The out parameters report the horizontal space taken by
        /// the left and right labels including their gaps, and 0 when a label is absent.
        /// </summary>
        internal static void Text(ViewData mView, Graphics g,
                                  string mLeft, Font mFLeft, Color mCLeft,
                                  string mInside, Font mFInside, Color mCInside,
                                  string mRight, Font mFRight, Color mCRight,
                                  string mTop, Font mFTop, Color mCTop,
                                  string mBottom, Font mFBottom, Color mCBottom,
                                  int mStart, int mFinish, PointF mOffset, int mHeight,
                                  out float LeftBarTextWidth, out float RightBarTextWidth, bool isPrinting, Point zoom)
        {
            LeftBarTextWidth = 0;
            RightBarTextWidth = 0;

            // Zoom factor for gaps and widths, clamped to at most 1 so that zooming in never
            // enlarges them; zoom.Y of 50 gives 0.5, while 150 gives 1.
            float zoomY = zoom.Y/100f < 1 ? zoom.Y/100f : 1;

            if (mLeft != "")
            {
                // Applies only when printing and both zoom.X and zoom.Y differ from 100. A font
                // smaller than the row height is scaled by mHeight / MinRowHeight with 0.5 added.
                // A larger font is cut to mHeight points. Either way the style becomes Regular.
                // Example: an 8 pt font in a 34-high row with MinRowHeight 17 becomes 8 * 34 / 17
                // + 0.5 = 16.5 pt.
                if (isPrinting && zoom.X != 100 && zoom.Y != 100)
                {
                    if (mFLeft.Size < mHeight)
                    {
                        mFLeft = new Font(mFLeft.Name, (mFLeft.Size*mHeight/mView.MinRowHeight) + 0.5f,
                                          FontStyle.Regular, GraphicsUnit.Point);
                    }
                    else if (mFLeft.Size > mHeight)
                    {
                        mFLeft = new Font(mFLeft.Name, mHeight,
                                          FontStyle.Regular, GraphicsUnit.Point);
                    }
                }
                StringFormat mLeftFormat = new StringFormat();
                mLeftFormat.Trimming = StringTrimming.Character;
                // Measured size is truncated to ints; the vertical centering below therefore uses
                // integer division.
                SizeF mLeftSize = g.MeasureString(mLeft, mFLeft);

                int mLeftSizeWidth = (int) mLeftSize.Width;
                int mLeftSizeHeight = (int) mLeftSize.Height;

                // The reported width is the measured text plus a gap of 15 scaled by zoomY.
                LeftBarTextWidth = mLeftSizeWidth + (15*zoomY);

                // The text is placed so that its right edge sits at the bar start, centered
                // vertically in the row.
                g.DrawString(mLeft, mFLeft, new SolidBrush(mCLeft), mOffset.X + mStart - mLeftSizeWidth,
                             mOffset.Y + ((mHeight - mLeftSizeHeight)/2));
            }

            if (mInside != "")
            {
                // The inside font is scaled up without the cap applied to the other labels, and it
                // is left alone when mHeight is 17.
                if ((mHeight != 17) && isPrinting && zoom.X != 100 && zoom.Y != 100)
                {
                    mFInside = new Font(mFInside.Name, (mFInside.Size*mHeight/mView.MinRowHeight) + 0.5f,
                                        FontStyle.Regular, GraphicsUnit.Point);
                }

                SizeF mInsideSize = g.MeasureString(mInside, mFInside);
                int mInsideSizeHeight = (int) mInsideSize.Height;

                // When a right label is present, the inside text is clipped to a box 6 narrower
                // than the bar, and it is skipped when that leaves 5 or less. For example, a bar
                // from 100 to 110 gives 4, so nothing is drawn. Without a right label, the text is
                // drawn unclipped, starting 5*zoomY past the start.
                if (mRight != "")
                {
                    StringFormat mInsideFormat = new StringFormat();
                    mInsideFormat.Trimming = StringTrimming.Character;

                    int mInsideWidth = mFinish - mStart - 6;

                    if (mInsideWidth > 5)
                    {
                        g.DrawString(mInside, mFInside, new SolidBrush(mCInside),
                                     new RectangleF(mOffset.X + mStart + (5*zoomY), mOffset.Y + ((mHeight - mInsideSizeHeight)/2), mInsideWidth, mFInside.Height), mInsideFormat);
                    }
                }
                else
                {
                    g.DrawString(mInside, mFInside, new SolidBrush(mCInside), mOffset.X + mStart + (5*zoomY),
                                 mOffset.Y + ((mHeight - mInsideSizeHeight)/2));
                }
            }

            if (mRight != "")
            {
                if (isPrinting && zoom.X != 100 && zoom.Y != 100)
                {
                    if (mFRight.Size < mHeight)
                    {
                        mFRight = new Font(mFRight.Name, mFRight.Size*mHeight/mView.MinRowHeight + 0.5f,
                                           FontStyle.Regular, GraphicsUnit.Point);
                    }
                    else if (mFRight.Size > mHeight)
                    {
                        mFRight = new Font(mFRight.Name, mHeight,
                                           FontStyle.Regular, GraphicsUnit.Point);
                    }
                }

                // The right label starts 10*zoomY past the finish, and that gap is counted in
                // RightBarTextWidth.
                RightBarTextWidth = g.MeasureString(mRight, mFRight).Width + (10*zoomY);

                SizeF mRightSize = g.MeasureString(mRight, mFRight);
                int mRightSizeHeight = (int) mRightSize.Height;

                g.DrawString(mRight, mFRight, new SolidBrush(mCRight), mOffset.X + mFinish + 10*zoomY,
                             mOffset.Y + (mHeight - mRightSizeHeight)/2);
            }

            if (mTop != "")
            {
                if (isPrinting && zoom.X != 100 && zoom.Y != 100)
                {
                    if (mFTop.Size < mHeight)
                    {
                        mFTop = new Font(mFTop.Name, (mFTop.Size*mHeight/mView.MinRowHeight) + 0.5f,
                                         FontStyle.Regular, GraphicsUnit.Point);
                    }
                    else if (mFTop.Size > mHeight)
                    {
                        mFTop = new Font(mFTop.Name, mHeight,
                                         FontStyle.Regular, GraphicsUnit.Point);
                    }
                }
                // The top label is centered on the bar midpoint, which is computed with integer
                // division. Its box is 2000*zoomY wide, and the text is centered vertically in the
                // row-height band directly above this row.
                StringFormat mTopFormat = new StringFormat();
                mTopFormat.Alignment = StringAlignment.Center;
                mTopFormat.Trimming = StringTrimming.Character;

                SizeF mTopSize = g.MeasureString(mTop, mFTop);
                int mTopSizeHeight = (int) mTopSize.Height;

                g.DrawString(mTop, mFTop, new SolidBrush(mCTop),
                             new RectangleF(
                                 mOffset.X + ((int) (mStart + mFinish)/2) - 1000*zoomY, mOffset.Y - mHeight + (
                                                                                                                  mHeight
                                                                                                                  -
                                                                                                                  mTopSizeHeight
                                                                                                                  )/2,
                                 2000*zoomY, mFTop.Height), mTopFormat);
            }
            if (mBottom != "")
            {
                if (isPrinting && zoom.X != 100 && zoom.Y != 100)
                {
                    if (mFBottom.Size < mHeight)
                    {
                        mFBottom = new Font(mFBottom.Name, (mFBottom.Size*mHeight/mView.MinRowHeight) + 0.5f,
                                            FontStyle.Regular, GraphicsUnit.Point);
                    }
                    else if (mFBottom.Size > mHeight)
                    {
                        mFBottom = new Font(mFBottom.Name, mHeight,
                                            FontStyle.Regular, GraphicsUnit.Point);
                    }
                }
                StringFormat mBottomFormat = new StringFormat();
                mBottomFormat.Alignment = StringAlignment.Center;
                mBottomFormat.Trimming = StringTrimming.Character;

                // The bottom label is centered on the same midpoint in a fixed 2000-wide box whose
                // top is the row's bottom edge.
                g.DrawString(mBottom, mFBottom, new SolidBrush(mCBottom),
                             new RectangleF(mOffset.X + ((int) (mStart + mFinish)/2) - 1000, mOffset.Y + mHeight,
                                            2000, mFBottom.Height), mBottomFormat);
            }
        }

        #endregion

        #region Start-End

        /// <summary>
        /// Start and End both delegate to PStartEnd and differ only in the x the caller passes. The
        /// overloads without a height assume a row height of 17.
        /// </summary>
        internal static void Start(Graphics g, int mShape, int mType, int mColor, float mX, float mY, float mHeight, bool mColorRGB, Point zoom)
        {
            PStartEnd(g, mShape, mType, mColor, mX, mY, mHeight, mColorRGB, zoom);
        }

        internal static void Start(Graphics g, int mShape, int mType, int mColor, float mX, float mY, bool mColorRGB, Point zoom)
        {
            PStartEnd(g, mShape, mType, mColor, mX, mY, 17, mColorRGB, zoom);
        }

        #endregion

        #region Middle

        /// <summary>
        /// Passes straight through to PMiddle. The overload without a height uses 17 and never
        /// applies the cap offset.
        /// </summary>
        internal static void Middle(Graphics g, int mShape, int mPattern, int mColor,
                                    float mX, float mY, float mWidth, float mHeight, bool mArr, bool mIsRGB, Point zoom)
        {
            PMiddle(g, mShape, mPattern, mColor, mX, mY, mWidth, mHeight, mArr, mIsRGB, zoom);
        }

        internal static void Middle(Graphics g, int mShape, int mPattern, int mColor,
                                    float mX, float mY, float mWidth, bool mIsRGB, Point zoom)
        {
            PMiddle(g, mShape, mPattern, mColor, mX, mY, mWidth, 17, false, mIsRGB, zoom);
        }

        #endregion

        #region End

        /// <summary>
        /// Same drawing as Start; callers pass the bar's finish x instead of its start.
        /// </summary>
        internal static void End(Graphics g, int mShape, int mType, int mColor,
                                 float mX, float mY, float mHeight, bool mColorRGB, Point zoom)
        {
            PStartEnd(g, mShape, mType, mColor, mX, mY, mHeight, mColorRGB, zoom);
        }

        internal static void End(Graphics g, int mShape, int mType, int mColor,
                                 float mX, float mY, bool mColorRGB, Point zoom)
        {
            PStartEnd(g, mShape, mType, mColor, mX, mY, 17, mColorRGB, zoom);
        }

        #endregion

        #region Get Size

        /// <summary>
        /// Maps a row height to {offset, size}. Offset is the gap below the row top, and size is
        /// half the shape height, so shapes span offset to offset + 2*size. Heights 17 to 23 give
        /// {2, 7}, a 14-high shape from y+2 to y+16, and 24 or more gives {3, 8}. Bands are checked
        /// from the top down, and any height below 3, negatives included, gives {0, 1}.
        /// </summary>
        private static float[] GetStartSize(float mHeight)
        {
            float[] r = new float[2];
            if (mHeight >= 24)
            {
                r[0] = 3;
                r[1] = 8;
            }
            else if (mHeight < 24 && mHeight >= 17)
            {
                r[0] = 2;
                r[1] = 7;
            }
            else if (mHeight < 17 && mHeight >= 14)
            {
                r[0] = 1;
                r[1] = 6;
            }
            else if (mHeight < 14 && mHeight >= 12)
            {
                r[0] = 1;
                r[1] = 5;
            }
            else if (mHeight < 12 && mHeight >= 10)
            {
                r[0] = 1;
                r[1] = 4;
            }
            else if (mHeight < 10 && mHeight >= 7)
            {
                r[0] = 1;
                r[1] = 3;
            }
            else if (mHeight < 7 && mHeight >= 3)
            {
                r[0] = 0;
                r[1] = 2;
            }
            else if (mHeight < 3)
            {
                r[0] = 0;
                r[1] = 1;
            }

            return r;
        }

        /// <summary>
        /// Resolves a palette index. 0xFF also yields white, and any other unknown value yields
        /// black.
        /// </summary>
        public static Color GetColor(int mColor)
        {
            switch (mColor)
            {
                case COLOR_BLACK:
                    return Color.Black;
                case COLOR_RED:
                    return Color.Red;
                case COLOR_YELLOW:
                    return Color.Yellow;
                case COLOR_LIME:
                    return Color.Lime;
                case COLOR_AQUA:
                    return Color.Aqua;
                case COLOR_BLUE:
                    return Color.Blue;
                case COLOR_FUCHSIA:
                    return Color.Fuchsia;
                case COLOR_WHITE:
                    return Color.White;
                case COLOR_MAROON:
                    return Color.Maroon;
                case COLOR_GREEN:
                    return Color.Green;
                case COLOR_OLIVE:
                    return Color.Olive;
                case COLOR_NAVY:
                    return Color.Navy;
                case COLOR_PURPLE:
                    return Color.Purple;
                case COLOR_TEAL:
                    return Color.Teal;
                case COLOR_GRAY:
                    return Color.Gray;
                case COLOR_SILVER:
                    return Color.Silver;
                case 0xFF:
                    return Color.White;
                default:
                    return Color.Black;
            }
        }

        /// <summary>
        /// With mFull, the integer is unpacked with red in the low byte, green in the next byte and
        /// blue in the third, at full opacity; the top byte is ignored. For example, 0x0000FF is
        /// pure red and 0xFF0000 pure blue. Without mFull, the value is a palette index.
        /// </summary>
        public static Color GetColor(int mColor, bool mFull)
        {
            if (mFull)
            {
                return Color.FromArgb(mColor & 0xFF, (mColor & 0xFF00) >> 8, (mColor & 0xFF0000) >> 16);
            }
            return GetColor(mColor);
        }

        /// <summary>
        /// For packed colors, one specific value returns the caller's auto color, and all others
        /// unpack as in GetColor(int, bool). For palette colors, unknown indices fall back to auto
        /// instead of black.
        /// </summary>
        public static Color GetColor(int mColor, Color auto, bool mColorRGB)
        {
            if (mColorRGB)
            {
                if (mColor == -16777216)
                    return auto;
                return GetColor(mColor, mColorRGB);
            }
            return GetColor(mColor, auto);
        }

        /// <summary>
        /// Same palette as GetColor(int), except that 16 and every index outside 0 to 15 return
        /// auto.
        /// </summary>
        public static Color GetColor(int mColor, Color auto)
        {
            switch (mColor)
            {
                case COLOR_BLACK:
                    return Color.Black;
                case COLOR_RED:
                    return Color.Red;
                case COLOR_YELLOW:
                    return Color.Yellow;
                case COLOR_LIME:
                    return Color.Lime;
                case COLOR_AQUA:
                    return Color.Aqua;
                case COLOR_BLUE:
                    return Color.Blue;
                case COLOR_FUCHSIA:
                    return Color.Fuchsia;
                case COLOR_WHITE:
                    return Color.White;
                case COLOR_MAROON:
                    return Color.Maroon;
                case COLOR_GREEN:
                    return Color.Green;
                case COLOR_OLIVE:
                    return Color.Olive;
                case COLOR_NAVY:
                    return Color.Navy;
                case COLOR_PURPLE:
                    return Color.Purple;
                case COLOR_TEAL:
                    return Color.Teal;
                case COLOR_GRAY:
                    return Color.Gray;
                case COLOR_SILVER:
                    return Color.Silver;
                case 16:
                    return auto;
                default:
                    return auto;
            }
        }

        /// <summary>
        /// Builds an outline pen in the resolved color, with a line style chosen by mShape. 0 makes
        /// the pen transparent, 2 dotted, and 3 and 4 use custom dash patterns in multiples of the
        /// pen width (1 on 3 off, 4 on 4 off). 1 and every other value give a solid line.
        /// </summary>
        public static Pen GetPen(int mColor, int mShape, bool mColorRGB)
        {
            Pen mPen = new Pen(Color.Transparent);
            mPen.Color = GetColor(mColor, mColorRGB);
            switch (mShape)
            {
                case 0:
                    mPen.Color = Color.Transparent;
                    break;
                case 1:
                    mPen.DashStyle = DashStyle.Solid;
                    break;
                case 2:
                    mPen.DashStyle = DashStyle.Dot;
                    break;
                case 3:
                    mPen.DashPattern = new float[] {1, 3};
                    break;
                case 4:
                    mPen.DashPattern = new float[] {4, 4};
                    break;
                default:
                    mPen.DashStyle = DashStyle.Solid;
                    break;
            }

            return mPen;
        }

        #endregion

        #region Map

        /// <summary>
        /// Sends a cap shape code to its point builder; the codes do not follow the builder
        /// numbering, so 13 goes to MAP_SE_4 and 4 to MAP_SE_5. An unlisted code returns null with
        /// mEncircled false, and PStartEnd then draws nothing. Builders anchor horizontally on mX,
        /// take mY as the row top, and use the offset and size from GetStartSize.
        /// </summary>
        internal static PointF[] GetMap(int mShape, float mX, float mY, float mStart, float mSize, Point zoom, out bool mEncircled)
        {
            PointF[] mMap = null;
            mEncircled = false;

            switch (mShape)
            {
                case 1:
                    mMap = MAP_SE_1(mX, mY, mStart, mSize, out mEncircled);
                    break;
                case 2:
                    mMap = MAP_SE_2(mX, mY, mStart, mSize, out mEncircled);
                    break;
                case 3:
                    mMap = MAP_SE_3(mX, mY, mStart, mSize, out mEncircled);
                    break;
                case 13:
                    mMap = MAP_SE_4(mX, mY, mStart, mSize, out mEncircled);
                    break;
                case 4:
                    mMap = MAP_SE_5(mX, mY, mStart, mSize, out mEncircled);
                    break;
                case 5:
                    mMap = MAP_SE_6(mX, mY, mStart, mSize, out mEncircled);
                    break;
                case 6:
                    mMap = MAP_SE_7(mX, mY, mStart, mSize, out mEncircled);
                    break;
                case 7:
                    mMap = MAP_SE_8(mX, mY, mStart, mSize, out mEncircled);
                    break;

                case 15:
                    mMap = MAP_SE_9(mX, mY, mStart, mSize, out mEncircled);
                    break;
                case 16:
                    mMap = MAP_SE_10(mX, mY, mStart, mSize, out mEncircled);
                    break;
                case 8:
                    mMap = MAP_SE_11(mX, mY, mStart, mSize, out mEncircled);
                    break;
                case 14:
                    mMap = MAP_SE_12(mX, mY, mStart, mSize, out mEncircled);
                    break;
                case 17:
                    mMap = MAP_SE_13(mX, mY, mStart, mSize, out mEncircled);
                    break;
                case 18:
                    mMap = MAP_SE_14(mX, mY, mStart, mSize, out mEncircled);
                    break;

                case 9:
                    mMap = MAP_SE_15(mX, mY, mStart, mSize, out mEncircled);
                    break;
                case 10:
                    mMap = MAP_SE_16(mX, mY, mStart, mSize, out mEncircled);
                    break;
                case 11:
                    mMap = MAP_SE_17(mX, mY, mStart, mSize, zoom, out mEncircled);
                    break;
                case 12:
                    mMap = MAP_SE_18(mX, mY, mStart, mSize, out mEncircled);
                    break;
                case 19:
                    mMap = MAP_SE_19(mX, mY, mStart, mSize, out mEncircled);
                    break;
                case 20:
                    mMap = MAP_SE_20(mX, mY, mStart, mSize, out mEncircled);
                    break;
            }
            return mMap;
        }

        #endregion

        #region Draw Start-End

        /// <summary>
        /// Draws one cap at x mX in the row at mY; shape 0 draws nothing. Encircled shapes first
        /// get a white disc outlined in the cap color, centered on mX, with diameter 2*size
        /// starting offset below the row top, and then the polygon on top. A disc without a polygon
        /// is filled with the cap brush instead of white.
        /// </summary>
        public static void PStartEnd(Graphics g, int mShape, int mType, int mColor,
                                     float mX, float mY, float mHeight, bool mColorRGB, Point zoom)
        {
            if (mShape == 0) return;

            float zoomY = zoom.Y/100f < 1 ? zoom.Y/100f : 1;

            float[] mS = GetStartSize(mHeight);
            PointF[] mMap = null;

            bool mEncircled;

            SE_Type mTypeAdd = (SE_Type) mType;

            // The outline pen is zoomY wide, so it thins when zoomed out. The disc outline pen
            // keeps the default width of 1.
            Color mColorS = GetColor(mColor, mColorRGB);
            Pen mPen = new Pen(mColorS, zoomY);

            SolidBrush mBrush = new SolidBrush(mTypeAdd == SE_Type.Solid ? mColorS : Color.White);

            Pen mCircle = new Pen(mColorS);

            if (mTypeAdd == SE_Type.Dashed)
                mPen.DashPattern = new float[] {2, 2};

            // At exactly 100% on both axes the anchor is truncated to whole pixels before building
            // points; at other zooms fractional positions are kept.
            if (zoom.X == 100 && zoom.Y == 100)
            {
                mMap = GetMap(mShape, (int) mX, (int) mY, mS[0], mS[1], zoom, out mEncircled);
            }
            else
            {
                mMap = GetMap(mShape, mX, mY, mS[0], mS[1], zoom, out mEncircled);
            }

            // The gradient runs top to bottom, from opaque white to translucent black, and is laid
            // over the solid fill. Its rectangle takes the polygon's extent, or 1 by 1 when there
            // is no polygon.
            LinearGradientBrush b = null;
            if (is3D)
                b = new LinearGradientBrush(GetRectangle(mMap), Color.FromArgb(255, Color.White),
                                            Color.FromArgb(50, Color.Black), 90);

            if (mMap != null)
            {
                if (mEncircled)
                {
                    FillCircle(g, mX, mY, mS[0], 2*mS[1], new SolidBrush(Color.White));
                    DrawCircle(g, mX, mY, mS[0], 2*mS[1], mCircle);
                }

                // Fill, then optional gradient, then outline, so the outline is never painted
                // over.
                g.FillPolygon(mBrush, mMap);
                if (is3D && b != null)
                    g.FillPolygon(b, mMap);
                g.DrawPolygon(mPen, mMap);
            }
            else
            {
                if (mEncircled)
                {
                    FillCircle(g, mX, mY, mS[0], 2*mS[1], mBrush);

                    // For a disc-only cap the gradient instead fades from translucent black to
                    // half-transparent white, and it is used only in 3D mode.
                    b = new LinearGradientBrush(new RectangleF(0, mS[0], mS[1]*2, mS[1]*2),
                                                Color.FromArgb(50, Color.Black),
                                                Color.FromArgb(150, Color.White),
                                                90);

                    if (is3D && b != null) FillCircle(g, mX, mY, mS[0], 2*mS[1], b);

                    DrawCircle(g, mX, mY, mS[0], 2*mS[1], mCircle);
                }
            }
        }

        /// <summary>
        /// Returns a rectangle at the origin whose width and height are the spread of the points' X
        /// and Y values. A zero spread is widened to 1, because a gradient brush cannot be built on
        /// an empty rectangle. Null or empty input gives 1 by 1.
        /// </summary>
        private static RectangleF GetRectangle(PointF[] Map)
        {
            if (Map == null)
                return new RectangleF(0, 0, 1, 1);
            if (Map.Length == 0)
                return new RectangleF(0, 0, 1, 1);


            float minX, maxX;
            minX = maxX = Map[0].X;
            float minY, maxY;
            minY = maxY = Map[1].Y;

            for (int i = 1; i < Map.Length; i++)
            {
                if (Map[i].X < minX)
                    minX = Map[i].X;
                if (Map[i].X > maxX)
                    maxX = Map[i].X;

                if (Map[i].Y < minY)
                    minY = Map[i].Y;
                if (Map[i].Y > maxY)
                    maxY = Map[i].Y;
            }
            if (maxX == minX)
                maxX++;
            if (maxY == minY)
                maxY++;
            RectangleF r = new RectangleF(0, 0, maxX - minX, maxY - minY);

            return r;
        }

        /// <summary>
        /// mSize is the diameter. The circle is centered horizontally on mX, and its top sits
        /// mStart below mY.
        /// </summary>
        private static void DrawCircle(Graphics g, float mX, float mY, float mStart, float mSize, Pen mPen)
        {
            g.DrawEllipse(mPen, mX - mSize/2, mY + mStart, mSize, mSize);
        }

        private static void FillCircle(Graphics g, float mX, float mY, float mStart, float mSize, Brush mBrush)
        {
            g.FillEllipse(mBrush, mX - mSize/2, mY + mStart, mSize, mSize);
        }


        /// <summary>
        /// Upward-pointing pentagon: tip at the top center, vertical sides from size down to
        /// 2*size, and a flat bottom 2*size wide. Example with mX 100, mY 0, offset 2 and size 7:
        /// (100,2), (93,9), (93,16), (107,16), (107,9).
        /// </summary>
        private static PointF[] MAP_SE_1(float mX, float mY, float mStart, float mSize, out bool mEncircled)
        {
            PointF[] p = new PointF[5];
            p[0].X = mX;
            p[1].X = mX - mSize;
            p[2].X = mX - mSize;
            p[3].X = mX + mSize;
            p[4].X = mX + mSize;

            p[0].Y = mY + mStart;
            p[1].Y = mY + mStart + mSize;
            p[2].Y = mY + mStart + mSize*2;
            p[3].Y = mY + mStart + mSize*2;
            p[4].Y = mY + mStart + mSize;

            mEncircled = false;

            return p;
        }

        /// <summary>
        /// Mirror of MAP_SE_1: flat top edge, with the tip at the bottom center.
        /// </summary>
        private static PointF[] MAP_SE_2(float mX, float mY, float mStart, float mSize, out bool mEncircled)
        {
            PointF[] p = new PointF[5];
            p[0].X = mX - mSize;
            p[1].X = mX - mSize;
            p[2].X = mX;
            p[3].X = mX + mSize;
            p[4].X = mX + mSize;

            p[0].Y = mY + mStart;
            p[1].Y = mY + mStart + mSize;
            p[2].Y = mY + mStart + mSize*2;
            p[3].Y = mY + mStart + mSize;
            p[4].Y = mY + mStart;

            mEncircled = false;

            return p;
        }

        /// <summary>
        /// Diamond reaching size to each side of mX, 2*size tall.
        /// </summary>
        private static PointF[] MAP_SE_3(float mX, float mY, float mStart, float mSize, out bool mEncircled)
        {
            PointF[] p = new PointF[4];
            p[0].X = mX;
            p[1].X = mX - mSize;
            p[2].X = mX;
            p[3].X = mX + mSize;

            p[0].Y = mY + mStart;
            p[1].Y = mY + mStart + mSize;
            p[2].Y = mY + mStart + mSize*2;
            p[3].Y = mY + mStart + mSize;

            mEncircled = false;

            return p;
        }

        /// <summary>
        /// Half-size diamond centered at offset + size, which is also the center of the disc drawn
        /// because mEncircled is true.
        /// </summary>
        private static PointF[] MAP_SE_4(float mX, float mY, float mStart, float mSize, out bool mEncircled)
        {
            PointF[] p = new PointF[4];
            p[0].X = mX;
            p[1].X = mX - mSize/2;
            p[2].X = mX;
            p[3].X = mX + mSize/2;

            p[0].Y = mY + mStart + mSize/2;
            p[1].Y = mY + mStart + mSize;
            p[2].Y = mY + mStart + mSize + mSize/2;
            p[3].Y = mY + mStart + mSize;

            mEncircled = true;
            return p;
        }

        /// <summary>
        /// Triangle pointing up, with a 2*size-wide base at the bottom.
        /// </summary>
        private static PointF[] MAP_SE_5(float mX, float mY, float mStart, float mSize, out bool mEncircled)
        {
            PointF[] p = new PointF[3];
            p[0].X = mX;
            p[1].X = mX - mSize;
            p[2].X = mX + mSize;

            p[0].Y = mY + mStart;
            p[1].Y = mY + mStart + mSize*2;
            p[2].Y = mY + mStart + mSize*2;

            mEncircled = false;

            return p;
        }

        /// <summary>
        /// Triangle pointing down, with its flat edge at the top.
        /// </summary>
        private static PointF[] MAP_SE_6(float mX, float mY, float mStart, float mSize, out bool mEncircled)
        {
            PointF[] p = new PointF[3];
            p[0].X = mX - mSize;
            p[1].X = mX;
            p[2].X = mX + mSize;

            p[0].Y = mY + mStart;
            p[1].Y = mY + mStart + mSize*2;
            p[2].Y = mY + mStart;

            mEncircled = false;

            return p;
        }

        /// <summary>
        /// Triangle pointing right: the X terms reduce to a vertical edge at mX and a tip 2*size to
        /// its right, at mid height.
        /// </summary>
        private static PointF[] MAP_SE_7(float mX, float mY, float mStart, float mSize, out bool mEncircled)
        {
            PointF[] p = new PointF[3];
            p[0].X = mX - mSize + mSize;
            p[1].X = mX - mSize + mSize;
            p[2].X = mX + mSize + mSize;

            p[0].Y = mY + mStart;
            p[1].Y = mY + mStart + mSize*2;
            p[2].Y = mY + mStart + mSize;

            mEncircled = false;

            return p;
        }

        /// <summary>
        /// Triangle pointing left: tip at mX at mid height, with a vertical edge 2*size to the
        /// right.
        /// </summary>
        private static PointF[] MAP_SE_8(float mX, float mY, float mStart, float mSize, out bool mEncircled)
        {
            PointF[] p = new PointF[3];
            p[0].X = mX - mSize + mSize;
            p[1].X = mX + mSize + mSize;
            p[2].X = mX + mSize + mSize;

            p[0].Y = mY + mStart + mSize;
            p[1].Y = mY + mStart + mSize*2;
            p[2].Y = mY + mStart;

            mEncircled = false;

            return p;
        }

        /// <summary>
        /// Half-size upward triangle inside the disc, spanning offset + size/2 to offset +
        /// 1.5*size.
        /// </summary>
        private static PointF[] MAP_SE_9(float mX, float mY, float mStart, float mSize, out bool mEncircled)
        {
            PointF[] p = new PointF[3];
            p[0].X = mX;
            p[1].X = mX - mSize/2;
            p[2].X = mX + mSize/2;

            p[0].Y = mY + mStart + mSize/2;
            p[1].Y = mY + mStart + mSize + mSize/2;
            p[2].Y = mY + mStart + mSize + mSize/2;

            mEncircled = true;
            return p;
        }

        /// <summary>
        /// Half-size downward triangle inside the disc.
        /// </summary>
        private static PointF[] MAP_SE_10(float mX, float mY, float mStart, float mSize, out bool mEncircled)
        {
            PointF[] p = new PointF[3];
            p[0].X = mX - mSize/2;
            p[1].X = mX;
            p[2].X = mX + mSize/2;

            p[0].Y = mY + mStart + mSize/2;
            p[1].Y = mY + mStart + mSize + mSize/2;
            p[2].Y = mY + mStart + mSize/2;

            mEncircled = true;
            return p;
        }

        /// <summary>
        /// Upward arrow: a head 2*size wide in the top half, and a shaft size wide running down to
        /// the bottom.
        /// </summary>
        private static PointF[] MAP_SE_11(float mX, float mY, float mStart, float mSize, out bool mEncircled)
        {
            PointF[] p = new PointF[7];
            p[0].X = mX;
            p[1].X = mX - mSize;
            p[2].X = mX - mSize/2;
            p[3].X = mX - mSize/2;
            p[4].X = mX + mSize/2;
            p[5].X = mX + mSize/2;
            p[6].X = mX + mSize;

            p[0].Y = mY + mStart;
            p[1].Y = mY + mStart + mSize;
            p[2].Y = mY + mStart + mSize;
            p[3].Y = mY + mStart + mSize*2;
            p[4].Y = mY + mStart + mSize*2;
            p[5].Y = mY + mStart + mSize;
            p[6].Y = mY + mStart + mSize;

            mEncircled = false;

            return p;
        }

        /// <summary>
        /// Downward arrow: the shaft fills the top half, and the head's tip is at the bottom
        /// center.
        /// </summary>
        private static PointF[] MAP_SE_12(float mX, float mY, float mStart, float mSize, out bool mEncircled)
        {
            PointF[] p = new PointF[7];
            p[0].X = mX - mSize/2;
            p[1].X = mX - mSize/2;
            p[2].X = mX - mSize;
            p[3].X = mX;
            p[4].X = mX + mSize;
            p[5].X = mX + mSize/2;
            p[6].X = mX + mSize/2;

            p[0].Y = mY + mStart;
            p[1].Y = mY + mStart + mSize;
            p[2].Y = mY + mStart + mSize;
            p[3].Y = mY + mStart + mSize*2;
            p[4].Y = mY + mStart + mSize;
            p[5].Y = mY + mStart + mSize;
            p[6].Y = mY + mStart;

            mEncircled = false;

            return p;
        }

        /// <summary>
        /// Half-size upward arrow fitted inside the disc.
        /// </summary>
        private static PointF[] MAP_SE_13(float mX, float mY, float mStart, float mSize, out bool mEncircled)
        {
            PointF[] p = new PointF[7];
            p[0].X = mX;
            p[1].X = mX - mSize/2;
            p[2].X = mX - mSize/4;
            p[3].X = mX - mSize/4;
            p[4].X = mX + mSize/4;
            p[5].X = mX + mSize/4;
            p[6].X = mX + mSize/2;

            p[0].Y = mY + mStart + mSize/2;
            p[1].Y = mY + mStart + mSize;
            p[2].Y = mY + mStart + mSize;
            p[3].Y = mY + mStart + mSize + mSize/2;
            p[4].Y = mY + mStart + mSize + mSize/2;
            p[5].Y = mY + mStart + mSize;
            p[6].Y = mY + mStart + mSize;

            mEncircled = true;

            return p;
        }

        /// <summary>
        /// Half-size downward arrow fitted inside the disc.
        /// </summary>
        private static PointF[] MAP_SE_14(float mX, float mY, float mStart, float mSize, out bool mEncircled)
        {
            PointF[] p = new PointF[7];

            p[0].X = mX - mSize/4;
            p[1].X = mX - mSize/4;
            p[2].X = mX - mSize/2;
            p[3].X = mX;
            p[4].X = mX + mSize/2;
            p[5].X = mX + mSize/4;
            p[6].X = mX + mSize/4;

            p[0].Y = mY + mStart + mSize/2;
            p[1].Y = mY + mStart + mSize;
            p[2].Y = mY + mStart + mSize;
            p[3].Y = mY + mStart + mSize + mSize/2;
            p[4].Y = mY + mStart + mSize;
            p[5].Y = mY + mStart + mSize;
            p[6].Y = mY + mStart + mSize/2;

            mEncircled = true;

            return p;
        }

        /// <summary>
        /// Downward-pointing pentagon that uses only the top half of the shape area: flat top at
        /// offset and tip at offset + size.
        /// </summary>
        private static PointF[] MAP_SE_15(float mX, float mY, float mStart, float mSize, out bool mEncircled)
        {
            PointF[] p = new PointF[5];
            p[0].X = mX - mSize/2;
            p[1].X = mX - mSize/2;
            p[2].X = mX;
            p[3].X = mX + mSize/2;
            p[4].X = mX + mSize/2;

            p[0].Y = mY + mStart;
            p[1].Y = mY + mStart + mSize/2;
            p[2].Y = mY + mStart + mSize;
            p[3].Y = mY + mStart + mSize/2;
            p[4].Y = mY + mStart;

            mEncircled = false;
            return p;
        }

        /// <summary>
        /// Upward-pointing pentagon in the bottom half: tip at offset + size and flat bottom at
        /// offset + 2*size.
        /// </summary>
        private static PointF[] MAP_SE_16(float mX, float mY, float mStart, float mSize, out bool mEncircled)
        {
            PointF[] p = new PointF[5];
            p[0].X = mX;
            p[1].X = mX - mSize/2;
            p[2].X = mX - mSize/2;
            p[3].X = mX + mSize/2;
            p[4].X = mX + mSize/2;

            p[0].Y = mY + mStart + mSize;
            p[1].Y = mY + mStart + mSize + mSize/2;
            p[2].Y = mY + mStart + mSize*2;
            p[3].Y = mY + mStart + mSize*2;
            p[4].Y = mY + mStart + mSize + mSize/2;

            mEncircled = false;
            return p;
        }

        /// <summary>
        /// Upright bar size/2 wide and 2*size tall, centered on mX. At 100% zoom the offsets are
        /// truncated to whole pixels, so size 7 gives ±1 and height 14 instead of ±1.75.
        /// </summary>
        private static PointF[] MAP_SE_17(float mX, float mY, float mStart, float mSize, Point zoom, out bool mEncircled)
        {
            PointF[] p = new PointF[4];

            if (zoom.X == 100 && zoom.Y == 100)
            {
                p[0].X = mX - (int) (mSize/4);
                p[1].X = mX - (int) (mSize/4);
                p[2].X = mX + (int) (mSize/4);
                p[3].X = mX + (int) (mSize/4);

                p[0].Y = mY + mStart;
                p[1].Y = mY + mStart + (int) (mSize*2);
                p[2].Y = mY + mStart + (int) (mSize*2);
                p[3].Y = mY + mStart;
            }
            else
            {
                p[0].X = mX - mSize/4;
                p[1].X = mX - mSize/4;
                p[2].X = mX + mSize/4;
                p[3].X = mX + mSize/4;

                p[0].Y = mY + mStart;
                p[1].Y = mY + mStart + mSize*2;
                p[2].Y = mY + mStart + mSize*2;
                p[3].Y = mY + mStart;
            }

            mEncircled = false;
            return p;
        }

        /// <summary>
        /// Square with sides of length size, centered vertically at offset + size.
        /// </summary>
        private static PointF[] MAP_SE_18(float mX, float mY, float mStart, float mSize, out bool mEncircled)
        {
            PointF[] p = new PointF[4];
            p[0].X = mX - mSize/2;
            p[1].X = mX - mSize/2;
            p[2].X = mX + mSize/2;
            p[3].X = mX + mSize/2;

            p[0].Y = mY + mStart + mSize/2;
            p[1].Y = mY + mStart + mSize + mSize/2;
            p[2].Y = mY + mStart + mSize + mSize/2;
            p[3].Y = mY + mStart + mSize/2;

            mEncircled = false;
            return p;
        }

        /// <summary>
        /// No polygon; the cap is the disc alone.
        /// </summary>
        private static PointF[] MAP_SE_19(float mX, float mY, float mStart, float mSize, out bool mEncircled)
        {
            mEncircled = true;
            return null;
        }

        /// <summary>
        /// Ten points that alternate between five outer tips and five inner corners, forming a
        /// five-pointed star whose top tip is at offset. The two lower tips are raised by size/6.5
        /// truncated, so size 7 puts them at offset + 13.
        /// </summary>
        private static PointF[] MAP_SE_20(float mX, float mY, float mStart, float mSize, out bool mEncircled)
        {
            PointF[] p = new PointF[10];
            p[0].X = mX;
            p[1].X = mX - mSize/4;
            p[2].X = mX - mSize;
            p[3].X = mX - mSize/2;
            p[4].X = mX - mSize*2/3;
            p[5].X = mX;
            p[6].X = mX + mSize*2/3;
            p[7].X = mX + mSize/2;
            p[8].X = mX + mSize;
            p[9].X = mX + mSize/4;

            p[0].Y = mY + mStart;
            p[1].Y = mY + mStart + mSize - mSize/4;
            p[2].Y = mY + mStart + mSize - mSize/4;
            p[3].Y = mY + mStart + mSize;
            p[4].Y = mY + mStart + mSize*2 - (int) (mSize/6.5);
            p[5].Y = mY + mStart + mSize + mSize/4;
            p[6].Y = mY + mStart + mSize*2 - (int) (mSize/6.5);
            p[7].Y = mY + mStart + mSize;
            p[8].Y = mY + mStart + mSize - mSize/4;
            p[9].Y = mY + mStart + mSize - mSize/4;

            mEncircled = false;
            return p;
        }

        #endregion

        #region Draw Middle

        /// <summary>
        /// Draws a bar body mWidth wide starting at mX, in the row at mY, using pattern mPattern
        /// and color mColor. MAP_M supplies the rectangle and GetHatchBrush the fill. The pen and
        /// the hatch brush are disposed when the method exits.
        /// </summary>
        public static void PMiddle(Graphics g, int mShape, int mPattern, int mColor,
                                   float mX, float mY, float mWidth, float mHeight, bool mArr, bool mIsRGB, Point zoom)
        {
            // The width is cut so that the body ends no more than 100 past the right edge of the
            // visible clip. For example, with a clip right of 800 and mX of 500, any width above
            // 400 becomes 400.
            if ((mX + mWidth) > ((int)g.VisibleClipBounds.Right) + 100)
            {
                mWidth = ((int) g.VisibleClipBounds.Right) + 100 - mX;
            }

            if (mShape == 0) return;

            float zoomY = zoom.Y/100f < 1 ? zoom.Y/100f : 1;

            float[] mS = GetStartSize(mHeight);
            // mArr shifts the body right by 2*size and narrows it by the same amount; if nothing
            // remains, the method returns without drawing.
            if (mArr)
            {
                mX += mS[1]*2;
                mWidth = mWidth - mS[1]*2;
                if (mWidth <= 0) return;
            }
            Color mForeColor, mBackColor;
            RectangleF mRect = new RectangleF();
            HatchBrush mHat;
            Pen mPen;
            bool mBordered = false;

            mForeColor = GetColor(mColor, mIsRGB);
            mBackColor = Color.White;
            // The pen is built from mForeColor before GetHatchBrush can overwrite that color
            // through ref, so the border keeps the requested color.
            using (mPen = new Pen(mForeColor, zoomY))
            using (mHat = GetHatchBrush(mPattern, ref mForeColor, ref mBackColor))
            {
                if (zoom.X == 100 && zoom.Y == 100)
                {
                    mRect = MAP_M(mShape, (int) mX, (int) mY, mS[0], mS[1], mWidth, out mBordered);
                }
                else
                {
                    mRect = MAP_M(mShape, mX, mY, mS[0], mS[1], mWidth, out mBordered);
                }

                // In 3D mode, a dark gray copy offset 2 right and 2 down is drawn first as a
                // shadow, followed by the hatch and then the gradient, all with a radius of half
                // the height, which gives round ends. Zero width or height is raised to 1 because
                // the gradient brush needs a non-empty rectangle.
                if (is3D)
                {
                    if (mRect.Width == 0)
                        mRect.Width = 1;
                    if (mRect.Height == 0)
                        mRect.Height = 1;
                    LinearGradientBrush b = new LinearGradientBrush(mRect, Color.FromArgb(255, Color.White),
                                                                    Color.FromArgb(50, Color.Black), 90);
                    SolidBrush a = new SolidBrush(Color.DarkGray);
                    FillRoundedRect(g, a, mRect.X + 2, mRect.Y + 2, mRect.Width, mRect.Height, mRect.Height/2);
                    FillRoundedRect(g, mHat, mRect, mRect.Height/2);
                    FillRoundedRect(g, b, mRect, mRect.Height/2);

                    if (mBordered)
                    {
                        DrawRoundedRect(g, mPen, mRect, mRect.Height/2);
                    }
                }
                else
                {
                    // The flat path is a plain hatch fill, with the border drawn only for the
                    // shapes that MAP_M marks as bordered.
                    g.FillRectangle(mHat, mRect);
                    if (mBordered)
                    {
                        g.DrawRectangle(mPen, mRect.X, mRect.Y, mRect.Width, mRect.Height);
                        // Pattern value 11 also gets white dotted lines along the top and bottom
                        // edges.
                        if (mPattern == COLOR_NAVY)
                        {
                            Pen a = new Pen(Color.White, 2);
                            a.DashStyle = DashStyle.Dot;
                            g.DrawLine(a, mRect.X + 1, mRect.Y + 1, mRect.X + mRect.Width, mRect.Y + 1);
                            g.DrawLine(a, mRect.X + 1, mRect.Y + mRect.Height, mRect.X + mRect.Width,
                                       mRect.Y + mRect.Height);
                        }
                    }
                }
            }
        }

        private static void DrawRoundedRect(Graphics g, Pen p, RectangleF r, float radius)
        {
            DrawRoundedRect(g, p, r.X, r.Y, r.Width, r.Height, radius);
        }

        private static void DrawRoundedRect(Graphics g, Pen p, float x, float y, float width, float height,
                                            float radius)
        {
            // The path is disposed immediately after use; the pen and brush stay owned by the
            // caller.
            GraphicsPath pp = GetRoundedRect(x, y, width, height, radius);
            g.DrawPath(p, pp);
            pp.Dispose();
        }

        private static void FillRoundedRect(Graphics g, Brush b, RectangleF r, float radius)
        {
            FillRoundedRect(g, b, r.X, r.Y, r.Width, r.Height, radius);
        }

        private static void FillRoundedRect(Graphics g, Brush b, float x, float y, float width, float height,
                                            float radius)
        {
            GraphicsPath pp = GetRoundedRect(x, y, width, height, radius);
            g.FillPath(b, pp);
            pp.Dispose();
        }

        /// <summary>
        /// Builds a closed outline from two horizontal lines and two half-circle arcs of diameter
        /// 2*radius, one at each end. When 2*radius is not less than the width, there is no room
        /// for straight edges, and the outline becomes two arcs, each half the width. Example:
        /// width 100, height 10 and radius 5 put the arcs in the boxes x to x+10 and x+90 to x+100.
        /// </summary>
        private static GraphicsPath GetRoundedRect(float x, float y, float width, float height, float radius)
        {
            GraphicsPath gp = new GraphicsPath();
            float w = Math.Abs(width);
            float h = Math.Abs(height);
            float r = Math.Abs(radius);

            if (radius*2 < width)
            {
                gp.AddLine(x + r, y, x + w - r*2, y);
                gp.AddArc(x + w - r*2, y, r*2, r*2, 270, 180);
                gp.AddLine(x + r, y + h, x + w - r*2, y + h);
                gp.AddArc(x, y, r*2, r*2, 90, 180);
            }
            else
            {
                gp.AddArc(x + w/2, y, w/2, r*2, 270, 180);
                gp.AddArc(x, y, w/2, r*2, 90, 180);
            }

            gp.CloseFigure();
            return gp;
        }

        /// <summary>
        /// Returns the body rectangle. Its x and width are taken as given, its top is mY + offset,
        /// and its height and vertical shift depend on the shape and size. With size 7: shape 1 is
        /// full height 14; 2 is a 5.25 band at the top; 3 is a 3.5 band shifted 3.5; 4 is a 5.25
        /// band shifted 8.75. Shapes 5, 6 and 7 are unbordered 1.75 lines at shifts 0, 5.25 and
        /// 12.25. Other shapes keep a height of 0.
        /// </summary>
        private static RectangleF MAP_M(int mShape, float mX, float mY, float mStart, float mSize, float mWidth, out bool mBordered)
        {
            RectangleF mRect = new RectangleF(mX, mStart + mY, mWidth, 0);
            mBordered = false;

            switch (mShape)
            {
                case 1:
                    mBordered = true;
                    mRect.Height = mSize*2;
                    break;
                case 2:
                    mBordered = true;
                    mRect.Height = mSize - mSize/4;
                    break;
                case 3:
                    mBordered = true;
                    mRect.Y += mSize - mSize/2;
                    mRect.Height = mSize - mSize/2;
                    break;
                case 4:
                    mBordered = true;
                    mRect.Y += mSize + mSize/4;
                    mRect.Height = mSize - mSize/4;
                    break;
                case 5:
                    mBordered = false;
                    mRect.Height = mSize/2 - mSize/4;
                    break;
                case 6:
                    mBordered = false;
                    mRect.Y += mSize - mSize/4;
                    mRect.Height = mSize/2 - mSize/4;
                    break;
                case 7:
                    mBordered = false;
                    mRect.Y += mSize + mSize/2 + mSize/4;
                    mRect.Height = mSize/2 - mSize/4;
                    break;
            }

            return mRect;
        }

        #endregion

        /// <summary>
        /// Picks a hatch style for the pattern code and returns a brush that draws mFore on mBack.
        /// Pattern 0 copies the background into the foreground, giving a plain background fill.
        /// Patterns 1 and 11 copy the foreground into the background, giving a solid fill. These
        /// changes reach the caller through ref. Unknown codes use a horizontal hatch.
        /// </summary>
        public static HatchBrush GetHatchBrush(int mPattern, ref Color mFore, ref Color mBack)
        {
            HatchStyle mType = HatchStyle.Horizontal;
            switch (mPattern)
            {
                case 0:
                    mType = HatchStyle.Horizontal;
                    mFore = mBack;
                    break;
                case 1:
                    mType = HatchStyle.Cross;
                    mBack = mFore;
                    break;
                case 2:
                    mType = HatchStyle.Percent25;
                    break;
                case 3:
                    mType = HatchStyle.Percent50;
                    break;
                case 4:
                    mType = HatchStyle.Percent70;
                    break;
                case 5:
                    mType = HatchStyle.LightDownwardDiagonal;
                    break;
                case 6:
                    mType = HatchStyle.LightUpwardDiagonal;
                    break;
                case 7:
                    mType = HatchStyle.Percent30;
                    break;
                case 8:
                    mType = HatchStyle.LightVertical;
                    break;
                case 9:
                    mType = HatchStyle.LightHorizontal;
                    break;
                case 10:
                    mType = HatchStyle.SmallGrid;
                    break;
                case 11:
                    mType = HatchStyle.Cross;
                    mBack = mFore;
                    break;
                case 12:
                    mType = HatchStyle.BackwardDiagonal;
                    break;
                case 13:
                    mType = HatchStyle.Percent90;
                    break;
            }

            return new HatchBrush(mType, mFore, mBack);
        }
    }
        #endregion

        #region Nested type: ScreenTeamPlanner

        /// <summary>
        /// Team planner blocks: filled rectangles with an optional border or text, colored from
        /// packed integers that carry alpha.
        /// </summary>
        public class ScreenTeamPlanner
        {
            #region Bar

            /// <summary>
            /// Turns a start/finish span into a rectangle trimmed for the first and last rows. The
            /// first row moves down 2, and the height loses 6 for the last row or 3 otherwise, then
            /// gains 2 when the row is not first. With height 20, a middle row gets 19, first-only
            /// 17, last-only 16, and first-and-last 14.
            /// </summary>
            public static void Bar(Graphics g, int mFillColor, int mBorderColor,
                float mStart, float mFinish, PointF mOffset, float mHeight, float mStep, string mText, 
                bool isFirst, bool isLast, bool drawBorder, bool drawText, Point zoom)
            {
                TeamPlannerBar(g, mFillColor, mBorderColor, mOffset.X + mStart, mOffset.Y + (isFirst ? 2 : 0), mFinish - mStart, mHeight - (isLast ? 6 : 3) + (isFirst ? 0 : 2), mText, drawBorder, drawText, zoom);
            }

            /// <summary>
            /// In text mode it draws only mText, in 9 pt Arial scaled by zoomY and wrapped inside
            /// the rectangle, with no fill or border. Otherwise it fills the rectangle and then
            /// draws either a full border or, without drawBorder, just the top and bottom lines at
            /// width 2*zoomY.
            /// </summary>
            public static void TeamPlannerBar(Graphics g, int mFillColor, int mBorderColor,
                float mX, float mY, float mWidth, float mHeight, string mText, bool drawBorder, bool drawText, Point zoom)
            {
                Color fillColor, borderColor, textColor;
                RectangleF rect;
                SolidBrush hat;
                SolidBrush tht;
                Pen pen;
                float zoomY = zoom.Y/100f < 1 ? zoom.Y/100f : 1;

                fillColor = GetColor(mFillColor, true);
                borderColor = GetColor(mBorderColor, true);
                // The text color is chosen from the fill's brightness so that it contrasts with
                // the fill.
                textColor = GetTextColor(fillColor);
                pen = new Pen(borderColor, zoomY);

                hat = new SolidBrush(fillColor);
                tht = new SolidBrush(textColor);
                rect = new RectangleF(mX, mY, mWidth, mHeight);

                if (drawText)
                {
                    Font textFont = new Font("Arial", 9f * zoomY, FontStyle.Regular, GraphicsUnit.Point);
                    StringFormat stringFormat = new StringFormat(StringFormatFlags.LineLimit);
                    g.DrawString(mText, textFont, tht, rect, stringFormat);
                }
                else
                {
                    g.FillRectangle(hat, rect);

                    if (drawBorder)
                    {
                        g.DrawRectangle(pen, rect.X, rect.Y, rect.Width, rect.Height);
                    }
                    else
                    {
                        Pen a = new Pen(borderColor, 2 * zoomY);
                        g.DrawLine(a, mX, mY, mX + mWidth, mY);
                        g.DrawLine(a, mX, mY + mHeight, mX + mWidth, mY + mHeight);
                    }
                }
            }

            /// <summary>
            /// Fills with brightness below 0.45 get white text; all others get black.
            /// </summary>
            private static Color GetTextColor(Color backColor)
            {
                return backColor.GetBrightness() < 0.45 ? Color.White : Color.Black;
            }

            /// <summary>
            /// Reads alpha from the top byte, red from the low byte, then green and blue. Alpha 0
            /// becomes 220, so a value without alpha is drawn slightly translucent; for example,
            /// 0x000000FF gives pure red at alpha 220.
            /// </summary>
            public static Color GetColor(int mColor, bool mFull)
            {
                int tempAlpha = (mColor >> 24 & 0xFF);
                if (tempAlpha == 0)
                    tempAlpha = 220;
                return Color.FromArgb(tempAlpha, mColor & 0xFF, mColor >> 8 & 0xFF, mColor >> 16 & 0xFF);
            }

            #endregion
        }

        #endregion

        #region Nested type: ScreenTimeline

        /// <summary>
        /// Timeline bars and milestones, with colors, font and flags taken from a BarStyleTimeline.
        /// </summary>
        public class ScreenTimeline
        {
            #region Bar

            /// <summary>
            /// Moves the first row down by 2 and passes the span as an integer width; the height is
            /// passed through untrimmed.
            /// </summary>
            public static void Bar(Graphics g, BarStyleTimeline style, MPPPoint? customOrigin,
                int mStart, int mFinish, PointF mOffset, int mHeight, float mStep, string mText1, string mText2,
                bool isFirst, bool isLast, bool drawBorder, bool drawText, bool isMilestone, decimal percentComplete, 
                bool isPrinting)
            {
                TimelineBar(g, style, customOrigin, mOffset.X + mStart, mOffset.Y + (isFirst ? 2 : 0), mFinish - mStart, 
                    mHeight, mText1, mText2, drawBorder, drawText, isMilestone, percentComplete, 
                    isPrinting);
            }

            /// <summary>
            /// A non-milestone is a filled rectangle one pixel shorter than mHeight, with a
            /// percent-complete overlay and two text lines. A milestone is a small diamond centered
            /// at (mX, mY), with a label joined to it by a line. Style colors are read as packed
            /// ARGB.
            /// </summary>
            public static void TimelineBar(Graphics g, BarStyleTimeline style, MPPPoint? customOrigin,
                float mX, float mY, int mWidth, int mHeight, string mText1, string mText2,
                bool drawBorder, bool drawText, bool isMilestone, decimal percentComplete, bool isPrinting)
            {
                Color fillColor = Color.FromArgb(style.Fill_Color);
                Color textColor = Color.FromArgb(style.Text_Color);

                RectangleF rect;
                

                var hat = new SolidBrush(fillColor);
                var tht = new SolidBrush(textColor);

                rect = new RectangleF(mX, mY, mWidth, mHeight - 1);

                // An empty font name falls back to Arial. The style flags are OR-combined, and
                // bold simply replaces Regular, whose value is zero.
                string textFontFamily = style.FontName != "" ? style.FontName : "Arial";
                FontStyle textStyle = FontStyle.Regular;
                textStyle = (style.IsBold) ? FontStyle.Bold : textStyle;
                textStyle = (style.IsItalic) ? textStyle | FontStyle.Italic : textStyle;
                textStyle = (style.IsUnderline) ? textStyle | FontStyle.Underline : textStyle;
                textStyle = (style.IsStrikeout) ? textStyle | FontStyle.Strikeout : textStyle;

                if (!isMilestone)
                {
                    g.FillRectangle(hat, rect);
                    //Calculate completed width and draw the completed part of the bar
                    if (percentComplete != decimal.Zero)
                    {
                        var percentFillHat = new SolidBrush(Color.FromArgb(style.Percent_Fill_Color));
                        // The completed part covers the same share of the width, starting from the
                        // left; a width of 200 at 25 percent gives 50.
                        var rect2 = new RectangleF(mX, mY, rect.Width * (float)(float)percentComplete / 100, rect.Height);
                        g.FillRectangle(percentFillHat, rect2);
                    }

                    // Borders are black and 2 wide, and they are left out when printing.
                    if (drawBorder && !isPrinting)
                    {
                        var pen = new Pen(Color.Black) { Width = 2 };
                        g.DrawRectangle(pen, rect.X, rect.Y, rect.Width, rect.Height);
                    }
                }
                //Handle milestone
                else
                {
                    Pen m = new Pen(Color.White);
                    m.Width = 2;
                    // The white outline diamond reaches 7 from the center and the filled one 6,
                    // leaving a white ring around the fill.
                    PointF[] mOutside = new PointF[] { new PointF(mX - 7, mY), new PointF(mX, mY - 7), new PointF(mX + 7, mY), new PointF(mX, mY + 7) };
                    g.DrawPolygon(m, mOutside);
                    PointF[] mInside = new PointF[] { new PointF(mX - 6, mY), new PointF(mX, mY - 6), new PointF(mX + 6, mY), new PointF(mX, mY + 6) };
                    g.FillPolygon(hat, mInside);

                    //Calculate label location
                    Font textFont = new Font(textFontFamily, style.FontSize, textStyle, GraphicsUnit.Point);
                    StringFormat stringFormat = new StringFormat(StringFormatFlags.LineLimit);
                    stringFormat.Alignment = StringAlignment.Center;

                    // The label is measured with text1 wrapped after about 30 characters and text2
                    // on its own line, matching the string drawn below.
                    var mLength = MeasureMilestoneString(g, mText1, "\r\n" + mText2, textFont, stringFormat);

                    float mLabelX;
                    float mLabelY;

                    //If there is no custom origin, load default location
                    if (customOrigin == null)
                    {
                        // By default the label is centered under the diamond, with its top 47
                        // below the diamond center.
                        mLabelX = mX - (int)Math.Ceiling(mLength.Width) / 2f;
                        mLabelY = mY + 47;
                    }
                    //If custom origin, load origin location
                    else
                    {
                        // A custom origin is used as the label's top-left corner exactly as given.
                        mLabelX = customOrigin.Value.X;
                        mLabelY = customOrigin.Value.Y;
                    }

                    PointF mOrigin = new PointF(mLabelX, mLabelY);
                    // The label box size is rounded up to whole pixels so the measured text fits
                    // inside it.
                    RectangleF labelBorderRect = new RectangleF(mOrigin, new Size((int)Math.Ceiling(mLength.Width),
                                                                (int)Math.Ceiling(mLength.Height)));

                    //Draw a line to the middle of the centered label
                    g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                    // The connector runs from the diamond's bottom tip to the top center of the
                    // label. Antialiasing is on only for this line, and the mode is then set to
                    // Default.
                    g.DrawLine(new Pen(Color.DarkSlateGray), new PointF(mX, mY + 7),
                        new PointF(mLabelX + (int)Math.Ceiling(mLength.Width) / 2, mLabelY));
                    g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;

                    //Draw a white square behind the label to block the line
                    var b = new SolidBrush(Color.White);
                    // The white fill covers the part of the connector that lies under the label.
                    g.FillRectangle(b, labelBorderRect);

                    //Draw the label with a border
                    g.DrawString(mText1 + "\r\n" + mText2, textFont, tht, labelBorderRect, stringFormat);

                    if (drawBorder && !isPrinting)
                    {
                        var pen = new Pen(Color.Black) { Width = 2 };
                        g.DrawRectangle(pen, labelBorderRect.X, labelBorderRect.Y, labelBorderRect.Width, labelBorderRect.Height);
                    }
                }

                // The top half shows text1 with bold added, and the bottom half shows text2 in the
                // plain style; both are skipped when the rectangle is empty.
                if (!isMilestone & drawText && rect.Width > 0 && rect.Height > 0)
                {
                    //Handle top text
                    RectangleF rect2 = new RectangleF(rect.Location, new SizeF(rect.Width, rect.Height / 2f));
                    Font textFont = new Font(textFontFamily, style.FontSize, textStyle | FontStyle.Bold, GraphicsUnit.Point);
                    StringFormat stringFormat = new StringFormat(StringFormatFlags.LineLimit);
                    g.DrawString(mText1, textFont, tht, rect2, stringFormat);

                    //Handle bottom text
                    RectangleF rect3 = new RectangleF(new PointF(rect2.X, rect2.Y + rect2.Height),
                                                      new SizeF(rect.Width, rect.Height / 2f));
                    textFont = new Font(textFontFamily, style.FontSize, textStyle, GraphicsUnit.Point);

                    g.DrawString(mText2, textFont, tht, rect3, stringFormat);
                }

            }

            /// <summary>
            /// Builds a wrapped copy of text for measuring. Words are rejoined with spaces, but
            /// once the running count of characters, spaces included, exceeds 30, the next
            /// separator becomes a line break and the count restarts. text2 is appended unchanged.
            /// Measuring from a point means no width limit applies.
            /// </summary>
            public static SizeF MeasureMilestoneString(Graphics g, string text, string text2, Font font, StringFormat format)
            {
                string newT = "";
                string[] words = text.Split(' ');
                int msgLength = 0;
                for (int i = 0; i < words.Length; i++)
                {
                    string b = words[i];
                    newT += b;
                    msgLength += b.Length;
                    // Example with words of 10, 10, 10 and 5 letters: the counts reach 11, 22,
                    // then 32, so a line break follows the third word. The last word never gets a
                    // separator after it.
                    if (msgLength > 30 && i != words.Length - 1)
                    {
                        newT += "\r\n";
                        msgLength = 0;
                    }
                    else if (i != words.Length - 1)
                    {
                        newT += " ";
                        msgLength += 1;
                    }
                }
                newT += text2;
                return g.MeasureString(newT, font, new PointF(0, 0), format);
            }

            #endregion
        }

        #endregion
    }
}
