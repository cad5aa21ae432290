/*
 * Extends the partial Resource with the long run of values a server load writes: cost, date,
 * duration and work figures, then numbered local and enterprise slots, all as auto-properties that
 * store whatever is assigned. A few methods tie the resource back to its file. IsWork reads the
 * separate Type member, and addResourceAssignment records an assignment in the list the parent
 * file returns rather than on the resource. GetPublicResource hands back the instance itself.
 * RollupAssignments returns a value set from outside, or else builds a fresh one from
 * ResourceAssignments on every read.
 */
using System;
using System.Linq;

namespace ValdeTra.Mpp
{
    /// <summary>
    /// The resource fields a project server load fills (MS Project's own, custom and enterprise fields).
    /// </summary>
    public partial class Resource
    {
        /// <summary>
        /// Every property in this block is an auto-property with no checks or side effects, so
        /// assigning one never recomputes another; derived figures such as cost totals must arrive
        /// already computed from the load.
        /// </summary>
        public MPPCost ACWP { get; set; }
        public MPPAccrueAt AccrueAt { get; set; }
        public MPPCost ActualCost { get; set; }
        public MPPDate ActualFinish { get; set; }
        public MPPCost ActualOvertimeCost { get; set; }
        public MPPWork ActualOvertimeWork { get; set; }
        public MPPDate ActualStart { get; set; }
        public MPPWork ActualWork { get; set; }
        /// <summary>
        /// Assignment is an MPPBool flag, while the AssignmentUnits, AssignmentStart,
        /// AssignmentFinish and AssignmentDelay values below are stored apart from it; nothing here
        /// ties them together.
        /// </summary>
        public MPPBool Assignment { get; set; }
        public MPPDuration AssignmentDelay { get; set; }
        public MPPDate AssignmentFinish { get; set; }
        public MPPDate AssignmentStart { get; set; }
        public MPPPercent AssignmentUnits { get; set; }
        public MPPDate AvailableFrom { get; set; }
        public MPPDate AvailableTo { get; set; }
        /// <summary>
        /// BCWP and BCWS, with ACWP above and CV, SV and VAC below, use the earned-value
        /// abbreviations; each is its own MPPCost, so nothing here keeps CV equal to BCWP minus
        /// ACWP or SV equal to BCWP minus BCWS.
        /// </summary>
        public MPPCost BCWP { get; set; }
        public MPPCost BCWS { get; set; }
        public MPPCost BaselineCost { get; set; }
        public MPPDate BaselineFinish { get; set; }
        public MPPDate BaselineStart { get; set; }
        public MPPWork BaselineWork { get; set; }
        public MPPBookingType BookingType { get; set; }
        public MPPCost CV { get; set; }
        public MPPBool CanLevel { get; set; }
        /// <summary>
        /// Code is plain text and reads null until a load sets it, as every string property in this
        /// class does.
        /// </summary>
        public string Code { get; set; }
        public MPPBool Confirmed { get; set; }
        /// <summary>
        /// Ten local cost slots declared in text order, so Cost10 sits between Cost1 and Cost2; the
        /// other numbered groups follow the same order, and a new slot should keep it.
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
        public MPPCost CostPerUse { get; set; }
        public MPPCostRateTable CostRateTable { get; set; }
        /// <summary>
        /// Ten local date slots, again in text order (1, 10, 2 through 9); they are separate from
        /// Start, Finish and the numbered Start and Finish slots.
        /// </summary>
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
        /// <summary>
        /// Ten local duration slots; LevelingDelay and AssignmentDelay share the MPPDuration type
        /// but are not part of this numbered run.
        /// </summary>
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
        /// <summary>
        /// EnterpriseBaseCalendar is an MPPBool flag, not a calendar name; the name lives in the
        /// string BaseCalendar near the end of the class.
        /// </summary>
        public MPPBool EnterpriseBaseCalendar { get; set; }
        /// <summary>
        /// The enterprise groups are wider than the local ones: 10 costs, 30 dates, 10 durations,
        /// 20 flags, 40 numbers, 29 outline codes and 40 texts, each listed in text order.
        /// </summary>
        public MPPCost EnterpriseCost1 { get; set; }
        public MPPCost EnterpriseCost10 { get; set; }
        public MPPCost EnterpriseCost2 { get; set; }
        public MPPCost EnterpriseCost3 { get; set; }
        public MPPCost EnterpriseCost4 { get; set; }
        public MPPCost EnterpriseCost5 { get; set; }
        public MPPCost EnterpriseCost6 { get; set; }
        public MPPCost EnterpriseCost7 { get; set; }
        public MPPCost EnterpriseCost8 { get; set; }
        public MPPCost EnterpriseCost9 { get; set; }
        /// <summary>
        /// Thirty enterprise dates against ten local Date slots, so code walking dates by index
        /// needs a different upper bound for each group.
        /// </summary>
        public MPPDate EnterpriseDate1 { get; set; }
        public MPPDate EnterpriseDate10 { get; set; }
        public MPPDate EnterpriseDate11 { get; set; }
        public MPPDate EnterpriseDate12 { get; set; }
        public MPPDate EnterpriseDate13 { get; set; }
        public MPPDate EnterpriseDate14 { get; set; }
        public MPPDate EnterpriseDate15 { get; set; }
        public MPPDate EnterpriseDate16 { get; set; }
        public MPPDate EnterpriseDate17 { get; set; }
        public MPPDate EnterpriseDate18 { get; set; }
        public MPPDate EnterpriseDate19 { get; set; }
        public MPPDate EnterpriseDate2 { get; set; }
        public MPPDate EnterpriseDate20 { get; set; }
        public MPPDate EnterpriseDate21 { get; set; }
        public MPPDate EnterpriseDate22 { get; set; }
        public MPPDate EnterpriseDate23 { get; set; }
        public MPPDate EnterpriseDate24 { get; set; }
        public MPPDate EnterpriseDate25 { get; set; }
        public MPPDate EnterpriseDate26 { get; set; }
        public MPPDate EnterpriseDate27 { get; set; }
        public MPPDate EnterpriseDate28 { get; set; }
        public MPPDate EnterpriseDate29 { get; set; }
        public MPPDate EnterpriseDate3 { get; set; }
        public MPPDate EnterpriseDate30 { get; set; }
        public MPPDate EnterpriseDate4 { get; set; }
        public MPPDate EnterpriseDate5 { get; set; }
        public MPPDate EnterpriseDate6 { get; set; }
        public MPPDate EnterpriseDate7 { get; set; }
        public MPPDate EnterpriseDate8 { get; set; }
        public MPPDate EnterpriseDate9 { get; set; }
        /// <summary>
        /// Ten enterprise durations, matching the ten local Duration slots in count and type.
        /// </summary>
        public MPPDuration EnterpriseDuration1 { get; set; }
        public MPPDuration EnterpriseDuration10 { get; set; }
        public MPPDuration EnterpriseDuration2 { get; set; }
        public MPPDuration EnterpriseDuration3 { get; set; }
        public MPPDuration EnterpriseDuration4 { get; set; }
        public MPPDuration EnterpriseDuration5 { get; set; }
        public MPPDuration EnterpriseDuration6 { get; set; }
        public MPPDuration EnterpriseDuration7 { get; set; }
        public MPPDuration EnterpriseDuration8 { get; set; }
        public MPPDuration EnterpriseDuration9 { get; set; }
        /// <summary>
        /// Enterprise flags use MPPBool like the local Flag fields, unlike IsNull, which is a plain
        /// bool.
        /// </summary>
        public MPPBool EnterpriseFlag1 { get; set; }
        public MPPBool EnterpriseFlag10 { get; set; }
        public MPPBool EnterpriseFlag11 { get; set; }
        public MPPBool EnterpriseFlag12 { get; set; }
        public MPPBool EnterpriseFlag13 { get; set; }
        public MPPBool EnterpriseFlag14 { get; set; }
        public MPPBool EnterpriseFlag15 { get; set; }
        public MPPBool EnterpriseFlag16 { get; set; }
        public MPPBool EnterpriseFlag17 { get; set; }
        public MPPBool EnterpriseFlag18 { get; set; }
        public MPPBool EnterpriseFlag19 { get; set; }
        public MPPBool EnterpriseFlag2 { get; set; }
        public MPPBool EnterpriseFlag20 { get; set; }
        public MPPBool EnterpriseFlag3 { get; set; }
        public MPPBool EnterpriseFlag4 { get; set; }
        public MPPBool EnterpriseFlag5 { get; set; }
        public MPPBool EnterpriseFlag6 { get; set; }
        public MPPBool EnterpriseFlag7 { get; set; }
        public MPPBool EnterpriseFlag8 { get; set; }
        public MPPBool EnterpriseFlag9 { get; set; }
        /// <summary>
        /// Forty enterprise numbers against twenty local Number slots; a lookup by index stops at
        /// 40 here and at 20 there.
        /// </summary>
        public MPPNumber EnterpriseNumber1 { get; set; }
        public MPPNumber EnterpriseNumber10 { get; set; }
        public MPPNumber EnterpriseNumber11 { get; set; }
        public MPPNumber EnterpriseNumber12 { get; set; }
        public MPPNumber EnterpriseNumber13 { get; set; }
        public MPPNumber EnterpriseNumber14 { get; set; }
        public MPPNumber EnterpriseNumber15 { get; set; }
        public MPPNumber EnterpriseNumber16 { get; set; }
        public MPPNumber EnterpriseNumber17 { get; set; }
        public MPPNumber EnterpriseNumber18 { get; set; }
        public MPPNumber EnterpriseNumber19 { get; set; }
        public MPPNumber EnterpriseNumber2 { get; set; }
        public MPPNumber EnterpriseNumber20 { get; set; }
        public MPPNumber EnterpriseNumber21 { get; set; }
        public MPPNumber EnterpriseNumber22 { get; set; }
        public MPPNumber EnterpriseNumber23 { get; set; }
        public MPPNumber EnterpriseNumber24 { get; set; }
        public MPPNumber EnterpriseNumber25 { get; set; }
        public MPPNumber EnterpriseNumber26 { get; set; }
        public MPPNumber EnterpriseNumber27 { get; set; }
        public MPPNumber EnterpriseNumber28 { get; set; }
        public MPPNumber EnterpriseNumber29 { get; set; }
        public MPPNumber EnterpriseNumber3 { get; set; }
        public MPPNumber EnterpriseNumber30 { get; set; }
        public MPPNumber EnterpriseNumber31 { get; set; }
        public MPPNumber EnterpriseNumber32 { get; set; }
        public MPPNumber EnterpriseNumber33 { get; set; }
        public MPPNumber EnterpriseNumber34 { get; set; }
        public MPPNumber EnterpriseNumber35 { get; set; }
        public MPPNumber EnterpriseNumber36 { get; set; }
        public MPPNumber EnterpriseNumber37 { get; set; }
        public MPPNumber EnterpriseNumber38 { get; set; }
        public MPPNumber EnterpriseNumber39 { get; set; }
        public MPPNumber EnterpriseNumber4 { get; set; }
        public MPPNumber EnterpriseNumber40 { get; set; }
        public MPPNumber EnterpriseNumber5 { get; set; }
        public MPPNumber EnterpriseNumber6 { get; set; }
        public MPPNumber EnterpriseNumber7 { get; set; }
        public MPPNumber EnterpriseNumber8 { get; set; }
        public MPPNumber EnterpriseNumber9 { get; set; }
        /// <summary>
        /// EnterpriseRequiredValues is a single flag stored like the others; nothing in this class
        /// checks the enterprise slots against it.
        /// </summary>
        public MPPBool EnterpriseRequiredValues { get; set; }
        /// <summary>
        /// Enterprise outline codes are plain strings and end at 29, so a loop over them by index
        /// ends at 29, not at 30 or 40 as the enterprise date and text groups do.
        /// </summary>
        public string EnterpriseResourceOutlineCode1 { get; set; }
        public string EnterpriseResourceOutlineCode10 { get; set; }
        public string EnterpriseResourceOutlineCode11 { get; set; }
        public string EnterpriseResourceOutlineCode12 { get; set; }
        public string EnterpriseResourceOutlineCode13 { get; set; }
        public string EnterpriseResourceOutlineCode14 { get; set; }
        public string EnterpriseResourceOutlineCode15 { get; set; }
        public string EnterpriseResourceOutlineCode16 { get; set; }
        public string EnterpriseResourceOutlineCode17 { get; set; }
        public string EnterpriseResourceOutlineCode18 { get; set; }
        public string EnterpriseResourceOutlineCode19 { get; set; }
        public string EnterpriseResourceOutlineCode2 { get; set; }
        public string EnterpriseResourceOutlineCode20 { get; set; }
        public string EnterpriseResourceOutlineCode21 { get; set; }
        public string EnterpriseResourceOutlineCode22 { get; set; }
        public string EnterpriseResourceOutlineCode23 { get; set; }
        public string EnterpriseResourceOutlineCode24 { get; set; }
        public string EnterpriseResourceOutlineCode25 { get; set; }
        public string EnterpriseResourceOutlineCode26 { get; set; }
        public string EnterpriseResourceOutlineCode27 { get; set; }
        public string EnterpriseResourceOutlineCode28 { get; set; }
        public string EnterpriseResourceOutlineCode29 { get; set; }
        public string EnterpriseResourceOutlineCode3 { get; set; }
        public string EnterpriseResourceOutlineCode4 { get; set; }
        public string EnterpriseResourceOutlineCode5 { get; set; }
        public string EnterpriseResourceOutlineCode6 { get; set; }
        public string EnterpriseResourceOutlineCode7 { get; set; }
        public string EnterpriseResourceOutlineCode8 { get; set; }
        public string EnterpriseResourceOutlineCode9 { get; set; }
        /// <summary>
        /// EnterpriseTeamMember is stored as an MPPBool; nothing here links it to
        /// WindowsUserAccount or Workgroup.
        /// </summary>
        public MPPBool EnterpriseTeamMember { get; set; }
        /// <summary>
        /// Forty enterprise text slots, each null until a load assigns it.
        /// </summary>
        public string EnterpriseText1 { get; set; }
        public string EnterpriseText10 { get; set; }
        public string EnterpriseText11 { get; set; }
        public string EnterpriseText12 { get; set; }
        public string EnterpriseText13 { get; set; }
        public string EnterpriseText14 { get; set; }
        public string EnterpriseText15 { get; set; }
        public string EnterpriseText16 { get; set; }
        public string EnterpriseText17 { get; set; }
        public string EnterpriseText18 { get; set; }
        public string EnterpriseText19 { get; set; }
        public string EnterpriseText2 { get; set; }
        public string EnterpriseText20 { get; set; }
        public string EnterpriseText21 { get; set; }
        public string EnterpriseText22 { get; set; }
        public string EnterpriseText23 { get; set; }
        public string EnterpriseText24 { get; set; }
        public string EnterpriseText25 { get; set; }
        public string EnterpriseText26 { get; set; }
        public string EnterpriseText27 { get; set; }
        public string EnterpriseText28 { get; set; }
        public string EnterpriseText29 { get; set; }
        public string EnterpriseText3 { get; set; }
        public string EnterpriseText30 { get; set; }
        public string EnterpriseText31 { get; set; }
        public string EnterpriseText32 { get; set; }
        public string EnterpriseText33 { get; set; }
        public string EnterpriseText34 { get; set; }
        public string EnterpriseText35 { get; set; }
        public string EnterpriseText36 { get; set; }
        public string EnterpriseText37 { get; set; }
        public string EnterpriseText38 { get; set; }
        public string EnterpriseText39 { get; set; }
        public string EnterpriseText4 { get; set; }
        public string EnterpriseText40 { get; set; }
        public string EnterpriseText5 { get; set; }
        public string EnterpriseText6 { get; set; }
        public string EnterpriseText7 { get; set; }
        public string EnterpriseText8 { get; set; }
        public string EnterpriseText9 { get; set; }
        /// <summary>
        /// Finish and Start are the resource's own dates; the numbered Finish1 to Finish10 and
        /// Start1 to Start10 are separate custom slots and are never derived from them.
        /// </summary>
        public MPPDate Finish { get; set; }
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
        /// Twenty local flag slots as MPPBool, listed in text order like the enterprise flags.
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
        public MPPBool Generic { get; set; }
        public MPPBool GroupBySummary { get; set; }
        /// <summary>
        /// The four hyperlink strings are independent; nothing here builds HyperlinkHref from
        /// HyperlinkAddress and HyperlinkSubAddress, so a change to one leaves the others as they
        /// were.
        /// </summary>
        public string Hyperlink { get; set; }
        public string HyperlinkAddress { get; set; }
        public string HyperlinkHref { get; set; }
        public string HyperlinkSubAddress { get; set; }
        public MPPBool Inactive { get; set; }
        public string Initials { get; set; }
        /// <summary>
        /// IsNull is a plain bool that reads false until set; no code in this class sets or reads
        /// it.
        /// </summary>
        public bool IsNull { get; set; }
        public MPPDuration LevelingDelay { get; set; }
        public MPPBool LinkedFields { get; set; }
        public string MaterialLabel { get; set; }
        /// <summary>
        /// Notes and NotesText near the end are separate strings; writing one does not update the
        /// other.
        /// </summary>
        public string Notes { get; set; }
        /// <summary>
        /// Twenty local number slots in text order, half as many as the enterprise numbers.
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
        /// Objects is a plain int that reads 0 until a load sets it.
        /// </summary>
        public int Objects { get; set; }
        /// <summary>
        /// Ten local outline code slots as plain strings.
        /// </summary>
        public string OutlineCode1 { get; set; }
        public string OutlineCode10 { get; set; }
        public string OutlineCode2 { get; set; }
        public string OutlineCode3 { get; set; }
        public string OutlineCode4 { get; set; }
        public string OutlineCode5 { get; set; }
        public string OutlineCode6 { get; set; }
        public string OutlineCode7 { get; set; }
        public string OutlineCode8 { get; set; }
        public string OutlineCode9 { get; set; }
        /// <summary>
        /// OvertimeCost, OvertimeRate and OvertimeWork are independent; nothing here multiplies the
        /// rate by the work to fill the cost.
        /// </summary>
        public MPPCost OvertimeCost { get; set; }
        public MPPRate OvertimeRate { get; set; }
        public MPPWork OvertimeWork { get; set; }
        public MPPPercent Peak { get; set; }
        public MPPPercent PercentWorkComplete { get; set; }
        public string Phonetics { get; set; }
        public string RBS { get; set; }
        /// <summary>
        /// RegularWork, OvertimeWork and Work are stored separately, so nothing here keeps Work
        /// equal to their sum or RemainingWork below it.
        /// </summary>
        public MPPWork RegularWork { get; set; }
        public MPPCost RemainingCost { get; set; }
        public MPPCost RemainingOvertimeCost { get; set; }
        public MPPWork RemainingOvertimeWork { get; set; }
        public MPPWork RemainingWork { get; set; }
        public MPPBool ResponsePending { get; set; }
        public MPPCost SV { get; set; }
        public MPPDate Start { get; set; }
        /// <summary>
        /// The ten numbered start slots pair by number with Finish1 to Finish10, but nothing here
        /// checks that a start comes before its finish.
        /// </summary>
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
        public string TaskSummaryName { get; set; }
        public MPPBool TeamStatusPending { get; set; }
        /// <summary>
        /// Thirty local text slots, each null until set.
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
        public MPPBool UpdateNeeded { get; set; }
        public MPPCost VAC { get; set; }
        /// <summary>
        /// WindowsUserAccount is plain text with no format checks.
        /// </summary>
        public string WindowsUserAccount { get; set; }
        public MPPWork Work { get; set; }
        public MPPWorkgroup Workgroup { get; set; }

        /// <summary>
        /// BaseCalendar names a calendar as text. EnterpriseUniqueID is a plain int that reads 0
        /// until set. Project holds the project as a string, not a reference to a file object.
        /// </summary>
        public string BaseCalendar { get; set; }
        public int EnterpriseUniqueID { get; set; }
        public string Project { get; set; }
        public string NotesText { get; set; }

        /// <summary>
        /// A work resource (the default when no type is set) works hours; material and cost
        /// resources do not.
        /// </summary>
        public bool IsWork()
        {
            // The null test comes first and || short-circuits, so Type.ResourceType is read only
            // when Type exists; any other enum value, including a raw number with no named member,
            // gives false.
            return Type == null || Type.ResourceType == MPPResourceTypeEnum.Work;
        }

        /// <summary>
        /// Records the assignment for the resource (it is kept with the file's assignments).
        /// </summary>
        public void addResourceAssignment(ResourceAssignment assignment)
        {
            // The check keeps one entry per assignment in the file-wide list, so a second call
            // with an object the list already contains adds nothing. The assignment is only put in
            // that list, not in this resource's ResourceAssignments, and a null ParentFile throws
            // NullReferenceException.
            if (!ParentFile.GetAllAssignments().Contains(assignment))
                ParentFile.GetAllAssignments().Add(assignment);
        }

        /// <summary>
        /// The resource as the project shares it (a resource of the file's own pool is itself).
        /// </summary>
        public Resource GetPublicResource()
        {
            // Returning this makes the public resource and the local one the same instance, so
            // reference comparisons between them hold and changes through either show in both.
            return this;
        }

        /// <summary>
        /// How the resource's assignments stack in the team planner; one set here (for
        /// assignments kept outside the file) stands instead.
        /// </summary>
        public RollupAssignments RollupAssignments { get => rollupAssignments ?? new RollupAssignments(ResourceAssignments.Cast<ResourceAssignment>()); set => rollupAssignments = value; }

        /// <summary>
        /// While this field is null, the getter builds a new RollupAssignments from
        /// ResourceAssignments on each read, so two reads give different objects and edits to one
        /// are lost unless it is assigned back; setting null returns to that computed behaviour.
        /// Cast is deferred, so an element that is not a ResourceAssignment throws
        /// InvalidCastException only when the sequence is enumerated.
        /// </summary>
        private RollupAssignments rollupAssignments;
    }
}
