using System;
using System.Drawing;
using ValdeTra.Support.Collections;
using ValdeTra.Mpp;
using EltaVo;

namespace EltaVo
{
  public class DrawAssignment
  {
    #region STYLES
    /// <summary>
    /// Check if can be drawn or not
    /// </summary>
    public static bool CheckStyleTeamPlanner(ValdeTra.Mpp.ResourceAssignment ra, long mType)
    {
      // Starts as drawable and lets the one branch matching mType veto it; types without a branch,
      // such as 1, stay drawable, and type 3 is always rejected.
      bool retval = true;
      // An unset status date (DateTime.MinValue) falls back to today.
      DateTime statusDate = ra.ParentFile.ProjectHeader.StatusDate != DateTime.MinValue ? ra.ParentFile.ProjectHeader.StatusDate : DateTime.Today;
      if (mType == 3)
        retval = false;
      if (mType == 2)
      {
        if (ra.ActualWork == null || ra.ActualWork.Work == 0)
          retval = false;
      }
      if (mType == 4)
      {
        if (ra.Task.ExternalTask != null && !ra.Task.ExternalTask.Bool)
          retval = false;
      }
      if (mType == 6)
      {
        if (ra.Task.TaskMode == null || ra.Task.TaskMode.TaskMode == MPPTaskModeEnum.MANUAL)
          retval = false;
      }
      if (mType == 7)
      {
        if (ra.Task.TaskMode != null && ra.Task.TaskMode.TaskMode != MPPTaskModeEnum.MANUAL)
          retval = false;
      }
      if (mType == 5)
      {
        // Rejected when the task starts on or after the status date, or has a set stop date on or
        // after it. For example, a status date of 10 March with start 1 March and stop 12 March is
        // rejected. A null Start or Stop leaves the style drawable.
        if (ra.Task.Start != null && ra.Task.Stop != null)
        {
          if (ra.Task.Start.Date >= statusDate || (ra.Task.Stop.Date != DateTime.MinValue && ra.Task.Stop.Date >= statusDate))
            retval = false;
        }

      }



      return retval;
    }

    private static bool SetDrawStartFinish(ValdeTra.Mpp.ResourceAssignment ra, out double mStart, out double mFinish, DateTime StartDate, DateTime FinishDate, float mStep, ValdeTra.Mpp.ViewData mView)
    {
      mStart = Double.NaN;
      mFinish = Double.NaN;
      DateTime file_min_date = ra.ParentFile.EarliestStart.Date;

      // On bottom tiers at or above HOURS, a start before the default start hour, or exactly at
      // the default start time, snaps to midnight. A finish at or after the default end hour moves
      // to the next midnight.
      if (mView.Timescale.BottomTier.Units >= TimescaleUnits.HOURS)
      {
        if (StartDate.Hour < ra.ParentFile.DateTimeSettings.DefaultStartTimeAsDate.Hour ||
            (StartDate.Hour == ra.ParentFile.DateTimeSettings.DefaultStartTimeAsDate.Hour &&
            StartDate.Minute == ra.ParentFile.DateTimeSettings.DefaultStartTimeAsDate.Minute &&
            StartDate.Second == ra.ParentFile.DateTimeSettings.DefaultStartTimeAsDate.Second))
          StartDate = StartDate.Date;

        if (FinishDate.Hour >= ra.ParentFile.DateTimeSettings.DefaultEndTimeAsDate.Hour)
          FinishDate = FinishDate.Date.AddDays(1);

      }
      // A position is the number of days since the file's earliest start date, times mStep pixels
      // per day. Example on an hour tier with step 20: earliest start 1 Jan and a start of 3 Jan
      // 08:00 at the default start snaps to 3 Jan, giving 40. A finish of 5 Jan gives 80, which
      // becomes 79 below.
      mStart = (StartDate - file_min_date).TotalDays;
      mFinish = (FinishDate - file_min_date).TotalDays;
      if (!Double.IsNaN(mStart))
        mStart = mStart * mStep;
      if (!Double.IsNaN(mFinish))
      {
        mFinish = mFinish * mStep;
        // The finish is pulled in by one pixel only when the bar is wider than one pixel, so the
        // shortened bar still ends after its start.
        if (mFinish > mStart + 1)
          mFinish = mFinish - 1;
      }
      return (!Double.IsNaN(mStart) && !Double.IsNaN(mFinish));

    }

    public static void DrawBar(ValdeTra.Mpp.ResourceAssignment ra, Graphics g, ValdeTra.Mpp.MPPFile mFile, bool isPrinting, ValdeTra.Mpp.ViewData mView, SizeF mSize, PointF mOffset, int mDatePattern, int mRow, bool mShowDeadline, float mUnitSize, bool mDrawText, bool is3D, Point zoom)
    {
      if (mView == null || mView.ScreenType != ScreenTypes.TEAM_PLANNER_VIEW)
        return;
      int assignmentRollupRows = ra.Resource != null ? ra.Resource.GetPublicResource().RollupAssignments.Rows : 1;
      ValdeTra.Mpp.Format itemFormat;
      ValdeTra.Support.Collections.ArrayList viewList;
      double lStart, lFinish;
      ValdeTra.Mpp.BarStyleTeamPlanner barstyle = null;
      ValdeTra.Mpp.BarStyleTeamPlanner barstyle2 = null;
      viewList = mView.BarStyles;
      itemFormat = (ValdeTra.Mpp.Format)ra.Task.Styles[mView.Name];

      if (mView.ScreenType == ScreenTypes.TEAM_PLANNER_VIEW)
      {
        #region EXT DRAW - overallocation and manual type tasks
        if (itemFormat != null && itemFormat.HasBarStyles)
        {

          // A task-level format overrides the view styles. Its first bar style is the main bar,
          // and the second bar is a copy darkened by 20 per RGB channel and clamped at 0, so fill
          // (100, 15, 200) becomes (80, 0, 180) with the same border.
          barstyle = (ValdeTra.Mpp.BarStyleTeamPlanner)itemFormat.BarStyles[0];

          Color newColor = Color.FromArgb(barstyle.Fill_Color);
          barstyle2 = new ValdeTra.Mpp.BarStyleTeamPlannerEx(Color.FromArgb((newColor.R < 20 ? 0 : newColor.R - 20), (newColor.G < 20 ? 0 : newColor.G - 20), (newColor.B < 20 ? 0 : newColor.B - 20)).ToArgb(),
            barstyle.Border_Color);
        }
        else if (viewList != null)
        {
          foreach (ValdeTra.Mpp.BarStyleTeamPlanner bst in viewList)
          {
            // Type 3 styles are drawn at once for each overallocated TPD entry, only on row 0,
            // across all rollup rows and ending one day after the entry's finish; they never
            // become barstyle or barstyle2.
            if (bst.Bar_Type == 3)
            {
              foreach (ValdeTra.Mpp.TPD st in ra.TPDList)
              {
                if ((mRow == 0) && st.Overallocated)
                {
                  SetDrawStartFinish(ra, out lStart, out lFinish, st.Start.Date, st.Finish.Date.AddDays(1), mSize.Width, mView);
                  DrawShape.ScreenTeamPlanner.Bar(g, bst.Fill_Color, 255, (float)lStart, (float)lFinish,
                  mOffset, mSize.Height * assignmentRollupRows,
                  mSize.Width, ra.Task.Name, false, false, false, false, zoom);
                }
              }
              continue;
            }

            // Each qualifying style replaces the previous one, so the last one in the list wins;
            // type 2 fills the second bar slot.
            if (CheckStyleTeamPlanner(ra, bst.Bar_Type))
            {
              if (bst.Bar_Type != 2)
                barstyle = bst;
              else
                barstyle2 = bst;
            }

          }

        }
        #endregion

        if (barstyle != null)
        {
          SetDrawStartFinish(ra, out lStart, out lFinish, ra.Start.Date, ra.Finish.Date, mSize.Width, mView);
          ra.DrawStart = (int)lStart;
          ra.DrawFinish = (int)lFinish;
          ra.DrawOffset = ConvertMPP.MPPPoint(new Point((int)mOffset.X, (int)mOffset.Y));
          ra.DrawHeight = (int)mSize.Height;
          // Draw the selected bar.
          DrawShape.ScreenTeamPlanner.Bar(g, barstyle.Fill_Color, barstyle.Border_Color, (float)lStart, (float)lFinish,
              mOffset, mSize.Height,
              mSize.Width, ra.Task.Name,
              (mRow == 0), (mRow == assignmentRollupRows - 1), true, false, zoom);
        }
        if (barstyle2 != null)
        {
          SetDrawStartFinish(ra, out lStart, out lFinish, ra.Start.Date, ra.DrawResumeDate, mSize.Width, mView);
          // The second bar runs from the start to DrawResumeDate and is skipped when that end maps
          // to 0 or less.
          if (lFinish > 0)
          {
            DrawShape.ScreenTeamPlanner.Bar(g, barstyle2.Fill_Color, barstyle2.Border_Color, (float)lStart, (float)lFinish,
              mOffset, mSize.Height,
              mSize.Width, ra.Task.Name,
              (mRow == 0), (mRow == assignmentRollupRows - 1), true, false, zoom);
          }
        }
        // first line only
        if (barstyle != null)
        {
          // The main bar is drawn a second time, after the second bar and with the last two flags
          // swapped, so this pass lies on top of it.
          SetDrawStartFinish(ra, out lStart, out lFinish, ra.Start.Date, ra.Finish.Date, mSize.Width, mView);
          DrawShape.ScreenTeamPlanner.Bar(g, barstyle.Fill_Color, barstyle.Border_Color, (float)lStart, (float)lFinish,
          mOffset, mSize.Height,
          mSize.Width, ra.Task.Name,
          (mRow == 0), (mRow == assignmentRollupRows - 1), false, true, zoom);
        }
      }

    }

    #endregion


  }
}
