namespace EltaVo.PSIWinProj {
    
    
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
        public partial class ProjectDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnPROJ_UID;
            
            private global::System.Data.DataColumn columnPROJ_NAME;
            
            private global::System.Data.DataColumn columnPROJ_TYPE;
            
            private global::System.Data.DataColumn columnPROJ_PROP_AUTHOR;
            
            private global::System.Data.DataColumn columnCAL_UID;
            
            private global::System.Data.DataColumn columnCAL_NAME;
            
            private global::System.Data.DataColumn columnPROJ_PROP_CATEGORY;
            
            private global::System.Data.DataColumn columnPROJ_PROP_COMPANY;
            
            private global::System.Data.DataColumn columnPROJ_PROP_KEYWORDS;
            
            private global::System.Data.DataColumn columnPROJ_PROP_MANAGER;
            
            private global::System.Data.DataColumn columnPROJ_PROP_SUBJECT;
            
            private global::System.Data.DataColumn columnPROJ_PROP_TITLE;
            
            private global::System.Data.DataColumn columnPROJ_OPT_CALC_ACT_COSTS;
            
            private global::System.Data.DataColumn columnPROJ_OPT_CRITICAL_SLACK_LIMIT;
            
            private global::System.Data.DataColumn columnPROJ_OPT_CURRENCY_DIGITS;
            
            private global::System.Data.DataColumn columnPROJ_OPT_CURRENCY_POSITION;
            
            private global::System.Data.DataColumn columnPROJ_OPT_CURRENCY_SYMBOL;
            
            private global::System.Data.DataColumn columnPROJ_OPT_CURRENCY_CODE;
            
            private global::System.Data.DataColumn columnPROJ_OPT_NEW_TASKS_ARE_EFFORT_DRIVEN;
            
            private global::System.Data.DataColumn columnPROJ_INFO_CURRENT_DATE;
            
            private global::System.Data.DataColumn columnPROJ_OPT_DEF_FINISH_TIME;
            
            private global::System.Data.DataColumn columnPROJ_OPT_DEF_FIX_COST_ACCRUAL;
            
            private global::System.Data.DataColumn columnPROJ_OPT_DEF_OVT_RATE;
            
            private global::System.Data.DataColumn columnPROJ_OPT_DEF_STD_RATE;
            
            private global::System.Data.DataColumn columnPROJ_OPT_DEF_START_TIME;
            
            private global::System.Data.DataColumn columnPROJ_OPT_DEF_TASK_TYPE;
            
            private global::System.Data.DataColumn columnWPROJ_TRACKING_METHOD;
            
            private global::System.Data.DataColumn columnPROJ_OPT_DUR_ENTRY_FMT;
            
            private global::System.Data.DataColumn columnPROJ_INFO_FINISH_DATE;
            
            private global::System.Data.DataColumn columnPROJ_OPT_HONOR_CONSTRAINTS;
            
            private global::System.Data.DataColumn columnPROJ_OPT_MULT_CRITICAL_PATHS;
            
            private global::System.Data.DataColumn columnPROJ_INFO_SCHED_FROM;
            
            private global::System.Data.DataColumn columnPROJ_OPT_SPLIT_IN_PROGRESS;
            
            private global::System.Data.DataColumn columnPROJ_OPT_SPREAD_ACT_COSTS;
            
            private global::System.Data.DataColumn columnPROJ_OPT_SPREAD_PCT_COMP;
            
            private global::System.Data.DataColumn columnPROJ_INFO_START_DATE;
            
            private global::System.Data.DataColumn columnPROJ_INFO_STATUS_DATE;
            
            private global::System.Data.DataColumn columnPROJ_OPT_TASK_UPDATES_RES;
            
            private global::System.Data.DataColumn columnPROJ_OPT_WORK_ENTRY_FMT;
            
            private global::System.Data.DataColumn columnPROJ_OPT_NEW_TASK_EST;
            
            private global::System.Data.DataColumn columnPROJ_PROTECTED_ACTUALS_SYNCH;
            
            private global::System.Data.DataColumn columnProjectOptionDefaultOvertimeRateFormat;
            
            private global::System.Data.DataColumn columnProjectOptionDefaultStandardRateFormat;
            
            private global::System.Data.DataColumn columnPROJ_OPT_FY_START_MONTH;
            
            private global::System.Data.DataColumn columnPROJ_OPT_FY_USE_START_YR;
            
            private global::System.Data.DataColumn columnPROJ_OPT_MINUTES_PER_DAY;
            
            private global::System.Data.DataColumn columnPROJ_OPT_MINUTES_PER_WEEK;

            private global::System.Data.DataColumn columnPROJ_OPT_DAYS_PER_MONTH;

            private global::System.Data.DataColumn columnPROJ_OPT_MOVE_ACTUAL_IF_LATER;

            private global::System.Data.DataColumn columnPROJ_OPT_MOVE_ACTUAL_TO_STATUS;

            private global::System.Data.DataColumn columnPROJ_OPT_MOVE_REMAINING_IF_EARLIER;

            private global::System.Data.DataColumn columnPROJ_OPT_MOVE_REMAINING_TO_STATUS;

            private global::System.Data.DataColumn columnPROJ_OPT_SHOW_EST_DUR;

            private global::System.Data.DataColumn columnPROJ_OPT_WEEK_START_DAY;

            private global::System.Data.DataColumn columnWPROJ_ISSUE_LIST_NAME;

            private global::System.Data.DataColumn columnWPROJ_RISK_LIST_NAME;

            private global::System.Data.DataColumn columnWPROJ_STS_SUBWEB_NAME;

            private global::System.Data.DataColumn columnWSTS_SERVER_UID;

            private global::System.Data.DataColumn columnProjectOwnerID;

            private global::System.Data.DataColumn columnPROJ_CHECKOUTBY;

            private global::System.Data.DataColumn columnPROJ_CHECKOUTDATE;

            private global::System.Data.DataColumn columnPROJ_SESSION_UID;

            private global::System.Data.DataColumn columnPROJ_SESSION_DESCRIPTION;

            private global::System.Data.DataColumn columnPROJ_STALE_FLAGS;

            private global::System.Data.DataColumn columnWPROJ_DESCRIPTION;

            private global::System.Data.DataColumn columnWPROJ_LAST_PUB;

            private global::System.Data.DataColumn columnPROJ_LAST_SAVED;
            
            private global::System.Data.DataColumn columnCREATED_DATE;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnPROJ_UID = new global::System.Data.DataColumn("PROJ_UID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_UID);
                this.columnPROJ_NAME = new global::System.Data.DataColumn("PROJ_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_NAME);
                this.columnPROJ_TYPE = new global::System.Data.DataColumn("PROJ_TYPE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_TYPE);
                this.columnPROJ_PROP_AUTHOR = new global::System.Data.DataColumn("PROJ_PROP_AUTHOR", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_PROP_AUTHOR);
                this.columnCAL_UID = new global::System.Data.DataColumn("CAL_UID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCAL_UID);
                this.columnCAL_NAME = new global::System.Data.DataColumn("CAL_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCAL_NAME);
                this.columnPROJ_PROP_CATEGORY = new global::System.Data.DataColumn("PROJ_PROP_CATEGORY", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_PROP_CATEGORY);
                this.columnPROJ_PROP_COMPANY = new global::System.Data.DataColumn("PROJ_PROP_COMPANY", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_PROP_COMPANY);
                this.columnPROJ_PROP_KEYWORDS = new global::System.Data.DataColumn("PROJ_PROP_KEYWORDS", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_PROP_KEYWORDS);
                this.columnPROJ_PROP_MANAGER = new global::System.Data.DataColumn("PROJ_PROP_MANAGER", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_PROP_MANAGER);
                this.columnPROJ_PROP_SUBJECT = new global::System.Data.DataColumn("PROJ_PROP_SUBJECT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_PROP_SUBJECT);
                this.columnPROJ_PROP_TITLE = new global::System.Data.DataColumn("PROJ_PROP_TITLE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_PROP_TITLE);
                this.columnPROJ_OPT_CALC_ACT_COSTS = new global::System.Data.DataColumn("PROJ_OPT_CALC_ACT_COSTS", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_OPT_CALC_ACT_COSTS);
                this.columnPROJ_OPT_CRITICAL_SLACK_LIMIT = new global::System.Data.DataColumn("PROJ_OPT_CRITICAL_SLACK_LIMIT", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_OPT_CRITICAL_SLACK_LIMIT);
                this.columnPROJ_OPT_CURRENCY_DIGITS = new global::System.Data.DataColumn("PROJ_OPT_CURRENCY_DIGITS", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_OPT_CURRENCY_DIGITS);
                this.columnPROJ_OPT_CURRENCY_POSITION = new global::System.Data.DataColumn("PROJ_OPT_CURRENCY_POSITION", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_OPT_CURRENCY_POSITION);
                this.columnPROJ_OPT_CURRENCY_SYMBOL = new global::System.Data.DataColumn("PROJ_OPT_CURRENCY_SYMBOL", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_OPT_CURRENCY_SYMBOL);
                this.columnPROJ_OPT_CURRENCY_CODE = new global::System.Data.DataColumn("PROJ_OPT_CURRENCY_CODE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_OPT_CURRENCY_CODE);
                this.columnPROJ_OPT_NEW_TASKS_ARE_EFFORT_DRIVEN = new global::System.Data.DataColumn("PROJ_OPT_NEW_TASKS_ARE_EFFORT_DRIVEN", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_OPT_NEW_TASKS_ARE_EFFORT_DRIVEN);
                this.columnPROJ_INFO_CURRENT_DATE = new global::System.Data.DataColumn("PROJ_INFO_CURRENT_DATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_INFO_CURRENT_DATE);
                this.columnPROJ_OPT_DEF_FINISH_TIME = new global::System.Data.DataColumn("PROJ_OPT_DEF_FINISH_TIME", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_OPT_DEF_FINISH_TIME);
                this.columnPROJ_OPT_DEF_FIX_COST_ACCRUAL = new global::System.Data.DataColumn("PROJ_OPT_DEF_FIX_COST_ACCRUAL", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_OPT_DEF_FIX_COST_ACCRUAL);
                this.columnPROJ_OPT_DEF_OVT_RATE = new global::System.Data.DataColumn("PROJ_OPT_DEF_OVT_RATE", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_OPT_DEF_OVT_RATE);
                this.columnPROJ_OPT_DEF_STD_RATE = new global::System.Data.DataColumn("PROJ_OPT_DEF_STD_RATE", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_OPT_DEF_STD_RATE);
                this.columnPROJ_OPT_DEF_START_TIME = new global::System.Data.DataColumn("PROJ_OPT_DEF_START_TIME", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_OPT_DEF_START_TIME);
                this.columnPROJ_OPT_DEF_TASK_TYPE = new global::System.Data.DataColumn("PROJ_OPT_DEF_TASK_TYPE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_OPT_DEF_TASK_TYPE);
                this.columnWPROJ_TRACKING_METHOD = new global::System.Data.DataColumn("WPROJ_TRACKING_METHOD", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWPROJ_TRACKING_METHOD);
                this.columnPROJ_OPT_DUR_ENTRY_FMT = new global::System.Data.DataColumn("PROJ_OPT_DUR_ENTRY_FMT", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_OPT_DUR_ENTRY_FMT);
                this.columnPROJ_INFO_FINISH_DATE = new global::System.Data.DataColumn("PROJ_INFO_FINISH_DATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_INFO_FINISH_DATE);
                this.columnPROJ_OPT_HONOR_CONSTRAINTS = new global::System.Data.DataColumn("PROJ_OPT_HONOR_CONSTRAINTS", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_OPT_HONOR_CONSTRAINTS);
                this.columnPROJ_OPT_MULT_CRITICAL_PATHS = new global::System.Data.DataColumn("PROJ_OPT_MULT_CRITICAL_PATHS", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_OPT_MULT_CRITICAL_PATHS);
                this.columnPROJ_INFO_SCHED_FROM = new global::System.Data.DataColumn("PROJ_INFO_SCHED_FROM", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_INFO_SCHED_FROM);
                this.columnPROJ_OPT_SPLIT_IN_PROGRESS = new global::System.Data.DataColumn("PROJ_OPT_SPLIT_IN_PROGRESS", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_OPT_SPLIT_IN_PROGRESS);
                this.columnPROJ_OPT_SPREAD_ACT_COSTS = new global::System.Data.DataColumn("PROJ_OPT_SPREAD_ACT_COSTS", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_OPT_SPREAD_ACT_COSTS);
                this.columnPROJ_OPT_SPREAD_PCT_COMP = new global::System.Data.DataColumn("PROJ_OPT_SPREAD_PCT_COMP", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_OPT_SPREAD_PCT_COMP);
                this.columnPROJ_INFO_START_DATE = new global::System.Data.DataColumn("PROJ_INFO_START_DATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_INFO_START_DATE);
                this.columnPROJ_INFO_STATUS_DATE = new global::System.Data.DataColumn("PROJ_INFO_STATUS_DATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_INFO_STATUS_DATE);
                this.columnPROJ_OPT_TASK_UPDATES_RES = new global::System.Data.DataColumn("PROJ_OPT_TASK_UPDATES_RES", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_OPT_TASK_UPDATES_RES);
                this.columnPROJ_OPT_WORK_ENTRY_FMT = new global::System.Data.DataColumn("PROJ_OPT_WORK_ENTRY_FMT", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_OPT_WORK_ENTRY_FMT);
                this.columnPROJ_OPT_NEW_TASK_EST = new global::System.Data.DataColumn("PROJ_OPT_NEW_TASK_EST", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_OPT_NEW_TASK_EST);
                this.columnPROJ_PROTECTED_ACTUALS_SYNCH = new global::System.Data.DataColumn("PROJ_PROTECTED_ACTUALS_SYNCH", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_PROTECTED_ACTUALS_SYNCH);
                this.columnProjectOptionDefaultOvertimeRateFormat = new global::System.Data.DataColumn("ProjectOptionDefaultOvertimeRateFormat", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProjectOptionDefaultOvertimeRateFormat);
                this.columnProjectOptionDefaultStandardRateFormat = new global::System.Data.DataColumn("ProjectOptionDefaultStandardRateFormat", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProjectOptionDefaultStandardRateFormat);
                this.columnPROJ_OPT_FY_START_MONTH = new global::System.Data.DataColumn("PROJ_OPT_FY_START_MONTH", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_OPT_FY_START_MONTH);
                this.columnPROJ_OPT_FY_USE_START_YR = new global::System.Data.DataColumn("PROJ_OPT_FY_USE_START_YR", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_OPT_FY_USE_START_YR);
                this.columnPROJ_OPT_MINUTES_PER_DAY = new global::System.Data.DataColumn("PROJ_OPT_MINUTES_PER_DAY", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_OPT_MINUTES_PER_DAY);
                this.columnPROJ_OPT_MINUTES_PER_WEEK = new global::System.Data.DataColumn("PROJ_OPT_MINUTES_PER_WEEK", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_OPT_MINUTES_PER_WEEK);
                this.columnPROJ_OPT_DAYS_PER_MONTH = new global::System.Data.DataColumn("PROJ_OPT_DAYS_PER_MONTH", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_OPT_DAYS_PER_MONTH);
                this.columnPROJ_OPT_MOVE_ACTUAL_IF_LATER = new global::System.Data.DataColumn("PROJ_OPT_MOVE_ACTUAL_IF_LATER", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_OPT_MOVE_ACTUAL_IF_LATER);
                this.columnPROJ_OPT_MOVE_ACTUAL_TO_STATUS = new global::System.Data.DataColumn("PROJ_OPT_MOVE_ACTUAL_TO_STATUS", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_OPT_MOVE_ACTUAL_TO_STATUS);
                this.columnPROJ_OPT_MOVE_REMAINING_IF_EARLIER = new global::System.Data.DataColumn("PROJ_OPT_MOVE_REMAINING_IF_EARLIER", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_OPT_MOVE_REMAINING_IF_EARLIER);
                this.columnPROJ_OPT_MOVE_REMAINING_TO_STATUS = new global::System.Data.DataColumn("PROJ_OPT_MOVE_REMAINING_TO_STATUS", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_OPT_MOVE_REMAINING_TO_STATUS);
                this.columnPROJ_OPT_SHOW_EST_DUR = new global::System.Data.DataColumn("PROJ_OPT_SHOW_EST_DUR", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_OPT_SHOW_EST_DUR);
                this.columnPROJ_OPT_WEEK_START_DAY = new global::System.Data.DataColumn("PROJ_OPT_WEEK_START_DAY", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_OPT_WEEK_START_DAY);
                this.columnWPROJ_ISSUE_LIST_NAME = new global::System.Data.DataColumn("WPROJ_ISSUE_LIST_NAME", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWPROJ_ISSUE_LIST_NAME);
                this.columnWPROJ_RISK_LIST_NAME = new global::System.Data.DataColumn("WPROJ_RISK_LIST_NAME", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWPROJ_RISK_LIST_NAME);
                this.columnWPROJ_STS_SUBWEB_NAME = new global::System.Data.DataColumn("WPROJ_STS_SUBWEB_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWPROJ_STS_SUBWEB_NAME);
                this.columnWSTS_SERVER_UID = new global::System.Data.DataColumn("WSTS_SERVER_UID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWSTS_SERVER_UID);
                this.columnProjectOwnerID = new global::System.Data.DataColumn("ProjectOwnerID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProjectOwnerID);
                this.columnPROJ_CHECKOUTBY = new global::System.Data.DataColumn("PROJ_CHECKOUTBY", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_CHECKOUTBY);
                this.columnPROJ_CHECKOUTDATE = new global::System.Data.DataColumn("PROJ_CHECKOUTDATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_CHECKOUTDATE);
                this.columnPROJ_SESSION_UID = new global::System.Data.DataColumn("PROJ_SESSION_UID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_SESSION_UID);
                this.columnPROJ_SESSION_DESCRIPTION = new global::System.Data.DataColumn("PROJ_SESSION_DESCRIPTION", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_SESSION_DESCRIPTION);
                this.columnPROJ_STALE_FLAGS = new global::System.Data.DataColumn("PROJ_STALE_FLAGS", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_STALE_FLAGS);
                this.columnWPROJ_DESCRIPTION = new global::System.Data.DataColumn("WPROJ_DESCRIPTION", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWPROJ_DESCRIPTION);
                this.columnWPROJ_LAST_PUB = new global::System.Data.DataColumn("WPROJ_LAST_PUB", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWPROJ_LAST_PUB);
                this.columnPROJ_LAST_SAVED = new global::System.Data.DataColumn("PROJ_LAST_SAVED", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROJ_LAST_SAVED);
                this.columnCREATED_DATE = new global::System.Data.DataColumn("CREATED_DATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCREATED_DATE);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("ProjectKey", new global::System.Data.DataColumn[] {
                                this.columnPROJ_UID}, true));
                this.columnPROJ_UID.AllowDBNull = false;
                this.columnPROJ_UID.Unique = true;
                this.columnCAL_NAME.ReadOnly = true;
                this.columnPROJ_OPT_DEF_FINISH_TIME.ReadOnly = true;
                this.columnPROJ_OPT_DEF_START_TIME.ReadOnly = true;
                this.columnProjectOptionDefaultOvertimeRateFormat.ReadOnly = true;
                this.columnProjectOptionDefaultStandardRateFormat.ReadOnly = true;
                this.columnWPROJ_ISSUE_LIST_NAME.ReadOnly = true;
                this.columnWPROJ_RISK_LIST_NAME.ReadOnly = true;
                this.columnWPROJ_STS_SUBWEB_NAME.ReadOnly = true;
                this.columnWSTS_SERVER_UID.ReadOnly = true;
                this.columnPROJ_CHECKOUTBY.ReadOnly = true;
                this.columnPROJ_CHECKOUTDATE.ReadOnly = true;
                this.columnPROJ_SESSION_UID.ReadOnly = true;
                this.columnPROJ_SESSION_DESCRIPTION.ReadOnly = true;
                this.columnPROJ_STALE_FLAGS.ReadOnly = true;
                this.columnWPROJ_LAST_PUB.ReadOnly = true;
                this.columnPROJ_LAST_SAVED.ReadOnly = true;
                this.columnCREATED_DATE.ReadOnly = true;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public ProjectRow NewProjectRow() {
                return ((ProjectRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ProjectRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(ProjectRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.ProjectRowChanged != null)) {
                    this.ProjectRowChanged(this, new ProjectRowChangeEvent(((ProjectRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.ProjectRowChanging != null)) {
                    this.ProjectRowChanging(this, new ProjectRowChangeEvent(((ProjectRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.ProjectRowDeleted != null)) {
                    this.ProjectRowDeleted(this, new ProjectRowChangeEvent(((ProjectRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.ProjectRowDeleting != null)) {
                    this.ProjectRowDeleting(this, new ProjectRowChangeEvent(((ProjectRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveProjectRow(ProjectRow row) {
                this.Rows.Remove(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                ProjectDataSet ds = new ProjectDataSet();
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "ProjectDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                global::System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
                if (xs.Contains(dsSchema.TargetNamespace)) {
                    global::System.IO.MemoryStream s1 = new global::System.IO.MemoryStream();
                    global::System.IO.MemoryStream s2 = new global::System.IO.MemoryStream();
                    try {
                        dsSchema.Write(s1);
                        for (global::System.Collections.IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); ) {
                            global::System.Xml.Schema.XmlSchema schema = ((global::System.Xml.Schema.XmlSchema)(schemas.Current));
                            s2.SetLength(0);
                            schema.Write(s2);
                            if ((s1.Length == s2.Length)) {
                                s1.Position = 0;
                                s2.Position = 0;
                                for (; ((s1.Position != s1.Length) 
                                            && (s1.ReadByte() == s2.ReadByte())); ) {
                                    ;
                                }
                                if ((s1.Position == s1.Length)) {
                                    return type;
                                }
                            }
                        }
                    }
                    finally {
                        if ((s1 != null)) {
                            s1.Close();
                        }
                        if ((s2 != null)) {
                            s2.Close();
                        }
                    }
                }
                xs.Add(dsSchema);
                return type;
            }
        }
    }
}
#pragma warning restore 1591
