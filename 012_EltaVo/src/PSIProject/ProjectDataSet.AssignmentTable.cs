/*
 * Defines the assignment table nested inside a generated typed DataSet, where each row combines
 * assignment, task, resource and project values under a fixed set of columns. AddAssignmentRow
 * takes one argument per column, copies them into a fresh row by position and attaches it.
 * FindByASSN_UIDPROJ_UID looks a row up by its two Guid key values. Each column is also cached in
 * a private field, and InitVars fills those fields by looking each column up by name. Clone and
 * CreateInstance let the base DataTable copy machinery produce another AssignmentDataTable, and
 * Clone reruns InitVars so the copy's cached fields point at its own columns.
 */
namespace EltaVo.PSIProject {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("ProjectDataSet")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    public partial class ProjectDataSet : global::System.Data.DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class AssignmentDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            /// <summary>
            /// Each column field stays null until InitVars runs, and then holds the DataColumn of
            /// the same name from this table's own Columns collection; a field taken from another
            /// table instance points at that table's columns.
            /// </summary>
            private global::System.Data.DataColumn columnPROJ_UID;
            
            /// <summary>
            /// AddAssignmentRow accepts this column's value as a Guid, the same type used for the
            /// other identifier columns such as PROJ_UID and RES_UID.
            /// </summary>
            private global::System.Data.DataColumn columnTASK_UID;
            
            /// <summary>
            /// ASSN_UID is the first value FindByASSN_UIDPROJ_UID passes to Rows.Find, ahead of
            /// PROJ_UID.
            /// </summary>
            private global::System.Data.DataColumn columnASSN_UID;
            
            private global::System.Data.DataColumn columnRES_UID;
            
            private global::System.Data.DataColumn columnASSN_PARENT_UID;
            
            /// <summary>
            /// AddAssignmentRow supplies this column and ASSN_ACT_FINISH as DateTime values, so the
            /// row always receives a concrete date here and never a null.
            /// </summary>
            private global::System.Data.DataColumn columnASSN_ACT_START;
            
            private global::System.Data.DataColumn columnASSN_ACT_FINISH;
            
            private global::System.Data.DataColumn columnASSN_WORK_CONTOUR;
            
            /// <summary>
            /// AddAssignmentRow takes ASSN_DELAY, ASSN_LEVELING_DELAY and ASSN_WORK_CONTOUR as int,
            /// unlike the work and cost columns, which are passed as double.
            /// </summary>
            private global::System.Data.DataColumn columnASSN_DELAY;
            
            private global::System.Data.DataColumn columnASSN_LEVELING_DELAY;
            
            private global::System.Data.DataColumn columnASSN_COST_RATE_TABLE;
            
            private global::System.Data.DataColumn columnASSN_UNITS;
            
            /// <summary>
            /// The work columns from ASSN_WORK to ASSN_REM_OVT_WORK are all passed as double and
            /// sit next to one another in the value array, so their relative order there decides
            /// which column each value reaches.
            /// </summary>
            private global::System.Data.DataColumn columnASSN_WORK;
            
            private global::System.Data.DataColumn columnASSN_ACT_WORK;
            
            private global::System.Data.DataColumn columnASSN_REG_WORK;
            
            private global::System.Data.DataColumn columnASSN_OVT_WORK;
            
            private global::System.Data.DataColumn columnASSN_REM_WORK;
            
            private global::System.Data.DataColumn columnASSN_ACT_OVT_WORK;
            
            private global::System.Data.DataColumn columnASSN_REM_OVT_WORK;
            
            private global::System.Data.DataColumn columnASSN_START_DATE;
            
            private global::System.Data.DataColumn columnASSN_FINISH_DATE;
            
            /// <summary>
            /// The AB_ columns form their own group among the ASSN_ columns and keep the same
            /// relative position in the field list, the value array and InitVars.
            /// </summary>
            private global::System.Data.DataColumn columnAB_WORK;
            
            private global::System.Data.DataColumn columnAB_START;
            
            private global::System.Data.DataColumn columnAB_FINISH;
            
            private global::System.Data.DataColumn columnAB_COST_PER_USE;
            
            private global::System.Data.DataColumn columnAB_COST;
            
            private global::System.Data.DataColumn columnASSN_RESUME_DATE;
            
            private global::System.Data.DataColumn columnASSN_STOP_DATE;
            
            private global::System.Data.DataColumn columnASSN_ENTSUMPROJID;
            
            private global::System.Data.DataColumn columnASSN_COST;
            
            private global::System.Data.DataColumn columnASSN_ACT_COST;
            
            private global::System.Data.DataColumn columnASSN_ACT_OVT_COST;
            
            private global::System.Data.DataColumn columnASSN_REM_COST;
            
            private global::System.Data.DataColumn columnASSN_REM_OVT_COST;
            
            private global::System.Data.DataColumn columnASSN_OVT_COST;
            
            /// <summary>
            /// TASK_NAME and RES_NAME are the first string columns in the value array; as reference
            /// types they are the only kind of argument that can carry null.
            /// </summary>
            private global::System.Data.DataColumn columnTASK_NAME;
            
            private global::System.Data.DataColumn columnRES_NAME;
            
            private global::System.Data.DataColumn columnASSN_PCT_WORK_COMPLETE;
            
            private global::System.Data.DataColumn columnASSN_ACWP;
            
            private global::System.Data.DataColumn columnASSN_BCWP;
            
            private global::System.Data.DataColumn columnASSN_BCWS;
            
            /// <summary>
            /// ASSN_BOOKING_TYPE is passed as short and ASSN_DEMAND_REQ as byte, so the values
            /// AddAssignmentRow supplies for these two columns are limited to those types' ranges.
            /// </summary>
            private global::System.Data.DataColumn columnASSN_BOOKING_TYPE;
            
            private global::System.Data.DataColumn columnASSN_DEMAND_REQ;
            
            private global::System.Data.DataColumn columnASSN_MATERIAL_RATE_FMT;
            
            private global::System.Data.DataColumn columnASSN_DELAY_FMT;
            
            private global::System.Data.DataColumn columnASSN_START_VAR;
            
            private global::System.Data.DataColumn columnASSN_FINISH_VAR;
            
            /// <summary>
            /// The bool columns from ASSN_HAS_LINKED_FIELDS through ASSN_UPDATE_NEEDED sit next to
            /// each other in the value array, so swapping two of them would store each flag in the
            /// wrong column without any error.
            /// </summary>
            private global::System.Data.DataColumn columnASSN_HAS_LINKED_FIELDS;
            
            /// <summary>
            /// The field name keeps the WASSN_ prefix of its column, and InitVars looks up the
            /// column by that exact name.
            /// </summary>
            private global::System.Data.DataColumn columnWASSN_LOCKDOWN_BY_MANAGER;
            
            private global::System.Data.DataColumn columnASSN_IS_CONFIRMED;
            
            private global::System.Data.DataColumn columnASSN_IS_PUBLISHED;
            
            private global::System.Data.DataColumn columnASSN_IS_OVERALLOCATED;
            
            private global::System.Data.DataColumn columnASSN_RES_TYPE;
            
            private global::System.Data.DataColumn columnASSN_RESPONSE_PENDING;
            
            private global::System.Data.DataColumn columnASSN_UPDATE_NEEDED;
            
            private global::System.Data.DataColumn columnRES_UID_OWNER;
            
            private global::System.Data.DataColumn columnASSN_BUDGET_COST;
            
            private global::System.Data.DataColumn columnASSN_BUDGET_WORK;
            
            /// <summary>
            /// PROJ_NAME and the three PROJ_OPT_CURRENCY_ columns hold project-level values, so
            /// every assignment row carries its own copy of them.
            /// </summary>
            private global::System.Data.DataColumn columnPROJ_NAME;
            
            private global::System.Data.DataColumn columnPROJ_OPT_CURRENCY_DIGITS;
            
            private global::System.Data.DataColumn columnPROJ_OPT_CURRENCY_POSITION;
            
            private global::System.Data.DataColumn columnPROJ_OPT_CURRENCY_SYMBOL;
            
            private global::System.Data.DataColumn columnASSN_COST_VAR;
            
            private global::System.Data.DataColumn columnASSN_CV;
            
            private global::System.Data.DataColumn columnASSN_HYPERLINK_FRIENDLY_NAME;
            
            private global::System.Data.DataColumn columnASSN_HYPERLINK_ADDRESS;
            
            /// <summary>
            /// This column's name uses mixed case rather than the upper-case pattern of its
            /// neighbours, and InitVars looks it up with exactly that spelling.
            /// </summary>
            private global::System.Data.DataColumn columnAssignmentHyperlinkHref;
            
            private global::System.Data.DataColumn columnASSN_NOTES;
            
            private global::System.Data.DataColumn columnASSN_SV;
            
            private global::System.Data.DataColumn columnASSN_VAC;
            
            private global::System.Data.DataColumn columnASSN_WORK_VAR;
            
            private global::System.Data.DataColumn columnRES_MATERIAL_LABEL;
            
            private global::System.Data.DataColumn columnRES_BOOKING_TYPE;
            
            private global::System.Data.DataColumn columnRES_TYPE;
            
            private global::System.Data.DataColumn columnRES_GROUP;
            
            /// <summary>
            /// ResourceIsGeneric is passed as a bool, next to the RES_ columns that carry int and
            /// string values.
            /// </summary>
            private global::System.Data.DataColumn columnResourceIsGeneric;
            
            private global::System.Data.DataColumn columnMOD_DATE;
            
            /// <summary>
            /// CREATED_DATE is the seventy-eighth and last column field; in AddAssignmentRow's
            /// value array it has index 77.
            /// </summary>
            private global::System.Data.DataColumn columnCREATED_DATE;

            /// <summary>
            /// Builds a complete row in one call: the arguments are gathered in declared column
            /// order, written into a new row all at once and added to Rows, so the caller gets back
            /// an attached row.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public AssignmentRow AddAssignmentRow(System.Guid PROJ_UID, System.Guid TASK_UID, System.Guid ASSN_UID, System.Guid RES_UID, System.Guid ASSN_PARENT_UID, System.DateTime ASSN_ACT_START, System.DateTime ASSN_ACT_FINISH, int ASSN_WORK_CONTOUR, int ASSN_DELAY, int ASSN_LEVELING_DELAY, int ASSN_COST_RATE_TABLE, double ASSN_UNITS, double ASSN_WORK, double ASSN_ACT_WORK, double ASSN_REG_WORK, double ASSN_OVT_WORK, double ASSN_REM_WORK, double ASSN_ACT_OVT_WORK, double ASSN_REM_OVT_WORK, System.DateTime ASSN_START_DATE, System.DateTime ASSN_FINISH_DATE, double AB_WORK, System.DateTime AB_START, System.DateTime AB_FINISH, double AB_COST_PER_USE, double AB_COST, System.DateTime ASSN_RESUME_DATE, System.DateTime ASSN_STOP_DATE, int ASSN_ENTSUMPROJID, double ASSN_COST, double ASSN_ACT_COST, double ASSN_ACT_OVT_COST, double ASSN_REM_COST, double ASSN_REM_OVT_COST, double ASSN_OVT_COST, string TASK_NAME, string RES_NAME, int ASSN_PCT_WORK_COMPLETE, double ASSN_ACWP, double ASSN_BCWP, double ASSN_BCWS, short ASSN_BOOKING_TYPE, byte ASSN_DEMAND_REQ, short ASSN_MATERIAL_RATE_FMT, short ASSN_DELAY_FMT, int ASSN_START_VAR, int ASSN_FINISH_VAR, bool ASSN_HAS_LINKED_FIELDS, bool WASSN_LOCKDOWN_BY_MANAGER, bool ASSN_IS_CONFIRMED, bool ASSN_IS_PUBLISHED, bool ASSN_IS_OVERALLOCATED, bool ASSN_RES_TYPE, bool ASSN_RESPONSE_PENDING, bool ASSN_UPDATE_NEEDED, System.Guid RES_UID_OWNER, double ASSN_BUDGET_COST, double ASSN_BUDGET_WORK, string PROJ_NAME, int PROJ_OPT_CURRENCY_DIGITS, int PROJ_OPT_CURRENCY_POSITION, string PROJ_OPT_CURRENCY_SYMBOL, double ASSN_COST_VAR, double ASSN_CV, string ASSN_HYPERLINK_FRIENDLY_NAME, string ASSN_HYPERLINK_ADDRESS, string AssignmentHyperlinkHref, string ASSN_NOTES, double ASSN_SV, double ASSN_VAC, double ASSN_WORK_VAR, string RES_MATERIAL_LABEL, int RES_BOOKING_TYPE, int RES_TYPE, string RES_GROUP, bool ResourceIsGeneric, System.DateTime MOD_DATE, System.DateTime CREATED_DATE) {
                // NewRow creates a detached row that follows this table's schema, and the cast
                // assumes it yields an AssignmentRow.
                AssignmentRow rowAssignmentRow = ((AssignmentRow)(this.NewRow()));
                // ItemArray assigns by position, so this array's order must match the order of the
                // table's columns: index 0 goes to PROJ_UID, index 11 to ASSN_UNITS and index 77
                // to CREATED_DATE. Moving two entries of the same type, such as ASSN_ACT_WORK and
                // ASSN_REG_WORK, would store each in the other's column without any error.
                object[] columnValuesArray = new object[] {
                        PROJ_UID,
                        TASK_UID,
                        ASSN_UID,
                        RES_UID,
                        ASSN_PARENT_UID,
                        ASSN_ACT_START,
                        ASSN_ACT_FINISH,
                        ASSN_WORK_CONTOUR,
                        ASSN_DELAY,
                        ASSN_LEVELING_DELAY,
                        ASSN_COST_RATE_TABLE,
                        ASSN_UNITS,
                        ASSN_WORK,
                        ASSN_ACT_WORK,
                        ASSN_REG_WORK,
                        ASSN_OVT_WORK,
                        ASSN_REM_WORK,
                        ASSN_ACT_OVT_WORK,
                        ASSN_REM_OVT_WORK,
                        ASSN_START_DATE,
                        ASSN_FINISH_DATE,
                        AB_WORK,
                        AB_START,
                        AB_FINISH,
                        AB_COST_PER_USE,
                        AB_COST,
                        ASSN_RESUME_DATE,
                        ASSN_STOP_DATE,
                        ASSN_ENTSUMPROJID,
                        ASSN_COST,
                        ASSN_ACT_COST,
                        ASSN_ACT_OVT_COST,
                        ASSN_REM_COST,
                        ASSN_REM_OVT_COST,
                        ASSN_OVT_COST,
                        TASK_NAME,
                        RES_NAME,
                        ASSN_PCT_WORK_COMPLETE,
                        ASSN_ACWP,
                        ASSN_BCWP,
                        ASSN_BCWS,
                        ASSN_BOOKING_TYPE,
                        ASSN_DEMAND_REQ,
                        ASSN_MATERIAL_RATE_FMT,
                        ASSN_DELAY_FMT,
                        ASSN_START_VAR,
                        ASSN_FINISH_VAR,
                        ASSN_HAS_LINKED_FIELDS,
                        WASSN_LOCKDOWN_BY_MANAGER,
                        ASSN_IS_CONFIRMED,
                        ASSN_IS_PUBLISHED,
                        ASSN_IS_OVERALLOCATED,
                        ASSN_RES_TYPE,
                        ASSN_RESPONSE_PENDING,
                        ASSN_UPDATE_NEEDED,
                        RES_UID_OWNER,
                        ASSN_BUDGET_COST,
                        ASSN_BUDGET_WORK,
                        PROJ_NAME,
                        PROJ_OPT_CURRENCY_DIGITS,
                        PROJ_OPT_CURRENCY_POSITION,
                        PROJ_OPT_CURRENCY_SYMBOL,
                        ASSN_COST_VAR,
                        ASSN_CV,
                        ASSN_HYPERLINK_FRIENDLY_NAME,
                        ASSN_HYPERLINK_ADDRESS,
                        AssignmentHyperlinkHref,
                        ASSN_NOTES,
                        ASSN_SV,
                        ASSN_VAC,
                        ASSN_WORK_VAR,
                        RES_MATERIAL_LABEL,
                        RES_BOOKING_TYPE,
                        RES_TYPE,
                        RES_GROUP,
                        ResourceIsGeneric,
                        MOD_DATE,
                        CREATED_DATE};
                // Setting ItemArray writes all 78 values in one step, and DataRow can throw
                // ArgumentException if the array is longer than the column count or a value cannot
                // be converted to its column's type.
                rowAssignmentRow.ItemArray = columnValuesArray;
                // Adding the row attaches it to the table with the Added row state, and Rows.Add
                // is where DataTable checks constraints, so a row that repeats an existing key
                // value can throw ConstraintException.
                this.Rows.Add(rowAssignmentRow);
                // The caller gets the same row instance that was just added, already attached, so
                // changes made through it affect the table.
                return rowAssignmentRow;
            }
            
            /// <summary>
            /// Looks up a single row by its key values through Rows.Find, returning null when no
            /// row matches; if the table has no primary key, Rows.Find throws
            /// MissingPrimaryKeyException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public AssignmentRow FindByASSN_UIDPROJ_UID(System.Guid ASSN_UID, System.Guid PROJ_UID) {
                // The key values are passed positionally as ASSN_UID first and PROJ_UID second,
                // and Rows.Find matches them against the primary key columns in that order;
                // calling it with the two Guids swapped looks for a different key and usually
                // returns null.
                return ((AssignmentRow)(this.Rows.Find(new object[] {
                            ASSN_UID,
                            PROJ_UID})));
            }

            /// <summary>
            /// Implementing the non-generic IEnumerable lets a foreach loop run over the table
            /// itself and yield its rows; each item comes out typed as object, so callers have to
            /// cast it to AssignmentRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                // The enumerator comes straight from Rows, so it walks the same rows in the same
                // order as the table's row collection and gives no typed view of its own.
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// Returns a table with the same schema and no rows; overriding Clone makes the copy's
            /// cached column fields refer to the copy's own columns instead of staying null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                // base.Clone builds the new instance through CreateInstance, which is why the
                // result can be cast to AssignmentDataTable here.
                AssignmentDataTable cln = ((AssignmentDataTable)(base.Clone()));
                // The cloned table has fresh DataColumn objects, so its column fields must be
                // filled again by name; without this call they would stay null in the copy.
                cln.InitVars();
                return cln;
            }
            
            /// <summary>
            /// The base DataTable calls this factory when it needs a new instance of the same type,
            /// as in Clone, so copies come out as AssignmentDataTable and not as a plain DataTable.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                // The parameterless constructor is used here, and the base copy logic then brings
                // over the column schema.
                return new AssignmentDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                // Each lookup uses the same name as the field's suffix, so renaming a column in
                // the schema without changing this string would leave the field null.
                this.columnPROJ_UID = base.Columns["PROJ_UID"];
                this.columnTASK_UID = base.Columns["TASK_UID"];
                this.columnASSN_UID = base.Columns["ASSN_UID"];
                this.columnRES_UID = base.Columns["RES_UID"];
                this.columnASSN_PARENT_UID = base.Columns["ASSN_PARENT_UID"];
                this.columnASSN_ACT_START = base.Columns["ASSN_ACT_START"];
                this.columnASSN_ACT_FINISH = base.Columns["ASSN_ACT_FINISH"];
                this.columnASSN_WORK_CONTOUR = base.Columns["ASSN_WORK_CONTOUR"];
                this.columnASSN_DELAY = base.Columns["ASSN_DELAY"];
                this.columnASSN_LEVELING_DELAY = base.Columns["ASSN_LEVELING_DELAY"];
                this.columnASSN_COST_RATE_TABLE = base.Columns["ASSN_COST_RATE_TABLE"];
                this.columnASSN_UNITS = base.Columns["ASSN_UNITS"];
                this.columnASSN_WORK = base.Columns["ASSN_WORK"];
                this.columnASSN_ACT_WORK = base.Columns["ASSN_ACT_WORK"];
                this.columnASSN_REG_WORK = base.Columns["ASSN_REG_WORK"];
                this.columnASSN_OVT_WORK = base.Columns["ASSN_OVT_WORK"];
                this.columnASSN_REM_WORK = base.Columns["ASSN_REM_WORK"];
                this.columnASSN_ACT_OVT_WORK = base.Columns["ASSN_ACT_OVT_WORK"];
                this.columnASSN_REM_OVT_WORK = base.Columns["ASSN_REM_OVT_WORK"];
                this.columnASSN_START_DATE = base.Columns["ASSN_START_DATE"];
                this.columnASSN_FINISH_DATE = base.Columns["ASSN_FINISH_DATE"];
                this.columnAB_WORK = base.Columns["AB_WORK"];
                this.columnAB_START = base.Columns["AB_START"];
                this.columnAB_FINISH = base.Columns["AB_FINISH"];
                this.columnAB_COST_PER_USE = base.Columns["AB_COST_PER_USE"];
                this.columnAB_COST = base.Columns["AB_COST"];
                this.columnASSN_RESUME_DATE = base.Columns["ASSN_RESUME_DATE"];
                this.columnASSN_STOP_DATE = base.Columns["ASSN_STOP_DATE"];
                this.columnASSN_ENTSUMPROJID = base.Columns["ASSN_ENTSUMPROJID"];
                this.columnASSN_COST = base.Columns["ASSN_COST"];
                this.columnASSN_ACT_COST = base.Columns["ASSN_ACT_COST"];
                this.columnASSN_ACT_OVT_COST = base.Columns["ASSN_ACT_OVT_COST"];
                this.columnASSN_REM_COST = base.Columns["ASSN_REM_COST"];
                this.columnASSN_REM_OVT_COST = base.Columns["ASSN_REM_OVT_COST"];
                this.columnASSN_OVT_COST = base.Columns["ASSN_OVT_COST"];
                this.columnTASK_NAME = base.Columns["TASK_NAME"];
                this.columnRES_NAME = base.Columns["RES_NAME"];
                this.columnASSN_PCT_WORK_COMPLETE = base.Columns["ASSN_PCT_WORK_COMPLETE"];
                this.columnASSN_ACWP = base.Columns["ASSN_ACWP"];
                this.columnASSN_BCWP = base.Columns["ASSN_BCWP"];
                this.columnASSN_BCWS = base.Columns["ASSN_BCWS"];
                this.columnASSN_BOOKING_TYPE = base.Columns["ASSN_BOOKING_TYPE"];
                this.columnASSN_DEMAND_REQ = base.Columns["ASSN_DEMAND_REQ"];
                this.columnASSN_MATERIAL_RATE_FMT = base.Columns["ASSN_MATERIAL_RATE_FMT"];
                this.columnASSN_DELAY_FMT = base.Columns["ASSN_DELAY_FMT"];
                this.columnASSN_START_VAR = base.Columns["ASSN_START_VAR"];
                this.columnASSN_FINISH_VAR = base.Columns["ASSN_FINISH_VAR"];
                this.columnASSN_HAS_LINKED_FIELDS = base.Columns["ASSN_HAS_LINKED_FIELDS"];
                this.columnWASSN_LOCKDOWN_BY_MANAGER = base.Columns["WASSN_LOCKDOWN_BY_MANAGER"];
                this.columnASSN_IS_CONFIRMED = base.Columns["ASSN_IS_CONFIRMED"];
                this.columnASSN_IS_PUBLISHED = base.Columns["ASSN_IS_PUBLISHED"];
                this.columnASSN_IS_OVERALLOCATED = base.Columns["ASSN_IS_OVERALLOCATED"];
                this.columnASSN_RES_TYPE = base.Columns["ASSN_RES_TYPE"];
                this.columnASSN_RESPONSE_PENDING = base.Columns["ASSN_RESPONSE_PENDING"];
                this.columnASSN_UPDATE_NEEDED = base.Columns["ASSN_UPDATE_NEEDED"];
                this.columnRES_UID_OWNER = base.Columns["RES_UID_OWNER"];
                this.columnASSN_BUDGET_COST = base.Columns["ASSN_BUDGET_COST"];
                this.columnASSN_BUDGET_WORK = base.Columns["ASSN_BUDGET_WORK"];
                this.columnPROJ_NAME = base.Columns["PROJ_NAME"];
                this.columnPROJ_OPT_CURRENCY_DIGITS = base.Columns["PROJ_OPT_CURRENCY_DIGITS"];
                this.columnPROJ_OPT_CURRENCY_POSITION = base.Columns["PROJ_OPT_CURRENCY_POSITION"];
                this.columnPROJ_OPT_CURRENCY_SYMBOL = base.Columns["PROJ_OPT_CURRENCY_SYMBOL"];
                this.columnASSN_COST_VAR = base.Columns["ASSN_COST_VAR"];
                this.columnASSN_CV = base.Columns["ASSN_CV"];
                this.columnASSN_HYPERLINK_FRIENDLY_NAME = base.Columns["ASSN_HYPERLINK_FRIENDLY_NAME"];
                this.columnASSN_HYPERLINK_ADDRESS = base.Columns["ASSN_HYPERLINK_ADDRESS"];
                // The string "AssignmentHyperlinkHref" must match the column name used by the
                // schema; its mixed case has to be kept, even though the other names here are
                // upper case.
                this.columnAssignmentHyperlinkHref = base.Columns["AssignmentHyperlinkHref"];
                this.columnASSN_NOTES = base.Columns["ASSN_NOTES"];
                this.columnASSN_SV = base.Columns["ASSN_SV"];
                this.columnASSN_VAC = base.Columns["ASSN_VAC"];
                this.columnASSN_WORK_VAR = base.Columns["ASSN_WORK_VAR"];
                this.columnRES_MATERIAL_LABEL = base.Columns["RES_MATERIAL_LABEL"];
                this.columnRES_BOOKING_TYPE = base.Columns["RES_BOOKING_TYPE"];
                this.columnRES_TYPE = base.Columns["RES_TYPE"];
                this.columnRES_GROUP = base.Columns["RES_GROUP"];
                this.columnResourceIsGeneric = base.Columns["ResourceIsGeneric"];
                this.columnMOD_DATE = base.Columns["MOD_DATE"];
                // CREATED_DATE is the last lookup, which completes the 78 assignments, one for
                // each column field declared above.
                this.columnCREATED_DATE = base.Columns["CREATED_DATE"];
            }
        }
    }
}

#pragma warning restore 1591
