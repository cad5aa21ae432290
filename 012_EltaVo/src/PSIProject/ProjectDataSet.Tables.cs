/*
 * Holds a project's data in seven typed tables inside one DataSet: Project, ProjectResource,
 * ProjectResourceCustomFields, Task, TaskCustomFields, Dependency and Assignment. The set's
 * constructor builds every table, and each table's InitClass defines its columns, types, keys and
 * read-only flags. ReadXmlSerializable may replace the tables while it reads XML, so it ends with
 * InitVars, which rebinds the set's table fields by name and has each table rebind its column
 * fields the same way. Typed rows are made by each table's NewRowFromBuilder and reach their
 * values through internal column properties of that table, so a row works only while those column
 * fields are bound.
 */
namespace EltaVo.PSIProject {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class ProjectDataSet : global::System.Data.DataSet {
        
        /// <summary>
        /// Each of these seven fields points at a table that also sits in base.Tables. The typed
        /// properties return the field instead of looking the table up, so after anything that
        /// swaps tables in base.Tables the fields stay stale until InitVars reassigns them.
        /// </summary>
        private ProjectDataTable tableProject;
        /// <summary>
        /// Set by InitClass at construction and again by InitVars after XML is read. It is null
        /// when a stream read with an inline schema had no ProjectResource table.
        /// </summary>
        private ProjectResourceDataTable tableProjectResource;
        /// <summary>
        /// Reference to the ProjectResourceCustomFields table. It becomes null on the same
        /// condition as the other fields: the table is missing from base.Tables when InitVars runs.
        /// </summary>
        private ProjectResourceCustomFieldsDataTable tableProjectResourceCustomFields;
        /// <summary>
        /// Reference to the Task table, whose rows are unique per TASK_UID and PROJ_UID pair.
        /// </summary>
        private TaskDataTable tableTask;
        /// <summary>
        /// Reference to the TaskCustomFields table, which has no key, so it can hold duplicate
        /// rows.
        /// </summary>
        private TaskCustomFieldsDataTable tableTaskCustomFields;
        /// <summary>
        /// Reference to the Dependency table, whose rows are unique per LINK_UID and PROJ_UID pair.
        /// </summary>
        private DependencyDataTable tableDependency;
        /// <summary>
        /// Reference to the Assignment table, whose rows are unique per ASSN_UID and PROJ_UID pair.
        /// </summary>
        private AssignmentDataTable tableAssignment;
        /// <summary>
        /// Builds an empty set with all seven tables and their columns in place, so callers can add
        /// rows or read XML in the same shape without defining anything first.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public ProjectDataSet() {
            // BeginInit and EndInit come from ISupportInitialize. InitClass runs between them, so
            // the set is marked as initializing while its tables and settings are put in place.
            this.BeginInit();
            // Creates the tables, adds them to base.Tables and sets the set-level name, namespace
            // and constraint checking. The table fields hold the new tables from here on.
            this.InitClass();
            this.EndInit();
        }
        
        /// <summary>
        /// Returns the field, not base.Tables["Project"], so the value reflects the last InitClass
        /// or InitVars. After ReadXmlSerializable reads a stream with an inline schema but no
        /// Project table, this returns null.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ProjectDataTable Project {
            get {
                return this.tableProject;
            }
        }
        
        /// <summary>
        /// Like Project, this is a cached reference. Browsable(false) hides it from property grids,
        /// and DesignerSerializationVisibility.Content makes designers serialize the table's
        /// contents rather than the reference.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ProjectResourceDataTable ProjectResource {
            get {
                return this.tableProjectResource;
            }
        }
        
        /// <summary>
        /// Returns the custom-field table for resources. Its InitClass sets no key, so callers that
        /// need one row per resource and MD_PROP_ID must check for duplicates themselves.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ProjectResourceCustomFieldsDataTable ProjectResourceCustomFields {
            get {
                return this.tableProjectResourceCustomFields;
            }
        }
        
        /// <summary>
        /// The Task table keys its rows by TASK_UID and PROJ_UID together, so the same task GUID
        /// may appear once under each project.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public TaskDataTable Task {
            get {
                return this.tableTask;
            }
        }
        
        /// <summary>
        /// The task custom-field table has no key and no non-null columns, so any row is accepted,
        /// including exact duplicates.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public TaskCustomFieldsDataTable TaskCustomFields {
            get {
                return this.tableTaskCustomFields;
            }
        }
        
        /// <summary>
        /// Dependency rows are unique per LINK_UID and PROJ_UID pair. LINK_PRED_UID and
        /// LINK_SUCC_UID can be reached through DependencyRow.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DependencyDataTable Dependency {
            get {
                return this.tableDependency;
            }
        }
        
        /// <summary>
        /// Assignment rows are unique per ASSN_UID and PROJ_UID pair. Of all the tables, only this
        /// one returns its field without any typed row accessors on AssignmentRow.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public AssignmentDataTable Assignment {
            get {
                return this.tableAssignment;
            }
        }
        
        /// <summary>
        /// Called when the set is read as IXmlSerializable content. If the XML carries its own
        /// schema, the current tables are discarded and rebuilt from that schema; otherwise the XML
        /// is read into the existing typed tables. Both paths end with InitVars, so the typed
        /// properties and column fields point at whatever base.Tables now holds.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        protected override void ReadXmlSerializable(global::System.Xml.XmlReader reader) {
            // DetermineSchemaSerializationMode decides from the reader whether the XML was written
            // with an inline schema (IncludeSchema) or without one (ExcludeSchema).
            if ((this.DetermineSchemaSerializationMode(reader) == global::System.Data.SchemaSerializationMode.IncludeSchema)) {
                // Reset removes all tables and relations, including those InitClass made. The
                // tables added below are therefore the only typed tables in the set when Merge
                // runs.
                this.Reset();
                // A plain DataSet reads the schema and data first. Its tables then serve only as
                // templates for the typed tables and as the source for Merge.
                global::System.Data.DataSet ds = new global::System.Data.DataSet();
                ds.ReadXml(reader);
                // Only tables that the stream defines are recreated. For example, a stream without
                // Project leaves no Project table, and InitVars later sets tableProject to null.
                // The copy constructor takes the name and a few settings, but no columns or rows.
                if ((ds.Tables["Project"] != null)) {
                    base.Tables.Add(new ProjectDataTable(ds.Tables["Project"]));
                }
                // Same pattern for ProjectResource. Its columns and rows arrive with Merge below,
                // not through this constructor.
                if ((ds.Tables["ProjectResource"] != null)) {
                    base.Tables.Add(new ProjectResourceDataTable(ds.Tables["ProjectResource"]));
                }
                // The custom-field table for resources is rebuilt only if the stream named it.
                if ((ds.Tables["ProjectResourceCustomFields"] != null)) {
                    base.Tables.Add(new ProjectResourceCustomFieldsDataTable(ds.Tables["ProjectResourceCustomFields"]));
                }
                // Task is recreated as a TaskDataTable, so later rows in it are TaskRow objects
                // made by its NewRowFromBuilder.
                if ((ds.Tables["Task"] != null)) {
                    base.Tables.Add(new TaskDataTable(ds.Tables["Task"]));
                }
                // TaskCustomFields is rebuilt the same way. It starts with no columns until Merge.
                if ((ds.Tables["TaskCustomFields"] != null)) {
                    base.Tables.Add(new TaskCustomFieldsDataTable(ds.Tables["TaskCustomFields"]));
                }
                // Dependency is rebuilt if present. Its key constraint is not added by this
                // constructor.
                if ((ds.Tables["Dependency"] != null)) {
                    base.Tables.Add(new DependencyDataTable(ds.Tables["Dependency"]));
                }
                // Assignment is the last of the seven, checked the same way.
                if ((ds.Tables["Assignment"] != null)) {
                    base.Tables.Add(new AssignmentDataTable(ds.Tables["Assignment"]));
                }
                // Set-level settings come from the read schema, so a stream written under another
                // name, namespace or locale keeps those values instead of the ones InitClass set.
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                // Locale is assigned before Merge, so string comparisons in the tables during the
                // merge use the stream's culture.
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                // EnforceConstraints is copied before Merge, so the stream's own setting decides
                // whether constraints are checked while rows arrive.
                this.EnforceConstraints = ds.EnforceConstraints;
                // MissingSchemaAction.Add adds to each typed table the columns it lacks, which is
                // all of them because the tables were built empty, and then copies the rows. With
                // the tables empty, preserveChanges false has no local changes to keep.
                this.Merge(ds, false, global::System.Data.MissingSchemaAction.Add);
                // Rebinds the table fields, and each table's column fields, by name now that the
                // columns exist.
                this.InitVars();
            }
            else {
                // Without an inline schema, the XML is read into the tables already in the set,
                // which stay the same objects.
                this.ReadXml(reader);
                // InitVars still runs here, so column fields are rebound if reading changed any
                // columns.
                this.InitVars();
            }
        }
        
        /// <summary>
        /// Reassigns every table field from base.Tables by name and lets each table rebind its
        /// columns. A missing table gives null and is skipped. A table of that name that is not the
        /// typed class makes the cast throw InvalidCastException. The method is internal, so other
        /// code in the assembly can call it after changing base.Tables.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        internal void InitVars() {
            // base.Tables["Project"] returns null when there is no such table, and casting null to
            // a class type is allowed, so the field simply becomes null.
            this.tableProject = ((ProjectDataTable)(base.Tables["Project"]));
            // The null check keeps a missing table from stopping the rebinding of the others.
            if ((this.tableProject != null)) {
                this.tableProject.InitVars();
            }
            // Each table is bound independently, so the order of these blocks does not matter.
            this.tableProjectResource = ((ProjectResourceDataTable)(base.Tables["ProjectResource"]));
            if ((this.tableProjectResource != null)) {
                this.tableProjectResource.InitVars();
            }
            // For example, after reading a stream that holds only Project and Task, this field and
            // the other four unmatched ones end up null.
            this.tableProjectResourceCustomFields = ((ProjectResourceCustomFieldsDataTable)(base.Tables["ProjectResourceCustomFields"]));
            if ((this.tableProjectResourceCustomFields != null)) {
                this.tableProjectResourceCustomFields.InitVars();
            }
            // Task is rebound, and TaskDataTable's own InitVars then runs on it.
            this.tableTask = ((TaskDataTable)(base.Tables["Task"]));
            if ((this.tableTask != null)) {
                this.tableTask.InitVars();
            }
            // TaskCustomFields is rebound, and its nine column fields are refreshed by name.
            this.tableTaskCustomFields = ((TaskCustomFieldsDataTable)(base.Tables["TaskCustomFields"]));
            if ((this.tableTaskCustomFields != null)) {
                this.tableTaskCustomFields.InitVars();
            }
            // Dependency is rebound, and its seven column fields are refreshed, including the two
            // that DependencyRow uses.
            this.tableDependency = ((DependencyDataTable)(base.Tables["Dependency"]));
            if ((this.tableDependency != null)) {
                this.tableDependency.InitVars();
            }
            // Assignment comes last. Its InitVars reads more than seventy column names.
            this.tableAssignment = ((AssignmentDataTable)(base.Tables["Assignment"]));
            if ((this.tableAssignment != null)) {
                this.tableAssignment.InitVars();
            }
        }
        
        /// <summary>
        /// Defines the set once, at construction. It sets the name and namespace used for the set's
        /// XML element, turns constraint checking on, chooses inline-schema serialization, and
        /// creates the seven tables in a fixed order.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        private void InitClass() {
            // DataSetName is the element name of the set when it is written as XML.
            this.DataSetName = "ProjectDataSet";
            this.Prefix = "";
            // Namespace is the XML namespace of the set and, unless a table sets its own, of its
            // tables. GetTypedDataSetSchema also uses it as the namespace of its any particle.
            this.Namespace = "http://schemas.microsoft.com/office/project/server/webservices/ProjectDataSet/";
            // With EnforceConstraints on, adding or changing a row that breaks a unique key throws
            // ConstraintException, and leaving a non-null column as DBNull throws
            // NoNullAllowedException.
            this.EnforceConstraints = true;
            // IncludeSchema makes serialization write the full schema with the data, which is the
            // branch ReadXmlSerializable takes when reading such output back.
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            // Each table is built complete by its own constructor and then added. The order of the
            // Add calls fixes its position in base.Tables.
            this.tableProject = new ProjectDataTable();
            base.Tables.Add(this.tableProject);
            this.tableProjectResource = new ProjectResourceDataTable();
            base.Tables.Add(this.tableProjectResource);
            this.tableProjectResourceCustomFields = new ProjectResourceCustomFieldsDataTable();
            base.Tables.Add(this.tableProjectResourceCustomFields);
            // Task goes in fourth, after the two resource tables.
            this.tableTask = new TaskDataTable();
            base.Tables.Add(this.tableTask);
            this.tableTaskCustomFields = new TaskCustomFieldsDataTable();
            base.Tables.Add(this.tableTaskCustomFields);
            this.tableDependency = new DependencyDataTable();
            base.Tables.Add(this.tableDependency);
            // Assignment is added last, so it is the final entry in base.Tables.
            this.tableAssignment = new AssignmentDataTable();
            base.Tables.Add(this.tableAssignment);
        }
        
        /// <summary>
        /// Returns a schema type made of one xs:any element restricted to the set's namespace. It
        /// also puts the set's full schema into xs if that namespace is not already there, so a
        /// caller that shares xs across several types adds the schema only once.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedDataSetSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
            // A throwaway instance supplies the namespace and schema. Its constructor builds all
            // seven tables on every call.
            ProjectDataSet ds = new ProjectDataSet();
            global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
            global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
            global::System.Xml.Schema.XmlSchemaAny any = new global::System.Xml.Schema.XmlSchemaAny();
            // The any particle accepts only elements from the namespace InitClass set.
            any.Namespace = ds.Namespace;
            sequence.Items.Add(any);
            type.Particle = sequence;
            // GetSchemaSerializable gives the XSD that describes the set's tables and columns.
            global::System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
            // Contains checks by target namespace, so a second call with the same xs leaves xs
            // unchanged.
            if (!xs.Contains(dsSchema.TargetNamespace)) {
                xs.Add(dsSchema);
            }
            return type;
        }
        
        /// <summary>
        /// Handler type for the four ProjectResource row events. Subscribers get the sender and a
        /// ProjectResourceRowChangeEvent.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public delegate void ProjectResourceRowChangeEventHandler(object sender, ProjectResourceRowChangeEvent e);
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class ProjectDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            /// <summary>
            /// Guid and not null. It is the primary key through ProjectKey, so each project GUID
            /// appears at most once.
            /// </summary>
            private global::System.Data.DataColumn columnPROJ_UID;
            /// <summary>
            /// String column, writable, with no null rule.
            /// </summary>
            private global::System.Data.DataColumn columnPROJ_NAME;
            /// <summary>
            /// Int column. The same name appears as a read-only copy in Task.
            /// </summary>
            private global::System.Data.DataColumn columnPROJ_TYPE;
            /// <summary>
            /// Guid column, writable, nullable.
            /// </summary>
            private global::System.Data.DataColumn columnCAL_UID;
            /// <summary>
            /// String column, read-only once a row is in the table.
            /// </summary>
            private global::System.Data.DataColumn columnCAL_NAME;
            /// <summary>
            /// String column, writable.
            /// </summary>
            private global::System.Data.DataColumn columnPROJ_PROP_TITLE;
            /// <summary>
            /// Int column. Task, ProjectResource and Assignment also carry a column with this name.
            /// </summary>
            private global::System.Data.DataColumn columnPROJ_OPT_CURRENCY_DIGITS;
            /// <summary>
            /// Int column, writable.
            /// </summary>
            private global::System.Data.DataColumn columnPROJ_OPT_CURRENCY_POSITION;
            /// <summary>
            /// String column. Task holds a read-only column of the same name.
            /// </summary>
            private global::System.Data.DataColumn columnPROJ_OPT_CURRENCY_SYMBOL;
            /// <summary>
            /// DateTime column, read-only once a row is added.
            /// </summary>
            private global::System.Data.DataColumn columnPROJ_OPT_DEF_FINISH_TIME;
            /// <summary>
            /// Double column, writable.
            /// </summary>
            private global::System.Data.DataColumn columnPROJ_OPT_DEF_OVT_RATE;
            /// <summary>
            /// Double column, writable.
            /// </summary>
            private global::System.Data.DataColumn columnPROJ_OPT_DEF_STD_RATE;
            /// <summary>
            /// DateTime column, read-only like PROJ_OPT_DEF_FINISH_TIME.
            /// </summary>
            private global::System.Data.DataColumn columnPROJ_OPT_DEF_START_TIME;
            /// <summary>
            /// Int column, writable.
            /// </summary>
            private global::System.Data.DataColumn columnPROJ_OPT_DUR_ENTRY_FMT;
            /// <summary>
            /// Bool column, writable, nullable.
            /// </summary>
            private global::System.Data.DataColumn columnPROJ_OPT_SPLIT_IN_PROGRESS;
            /// <summary>
            /// DateTime column, writable.
            /// </summary>
            private global::System.Data.DataColumn columnPROJ_INFO_STATUS_DATE;
            /// <summary>
            /// Bool column, writable.
            /// </summary>
            private global::System.Data.DataColumn columnPROJ_OPT_TASK_UPDATES_RES;
            /// <summary>
            /// Int column, writable.
            /// </summary>
            private global::System.Data.DataColumn columnPROJ_OPT_WORK_ENTRY_FMT;
            /// <summary>
            /// Short column, so assigned values must fit in -32768..32767.
            /// </summary>
            private global::System.Data.DataColumn columnPROJ_OPT_FY_START_MONTH;
            /// <summary>
            /// Int column, writable.
            /// </summary>
            private global::System.Data.DataColumn columnPROJ_OPT_MINUTES_PER_DAY;
            /// <summary>
            /// Int column, writable.
            /// </summary>
            private global::System.Data.DataColumn columnPROJ_OPT_MINUTES_PER_WEEK;
            /// <summary>
            /// Short column, like PROJ_OPT_FY_START_MONTH.
            /// </summary>
            private global::System.Data.DataColumn columnPROJ_OPT_WEEK_START_DAY;
            /// <summary>
            /// Guid column, read-only once the row is in the table.
            /// </summary>
            private global::System.Data.DataColumn columnPROJ_CHECKOUTBY;
            /// <summary>
            /// String column, read-only.
            /// </summary>
            private global::System.Data.DataColumn columnPROJ_SESSION_DESCRIPTION;
            /// <summary>
            /// DateTime column, read-only.
            /// </summary>
            private global::System.Data.DataColumn columnPROJ_LAST_SAVED;
            /// <summary>
            /// DateTime column, read-only. Task, ProjectResource and Assignment also have a column
            /// with this name.
            /// </summary>
            private global::System.Data.DataColumn columnCREATED_DATE;
            /// <summary>
            /// Builds the Project table with its 26 columns and its key.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public ProjectDataTable() {
                // TableName is set first because ProjectDataSet.InitVars and ReadXmlSerializable
                // find this table under the name "Project".
                this.TableName = "Project";
                // This ISupportInitialize bracket keeps the table marked as initializing while
                // InitClass adds columns and constraints.
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            /// <summary>
            /// Copies settings from a table read in ReadXmlSerializable, without its columns or
            /// rows, which Merge supplies later. The source table must belong to a DataSet, because
            /// table.DataSet is read for the comparisons.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal ProjectDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                // CaseSensitive, Locale and Namespace are set only where the source overrides its
                // set's value. Setting them every time would fix this table to values it would
                // otherwise inherit from ProjectDataSet.
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                // Locales are compared by name. For example, "en-US" against "en-US" counts as
                // equal and leaves Locale inherited.
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                // A table-level namespace that differs from the set's, for example one read from
                // another schema, is kept here.
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                // Prefix and MinimumCapacity are always copied, whether or not they differ.
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            /// <summary>
            /// Equal to Rows.Count, so it returns 0 for an empty table.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            /// <summary>
            /// Rows[index] throws IndexOutOfRangeException outside 0..Count-1. The cast holds
            /// because NewRowFromBuilder makes every row of this table a ProjectRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public ProjectRow this[int index] {
                get {
                    return ((ProjectRow)(this.Rows[index]));
                }
            }
            
            /// <summary>
            /// Enumerates Rows, returning each row as object. A foreach whose loop variable is
            /// ProjectRow casts each item.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            /// <summary>
            /// Clone and Copy call this, so copies come out as ProjectDataTable rather than a plain
            /// DataTable.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ProjectDataTable();
            }
            
            /// <summary>
            /// Rebinds every column field by name. A column absent from base.Columns leaves its
            /// field null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                // Names here must match the names InitClass uses exactly; a mismatch leaves the
                // field null.
                this.columnPROJ_UID = base.Columns["PROJ_UID"];
                this.columnPROJ_NAME = base.Columns["PROJ_NAME"];
                this.columnPROJ_TYPE = base.Columns["PROJ_TYPE"];
                this.columnCAL_UID = base.Columns["CAL_UID"];
                this.columnCAL_NAME = base.Columns["CAL_NAME"];
                this.columnPROJ_PROP_TITLE = base.Columns["PROJ_PROP_TITLE"];
                this.columnPROJ_OPT_CURRENCY_DIGITS = base.Columns["PROJ_OPT_CURRENCY_DIGITS"];
                this.columnPROJ_OPT_CURRENCY_POSITION = base.Columns["PROJ_OPT_CURRENCY_POSITION"];
                this.columnPROJ_OPT_CURRENCY_SYMBOL = base.Columns["PROJ_OPT_CURRENCY_SYMBOL"];
                this.columnPROJ_OPT_DEF_FINISH_TIME = base.Columns["PROJ_OPT_DEF_FINISH_TIME"];
                this.columnPROJ_OPT_DEF_OVT_RATE = base.Columns["PROJ_OPT_DEF_OVT_RATE"];
                this.columnPROJ_OPT_DEF_STD_RATE = base.Columns["PROJ_OPT_DEF_STD_RATE"];
                this.columnPROJ_OPT_DEF_START_TIME = base.Columns["PROJ_OPT_DEF_START_TIME"];
                this.columnPROJ_OPT_DUR_ENTRY_FMT = base.Columns["PROJ_OPT_DUR_ENTRY_FMT"];
                this.columnPROJ_OPT_SPLIT_IN_PROGRESS = base.Columns["PROJ_OPT_SPLIT_IN_PROGRESS"];
                this.columnPROJ_INFO_STATUS_DATE = base.Columns["PROJ_INFO_STATUS_DATE"];
                this.columnPROJ_OPT_TASK_UPDATES_RES = base.Columns["PROJ_OPT_TASK_UPDATES_RES"];
                this.columnPROJ_OPT_WORK_ENTRY_FMT = base.Columns["PROJ_OPT_WORK_ENTRY_FMT"];
                this.columnPROJ_OPT_FY_START_MONTH = base.Columns["PROJ_OPT_FY_START_MONTH"];
                this.columnPROJ_OPT_MINUTES_PER_DAY = base.Columns["PROJ_OPT_MINUTES_PER_DAY"];
                this.columnPROJ_OPT_MINUTES_PER_WEEK = base.Columns["PROJ_OPT_MINUTES_PER_WEEK"];
                this.columnPROJ_OPT_WEEK_START_DAY = base.Columns["PROJ_OPT_WEEK_START_DAY"];
                this.columnPROJ_CHECKOUTBY = base.Columns["PROJ_CHECKOUTBY"];
                this.columnPROJ_SESSION_DESCRIPTION = base.Columns["PROJ_SESSION_DESCRIPTION"];
                this.columnPROJ_LAST_SAVED = base.Columns["PROJ_LAST_SAVED"];
                this.columnCREATED_DATE = base.Columns["CREATED_DATE"];
            }
            
            /// <summary>
            /// Creates the columns in a fixed order, each mapped as an XML child element, then adds
            /// the key and the null and read-only rules. The columns must exist before the
            /// constraint that names them.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                // MappingType.Element writes the value as a child element in XML. The null
                // expression makes this a stored column, not a computed one.
                this.columnPROJ_UID = new global::System.Data.DataColumn("PROJ_UID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_UID);
                this.columnPROJ_NAME = new global::System.Data.DataColumn("PROJ_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_NAME);
                // Int column. A value that cannot be converted to int is rejected on assignment.
                this.columnPROJ_TYPE = new global::System.Data.DataColumn("PROJ_TYPE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_TYPE);
                this.columnCAL_UID = new global::System.Data.DataColumn("CAL_UID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCAL_UID);
                this.columnCAL_NAME = new global::System.Data.DataColumn("CAL_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCAL_NAME);
                this.columnPROJ_PROP_TITLE = new global::System.Data.DataColumn("PROJ_PROP_TITLE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_PROP_TITLE);
                this.columnPROJ_OPT_CURRENCY_DIGITS = new global::System.Data.DataColumn("PROJ_OPT_CURRENCY_DIGITS", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_OPT_CURRENCY_DIGITS);
                this.columnPROJ_OPT_CURRENCY_POSITION = new global::System.Data.DataColumn("PROJ_OPT_CURRENCY_POSITION", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_OPT_CURRENCY_POSITION);
                this.columnPROJ_OPT_CURRENCY_SYMBOL = new global::System.Data.DataColumn("PROJ_OPT_CURRENCY_SYMBOL", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_OPT_CURRENCY_SYMBOL);
                // DateTime column. It is marked read-only further down.
                this.columnPROJ_OPT_DEF_FINISH_TIME = new global::System.Data.DataColumn("PROJ_OPT_DEF_FINISH_TIME", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_OPT_DEF_FINISH_TIME);
                // Double column; doubles are used for both rate columns here.
                this.columnPROJ_OPT_DEF_OVT_RATE = new global::System.Data.DataColumn("PROJ_OPT_DEF_OVT_RATE", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_OPT_DEF_OVT_RATE);
                this.columnPROJ_OPT_DEF_STD_RATE = new global::System.Data.DataColumn("PROJ_OPT_DEF_STD_RATE", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_OPT_DEF_STD_RATE);
                this.columnPROJ_OPT_DEF_START_TIME = new global::System.Data.DataColumn("PROJ_OPT_DEF_START_TIME", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_OPT_DEF_START_TIME);
                this.columnPROJ_OPT_DUR_ENTRY_FMT = new global::System.Data.DataColumn("PROJ_OPT_DUR_ENTRY_FMT", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_OPT_DUR_ENTRY_FMT);
                // Bool column with no default, so a new row holds DBNull until it is set.
                this.columnPROJ_OPT_SPLIT_IN_PROGRESS = new global::System.Data.DataColumn("PROJ_OPT_SPLIT_IN_PROGRESS", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_OPT_SPLIT_IN_PROGRESS);
                this.columnPROJ_INFO_STATUS_DATE = new global::System.Data.DataColumn("PROJ_INFO_STATUS_DATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_INFO_STATUS_DATE);
                this.columnPROJ_OPT_TASK_UPDATES_RES = new global::System.Data.DataColumn("PROJ_OPT_TASK_UPDATES_RES", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_OPT_TASK_UPDATES_RES);
                this.columnPROJ_OPT_WORK_ENTRY_FMT = new global::System.Data.DataColumn("PROJ_OPT_WORK_ENTRY_FMT", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_OPT_WORK_ENTRY_FMT);
                // Short column, so an assigned value such as 40000 is rejected because it does not
                // fit.
                this.columnPROJ_OPT_FY_START_MONTH = new global::System.Data.DataColumn("PROJ_OPT_FY_START_MONTH", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_OPT_FY_START_MONTH);
                this.columnPROJ_OPT_MINUTES_PER_DAY = new global::System.Data.DataColumn("PROJ_OPT_MINUTES_PER_DAY", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_OPT_MINUTES_PER_DAY);
                this.columnPROJ_OPT_MINUTES_PER_WEEK = new global::System.Data.DataColumn("PROJ_OPT_MINUTES_PER_WEEK", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_OPT_MINUTES_PER_WEEK);
                this.columnPROJ_OPT_WEEK_START_DAY = new global::System.Data.DataColumn("PROJ_OPT_WEEK_START_DAY", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_OPT_WEEK_START_DAY);
                // Guid column, marked read-only below.
                this.columnPROJ_CHECKOUTBY = new global::System.Data.DataColumn("PROJ_CHECKOUTBY", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_CHECKOUTBY);
                this.columnPROJ_SESSION_DESCRIPTION = new global::System.Data.DataColumn("PROJ_SESSION_DESCRIPTION", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_SESSION_DESCRIPTION);
                this.columnPROJ_LAST_SAVED = new global::System.Data.DataColumn("PROJ_LAST_SAVED", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_LAST_SAVED);
                // DateTime column, marked read-only below along with PROJ_LAST_SAVED.
                this.columnCREATED_DATE = new global::System.Data.DataColumn("CREATED_DATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCREATED_DATE);
                // ProjectKey is a unique constraint flagged as primary key, so it also sets
                // PrimaryKey to PROJ_UID and Rows.Find(guid) works. Adding a second row with the
                // same GUID throws ConstraintException.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("ProjectKey", new global::System.Data.DataColumn[] {
                                this.columnPROJ_UID}, true));
                // Because the key may not be null, adding a new row that still holds DBNull here
                // throws NoNullAllowedException.
                this.columnPROJ_UID.AllowDBNull = false;
                // Unique matches ProjectKey, which already makes the column unique.
                this.columnPROJ_UID.Unique = true;
                // Read-only columns accept values on a row not yet in the table, such as one from
                // NewRow. Once the row is added, assigning to them throws ReadOnlyException.
                this.columnCAL_NAME.ReadOnly = true;
                this.columnPROJ_OPT_DEF_FINISH_TIME.ReadOnly = true;
                this.columnPROJ_OPT_DEF_START_TIME.ReadOnly = true;
                // PROJ_CHECKOUTBY follows the same read-only rule as the surrounding columns.
                this.columnPROJ_CHECKOUTBY.ReadOnly = true;
                this.columnPROJ_SESSION_DESCRIPTION.ReadOnly = true;
                this.columnPROJ_LAST_SAVED.ReadOnly = true;
                // Seven columns in total are read-only here. The rest, apart from the key's null
                // rule, can be changed freely on added rows.
                this.columnCREATED_DATE.ReadOnly = true;
            }
            
            /// <summary>
            /// DataTable calls this for every new row it makes, including those from NewRow, XML
            /// reads and merges, which is why the indexer's cast to ProjectRow holds.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ProjectRow(builder);
            }
            
            /// <summary>
            /// Gives DataTable the element type for row arrays it creates, such as those from
            /// NewRowArray, so they are ProjectRow arrays.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(ProjectRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class ProjectResourceDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            /// <summary>
            /// Column fields of ProjectResource, bound by name in InitVars. PROJ_UID has the same
            /// name as Project's key column.
            /// </summary>
            private global::System.Data.DataColumn columnPROJ_UID;
            /// <summary>
            /// Read and written by ProjectResourceRow.RES_UID through RES_UIDColumn.
            /// </summary>
            private global::System.Data.DataColumn columnRES_UID;
            private global::System.Data.DataColumn columnRES_AD_GUID;
            private global::System.Data.DataColumn columnRES_NAME;
            /// <summary>
            /// ProjectResourceRow.RES_ID reaches this column through RES_IDColumn and casts its
            /// value to int.
            /// </summary>
            private global::System.Data.DataColumn columnRES_ID;
            private global::System.Data.DataColumn columnRES_INITIALS;
            private global::System.Data.DataColumn columnRES_PHONETICS;
            private global::System.Data.DataColumn columnRES_CODE;
            private global::System.Data.DataColumn columnRES_GROUP;
            private global::System.Data.DataColumn columnRES_HYPERLINK_ADDRESS;
            private global::System.Data.DataColumn columnRES_HYPERLINK_FRIENDLY_NAME;
            private global::System.Data.DataColumn columnRES_HYPERLINK_SUB_ADDRESS;
            private global::System.Data.DataColumn columnRES_TYPE;
            private global::System.Data.DataColumn columnRES_BOOKING_TYPE;
            private global::System.Data.DataColumn columnRES_MATERIAL_LABEL;
            private global::System.Data.DataColumn columnRES_STD_RATE;
            private global::System.Data.DataColumn columnRES_STD_RATE_FMT;
            private global::System.Data.DataColumn columnRES_PEAK;
            private global::System.Data.DataColumn columnRES_COST;
            private global::System.Data.DataColumn columnRES_OVT_COST;
            private global::System.Data.DataColumn columnRES_OVT_RATE;
            private global::System.Data.DataColumn columnRES_OVT_RATE_FMT;
            private global::System.Data.DataColumn columnRES_COST_PER_USE;
            private global::System.Data.DataColumn columnRES_ACT_COST;
            private global::System.Data.DataColumn columnRES_ACT_OVT_COST;
            private global::System.Data.DataColumn columnRES_REM_COST;
            private global::System.Data.DataColumn columnRES_REM_OVT_COST;
            private global::System.Data.DataColumn columnRES_WORK;
            private global::System.Data.DataColumn columnRES_ACT_WORK;
            private global::System.Data.DataColumn columnRES_ACT_OVT_WORK;
            private global::System.Data.DataColumn columnRES_OVT_WORK;
            private global::System.Data.DataColumn columnRES_REM_WORK;
            private global::System.Data.DataColumn columnRES_REM_OVT_WORK;
            private global::System.Data.DataColumn columnRES_REG_WORK;
            private global::System.Data.DataColumn columnRES_ACCRUE_AT;
            private global::System.Data.DataColumn columnRES_AVAIL_FROM;
            private global::System.Data.DataColumn columnRES_AVAIL_TO;
            private global::System.Data.DataColumn columnRES_MAX_UNITS;
            private global::System.Data.DataColumn columnRES_HAS_NOTES;
            private global::System.Data.DataColumn columnWRES_ACCOUNT;
            private global::System.Data.DataColumn columnWRES_EMAIL;
            private global::System.Data.DataColumn columnRES_ASSN_START;
            private global::System.Data.DataColumn columnRES_ASSN_FINISH;
            private global::System.Data.DataColumn columnRES_ACWP;
            private global::System.Data.DataColumn columnRES_BCWP;
            private global::System.Data.DataColumn columnRES_BCWS;
            private global::System.Data.DataColumn columnRES_PCT_WORK_COMPLETE;
            private global::System.Data.DataColumn columnRES_CAN_LEVEL;
            private global::System.Data.DataColumn columnRES_HAS_LINKED_FIELDS;
            private global::System.Data.DataColumn columnRES_IS_OVERALLOCATED;
            private global::System.Data.DataColumn columnRES_IS_ENTERPRISE_RESOURCE;
            private global::System.Data.DataColumn columnRES_DEF_ASSN_OWNER;
            /// <summary>
            /// Named in mixed case, unlike its neighbours; InitVars looks it up with exactly this
            /// spelling.
            /// </summary>
            private global::System.Data.DataColumn columnResourceIsBudget;
            private global::System.Data.DataColumn columnRES_BUDGET_COST;
            private global::System.Data.DataColumn columnRES_BUDGET_WORK;
            private global::System.Data.DataColumn columnRES_COST_CENTER;
            /// <summary>
            /// PROJ_NAME and the three PROJ_OPT_CURRENCY columns that follow repeat names used in
            /// Project, Task and Assignment.
            /// </summary>
            private global::System.Data.DataColumn columnPROJ_NAME;
            private global::System.Data.DataColumn columnPROJ_OPT_CURRENCY_DIGITS;
            private global::System.Data.DataColumn columnPROJ_OPT_CURRENCY_POSITION;
            private global::System.Data.DataColumn columnPROJ_OPT_CURRENCY_SYMBOL;
            private global::System.Data.DataColumn columnRES_NOTES;
            private global::System.Data.DataColumn columnRES_COST_VAR;
            private global::System.Data.DataColumn columnRES_CV;
            /// <summary>
            /// Also mixed case; Assignment has a column with the same name.
            /// </summary>
            private global::System.Data.DataColumn columnResourceIsGeneric;
            private global::System.Data.DataColumn columnRES_SV;
            private global::System.Data.DataColumn columnRES_VAC;
            private global::System.Data.DataColumn columnRES_WORK_VAR;
            private global::System.Data.DataColumn columnRB_BASE_WORK;
            private global::System.Data.DataColumn columnRB_BASE_COST;
            /// <summary>
            /// MOD_DATE and CREATED_DATE close the list, as they do in Assignment.
            /// </summary>
            private global::System.Data.DataColumn columnMOD_DATE;
            private global::System.Data.DataColumn columnCREATED_DATE;
            /// <summary>
            /// Public events typed by ProjectResourceRowChangeEventHandler, declared as field-like
            /// events with an add and remove for each.
            /// </summary>
            public event ProjectResourceRowChangeEventHandler ProjectResourceRowChanging;
            
            public event ProjectResourceRowChangeEventHandler ProjectResourceRowChanged;
            
            public event ProjectResourceRowChangeEventHandler ProjectResourceRowDeleting;
            
            public event ProjectResourceRowChangeEventHandler ProjectResourceRowDeleted;
            
            /// <summary>
            /// Builds the ProjectResource table and its columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public ProjectResourceDataTable() {
                // The name "ProjectResource" is what ProjectDataSet uses to find this table in
                // base.Tables.
                this.TableName = "ProjectResource";
                this.BeginInit();
                // InitClass runs inside the ISupportInitialize bracket, as in the other tables.
                this.InitClass();
                this.EndInit();
            }
            
            /// <summary>
            /// Copies only TableName, Prefix, MinimumCapacity and any overridden CaseSensitive,
            /// Locale or Namespace from a table read by ReadXmlSerializable.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal ProjectResourceDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                // The same rule as in the Project copy constructor: a value is copied only where
                // the source table differs from its own set.
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                // These two settings are copied unconditionally.
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            /// <summary>
            /// Enumerates the rows as plain objects.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            /// <summary>
            /// Makes Clone and Copy produce a ProjectResourceDataTable.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ProjectResourceDataTable();
            }
            
            /// <summary>
            /// Refreshes about seventy column fields by name. Any name not found leaves that field
            /// null, and then the row accessors that use it stop working.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                // PROJ_UID is looked up first. The order of the lookups does not matter.
                this.columnPROJ_UID = base.Columns["PROJ_UID"];
                this.columnRES_UID = base.Columns["RES_UID"];
                this.columnRES_AD_GUID = base.Columns["RES_AD_GUID"];
                this.columnRES_NAME = base.Columns["RES_NAME"];
                this.columnRES_ID = base.Columns["RES_ID"];
                this.columnRES_INITIALS = base.Columns["RES_INITIALS"];
                this.columnRES_PHONETICS = base.Columns["RES_PHONETICS"];
                this.columnRES_CODE = base.Columns["RES_CODE"];
                this.columnRES_GROUP = base.Columns["RES_GROUP"];
                this.columnRES_HYPERLINK_ADDRESS = base.Columns["RES_HYPERLINK_ADDRESS"];
                this.columnRES_HYPERLINK_FRIENDLY_NAME = base.Columns["RES_HYPERLINK_FRIENDLY_NAME"];
                this.columnRES_HYPERLINK_SUB_ADDRESS = base.Columns["RES_HYPERLINK_SUB_ADDRESS"];
                this.columnRES_TYPE = base.Columns["RES_TYPE"];
                this.columnRES_BOOKING_TYPE = base.Columns["RES_BOOKING_TYPE"];
                this.columnRES_MATERIAL_LABEL = base.Columns["RES_MATERIAL_LABEL"];
                this.columnRES_STD_RATE = base.Columns["RES_STD_RATE"];
                this.columnRES_STD_RATE_FMT = base.Columns["RES_STD_RATE_FMT"];
                this.columnRES_PEAK = base.Columns["RES_PEAK"];
                this.columnRES_COST = base.Columns["RES_COST"];
                this.columnRES_OVT_COST = base.Columns["RES_OVT_COST"];
                this.columnRES_OVT_RATE = base.Columns["RES_OVT_RATE"];
                this.columnRES_OVT_RATE_FMT = base.Columns["RES_OVT_RATE_FMT"];
                this.columnRES_COST_PER_USE = base.Columns["RES_COST_PER_USE"];
                this.columnRES_ACT_COST = base.Columns["RES_ACT_COST"];
                this.columnRES_ACT_OVT_COST = base.Columns["RES_ACT_OVT_COST"];
                this.columnRES_REM_COST = base.Columns["RES_REM_COST"];
                this.columnRES_REM_OVT_COST = base.Columns["RES_REM_OVT_COST"];
                this.columnRES_WORK = base.Columns["RES_WORK"];
                this.columnRES_ACT_WORK = base.Columns["RES_ACT_WORK"];
                this.columnRES_ACT_OVT_WORK = base.Columns["RES_ACT_OVT_WORK"];
                this.columnRES_OVT_WORK = base.Columns["RES_OVT_WORK"];
                this.columnRES_REM_WORK = base.Columns["RES_REM_WORK"];
                this.columnRES_REM_OVT_WORK = base.Columns["RES_REM_OVT_WORK"];
                this.columnRES_REG_WORK = base.Columns["RES_REG_WORK"];
                this.columnRES_ACCRUE_AT = base.Columns["RES_ACCRUE_AT"];
                this.columnRES_AVAIL_FROM = base.Columns["RES_AVAIL_FROM"];
                this.columnRES_AVAIL_TO = base.Columns["RES_AVAIL_TO"];
                this.columnRES_MAX_UNITS = base.Columns["RES_MAX_UNITS"];
                this.columnRES_HAS_NOTES = base.Columns["RES_HAS_NOTES"];
                this.columnWRES_ACCOUNT = base.Columns["WRES_ACCOUNT"];
                this.columnWRES_EMAIL = base.Columns["WRES_EMAIL"];
                this.columnRES_ASSN_START = base.Columns["RES_ASSN_START"];
                this.columnRES_ASSN_FINISH = base.Columns["RES_ASSN_FINISH"];
                this.columnRES_ACWP = base.Columns["RES_ACWP"];
                this.columnRES_BCWP = base.Columns["RES_BCWP"];
                this.columnRES_BCWS = base.Columns["RES_BCWS"];
                this.columnRES_PCT_WORK_COMPLETE = base.Columns["RES_PCT_WORK_COMPLETE"];
                this.columnRES_CAN_LEVEL = base.Columns["RES_CAN_LEVEL"];
                this.columnRES_HAS_LINKED_FIELDS = base.Columns["RES_HAS_LINKED_FIELDS"];
                this.columnRES_IS_OVERALLOCATED = base.Columns["RES_IS_OVERALLOCATED"];
                this.columnRES_IS_ENTERPRISE_RESOURCE = base.Columns["RES_IS_ENTERPRISE_RESOURCE"];
                this.columnRES_DEF_ASSN_OWNER = base.Columns["RES_DEF_ASSN_OWNER"];
                // ResourceIsBudget is looked up with its mixed-case name.
                this.columnResourceIsBudget = base.Columns["ResourceIsBudget"];
                this.columnRES_BUDGET_COST = base.Columns["RES_BUDGET_COST"];
                this.columnRES_BUDGET_WORK = base.Columns["RES_BUDGET_WORK"];
                this.columnRES_COST_CENTER = base.Columns["RES_COST_CENTER"];
                this.columnPROJ_NAME = base.Columns["PROJ_NAME"];
                this.columnPROJ_OPT_CURRENCY_DIGITS = base.Columns["PROJ_OPT_CURRENCY_DIGITS"];
                this.columnPROJ_OPT_CURRENCY_POSITION = base.Columns["PROJ_OPT_CURRENCY_POSITION"];
                this.columnPROJ_OPT_CURRENCY_SYMBOL = base.Columns["PROJ_OPT_CURRENCY_SYMBOL"];
                this.columnRES_NOTES = base.Columns["RES_NOTES"];
                this.columnRES_COST_VAR = base.Columns["RES_COST_VAR"];
                this.columnRES_CV = base.Columns["RES_CV"];
                this.columnResourceIsGeneric = base.Columns["ResourceIsGeneric"];
                this.columnRES_SV = base.Columns["RES_SV"];
                this.columnRES_VAC = base.Columns["RES_VAC"];
                this.columnRES_WORK_VAR = base.Columns["RES_WORK_VAR"];
                this.columnRB_BASE_WORK = base.Columns["RB_BASE_WORK"];
                this.columnRB_BASE_COST = base.Columns["RB_BASE_COST"];
                this.columnMOD_DATE = base.Columns["MOD_DATE"];
                // Ending here means every column field declared above has been rebound.
                this.columnCREATED_DATE = base.Columns["CREATED_DATE"];
            }
            
            /// <summary>
            /// Internal so that ProjectResourceRow can reach the column. It is null until InitClass
            /// or InitVars has run.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal global::System.Data.DataColumn RES_UIDColumn {
                get {
                    return this.columnRES_UID;
                }
            }
            
            /// <summary>
            /// Used by ProjectResourceRow.RES_ID for both reading and writing.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal global::System.Data.DataColumn RES_IDColumn {
                get {
                    return this.columnRES_ID;
                }
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class ProjectResourceCustomFieldsDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            /// <summary>
            /// Guid column with no null rule.
            /// </summary>
            private global::System.Data.DataColumn columnPROJ_UID;
            /// <summary>
            /// Guid column. ProjectResourceCustomFieldsRow.RES_UID reads and writes it.
            /// </summary>
            private global::System.Data.DataColumn columnRES_UID;
            /// <summary>
            /// Int column. With RES_UID it identifies which field a row holds, though no constraint
            /// enforces that.
            /// </summary>
            private global::System.Data.DataColumn columnMD_PROP_ID;
            /// <summary>
            /// DateTime value column, which may be DBNull.
            /// </summary>
            private global::System.Data.DataColumn columnDATE_VALUE;
            /// <summary>
            /// Int value column, which may be DBNull.
            /// </summary>
            private global::System.Data.DataColumn columnDUR_VALUE;
            /// <summary>
            /// Int column stored alongside DUR_VALUE.
            /// </summary>
            private global::System.Data.DataColumn columnDUR_FMT;
            /// <summary>
            /// Bool value column, which may be DBNull.
            /// </summary>
            private global::System.Data.DataColumn columnFLAG_VALUE;
            /// <summary>
            /// Decimal value column, unlike the double cost and work columns in the other tables.
            /// </summary>
            private global::System.Data.DataColumn columnNUM_VALUE;
            /// <summary>
            /// String value column, which may be DBNull.
            /// </summary>
            private global::System.Data.DataColumn columnTEXT_VALUE;
            /// <summary>
            /// Builds the resource custom-field table with its nine columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public ProjectResourceCustomFieldsDataTable() {
                // The name must match what ProjectDataSet looks up in base.Tables.
                this.TableName = "ProjectResourceCustomFields";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            /// <summary>
            /// Copy constructor for ReadXmlSerializable. It copies the same settings as in the
            /// other tables and no columns or rows.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal ProjectResourceCustomFieldsDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                // CaseSensitive is copied only when it differs from the source set's value.
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                // Prefix and MinimumCapacity are always copied.
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            /// <summary>
            /// Yields rows as plain objects.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            /// <summary>
            /// Used by Clone and Copy to keep the typed class.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ProjectResourceCustomFieldsDataTable();
            }
            
            /// <summary>
            /// Rebinds the nine column fields by name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnPROJ_UID = base.Columns["PROJ_UID"];
                this.columnRES_UID = base.Columns["RES_UID"];
                this.columnMD_PROP_ID = base.Columns["MD_PROP_ID"];
                this.columnDATE_VALUE = base.Columns["DATE_VALUE"];
                this.columnDUR_VALUE = base.Columns["DUR_VALUE"];
                this.columnDUR_FMT = base.Columns["DUR_FMT"];
                this.columnFLAG_VALUE = base.Columns["FLAG_VALUE"];
                this.columnNUM_VALUE = base.Columns["NUM_VALUE"];
                this.columnTEXT_VALUE = base.Columns["TEXT_VALUE"];
            }
            
            /// <summary>
            /// Adds nine columns and nothing else: no key, no non-null rule and no read-only flag.
            /// Any column may therefore be DBNull, and the same RES_UID and MD_PROP_ID pair may
            /// appear in several rows.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                // Guid column, stored as an XML element like every column here.
                this.columnPROJ_UID = new global::System.Data.DataColumn("PROJ_UID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_UID);
                this.columnRES_UID = new global::System.Data.DataColumn("RES_UID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRES_UID);
                // Int column that the MD_PROP_ID row accessor casts directly.
                this.columnMD_PROP_ID = new global::System.Data.DataColumn("MD_PROP_ID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMD_PROP_ID);
                this.columnDATE_VALUE = new global::System.Data.DataColumn("DATE_VALUE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDATE_VALUE);
                this.columnDUR_VALUE = new global::System.Data.DataColumn("DUR_VALUE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDUR_VALUE);
                this.columnDUR_FMT = new global::System.Data.DataColumn("DUR_FMT", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDUR_FMT);
                this.columnFLAG_VALUE = new global::System.Data.DataColumn("FLAG_VALUE", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFLAG_VALUE);
                // Decimal column. A double assigned here is converted to decimal on assignment.
                this.columnNUM_VALUE = new global::System.Data.DataColumn("NUM_VALUE", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNUM_VALUE);
                // String column, the last of the five value columns.
                this.columnTEXT_VALUE = new global::System.Data.DataColumn("TEXT_VALUE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTEXT_VALUE);
            }
            
            /// <summary>
            /// Makes every row of this table a ProjectResourceCustomFieldsRow, so the row casts in
            /// its accessors hold.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ProjectResourceCustomFieldsRow(builder);
            }
            
            /// <summary>
            /// Row arrays for this table are typed ProjectResourceCustomFieldsRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(ProjectResourceCustomFieldsRow);
            }
            
            /// <summary>
            /// Used by ProjectResourceCustomFieldsRow.RES_UID.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal global::System.Data.DataColumn RES_UIDColumn {
                get {
                    return this.columnRES_UID;
                }
            }
            
            /// <summary>
            /// Used by ProjectResourceCustomFieldsRow.MD_PROP_ID, which casts to int.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal global::System.Data.DataColumn MD_PROP_IDColumn {
                get {
                    return this.columnMD_PROP_ID;
                }
            }
            
            /// <summary>
            /// Used by IsDATE_VALUENull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal global::System.Data.DataColumn DATE_VALUEColumn {
                get {
                    return this.columnDATE_VALUE;
                }
            }
            
            /// <summary>
            /// Used by IsDUR_VALUENull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal global::System.Data.DataColumn DUR_VALUEColumn {
                get {
                    return this.columnDUR_VALUE;
                }
            }
            
            /// <summary>
            /// Used by IsFLAG_VALUENull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal global::System.Data.DataColumn FLAG_VALUEColumn {
                get {
                    return this.columnFLAG_VALUE;
                }
            }
            
            /// <summary>
            /// Used by IsNUM_VALUENull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal global::System.Data.DataColumn NUM_VALUEColumn {
                get {
                    return this.columnNUM_VALUE;
                }
            }
            
            /// <summary>
            /// Used by IsTEXT_VALUENull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal global::System.Data.DataColumn TEXT_VALUEColumn {
                get {
                    return this.columnTEXT_VALUE;
                }
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class TaskDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            /// <summary>
            /// Guid column that may not be null and is the second half of TaskKey.
            /// </summary>
            private global::System.Data.DataColumn columnPROJ_UID;
            /// <summary>
            /// Guid column that may not be null and is the first half of TaskKey. TaskRow.TASK_UID
            /// reads and writes it.
            /// </summary>
            private global::System.Data.DataColumn columnTASK_UID;
            /// <summary>
            /// Guid column, read-only once the row is added.
            /// </summary>
            private global::System.Data.DataColumn columnTASK_PARENT_UID;
            /// <summary>
            /// String column, one of the few writable columns in this table.
            /// </summary>
            private global::System.Data.DataColumn columnTASK_NAME;
            /// <summary>
            /// Int column, read-only. TaskRow.TASK_ID has a setter, but it works only before the
            /// row is in the table.
            /// </summary>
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
            /// <summary>
            /// Bool column that may not be null and defaults to false, so new rows already hold a
            /// value.
            /// </summary>
            private global::System.Data.DataColumn columnTASK_LOCKDOWN_BY_MANAGER;
            /// <summary>
            /// Int column, writable.
            /// </summary>
            private global::System.Data.DataColumn columnTASK_LEVELING_DELAY;
            /// <summary>
            /// Short column, read-only, unlike TASK_LEVELING_DELAY beside it.
            /// </summary>
            private global::System.Data.DataColumn columnTASK_LEVELING_DELAY_FMT;
            private global::System.Data.DataColumn columnTASK_LEVELING_CAN_SPLIT;
            private global::System.Data.DataColumn columnTASK_LEVELING_ADJUSTS_ASSN;
            private global::System.Data.DataColumn columnTASK_DUR_IS_EST;
            /// <summary>
            /// Int column, writable. TASK_DUR_FMT beside it is also writable.
            /// </summary>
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
            /// <summary>
            /// Int column, writable.
            /// </summary>
            private global::System.Data.DataColumn columnTASK_OUTLINE_LEVEL;
            /// <summary>
            /// String column, read-only.
            /// </summary>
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
            /// <summary>
            /// String column, writable.
            /// </summary>
            private global::System.Data.DataColumn columnTASK_WBS;
            /// <summary>
            /// Int column, writable, nullable.
            /// </summary>
            private global::System.Data.DataColumn columnAddPosition;
            /// <summary>
            /// Guid column, writable, nullable.
            /// </summary>
            private global::System.Data.DataColumn columnAddAfterTaskUID;
            /// <summary>
            /// Int column, writable.
            /// </summary>
            private global::System.Data.DataColumn columnDurationType;
            private global::System.Data.DataColumn columnWOBJ_DOC_REF_CNT;
            private global::System.Data.DataColumn columnWOBJ_ISSUE_REF_CNT;
            private global::System.Data.DataColumn columnWOBJ_RISK_REF_CNT;
            private global::System.Data.DataColumn columnWOBJ_OTHER_REF_CNT;
            private global::System.Data.DataColumn columnCREATED_DATE;
            private global::System.Data.DataColumn columnMOD_DATE;
            /// <summary>
            /// PROJ_NAME, PROJ_TYPE and the three currency columns are read-only copies of names
            /// that also appear in Project.
            /// </summary>
            private global::System.Data.DataColumn columnPROJ_NAME;
            private global::System.Data.DataColumn columnPROJ_TYPE;
            private global::System.Data.DataColumn columnPROJ_OPT_CURRENCY_DIGITS;
            private global::System.Data.DataColumn columnPROJ_OPT_CURRENCY_POSITION;
            private global::System.Data.DataColumn columnPROJ_OPT_CURRENCY_SYMBOL;
            private global::System.Data.DataColumn columnTASK_EXT_PROJ_UID;
            private global::System.Data.DataColumn columnTASK_BUDGET_COST;
            /// <summary>
            /// Bool column, read-only.
            /// </summary>
            private global::System.Data.DataColumn columnTASK_IS_NULL;
            private global::System.Data.DataColumn columnTASK_BUDGET_WORK;
            private global::System.Data.DataColumn columnTASK_CONTACT;
            private global::System.Data.DataColumn columnTASK_COST_VAR;
            private global::System.Data.DataColumn columnTASK_CPI;
            private global::System.Data.DataColumn columnTASK_CV;
            /// <summary>
            /// Mixed-case int column, read-only, like TaskSVP.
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
            /// Builds the Task table with its more than one hundred columns and its key.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public TaskDataTable() {
                // "Task" is the name that ProjectDataSet uses for this table in base.Tables.
                this.TableName = "Task";
                this.BeginInit();
                // InitClass runs inside the ISupportInitialize bracket.
                this.InitClass();
                this.EndInit();
            }
            
            /// <summary>
            /// Copy constructor for ReadXmlSerializable. It copies settings only, and its key
            /// constraint is not copied here.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal TaskDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                // An overridden CaseSensitive is carried over, otherwise it is inherited.
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                // Prefix and MinimumCapacity are always copied.
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            /// <summary>
            /// Yields rows as plain objects, each of them a TaskRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            /// <summary>
            /// Makes Clone and Copy return a TaskDataTable.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new TaskDataTable();
            }
            
            /// <summary>
            /// Creates every column as an XML element, then adds TaskKey, the null rules, one
            /// default value and the read-only flags. Only about thirty-six columns stay writable
            /// once a row is in the table, among them the two key columns, TASK_NAME, TASK_DUR and
            /// TASK_WORK.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                // PROJ_UID is created first, so it is the first column of the table.
                this.columnPROJ_UID = new global::System.Data.DataColumn("PROJ_UID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_UID);
                this.columnTASK_UID = new global::System.Data.DataColumn("TASK_UID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_UID);
                this.columnTASK_PARENT_UID = new global::System.Data.DataColumn("TASK_PARENT_UID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_PARENT_UID);
                this.columnTASK_NAME = new global::System.Data.DataColumn("TASK_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_NAME);
                // Int column that TaskRow.TASK_ID unboxes directly. DBNull here makes that getter
                // throw.
                this.columnTASK_ID = new global::System.Data.DataColumn("TASK_ID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_ID);
                this.columnTASK_IS_MILESTONE = new global::System.Data.DataColumn("TASK_IS_MILESTONE", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_IS_MILESTONE);
                this.columnTASK_IS_SUMMARY = new global::System.Data.DataColumn("TASK_IS_SUMMARY", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_IS_SUMMARY);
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
                this.columnTASK_LOCKDOWN_BY_MANAGER = new global::System.Data.DataColumn("TASK_LOCKDOWN_BY_MANAGER", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_LOCKDOWN_BY_MANAGER);
                // Int column. An assigned value must convert to int.
                this.columnTASK_LEVELING_DELAY = new global::System.Data.DataColumn("TASK_LEVELING_DELAY", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_LEVELING_DELAY);
                // Short column, so values must fit in -32768..32767.
                this.columnTASK_LEVELING_DELAY_FMT = new global::System.Data.DataColumn("TASK_LEVELING_DELAY_FMT", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_LEVELING_DELAY_FMT);
                this.columnTASK_LEVELING_CAN_SPLIT = new global::System.Data.DataColumn("TASK_LEVELING_CAN_SPLIT", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_LEVELING_CAN_SPLIT);
                this.columnTASK_LEVELING_ADJUSTS_ASSN = new global::System.Data.DataColumn("TASK_LEVELING_ADJUSTS_ASSN", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_LEVELING_ADJUSTS_ASSN);
                this.columnTASK_DUR_IS_EST = new global::System.Data.DataColumn("TASK_DUR_IS_EST", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_DUR_IS_EST);
                this.columnTASK_DUR = new global::System.Data.DataColumn("TASK_DUR", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_DUR);
                this.columnTASK_DUR_FMT = new global::System.Data.DataColumn("TASK_DUR_FMT", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_DUR_FMT);
                this.columnTASK_DUR_VAR = new global::System.Data.DataColumn("TASK_DUR_VAR", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_DUR_VAR);
                // Double column, marked read-only below.
                this.columnTASK_EAC = new global::System.Data.DataColumn("TASK_EAC", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_EAC);
                this.columnTASK_VAC = new global::System.Data.DataColumn("TASK_VAC", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_VAC);
                this.columnTASK_ACT_DUR = new global::System.Data.DataColumn("TASK_ACT_DUR", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_ACT_DUR);
                this.columnTASK_REM_DUR = new global::System.Data.DataColumn("TASK_REM_DUR", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_REM_DUR);
                this.columnTASK_CONSTRAINT_TYPE = new global::System.Data.DataColumn("TASK_CONSTRAINT_TYPE", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_CONSTRAINT_TYPE);
                this.columnTASK_CONSTRAINT_DATE = new global::System.Data.DataColumn("TASK_CONSTRAINT_DATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_CONSTRAINT_DATE);
                this.columnTASK_ACT_START = new global::System.Data.DataColumn("TASK_ACT_START", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_ACT_START);
                this.columnTASK_ACT_FINISH = new global::System.Data.DataColumn("TASK_ACT_FINISH", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_ACT_FINISH);
                this.columnTASK_PRIORITY = new global::System.Data.DataColumn("TASK_PRIORITY", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_PRIORITY);
                this.columnTASK_PCT_COMP = new global::System.Data.DataColumn("TASK_PCT_COMP", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_PCT_COMP);
                this.columnTASK_PCT_WORK_COMP = new global::System.Data.DataColumn("TASK_PCT_WORK_COMP", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_PCT_WORK_COMP);
                this.columnTASK_TYPE = new global::System.Data.DataColumn("TASK_TYPE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_TYPE);
                this.columnTASK_FIXED_COST_ACCRUAL = new global::System.Data.DataColumn("TASK_FIXED_COST_ACCRUAL", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_FIXED_COST_ACCRUAL);
                this.columnTASK_DEADLINE = new global::System.Data.DataColumn("TASK_DEADLINE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_DEADLINE);
                // Double column, one of the writable work and cost columns.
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
                this.columnTASK_OUTLINE_LEVEL = new global::System.Data.DataColumn("TASK_OUTLINE_LEVEL", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_OUTLINE_LEVEL);
                // String column, marked read-only below.
                this.columnTASK_OUTLINE_NUM = new global::System.Data.DataColumn("TASK_OUTLINE_NUM", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_OUTLINE_NUM);
                this.columnTASK_CAL_UID = new global::System.Data.DataColumn("TASK_CAL_UID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_CAL_UID);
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
                this.columnTASK_BCWS = new global::System.Data.DataColumn("TASK_BCWS", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_BCWS);
                this.columnTASK_BCWP = new global::System.Data.DataColumn("TASK_BCWP", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_BCWP);
                this.columnTASK_ACWP = new global::System.Data.DataColumn("TASK_ACWP", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_ACWP);
                this.columnTASK_FREE_SLACK = new global::System.Data.DataColumn("TASK_FREE_SLACK", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_FREE_SLACK);
                this.columnTASK_TOTAL_SLACK = new global::System.Data.DataColumn("TASK_TOTAL_SLACK", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_TOTAL_SLACK);
                this.columnTASK_HAS_LINKED_FIELDS = new global::System.Data.DataColumn("TASK_HAS_LINKED_FIELDS", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_HAS_LINKED_FIELDS);
                this.columnTASK_WBS = new global::System.Data.DataColumn("TASK_WBS", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_WBS);
                // Int column, writable.
                this.columnAddPosition = new global::System.Data.DataColumn("AddPosition", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAddPosition);
                this.columnAddAfterTaskUID = new global::System.Data.DataColumn("AddAfterTaskUID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAddAfterTaskUID);
                this.columnDurationType = new global::System.Data.DataColumn("DurationType", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDurationType);
                this.columnWOBJ_DOC_REF_CNT = new global::System.Data.DataColumn("WOBJ_DOC_REF_CNT", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWOBJ_DOC_REF_CNT);
                this.columnWOBJ_ISSUE_REF_CNT = new global::System.Data.DataColumn("WOBJ_ISSUE_REF_CNT", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWOBJ_ISSUE_REF_CNT);
                this.columnWOBJ_RISK_REF_CNT = new global::System.Data.DataColumn("WOBJ_RISK_REF_CNT", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWOBJ_RISK_REF_CNT);
                this.columnWOBJ_OTHER_REF_CNT = new global::System.Data.DataColumn("WOBJ_OTHER_REF_CNT", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWOBJ_OTHER_REF_CNT);
                this.columnCREATED_DATE = new global::System.Data.DataColumn("CREATED_DATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCREATED_DATE);
                this.columnMOD_DATE = new global::System.Data.DataColumn("MOD_DATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMOD_DATE);
                this.columnPROJ_NAME = new global::System.Data.DataColumn("PROJ_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_NAME);
                this.columnPROJ_TYPE = new global::System.Data.DataColumn("PROJ_TYPE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_TYPE);
                this.columnPROJ_OPT_CURRENCY_DIGITS = new global::System.Data.DataColumn("PROJ_OPT_CURRENCY_DIGITS", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_OPT_CURRENCY_DIGITS);
                this.columnPROJ_OPT_CURRENCY_POSITION = new global::System.Data.DataColumn("PROJ_OPT_CURRENCY_POSITION", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_OPT_CURRENCY_POSITION);
                this.columnPROJ_OPT_CURRENCY_SYMBOL = new global::System.Data.DataColumn("PROJ_OPT_CURRENCY_SYMBOL", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_OPT_CURRENCY_SYMBOL);
                this.columnTASK_EXT_PROJ_UID = new global::System.Data.DataColumn("TASK_EXT_PROJ_UID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_EXT_PROJ_UID);
                this.columnTASK_BUDGET_COST = new global::System.Data.DataColumn("TASK_BUDGET_COST", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_BUDGET_COST);
                // Bool column, marked read-only below.
                this.columnTASK_IS_NULL = new global::System.Data.DataColumn("TASK_IS_NULL", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_IS_NULL);
                this.columnTASK_BUDGET_WORK = new global::System.Data.DataColumn("TASK_BUDGET_WORK", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_BUDGET_WORK);
                this.columnTASK_CONTACT = new global::System.Data.DataColumn("TASK_CONTACT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_CONTACT);
                this.columnTASK_COST_VAR = new global::System.Data.DataColumn("TASK_COST_VAR", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_COST_VAR);
                this.columnTASK_CPI = new global::System.Data.DataColumn("TASK_CPI", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_CPI);
                this.columnTASK_CV = new global::System.Data.DataColumn("TASK_CV", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_CV);
                this.columnTaskCVP = new global::System.Data.DataColumn("TaskCVP", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTaskCVP);
                this.columnTASK_START_SLACK = new global::System.Data.DataColumn("TASK_START_SLACK", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_START_SLACK);
                this.columnTASK_FINISH_SLACK = new global::System.Data.DataColumn("TASK_FINISH_SLACK", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_FINISH_SLACK);
                this.columnTASK_HYPERLINK_FRIENDLY_NAME = new global::System.Data.DataColumn("TASK_HYPERLINK_FRIENDLY_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_HYPERLINK_FRIENDLY_NAME);
                this.columnTASK_HYPERLINK_ADDRESS = new global::System.Data.DataColumn("TASK_HYPERLINK_ADDRESS", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_HYPERLINK_ADDRESS);
                this.columnTASK_HYPERLINK_SUB_ADDRESS = new global::System.Data.DataColumn("TASK_HYPERLINK_SUB_ADDRESS", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_HYPERLINK_SUB_ADDRESS);
                this.columnTASK_IS_ROLLED_UP = new global::System.Data.DataColumn("TASK_IS_ROLLED_UP", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_IS_ROLLED_UP);
                this.columnTASK_NOTES = new global::System.Data.DataColumn("TASK_NOTES", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_NOTES);
                this.columnTASK_SPI = new global::System.Data.DataColumn("TASK_SPI", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_SPI);
                this.columnTASK_SV = new global::System.Data.DataColumn("TASK_SV", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_SV);
                this.columnTaskSVP = new global::System.Data.DataColumn("TaskSVP", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTaskSVP);
                this.columnTASK_TCPI = new global::System.Data.DataColumn("TASK_TCPI", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_TCPI);
                this.columnTASK_WORK_VAR = new global::System.Data.DataColumn("TASK_WORK_VAR", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_WORK_VAR);
                // TaskKey is a primary key over TASK_UID and PROJ_UID. For example, rows (T1, P1)
                // and (T1, P2) can coexist, but a second (T1, P1) throws ConstraintException, and
                // Rows.Find takes both values in that order.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("TaskKey", new global::System.Data.DataColumn[] {
                                this.columnTASK_UID,
                                this.columnPROJ_UID}, true));
                // Neither key column may be null, so a new row needs both GUIDs before it is
                // added.
                this.columnPROJ_UID.AllowDBNull = false;
                // TASK_UID also has to be set before Rows.Add, or NoNullAllowedException is
                // thrown.
                this.columnTASK_UID.AllowDBNull = false;
                // From here on, read-only columns take a value on a detached row but throw
                // ReadOnlyException once the row is in the table.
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
                // TASK_LOCKDOWN_BY_MANAGER is non-null, and the next line gives it a default so a
                // new row never holds DBNull here.
                this.columnTASK_LOCKDOWN_BY_MANAGER.AllowDBNull = false;
                // For example, NewRow gives false here, and Rows.Add then passes the non-null
                // check without the caller setting it.
                this.columnTASK_LOCKDOWN_BY_MANAGER.DefaultValue = ((object)(false));
                // Read-only, although TASK_LEVELING_DELAY beside it is writable.
                this.columnTASK_LEVELING_DELAY_FMT.ReadOnly = true;
                this.columnTASK_DUR_VAR.ReadOnly = true;
                this.columnTASK_EAC.ReadOnly = true;
                this.columnTASK_VAC.ReadOnly = true;
                this.columnTASK_ACT_DUR.ReadOnly = true;
                // TASK_PCT_COMP is read-only, while TASK_PCT_WORK_COMP and TASK_PHY_PCT_COMP stay
                // writable.
                this.columnTASK_PCT_COMP.ReadOnly = true;
                this.columnTASK_OVT_WORK.ReadOnly = true;
                this.columnTASK_REG_WORK.ReadOnly = true;
                this.columnTASK_ACT_OVT_WORK.ReadOnly = true;
                this.columnTASK_REM_OVT_WORK.ReadOnly = true;
                this.columnTASK_OVT_COST.ReadOnly = true;
                this.columnTASK_ACT_OVT_COST.ReadOnly = true;
                this.columnTASK_REM_COST.ReadOnly = true;
                this.columnTASK_REM_OVT_COST.ReadOnly = true;
                // The outline number is read-only, but TASK_OUTLINE_LEVEL is writable.
                this.columnTASK_OUTLINE_NUM.ReadOnly = true;
                this.columnTASK_CAL_UID.ReadOnly = true;
                // The start and finish dates and their variance columns are read-only.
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
                // Every TB_ column is read-only.
                this.columnTB_START.ReadOnly = true;
                this.columnTB_FINISH.ReadOnly = true;
                this.columnTB_COST.ReadOnly = true;
                this.columnTB_WORK.ReadOnly = true;
                this.columnTB_DUR.ReadOnly = true;
                this.columnTB_DUR_FMT.ReadOnly = true;
                // The three BCWS, BCWP and ACWP columns are read-only.
                this.columnTASK_BCWS.ReadOnly = true;
                this.columnTASK_BCWP.ReadOnly = true;
                this.columnTASK_ACWP.ReadOnly = true;
                this.columnTASK_FREE_SLACK.ReadOnly = true;
                this.columnTASK_TOTAL_SLACK.ReadOnly = true;
                this.columnTASK_HAS_LINKED_FIELDS.ReadOnly = true;
                // The four WOBJ_ count columns are read-only.
                this.columnWOBJ_DOC_REF_CNT.ReadOnly = true;
                this.columnWOBJ_ISSUE_REF_CNT.ReadOnly = true;
                this.columnWOBJ_RISK_REF_CNT.ReadOnly = true;
                this.columnWOBJ_OTHER_REF_CNT.ReadOnly = true;
                this.columnCREATED_DATE.ReadOnly = true;
                this.columnMOD_DATE.ReadOnly = true;
                // The project columns copied into each task row are read-only.
                this.columnPROJ_NAME.ReadOnly = true;
                this.columnPROJ_TYPE.ReadOnly = true;
                this.columnPROJ_OPT_CURRENCY_DIGITS.ReadOnly = true;
                this.columnPROJ_OPT_CURRENCY_POSITION.ReadOnly = true;
                this.columnPROJ_OPT_CURRENCY_SYMBOL.ReadOnly = true;
                // The remaining columns down to TASK_WORK_VAR are all read-only.
                this.columnTASK_EXT_PROJ_UID.ReadOnly = true;
                this.columnTASK_BUDGET_COST.ReadOnly = true;
                this.columnTASK_IS_NULL.ReadOnly = true;
                this.columnTASK_BUDGET_WORK.ReadOnly = true;
                this.columnTASK_CONTACT.ReadOnly = true;
                this.columnTASK_COST_VAR.ReadOnly = true;
                this.columnTASK_CPI.ReadOnly = true;
                this.columnTASK_CV.ReadOnly = true;
                this.columnTaskCVP.ReadOnly = true;
                this.columnTASK_START_SLACK.ReadOnly = true;
                this.columnTASK_FINISH_SLACK.ReadOnly = true;
                this.columnTASK_HYPERLINK_FRIENDLY_NAME.ReadOnly = true;
                this.columnTASK_HYPERLINK_ADDRESS.ReadOnly = true;
                this.columnTASK_HYPERLINK_SUB_ADDRESS.ReadOnly = true;
                this.columnTASK_IS_ROLLED_UP.ReadOnly = true;
                this.columnTASK_NOTES.ReadOnly = true;
                this.columnTASK_SPI.ReadOnly = true;
                this.columnTASK_SV.ReadOnly = true;
                this.columnTaskSVP.ReadOnly = true;
                this.columnTASK_TCPI.ReadOnly = true;
                // TASK_WORK_VAR is the last column marked read-only.
                this.columnTASK_WORK_VAR.ReadOnly = true;
            }
            
            /// <summary>
            /// Every Task row is created as a TaskRow, which is why TaskRow's casts of Table hold.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new TaskRow(builder);
            }
            
            /// <summary>
            /// Row arrays for this table are typed TaskRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(TaskRow);
            }
            
            /// <summary>
            /// Used by TaskRow.TASK_UID for both reading and writing.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal global::System.Data.DataColumn TASK_UIDColumn {
                get {
                    return this.columnTASK_UID;
                }
            }
            
            /// <summary>
            /// Used by TaskRow.TASK_ID. The column is read-only, so writes through it fail on added
            /// rows.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal global::System.Data.DataColumn TASK_IDColumn {
                get {
                    return this.columnTASK_ID;
                }
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class TaskCustomFieldsDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            /// <summary>
            /// Guid column, nullable, as every column in this table is.
            /// </summary>
            private global::System.Data.DataColumn columnPROJ_UID;
            /// <summary>
            /// Guid column. TaskCustomFieldsRow.TASK_UID reads and writes it.
            /// </summary>
            private global::System.Data.DataColumn columnTASK_UID;
            /// <summary>
            /// Int column that TaskCustomFieldsRow.MD_PROP_ID casts directly.
            /// </summary>
            private global::System.Data.DataColumn columnMD_PROP_ID;
            /// <summary>
            /// DateTime value column.
            /// </summary>
            private global::System.Data.DataColumn columnDATE_VALUE;
            /// <summary>
            /// Int value column.
            /// </summary>
            private global::System.Data.DataColumn columnDUR_VALUE;
            /// <summary>
            /// Int column kept alongside DUR_VALUE.
            /// </summary>
            private global::System.Data.DataColumn columnDUR_FMT;
            /// <summary>
            /// Bool value column.
            /// </summary>
            private global::System.Data.DataColumn columnFLAG_VALUE;
            /// <summary>
            /// Decimal value column.
            /// </summary>
            private global::System.Data.DataColumn columnNUM_VALUE;
            /// <summary>
            /// String value column.
            /// </summary>
            private global::System.Data.DataColumn columnTEXT_VALUE;
            /// <summary>
            /// Builds the task custom-field table with its nine columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public TaskCustomFieldsDataTable() {
                // The name is what ProjectDataSet uses to find this table.
                this.TableName = "TaskCustomFields";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            /// <summary>
            /// Copy constructor for ReadXmlSerializable. It copies settings only.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal TaskCustomFieldsDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                // Case sensitivity is carried over only when the source table overrides its set.
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                // Prefix and MinimumCapacity are always copied.
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            /// <summary>
            /// Yields rows as plain objects.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            /// <summary>
            /// Keeps the typed class in Clone and Copy.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new TaskCustomFieldsDataTable();
            }
            
            /// <summary>
            /// Rebinds the nine column fields by name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnPROJ_UID = base.Columns["PROJ_UID"];
                this.columnTASK_UID = base.Columns["TASK_UID"];
                this.columnMD_PROP_ID = base.Columns["MD_PROP_ID"];
                this.columnDATE_VALUE = base.Columns["DATE_VALUE"];
                this.columnDUR_VALUE = base.Columns["DUR_VALUE"];
                this.columnDUR_FMT = base.Columns["DUR_FMT"];
                this.columnFLAG_VALUE = base.Columns["FLAG_VALUE"];
                this.columnNUM_VALUE = base.Columns["NUM_VALUE"];
                this.columnTEXT_VALUE = base.Columns["TEXT_VALUE"];
            }
            
            /// <summary>
            /// Same nine columns as the resource custom-field table, with TASK_UID in place of
            /// RES_UID, and again no key or null rules.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                // Guid column, an XML element like the rest.
                this.columnPROJ_UID = new global::System.Data.DataColumn("PROJ_UID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_UID);
                this.columnTASK_UID = new global::System.Data.DataColumn("TASK_UID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_UID);
                // Int column.
                this.columnMD_PROP_ID = new global::System.Data.DataColumn("MD_PROP_ID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMD_PROP_ID);
                this.columnDATE_VALUE = new global::System.Data.DataColumn("DATE_VALUE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDATE_VALUE);
                this.columnDUR_VALUE = new global::System.Data.DataColumn("DUR_VALUE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDUR_VALUE);
                this.columnDUR_FMT = new global::System.Data.DataColumn("DUR_FMT", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDUR_FMT);
                this.columnFLAG_VALUE = new global::System.Data.DataColumn("FLAG_VALUE", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFLAG_VALUE);
                // Decimal column.
                this.columnNUM_VALUE = new global::System.Data.DataColumn("NUM_VALUE", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNUM_VALUE);
                // String column, the last one created.
                this.columnTEXT_VALUE = new global::System.Data.DataColumn("TEXT_VALUE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTEXT_VALUE);
            }
            
            /// <summary>
            /// Every row here is a TaskCustomFieldsRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new TaskCustomFieldsRow(builder);
            }
            
            /// <summary>
            /// Row arrays are typed TaskCustomFieldsRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(TaskCustomFieldsRow);
            }
            
            /// <summary>
            /// Used by TaskCustomFieldsRow.TASK_UID.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal global::System.Data.DataColumn TASK_UIDColumn {
                get {
                    return this.columnTASK_UID;
                }
            }
            
            /// <summary>
            /// Used by TaskCustomFieldsRow.MD_PROP_ID.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal global::System.Data.DataColumn MD_PROP_IDColumn {
                get {
                    return this.columnMD_PROP_ID;
                }
            }
            
            /// <summary>
            /// Used by IsDATE_VALUENull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal global::System.Data.DataColumn DATE_VALUEColumn {
                get {
                    return this.columnDATE_VALUE;
                }
            }
            
            /// <summary>
            /// Used by IsDUR_VALUENull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal global::System.Data.DataColumn DUR_VALUEColumn {
                get {
                    return this.columnDUR_VALUE;
                }
            }
            
            /// <summary>
            /// Used by IsFLAG_VALUENull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal global::System.Data.DataColumn FLAG_VALUEColumn {
                get {
                    return this.columnFLAG_VALUE;
                }
            }
            
            /// <summary>
            /// Used by IsNUM_VALUENull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal global::System.Data.DataColumn NUM_VALUEColumn {
                get {
                    return this.columnNUM_VALUE;
                }
            }
            
            /// <summary>
            /// Used by IsTEXT_VALUENull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal global::System.Data.DataColumn TEXT_VALUEColumn {
                get {
                    return this.columnTEXT_VALUE;
                }
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class DependencyDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            /// <summary>
            /// Guid column that may not be null and is the second half of DependencyKey.
            /// </summary>
            private global::System.Data.DataColumn columnPROJ_UID;
            /// <summary>
            /// Guid column that may not be null and is the first half of DependencyKey.
            /// </summary>
            private global::System.Data.DataColumn columnLINK_UID;
            /// <summary>
            /// Guid column that DependencyRow.LINK_PRED_UID reads and writes.
            /// </summary>
            private global::System.Data.DataColumn columnLINK_PRED_UID;
            /// <summary>
            /// Guid column that DependencyRow.LINK_SUCC_UID reads and writes.
            /// </summary>
            private global::System.Data.DataColumn columnLINK_SUCC_UID;
            /// <summary>
            /// Int column, writable.
            /// </summary>
            private global::System.Data.DataColumn columnLINK_TYPE;
            /// <summary>
            /// Int column, writable.
            /// </summary>
            private global::System.Data.DataColumn columnLINK_LAG;
            /// <summary>
            /// Int column, writable.
            /// </summary>
            private global::System.Data.DataColumn columnLINK_LAG_FMT;
            /// <summary>
            /// Builds the Dependency table with seven columns and its key.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public DependencyDataTable() {
                // "Dependency" is the name ProjectDataSet looks up for this table.
                this.TableName = "Dependency";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            /// <summary>
            /// Copy constructor for ReadXmlSerializable. It copies settings only.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal DependencyDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                // CaseSensitive is copied only when the source table overrides its set.
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                // Prefix and MinimumCapacity are always copied.
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            /// <summary>
            /// Yields DependencyRow objects as plain objects.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            /// <summary>
            /// Keeps the typed class in Clone and Copy.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new DependencyDataTable();
            }
            
            /// <summary>
            /// Rebinds the seven column fields by name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnPROJ_UID = base.Columns["PROJ_UID"];
                this.columnLINK_UID = base.Columns["LINK_UID"];
                this.columnLINK_PRED_UID = base.Columns["LINK_PRED_UID"];
                this.columnLINK_SUCC_UID = base.Columns["LINK_SUCC_UID"];
                this.columnLINK_TYPE = base.Columns["LINK_TYPE"];
                this.columnLINK_LAG = base.Columns["LINK_LAG"];
                this.columnLINK_LAG_FMT = base.Columns["LINK_LAG_FMT"];
            }
            
            /// <summary>
            /// Creates seven columns, a composite primary key and two null rules. No column is
            /// read-only.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                // Guid column, created first.
                this.columnPROJ_UID = new global::System.Data.DataColumn("PROJ_UID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_UID);
                this.columnLINK_UID = new global::System.Data.DataColumn("LINK_UID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLINK_UID);
                this.columnLINK_PRED_UID = new global::System.Data.DataColumn("LINK_PRED_UID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLINK_PRED_UID);
                this.columnLINK_SUCC_UID = new global::System.Data.DataColumn("LINK_SUCC_UID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLINK_SUCC_UID);
                // Int column.
                this.columnLINK_TYPE = new global::System.Data.DataColumn("LINK_TYPE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLINK_TYPE);
                this.columnLINK_LAG = new global::System.Data.DataColumn("LINK_LAG", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLINK_LAG);
                this.columnLINK_LAG_FMT = new global::System.Data.DataColumn("LINK_LAG_FMT", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLINK_LAG_FMT);
                // DependencyKey is a primary key over LINK_UID and PROJ_UID. The same link GUID
                // may appear under different projects, but a repeated pair throws
                // ConstraintException.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("DependencyKey", new global::System.Data.DataColumn[] {
                                this.columnLINK_UID,
                                this.columnPROJ_UID}, true));
                // Both key columns must be set before a row is added.
                this.columnLINK_UID.AllowDBNull = false;
                this.columnPROJ_UID.AllowDBNull = false;
            }
            
            /// <summary>
            /// Every row here is a DependencyRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DependencyRow(builder);
            }
            
            /// <summary>
            /// Row arrays are typed DependencyRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(DependencyRow);
            }
            
            /// <summary>
            /// Used by DependencyRow.LINK_PRED_UID.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal global::System.Data.DataColumn LINK_PRED_UIDColumn {
                get {
                    return this.columnLINK_PRED_UID;
                }
            }
            
            /// <summary>
            /// Used by DependencyRow.LINK_SUCC_UID.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal global::System.Data.DataColumn LINK_SUCC_UIDColumn {
                get {
                    return this.columnLINK_SUCC_UID;
                }
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class AssignmentDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            /// <summary>
            /// Yields AssignmentRow objects as plain objects.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            /// <summary>
            /// Keeps the typed class in Clone and Copy.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new AssignmentDataTable();
            }
            
            /// <summary>
            /// Rebinds more than seventy column fields by name after the columns have changed.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                // Key columns PROJ_UID and ASSN_UID are among the first names looked up.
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
                // AssignmentHyperlinkHref is looked up with its mixed-case spelling.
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
                // The last lookup, matching the last column InitClass creates.
                this.columnCREATED_DATE = base.Columns["CREATED_DATE"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                // Creates the columns in the order InitVars lists them, then the key and two null
                // rules. No column here is marked read-only.
                this.columnPROJ_UID = new global::System.Data.DataColumn("PROJ_UID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_UID);
                this.columnTASK_UID = new global::System.Data.DataColumn("TASK_UID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_UID);
                // Guid column, the first half of AssignmentKey.
                this.columnASSN_UID = new global::System.Data.DataColumn("ASSN_UID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnASSN_UID);
                this.columnRES_UID = new global::System.Data.DataColumn("RES_UID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRES_UID);
                this.columnASSN_PARENT_UID = new global::System.Data.DataColumn("ASSN_PARENT_UID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnASSN_PARENT_UID);
                this.columnASSN_ACT_START = new global::System.Data.DataColumn("ASSN_ACT_START", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnASSN_ACT_START);
                this.columnASSN_ACT_FINISH = new global::System.Data.DataColumn("ASSN_ACT_FINISH", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnASSN_ACT_FINISH);
                this.columnASSN_WORK_CONTOUR = new global::System.Data.DataColumn("ASSN_WORK_CONTOUR", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnASSN_WORK_CONTOUR);
                this.columnASSN_DELAY = new global::System.Data.DataColumn("ASSN_DELAY", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnASSN_DELAY);
                this.columnASSN_LEVELING_DELAY = new global::System.Data.DataColumn("ASSN_LEVELING_DELAY", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnASSN_LEVELING_DELAY);
                this.columnASSN_COST_RATE_TABLE = new global::System.Data.DataColumn("ASSN_COST_RATE_TABLE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnASSN_COST_RATE_TABLE);
                // Double column.
                this.columnASSN_UNITS = new global::System.Data.DataColumn("ASSN_UNITS", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnASSN_UNITS);
                this.columnASSN_WORK = new global::System.Data.DataColumn("ASSN_WORK", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnASSN_WORK);
                this.columnASSN_ACT_WORK = new global::System.Data.DataColumn("ASSN_ACT_WORK", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnASSN_ACT_WORK);
                this.columnASSN_REG_WORK = new global::System.Data.DataColumn("ASSN_REG_WORK", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnASSN_REG_WORK);
                this.columnASSN_OVT_WORK = new global::System.Data.DataColumn("ASSN_OVT_WORK", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnASSN_OVT_WORK);
                this.columnASSN_REM_WORK = new global::System.Data.DataColumn("ASSN_REM_WORK", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnASSN_REM_WORK);
                this.columnASSN_ACT_OVT_WORK = new global::System.Data.DataColumn("ASSN_ACT_OVT_WORK", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnASSN_ACT_OVT_WORK);
                this.columnASSN_REM_OVT_WORK = new global::System.Data.DataColumn("ASSN_REM_OVT_WORK", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnASSN_REM_OVT_WORK);
                this.columnASSN_START_DATE = new global::System.Data.DataColumn("ASSN_START_DATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnASSN_START_DATE);
                this.columnASSN_FINISH_DATE = new global::System.Data.DataColumn("ASSN_FINISH_DATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnASSN_FINISH_DATE);
                this.columnAB_WORK = new global::System.Data.DataColumn("AB_WORK", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAB_WORK);
                this.columnAB_START = new global::System.Data.DataColumn("AB_START", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAB_START);
                this.columnAB_FINISH = new global::System.Data.DataColumn("AB_FINISH", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAB_FINISH);
                this.columnAB_COST_PER_USE = new global::System.Data.DataColumn("AB_COST_PER_USE", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAB_COST_PER_USE);
                this.columnAB_COST = new global::System.Data.DataColumn("AB_COST", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAB_COST);
                this.columnASSN_RESUME_DATE = new global::System.Data.DataColumn("ASSN_RESUME_DATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnASSN_RESUME_DATE);
                this.columnASSN_STOP_DATE = new global::System.Data.DataColumn("ASSN_STOP_DATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnASSN_STOP_DATE);
                this.columnASSN_ENTSUMPROJID = new global::System.Data.DataColumn("ASSN_ENTSUMPROJID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnASSN_ENTSUMPROJID);
                this.columnASSN_COST = new global::System.Data.DataColumn("ASSN_COST", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnASSN_COST);
                this.columnASSN_ACT_COST = new global::System.Data.DataColumn("ASSN_ACT_COST", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnASSN_ACT_COST);
                this.columnASSN_ACT_OVT_COST = new global::System.Data.DataColumn("ASSN_ACT_OVT_COST", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnASSN_ACT_OVT_COST);
                this.columnASSN_REM_COST = new global::System.Data.DataColumn("ASSN_REM_COST", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnASSN_REM_COST);
                this.columnASSN_REM_OVT_COST = new global::System.Data.DataColumn("ASSN_REM_OVT_COST", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnASSN_REM_OVT_COST);
                this.columnASSN_OVT_COST = new global::System.Data.DataColumn("ASSN_OVT_COST", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnASSN_OVT_COST);
                this.columnTASK_NAME = new global::System.Data.DataColumn("TASK_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTASK_NAME);
                this.columnRES_NAME = new global::System.Data.DataColumn("RES_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRES_NAME);
                this.columnASSN_PCT_WORK_COMPLETE = new global::System.Data.DataColumn("ASSN_PCT_WORK_COMPLETE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnASSN_PCT_WORK_COMPLETE);
                this.columnASSN_ACWP = new global::System.Data.DataColumn("ASSN_ACWP", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnASSN_ACWP);
                this.columnASSN_BCWP = new global::System.Data.DataColumn("ASSN_BCWP", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnASSN_BCWP);
                this.columnASSN_BCWS = new global::System.Data.DataColumn("ASSN_BCWS", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnASSN_BCWS);
                // Short column, so values must fit in -32768..32767.
                this.columnASSN_BOOKING_TYPE = new global::System.Data.DataColumn("ASSN_BOOKING_TYPE", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnASSN_BOOKING_TYPE);
                // Byte column, so only 0..255 can be stored.
                this.columnASSN_DEMAND_REQ = new global::System.Data.DataColumn("ASSN_DEMAND_REQ", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnASSN_DEMAND_REQ);
                this.columnASSN_MATERIAL_RATE_FMT = new global::System.Data.DataColumn("ASSN_MATERIAL_RATE_FMT", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnASSN_MATERIAL_RATE_FMT);
                this.columnASSN_DELAY_FMT = new global::System.Data.DataColumn("ASSN_DELAY_FMT", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnASSN_DELAY_FMT);
                this.columnASSN_START_VAR = new global::System.Data.DataColumn("ASSN_START_VAR", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnASSN_START_VAR);
                this.columnASSN_FINISH_VAR = new global::System.Data.DataColumn("ASSN_FINISH_VAR", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnASSN_FINISH_VAR);
                this.columnASSN_HAS_LINKED_FIELDS = new global::System.Data.DataColumn("ASSN_HAS_LINKED_FIELDS", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnASSN_HAS_LINKED_FIELDS);
                this.columnWASSN_LOCKDOWN_BY_MANAGER = new global::System.Data.DataColumn("WASSN_LOCKDOWN_BY_MANAGER", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWASSN_LOCKDOWN_BY_MANAGER);
                this.columnASSN_IS_CONFIRMED = new global::System.Data.DataColumn("ASSN_IS_CONFIRMED", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnASSN_IS_CONFIRMED);
                this.columnASSN_IS_PUBLISHED = new global::System.Data.DataColumn("ASSN_IS_PUBLISHED", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnASSN_IS_PUBLISHED);
                this.columnASSN_IS_OVERALLOCATED = new global::System.Data.DataColumn("ASSN_IS_OVERALLOCATED", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnASSN_IS_OVERALLOCATED);
                // Bool column, even though Task and ProjectResource use int for other type
                // columns.
                this.columnASSN_RES_TYPE = new global::System.Data.DataColumn("ASSN_RES_TYPE", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnASSN_RES_TYPE);
                this.columnASSN_RESPONSE_PENDING = new global::System.Data.DataColumn("ASSN_RESPONSE_PENDING", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnASSN_RESPONSE_PENDING);
                this.columnASSN_UPDATE_NEEDED = new global::System.Data.DataColumn("ASSN_UPDATE_NEEDED", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnASSN_UPDATE_NEEDED);
                this.columnRES_UID_OWNER = new global::System.Data.DataColumn("RES_UID_OWNER", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRES_UID_OWNER);
                this.columnASSN_BUDGET_COST = new global::System.Data.DataColumn("ASSN_BUDGET_COST", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnASSN_BUDGET_COST);
                this.columnASSN_BUDGET_WORK = new global::System.Data.DataColumn("ASSN_BUDGET_WORK", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnASSN_BUDGET_WORK);
                this.columnPROJ_NAME = new global::System.Data.DataColumn("PROJ_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_NAME);
                this.columnPROJ_OPT_CURRENCY_DIGITS = new global::System.Data.DataColumn("PROJ_OPT_CURRENCY_DIGITS", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_OPT_CURRENCY_DIGITS);
                this.columnPROJ_OPT_CURRENCY_POSITION = new global::System.Data.DataColumn("PROJ_OPT_CURRENCY_POSITION", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_OPT_CURRENCY_POSITION);
                this.columnPROJ_OPT_CURRENCY_SYMBOL = new global::System.Data.DataColumn("PROJ_OPT_CURRENCY_SYMBOL", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_OPT_CURRENCY_SYMBOL);
                this.columnASSN_COST_VAR = new global::System.Data.DataColumn("ASSN_COST_VAR", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnASSN_COST_VAR);
                this.columnASSN_CV = new global::System.Data.DataColumn("ASSN_CV", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnASSN_CV);
                this.columnASSN_HYPERLINK_FRIENDLY_NAME = new global::System.Data.DataColumn("ASSN_HYPERLINK_FRIENDLY_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnASSN_HYPERLINK_FRIENDLY_NAME);
                this.columnASSN_HYPERLINK_ADDRESS = new global::System.Data.DataColumn("ASSN_HYPERLINK_ADDRESS", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnASSN_HYPERLINK_ADDRESS);
                this.columnAssignmentHyperlinkHref = new global::System.Data.DataColumn("AssignmentHyperlinkHref", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAssignmentHyperlinkHref);
                this.columnASSN_NOTES = new global::System.Data.DataColumn("ASSN_NOTES", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnASSN_NOTES);
                this.columnASSN_SV = new global::System.Data.DataColumn("ASSN_SV", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnASSN_SV);
                this.columnASSN_VAC = new global::System.Data.DataColumn("ASSN_VAC", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnASSN_VAC);
                this.columnASSN_WORK_VAR = new global::System.Data.DataColumn("ASSN_WORK_VAR", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnASSN_WORK_VAR);
                this.columnRES_MATERIAL_LABEL = new global::System.Data.DataColumn("RES_MATERIAL_LABEL", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRES_MATERIAL_LABEL);
                // Int column, unlike the short ASSN_BOOKING_TYPE above.
                this.columnRES_BOOKING_TYPE = new global::System.Data.DataColumn("RES_BOOKING_TYPE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRES_BOOKING_TYPE);
                this.columnRES_TYPE = new global::System.Data.DataColumn("RES_TYPE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRES_TYPE);
                this.columnRES_GROUP = new global::System.Data.DataColumn("RES_GROUP", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRES_GROUP);
                this.columnResourceIsGeneric = new global::System.Data.DataColumn("ResourceIsGeneric", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnResourceIsGeneric);
                this.columnMOD_DATE = new global::System.Data.DataColumn("MOD_DATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMOD_DATE);
                this.columnCREATED_DATE = new global::System.Data.DataColumn("CREATED_DATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCREATED_DATE);
                // AssignmentKey is a primary key over ASSN_UID and PROJ_UID. A repeated pair
                // throws ConstraintException, and Rows.Find takes the values in that order.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("AssignmentKey", new global::System.Data.DataColumn[] {
                                this.columnASSN_UID,
                                this.columnPROJ_UID}, true));
                // Both key columns must be non-null before Rows.Add.
                this.columnASSN_UID.AllowDBNull = false;
                this.columnPROJ_UID.AllowDBNull = false;
            }
            
            /// <summary>
            /// Every row here is an AssignmentRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new AssignmentRow(builder);
            }
            
            /// <summary>
            /// Row arrays are typed AssignmentRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(AssignmentRow);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class ProjectRow : global::System.Data.DataRow {
            
            /// <summary>
            /// The owning table, cast once in the constructor.
            /// </summary>
            private ProjectDataTable tableProject;
            
            /// <summary>
            /// The constructor is internal, and ProjectDataTable.NewRowFromBuilder calls it, so
            /// Table is a ProjectDataTable when the cast runs.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal ProjectRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableProject = ((ProjectDataTable)(this.Table));
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class ProjectResourceRow : global::System.Data.DataRow {
            
            /// <summary>
            /// The owning table, so the accessors can reach its column fields without a lookup.
            /// </summary>
            private ProjectResourceDataTable tableProjectResource;
            
            /// <summary>
            /// Called from the table's NewRowFromBuilder, so the cast below holds.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal ProjectResourceRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableProjectResource = ((ProjectResourceDataTable)(this.Table));
            }
            
            /// <summary>
            /// The getter unboxes the stored value to Guid. If the value is DBNull, it throws
            /// InvalidCastException. On a deleted row, the DataRow indexer throws
            /// DeletedRowInaccessibleException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public System.Guid RES_UID {
                get {
                    return ((System.Guid)(this[this.tableProjectResource.RES_UIDColumn]));
                }
                // Writes go through the DataRow indexer, so the column's type conversion and the
                // table's constraints apply to the assignment.
                set {
                    this[this.tableProjectResource.RES_UIDColumn] = value;
                }
            }
            
            /// <summary>
            /// Unboxes to int, so a row whose RES_ID is DBNull throws InvalidCastException here.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public int RES_ID {
                get {
                    return ((int)(this[this.tableProjectResource.RES_IDColumn]));
                }
                set {
                    this[this.tableProjectResource.RES_IDColumn] = value;
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class ProjectResourceCustomFieldsRow : global::System.Data.DataRow {
            
            /// <summary>
            /// The owning table, typed, cached by the constructor.
            /// </summary>
            private ProjectResourceCustomFieldsDataTable tableProjectResourceCustomFields;
            
            /// <summary>
            /// NewRowFromBuilder of the resource custom-field table calls this constructor, so the
            /// cast holds.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal ProjectResourceCustomFieldsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableProjectResourceCustomFields = ((ProjectResourceCustomFieldsDataTable)(this.Table));
            }
            
            /// <summary>
            /// Unboxes to Guid and throws if RES_UID is DBNull, which the table allows.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public System.Guid RES_UID {
                get {
                    return ((System.Guid)(this[this.tableProjectResourceCustomFields.RES_UIDColumn]));
                }
                set {
                    this[this.tableProjectResourceCustomFields.RES_UIDColumn] = value;
                }
            }
            
            /// <summary>
            /// Unboxes to int and throws on DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public int MD_PROP_ID {
                get {
                    return ((int)(this[this.tableProjectResourceCustomFields.MD_PROP_IDColumn]));
                }
                set {
                    this[this.tableProjectResourceCustomFields.MD_PROP_IDColumn] = value;
                }
            }
            
            /// <summary>
            /// Returns true when DATE_VALUE holds DBNull. Any of the five value columns may be
            /// DBNull, so test one before casting a value read through the row's indexer.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDATE_VALUENull() {
                return this.IsNull(this.tableProjectResourceCustomFields.DATE_VALUEColumn);
            }
            
            /// <summary>
            /// Returns true when DUR_VALUE is DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDUR_VALUENull() {
                return this.IsNull(this.tableProjectResourceCustomFields.DUR_VALUEColumn);
            }
            
            /// <summary>
            /// Returns true when FLAG_VALUE is DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsFLAG_VALUENull() {
                return this.IsNull(this.tableProjectResourceCustomFields.FLAG_VALUEColumn);
            }
            
            /// <summary>
            /// Returns true when NUM_VALUE is DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNUM_VALUENull() {
                return this.IsNull(this.tableProjectResourceCustomFields.NUM_VALUEColumn);
            }
            
            /// <summary>
            /// Returns true when TEXT_VALUE is DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTEXT_VALUENull() {
                return this.IsNull(this.tableProjectResourceCustomFields.TEXT_VALUEColumn);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class TaskRow : global::System.Data.DataRow {
            
            /// <summary>
            /// The owning Task table, cached at construction.
            /// </summary>
            private TaskDataTable tableTask;
            
            /// <summary>
            /// Called from TaskDataTable.NewRowFromBuilder, so Table is a TaskDataTable.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal TaskRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableTask = ((TaskDataTable)(this.Table));
            }
            
            /// <summary>
            /// TASK_UID is non-null once the row is in the table, so this getter cannot meet DBNull
            /// there. On a new detached row it can, and then it throws InvalidCastException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public System.Guid TASK_UID {
                get {
                    return ((System.Guid)(this[this.tableTask.TASK_UIDColumn]));
                }
                // Changing TASK_UID on an added row must keep the TASK_UID and PROJ_UID pair
                // unique, or ConstraintException is thrown.
                set {
                    this[this.tableTask.TASK_UIDColumn] = value;
                }
            }
            
            /// <summary>
            /// Unboxes TASK_ID to int and throws InvalidCastException on DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public int TASK_ID {
                get {
                    return ((int)(this[this.tableTask.TASK_IDColumn]));
                }
                // TASK_ID is read-only, so this setter works on a row not yet added and throws
                // ReadOnlyException after that.
                set {
                    this[this.tableTask.TASK_IDColumn] = value;
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class TaskCustomFieldsRow : global::System.Data.DataRow {
            
            /// <summary>
            /// The owning TaskCustomFields table, cached at construction.
            /// </summary>
            private TaskCustomFieldsDataTable tableTaskCustomFields;
            
            /// <summary>
            /// Called from TaskCustomFieldsDataTable.NewRowFromBuilder.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal TaskCustomFieldsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableTaskCustomFields = ((TaskCustomFieldsDataTable)(this.Table));
            }
            
            /// <summary>
            /// Unboxes to Guid. TASK_UID may be DBNull in this table, and then the getter throws.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public System.Guid TASK_UID {
                get {
                    return ((System.Guid)(this[this.tableTaskCustomFields.TASK_UIDColumn]));
                }
                set {
                    this[this.tableTaskCustomFields.TASK_UIDColumn] = value;
                }
            }
            
            /// <summary>
            /// Unboxes to int and throws on DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public int MD_PROP_ID {
                get {
                    return ((int)(this[this.tableTaskCustomFields.MD_PROP_IDColumn]));
                }
                set {
                    this[this.tableTaskCustomFields.MD_PROP_IDColumn] = value;
                }
            }
            
            /// <summary>
            /// Returns true when DATE_VALUE is DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDATE_VALUENull() {
                return this.IsNull(this.tableTaskCustomFields.DATE_VALUEColumn);
            }
            
            /// <summary>
            /// Returns true when DUR_VALUE is DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDUR_VALUENull() {
                return this.IsNull(this.tableTaskCustomFields.DUR_VALUEColumn);
            }
            
            /// <summary>
            /// Returns true when FLAG_VALUE is DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsFLAG_VALUENull() {
                return this.IsNull(this.tableTaskCustomFields.FLAG_VALUEColumn);
            }
            
            /// <summary>
            /// Returns true when NUM_VALUE is DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNUM_VALUENull() {
                return this.IsNull(this.tableTaskCustomFields.NUM_VALUEColumn);
            }
            
            /// <summary>
            /// Returns true when TEXT_VALUE is DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTEXT_VALUENull() {
                return this.IsNull(this.tableTaskCustomFields.TEXT_VALUEColumn);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class DependencyRow : global::System.Data.DataRow {
            
            /// <summary>
            /// The owning Dependency table, cached at construction.
            /// </summary>
            private DependencyDataTable tableDependency;
            
            /// <summary>
            /// Called from DependencyDataTable.NewRowFromBuilder.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal DependencyRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDependency = ((DependencyDataTable)(this.Table));
            }
            
            /// <summary>
            /// Unboxes to Guid. LINK_PRED_UID has no null rule, so a row without it makes this
            /// getter throw InvalidCastException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public System.Guid LINK_PRED_UID {
                get {
                    return ((System.Guid)(this[this.tableDependency.LINK_PRED_UIDColumn]));
                }
                set {
                    this[this.tableDependency.LINK_PRED_UIDColumn] = value;
                }
            }
            
            /// <summary>
            /// Same rule for LINK_SUCC_UID: DBNull makes the getter throw.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public System.Guid LINK_SUCC_UID {
                get {
                    return ((System.Guid)(this[this.tableDependency.LINK_SUCC_UIDColumn]));
                }
                set {
                    this[this.tableDependency.LINK_SUCC_UIDColumn] = value;
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class AssignmentRow : global::System.Data.DataRow {
            
            /// <summary>
            /// The owning Assignment table, cached at construction.
            /// </summary>
            private AssignmentDataTable tableAssignment;
            
            /// <summary>
            /// Called from AssignmentDataTable.NewRowFromBuilder, so the cast below holds.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal AssignmentRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableAssignment = ((AssignmentDataTable)(this.Table));
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public class ProjectResourceRowChangeEvent : global::System.EventArgs {
            
            /// <summary>
            /// Takes a ProjectResourceRow and a System.Data.DataRowAction, the argument shape that
            /// ProjectResourceRowChangeEventHandler declares for e.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public ProjectResourceRowChangeEvent(ProjectResourceRow row, global::System.Data.DataRowAction action) {
            }
        }
    }
}
