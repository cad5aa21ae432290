/*
 * Holds the per-task field values as plain auto-properties on the partial Task class, plus three
 * resource-name lists, a per-view format list and one helper that creates a resource assignment.
 * None of the setters validates, converts or recomputes anything, so every value stays exactly as
 * it was stored, and related fields can disagree. Reference-typed properties start null, except
 * the four collections created with the task, which are get-only and can't be replaced.
 * addResourceAssignment is the only member here that reaches other objects: it goes through
 * ParentFile to register the new assignment file-wide.
 */
using System;

namespace ValdeTra.Mpp
{
    /// <summary>
    /// The task fields a project server load fills (MS Project's own, custom and enterprise fields).
    /// </summary>
    public partial class Task
    {
        /// <summary>
        /// ACWP, BCWP and BCWS are stored independently of each other and of CPI, SPI, CV, SV, EAC
        /// and VAC further down. Setting one updates none of the others, so a changed ACWP leaves
        /// CPI, which is BCWP divided by ACWP in earned value terms, at its old value until it is
        /// set too.
        /// </summary>
        public MPPCost ACWP { get; set; }
        public MPPCost ActualOvertimeCost { get; set; }
        public MPPWork ActualOvertimeWork { get; set; }
        /// <summary>
        /// The Protected variants are separate values from ActualOvertimeWork, and nothing here
        /// copies between them.
        /// </summary>
        public MPPWork ActualOvertimeWorkProtected { get; set; }
        public MPPWork ActualWorkProtected { get; set; }
        public MPPCost BCWP { get; set; }
        public MPPCost BCWS { get; set; }
        /// <summary>
        /// There are ten baseline sets, each with Cost, Duration, Finish, Start and Work. They
        /// appear in ordinal string order, so Baseline10 sits before Baseline1, and the number in
        /// the name, not the position, tells which set a property belongs to.
        /// </summary>
        public MPPCost Baseline10Cost { get; set; }
        public MPPDuration Baseline10Duration { get; set; }
        public MPPDate Baseline10Finish { get; set; }
        public MPPDate Baseline10Start { get; set; }
        public MPPWork Baseline10Work { get; set; }
        public MPPCost Baseline1Cost { get; set; }
        public MPPDuration Baseline1Duration { get; set; }
        public MPPDate Baseline1Finish { get; set; }
        public MPPDate Baseline1Start { get; set; }
        public MPPWork Baseline1Work { get; set; }
        public MPPCost Baseline2Cost { get; set; }
        public MPPDuration Baseline2Duration { get; set; }
        public MPPDate Baseline2Finish { get; set; }
        public MPPDate Baseline2Start { get; set; }
        public MPPWork Baseline2Work { get; set; }
        public MPPCost Baseline3Cost { get; set; }
        public MPPDuration Baseline3Duration { get; set; }
        public MPPDate Baseline3Finish { get; set; }
        public MPPDate Baseline3Start { get; set; }
        public MPPWork Baseline3Work { get; set; }
        public MPPCost Baseline4Cost { get; set; }
        public MPPDuration Baseline4Duration { get; set; }
        public MPPDate Baseline4Finish { get; set; }
        public MPPDate Baseline4Start { get; set; }
        public MPPWork Baseline4Work { get; set; }
        public MPPCost Baseline5Cost { get; set; }
        public MPPDuration Baseline5Duration { get; set; }
        public MPPDate Baseline5Finish { get; set; }
        public MPPDate Baseline5Start { get; set; }
        public MPPWork Baseline5Work { get; set; }
        public MPPCost Baseline6Cost { get; set; }
        public MPPDuration Baseline6Duration { get; set; }
        public MPPDate Baseline6Finish { get; set; }
        public MPPDate Baseline6Start { get; set; }
        public MPPWork Baseline6Work { get; set; }
        public MPPCost Baseline7Cost { get; set; }
        public MPPDuration Baseline7Duration { get; set; }
        public MPPDate Baseline7Finish { get; set; }
        public MPPDate Baseline7Start { get; set; }
        public MPPWork Baseline7Work { get; set; }
        public MPPCost Baseline8Cost { get; set; }
        public MPPDuration Baseline8Duration { get; set; }
        public MPPDate Baseline8Finish { get; set; }
        public MPPDate Baseline8Start { get; set; }
        public MPPWork Baseline8Work { get; set; }
        public MPPCost Baseline9Cost { get; set; }
        public MPPDuration Baseline9Duration { get; set; }
        public MPPDate Baseline9Finish { get; set; }
        public MPPDate Baseline9Start { get; set; }
        public MPPWork Baseline9Work { get; set; }
        public MPPBookingType BookingType { get; set; }
        public MPPNumber CPI { get; set; }
        public MPPCost CV { get; set; }
        /// <summary>
        /// CVPercent and SVPercent are stored too and are not derived from CV and SV here.
        /// </summary>
        public MPPPercent CVPercent { get; set; }
        /// <summary>
        /// Collapsed is a plain bool, unlike the MPPBool flags around it, so it starts false on a
        /// new task.
        /// </summary>
        public bool Collapsed { get; set; }
        public MPPBool Confirmed { get; set; }
        public string Contact { get; set; }
        /// <summary>
        /// These are custom cost slots 1 to 10, again in string order with Cost10 right after
        /// Cost1. The Date, Duration, Finish and Start slots below follow the same 1-to-10 pattern
        /// and the same ordering.
        /// </summary>
        public MPPCost Cost1 { get; set; }
        public MPPCost Cost10 { get; set; }
        public MPPCost Cost2 { get; set; }
        public MPPCost Cost3 { get; set; }
        public MPPCost Cost4 { get; set; }
        public MPPCost Cost5 { get; set; }
        public MPPCost Cost6 { get; set; }
        public MPPCost Cost7 { get; set; }
        public MPPCost Cost8 { get; set; }
        public MPPCost Cost9 { get; set; }
        public MPPDate Created { get; set; }
        public MPPDate Date1 { get; set; }
        public MPPDate Date10 { get; set; }
        public MPPDate Date2 { get; set; }
        public MPPDate Date3 { get; set; }
        public MPPDate Date4 { get; set; }
        public MPPDate Date5 { get; set; }
        public MPPDate Date6 { get; set; }
        public MPPDate Date7 { get; set; }
        public MPPDate Date8 { get; set; }
        public MPPDate Date9 { get; set; }
        public MPPDuration Duration1 { get; set; }
        public MPPDuration Duration10 { get; set; }
        public MPPDuration Duration2 { get; set; }
        public MPPDuration Duration3 { get; set; }
        public MPPDuration Duration4 { get; set; }
        public MPPDuration Duration5 { get; set; }
        public MPPDuration Duration6 { get; set; }
        public MPPDuration Duration7 { get; set; }
        public MPPDuration Duration8 { get; set; }
        public MPPDuration Duration9 { get; set; }
        public MPPCost EAC { get; set; }
        public MPPDate EarlyFinish { get; set; }
        public MPPDate EarlyStart { get; set; }
        public MPPEarnedValueMethod EarnedValueMethod { get; set; }
        public MPPBool EffortDriven { get; set; }
        public MPPBool Estimated { get; set; }
        public MPPBool ExternalTask { get; set; }
        public MPPDate Finish1 { get; set; }
        public MPPDate Finish10 { get; set; }
        public MPPDate Finish2 { get; set; }
        public MPPDate Finish3 { get; set; }
        public MPPDate Finish4 { get; set; }
        public MPPDate Finish5 { get; set; }
        public MPPDate Finish6 { get; set; }
        public MPPDate Finish7 { get; set; }
        public MPPDate Finish8 { get; set; }
        public MPPDate Finish9 { get; set; }
        /// <summary>
        /// FinishSlack, FreeSlack, StartSlack and TotalSlack are stored durations, and none of them
        /// is computed here from the early dates.
        /// </summary>
        public MPPDuration FinishSlack { get; set; }
        public MPPAccrueType FixedCostAccrual { get; set; }
        /// <summary>
        /// There are twenty flag slots ordered as strings, so Flag10 through Flag19 come between
        /// Flag1 and Flag2, and Flag20 comes between Flag2 and Flag3.
        /// </summary>
        public MPPBool Flag1 { get; set; }
        public MPPBool Flag10 { get; set; }
        public MPPBool Flag11 { get; set; }
        public MPPBool Flag12 { get; set; }
        public MPPBool Flag13 { get; set; }
        public MPPBool Flag14 { get; set; }
        public MPPBool Flag15 { get; set; }
        public MPPBool Flag16 { get; set; }
        public MPPBool Flag17 { get; set; }
        public MPPBool Flag18 { get; set; }
        public MPPBool Flag19 { get; set; }
        public MPPBool Flag2 { get; set; }
        public MPPBool Flag20 { get; set; }
        public MPPBool Flag3 { get; set; }
        public MPPBool Flag4 { get; set; }
        public MPPBool Flag5 { get; set; }
        public MPPBool Flag6 { get; set; }
        public MPPBool Flag7 { get; set; }
        public MPPBool Flag8 { get; set; }
        public MPPBool Flag9 { get; set; }
        public MPPDuration FreeSlack { get; set; }
        public MPPBool GroupBySummary { get; set; }
        public MPPBool HideBar { get; set; }
        /// <summary>
        /// The hyperlink parts, like HyperlinkHref further down, are independent strings. Setting
        /// Hyperlink or HyperlinkAddress does not rebuild the others.
        /// </summary>
        public string Hyperlink { get; set; }
        public string HyperlinkAddress { get; set; }
        public string HyperlinkSubAddress { get; set; }
        public MPPBool IgnoreResourceCalendar { get; set; }
        public MPPBool LevelAssignments { get; set; }
        public MPPBool LevelingCanSplit { get; set; }
        public MPPDuration LevelingDelay { get; set; }
        public MPPBool LinkedFields { get; set; }
        public MPPBool Marked { get; set; }
        /// <summary>
        /// There are twenty number slots, with the same string ordering as the flags.
        /// </summary>
        public MPPNumber Number1 { get; set; }
        public MPPNumber Number10 { get; set; }
        public MPPNumber Number11 { get; set; }
        public MPPNumber Number12 { get; set; }
        public MPPNumber Number13 { get; set; }
        public MPPNumber Number14 { get; set; }
        public MPPNumber Number15 { get; set; }
        public MPPNumber Number16 { get; set; }
        public MPPNumber Number17 { get; set; }
        public MPPNumber Number18 { get; set; }
        public MPPNumber Number19 { get; set; }
        public MPPNumber Number2 { get; set; }
        public MPPNumber Number20 { get; set; }
        public MPPNumber Number3 { get; set; }
        public MPPNumber Number4 { get; set; }
        public MPPNumber Number5 { get; set; }
        public MPPNumber Number6 { get; set; }
        public MPPNumber Number7 { get; set; }
        public MPPNumber Number8 { get; set; }
        public MPPNumber Number9 { get; set; }
        /// <summary>
        /// Objects and Priority are plain ints and start at 0 on a new task. Nothing here limits
        /// their range.
        /// </summary>
        public int Objects { get; set; }
        /// <summary>
        /// OutlineNumber is kept as text and is not derived from the task's place in the outline by
        /// this code.
        /// </summary>
        public string OutlineNumber { get; set; }
        public MPPPercent PhysicalPercentComplete { get; set; }
        /// <summary>
        /// PreleveledStart and PreleveledFinish are kept apart from the task's other dates, and
        /// nothing here writes them back.
        /// </summary>
        public MPPDate PreleveledFinish { get; set; }
        public MPPDate PreleveledStart { get; set; }
        public int Priority { get; set; }
        public string Project { get; set; }
        public MPPBool Recurring { get; set; }
        public MPPWork RegularWork { get; set; }
        public MPPCost RemainingOvertimeCost { get; set; }
        public MPPWork RemainingOvertimeWork { get; set; }
        public MPPBool ResponsePending { get; set; }
        public MPPDate Resume { get; set; }
        public MPPBool Rollup { get; set; }
        public MPPNumber SPI { get; set; }
        public MPPCost SV { get; set; }
        public MPPPercent SVPercent { get; set; }
        public MPPDate Start1 { get; set; }
        public MPPDate Start10 { get; set; }
        public MPPDate Start2 { get; set; }
        public MPPDate Start3 { get; set; }
        public MPPDate Start4 { get; set; }
        public MPPDate Start5 { get; set; }
        public MPPDate Start6 { get; set; }
        public MPPDate Start7 { get; set; }
        public MPPDate Start8 { get; set; }
        public MPPDate Start9 { get; set; }
        public MPPDuration StartSlack { get; set; }
        /// <summary>
        /// Stop and Resume are independent dates, and nothing checks that Resume falls after Stop.
        /// </summary>
        public MPPDate Stop { get; set; }
        public string SubprojectFile { get; set; }
        public MPPBool SubprojectReadonly { get; set; }
        public MPPBool TeamStatusPending { get; set; }
        /// <summary>
        /// There are thirty text slots, and Text3 comes after Text29 and before Text30 because of
        /// the string ordering. Each starts null, not empty.
        /// </summary>
        public string Text1 { get; set; }
        public string Text10 { get; set; }
        public string Text11 { get; set; }
        public string Text12 { get; set; }
        public string Text13 { get; set; }
        public string Text14 { get; set; }
        public string Text15 { get; set; }
        public string Text16 { get; set; }
        public string Text17 { get; set; }
        public string Text18 { get; set; }
        public string Text19 { get; set; }
        public string Text2 { get; set; }
        public string Text20 { get; set; }
        public string Text21 { get; set; }
        public string Text22 { get; set; }
        public string Text23 { get; set; }
        public string Text24 { get; set; }
        public string Text25 { get; set; }
        public string Text26 { get; set; }
        public string Text27 { get; set; }
        public string Text28 { get; set; }
        public string Text29 { get; set; }
        public string Text3 { get; set; }
        public string Text30 { get; set; }
        public string Text4 { get; set; }
        public string Text5 { get; set; }
        public string Text6 { get; set; }
        public string Text7 { get; set; }
        public string Text8 { get; set; }
        public string Text9 { get; set; }
        public MPPDuration TotalSlack { get; set; }
        public MPPTaskType Type { get; set; }
        public MPPBool UpdateNeeded { get; set; }
        public MPPCost VAC { get; set; }

        /// <summary>
        /// The members from TaskCalendar to HyperlinkHref sit outside the alphabetical block above.
        /// All of them start null or 0.
        /// </summary>
        public MPXCalendar TaskCalendar { get; set; }
        public string CustomWBS { get; set; }
        /// <summary>
        /// WBSPredecessors and WBSSuccessors are not created with the task, unlike the
        /// resource-name lists below. Callers must check for null or assign a list before adding to
        /// them.
        /// </summary>
        public MPPRelationList WBSPredecessors { get; set; }
        public MPPRelationList WBSSuccessors { get; set; }
        /// <summary>
        /// OldUniqueID starts at 0, so a stored 0 can't be told apart from a value never set.
        /// </summary>
        public int OldUniqueID { get; set; }
        public string HyperlinkHref { get; set; }

        /// <summary>
        /// The task's own formats by view name (Format items).
        /// </summary>
        public ValdeTra.Support.Collections.SortedList Styles { get; } = new ValdeTra.Support.Collections.SortedList();

        /// <summary>
        /// Each task gets its own three lists at construction. The properties are get-only, so code
        /// fills or clears these instances rather than assigning new ones, and references handed
        /// out earlier stay current.
        /// </summary>
        public ResourceNameList ResourceNames { get; } = new ResourceNameList();
        public ResourceNameList ResourceInitials { get; } = new ResourceNameList();
        public ResourceNameList ResourceGroup { get; } = new ResourceNameList();


        /// <summary>
        /// Creates one assignment of this task and registers it in the file-wide assignment list.
        /// resource may be null, which gives an assignment with no resource. ParentFile must
        /// already be set, because the registration goes through it.
        /// </summary>
        public ResourceAssignment addResourceAssignment(Resource resource = null)
        {
            // The third argument is fixed at 1 here, whatever resource is passed.
            var assignment = new ResourceAssignment(this, resource, 1);
            // Adding to the list returned by GetAllAssignments is the only registration done here.
            // Calling the method twice creates and adds two separate assignments, even for the
            // same resource.
            ParentFile.GetAllAssignments().Add(assignment);
            // The instance that went into the file's list is the one returned, so later changes to
            // it are seen through that list too.
            return assignment;
        }
    }
}
