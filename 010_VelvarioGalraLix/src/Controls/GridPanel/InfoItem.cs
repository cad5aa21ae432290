/*
 * Represents one grid row as an array of cell strings, a parallel array of brushes and an optional
 * Tag that links back to the object the row shows. Each constructor maps one kind of project or
 * app object onto column indices. Most leave index 0 empty for the leading column and start the
 * data at 1, and the array length sets how many columns the row has. The grid reads cells and
 * colours through the indexer and GetBrush, and ItemComparer sorts rows by ID.
 */
using System.Globalization;
using System.Drawing;
using TalvaDor;
using Velvario.GlobalTemplate.Standard;
using static Velvario.GlobalTemplate.Standard.Extensions;
using Velvario.GalraLix.Sources;
using ValdeTra.Mpp;
using UPSClient_PCL;
using static UPSClient_PCL.DivisionInformation;
using UPSClient_PCL.Models.TemplateOptions;
using ValdeTra.src.support.ProjectGoals;

namespace Velvario.GalraLix.Controls.GridPanel
{
    public class InfoItem : GridItem
    {
        /// <summary>The ID number of the item.</summary>
        public int ID;

        /// <summary>The Value of the item.</summary>
        private string[] Values;
        
        /// <summary>
        /// Holds one brush per value index, filled with black by CreateBrushesToBlack. Constructors
        /// that never call it leave this null, and GetBrush then defers to the base class.
        /// </summary>
        private Brush[] Brushes;

        /// <summary>An object associated with the item</summary>
        public object Tag;

        /// <summary>
        /// No brushes are created here, so cell colours come from the base GridItem.
        /// </summary>
        public InfoItem(DivisionMemberInfo memberInfo)
        {
            Values = new string[3];
            this[1] = memberInfo.Name;
            this[2] = memberInfo.Email;
        }

        public InfoItem(BarStyleGanttChart barStyle)
        {
            Values = new string[7];

            this[1] = barStyle.Style_Name;
            // Joins nine bar appearance fields with "~" into one cell, in the order start, middle,
            // end.
            this[2] = barStyle.Start_Shape + "~" + barStyle.Start_Type + "~" + barStyle.Start_Color + "~" + barStyle.Middle_Shape + "~" + barStyle.Middle_Pattern + "~" + barStyle.Middle_Color + "~" + barStyle.End_Shape + "~" + barStyle.End_Type + "~" + barStyle.End_Color;
            this[3] = barStyle.Style_ShowForTasks.ToString();
            this[4] = barStyle.Style_Row.ToString();
            // A Style_From or Style_To of 65535 is not used as an index; the fixed task column
            // entry 35 or 36 is shown in its place.
            this[5] = barStyle.Style_From != 65535 ? Global.Column_Titles.TASK_COLUMNS[barStyle.Style_From] : Global.Column_Titles.TASK_COLUMNS[35];
            this[6] = barStyle.Style_To != 65535 ? Global.Column_Titles.TASK_COLUMNS[barStyle.Style_To] : Global.Column_Titles.TASK_COLUMNS[36];

            CreateBrushesToBlack();
        }

        public InfoItem(MPPRelation pred)
        {
            Values = new string[5];
            this[1] = pred.RelTask.VisibleID.ToString();
            this[2] = pred.RelTask.Name;
            // In HPPMode only the short type string is shown; otherwise the long form is shown
            // with the short one after it in parentheses.
            this[3] = Global.HPPMode ? pred.TypeString : $"{pred.LongTypeString} ({pred.TypeString})";
            this[4] = pred.Duration.ToString();

            // black for default
            CreateBrushesToBlack();
        }

        /// <summary>
        /// With defaultValues the row is blank: columns 1 to 5 are set to empty strings and the
        /// constructor returns before reading any goal data, which leaves Brushes null.
        /// </summary>
        public InfoItem(ProjectGoalModel p, bool defaultValues = false)
        {
            var mFile = Global.app.mFile;
            Values = new string[6];

            if (defaultValues)
            {
                for (int i = 1; i < Values.Length; i++) {
                    this[i] = "";
                }

                return;
            }

            this[1] = p.GoalName;
            
            // The goal's task must be in AllTasks, because its ID and name are read without a
            // check; the cell reads "ID. Name".
            var goalTask = (Task)mFile.AllTasks.Find(t => ((Task)t).UniqueID == p.TaskUniqueId);
            this[2] = string.Concat(goalTask.ID.ToString(), ". ", goalTask.Name);
            // Only the Deadline criteria picks the "ends before" text; every other criteria value
            // uses the "costs less than" text.
            this[3] = mFile.Lang.FENVEVEXDictionary[p.Criteria.Equals(ProjectGoalCriteriaType.Deadline) ? "kEnds_Before"
                : "kCosts_Less_Than"].ToString();
            // Cost goals show the value as currency, using a copy of the file's currency format.
            // Any other criteria shows the deadline as an MPPDate in the app's date format.
            this[4] = p.Criteria.Equals(ProjectGoalCriteriaType.Cost) ?
                p.CostCriteriaValue.ToString("C", (mFile.CurrencyFormat.Clone() as NumberFormatInfo))
                : new MPPDate(mFile, p.DeadlineCriteriaValue.ToString(), false).ToString(Global.app.AppSettings.DateFormat);
            this[5] = "";
        }

        public InfoItem(ResourceAssignment assign)
        {
            Values = new string[5];
            this[1] = assign.ResourceName;

            // Column 2 is never set for assignments. Work units print as they are. Material units
            // show Percent divided by 100 followed by the resource's material label, so 250 gives
            // 2.5 and the label. Cost resources get an empty cell.
            if (assign.Resource.IsWork())
                this[3] = assign.Units.ToString();
            else if (assign.Resource.IsMaterial())
            {
                this[3] = $"{(assign.Units.Percent / new decimal(100)).ToString()} {assign.Resource.MaterialLabel}";
            }
            else if (assign.Resource.IsCost())
                this[3] = "";

            this[4] = assign.Cost.ToString();

            Tag = assign;

            CreateBrushesToBlack();
        }

        public InfoItem(PoolResource res)
        {
            Values = new string[4];
            this[1] = res.Name;
            this[2] = res.Email;
            // A selected pool resource shows a check mark and an unselected one an empty cell, the
            // same convention BoolToCheckmark uses.
            this[3] = res.Selected ? "✓" : string.Empty;
            Tag = res;

            CreateBrushesToBlack();
        }

        public InfoItem(MPXCalendarException exception)
        {
            Values = new string[4];
            this[1] = exception.Name;
            this[2] = MainSolo.GetCorrectStringFormatDate(exception.FromDate);
            this[3] = MainSolo.GetCorrectStringFormatDate(exception.ToDate);
            Tag = exception;
            CreateBrushesToBlack();
        }

        public InfoItem(MPXCalendarWorkWeek week)
        {
            Values = new string[4];
            this[1] = week.Name;
            this[2] = MainSolo.GetCorrectStringFormatDate(week.FromDate);
            this[3] = MainSolo.GetCorrectStringFormatDate(week.ToDate);
            Tag = week;
            CreateBrushesToBlack();
        }

        public InfoItem(Holiday holiday)
        {
            Values = new string[5];
            this[1] = holiday.Name;
            this[2] = MainSolo.GetCorrectStringFormatDate(holiday.GetStartDate());
            this[3] = MainSolo.GetCorrectStringFormatDate(holiday.GetFinishDate());
            this[4] = BoolToCheckmark(holiday.GetYearly());
            Tag = holiday;
            CreateBrushesToBlack();
        }

        private string BoolToCheckmark(bool value)
        {
            return value ? "✓" : string.Empty;
        }

        /// <summary>
        /// Only when useStandardUnits is set and the duration's type code is even is a separate
        /// elapsed duration in standard units built and shown; otherwise the sprint's duration
        /// prints unchanged. No brushes are created here.
        /// </summary>
        public InfoItem(ValdeTra.src.mpp.Agile.Sprint sprint, bool useStandardUnits = false)
        {
            Values = new string[5];
            this[1] = sprint.Title;

            if(useStandardUnits)
            {
                if (sprint.Duration.TypeAsInt % 2 == 0)
                {
                    var ds = new MPPDuration(sprint.Duration.ParentFile, sprint.Duration.Duration, sprint.Duration.Type);
                    ds.SetElapsed(true);
                    ds.SetStandardUnits();
                    this[2] = ds.ToString();
                }
                else
                {
                    this[2] = sprint.Duration.ToString();
                }
            }
            else
            {
                this[2] = sprint.Duration.ToString();
            }

            this[3] = sprint.Start.ToString();
            this[4] = sprint.Finish.ToString();
            Tag = sprint;
        }

        public InfoItem(System.DateTime fromTime, System.DateTime toTime)
        {
            Values = new string[3];
            this[1] = fromTime.ToShortTimeString();
            this[2] = toTime.ToShortTimeString();
            CreateBrushesToBlack();
        }

        /// <summary>
        /// Sets ID, the key ItemComparer sorts by. Only the title and value are stored, in columns
        /// 1 and 2.
        /// </summary>
        public InfoItem(int mID, string mLeft, string mTitle, string mValue)
        {
            ID = mID;
            Values = new string[3];
            this[1] = mTitle;
            this[2] = mValue;
            CreateBrushesToBlack();
        }
        
        /// <summary>
        /// Shifts each string one place to the right so strings[0] lands in column 1: three strings
        /// give a four-element row with index 0 empty.
        /// </summary>
        public InfoItem(string[] strings)
        {
            Values = new string[strings.Length + 1];

            for (int i = 0; i < strings.Length; i++)
            {
                this[i + 1] = strings[i];
            }
            CreateBrushesToBlack();
        }

        /// <summary>
        /// Unlike the array constructor, these strings fill indices 0 to 2 directly, with no shift.
        /// </summary>
        public InfoItem(string string1, string string2, string string3)
        {
            Values = new string[3];

            Values[0] = string1;
            Values[1] = string2;
            Values[2] = string3;

            CreateBrushesToBlack();
        }

        /// <summary>
        /// Shares the source's Values and Brushes arrays rather than copying them, so a later cell
        /// or brush change made through either item shows in both.
        /// </summary>
        public InfoItem(InfoItem infoItem)
        {
            Values = infoItem.Values;
            Brushes = infoItem.Brushes;
            ID = infoItem.ID;
            Tag = infoItem.Tag;
        }

        /// <summary>
        /// Creates seven empty values with black brushes; the static factories start from here and
        /// then replace Values.
        /// </summary>
        public InfoItem()
        {
            Values = new string[7];
            CreateBrushesToBlack();
        }

        private void CreateBrushesToBlack()
        {
            Brushes = new Brush[Values.Length];

            for (int index = 0; index < Brushes.Length; index++)
            {
                Brushes[index] = System.Drawing.Brushes.Black;
            }
        }

        /// <summary>
        /// Valid only on items whose Brushes array exists, and only for indices within it.
        /// </summary>
        public void SetBrush(int index, Brush brush)
        {
            Brushes[index] = brush;
        }

        public override Brush GetBrush(int index)
        {
            return (Brushes == null) ? base.GetBrush(index) : Brushes[index];
        }

        public override string this[int index]
        {
            get => Values[index];
            set => Values[index] = value;
        }

        #region Static

        /// <summary>
        /// In the object initializer, Values is replaced with a two-element array before the
        /// indexer writes, so [0] and [1] go into the new array. Moving those lines above the
        /// Values assignment would write into the seven-element array from the parameterless
        /// constructor. Brushes keeps its seven black entries.
        /// </summary>
        public static InfoItem FromOutlineDefinition(int row, OutlineCode.OutlineDefinition def)
        {
            return new InfoItem
            {
                Values = new string[2],
                [0] = row.ToString(),
                [1] = def.Value,
                Tag = def,
            };
        }

        /// <summary>
        /// Uses the same pattern as FromOutlineDefinition, without setting a Tag.
        /// </summary>
        public static InfoItem FromRiskLevel(int index, string level)
        {
            return new InfoItem
            {
                Values = new string[2],
                [0] = index.ToString(),
                [1] = level,
            };
        }

        #endregion
    }
}
