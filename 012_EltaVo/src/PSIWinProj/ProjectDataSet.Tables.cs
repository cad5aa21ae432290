/*
 * Describes project data as a DataSet subclass with nested table and row types: a static method
 * builds an XML schema type for the DataSet, a Project table's constructor gives it its name, a
 * Task table caches its columns in fields, and a Project row keeps a typed link to its table. A
 * Task table is made either fresh, by running InitClass between BeginInit and EndInit, or from an
 * existing DataTable whose table-level settings it copies without taking columns or rows. The
 * column fields are filled only by InitVars, which looks each column up by name, so InitVars has
 * to run after the columns exist and before any code reads the fields. Enumerating a Task table
 * walks its Rows collection, and each ProjectRow casts its owning table once and keeps it.
 */
namespace EltaVo.PSIWinProj {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class ProjectDataSet : global::System.Data.DataSet {
        
        /// <summary>
        /// Returns a complex type whose content is a sequence holding one xs:any wildcard bound to
        /// this DataSet's namespace, so any element in that namespace is accepted as content. A new
        /// set of schema objects is built on every call, so two calls never return the same
        /// instance.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedDataSetSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
            // A fresh instance is created here only so its Namespace can be read below; nothing
            // else from it is used.
            ProjectDataSet ds = new ProjectDataSet();
            global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
            global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
            global::System.Xml.Schema.XmlSchemaAny any = new global::System.Xml.Schema.XmlSchemaAny();
            // Reading the namespace from an instance keeps the wildcard in step with whatever
            // namespace the DataSet declares, instead of a literal that could differ from it.
            any.Namespace = ds.Namespace;
            sequence.Items.Add(any);
            // Setting the sequence as the particle gives the type its content model; a complex
            // type with no particle has empty content and would accept no child elements.
            type.Particle = sequence;
            return type;
        }
        
        public partial class ProjectDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            /// <summary>
            /// Creates an empty table named Project; DataSet.Tables lookups by name and the table's
            /// XML element name both use this value.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public ProjectDataTable() {
                this.TableName = "Project";
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class TaskDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            /// <summary>
            /// Each field below caches one DataColumn of the Task table so code can reach a column
            /// without a name lookup each time. All of them stay null until InitVars assigns them,
            /// and any whose name is not in Columns at that moment stays null.
            /// </summary>
            private global::System.Data.DataColumn columnPROJ_UID;
            private global::System.Data.DataColumn columnTASK_UID;
            private global::System.Data.DataColumn columnTASK_PARENT_UID;
            private global::System.Data.DataColumn columnTASK_NAME;
            private global::System.Data.DataColumn columnTASK_ID;
            private global::System.Data.DataColumn columnTASK_IS_MILESTONE;
            private global::System.Data.DataColumn columnTASK_IS_SUMMARY;
            private global::System.Data.DataColumn columnTASK_IS_MARKED;
            private global::System.Data.DataColumn columnTASK_IGNORES_RES_CAL;
            private global::System.Data.DataColumn columnTASK_IS_EFFORT_DRIVEN;
            private global::System.Data.DataColumn columnTASK_IS_CRITICAL;
            private global::System.Data.DataColumn columnTASK_IS_EXTERNAL;
            private global::System.Data.DataColumn columnTASK_IS_FROM_FINISH_SUBPROJ;
            private global::System.Data.DataColumn columnTASK_IS_OVERALLOCATED;
            private global::System.Data.DataColumn columnTASK_IS_RECURRING;
            private global::System.Data.DataColumn columnTASK_IS_RECURRING_SUMMARY;
            private global::System.Data.DataColumn columnTASK_IS_SUBPROJ;
            private global::System.Data.DataColumn columnTASK_IS_READONLY_SUBPROJ;
            private global::System.Data.DataColumn columnTASK_LOCKDOWN_BY_MANAGER;
            private global::System.Data.DataColumn columnTASK_LEVELING_DELAY;
            private global::System.Data.DataColumn columnTASK_LEVELING_DELAY_FMT;
            private global::System.Data.DataColumn columnTASK_LEVELING_CAN_SPLIT;
            private global::System.Data.DataColumn columnTASK_LEVELING_ADJUSTS_ASSN;
            private global::System.Data.DataColumn columnTASK_DUR_IS_EST;
            private global::System.Data.DataColumn columnTASK_DUR;
            private global::System.Data.DataColumn columnTASK_DUR_FMT;
            private global::System.Data.DataColumn columnTASK_DUR_VAR;
            private global::System.Data.DataColumn columnTASK_EAC;
            private global::System.Data.DataColumn columnTASK_VAC;
            private global::System.Data.DataColumn columnTASK_ACT_DUR;
            private global::System.Data.DataColumn columnTASK_REM_DUR;
            private global::System.Data.DataColumn columnTASK_CONSTRAINT_TYPE;
            private global::System.Data.DataColumn columnTASK_CONSTRAINT_DATE;
            private global::System.Data.DataColumn columnTASK_ACT_START;
            private global::System.Data.DataColumn columnTASK_ACT_FINISH;
            private global::System.Data.DataColumn columnTASK_PRIORITY;
            private global::System.Data.DataColumn columnTASK_PCT_COMP;
            private global::System.Data.DataColumn columnTASK_PCT_WORK_COMP;
            private global::System.Data.DataColumn columnTASK_TYPE;
            private global::System.Data.DataColumn columnTASK_FIXED_COST_ACCRUAL;
            private global::System.Data.DataColumn columnTASK_DEADLINE;
            private global::System.Data.DataColumn columnTASK_WORK;
            private global::System.Data.DataColumn columnTASK_OVT_WORK;
            private global::System.Data.DataColumn columnTASK_REG_WORK;
            private global::System.Data.DataColumn columnTASK_ACT_WORK;
            private global::System.Data.DataColumn columnTASK_ACT_OVT_WORK;
            private global::System.Data.DataColumn columnTASK_REM_WORK;
            private global::System.Data.DataColumn columnTASK_REM_OVT_WORK;
            private global::System.Data.DataColumn columnTASK_COST;
            private global::System.Data.DataColumn columnTASK_OVT_COST;
            private global::System.Data.DataColumn columnTASK_FIXED_COST;
            private global::System.Data.DataColumn columnTASK_ACT_COST;
            private global::System.Data.DataColumn columnTASK_ACT_OVT_COST;
            private global::System.Data.DataColumn columnTASK_REM_COST;
            private global::System.Data.DataColumn columnTASK_REM_OVT_COST;
            private global::System.Data.DataColumn columnTASK_PHY_PCT_COMP;
            private global::System.Data.DataColumn columnTASK_EVMETHOD;
            private global::System.Data.DataColumn columnTASK_OUTLINE_LEVEL;
            private global::System.Data.DataColumn columnTASK_OUTLINE_NUM;
            private global::System.Data.DataColumn columnTASK_CAL_UID;
            private global::System.Data.DataColumn columnTASK_START_DATE;
            private global::System.Data.DataColumn columnTASK_START_VAR;
            private global::System.Data.DataColumn columnTASK_FINISH_DATE;
            private global::System.Data.DataColumn columnTASK_FINISH_VAR;
            private global::System.Data.DataColumn columnTASK_RESUME_DATE;
            private global::System.Data.DataColumn columnTASK_STOP_DATE;
            private global::System.Data.DataColumn columnTASK_PRELEVELED_START;
            private global::System.Data.DataColumn columnTASK_PRELEVELED_FINISH;
            private global::System.Data.DataColumn columnTASK_EARLY_START;
            private global::System.Data.DataColumn columnTASK_EARLY_FINISH;
            private global::System.Data.DataColumn columnTASK_LATE_START;
            private global::System.Data.DataColumn columnTASK_LATE_FINISH;
            private global::System.Data.DataColumn columnTB_START;
            private global::System.Data.DataColumn columnTB_FINISH;
            private global::System.Data.DataColumn columnTB_COST;
            private global::System.Data.DataColumn columnTB_WORK;
            private global::System.Data.DataColumn columnTB_DUR;
            private global::System.Data.DataColumn columnTB_DUR_FMT;
            private global::System.Data.DataColumn columnTASK_BCWS;
            private global::System.Data.DataColumn columnTASK_BCWP;
            private global::System.Data.DataColumn columnTASK_ACWP;
            private global::System.Data.DataColumn columnTASK_FREE_SLACK;
            private global::System.Data.DataColumn columnTASK_TOTAL_SLACK;
            private global::System.Data.DataColumn columnTASK_HAS_LINKED_FIELDS;
            private global::System.Data.DataColumn columnTASK_WBS;
            /// <summary>
            /// AddPosition, AddAfterTaskUID and DurationType use a different naming style from the
            /// TASK_ columns; InitVars looks them up with exactly these spellings.
            /// </summary>
            private global::System.Data.DataColumn columnAddPosition;
            private global::System.Data.DataColumn columnAddAfterTaskUID;
            private global::System.Data.DataColumn columnDurationType;
            private global::System.Data.DataColumn columnWOBJ_DOC_REF_CNT;
            private global::System.Data.DataColumn columnWOBJ_ISSUE_REF_CNT;
            private global::System.Data.DataColumn columnWOBJ_RISK_REF_CNT;
            private global::System.Data.DataColumn columnWOBJ_OTHER_REF_CNT;
            private global::System.Data.DataColumn columnCREATED_DATE;
            private global::System.Data.DataColumn columnMOD_DATE;
            private global::System.Data.DataColumn columnPROJ_NAME;
            private global::System.Data.DataColumn columnPROJ_TYPE;
            private global::System.Data.DataColumn columnPROJ_OPT_CURRENCY_DIGITS;
            private global::System.Data.DataColumn columnPROJ_OPT_CURRENCY_POSITION;
            private global::System.Data.DataColumn columnPROJ_OPT_CURRENCY_SYMBOL;
            private global::System.Data.DataColumn columnTASK_EXT_PROJ_UID;
            private global::System.Data.DataColumn columnTASK_BUDGET_COST;
            private global::System.Data.DataColumn columnTASK_IS_NULL;
            private global::System.Data.DataColumn columnTASK_BUDGET_WORK;
            private global::System.Data.DataColumn columnTASK_CONTACT;
            private global::System.Data.DataColumn columnTASK_COST_VAR;
            private global::System.Data.DataColumn columnTASK_CPI;
            private global::System.Data.DataColumn columnTASK_CV;
            /// <summary>
            /// TaskCVP and TaskSVP are matched by the string names in InitVars like every other
            /// field, so renaming a column means changing both the field and that string together.
            /// </summary>
            private global::System.Data.DataColumn columnTaskCVP;
            private global::System.Data.DataColumn columnTASK_START_SLACK;
            private global::System.Data.DataColumn columnTASK_FINISH_SLACK;
            private global::System.Data.DataColumn columnTASK_HYPERLINK_FRIENDLY_NAME;
            private global::System.Data.DataColumn columnTASK_HYPERLINK_ADDRESS;
            private global::System.Data.DataColumn columnTASK_HYPERLINK_SUB_ADDRESS;
            private global::System.Data.DataColumn columnTASK_IS_ROLLED_UP;
            private global::System.Data.DataColumn columnTASK_NOTES;
            private global::System.Data.DataColumn columnTASK_SPI;
            private global::System.Data.DataColumn columnTASK_SV;
            private global::System.Data.DataColumn columnTaskSVP;
            private global::System.Data.DataColumn columnTASK_TCPI;
            private global::System.Data.DataColumn columnTASK_WORK_VAR;
            /// <summary>
            /// Builds an empty Task table: the name is set first, then InitClass runs between
            /// BeginInit and EndInit so the whole column setup happens inside one DataTable
            /// initialization block.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public TaskDataTable() {
                // Set before InitClass so the table already carries its name while its columns are
                // being set up.
                this.TableName = "Task";
                // BeginInit puts the DataTable into its initializing state and the EndInit below
                // ends it, so the two calls must stay paired around InitClass; an exception in
                // InitClass would leave the table still initializing.
                this.BeginInit();
                this.InitClass();
                // EndInit completes initialization, applying what DataTable defers while BeginInit
                // is in effect, only after InitClass has finished.
                this.EndInit();
            }
            
            /// <summary>
            /// Wraps the settings of an existing table in a typed Task table. Only table-level
            /// settings are copied; no columns or rows are taken from the source, and the source
            /// must belong to a DataSet because its DataSet properties are read unguarded, so a
            /// table with a null DataSet throws NullReferenceException here.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal TaskDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                // CaseSensitive, Locale and Namespace are copied only when the source overrides
                // its DataSet's value; leaving them unset lets this table go on inheriting them
                // from the DataSet it joins, whereas assigning them would fix them on this table.
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                // Locales are compared by their culture names, so two different CultureInfo
                // objects for the same culture, e.g. both en-US, count as equal and nothing is
                // copied.
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                // Same rule for Namespace: a namespace set on the source table itself is carried
                // over, one it merely inherits from its DataSet is not.
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                // Prefix and MinimumCapacity are copied unconditionally, with no comparison
                // against the DataSet.
                this.Prefix = table.Prefix;
                // MinimumCapacity is the starting row capacity the table preallocates, so a source
                // set to 200 gives this table 200 as well.
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            /// <summary>
            /// Lets the table be used in foreach by handing out the Rows enumerator; items come
            /// back typed as object and need a cast to the row type, in the order Rows holds them.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                // Rows is the table's own live collection, so rows marked Deleted but not yet
                // accepted are still enumerated, and reading their current values throws
                // DeletedRowInaccessibleException.
                return this.Rows.GetEnumerator();
            }
            
            /// <summary>
            /// Refreshes every cached column field from Columns by name. The fields do not follow
            /// Columns on their own, so this has to be called again whenever columns are added,
            /// removed or replaced, or the fields keep pointing at old columns or stay null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                // The string indexer of Columns returns null rather than throwing when no column
                // has the name, so an absent column shows up later as a null field rather than
                // failing here.
                this.columnPROJ_UID = base.Columns["PROJ_UID"];
                this.columnTASK_UID = base.Columns["TASK_UID"];
                this.columnTASK_PARENT_UID = base.Columns["TASK_PARENT_UID"];
                this.columnTASK_NAME = base.Columns["TASK_NAME"];
                this.columnTASK_ID = base.Columns["TASK_ID"];
                this.columnTASK_IS_MILESTONE = base.Columns["TASK_IS_MILESTONE"];
                this.columnTASK_IS_SUMMARY = base.Columns["TASK_IS_SUMMARY"];
                this.columnTASK_IS_MARKED = base.Columns["TASK_IS_MARKED"];
                this.columnTASK_IGNORES_RES_CAL = base.Columns["TASK_IGNORES_RES_CAL"];
                this.columnTASK_IS_EFFORT_DRIVEN = base.Columns["TASK_IS_EFFORT_DRIVEN"];
                this.columnTASK_IS_CRITICAL = base.Columns["TASK_IS_CRITICAL"];
                this.columnTASK_IS_EXTERNAL = base.Columns["TASK_IS_EXTERNAL"];
                this.columnTASK_IS_FROM_FINISH_SUBPROJ = base.Columns["TASK_IS_FROM_FINISH_SUBPROJ"];
                this.columnTASK_IS_OVERALLOCATED = base.Columns["TASK_IS_OVERALLOCATED"];
                this.columnTASK_IS_RECURRING = base.Columns["TASK_IS_RECURRING"];
                this.columnTASK_IS_RECURRING_SUMMARY = base.Columns["TASK_IS_RECURRING_SUMMARY"];
                this.columnTASK_IS_SUBPROJ = base.Columns["TASK_IS_SUBPROJ"];
                this.columnTASK_IS_READONLY_SUBPROJ = base.Columns["TASK_IS_READONLY_SUBPROJ"];
                this.columnTASK_LOCKDOWN_BY_MANAGER = base.Columns["TASK_LOCKDOWN_BY_MANAGER"];
                this.columnTASK_LEVELING_DELAY = base.Columns["TASK_LEVELING_DELAY"];
                this.columnTASK_LEVELING_DELAY_FMT = base.Columns["TASK_LEVELING_DELAY_FMT"];
                this.columnTASK_LEVELING_CAN_SPLIT = base.Columns["TASK_LEVELING_CAN_SPLIT"];
                this.columnTASK_LEVELING_ADJUSTS_ASSN = base.Columns["TASK_LEVELING_ADJUSTS_ASSN"];
                this.columnTASK_DUR_IS_EST = base.Columns["TASK_DUR_IS_EST"];
                this.columnTASK_DUR = base.Columns["TASK_DUR"];
                this.columnTASK_DUR_FMT = base.Columns["TASK_DUR_FMT"];
                this.columnTASK_DUR_VAR = base.Columns["TASK_DUR_VAR"];
                this.columnTASK_EAC = base.Columns["TASK_EAC"];
                this.columnTASK_VAC = base.Columns["TASK_VAC"];
                this.columnTASK_ACT_DUR = base.Columns["TASK_ACT_DUR"];
                this.columnTASK_REM_DUR = base.Columns["TASK_REM_DUR"];
                this.columnTASK_CONSTRAINT_TYPE = base.Columns["TASK_CONSTRAINT_TYPE"];
                this.columnTASK_CONSTRAINT_DATE = base.Columns["TASK_CONSTRAINT_DATE"];
                this.columnTASK_ACT_START = base.Columns["TASK_ACT_START"];
                this.columnTASK_ACT_FINISH = base.Columns["TASK_ACT_FINISH"];
                this.columnTASK_PRIORITY = base.Columns["TASK_PRIORITY"];
                this.columnTASK_PCT_COMP = base.Columns["TASK_PCT_COMP"];
                this.columnTASK_PCT_WORK_COMP = base.Columns["TASK_PCT_WORK_COMP"];
                this.columnTASK_TYPE = base.Columns["TASK_TYPE"];
                this.columnTASK_FIXED_COST_ACCRUAL = base.Columns["TASK_FIXED_COST_ACCRUAL"];
                this.columnTASK_DEADLINE = base.Columns["TASK_DEADLINE"];
                this.columnTASK_WORK = base.Columns["TASK_WORK"];
                this.columnTASK_OVT_WORK = base.Columns["TASK_OVT_WORK"];
                this.columnTASK_REG_WORK = base.Columns["TASK_REG_WORK"];
                this.columnTASK_ACT_WORK = base.Columns["TASK_ACT_WORK"];
                this.columnTASK_ACT_OVT_WORK = base.Columns["TASK_ACT_OVT_WORK"];
                this.columnTASK_REM_WORK = base.Columns["TASK_REM_WORK"];
                this.columnTASK_REM_OVT_WORK = base.Columns["TASK_REM_OVT_WORK"];
                this.columnTASK_COST = base.Columns["TASK_COST"];
                this.columnTASK_OVT_COST = base.Columns["TASK_OVT_COST"];
                this.columnTASK_FIXED_COST = base.Columns["TASK_FIXED_COST"];
                this.columnTASK_ACT_COST = base.Columns["TASK_ACT_COST"];
                this.columnTASK_ACT_OVT_COST = base.Columns["TASK_ACT_OVT_COST"];
                this.columnTASK_REM_COST = base.Columns["TASK_REM_COST"];
                this.columnTASK_REM_OVT_COST = base.Columns["TASK_REM_OVT_COST"];
                this.columnTASK_PHY_PCT_COMP = base.Columns["TASK_PHY_PCT_COMP"];
                this.columnTASK_EVMETHOD = base.Columns["TASK_EVMETHOD"];
                this.columnTASK_OUTLINE_LEVEL = base.Columns["TASK_OUTLINE_LEVEL"];
                this.columnTASK_OUTLINE_NUM = base.Columns["TASK_OUTLINE_NUM"];
                this.columnTASK_CAL_UID = base.Columns["TASK_CAL_UID"];
                this.columnTASK_START_DATE = base.Columns["TASK_START_DATE"];
                this.columnTASK_START_VAR = base.Columns["TASK_START_VAR"];
                this.columnTASK_FINISH_DATE = base.Columns["TASK_FINISH_DATE"];
                this.columnTASK_FINISH_VAR = base.Columns["TASK_FINISH_VAR"];
                this.columnTASK_RESUME_DATE = base.Columns["TASK_RESUME_DATE"];
                this.columnTASK_STOP_DATE = base.Columns["TASK_STOP_DATE"];
                this.columnTASK_PRELEVELED_START = base.Columns["TASK_PRELEVELED_START"];
                this.columnTASK_PRELEVELED_FINISH = base.Columns["TASK_PRELEVELED_FINISH"];
                this.columnTASK_EARLY_START = base.Columns["TASK_EARLY_START"];
                this.columnTASK_EARLY_FINISH = base.Columns["TASK_EARLY_FINISH"];
                this.columnTASK_LATE_START = base.Columns["TASK_LATE_START"];
                this.columnTASK_LATE_FINISH = base.Columns["TASK_LATE_FINISH"];
                this.columnTB_START = base.Columns["TB_START"];
                this.columnTB_FINISH = base.Columns["TB_FINISH"];
                this.columnTB_COST = base.Columns["TB_COST"];
                this.columnTB_WORK = base.Columns["TB_WORK"];
                this.columnTB_DUR = base.Columns["TB_DUR"];
                this.columnTB_DUR_FMT = base.Columns["TB_DUR_FMT"];
                this.columnTASK_BCWS = base.Columns["TASK_BCWS"];
                this.columnTASK_BCWP = base.Columns["TASK_BCWP"];
                this.columnTASK_ACWP = base.Columns["TASK_ACWP"];
                this.columnTASK_FREE_SLACK = base.Columns["TASK_FREE_SLACK"];
                this.columnTASK_TOTAL_SLACK = base.Columns["TASK_TOTAL_SLACK"];
                this.columnTASK_HAS_LINKED_FIELDS = base.Columns["TASK_HAS_LINKED_FIELDS"];
                this.columnTASK_WBS = base.Columns["TASK_WBS"];
                this.columnAddPosition = base.Columns["AddPosition"];
                this.columnAddAfterTaskUID = base.Columns["AddAfterTaskUID"];
                this.columnDurationType = base.Columns["DurationType"];
                this.columnWOBJ_DOC_REF_CNT = base.Columns["WOBJ_DOC_REF_CNT"];
                this.columnWOBJ_ISSUE_REF_CNT = base.Columns["WOBJ_ISSUE_REF_CNT"];
                this.columnWOBJ_RISK_REF_CNT = base.Columns["WOBJ_RISK_REF_CNT"];
                this.columnWOBJ_OTHER_REF_CNT = base.Columns["WOBJ_OTHER_REF_CNT"];
                this.columnCREATED_DATE = base.Columns["CREATED_DATE"];
                this.columnMOD_DATE = base.Columns["MOD_DATE"];
                this.columnPROJ_NAME = base.Columns["PROJ_NAME"];
                this.columnPROJ_TYPE = base.Columns["PROJ_TYPE"];
                this.columnPROJ_OPT_CURRENCY_DIGITS = base.Columns["PROJ_OPT_CURRENCY_DIGITS"];
                this.columnPROJ_OPT_CURRENCY_POSITION = base.Columns["PROJ_OPT_CURRENCY_POSITION"];
                this.columnPROJ_OPT_CURRENCY_SYMBOL = base.Columns["PROJ_OPT_CURRENCY_SYMBOL"];
                this.columnTASK_EXT_PROJ_UID = base.Columns["TASK_EXT_PROJ_UID"];
                this.columnTASK_BUDGET_COST = base.Columns["TASK_BUDGET_COST"];
                this.columnTASK_IS_NULL = base.Columns["TASK_IS_NULL"];
                this.columnTASK_BUDGET_WORK = base.Columns["TASK_BUDGET_WORK"];
                this.columnTASK_CONTACT = base.Columns["TASK_CONTACT"];
                this.columnTASK_COST_VAR = base.Columns["TASK_COST_VAR"];
                this.columnTASK_CPI = base.Columns["TASK_CPI"];
                this.columnTASK_CV = base.Columns["TASK_CV"];
                this.columnTaskCVP = base.Columns["TaskCVP"];
                this.columnTASK_START_SLACK = base.Columns["TASK_START_SLACK"];
                this.columnTASK_FINISH_SLACK = base.Columns["TASK_FINISH_SLACK"];
                this.columnTASK_HYPERLINK_FRIENDLY_NAME = base.Columns["TASK_HYPERLINK_FRIENDLY_NAME"];
                this.columnTASK_HYPERLINK_ADDRESS = base.Columns["TASK_HYPERLINK_ADDRESS"];
                this.columnTASK_HYPERLINK_SUB_ADDRESS = base.Columns["TASK_HYPERLINK_SUB_ADDRESS"];
                this.columnTASK_IS_ROLLED_UP = base.Columns["TASK_IS_ROLLED_UP"];
                this.columnTASK_NOTES = base.Columns["TASK_NOTES"];
                this.columnTASK_SPI = base.Columns["TASK_SPI"];
                this.columnTASK_SV = base.Columns["TASK_SV"];
                this.columnTaskSVP = base.Columns["TaskSVP"];
                this.columnTASK_TCPI = base.Columns["TASK_TCPI"];
                // Last lookup; adding a column to this table needs both a new field above and a
                // matching line in this method, with the name spelled as the column is.
                this.columnTASK_WORK_VAR = base.Columns["TASK_WORK_VAR"];
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class ProjectRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Typed reference to the owning table, set once in the constructor, so code in this
            /// row reaches ProjectDataTable members without casting Table again each time.
            /// </summary>
            private ProjectDataTable tableProject;
            
            /// <summary>
            /// Rows of this type are not created directly by callers: the DataRowBuilder is
            /// supplied by the table when it makes a new row, and this constructor is internal.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal ProjectRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // The cast throws InvalidCastException if the builder came from a table that is
                // not a ProjectDataTable or a subclass of it, so a ProjectRow can belong only to
                // such a table.
                this.tableProject = ((ProjectDataTable)(this.Table));
            }
        }
    }
}
