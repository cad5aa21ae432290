/*
 * Sets up the column schema of the task table inside a typed DataSet. InitClass creates each typed
 * column, keeps it in its own field, and adds it to the table's Columns in a fixed order. That
 * order fixes each column's ordinal, which is the position used by index access and ItemArray. It
 * then puts a composite primary key on TASK_UID and PROJ_UID and marks most columns read-only,
 * leaving a smaller set that callers may change once a row is in the table. No column has an
 * expression, so the table stores values and computes none of them.
 */
namespace EltaVo.PSIWinProj {
    using System;
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class ProjectDataSet : global::System.Data.DataSet {
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class TaskDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            /// <summary>
            /// Builds the schema in three phases that must keep their order. First every column is
            /// created and added, then the key constraint that names two of them is added, then
            /// per-column rules are set on the fields assigned in phase one. The debugger attribute
            /// makes the debugger step over this method by default. The generator attribute names
            /// the typed-dataset generator as its source.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                // Every column is built the same way. A null expression means it stores values
                // rather than computing them. MappingType.Element means WriteXml writes it as a
                // child element of the row. PROJ_UID is added first, so its ordinal is 0; TASK_UID
                // gets 1, and so on down the list.
                this.columnPROJ_UID = new global::System.Data.DataColumn("PROJ_UID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_UID);
                // TASK_UID forms the primary key together with PROJ_UID further down. Neither key
                // column gets a default value, so a row from NewRow must be given both Guids
                // before Rows.Add.
                this.columnTASK_UID = new global::System.Data.DataColumn("TASK_UID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_UID);
                // TASK_PARENT_UID is a Guid column that is made read-only below. This method adds
                // no constraint tying it to TASK_UID, so a parent id that matches no row is not
                // rejected here.
                this.columnTASK_PARENT_UID = new global::System.Data.DataColumn("TASK_PARENT_UID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_PARENT_UID);
                // TASK_NAME is a string column with no MaxLength set, so this schema puts no
                // length limit on it. It is not made read-only, so it can be edited on rows
                // already in the table.
                this.columnTASK_NAME = new global::System.Data.DataColumn("TASK_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_NAME);
                // TASK_ID is an int that is separate from the Guid key and belongs to no
                // constraint. Two rows with the same TASK_ID are therefore both accepted.
                this.columnTASK_ID = new global::System.Data.DataColumn("TASK_ID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_ID);
                // A run of bool columns starts here. Apart from the key and
                // TASK_LOCKDOWN_BY_MANAGER, every column in this table allows DBNull. Casting a
                // DBNull value read from a row to bool throws InvalidCastException, so callers
                // test IsNull first. TASK_IS_MILESTONE stays writable.
                this.columnTASK_IS_MILESTONE = new global::System.Data.DataColumn("TASK_IS_MILESTONE", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_IS_MILESTONE);
                this.columnTASK_IS_SUMMARY = new global::System.Data.DataColumn("TASK_IS_SUMMARY", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_IS_SUMMARY);
                // TASK_IS_MARKED and TASK_IS_EFFORT_DRIVEN stay writable. The other flags from
                // TASK_IS_SUMMARY through TASK_IS_READONLY_SUBPROJ are all made read-only below.
                this.columnTASK_IS_MARKED = new global::System.Data.DataColumn("TASK_IS_MARKED", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_IS_MARKED);
                this.columnTASK_IGNORES_RES_CAL = new global::System.Data.DataColumn("TASK_IGNORES_RES_CAL", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_IGNORES_RES_CAL);
                this.columnTASK_IS_EFFORT_DRIVEN = new global::System.Data.DataColumn("TASK_IS_EFFORT_DRIVEN", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_IS_EFFORT_DRIVEN);
                this.columnTASK_IS_CRITICAL = new global::System.Data.DataColumn("TASK_IS_CRITICAL", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_IS_CRITICAL);
                this.columnTASK_IS_EXTERNAL = new global::System.Data.DataColumn("TASK_IS_EXTERNAL", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_IS_EXTERNAL);
                this.columnTASK_IS_FROM_FINISH_SUBPROJ = new global::System.Data.DataColumn("TASK_IS_FROM_FINISH_SUBPROJ", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_IS_FROM_FINISH_SUBPROJ);
                this.columnTASK_IS_OVERALLOCATED = new global::System.Data.DataColumn("TASK_IS_OVERALLOCATED", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_IS_OVERALLOCATED);
                this.columnTASK_IS_RECURRING = new global::System.Data.DataColumn("TASK_IS_RECURRING", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_IS_RECURRING);
                this.columnTASK_IS_RECURRING_SUMMARY = new global::System.Data.DataColumn("TASK_IS_RECURRING_SUMMARY", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_IS_RECURRING_SUMMARY);
                this.columnTASK_IS_SUBPROJ = new global::System.Data.DataColumn("TASK_IS_SUBPROJ", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_IS_SUBPROJ);
                this.columnTASK_IS_READONLY_SUBPROJ = new global::System.Data.DataColumn("TASK_IS_READONLY_SUBPROJ", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_IS_READONLY_SUBPROJ);
                // TASK_LOCKDOWN_BY_MANAGER is the only column outside the key that refuses DBNull.
                // The default of false set further down is what lets a fresh row pass that rule.
                this.columnTASK_LOCKDOWN_BY_MANAGER = new global::System.Data.DataColumn("TASK_LOCKDOWN_BY_MANAGER", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_LOCKDOWN_BY_MANAGER);
                // TASK_LEVELING_DELAY is a writable int. Its companion TASK_LEVELING_DELAY_FMT is
                // a read-only short. Unboxing must match the stored type, so casting the object
                // read from the _FMT column straight to int throws InvalidCastException.
                this.columnTASK_LEVELING_DELAY = new global::System.Data.DataColumn("TASK_LEVELING_DELAY", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_LEVELING_DELAY);
                this.columnTASK_LEVELING_DELAY_FMT = new global::System.Data.DataColumn("TASK_LEVELING_DELAY_FMT", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_LEVELING_DELAY_FMT);
                // TASK_LEVELING_CAN_SPLIT and TASK_LEVELING_ADJUSTS_ASSN are never given ReadOnly,
                // so both can be edited on attached rows.
                this.columnTASK_LEVELING_CAN_SPLIT = new global::System.Data.DataColumn("TASK_LEVELING_CAN_SPLIT", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_LEVELING_CAN_SPLIT);
                this.columnTASK_LEVELING_ADJUSTS_ASSN = new global::System.Data.DataColumn("TASK_LEVELING_ADJUSTS_ASSN", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_LEVELING_ADJUSTS_ASSN);
                // TASK_DUR_IS_EST, TASK_DUR and TASK_DUR_FMT all stay writable.
                this.columnTASK_DUR_IS_EST = new global::System.Data.DataColumn("TASK_DUR_IS_EST", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_DUR_IS_EST);
                this.columnTASK_DUR = new global::System.Data.DataColumn("TASK_DUR", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_DUR);
                // TASK_DUR_FMT is declared int, while TASK_LEVELING_DELAY_FMT and TB_DUR_FMT are
                // short. For example, (short)row["TASK_DUR_FMT"] throws InvalidCastException
                // because the boxed value is an int.
                this.columnTASK_DUR_FMT = new global::System.Data.DataColumn("TASK_DUR_FMT", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_DUR_FMT);
                // TASK_DUR_VAR, TASK_EAC, TASK_VAC and TASK_ACT_DUR are made read-only, but
                // TASK_REM_DUR, added right after them, is not. Remaining duration can be edited
                // on an attached row; actual duration cannot.
                this.columnTASK_DUR_VAR = new global::System.Data.DataColumn("TASK_DUR_VAR", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_DUR_VAR);
                // TASK_EAC and TASK_VAC are double columns with no expression. The table does not
                // derive them from the work or cost columns; it only holds the value a row was
                // given.
                this.columnTASK_EAC = new global::System.Data.DataColumn("TASK_EAC", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_EAC);
                this.columnTASK_VAC = new global::System.Data.DataColumn("TASK_VAC", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_VAC);
                this.columnTASK_ACT_DUR = new global::System.Data.DataColumn("TASK_ACT_DUR", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_ACT_DUR);
                this.columnTASK_REM_DUR = new global::System.Data.DataColumn("TASK_REM_DUR", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_REM_DUR);
                // TASK_CONSTRAINT_TYPE is a writable short, and TASK_CONSTRAINT_DATE a writable
                // DateTime. The schema does not tie them together, so either can hold a value
                // while the other is DBNull.
                this.columnTASK_CONSTRAINT_TYPE = new global::System.Data.DataColumn("TASK_CONSTRAINT_TYPE", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_CONSTRAINT_TYPE);
                // No DateTime column here sets DateTimeMode, so each keeps the DataColumn default
                // of UnspecifiedLocal.
                this.columnTASK_CONSTRAINT_DATE = new global::System.Data.DataColumn("TASK_CONSTRAINT_DATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_CONSTRAINT_DATE);
                // TASK_ACT_START and TASK_ACT_FINISH stay writable. The scheduled, baseline and
                // early or late date columns further down are all locked.
                this.columnTASK_ACT_START = new global::System.Data.DataColumn("TASK_ACT_START", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_ACT_START);
                this.columnTASK_ACT_FINISH = new global::System.Data.DataColumn("TASK_ACT_FINISH", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_ACT_FINISH);
                // TASK_PRIORITY is a plain int with no range check, so any Int32 value is stored
                // as given.
                this.columnTASK_PRIORITY = new global::System.Data.DataColumn("TASK_PRIORITY", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_PRIORITY);
                // TASK_PCT_COMP is made read-only, while TASK_PCT_WORK_COMP and TASK_PHY_PCT_COMP
                // stay writable. None of the three has a range check, so a value of 150 or -1 is
                // accepted.
                this.columnTASK_PCT_COMP = new global::System.Data.DataColumn("TASK_PCT_COMP", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_PCT_COMP);
                this.columnTASK_PCT_WORK_COMP = new global::System.Data.DataColumn("TASK_PCT_WORK_COMP", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_PCT_WORK_COMP);
                // TASK_TYPE (int) and TASK_FIXED_COST_ACCRUAL (short) are both writable. Nothing
                // restricts either one to a set of allowed values.
                this.columnTASK_TYPE = new global::System.Data.DataColumn("TASK_TYPE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_TYPE);
                this.columnTASK_FIXED_COST_ACCRUAL = new global::System.Data.DataColumn("TASK_FIXED_COST_ACCRUAL", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_FIXED_COST_ACCRUAL);
                this.columnTASK_DEADLINE = new global::System.Data.DataColumn("TASK_DEADLINE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_DEADLINE);
                // TASK_WORK, TASK_ACT_WORK and TASK_REM_WORK stay writable, while the overtime and
                // regular work columns are made read-only. There is no sum rule between them, so
                // editing TASK_ACT_WORK leaves TASK_REM_WORK unchanged.
                this.columnTASK_WORK = new global::System.Data.DataColumn("TASK_WORK", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_WORK);
                this.columnTASK_OVT_WORK = new global::System.Data.DataColumn("TASK_OVT_WORK", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_OVT_WORK);
                this.columnTASK_REG_WORK = new global::System.Data.DataColumn("TASK_REG_WORK", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_REG_WORK);
                this.columnTASK_ACT_WORK = new global::System.Data.DataColumn("TASK_ACT_WORK", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_ACT_WORK);
                this.columnTASK_ACT_OVT_WORK = new global::System.Data.DataColumn("TASK_ACT_OVT_WORK", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_ACT_OVT_WORK);
                this.columnTASK_REM_WORK = new global::System.Data.DataColumn("TASK_REM_WORK", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_REM_WORK);
                this.columnTASK_REM_OVT_WORK = new global::System.Data.DataColumn("TASK_REM_OVT_WORK", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_REM_OVT_WORK);
                // The cost doubles follow the same split. TASK_COST, TASK_FIXED_COST and
                // TASK_ACT_COST stay writable; TASK_OVT_COST, TASK_ACT_OVT_COST, TASK_REM_COST and
                // TASK_REM_OVT_COST are made read-only.
                this.columnTASK_COST = new global::System.Data.DataColumn("TASK_COST", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_COST);
                this.columnTASK_OVT_COST = new global::System.Data.DataColumn("TASK_OVT_COST", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_OVT_COST);
                this.columnTASK_FIXED_COST = new global::System.Data.DataColumn("TASK_FIXED_COST", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_FIXED_COST);
                this.columnTASK_ACT_COST = new global::System.Data.DataColumn("TASK_ACT_COST", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_ACT_COST);
                this.columnTASK_ACT_OVT_COST = new global::System.Data.DataColumn("TASK_ACT_OVT_COST", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_ACT_OVT_COST);
                this.columnTASK_REM_COST = new global::System.Data.DataColumn("TASK_REM_COST", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_REM_COST);
                this.columnTASK_REM_OVT_COST = new global::System.Data.DataColumn("TASK_REM_OVT_COST", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_REM_OVT_COST);
                this.columnTASK_PHY_PCT_COMP = new global::System.Data.DataColumn("TASK_PHY_PCT_COMP", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_PHY_PCT_COMP);
                this.columnTASK_EVMETHOD = new global::System.Data.DataColumn("TASK_EVMETHOD", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_EVMETHOD);
                // TASK_OUTLINE_LEVEL is a writable int, but TASK_OUTLINE_NUM, the string added
                // after it, is made read-only. Changing the level therefore leaves the stored
                // outline string as it was.
                this.columnTASK_OUTLINE_LEVEL = new global::System.Data.DataColumn("TASK_OUTLINE_LEVEL", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_OUTLINE_LEVEL);
                this.columnTASK_OUTLINE_NUM = new global::System.Data.DataColumn("TASK_OUTLINE_NUM", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_OUTLINE_NUM);
                // TASK_CAL_UID is a read-only Guid, and no constraint here links it to any other
                // column.
                this.columnTASK_CAL_UID = new global::System.Data.DataColumn("TASK_CAL_UID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_CAL_UID);
                // Every date and variance column from TASK_START_DATE through TASK_LATE_FINISH is
                // made read-only. Each can be given a value on a row from NewRow before Rows.Add.
                // Assigning one on a row already in the table throws ReadOnlyException.
                this.columnTASK_START_DATE = new global::System.Data.DataColumn("TASK_START_DATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_START_DATE);
                this.columnTASK_START_VAR = new global::System.Data.DataColumn("TASK_START_VAR", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_START_VAR);
                this.columnTASK_FINISH_DATE = new global::System.Data.DataColumn("TASK_FINISH_DATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_FINISH_DATE);
                this.columnTASK_FINISH_VAR = new global::System.Data.DataColumn("TASK_FINISH_VAR", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_FINISH_VAR);
                this.columnTASK_RESUME_DATE = new global::System.Data.DataColumn("TASK_RESUME_DATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_RESUME_DATE);
                this.columnTASK_STOP_DATE = new global::System.Data.DataColumn("TASK_STOP_DATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_STOP_DATE);
                this.columnTASK_PRELEVELED_START = new global::System.Data.DataColumn("TASK_PRELEVELED_START", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_PRELEVELED_START);
                this.columnTASK_PRELEVELED_FINISH = new global::System.Data.DataColumn("TASK_PRELEVELED_FINISH", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_PRELEVELED_FINISH);
                this.columnTASK_EARLY_START = new global::System.Data.DataColumn("TASK_EARLY_START", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_EARLY_START);
                this.columnTASK_EARLY_FINISH = new global::System.Data.DataColumn("TASK_EARLY_FINISH", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_EARLY_FINISH);
                this.columnTASK_LATE_START = new global::System.Data.DataColumn("TASK_LATE_START", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_LATE_START);
                this.columnTASK_LATE_FINISH = new global::System.Data.DataColumn("TASK_LATE_FINISH", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_LATE_FINISH);
                // The six TB_ columns hold start, finish, cost, work, duration and a short
                // duration format. All six are made read-only below.
                this.columnTB_START = new global::System.Data.DataColumn("TB_START", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTB_START);
                this.columnTB_FINISH = new global::System.Data.DataColumn("TB_FINISH", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTB_FINISH);
                this.columnTB_COST = new global::System.Data.DataColumn("TB_COST", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTB_COST);
                this.columnTB_WORK = new global::System.Data.DataColumn("TB_WORK", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTB_WORK);
                this.columnTB_DUR = new global::System.Data.DataColumn("TB_DUR", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTB_DUR);
                this.columnTB_DUR_FMT = new global::System.Data.DataColumn("TB_DUR_FMT", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTB_DUR_FMT);
                // TASK_BCWS, TASK_BCWP and TASK_ACWP are read-only doubles. With no expression
                // they hold stored figures only and are never recomputed from the cost or work
                // columns.
                this.columnTASK_BCWS = new global::System.Data.DataColumn("TASK_BCWS", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_BCWS);
                this.columnTASK_BCWP = new global::System.Data.DataColumn("TASK_BCWP", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_BCWP);
                this.columnTASK_ACWP = new global::System.Data.DataColumn("TASK_ACWP", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_ACWP);
                // TASK_FREE_SLACK and TASK_TOTAL_SLACK are read-only ints. Like the other ints
                // here, they have no range check.
                this.columnTASK_FREE_SLACK = new global::System.Data.DataColumn("TASK_FREE_SLACK", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_FREE_SLACK);
                this.columnTASK_TOTAL_SLACK = new global::System.Data.DataColumn("TASK_TOTAL_SLACK", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_TOTAL_SLACK);
                // TASK_HAS_LINKED_FIELDS is a read-only bool. Its value is whatever was stored;
                // the table does not set it from the state of any other column.
                this.columnTASK_HAS_LINKED_FIELDS = new global::System.Data.DataColumn("TASK_HAS_LINKED_FIELDS", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_HAS_LINKED_FIELDS);
                // TASK_WBS is a writable string, unlike the read-only TASK_OUTLINE_NUM.
                this.columnTASK_WBS = new global::System.Data.DataColumn("TASK_WBS", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_WBS);
                // AddPosition, AddAfterTaskUID and DurationType are the last writable columns.
                // Every column added after DurationType is made read-only below, so the editable
                // set ends here.
                this.columnAddPosition = new global::System.Data.DataColumn("AddPosition", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAddPosition);
                // AddAfterTaskUID is a Guid with no constraint linking it to TASK_UID, so it
                // accepts a Guid that no row in the table holds.
                this.columnAddAfterTaskUID = new global::System.Data.DataColumn("AddAfterTaskUID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAddAfterTaskUID);
                this.columnDurationType = new global::System.Data.DataColumn("DurationType", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDurationType);
                // The four WOBJ_ count columns are read-only ints. Nothing here keeps them in step
                // with any other table.
                this.columnWOBJ_DOC_REF_CNT = new global::System.Data.DataColumn("WOBJ_DOC_REF_CNT", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWOBJ_DOC_REF_CNT);
                this.columnWOBJ_ISSUE_REF_CNT = new global::System.Data.DataColumn("WOBJ_ISSUE_REF_CNT", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWOBJ_ISSUE_REF_CNT);
                this.columnWOBJ_RISK_REF_CNT = new global::System.Data.DataColumn("WOBJ_RISK_REF_CNT", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWOBJ_RISK_REF_CNT);
                this.columnWOBJ_OTHER_REF_CNT = new global::System.Data.DataColumn("WOBJ_OTHER_REF_CNT", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWOBJ_OTHER_REF_CNT);
                // CREATED_DATE and MOD_DATE are read-only and have no expression, so editing other
                // columns of a row does not update MOD_DATE.
                this.columnCREATED_DATE = new global::System.Data.DataColumn("CREATED_DATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCREATED_DATE);
                this.columnMOD_DATE = new global::System.Data.DataColumn("MOD_DATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMOD_DATE);
                // Apart from PROJ_UID, the PROJ_ columns are ordinary read-only columns on each
                // row. Nothing here requires rows with the same PROJ_UID to carry the same
                // PROJ_NAME, PROJ_TYPE or currency settings.
                this.columnPROJ_NAME = new global::System.Data.DataColumn("PROJ_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_NAME);
                this.columnPROJ_TYPE = new global::System.Data.DataColumn("PROJ_TYPE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_TYPE);
                // The currency digits and position are ints and the symbol is a string. None of
                // them is range-checked or limited in length.
                this.columnPROJ_OPT_CURRENCY_DIGITS = new global::System.Data.DataColumn("PROJ_OPT_CURRENCY_DIGITS", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_OPT_CURRENCY_DIGITS);
                this.columnPROJ_OPT_CURRENCY_POSITION = new global::System.Data.DataColumn("PROJ_OPT_CURRENCY_POSITION", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_OPT_CURRENCY_POSITION);
                this.columnPROJ_OPT_CURRENCY_SYMBOL = new global::System.Data.DataColumn("PROJ_OPT_CURRENCY_SYMBOL", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_OPT_CURRENCY_SYMBOL);
                // TASK_EXT_PROJ_UID is a read-only Guid with no link to PROJ_UID or to any
                // constraint.
                this.columnTASK_EXT_PROJ_UID = new global::System.Data.DataColumn("TASK_EXT_PROJ_UID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_EXT_PROJ_UID);
                this.columnTASK_BUDGET_COST = new global::System.Data.DataColumn("TASK_BUDGET_COST", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_BUDGET_COST);
                // TASK_IS_NULL is an ordinary read-only bool column. It is unrelated to whether
                // other columns hold DBNull, and it does not change what row.IsNull reports for
                // them.
                this.columnTASK_IS_NULL = new global::System.Data.DataColumn("TASK_IS_NULL", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_IS_NULL);
                this.columnTASK_BUDGET_WORK = new global::System.Data.DataColumn("TASK_BUDGET_WORK", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_BUDGET_WORK);
                // TASK_CONTACT is a read-only string with no MaxLength.
                this.columnTASK_CONTACT = new global::System.Data.DataColumn("TASK_CONTACT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_CONTACT);
                this.columnTASK_COST_VAR = new global::System.Data.DataColumn("TASK_COST_VAR", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_COST_VAR);
                this.columnTASK_CPI = new global::System.Data.DataColumn("TASK_CPI", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_CPI);
                this.columnTASK_CV = new global::System.Data.DataColumn("TASK_CV", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_CV);
                // TaskCVP and TaskSVP are ints, while TASK_CV and TASK_SV next to them are
                // doubles. Code that unboxes these values must use the type declared here for each
                // one.
                this.columnTaskCVP = new global::System.Data.DataColumn("TaskCVP", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTaskCVP);
                this.columnTASK_START_SLACK = new global::System.Data.DataColumn("TASK_START_SLACK", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_START_SLACK);
                this.columnTASK_FINISH_SLACK = new global::System.Data.DataColumn("TASK_FINISH_SLACK", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_FINISH_SLACK);
                // The three hyperlink strings are read-only and have no MaxLength.
                this.columnTASK_HYPERLINK_FRIENDLY_NAME = new global::System.Data.DataColumn("TASK_HYPERLINK_FRIENDLY_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_HYPERLINK_FRIENDLY_NAME);
                this.columnTASK_HYPERLINK_ADDRESS = new global::System.Data.DataColumn("TASK_HYPERLINK_ADDRESS", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_HYPERLINK_ADDRESS);
                this.columnTASK_HYPERLINK_SUB_ADDRESS = new global::System.Data.DataColumn("TASK_HYPERLINK_SUB_ADDRESS", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_HYPERLINK_SUB_ADDRESS);
                this.columnTASK_IS_ROLLED_UP = new global::System.Data.DataColumn("TASK_IS_ROLLED_UP", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_IS_ROLLED_UP);
                // TASK_NOTES is a read-only string with no length limit set.
                this.columnTASK_NOTES = new global::System.Data.DataColumn("TASK_NOTES", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_NOTES);
                // TASK_SPI, TASK_SV and TASK_TCPI are read-only doubles holding stored values
                // only.
                this.columnTASK_SPI = new global::System.Data.DataColumn("TASK_SPI", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_SPI);
                this.columnTASK_SV = new global::System.Data.DataColumn("TASK_SV", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_SV);
                this.columnTaskSVP = new global::System.Data.DataColumn("TaskSVP", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTaskSVP);
                this.columnTASK_TCPI = new global::System.Data.DataColumn("TASK_TCPI", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_TCPI);
                // TASK_WORK_VAR is the 120th and last column added, so its ordinal is 119.
                // Inserting a column anywhere above it shifts every later ordinal by one and
                // changes the positions seen through ItemArray.
                this.columnTASK_WORK_VAR = new global::System.Data.DataColumn("TASK_WORK_VAR", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_WORK_VAR);
                // The key is added only after both columns are in this table's Columns, because a
                // constraint must reference columns of its own table. Passing true makes it the
                // primary key, so PrimaryKey is TASK_UID then PROJ_UID, and Rows.Find takes the
                // two values in that order. Uniqueness covers the pair. The same TASK_UID under
                // two PROJ_UIDs is accepted, but a second row with an identical pair throws
                // ConstraintException while constraints are enforced.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("TaskKey", new global::System.Data.DataColumn[] {
                                this.columnTASK_UID,
                                this.columnPROJ_UID}, true));
                // Both key columns refuse DBNull. Adding a row that is missing either Guid throws
                // NoNullAllowedException.
                this.columnPROJ_UID.AllowDBNull = false;
                this.columnTASK_UID.AllowDBNull = false;
                // From here on, ReadOnly blocks assignment to the column once its row has been
                // added to the table, and such an assignment throws ReadOnlyException. Values can
                // still be set on a row from NewRow before Rows.Add.
                this.columnTASK_PARENT_UID.ReadOnly = true;
                this.columnTASK_ID.ReadOnly = true;
                this.columnTASK_IS_SUMMARY.ReadOnly = true;
                this.columnTASK_IGNORES_RES_CAL.ReadOnly = true;
                this.columnTASK_IS_CRITICAL.ReadOnly = true;
                this.columnTASK_IS_EXTERNAL.ReadOnly = true;
                this.columnTASK_IS_FROM_FINISH_SUBPROJ.ReadOnly = true;
                this.columnTASK_IS_OVERALLOCATED.ReadOnly = true;
                this.columnTASK_IS_RECURRING.ReadOnly = true;
                this.columnTASK_IS_RECURRING_SUMMARY.ReadOnly = true;
                this.columnTASK_IS_SUBPROJ.ReadOnly = true;
                this.columnTASK_IS_READONLY_SUBPROJ.ReadOnly = true;
                // The default of false is what lets a row from NewRow meet the AllowDBNull rule
                // set just above. Without it, every new row would need this column set by hand
                // before Rows.Add.
                this.columnTASK_LOCKDOWN_BY_MANAGER.AllowDBNull = false;
                this.columnTASK_LOCKDOWN_BY_MANAGER.DefaultValue = ((object)(false));
                // TASK_LEVELING_DELAY_FMT is locked, while TASK_LEVELING_DELAY, its int companion,
                // stays editable.
                this.columnTASK_LEVELING_DELAY_FMT.ReadOnly = true;
                this.columnTASK_DUR_VAR.ReadOnly = true;
                this.columnTASK_EAC.ReadOnly = true;
                this.columnTASK_VAC.ReadOnly = true;
                this.columnTASK_ACT_DUR.ReadOnly = true;
                // TASK_PCT_COMP is locked, but TASK_PCT_WORK_COMP, added right after it, is left
                // writable.
                this.columnTASK_PCT_COMP.ReadOnly = true;
                // Only the overtime and regular work splits are locked here. TASK_WORK,
                // TASK_ACT_WORK and TASK_REM_WORK keep accepting edits.
                this.columnTASK_OVT_WORK.ReadOnly = true;
                this.columnTASK_REG_WORK.ReadOnly = true;
                this.columnTASK_ACT_OVT_WORK.ReadOnly = true;
                this.columnTASK_REM_OVT_WORK.ReadOnly = true;
                this.columnTASK_OVT_COST.ReadOnly = true;
                this.columnTASK_ACT_OVT_COST.ReadOnly = true;
                // TASK_REM_COST is locked, although TASK_REM_WORK is writable.
                this.columnTASK_REM_COST.ReadOnly = true;
                this.columnTASK_REM_OVT_COST.ReadOnly = true;
                // TASK_OUTLINE_NUM and TASK_CAL_UID are locked, while TASK_OUTLINE_LEVEL stays
                // writable.
                this.columnTASK_OUTLINE_NUM.ReadOnly = true;
                this.columnTASK_CAL_UID.ReadOnly = true;
                // The scheduled start and finish block and their variances are locked as one
                // group, down to the late dates.
                this.columnTASK_START_DATE.ReadOnly = true;
                this.columnTASK_START_VAR.ReadOnly = true;
                this.columnTASK_FINISH_DATE.ReadOnly = true;
                this.columnTASK_FINISH_VAR.ReadOnly = true;
                this.columnTASK_RESUME_DATE.ReadOnly = true;
                this.columnTASK_STOP_DATE.ReadOnly = true;
                this.columnTASK_PRELEVELED_START.ReadOnly = true;
                this.columnTASK_PRELEVELED_FINISH.ReadOnly = true;
                this.columnTASK_EARLY_START.ReadOnly = true;
                this.columnTASK_EARLY_FINISH.ReadOnly = true;
                this.columnTASK_LATE_START.ReadOnly = true;
                this.columnTASK_LATE_FINISH.ReadOnly = true;
                // All six TB_ columns are locked.
                this.columnTB_START.ReadOnly = true;
                this.columnTB_FINISH.ReadOnly = true;
                this.columnTB_COST.ReadOnly = true;
                this.columnTB_WORK.ReadOnly = true;
                this.columnTB_DUR.ReadOnly = true;
                this.columnTB_DUR_FMT.ReadOnly = true;
                // The three earned-value doubles and both slack ints are locked.
                this.columnTASK_BCWS.ReadOnly = true;
                this.columnTASK_BCWP.ReadOnly = true;
                this.columnTASK_ACWP.ReadOnly = true;
                this.columnTASK_FREE_SLACK.ReadOnly = true;
                this.columnTASK_TOTAL_SLACK.ReadOnly = true;
                this.columnTASK_HAS_LINKED_FIELDS.ReadOnly = true;
                // The four WOBJ_ counts are locked.
                this.columnWOBJ_DOC_REF_CNT.ReadOnly = true;
                this.columnWOBJ_ISSUE_REF_CNT.ReadOnly = true;
                this.columnWOBJ_RISK_REF_CNT.ReadOnly = true;
                this.columnWOBJ_OTHER_REF_CNT.ReadOnly = true;
                // Both row dates are locked, and neither one changes when other columns are
                // edited.
                this.columnCREATED_DATE.ReadOnly = true;
                this.columnMOD_DATE.ReadOnly = true;
                // Every PROJ_ column except the key PROJ_UID is locked.
                this.columnPROJ_NAME.ReadOnly = true;
                this.columnPROJ_TYPE.ReadOnly = true;
                this.columnPROJ_OPT_CURRENCY_DIGITS.ReadOnly = true;
                this.columnPROJ_OPT_CURRENCY_POSITION.ReadOnly = true;
                this.columnPROJ_OPT_CURRENCY_SYMBOL.ReadOnly = true;
                // TASK_EXT_PROJ_UID and the budget columns are locked, along with TASK_IS_NULL
                // between them.
                this.columnTASK_EXT_PROJ_UID.ReadOnly = true;
                this.columnTASK_BUDGET_COST.ReadOnly = true;
                this.columnTASK_IS_NULL.ReadOnly = true;
                this.columnTASK_BUDGET_WORK.ReadOnly = true;
                this.columnTASK_CONTACT.ReadOnly = true;
                this.columnTASK_COST_VAR.ReadOnly = true;
                // TASK_CPI, TASK_CV and the int TaskCVP are locked, together with the two slack
                // ints after them.
                this.columnTASK_CPI.ReadOnly = true;
                this.columnTASK_CV.ReadOnly = true;
                this.columnTaskCVP.ReadOnly = true;
                this.columnTASK_START_SLACK.ReadOnly = true;
                this.columnTASK_FINISH_SLACK.ReadOnly = true;
                // The hyperlink strings, TASK_IS_ROLLED_UP and TASK_NOTES are locked.
                this.columnTASK_HYPERLINK_FRIENDLY_NAME.ReadOnly = true;
                this.columnTASK_HYPERLINK_ADDRESS.ReadOnly = true;
                this.columnTASK_HYPERLINK_SUB_ADDRESS.ReadOnly = true;
                this.columnTASK_IS_ROLLED_UP.ReadOnly = true;
                this.columnTASK_NOTES.ReadOnly = true;
                this.columnTASK_SPI.ReadOnly = true;
                this.columnTASK_SV.ReadOnly = true;
                this.columnTaskSVP.ReadOnly = true;
                this.columnTASK_TCPI.ReadOnly = true;
                // This is the last ReadOnly setting, and no column here has ReadOnly turned back
                // off. To edit one of these columns on an attached row, a caller must first set
                // that column's ReadOnly property to false.
                this.columnTASK_WORK_VAR.ReadOnly = true;
            }
        }
    }
}
