/*
 * Fills an MPPFile for one server project by reading a set of database views over ODBC, then
 * builds the file's lookup maps, links, assignments and timephased work from those rows. Two
 * connections work side by side: myConn runs each outer query over a view, and myConnCalendar runs
 * the per-calendar, per-resource and per-task detail queries while the outer reader is still open
 * on the first. Most working variables are shared locals that each pass reuses for different
 * columns, so a value read in one pass must not be assumed to survive into the next. Load progress
 * is reported in rising steps from 1 to 75, with the last two steps reported from the finally
 * block.
 */
using System;
using System.Data;
using System.Data.Odbc;
using ValdeTra.Mpp;
using ValdeTra.Support.Collections;

namespace EltaVo
{
    public partial class MPPCentral
    {
        /// <summary>
        /// Fills the given file from the server views for one project in a fixed order: header
        /// settings, base calendars, resource calendars, resources, tasks, links, assignments,
        /// timephased work, then subproject flags and display fields. Later steps look up objects
        /// created by earlier ones, so the order matters.
        /// </summary>
        private void Process2003(MPPFile file, int _ProjectID)
        {
            // Starts empty and is filled only by the resource-calendar pass, one entry per
            // resource UID. A resource-calendar row whose resource is already in it is skipped,
            // and the resource pass reads it to pick each resource's calendar.
            var _htResources = new SortedList();
            // Server process id of myConn, taken from SELECT @@SPID. It stays 0 when that query
            // returns no row, and the same value is released in the finally block.
            int _nLocalConnection;
            //Calendar
            int _nBaseCalendarUniqueId;
            // Resource UID of the calendar row being read, used only in the resource-calendar pass
            // to key the calendar and to fill its ResourceID.
            int _nResourceId;
            // Keyed by calendar UID, with the base UID as value. Both calendar passes check its
            // keys before building a calendar, so a UID is loaded at most once across the two
            // passes.
            var _htCalendarParent = new SortedList();
            // Declared outside the try so the finally block can reach them. After each query its
            // reader and command are closed and set back to null, and the finally block closes
            // myReader and myCmd only if they are still set.
            OdbcConnection myConn = null;
            OdbcCommand myCmd = null;
            OdbcDataReader myReader = null;
            // Objects of the second connection. The command and reader names are reused for every
            // detail query, and each is closed and set to null before the next one is created.
            OdbcConnection myConnCalendar = null;
            OdbcCommand myCmdCalendar = null;
            OdbcDataReader myReaderCalendar = null;
            // Holds the calendar most recently built or chosen. It is reused by both calendar
            // passes, by the resource pass (the resource's own calendar or the project calendar)
            // and by the assignment pass (the calendar each assignment is given).
            MPXCalendar calendar = null;
            // Raw column values are kept as object so that a DBNull can be tested before any
            // conversion to int is attempted.
            object objCalendarUId = null;
            object objCalendarBaseUId = null;
            object objResourceUId = null;
            // UID of the calendar being built. It is checked against _htCalendarParent before the
            // calendar is created and is added to it after the calendar is complete.
            var _nCalendarUnqId = 0;
            // Despite its first use, this variable also carries the text field ID in the resource
            // pass and the task calendar UID in the task pass. It then carries the field ID of
            // each number, date, duration, flag, code and text row.
            int _nCalendarDay;
            // Start and end of one working interval, overwritten for each of up to three intervals
            // on a weekday or exception row.
            DateTime _fromDateTime;
            DateTime _toDateTime;
            MPXCalendarHours calendarHours;
            MPXCalendarException calendarException;
            Resource resource;
            // Reused for TASK_ID in the task pass, alongside objResourceUId for TASK_UID.
            object objResourceId;
            // Reset to false for each resource. It is true only when the resource has its own
            // calendar, and only then is that calendar renamed after the resource.
            var _boolFoundCalendar = false;
            Task task = null;
            // Reused first for each resource text value and later for the task WBS text.
            var resName = "";
            // These start at 7 but are overwritten from the task row before any task duration is
            // built, so the starting values are not used by a task.
            var durationFormatDays = 7;
            var durationFormatEstimateDays = 7;
            // Progress starts at 1 before any connection is opened.
            file.RaiseLoadProgressChanged(1);
            // The project record for this id; its Name is passed to every access call, both here
            // and in the finally block.
            Project DBProject = (Project) Projects[_ProjectID];

            // Both connections are opened with this same connection string, which is stored in the
            // mConnectionString field.
            mConnectionString = GetDBConnectionString();
            myConn = new OdbcConnection(mConnectionString);
            myConn.Open();
            // Each of the two connections reports its own server process id, and each id is
            // registered for this project. The same two ids are released in the finally block.
            myCmd = new OdbcCommand("SELECT @@SPID", myConn);
            // A plain text query that returns this session's process id on the server.
            myCmd.CommandType = CommandType.Text;
            myReader = myCmd.ExecuteReader();
            _nLocalConnection = 0;
            // The id is read from the first column only when a row comes back, so a missing row
            // leaves 0.
            if (myReader.HasRows && myReader.Read()) _nLocalConnection = myReader.GetInt32(0);
            // The reader is closed before myCmd is pointed at the second connection's query below.
            myReader.Close();
            // Registers this connection's id for the project, stamped with the current local time
            // written as fourteen digits, from the year down to the seconds.
            GetProjectsAccess(0, _nLocalConnection, DateTime.Now.ToString("yyyyMMddHHmmss"), DBProject.Name);
            // Per-task and per-calendar detail queries run on this second connection while the
            // outer reader on myConn is still open and being read.
            myConnCalendar = new OdbcConnection(mConnectionString);
            // The second connection is opened before the try, so the finally block can check its
            // state and release its id.
            myConnCalendar.Open();
            myCmd = new OdbcCommand("SELECT @@SPID", myConnCalendar);
            myCmd.CommandType = CommandType.Text;
            myReader = myCmd.ExecuteReader();
            var _nCalendarConnection = 0;
            // The same first-row read as for the first connection; 0 is kept when no row comes
            // back.
            if (myReader.HasRows && myReader.Read()) _nCalendarConnection = myReader.GetInt32(0);
            myReader.Close();
            // The second id is registered under the same project name, with its own timestamp.
            GetProjectsAccess(0, _nCalendarConnection, DateTime.Now.ToString("yyyyMMddHHmmss"), DBProject.Name);
            // Every path out of this try, including an early return or an exception, goes through
            // the finally block. That block closes both connections, releases access for both ids
            // and runs reprocessTaskData.
            try
            {
                // Progress reaches 5 once both connections are open and registered.
                file.RaiseLoadProgressChanged(5);
                // The options are built from an empty byte array, so every schedule option starts
                // at its default until set below.
                file.Options = new Options(new byte[0]);
                // The project view supplies the header, date, default, currency and schedule
                // settings.
                myCmd = new OdbcCommand("SELECT * FROM MSP_PROJECTS_PROJ_READVIEW", myConn);
                myReader = myCmd.ExecuteReader();
                // Only the first row of the project view is read; if there is none, the header
                // keeps whatever values it already had.
                if (myReader.Read())
                {
                    // The title stored here is later copied into each resource's Project field
                    // and, where the header asks for it, into the name of the task with UID 0, so
                    // this step must run before those passes.
                    file.ProjectHeader.ProjectTab = GetText(myReader, "PROJ_PROP_TITLE");
                    file.ProjectHeader.Calendar = GetText(myReader, "PROJ_INFO_CAL_NAME");
                    file.ProjectHeader.DateCreated = GetDateTime(myReader, "PROJ_CREATION_DATE");
                    file.ProjectHeader.DateLastUpdated = GetDateTime(myReader, "PROJ_LAST_SAVED");
                    file.ProjectHeader.StatusDate = GetDateTime(myReader, "PROJ_INFO_STATUS_DATE");
                    // Week start and fiscal year start are stored as the raw integers the view
                    // holds.
                    file.ProjectHeader.WeekStartDay = GetInt32(myReader, "PROJ_OPT_WEEK_START_DAY");
                    file.ProjectHeader.FiscalYear = GetInt32(myReader, "PROJ_OPT_FY_START_MONTH");
                    // The date-time, default and currency settings are written through locals that
                    // refer to the file's settings objects.
                    var dateTimeSettings = file.DateTimeSettings;
                    dateTimeSettings.setDefaultStartTime = GetDateTime(myReader, "PROJ_OPT_DEF_START_TIME");
                    dateTimeSettings.setDefaultEndTime = GetDateTime(myReader, "PROJ_OPT_DEF_FINISH_TIME");
                    var defaultSettings = file.DefaultSettings;
                    // The duration entry format goes through MPPUtility.getDurationUnits. The same
                    // column is converted again below for the schedule options.
                    defaultSettings.setDefaultDurationUnits = MPPUtility.getDurationUnits(GetInt32(myReader, "PROJ_OPT_DUR_ENTRY_FMT"));
                    // The view stores minutes, and the file wants hours; for example, 480 minutes
                    // per day becomes 8 hours and 2400 per week becomes 40.
                    defaultSettings.setDefaultHoursInDay = GetInt32(myReader, "PROJ_OPT_MINUTES_PER_DAY")/60f;
                    defaultSettings.setDefaultHoursInWeek = GetInt32(myReader, "PROJ_OPT_MINUTES_PER_WEEK")/60f;
                    // The decimal rates are cast to double and wrapped in MPXRate with 1 as the
                    // second argument.
                    defaultSettings.setDefaultOvertimeRate = new MPXRate((double) GetDecimal(myReader, "PROJ_OPT_DEF_OVT_RATE"), 1);
                    defaultSettings.setDefaultStandardRate = new MPXRate((double) GetDecimal(myReader, "PROJ_OPT_DEF_STD_RATE"), 1);
                    // The work entry format is stored here as the raw integer, while the schedule
                    // option below converts the same column through getDurationUnits.
                    defaultSettings.setDefaultWorkUnits = GetInt32(myReader, "PROJ_OPT_WORK_ENTRY_FMT");
                    // Split-in-progress and the task-updates-resource option are plain booleans
                    // read from the view.
                    defaultSettings.setSplitInProgressTasks = GetBool(myReader, "PROJ_OPT_SPLIT_IN_PROGRESS");
                    defaultSettings.setUpdatingTaskStatusUpdatesResourceStatus = GetBool(myReader, "PROJ_OPT_TASK_UPDATES_RES");
                    var currencySettings = file.CurrencySettings;
                    // Digits, symbol and position are read before the currency format is rebuilt
                    // from them.
                    currencySettings.CurrencyDigits = GetInt32(myReader, "PROJ_OPT_CURRENCY_DIGITS");
                    currencySettings.CurrencySymbol = GetText(myReader, "PROJ_OPT_CURRENCY_SYMBOL");
                    currencySettings.SymbolPosition = GetInt32(myReader, "PROJ_OPT_CURRENCY_POSITION");
                    // Called after the three currency settings are assigned, so the format is
                    // built from the new digits, symbol and position.
                    file.UpdateCurrencyFormat("");
                    // Options was replaced at the start of the try, so these two schedule units
                    // are written into the new options object.
                    file.Options.Schedule.DurationTypeUnits =
                        MPPUtility.getDurationUnits(GetInt32(myReader, "PROJ_OPT_DUR_ENTRY_FMT"));
                    file.Options.Schedule.WorkTypeUnits =
                        MPPUtility.getDurationUnits(GetInt32(myReader, "PROJ_OPT_WORK_ENTRY_FMT"));
                }
                // Each query ends with this pair of steps: the reader is closed and set to null,
                // then the command is disposed and set to null. That lets the next query reuse the
                // names, and the finally block does not close them a second time.
                if (myReader != null)
                {
                    myReader.Close();
                    myReader = null;
                }
                if (myCmd != null)
                {
                    myCmd.Dispose();
                    myCmd = null;
                }
                // Progress reaches 10 once the header is read.
                file.RaiseLoadProgressChanged(10);
                // This view lists both base calendars and calendars derived from them; this pass
                // keeps only the base calendars.
                myCmd = new OdbcCommand("SELECT * FROM MSP_CALENDARS_PROJ_READVIEW", myConn);
                myReader = myCmd.ExecuteReader();
                while (myReader.Read())
                {
                    objCalendarUId = myReader["CAL_UID"];
                    objCalendarBaseUId = myReader["CAL_BASE_UID"];
                    objResourceUId = myReader["RES_UID"];
                    // Rows with a null base UID are skipped. The (int) unbox expects CAL_UID to
                    // come back as a boxed int.
                    if (objCalendarBaseUId != DBNull.Value && (int) objCalendarUId >= 0)
                    {
                        // Convert.ToInt32 is used here, so the base UID may come back as any
                        // numeric type, unlike CAL_UID.
                        _nBaseCalendarUniqueId = Convert.ToInt32(objCalendarBaseUId);
                        // This pass takes only base calendars, which have a negative base UID.
                        // Calendars with a base UID of zero or more are left for the
                        // resource-calendar pass below.
                        if (_nBaseCalendarUniqueId < 0)
                        {
                            // The calendar UID is converted again for the checks and the
                            // assignments below.
                            _nCalendarUnqId = Convert.ToInt32(objCalendarUId);
                            if (_nCalendarUnqId >= 0)
                            {
                                // A calendar UID that is already recorded is not added a second
                                // time.
                                if (!_htCalendarParent.ContainsKey(_nCalendarUnqId))
                                {
                                    // The new base calendar gets its UID and name straight away,
                                    // because the detail queries below select rows by
                                    // calendar.UniqueID.
                                    calendar = file.addBaseCalendar();
                                    calendar.UniqueID = _nCalendarUnqId;
                                    calendar.Name = GetText(myReader, "CAL_NAME");
                                    // Reads the weekday rows, where CD_DAY_OR_EXCEPTION is above
                                    // zero; exception rows, with zero, are read by the next query.
                                    myCmdCalendar =
                                        new OdbcCommand(
                                            "SELECT * FROM MSP_CALENDAR_DATA_PROJ_READVIEW WHERE (CAL_UID = " +
                                            calendar.UniqueID +
                                            " AND CD_DAY_OR_EXCEPTION > 0) ORDER BY CD_DAY_OR_EXCEPTION", myConnCalendar);
                                    // This reader runs on the second connection while myReader is
                                    // still open on the first.
                                    myReaderCalendar = myCmdCalendar.ExecuteReader();
                                    while (myReaderCalendar.Read())
                                    {
                                        // Rows come in ascending day order. The day number is
                                        // passed to SetWorkingDay and addCalendarHours for that
                                        // weekday.
                                        _nCalendarDay = GetInt32(myReaderCalendar, "CD_DAY_OR_EXCEPTION");
                                        // A non-working day still gets an hours entry, but no
                                        // interval is set on it.
                                        if (GetInt32(myReaderCalendar, "CD_WORKING") != 1)
                                        {
                                            calendar.SetWorkingDay(_nCalendarDay, false, false);
                                            calendarHours = calendar.addCalendarHours(_nCalendarDay);
                                        }
                                        else
                                        {
                                            // A working day always gets a first interval from the
                                            // FROM_TIME1 and TO_TIME1 columns, with no null check
                                            // on them.
                                            calendar.SetWorkingDay(_nCalendarDay, true, false);
                                            calendarHours = calendar.addCalendarHours(_nCalendarDay);
                                            _fromDateTime = GetDateTime(myReaderCalendar, "CD_FROM_TIME1");
                                            _toDateTime = GetDateTime(myReaderCalendar, "CD_TO_TIME1");
                                            calendarHours.SetInterval(_fromDateTime, _toDateTime,
                                                IntervalType.FirstInterval);
                                            // Each further interval is read only when the one
                                            // before it exists. A third interval is ignored if the
                                            // second one is null.
                                            if (myReaderCalendar["CD_FROM_TIME2"] != DBNull.Value)
                                            {
                                                _fromDateTime = GetDateTime(myReaderCalendar, "CD_FROM_TIME2");
                                                _toDateTime = GetDateTime(myReaderCalendar, "CD_TO_TIME2");
                                                calendarHours.SetInterval(_fromDateTime, _toDateTime,
                                                    IntervalType.SecondInterval);
                                                if (myReaderCalendar["CD_FROM_TIME3"] != DBNull.Value)
                                                {
                                                    _fromDateTime = GetDateTime(myReaderCalendar, "CD_FROM_TIME3");
                                                    _toDateTime = GetDateTime(myReaderCalendar, "CD_TO_TIME3");
                                                    calendarHours.SetInterval(_fromDateTime, _toDateTime,
                                                        IntervalType.ThirdInterval);
                                                }
                                            }
                                        }
                                    }
                                    // The weekday reader is closed before the exception query
                                    // reuses the same command and reader names.
                                    if (myReaderCalendar != null)
                                    {
                                        myReaderCalendar.Close();
                                        myReaderCalendar = null;
                                    }
                                    if (myCmdCalendar != null)
                                    {
                                        myCmdCalendar.Dispose();
                                        myCmdCalendar = null;
                                    }
                                    // The exception rows are read in CD_UID order, so the
                                    // exceptions are added to the calendar in that order.
                                    myCmdCalendar =
                                        new OdbcCommand(
                                            "SELECT * FROM MSP_CALENDAR_DATA_PROJ_READVIEW WHERE (CAL_UID = " +
                                            calendar.UniqueID + " AND CD_DAY_OR_EXCEPTION = 0) ORDER BY CD_UID",
                                            myConnCalendar);
                                    myReaderCalendar = myCmdCalendar.ExecuteReader();
                                    while (myReaderCalendar.Read())
                                    {
                                        // Each exception row adds a new exception to the calendar
                                        // before its dates and intervals are filled in.
                                        calendarException = calendar.addCalendarException(-1);
                                        // Both dates are read before the one-day check below
                                        // compares their ticks.
                                        calendarException.FromDate = GetDateTime(myReaderCalendar, "CD_FROM_DATE");
                                        calendarException.ToDate = GetDateTime(myReaderCalendar, "CD_TO_DATE");
                                        // A one-day exception is stored with From equal to To. To
                                        // is moved to the last millisecond of that day, so 00:00
                                        // of a day becomes 23:59:59.999 of the same day.
                                        if (calendarException.FromDate.Ticks == calendarException.ToDate.Ticks)
                                        {
                                            calendarException.ToDate = calendarException.ToDate.AddDays(1);
                                            calendarException.ToDate = calendarException.ToDate.AddMilliseconds(-1);
                                        }
                                        // A non-working exception keeps no intervals, and a
                                        // working one takes up to three, read in the same way as
                                        // for a weekday.
                                        if (GetInt32(myReaderCalendar, "CD_WORKING") != 1)
                                        {
                                            calendarException.IsWorking = false;
                                        }
                                        else
                                        {
                                            calendarException.IsWorking = true;
                                            _fromDateTime = GetDateTime(myReaderCalendar, "CD_FROM_TIME1");
                                            _toDateTime = GetDateTime(myReaderCalendar, "CD_TO_TIME1");
                                            calendarException.SetInterval(_fromDateTime, _toDateTime,
                                                IntervalType.FirstInterval);
                                            if (myReaderCalendar["CD_FROM_TIME2"] != DBNull.Value)
                                            {
                                                _fromDateTime = GetDateTime(myReaderCalendar, "CD_FROM_TIME2");
                                                _toDateTime = GetDateTime(myReaderCalendar, "CD_TO_TIME2");
                                                calendarException.SetInterval(_fromDateTime, _toDateTime,
                                                    IntervalType.SecondInterval);
                                                if (myReaderCalendar["CD_FROM_TIME3"] != DBNull.Value)
                                                {
                                                    _fromDateTime = GetDateTime(myReaderCalendar, "CD_FROM_TIME3");
                                                    _toDateTime = GetDateTime(myReaderCalendar, "CD_TO_TIME3");
                                                    calendarException.SetInterval(_fromDateTime, _toDateTime,
                                                        IntervalType.ThirdInterval);
                                                }
                                            }
                                        }
                                    }
                                    // The exception reader is closed before the next calendar row
                                    // of the outer reader is handled.
                                    if (myReaderCalendar != null)
                                    {
                                        myReaderCalendar.Close();
                                        myReaderCalendar = null;
                                    }
                                    if (myCmdCalendar != null)
                                    {
                                        myCmdCalendar.Dispose();
                                        myCmdCalendar = null;
                                    }
                                    // Recording the UID here makes the resource pass skip any
                                    // calendar that was already loaded as a base calendar.
                                    _htCalendarParent.Add(_nCalendarUnqId, _nBaseCalendarUniqueId);
                                    // The calendar is added to file.Calendars only after all its
                                    // weekday and exception rows are loaded.
                                    file.Calendars.Add(calendar);
                                }
                            }
                        }
                    }
                }
                if (myReader != null)
                {
                    myReader.Close();
                    myReader = null;
                }
                if (myCmd != null)
                {
                    myCmd.Dispose();
                    myCmd = null;
                }
                // Must run after the base-calendar pass, because addResourceCalendar receives the
                // base UID of a calendar loaded there.
                myCmd = new OdbcCommand("SELECT * FROM MSP_CALENDARS_RES_READVIEW", myConn);
                // Resource calendars are read from their own view on the first connection, after
                // the base-calendar reader is closed.
                myReader = myCmd.ExecuteReader();
                while (myReader.Read())
                {
                    objCalendarUId = myReader["CAL_UID"];
                    objCalendarBaseUId = myReader["CAL_BASE_UID"];
                    objResourceUId = myReader["RES_UID"];
                    // The same guard as the base pass: a null base UID skips the row, and a
                    // negative calendar UID skips it too.
                    if (objCalendarBaseUId != DBNull.Value && (int) objCalendarUId >= 0)
                    {
                        // A base UID of zero or more means the calendar derives from a base
                        // calendar, which is the only kind this pass keeps.
                        _nBaseCalendarUniqueId = Convert.ToInt32(objCalendarBaseUId);
                        if (_nBaseCalendarUniqueId >= 0)
                        {
                            _nCalendarUnqId = Convert.ToInt32(objCalendarUId);
                            // RES_UID is converted with Convert.ToInt32 and then checked for a
                            // value above zero below.
                            _nResourceId = Convert.ToInt32(objResourceUId);
                            // Takes only a positive resource UID that has no calendar yet, so the
                            // first qualifying row for each resource wins.
                            if (_nCalendarUnqId >= 0 && !_htCalendarParent.ContainsKey(_nCalendarUnqId) &&
                                _nResourceId > 0 && !_htResources.Contains(_nResourceId))
                            {
                                // The calendar is created from its base calendar UID, then given
                                // its own UID and the resource UID.
                                calendar = file.addResourceCalendar(_nBaseCalendarUniqueId);
                                calendar.UniqueID = _nCalendarUnqId;
                                // ResourceID is set to the resource UID read from the calendar
                                // row.
                                calendar.ResourceID = _nResourceId;
                                // The resource UID is only a temporary name. It is replaced by the
                                // resource name once the resource is read.
                                calendar.Name = _nResourceId.ToString();
                                myCmdCalendar =
                                    new OdbcCommand(
                                        "SELECT * FROM MSP_CALENDAR_DATA_RES_READVIEW WHERE (CAL_UID = " +
                                        calendar.UniqueID + " AND CD_DAY_OR_EXCEPTION > 0) ORDER BY CD_DAY_OR_EXCEPTION",
                                        myConnCalendar);
                                // The weekday rows of a resource calendar are read from the
                                // resource calendar-data view, in the same way as for base
                                // calendars.
                                myReaderCalendar = myCmdCalendar.ExecuteReader();
                                while (myReaderCalendar.Read())
                                {
                                    _nCalendarDay = GetInt32(myReaderCalendar, "CD_DAY_OR_EXCEPTION");
                                    if (GetInt32(myReaderCalendar, "CD_WORKING") != 1)
                                    {
                                        calendar.SetWorkingDay(_nCalendarDay, false, false);
                                        calendarHours = calendar.addCalendarHours(_nCalendarDay);
                                    }
                                    else
                                    {
                                        // A working weekday sets the first interval, and
                                        // optionally the second and third, in the same way as for
                                        // base calendars.
                                        calendar.SetWorkingDay(_nCalendarDay, true, false);
                                        calendarHours = calendar.addCalendarHours(_nCalendarDay);
                                        _fromDateTime = GetDateTime(myReaderCalendar, "CD_FROM_TIME1");
                                        _toDateTime = GetDateTime(myReaderCalendar, "CD_TO_TIME1");
                                        calendarHours.SetInterval(_fromDateTime, _toDateTime,
                                            IntervalType.FirstInterval);
                                        if (myReaderCalendar["CD_FROM_TIME2"] != DBNull.Value)
                                        {
                                            _fromDateTime = GetDateTime(myReaderCalendar, "CD_FROM_TIME2");
                                            _toDateTime = GetDateTime(myReaderCalendar, "CD_TO_TIME2");
                                            calendarHours.SetInterval(_fromDateTime, _toDateTime,
                                                IntervalType.SecondInterval);
                                            if (myReaderCalendar["CD_FROM_TIME3"] != DBNull.Value)
                                            {
                                                _fromDateTime = GetDateTime(myReaderCalendar, "CD_FROM_TIME3");
                                                _toDateTime = GetDateTime(myReaderCalendar, "CD_TO_TIME3");
                                                calendarHours.SetInterval(_fromDateTime, _toDateTime,
                                                    IntervalType.ThirdInterval);
                                            }
                                        }
                                    }
                                }
                                // The weekday reader is closed before the exception query runs on
                                // the same connection.
                                if (myReaderCalendar != null)
                                {
                                    myReaderCalendar.Close();
                                    myReaderCalendar = null;
                                }
                                if (myCmdCalendar != null)
                                {
                                    myCmdCalendar.Dispose();
                                    myCmdCalendar = null;
                                }
                                // The resource calendar's exceptions are read in CD_UID order from
                                // the resource calendar-data view.
                                myCmdCalendar =
                                    new OdbcCommand(
                                        "SELECT * FROM MSP_CALENDAR_DATA_RES_READVIEW WHERE (CAL_UID = " +
                                        calendar.UniqueID + " AND CD_DAY_OR_EXCEPTION = 0) ORDER BY CD_UID",
                                        myConnCalendar);
                                myReaderCalendar = myCmdCalendar.ExecuteReader();
                                while (myReaderCalendar.Read())
                                {
                                    // Each row adds one exception; a one-day exception has its end
                                    // moved to the last millisecond of its day, as in the base
                                    // pass.
                                    calendarException = calendar.addCalendarException(-1);
                                    calendarException.FromDate = GetDateTime(myReaderCalendar, "CD_FROM_DATE");
                                    calendarException.ToDate = GetDateTime(myReaderCalendar, "CD_TO_DATE");
                                    if (calendarException.FromDate.Ticks == calendarException.ToDate.Ticks)
                                    {
                                        calendarException.ToDate = calendarException.ToDate.AddDays(1);
                                        calendarException.ToDate = calendarException.ToDate.AddMilliseconds(-1);
                                    }
                                    // The working flag decides whether the exception's intervals
                                    // are read, as for a weekday.
                                    if (GetInt32(myReaderCalendar, "CD_WORKING") != 1)
                                    {
                                        calendarException.IsWorking = false;
                                    }
                                    else
                                    {
                                        calendarException.IsWorking = true;
                                        _fromDateTime = GetDateTime(myReaderCalendar, "CD_FROM_TIME1");
                                        _toDateTime = GetDateTime(myReaderCalendar, "CD_TO_TIME1");
                                        calendarException.SetInterval(_fromDateTime, _toDateTime,
                                            IntervalType.FirstInterval);
                                        if (myReaderCalendar["CD_FROM_TIME2"] != DBNull.Value)
                                        {
                                            _fromDateTime = GetDateTime(myReaderCalendar, "CD_FROM_TIME2");
                                            _toDateTime = GetDateTime(myReaderCalendar, "CD_TO_TIME2");
                                            calendarException.SetInterval(_fromDateTime, _toDateTime,
                                                IntervalType.SecondInterval);
                                            if (myReaderCalendar["CD_FROM_TIME3"] != DBNull.Value)
                                            {
                                                _fromDateTime = GetDateTime(myReaderCalendar, "CD_FROM_TIME3");
                                                _toDateTime = GetDateTime(myReaderCalendar, "CD_TO_TIME3");
                                                calendarException.SetInterval(_fromDateTime, _toDateTime,
                                                    IntervalType.ThirdInterval);
                                            }
                                        }
                                    }
                                }
                                // The exception reader is closed before the calendar is recorded
                                // and added.
                                if (myReaderCalendar != null)
                                {
                                    myReaderCalendar.Close();
                                    myReaderCalendar = null;
                                }
                                if (myCmdCalendar != null)
                                {
                                    myCmdCalendar.Dispose();
                                    myCmdCalendar = null;
                                }
                                // Recording the calendar UID stops a later row with the same
                                // CAL_UID from building it again.
                                _htCalendarParent.Add(_nCalendarUnqId, _nBaseCalendarUniqueId);
                                // This map is keyed by resource UID, and the resource pass uses it
                                // to find each resource's own calendar.
                                _htResources.Add(_nResourceId, calendar);
                                // The calendar joins file.Calendars once its weekdays and
                                // exceptions are complete.
                                file.Calendars.Add(calendar);
                            }
                        }
                    }
                }
                if (myReader != null)
                {
                    myReader.Close();
                    myReader = null;
                }
                if (myCmd != null)
                {
                    myCmd.Dispose();
                    myCmd = null;
                }
                // Progress reaches 20 once both calendar passes are done.
                file.RaiseLoadProgressChanged(20);
                // Resources.....................................
                myCmd = new OdbcCommand("SELECT * FROM MSP_RESOURCES_PROJ_READVIEW WHERE (RES_UID > 0)", myConn);
                myReader = myCmd.ExecuteReader();
                while (myReader.Read())
                {
                    objResourceId = myReader["RES_ID"];
                    objResourceUId = myReader["RES_UID"];
                    // The (int) unbox expects RES_UID to come back as a boxed int; rows with a
                    // null RES_ID are skipped.
                    if (objResourceId != DBNull.Value && (int) objResourceUId >= 0)
                    {
                        // The new resource is marked not null before its fields are filled.
                        resource = file.addResource();
                        resource.IsNull = false;
                        // UniqueID is set before the calendar lookup, which is keyed by that UID.
                        resource.UniqueID = Convert.ToInt32(objResourceUId);
                        resource.ID = Convert.ToInt32(objResourceId);
                        _boolFoundCalendar = false;
                        // A resource with no calendar of its own gets the project calendar. That
                        // shared calendar is never renamed after the resource.
                        if (_htResources.Contains(resource.UniqueID))
                        {
                            // The value stored in the map is the MPXCalendar built in the
                            // resource-calendar pass.
                            calendar = (MPXCalendar) _htResources[resource.UniqueID];
                            _boolFoundCalendar = true;
                        }
                        else calendar = file.GetProjectCalendar();
                        // Values come from the resource row where the view has a column, as here.
                        resource.AccrueAt = new MPPAccrueAt(file, GetInt32(myReader, "RES_ACCRUE_AT"));
                        resource.ActualCost = new MPPCost(file, GetDouble(myReader, "RES_ACT_COST"));
                        // Fields with no column in the view are filled with zero, false, an empty
                        // string or DateTime.MinValue, so none is left unset. The long runs of
                        // such assignments below follow this pattern.
                        resource.ActualFinish = new MPPDate(file, DateTime.MinValue);
                        resource.ActualOvertimeCost = new MPPCost(file, GetDouble(myReader, "RES_ACT_OVT_COST"));
                        resource.ActualOvertimeWork = new MPPWork(file, GetDouble(myReader, "RES_ACT_OVT_WORK"),
                            resource);
                        resource.ActualStart = new MPPDate(file, DateTime.MinValue);
                        // Work values are passed together with the resource they belong to.
                        resource.ActualWork = new MPPWork(file, GetDouble(myReader, "RES_ACT_WORK"), resource);
                        // ACWP, BCWP and BCWS are read before CV and SV, which are derived from
                        // them.
                        resource.ACWP = new MPPCost(file, GetDouble(myReader, "RES_ACWP"));
                        resource.AssignmentDelay = new MPPDuration(file, 0, -1);
                        resource.Assignment = new MPPBool(file, false);
                        resource.AssignmentUnits = new MPPPercent(file, 0);
                        // Availability dates are read from the view, while the other resource
                        // dates get DateTime.MinValue.
                        resource.AvailableFrom = new MPPDate(file, GetDateTime(myReader, "RES_AVAIL_FROM"));
                        resource.AvailableTo = new MPPDate(file, GetDateTime(myReader, "RES_AVAIL_TO"));
                        // The base calendar name is taken from whichever calendar was chosen
                        // above, the resource's own or the project calendar.
                        resource.BaseCalendar = calendar.BaseCalendarName;
                        resource.BaselineCost = new MPPCost(file, GetDouble(myReader, "RES_BASE_COST"));
                        resource.BaselineFinish = new MPPDate(file, DateTime.MinValue);
                        resource.BaselineStart = new MPPDate(file, DateTime.MinValue);
                        resource.BaselineWork = new MPPWork(file, GetDouble(myReader, "RES_BASE_WORK"), resource);
                        resource.BCWP = new MPPCost(file, GetDouble(myReader, "RES_BCWP"));
                        resource.BCWS = new MPPCost(file, GetDouble(myReader, "RES_BCWS"));
                        // CanLevel is one of the few resource flags read from the view; the others
                        // below are set to false.
                        resource.CanLevel = new MPPBool(file, GetBool(myReader, "RES_CAN_LEVEL"));
                        resource.Code = "";
                        resource.Confirmed = new MPPBool(file, false);
                        resource.Cost = new MPPCost(file, GetDouble(myReader, "RES_COST"));
                        resource.CostPerUse = new MPPCost(file, GetDouble(myReader, "RES_COST_PER_USE"));
                        // Every resource is given cost rate table A.
                        resource.CostRateTable = new MPPCostRateTable(file, MPPCostRateTableEnum.TableA);
                        // The ten custom costs are not read for resources and are all set to zero.
                        resource.Cost1 = new MPPCost(file, 0m);
                        resource.Cost2 = new MPPCost(file, 0m);
                        resource.Cost3 = new MPPCost(file, 0m);
                        resource.Cost4 = new MPPCost(file, 0m);
                        resource.Cost5 = new MPPCost(file, 0m);
                        resource.Cost6 = new MPPCost(file, 0m);
                        resource.Cost7 = new MPPCost(file, 0m);
                        resource.Cost8 = new MPPCost(file, 0m);
                        resource.Cost9 = new MPPCost(file, 0m);
                        resource.Cost10 = new MPPCost(file, 0m);
                        // Derived from the two values set just above, so it must come after BCWP
                        // and ACWP are assigned.
                        resource.CV = resource.BCWP - resource.ACWP;
                        // Custom dates, durations and enterprise fields have no source in this
                        // pass and take their empty values.
                        resource.Date1 = new MPPDate(file, DateTime.MinValue);
                        resource.Date2 = new MPPDate(file, DateTime.MinValue);
                        resource.Date3 = new MPPDate(file, DateTime.MinValue);
                        resource.Date4 = new MPPDate(file, DateTime.MinValue);
                        resource.Date5 = new MPPDate(file, DateTime.MinValue);
                        resource.Date6 = new MPPDate(file, DateTime.MinValue);
                        resource.Date7 = new MPPDate(file, DateTime.MinValue);
                        resource.Date8 = new MPPDate(file, DateTime.MinValue);
                        resource.Date9 = new MPPDate(file, DateTime.MinValue);
                        resource.Date10 = new MPPDate(file, DateTime.MinValue);
                        resource.Duration1 = new MPPDuration(file, 0, -1);
                        resource.Duration2 = new MPPDuration(file, 0, -1);
                        resource.Duration3 = new MPPDuration(file, 0, -1);
                        resource.Duration4 = new MPPDuration(file, 0, -1);
                        resource.Duration5 = new MPPDuration(file, 0, -1);
                        resource.Duration6 = new MPPDuration(file, 0, -1);
                        resource.Duration7 = new MPPDuration(file, 0, -1);
                        resource.Duration8 = new MPPDuration(file, 0, -1);
                        resource.Duration9 = new MPPDuration(file, 0, -1);
                        resource.Duration10 = new MPPDuration(file, 0, -1);
                        resource.EmailAddress = "";
                        resource.EnterpriseBaseCalendar = new MPPBool(file, false);
                        resource.EnterpriseCost1 = new MPPCost(file, 0);
                        resource.EnterpriseCost2 = new MPPCost(file, 0);
                        resource.EnterpriseCost3 = new MPPCost(file, 0);
                        resource.EnterpriseCost4 = new MPPCost(file, 0);
                        resource.EnterpriseCost5 = new MPPCost(file, 0);
                        resource.EnterpriseCost6 = new MPPCost(file, 0);
                        resource.EnterpriseCost7 = new MPPCost(file, 0);
                        resource.EnterpriseCost8 = new MPPCost(file, 0);
                        resource.EnterpriseCost9 = new MPPCost(file, 0);
                        resource.EnterpriseCost10 = new MPPCost(file, 0);
                        resource.EnterpriseDate1 = new MPPDate(file, DateTime.MinValue);
                        resource.EnterpriseDate2 = new MPPDate(file, DateTime.MinValue);
                        resource.EnterpriseDate3 = new MPPDate(file, DateTime.MinValue);
                        resource.EnterpriseDate4 = new MPPDate(file, DateTime.MinValue);
                        resource.EnterpriseDate5 = new MPPDate(file, DateTime.MinValue);
                        resource.EnterpriseDate6 = new MPPDate(file, DateTime.MinValue);
                        resource.EnterpriseDate7 = new MPPDate(file, DateTime.MinValue);
                        resource.EnterpriseDate8 = new MPPDate(file, DateTime.MinValue);
                        resource.EnterpriseDate9 = new MPPDate(file, DateTime.MinValue);
                        resource.EnterpriseDate10 = new MPPDate(file, DateTime.MinValue);
                        resource.EnterpriseDate11 = new MPPDate(file, DateTime.MinValue);
                        resource.EnterpriseDate12 = new MPPDate(file, DateTime.MinValue);
                        resource.EnterpriseDate13 = new MPPDate(file, DateTime.MinValue);
                        resource.EnterpriseDate14 = new MPPDate(file, DateTime.MinValue);
                        resource.EnterpriseDate15 = new MPPDate(file, DateTime.MinValue);
                        resource.EnterpriseDate16 = new MPPDate(file, DateTime.MinValue);
                        resource.EnterpriseDate17 = new MPPDate(file, DateTime.MinValue);
                        resource.EnterpriseDate18 = new MPPDate(file, DateTime.MinValue);
                        resource.EnterpriseDate19 = new MPPDate(file, DateTime.MinValue);
                        resource.EnterpriseDate20 = new MPPDate(file, DateTime.MinValue);
                        resource.EnterpriseDate21 = new MPPDate(file, DateTime.MinValue);
                        resource.EnterpriseDate22 = new MPPDate(file, DateTime.MinValue);
                        resource.EnterpriseDate23 = new MPPDate(file, DateTime.MinValue);
                        resource.EnterpriseDate24 = new MPPDate(file, DateTime.MinValue);
                        resource.EnterpriseDate25 = new MPPDate(file, DateTime.MinValue);
                        resource.EnterpriseDate26 = new MPPDate(file, DateTime.MinValue);
                        resource.EnterpriseDate27 = new MPPDate(file, DateTime.MinValue);
                        resource.EnterpriseDate28 = new MPPDate(file, DateTime.MinValue);
                        resource.EnterpriseDate29 = new MPPDate(file, DateTime.MinValue);
                        resource.EnterpriseDate30 = new MPPDate(file, DateTime.MinValue);
                        resource.EnterpriseDuration1 = new MPPDuration(file, 0, -1);
                        resource.EnterpriseDuration2 = new MPPDuration(file, 0, -1);
                        resource.EnterpriseDuration3 = new MPPDuration(file, 0, -1);
                        resource.EnterpriseDuration4 = new MPPDuration(file, 0, -1);
                        resource.EnterpriseDuration5 = new MPPDuration(file, 0, -1);
                        resource.EnterpriseDuration6 = new MPPDuration(file, 0, -1);
                        resource.EnterpriseDuration7 = new MPPDuration(file, 0, -1);
                        resource.EnterpriseDuration8 = new MPPDuration(file, 0, -1);
                        resource.EnterpriseDuration9 = new MPPDuration(file, 0, -1);
                        resource.EnterpriseDuration10 = new MPPDuration(file, 0, -1);
                        resource.EnterpriseFlag1 = new MPPBool(file, false);
                        resource.EnterpriseFlag2 = new MPPBool(file, false);
                        resource.EnterpriseFlag3 = new MPPBool(file, false);
                        resource.EnterpriseFlag4 = new MPPBool(file, false);
                        resource.EnterpriseFlag5 = new MPPBool(file, false);
                        resource.EnterpriseFlag6 = new MPPBool(file, false);
                        resource.EnterpriseFlag7 = new MPPBool(file, false);
                        resource.EnterpriseFlag8 = new MPPBool(file, false);
                        resource.EnterpriseFlag9 = new MPPBool(file, false);
                        resource.EnterpriseFlag10 = new MPPBool(file, false);
                        resource.EnterpriseFlag11 = new MPPBool(file, false);
                        resource.EnterpriseFlag12 = new MPPBool(file, false);
                        resource.EnterpriseFlag13 = new MPPBool(file, false);
                        resource.EnterpriseFlag14 = new MPPBool(file, false);
                        resource.EnterpriseFlag15 = new MPPBool(file, false);
                        resource.EnterpriseFlag16 = new MPPBool(file, false);
                        resource.EnterpriseFlag17 = new MPPBool(file, false);
                        resource.EnterpriseFlag18 = new MPPBool(file, false);
                        resource.EnterpriseFlag19 = new MPPBool(file, false);
                        resource.EnterpriseFlag20 = new MPPBool(file, false);
                        resource.EnterpriseNumber1 = new MPPNumber(file, 0m);
                        resource.EnterpriseNumber2 = new MPPNumber(file, 0m);
                        resource.EnterpriseNumber3 = new MPPNumber(file, 0m);
                        resource.EnterpriseNumber4 = new MPPNumber(file, 0m);
                        resource.EnterpriseNumber5 = new MPPNumber(file, 0m);
                        resource.EnterpriseNumber6 = new MPPNumber(file, 0m);
                        resource.EnterpriseNumber7 = new MPPNumber(file, 0m);
                        resource.EnterpriseNumber8 = new MPPNumber(file, 0m);
                        resource.EnterpriseNumber9 = new MPPNumber(file, 0m);
                        resource.EnterpriseNumber10 = new MPPNumber(file, 0m);
                        resource.EnterpriseNumber11 = new MPPNumber(file, 0m);
                        resource.EnterpriseNumber12 = new MPPNumber(file, 0m);
                        resource.EnterpriseNumber13 = new MPPNumber(file, 0m);
                        resource.EnterpriseNumber14 = new MPPNumber(file, 0m);
                        resource.EnterpriseNumber15 = new MPPNumber(file, 0m);
                        resource.EnterpriseNumber16 = new MPPNumber(file, 0m);
                        resource.EnterpriseNumber17 = new MPPNumber(file, 0m);
                        resource.EnterpriseNumber18 = new MPPNumber(file, 0m);
                        resource.EnterpriseNumber19 = new MPPNumber(file, 0m);
                        resource.EnterpriseNumber20 = new MPPNumber(file, 0m);
                        resource.EnterpriseNumber21 = new MPPNumber(file, 0m);
                        resource.EnterpriseNumber22 = new MPPNumber(file, 0m);
                        resource.EnterpriseNumber23 = new MPPNumber(file, 0m);
                        resource.EnterpriseNumber24 = new MPPNumber(file, 0m);
                        resource.EnterpriseNumber25 = new MPPNumber(file, 0m);
                        resource.EnterpriseNumber26 = new MPPNumber(file, 0m);
                        resource.EnterpriseNumber27 = new MPPNumber(file, 0m);
                        resource.EnterpriseNumber28 = new MPPNumber(file, 0m);
                        resource.EnterpriseNumber29 = new MPPNumber(file, 0m);
                        resource.EnterpriseNumber30 = new MPPNumber(file, 0m);
                        resource.EnterpriseNumber31 = new MPPNumber(file, 0m);
                        resource.EnterpriseNumber32 = new MPPNumber(file, 0m);
                        resource.EnterpriseNumber33 = new MPPNumber(file, 0m);
                        resource.EnterpriseNumber34 = new MPPNumber(file, 0m);
                        resource.EnterpriseNumber35 = new MPPNumber(file, 0m);
                        resource.EnterpriseNumber36 = new MPPNumber(file, 0m);
                        resource.EnterpriseNumber37 = new MPPNumber(file, 0m);
                        resource.EnterpriseNumber38 = new MPPNumber(file, 0m);
                        resource.EnterpriseNumber39 = new MPPNumber(file, 0m);
                        resource.EnterpriseNumber40 = new MPPNumber(file, 0m);
                        resource.EnterpriseRequiredValues = new MPPBool(file, false);
                        resource.EnterpriseResourceOutlineCode1 = "";
                        resource.EnterpriseResourceOutlineCode2 = "";
                        resource.EnterpriseResourceOutlineCode3 = "";
                        resource.EnterpriseResourceOutlineCode4 = "";
                        resource.EnterpriseResourceOutlineCode5 = "";
                        resource.EnterpriseResourceOutlineCode6 = "";
                        resource.EnterpriseResourceOutlineCode7 = "";
                        resource.EnterpriseResourceOutlineCode8 = "";
                        resource.EnterpriseResourceOutlineCode9 = "";
                        resource.EnterpriseResourceOutlineCode10 = "";
                        resource.EnterpriseResourceOutlineCode11 = "";
                        resource.EnterpriseResourceOutlineCode12 = "";
                        resource.EnterpriseResourceOutlineCode13 = "";
                        resource.EnterpriseResourceOutlineCode14 = "";
                        resource.EnterpriseResourceOutlineCode15 = "";
                        resource.EnterpriseResourceOutlineCode16 = "";
                        resource.EnterpriseResourceOutlineCode17 = "";
                        resource.EnterpriseResourceOutlineCode18 = "";
                        resource.EnterpriseResourceOutlineCode19 = "";
                        resource.EnterpriseResourceOutlineCode20 = "";
                        resource.EnterpriseResourceOutlineCode21 = "";
                        resource.EnterpriseResourceOutlineCode22 = "";
                        resource.EnterpriseResourceOutlineCode23 = "";
                        resource.EnterpriseResourceOutlineCode24 = "";
                        resource.EnterpriseResourceOutlineCode25 = "";
                        resource.EnterpriseResourceOutlineCode26 = "";
                        resource.EnterpriseResourceOutlineCode27 = "";
                        resource.EnterpriseResourceOutlineCode28 = "";
                        resource.EnterpriseResourceOutlineCode29 = "";
                        resource.EnterpriseTeamMember = new MPPBool(file, false);
                        resource.EnterpriseText1 = "";
                        resource.EnterpriseText2 = "";
                        resource.EnterpriseText3 = "";
                        resource.EnterpriseText4 = "";
                        resource.EnterpriseText5 = "";
                        resource.EnterpriseText6 = "";
                        resource.EnterpriseText7 = "";
                        resource.EnterpriseText8 = "";
                        resource.EnterpriseText9 = "";
                        resource.EnterpriseText10 = "";
                        resource.EnterpriseText11 = "";
                        resource.EnterpriseText12 = "";
                        resource.EnterpriseText13 = "";
                        resource.EnterpriseText14 = "";
                        resource.EnterpriseText15 = "";
                        resource.EnterpriseText16 = "";
                        resource.EnterpriseText17 = "";
                        resource.EnterpriseText18 = "";
                        resource.EnterpriseText19 = "";
                        resource.EnterpriseText20 = "";
                        resource.EnterpriseText21 = "";
                        resource.EnterpriseText22 = "";
                        resource.EnterpriseText23 = "";
                        resource.EnterpriseText24 = "";
                        resource.EnterpriseText25 = "";
                        resource.EnterpriseText26 = "";
                        resource.EnterpriseText27 = "";
                        resource.EnterpriseText28 = "";
                        resource.EnterpriseText29 = "";
                        resource.EnterpriseText30 = "";
                        resource.EnterpriseText31 = "";
                        resource.EnterpriseText32 = "";
                        resource.EnterpriseText33 = "";
                        resource.EnterpriseText34 = "";
                        resource.EnterpriseText35 = "";
                        resource.EnterpriseText36 = "";
                        resource.EnterpriseText37 = "";
                        resource.EnterpriseText38 = "";
                        resource.EnterpriseText39 = "";
                        resource.EnterpriseText40 = "";
                        // The enterprise unique ID is set to 0 for every resource.
                        resource.EnterpriseUniqueID = 0;
                        resource.Finish = new MPPDate(file, DateTime.MinValue);
                        resource.Finish1 = new MPPDate(file, DateTime.MinValue);
                        resource.Finish2 = new MPPDate(file, DateTime.MinValue);
                        resource.Finish3 = new MPPDate(file, DateTime.MinValue);
                        resource.Finish4 = new MPPDate(file, DateTime.MinValue);
                        resource.Finish5 = new MPPDate(file, DateTime.MinValue);
                        resource.Finish6 = new MPPDate(file, DateTime.MinValue);
                        resource.Finish7 = new MPPDate(file, DateTime.MinValue);
                        resource.Finish8 = new MPPDate(file, DateTime.MinValue);
                        resource.Finish9 = new MPPDate(file, DateTime.MinValue);
                        resource.Finish10 = new MPPDate(file, DateTime.MinValue);
                        // The twenty resource flags are set to false, because no flag rows are
                        // read for resources.
                        resource.Flag1 = new MPPBool(file, false);
                        resource.Flag2 = new MPPBool(file, false);
                        resource.Flag3 = new MPPBool(file, false);
                        resource.Flag4 = new MPPBool(file, false);
                        resource.Flag5 = new MPPBool(file, false);
                        resource.Flag6 = new MPPBool(file, false);
                        resource.Flag7 = new MPPBool(file, false);
                        resource.Flag8 = new MPPBool(file, false);
                        resource.Flag9 = new MPPBool(file, false);
                        resource.Flag10 = new MPPBool(file, false);
                        resource.Flag11 = new MPPBool(file, false);
                        resource.Flag12 = new MPPBool(file, false);
                        resource.Flag13 = new MPPBool(file, false);
                        resource.Flag14 = new MPPBool(file, false);
                        resource.Flag15 = new MPPBool(file, false);
                        resource.Flag16 = new MPPBool(file, false);
                        resource.Flag17 = new MPPBool(file, false);
                        resource.Flag18 = new MPPBool(file, false);
                        resource.Flag19 = new MPPBool(file, false);
                        resource.Flag20 = new MPPBool(file, false);
                        resource.Generic = new MPPBool(file, false);
                        // Group starts empty and is filled from the text fields query at the end
                        // of this block when a matching row exists.
                        resource.Group = "";
                        resource.GroupBySummary = new MPPBool(file, false);
                        resource.Hyperlink = "";
                        resource.HyperlinkAddress = "";
                        resource.HyperlinkHref = "";
                        resource.HyperlinkSubAddress = "";
                        resource.Inactive = new MPPBool(file, false);
                        // Initials are read here and later added to each assigned task's
                        // ResourceInitials.
                        resource.Initials = GetText(myReader, "RES_INITIALS");
                        resource.LevelingDelay = new MPPDuration(file, 0, -1);
                        resource.LinkedFields = new MPPBool(file, false);
                        resource.MaterialLabel = "";
                        // The view stores units as a fraction; 1.5 becomes 150 percent.
                        resource.MaxUnits = new MPPPercent(file, GetDecimal(myReader, "RES_MAX_UNITS")*100);
                        // Name must be set before the calendar rename below, which copies it.
                        resource.Name = GetText(myReader, "RES_NAME");
                        // The notes column is read through GetNotes rather than GetText.
                        resource.Notes = GetNotes(myReader, "RES_RTF_NOTES");
                        // The twenty resource numbers are set to zero.
                        resource.Number1 = new MPPNumber(file, 0d);
                        resource.Number2 = new MPPNumber(file, 0d);
                        resource.Number3 = new MPPNumber(file, 0d);
                        resource.Number4 = new MPPNumber(file, 0d);
                        resource.Number5 = new MPPNumber(file, 0d);
                        resource.Number6 = new MPPNumber(file, 0d);
                        resource.Number7 = new MPPNumber(file, 0d);
                        resource.Number8 = new MPPNumber(file, 0d);
                        resource.Number9 = new MPPNumber(file, 0d);
                        resource.Number10 = new MPPNumber(file, 0d);
                        resource.Number11 = new MPPNumber(file, 0d);
                        resource.Number12 = new MPPNumber(file, 0d);
                        resource.Number13 = new MPPNumber(file, 0d);
                        resource.Number14 = new MPPNumber(file, 0d);
                        resource.Number15 = new MPPNumber(file, 0d);
                        resource.Number16 = new MPPNumber(file, 0d);
                        resource.Number17 = new MPPNumber(file, 0d);
                        resource.Number18 = new MPPNumber(file, 0d);
                        resource.Number19 = new MPPNumber(file, 0d);
                        resource.Number20 = new MPPNumber(file, 0d);
                        // The object count is read as a plain integer.
                        resource.Objects = GetInt32(myReader, "RES_NUM_OBJECTS");
                        resource.OutlineCode1 = "";
                        resource.OutlineCode2 = "";
                        resource.OutlineCode3 = "";
                        resource.OutlineCode4 = "";
                        resource.OutlineCode5 = "";
                        resource.OutlineCode6 = "";
                        resource.OutlineCode7 = "";
                        resource.OutlineCode8 = "";
                        resource.OutlineCode9 = "";
                        resource.OutlineCode10 = "";
                        // Overallocation is read from the view, while most other resource flags
                        // are set to false.
                        resource.Overallocated = new MPPBool(file, GetBool(myReader, "RES_IS_OVERALLOCATED"));
                        resource.OvertimeCost = new MPPCost(file, GetDouble(myReader, "RES_OVT_COST"));
                        // Rates are read as decimals and cast to double before being wrapped.
                        resource.OvertimeRate = new MPPRate(file, (double) GetDecimal(myReader, "RES_OVT_RATE"));
                        resource.OvertimeWork = new MPPWork(file, GetDouble(myReader, "RES_OVT_WORK"), resource);
                        resource.Peak = new MPPPercent(file, GetDecimal(myReader, "RES_PEAK"));
                        resource.Phonetics = "";
                        // Project is copied from the title read in the header step.
                        resource.Project = file.ProjectHeader.ProjectTab;
                        resource.RBS = "";
                        // Regular and remaining work and cost are read from the view and passed
                        // with the resource.
                        resource.RegularWork = new MPPWork(file, GetDouble(myReader, "RES_REG_WORK"), resource);
                        resource.RemainingCost = new MPPCost(file, GetDouble(myReader, "RES_REM_COST"));
                        resource.RemainingOvertimeCost = new MPPCost(file, GetDouble(myReader, "RES_REM_OVT_COST"));
                        resource.RemainingOvertimeWork = new MPPWork(file, GetDouble(myReader, "RES_REM_OVT_WORK"),
                            resource);
                        resource.RemainingWork = new MPPWork(file, GetDouble(myReader, "RES_REM_WORK"), resource);
                        resource.ResponsePending = new MPPBool(file, false);
                        // The resource keeps the same calendar object that was chosen for
                        // BaseCalendar above.
                        resource.ResourceCalendar = calendar;
                        // Renames only the resource's own calendar, which replaces the UID
                        // placeholder set when the calendar was created.
                        if (_boolFoundCalendar) resource.ResourceCalendar.Name = resource.Name;
                        // Only the low five bits of the rate format are kept; for example, a
                        // stored format of 35 becomes 35 & 31 = 3.
                        resource.StandardRate = new MPPRate(file, (double) GetDecimal(myReader, "RES_STD_RATE"),
                            GetInt32(myReader, "RES_STD_RATE_FMT")&31);
                        // Start and finish dates, and the custom starts, have no column here and
                        // are set to DateTime.MinValue.
                        resource.Start = new MPPDate(file, DateTime.MinValue);
                        resource.Start1 = new MPPDate(file, DateTime.MinValue);
                        resource.Start2 = new MPPDate(file, DateTime.MinValue);
                        resource.Start3 = new MPPDate(file, DateTime.MinValue);
                        resource.Start4 = new MPPDate(file, DateTime.MinValue);
                        resource.Start5 = new MPPDate(file, DateTime.MinValue);
                        resource.Start6 = new MPPDate(file, DateTime.MinValue);
                        resource.Start7 = new MPPDate(file, DateTime.MinValue);
                        resource.Start8 = new MPPDate(file, DateTime.MinValue);
                        resource.Start9 = new MPPDate(file, DateTime.MinValue);
                        resource.Start10 = new MPPDate(file, DateTime.MinValue);
                        // Uses BCWP and BCWS, which are both assigned earlier in this block.
                        resource.SV = resource.BCWP - resource.BCWS;
                        resource.TaskSummaryName = "";
                        resource.TeamStatusPending = new MPPBool(file, false);
                        // The thirty resource text fields are set to empty strings; no text row
                        // fills them for resources.
                        resource.Text1 = "";
                        resource.Text2 = "";
                        resource.Text3 = "";
                        resource.Text4 = "";
                        resource.Text5 = "";
                        resource.Text6 = "";
                        resource.Text7 = "";
                        resource.Text8 = "";
                        resource.Text9 = "";
                        resource.Text10 = "";
                        resource.Text11 = "";
                        resource.Text12 = "";
                        resource.Text13 = "";
                        resource.Text14 = "";
                        resource.Text15 = "";
                        resource.Text16 = "";
                        resource.Text17 = "";
                        resource.Text18 = "";
                        resource.Text19 = "";
                        resource.Text20 = "";
                        resource.Text21 = "";
                        resource.Text22 = "";
                        resource.Text23 = "";
                        resource.Text24 = "";
                        resource.Text25 = "";
                        resource.Text26 = "";
                        resource.Text27 = "";
                        resource.Text28 = "";
                        resource.Text29 = "";
                        resource.Text30 = "";
                        // The type read here later decides the assignment calendar, where only a
                        // work resource uses its own, and the units text shown in task resource
                        // names.
                        resource.Type = new MPPResourceType(file, GetInt32(myReader, "RES_RTYPE"));
                        resource.UpdateNeeded = new MPPBool(file, false);
                        resource.VAC = new MPPCost(file, 0);
                        resource.WindowsUserAccount = "";
                        // Work is set before the percent of work complete below divides by it.
                        resource.Work = new MPPWork(file, GetDouble(myReader, "RES_WORK"), resource);
                        resource.Workgroup = new MPPWorkgroup(file, MPPWorkgroupEnum.None);
                        // A resource with zero work gets 0 instead of dividing by zero. Otherwise
                        // the value is rounded; for example, 30 of 120 work gives 25.
                        resource.PercentWorkComplete = new MPPPercent(file,
                            resource.Work.Work == 0
                                ? 0
                                : Math.Round(100*resource.ActualWork.Work/resource.Work.Work));
                        // Only one text field ID is mapped to a resource property; rows with any
                        // other ID are ignored.
                        myCmdCalendar = new OdbcCommand(
                            "SELECT * FROM MSP_TEXT_FIELDS_PROJ_READVIEW WHERE (TEXT_REF_UID = " + resource.UniqueID +
                            ")", myConnCalendar);
                        // The text rows are matched by TEXT_REF_UID equal to the resource UID. If
                        // several rows carry the mapped field ID, the last one read wins.
                        myReaderCalendar = myCmdCalendar.ExecuteReader();
                        while (myReaderCalendar.Read())
                        {
                            // The field ID is read into the shared day variable and only used by
                            // the switch below.
                            _nCalendarDay = GetInt32(myReaderCalendar, "TEXT_FIELD_ID");
                            resName = GetText(myReaderCalendar, "TEXT_VALUE");
                            switch (_nCalendarDay)
                            {
                                case 205520899:
                                    resource.Group = resName;
                                    break;
                            }
                        }
                        // The text reader is closed before the next resource row of the outer
                        // reader is handled.
                        if (myReaderCalendar != null)
                        {
                            myReaderCalendar.Close();
                            myReaderCalendar = null;
                        }
                        if (myCmdCalendar != null)
                        {
                            myCmdCalendar.Dispose();
                            myCmdCalendar = null;
                        }
                    }
                }
                if (myReader != null)
                {
                    myReader.Close();
                    myReader = null;
                }
                if (myCmd != null)
                {
                    myCmd.Dispose();
                    myCmd = null;
                }
                // Progress reaches 30 once every resource is read.
                file.RaiseLoadProgressChanged(30);
                // Tasks.......................................
                file.AllTasks.Clear();
                // Only task rows whose RESERVED_DATA is null or '0' are read.
                myCmd =
                    new OdbcCommand(
                        "SELECT * FROM MSP_TASKS_PROJ_READVIEW WHERE (RESERVED_DATA Is Null OR RESERVED_DATA = '0')",
                        myConn);
                myReader = myCmd.ExecuteReader();
                while (myReader.Read())
                {
                    // The resource object variables are reused for TASK_ID and TASK_UID, with the
                    // same null and non-negative guard.
                    objResourceId = myReader["TASK_ID"];
                    objResourceUId = myReader["TASK_UID"];
                    if (objResourceId != DBNull.Value && (int) objResourceUId >= 0)
                    {
                        // The new task is filled field by field below; its custom number, date,
                        // duration, flag, code and text values come from the per-task detail
                        // queries that follow.
                        task = file.addTask();
                        // The duration formats are read per task, and the task's durations and
                        // slack values below use them.
                        durationFormatDays = GetInt32(myReader, "TASK_DUR_FMT");
                        durationFormatEstimateDays = GetInt32(myReader, "TASK_BASE_DUR_FMT");
                        // ID and UniqueID come from the row, and OldUniqueID and VisibleID start
                        // as copies of them.
                        task.ID = Convert.ToInt32(objResourceId);
                        task.UniqueID = Convert.ToInt32(objResourceUId);
                        task.OldUniqueID = task.UniqueID;
                        task.VisibleID = task.ID;
                        task.ActualCost = new MPPCost(file, GetDouble(myReader, "TASK_ACT_COST"));
                        // The actual and remaining durations and the slack values use the task
                        // duration format read above.
                        task.ActualDuration = new MPPDuration(file, GetInt32(myReader, "TASK_ACT_DUR"),
                            durationFormatDays);
                        task.ActualFinish = new MPPDate(file, GetDateTime(myReader, "TASK_ACT_FINISH"));
                        task.ActualOvertimeCost = new MPPCost(file, GetDouble(myReader, "TASK_ACT_OVT_COST"));
                        // Task work values are built without a resource argument, unlike resource
                        // work.
                        task.ActualOvertimeWork = new MPPWork(file, GetDouble(myReader, "TASK_ACT_OVT_WORK"));
                        task.ActualOvertimeWorkProtected = new MPPWork(file,
                            GetDouble(myReader, "TASK_ACT_OVT_WORK_PROT"));
                        task.ActualStart = new MPPDate(file, GetDateTime(myReader, "TASK_ACT_START"));
                        task.ActualWork = new MPPWork(file, GetDouble(myReader, "TASK_ACT_WORK"));
                        task.ActualWorkProtected = new MPPWork(file, GetDouble(myReader, "TASK_ACT_WORK_PROT"));
                        task.ACWP = new MPPCost(file, GetDouble(myReader, "TASK_ACWP"));
                        // BaselineCost is read here and later used by EAC.
                        task.BaselineCost = new MPPCost(file, GetDouble(myReader, "TASK_BASE_COST"));
                        // Only the first baseline set is read from the view. Baselines 1 to 10 get
                        // zero cost, work and duration and DateTime.MinValue dates.
                        task.Baseline1Cost = new MPPCost(file, 0);
                        task.Baseline2Cost = new MPPCost(file, 0);
                        task.Baseline3Cost = new MPPCost(file, 0);
                        task.Baseline4Cost = new MPPCost(file, 0);
                        task.Baseline5Cost = new MPPCost(file, 0);
                        task.Baseline6Cost = new MPPCost(file, 0);
                        task.Baseline7Cost = new MPPCost(file, 0);
                        task.Baseline8Cost = new MPPCost(file, 0);
                        task.Baseline9Cost = new MPPCost(file, 0);
                        task.Baseline10Cost = new MPPCost(file, 0);
                        // The baseline duration uses the separate baseline format column, not the
                        // task duration format.
                        task.BaselineDuration = new MPPDuration(file, GetInt32(myReader, "TASK_BASE_DUR"),
                            durationFormatEstimateDays);
                        task.Baseline1Duration = new MPPDuration(file, 0, 3);
                        task.Baseline2Duration = new MPPDuration(file, 0, 3);
                        task.Baseline3Duration = new MPPDuration(file, 0, 3);
                        task.Baseline4Duration = new MPPDuration(file, 0, 3);
                        task.Baseline5Duration = new MPPDuration(file, 0, 3);
                        task.Baseline6Duration = new MPPDuration(file, 0, 3);
                        task.Baseline7Duration = new MPPDuration(file, 0, 3);
                        task.Baseline8Duration = new MPPDuration(file, 0, 3);
                        task.Baseline9Duration = new MPPDuration(file, 0, 3);
                        task.Baseline10Duration = new MPPDuration(file, 0, 3);
                        task.BaselineFinish = new MPPDate(file, GetDateTime(myReader, "TASK_BASE_FINISH"));
                        task.Baseline1Finish = new MPPDate(file, DateTime.MinValue);
                        task.Baseline2Finish = new MPPDate(file, DateTime.MinValue);
                        task.Baseline3Finish = new MPPDate(file, DateTime.MinValue);
                        task.Baseline4Finish = new MPPDate(file, DateTime.MinValue);
                        task.Baseline5Finish = new MPPDate(file, DateTime.MinValue);
                        task.Baseline6Finish = new MPPDate(file, DateTime.MinValue);
                        task.Baseline7Finish = new MPPDate(file, DateTime.MinValue);
                        task.Baseline8Finish = new MPPDate(file, DateTime.MinValue);
                        task.Baseline9Finish = new MPPDate(file, DateTime.MinValue);
                        task.Baseline10Finish = new MPPDate(file, DateTime.MinValue);
                        task.BaselineStart = new MPPDate(file, GetDateTime(myReader, "TASK_BASE_START"));
                        task.Baseline1Start = new MPPDate(file, DateTime.MinValue);
                        task.Baseline2Start = new MPPDate(file, DateTime.MinValue);
                        task.Baseline3Start = new MPPDate(file, DateTime.MinValue);
                        task.Baseline4Start = new MPPDate(file, DateTime.MinValue);
                        task.Baseline5Start = new MPPDate(file, DateTime.MinValue);
                        task.Baseline6Start = new MPPDate(file, DateTime.MinValue);
                        task.Baseline7Start = new MPPDate(file, DateTime.MinValue);
                        task.Baseline8Start = new MPPDate(file, DateTime.MinValue);
                        task.Baseline9Start = new MPPDate(file, DateTime.MinValue);
                        task.Baseline10Start = new MPPDate(file, DateTime.MinValue);
                        task.BaselineWork = new MPPWork(file, GetDouble(myReader, "TASK_BASE_WORK"));
                        task.Baseline1Work = new MPPWork(file, 0);
                        task.Baseline2Work = new MPPWork(file, 0);
                        task.Baseline3Work = new MPPWork(file, 0);
                        task.Baseline4Work = new MPPWork(file, 0);
                        task.Baseline5Work = new MPPWork(file, 0);
                        task.Baseline6Work = new MPPWork(file, 0);
                        task.Baseline7Work = new MPPWork(file, 0);
                        task.Baseline8Work = new MPPWork(file, 0);
                        task.Baseline9Work = new MPPWork(file, 0);
                        task.Baseline10Work = new MPPWork(file, 0);
                        // BCWP and BCWS must be set before CPI, CV, CV percent, SPI, SV and SV
                        // percent, which are all computed from them.
                        task.BCWP = new MPPCost(file, GetDouble(myReader, "TASK_BCWP"));
                        task.BCWS = new MPPCost(file, GetDouble(myReader, "TASK_BCWS"));
                        // Every task is given a committed booking type and the percent-complete
                        // earned value method.
                        task.BookingType = new MPPBookingType(file, MPPBookingTypeEnum.Committed);
                        task.Collapsed = GetBool(myReader, "TASK_IS_COLLAPSED");
                        task.Confirmed = new MPPBool(file, false);
                        // The constraint type is read here and checked below when the UID 0 task
                        // sets the project's as-soon-as-possible flag.
                        task.ConstraintDate = new MPPDate(file, GetDateTime(myReader, "TASK_CONSTRAINT_DATE"));
                        task.ConstraintType = new MPPConstraintType(file, GetInt32(myReader, "TASK_CONSTRAINT_TYPE"));
                        task.Contact = "";
                        task.Cost = new MPPCost(file, GetDouble(myReader, "TASK_COST"));
                        // CPI is 0 when ACWP is 0. For example, BCWP 500 and ACWP 400 give 1.25.
                        task.CPI = new MPPNumber(file, task.ACWP.Cost != 0 ? task.BCWP.Cost/task.ACWP.Cost : 0);
                        task.Created = new MPPDate(file, GetDateTime(myReader, "TASK_CREATION_DATE"));
                        task.Critical = new MPPBool(file, GetBool(myReader, "TASK_IS_CRITICAL"));
                        // CV is the difference of the two costs; for example, BCWP 500 minus ACWP
                        // 400 gives 100.
                        task.CV = task.BCWP - task.ACWP;
                        // CV percent is 0 when BCWP is 0. For example, CV 100 over BCWP 500 gives
                        // 20.
                        task.CVPercent = new MPPPercent(file,
                            task.BCWP.Cost != 0 ? task.CV.Cost/task.BCWP.Cost*100 : 0);
                        task.Deadline = new MPPDate(file, GetDateTime(myReader, "TASK_DEADLINE"));
                        // Estimated is set before Duration, which takes its flag.
                        task.Estimated = new MPPBool(file, GetBool(myReader, "TASK_DUR_IS_EST"));
                        task.Duration = new MPPDuration(file, GetInt32(myReader, "TASK_DUR"), durationFormatDays,
                            task.Estimated.Bool);
                        // A CPI of zero or less is replaced by 1 so the division is defined. With
                        // ACWP 400, baseline cost 1000, BCWP 500 and CPI 1.25, EAC = 400 +
                        // 500/1.25 = 800.
                        Decimal cpi = task.CPI.Number > 0 ? task.CPI.Number : 1;
                        task.EAC = new MPPCost(file, task.ACWP.Cost + (task.BaselineCost.Cost - task.BCWP.Cost)/cpi);
                        // Early and late dates are read as stored in the view.
                        task.EarlyFinish = new MPPDate(file, GetDateTime(myReader, "TASK_EARLY_FINISH"));
                        task.EarlyStart = new MPPDate(file, GetDateTime(myReader, "TASK_EARLY_START"));
                        task.EarnedValueMethod = new MPPEarnedValueMethod(file, MPPEarnedValueMethodEnum.PercentComplete);
                        task.EffortDriven = new MPPBool(file, GetBool(myReader, "TASK_IS_EFFORT_DRIVEN"));
                        // The external flag is read from TASK_IS_EXTERNAL.
                        task.ExternalTask = new MPPBool(file, GetBool(myReader, "TASK_IS_EXTERNAL"));
                        task.Finish = new MPPDate(file, GetDateTime(myReader, "TASK_FINISH_DATE"));
                        // Finish slack, like start slack below, is set to zero in the task
                        // duration format. The total-slack pass later chooses between these two
                        // zero values and the free slack.
                        task.FinishSlack = new MPPDuration(file, 0, durationFormatDays);
                        task.FixedCost = new MPPCost(file, GetDouble(myReader, "TASK_FIXED_COST"));
                        // The fixed cost accrual type is built from the raw integer without the
                        // file argument.
                        task.FixedCostAccrual = new MPPAccrueType(GetInt32(myReader, "TASK_FIXED_COST_ACCRUAL"));
                        // Flags 1 to 20 start as false and are overwritten by the flag query below
                        // when a row exists for the field.
                        task.Flag1 = new MPPBool(file, false);
                        task.Flag2 = new MPPBool(file, false);
                        task.Flag3 = new MPPBool(file, false);
                        task.Flag4 = new MPPBool(file, false);
                        task.Flag5 = new MPPBool(file, false);
                        task.Flag6 = new MPPBool(file, false);
                        task.Flag7 = new MPPBool(file, false);
                        task.Flag8 = new MPPBool(file, false);
                        task.Flag9 = new MPPBool(file, false);
                        task.Flag10 = new MPPBool(file, false);
                        task.Flag11 = new MPPBool(file, false);
                        task.Flag12 = new MPPBool(file, false);
                        task.Flag13 = new MPPBool(file, false);
                        task.Flag14 = new MPPBool(file, false);
                        task.Flag15 = new MPPBool(file, false);
                        task.Flag16 = new MPPBool(file, false);
                        task.Flag17 = new MPPBool(file, false);
                        task.Flag18 = new MPPBool(file, false);
                        task.Flag19 = new MPPBool(file, false);
                        task.Flag20 = new MPPBool(file, false);
                        // Free slack is the only slack read from the view; a leaf task later takes
                        // it as total slack when it is positive.
                        task.FreeSlack = new MPPDuration(file, GetInt32(myReader, "TASK_FREE_SLACK"), durationFormatDays);
                        task.GroupBySummary = new MPPBool(file, false);
                        task.HideBar = new MPPBool(file, GetBool(myReader, "TASK_BAR_IS_HIDDEN"));
                        task.IgnoreResourceCalendar = new MPPBool(file, GetBool(myReader, "TASK_IGNORES_RES_CAL"));
                        task.LateFinish = new MPPDate(file, GetDateTime(myReader, "TASK_LATE_FINISH"));
                        task.LateStart = new MPPDate(file, GetDateTime(myReader, "TASK_LATE_START"));
                        task.LevelAssignments = new MPPBool(file, GetBool(myReader, "TASK_LEVELING_ADJUSTS_ASSN"));
                        task.LevelingCanSplit = new MPPBool(file, GetBool(myReader, "TASK_LEVELING_CAN_SPLIT"));
                        // The leveling delay uses its own format column rather than the task
                        // duration format.
                        task.LevelingDelay = new MPPDuration(file, GetInt32(myReader, "TASK_LEVELING_DELAY"),
                            GetInt32(myReader, "TASK_LEVELING_DELAY_FMT"));
                        task.LinkedFields = new MPPBool(file, GetBool(myReader, "TASK_HAS_LINKED_FIELDS"));
                        task.Marked = new MPPBool(file, GetBool(myReader, "TASK_IS_MARKED"));
                        task.Milestone = new MPPBool(file, GetBool(myReader, "TASK_IS_MILESTONE"));
                        // The name may later be cleared for a null task or replaced by the project
                        // title for the UID 0 task.
                        task.Name = GetText(myReader, "TASK_NAME");
                        task.Notes = GetNotes(myReader, "TASK_RTF_NOTES");
                        // Numbers 1 to 20 start at zero and are filled by the number query below.
                        task.Number1 = new MPPNumber(file, 0m);
                        task.Number2 = new MPPNumber(file, 0m);
                        task.Number3 = new MPPNumber(file, 0m);
                        task.Number4 = new MPPNumber(file, 0m);
                        task.Number5 = new MPPNumber(file, 0m);
                        task.Number6 = new MPPNumber(file, 0m);
                        task.Number7 = new MPPNumber(file, 0m);
                        task.Number8 = new MPPNumber(file, 0m);
                        task.Number9 = new MPPNumber(file, 0m);
                        task.Number10 = new MPPNumber(file, 0m);
                        task.Number11 = new MPPNumber(file, 0m);
                        task.Number12 = new MPPNumber(file, 0m);
                        task.Number13 = new MPPNumber(file, 0m);
                        task.Number14 = new MPPNumber(file, 0m);
                        task.Number15 = new MPPNumber(file, 0m);
                        task.Number16 = new MPPNumber(file, 0m);
                        task.Number17 = new MPPNumber(file, 0m);
                        task.Number18 = new MPPNumber(file, 0m);
                        task.Number19 = new MPPNumber(file, 0m);
                        task.Number20 = new MPPNumber(file, 0m);
                        // Outline codes start as null, not as empty strings, and are filled only
                        // by the code query below.
                        task.OutlineCode1 = null;
                        task.OutlineCode2 = null;
                        task.OutlineCode3 = null;
                        task.OutlineCode4 = null;
                        task.OutlineCode5 = null;
                        task.OutlineCode6 = null;
                        task.OutlineCode7 = null;
                        task.OutlineCode8 = null;
                        task.OutlineCode9 = null;
                        task.OutlineCode10 = null;
                        // The object count is read as a plain integer.
                        task.Objects = GetInt32(myReader, "TASK_NUM_OBJECTS");
                        // The task with ID 0 always gets outline level 0, whatever the view holds.
                        task.OutlineLevel = task.ID == 0 ? 0 : GetInt32(myReader, "TASK_OUTLINE_LEVEL");
                        // The original level is saved before the outline walk below can give a
                        // null task the level of a neighbour.
                        task.OutlineLevelOriginal = task.OutlineLevel;
                        task.Overallocated = new MPPBool(file, GetBool(myReader, "TASK_IS_OVERALLOCATED"));
                        task.OutlineNumber = GetText(myReader, "TASK_OUTLINE_NUM");
                        task.OvertimeCost = new MPPCost(file, GetDouble(myReader, "TASK_OVT_COST"));
                        task.OvertimeWork = new MPPWork(file, GetDouble(myReader, "TASK_OVT_WORK"));
                        // The three percent values are used as stored, with no scaling.
                        task.PercentComplete = new MPPPercent(file, GetDecimal(myReader, "TASK_PCT_COMP"));
                        task.PercentWorkComplete = new MPPPercent(file, GetDecimal(myReader, "TASK_PCT_WORK_COMP"));
                        task.PhysicalPercentComplete = new MPPPercent(file, GetDecimal(myReader, "TASK_PHY_PCT_COMP"));
                        // The predecessor and successor lists start empty and are filled by the
                        // link pass.
                        task.Predecessors = new MPPRelationList();
                        task.PreleveledFinish = new MPPDate(file, GetDateTime(myReader, "TASK_PRELEVELED_FINISH"));
                        task.PreleveledStart = new MPPDate(file, GetDateTime(myReader, "TASK_PRELEVELED_START"));
                        // The priority may also become the project priority if this is the UID 0
                        // task.
                        task.Priority = GetInt32(myReader, "TASK_PRIORITY");
                        task.Project = "";
                        task.Recurring = new MPPBool(file, GetBool(myReader, "TASK_IS_RECURRING"));
                        task.RegularWork = new MPPWork(file, GetDouble(myReader, "TASK_REG_WORK"));
                        task.RemainingCost = new MPPCost(file, GetDouble(myReader, "TASK_REM_COST"));
                        task.RemainingDuration = new MPPDuration(file, GetInt32(myReader, "TASK_REM_DUR"),
                            durationFormatDays);
                        task.RemainingOvertimeCost = new MPPCost(file, GetDouble(myReader, "TASK_REM_OVT_COST"));
                        task.RemainingOvertimeWork = new MPPWork(file, GetDouble(myReader, "TASK_REM_OVT_WORK"));
                        task.RemainingWork = new MPPWork(file, GetDouble(myReader, "TASK_REM_WORK"));
                        task.ResponsePending = new MPPBool(file, false);
                        task.Resume = new MPPDate(file, GetDateTime(myReader, "TASK_RESUME_DATE"));
                        task.Rollup = new MPPBool(file, GetBool(myReader, "TASK_IS_ROLLED_UP"));
                        // SPI is 0 when BCWS is 0; for example, BCWP 500 over BCWS 400 gives 1.25.
                        task.SPI = new MPPNumber(file, task.BCWS.Cost != 0 ? task.BCWP.Cost/task.BCWS.Cost : 0);
                        task.Start = new MPPDate(file, GetDateTime(myReader, "TASK_START_DATE"));
                        // A task with no start date is treated as a null, blank row.
                        if (task.Start.Date == DateTime.MinValue) task.IsNull = true;
                        // Start slack is set to zero, like finish slack above.
                        task.StartSlack = new MPPDuration(file, 0, durationFormatDays);
                        // Custom start dates are reset here, so the date query below can fill
                        // them.
                        task.Start1 = new MPPDate(file, DateTime.MinValue);
                        task.Start2 = new MPPDate(file, DateTime.MinValue);
                        task.Start3 = new MPPDate(file, DateTime.MinValue);
                        task.Start4 = new MPPDate(file, DateTime.MinValue);
                        task.Start5 = new MPPDate(file, DateTime.MinValue);
                        task.Start6 = new MPPDate(file, DateTime.MinValue);
                        task.Start7 = new MPPDate(file, DateTime.MinValue);
                        task.Start8 = new MPPDate(file, DateTime.MinValue);
                        task.Start9 = new MPPDate(file, DateTime.MinValue);
                        task.Start10 = new MPPDate(file, DateTime.MinValue);
                        // The stop and resume dates are read from the view.
                        task.Stop = new MPPDate(file, GetDateTime(myReader, "TASK_STOP_DATE"));
                        task.SubprojectFile = "";
                        // The subproject file starts empty and is filled later for tasks that
                        // match a subproject entry.
                        task.SubprojectReadonly = new MPPBool(file, GetBool(myReader, "TASK_IS_READONLY_SUBPROJ"));
                        task.Successors = new MPPRelationList();
                        task.Summary = new MPPBool(file, GetBool(myReader, "TASK_IS_SUMMARY"));
                        // With BCWP 500 and BCWS 600, SV is -100 and SV percent is -100 / 600 *
                        // 100, about -16.67.
                        task.SV = task.BCWP - task.BCWS;
                        task.SVPercent = new MPPPercent(file,
                            task.BCWS.Cost != 0 ? task.SV.Cost/task.BCWS.Cost*100 : 0);
                        // The task calendar UID is held in the shared day variable.
                        _nCalendarDay = GetInt32(myReader, "TASK_CAL_UID");
                        // A calendar UID of -1 leaves the task without a calendar of its own.
                        if (_nCalendarDay != -1) task.TaskCalendar = file.getBaseCalendarByUniqueID(_nCalendarDay);
                        task.TeamStatusPending = new MPPBool(file, false);
                        // The thirty task text fields start empty and are filled by the text query
                        // below.
                        task.Text1 = "";
                        task.Text2 = "";
                        task.Text3 = "";
                        task.Text4 = "";
                        task.Text5 = "";
                        task.Text6 = "";
                        task.Text7 = "";
                        task.Text8 = "";
                        task.Text9 = "";
                        task.Text10 = "";
                        task.Text11 = "";
                        task.Text12 = "";
                        task.Text13 = "";
                        task.Text14 = "";
                        task.Text15 = "";
                        task.Text16 = "";
                        task.Text17 = "";
                        task.Text18 = "";
                        task.Text19 = "";
                        task.Text20 = "";
                        task.Text21 = "";
                        task.Text22 = "";
                        task.Text23 = "";
                        task.Text24 = "";
                        task.Text25 = "";
                        task.Text26 = "";
                        task.Text27 = "";
                        task.Text28 = "";
                        task.Text29 = "";
                        task.Text30 = "";
                        // This value is read from the view but is replaced for each non-null task
                        // in the second walk after the subproject step.
                        task.TotalSlack = new MPPDuration(file, GetInt32(myReader, "TASK_TOTAL_SLACK"),
                            durationFormatDays);
                        // The task type is read as a raw integer.
                        task.Type = new MPPTaskType(file, GetInt32(myReader, "TASK_TYPE"));
                        // The UID-based and WBS-based relation lists are set from the Predecessors
                        // and Successors created earlier in this block, so this must follow those
                        // lines.
                        task.UniqueIDPredecessors = task.Predecessors;
                        task.UniqueIDSuccessors = task.Successors;
                        task.UpdateNeeded = new MPPBool(file, false);
                        task.VAC = new MPPCost(file, GetDouble(myReader, "TASK_VAC"));
                        resName = GetText(myReader, "TASK_WBS");
                        // An empty WBS is stored as null.
                        task.CustomWBS = (resName == "" || resName == null || resName == string.Empty) ? null : resName;
                        task.WBSPredecessors = task.Predecessors;
                        task.WBSSuccessors = task.Successors;
                        // Work is read last among the main task fields.
                        task.Work = new MPPWork(file, GetDouble(myReader, "TASK_WORK"));
                        // The number fields of this task are read on the second connection,
                        // matched by NUM_REF_UID equal to the task UID.
                        myCmdCalendar = new OdbcCommand(
                            "SELECT * FROM MSP_NUMBER_FIELDS_PROJ_READVIEW WHERE (NUM_REF_UID = " + task.UniqueID + ")",
                            myConnCalendar);
                        myReaderCalendar = myCmdCalendar.ExecuteReader();
                        // The field ID is reset before reading because the same variable was just
                        // used for the task calendar UID.
                        _nCalendarDay = 0;
                        // Holds each row's NUM_VALUE as a double.
                        var _calendarFromDate1 = 0d;
                        while (myReaderCalendar.Read())
                        {
                            // Each row's field ID picks the target property and its value fills
                            // it; when a field ID repeats, the later row wins.
                            _nCalendarDay = GetInt32(myReaderCalendar, "NUM_FIELD_ID");
                            _calendarFromDate1 = GetDouble(myReaderCalendar, "NUM_VALUE");

                            // Field IDs that are not listed here leave the property at the zero
                            // default set above.
                            switch (_nCalendarDay)
                            {
                                // These IDs map to Cost1 to Cost10, and the block below maps its
                                // IDs to Number1 to Number20.
                                case 188743786:
                                    task.Cost1 = new MPPCost(file, _calendarFromDate1);
                                    break;
                                case 188743787:
                                    task.Cost2 = new MPPCost(file, _calendarFromDate1);
                                    break;
                                case 188743788:
                                    task.Cost3 = new MPPCost(file, _calendarFromDate1);
                                    break;
                                case 188743938:
                                    task.Cost4 = new MPPCost(file, _calendarFromDate1);
                                    break;
                                case 188743939:
                                    task.Cost5 = new MPPCost(file, _calendarFromDate1);
                                    break;
                                case 188743940:
                                    task.Cost6 = new MPPCost(file, _calendarFromDate1);
                                    break;
                                case 188743941:
                                    task.Cost7 = new MPPCost(file, _calendarFromDate1);
                                    break;
                                case 188743942:
                                    task.Cost8 = new MPPCost(file, _calendarFromDate1);
                                    break;
                                case 188743943:
                                    task.Cost9 = new MPPCost(file, _calendarFromDate1);
                                    break;
                                case 188743944:
                                    task.Cost10 = new MPPCost(file, _calendarFromDate1);
                                    break;
                                case 188743767:
                                    task.Number1 = new MPPNumber(file, _calendarFromDate1);
                                    break;
                                case 188743768:
                                    task.Number2 = new MPPNumber(file, _calendarFromDate1);
                                    break;
                                case 188743769:
                                    task.Number3 = new MPPNumber(file, _calendarFromDate1);
                                    break;
                                case 188743770:
                                    task.Number4 = new MPPNumber(file, _calendarFromDate1);
                                    break;
                                case 188743771:
                                    task.Number5 = new MPPNumber(file, _calendarFromDate1);
                                    break;
                                case 188743982:
                                    task.Number6 = new MPPNumber(file, _calendarFromDate1);
                                    break;
                                case 188743983:
                                    task.Number7 = new MPPNumber(file, _calendarFromDate1);
                                    break;
                                case 188743984:
                                    task.Number8 = new MPPNumber(file, _calendarFromDate1);
                                    break;
                                case 188743985:
                                    task.Number9 = new MPPNumber(file, _calendarFromDate1);
                                    break;
                                case 188743986:
                                    task.Number10 = new MPPNumber(file, _calendarFromDate1);
                                    break;
                                case 188743987:
                                    task.Number11 = new MPPNumber(file, _calendarFromDate1);
                                    break;
                                case 188743988:
                                    task.Number12 = new MPPNumber(file, _calendarFromDate1);
                                    break;
                                case 188743989:
                                    task.Number13 = new MPPNumber(file, _calendarFromDate1);
                                    break;
                                case 188743990:
                                    task.Number14 = new MPPNumber(file, _calendarFromDate1);
                                    break;
                                case 188743991:
                                    task.Number15 = new MPPNumber(file, _calendarFromDate1);
                                    break;
                                case 188743992:
                                    task.Number16 = new MPPNumber(file, _calendarFromDate1);
                                    break;
                                case 188743993:
                                    task.Number17 = new MPPNumber(file, _calendarFromDate1);
                                    break;
                                case 188743994:
                                    task.Number18 = new MPPNumber(file, _calendarFromDate1);
                                    break;
                                case 188743995:
                                    task.Number19 = new MPPNumber(file, _calendarFromDate1);
                                    break;
                                case 188743996:
                                    task.Number20 = new MPPNumber(file, _calendarFromDate1);
                                    break;
                            }
                        }
                        // The number reader is closed before the date query reuses the names.
                        if (myReaderCalendar != null)
                        {
                            myReaderCalendar.Close();
                            myReaderCalendar = null;
                        }
                        if (myCmdCalendar != null)
                        {
                            myCmdCalendar.Dispose();
                            myCmdCalendar = null;
                        }
                        // The date fields of this task are matched by DATE_REF_UID equal to the
                        // task UID.
                        myCmdCalendar = new OdbcCommand(
                            "SELECT * FROM MSP_DATE_FIELDS_PROJ_READVIEW WHERE (DATE_REF_UID = " + task.UniqueID + ")",
                            myConnCalendar);
                        myReaderCalendar = myCmdCalendar.ExecuteReader();
                        while (myReaderCalendar.Read())
                        {
                            // The field ID and the date value are read for each row before the
                            // switch picks the property.
                            _nCalendarDay = GetInt32(myReaderCalendar, "DATE_FIELD_ID");
                            var _dtValue = GetDateTime(myReaderCalendar, "DATE_VALUE");
                            switch (_nCalendarDay)
                            {
                                // These IDs map to Date1 to Date10, followed by Finish1 to
                                // Finish10 and Start1 to Start10; an ID not listed leaves its
                                // property at DateTime.MinValue.
                                case 188743945:
                                    task.Date1 = new MPPDate(file, _dtValue);
                                    break;
                                case 188743946:
                                    task.Date2 = new MPPDate(file, _dtValue);
                                    break;
                                case 188743947:
                                    task.Date3 = new MPPDate(file, _dtValue);
                                    break;
                                case 188743948:
                                    task.Date4 = new MPPDate(file, _dtValue);
                                    break;
                                case 188743949:
                                    task.Date5 = new MPPDate(file, _dtValue);
                                    break;
                                case 188743950:
                                    task.Date6 = new MPPDate(file, _dtValue);
                                    break;
                                case 188743951:
                                    task.Date7 = new MPPDate(file, _dtValue);
                                    break;
                                case 188743952:
                                    task.Date8 = new MPPDate(file, _dtValue);
                                    break;
                                case 188743953:
                                    task.Date9 = new MPPDate(file, _dtValue);
                                    break;
                                case 188743954:
                                    task.Date10 = new MPPDate(file, _dtValue);
                                    break;
                                case 188743733:
                                    task.Finish1 = new MPPDate(file, _dtValue);
                                    break;
                                case 188743736:
                                    task.Finish2 = new MPPDate(file, _dtValue);
                                    break;
                                case 188743739:
                                    task.Finish3 = new MPPDate(file, _dtValue);
                                    break;
                                case 188743742:
                                    task.Finish4 = new MPPDate(file, _dtValue);
                                    break;
                                case 188743745:
                                    task.Finish5 = new MPPDate(file, _dtValue);
                                    break;
                                case 188743963:
                                    task.Finish6 = new MPPDate(file, _dtValue);
                                    break;
                                case 188743965:
                                    task.Finish7 = new MPPDate(file, _dtValue);
                                    break;
                                case 188743967:
                                    task.Finish8 = new MPPDate(file, _dtValue);
                                    break;
                                case 188743969:
                                    task.Finish9 = new MPPDate(file, _dtValue);
                                    break;
                                case 188743971:
                                    task.Finish10 = new MPPDate(file, _dtValue);
                                    break;
                                case 188743732:
                                    task.Start1 = new MPPDate(file, _dtValue);
                                    break;
                                case 188743735:
                                    task.Start2 = new MPPDate(file, _dtValue);
                                    break;
                                case 188743738:
                                    task.Start3 = new MPPDate(file, _dtValue);
                                    break;
                                case 188743741:
                                    task.Start4 = new MPPDate(file, _dtValue);
                                    break;
                                case 188743744:
                                    task.Start5 = new MPPDate(file, _dtValue);
                                    break;
                                case 188743962:
                                    task.Start6 = new MPPDate(file, _dtValue);
                                    break;
                                case 188743964:
                                    task.Start7 = new MPPDate(file, _dtValue);
                                    break;
                                case 188743966:
                                    task.Start8 = new MPPDate(file, _dtValue);
                                    break;
                                case 188743968:
                                    task.Start9 = new MPPDate(file, _dtValue);
                                    break;
                                case 188743970:
                                    task.Start10 = new MPPDate(file, _dtValue);
                                    break;
                                // These IDs are read from the date view but deliberately assign
                                // nothing. Several of them are handled in the duration or text
                                // switches instead.
                                case 188743734:
                                case 188743737:
                                case 188743740:
                                case 188743743:
                                case 188743955:
                                case 188743956:
                                case 188743957:
                                case 188743958:
                                case 188743959:
                                case 188743960:
                                case 188743961:
                                    break;
                            }
                        }
                        // The date reader is closed before the duration query runs.
                        if (myReaderCalendar != null)
                        {
                            myReaderCalendar.Close();
                            myReaderCalendar = null;
                        }
                        if (myCmdCalendar != null)
                        {
                            myCmdCalendar.Dispose();
                            myCmdCalendar = null;
                        }
                        // The duration fields of this task are matched by DUR_REF_UID equal to the
                        // task UID.
                        myCmdCalendar = new OdbcCommand(
                            "SELECT * FROM MSP_DURATION_FIELDS_PROJ_READVIEW WHERE (DUR_REF_UID = " + task.UniqueID +
                            ")", myConnCalendar);
                        myReaderCalendar = myCmdCalendar.ExecuteReader();
                        while (myReaderCalendar.Read())
                        {
                            _nCalendarDay = GetInt32(myReaderCalendar, "DUR_FIELD_ID");
                            // Each row carries its own value and format, which are passed
                            // unchanged to the duration.
                            int _nDurationDays = GetInt32(myReaderCalendar, "DUR_VALUE");
                            int _nDurationFormat = GetInt32(myReaderCalendar, "DUR_FMT");
                            // The estimated flag comes from each row's own format, not from the
                            // task's format.
                            bool _boolDurationEstimated = getDurationEstimated(_nDurationFormat);
                            switch (_nCalendarDay)
                            {
                                // These IDs map to Duration1 to Duration10; a duration with no row
                                // keeps the zero value set earlier.
                                case 188743783:
                                    task.Duration1 = new MPPDuration(file, _nDurationDays, _nDurationFormat,
                                        _boolDurationEstimated);
                                    break;
                                case 188743784:
                                    task.Duration2 = new MPPDuration(file, _nDurationDays, _nDurationFormat,
                                        _boolDurationEstimated);
                                    break;
                                case 188743785:
                                    task.Duration3 = new MPPDuration(file, _nDurationDays, _nDurationFormat,
                                        _boolDurationEstimated);
                                    break;
                                case 188743955:
                                    task.Duration4 = new MPPDuration(file, _nDurationDays, _nDurationFormat,
                                        _boolDurationEstimated);
                                    break;
                                case 188743956:
                                    task.Duration5 = new MPPDuration(file, _nDurationDays, _nDurationFormat,
                                        _boolDurationEstimated);
                                    break;
                                case 188743957:
                                    task.Duration6 = new MPPDuration(file, _nDurationDays, _nDurationFormat,
                                        _boolDurationEstimated);
                                    break;
                                case 188743958:
                                    task.Duration7 = new MPPDuration(file, _nDurationDays, _nDurationFormat,
                                        _boolDurationEstimated);
                                    break;
                                case 188743959:
                                    task.Duration8 = new MPPDuration(file, _nDurationDays, _nDurationFormat,
                                        _boolDurationEstimated);
                                    break;
                                case 188743960:
                                    task.Duration9 = new MPPDuration(file, _nDurationDays, _nDurationFormat,
                                        _boolDurationEstimated);
                                    break;
                                case 188743961:
                                    task.Duration10 = new MPPDuration(file, _nDurationDays, _nDurationFormat,
                                        _boolDurationEstimated);
                                    break;
                            }
                        }
                        // The duration reader is closed before the flag query runs.
                        if (myReaderCalendar != null)
                        {
                            myReaderCalendar.Close();
                            myReaderCalendar = null;
                        }
                        if (myCmdCalendar != null)
                        {
                            myCmdCalendar.Dispose();
                            myCmdCalendar = null;
                        }
                        // The flag fields of this task are matched by FLAG_REF_UID equal to the
                        // task UID.
                        myCmdCalendar = new OdbcCommand(
                            "SELECT * FROM MSP_FLAG_FIELDS_PROJ_READVIEW WHERE (FLAG_REF_UID = " + task.UniqueID + ")",
                            myConnCalendar);
                        myReaderCalendar = myCmdCalendar.ExecuteReader();
                        while (myReaderCalendar.Read())
                        {
                            _nCalendarDay = GetInt32(myReaderCalendar, "FLAG_FIELD_ID");
                            // Each flag row's value is read as a boolean before the switch picks
                            // the flag.
                            bool _boolStep = GetBool(myReaderCalendar, "FLAG_VALUE");
                            switch (_nCalendarDay)
                            {
                                // These IDs map to Flag1 to Flag20; a flag with no row stays
                                // false.
                                case 188743752:
                                    task.Flag1 = new MPPBool(file, _boolStep);
                                    break;
                                case 188743753:
                                    task.Flag2 = new MPPBool(file, _boolStep);
                                    break;
                                case 188743754:
                                    task.Flag3 = new MPPBool(file, _boolStep);
                                    break;
                                case 188743755:
                                    task.Flag4 = new MPPBool(file, _boolStep);
                                    break;
                                case 188743756:
                                    task.Flag5 = new MPPBool(file, _boolStep);
                                    break;
                                case 188743757:
                                    task.Flag6 = new MPPBool(file, _boolStep);
                                    break;
                                case 188743758:
                                    task.Flag7 = new MPPBool(file, _boolStep);
                                    break;
                                case 188743759:
                                    task.Flag8 = new MPPBool(file, _boolStep);
                                    break;
                                case 188743760:
                                    task.Flag9 = new MPPBool(file, _boolStep);
                                    break;
                                case 188743761:
                                    task.Flag10 = new MPPBool(file, _boolStep);
                                    break;
                                case 188743972:
                                    task.Flag11 = new MPPBool(file, _boolStep);
                                    break;
                                case 188743973:
                                    task.Flag12 = new MPPBool(file, _boolStep);
                                    break;
                                case 188743974:
                                    task.Flag13 = new MPPBool(file, _boolStep);
                                    break;
                                case 188743975:
                                    task.Flag14 = new MPPBool(file, _boolStep);
                                    break;
                                case 188743976:
                                    task.Flag15 = new MPPBool(file, _boolStep);
                                    break;
                                case 188743977:
                                    task.Flag16 = new MPPBool(file, _boolStep);
                                    break;
                                case 188743978:
                                    task.Flag17 = new MPPBool(file, _boolStep);
                                    break;
                                case 188743979:
                                    task.Flag18 = new MPPBool(file, _boolStep);
                                    break;
                                case 188743980:
                                    task.Flag19 = new MPPBool(file, _boolStep);
                                    break;
                                case 188743981:
                                    task.Flag20 = new MPPBool(file, _boolStep);
                                    break;
                            }
                        }
                        // The flag reader is closed before the outline code query runs.
                        if (myReaderCalendar != null)
                        {
                            myReaderCalendar.Close();
                            myReaderCalendar = null;
                        }
                        if (myCmdCalendar != null)
                        {
                            myCmdCalendar.Dispose();
                            myCmdCalendar = null;
                        }
                        // The outline code stored on the task is the code's OC_NAME from the
                        // joined view, not a per-task value.
                        myCmdCalendar = new OdbcCommand(
                            "SELECT MOCF.*, MOC.OC_NAME FROM (MSP_CODE_FIELDS_PROJ_READVIEW MOCF INNER JOIN MSP_OUTLINE_CODES_PROJ_READVIEW MOC ON MOC.CODE_UID = MOCF.CODE_UID) WHERE (MOCF.CODE_REF_UID = " +
                            task.UniqueID + ")", myConnCalendar);
                        // Each code row joined to its outline code gives the field ID and the code
                        // name.
                        myReaderCalendar = myCmdCalendar.ExecuteReader();
                        while (myReaderCalendar.Read())
                        {
                            // The field ID selects OutlineCode1 to OutlineCode10; a code with no
                            // row stays null.
                            _nCalendarDay = GetInt32(myReaderCalendar, "CODE_FIELD_ID");
                            string strCode = GetText(myReaderCalendar, "OC_NAME");
                            switch (_nCalendarDay)
                            {
                                case 188744096:
                                    task.OutlineCode1 = strCode;
                                    break;
                                case 188744098:
                                    task.OutlineCode2 = strCode;
                                    break;
                                case 188744100:
                                    task.OutlineCode3 = strCode;
                                    break;
                                case 188744102:
                                    task.OutlineCode4 = strCode;
                                    break;
                                case 188744104:
                                    task.OutlineCode5 = strCode;
                                    break;
                                case 188744106:
                                    task.OutlineCode6 = strCode;
                                    break;
                                case 188744108:
                                    task.OutlineCode7 = strCode;
                                    break;
                                case 188744110:
                                    task.OutlineCode8 = strCode;
                                    break;
                                case 188744112:
                                    task.OutlineCode9 = strCode;
                                    break;
                                case 188744114:
                                    task.OutlineCode10 = strCode;
                                    break;
                            }
                        }
                        // The code reader is closed before the text query runs.
                        if (myReaderCalendar != null)
                        {
                            myReaderCalendar.Close();
                            myReaderCalendar = null;
                        }
                        if (myCmdCalendar != null)
                        {
                            myCmdCalendar.Dispose();
                            myCmdCalendar = null;
                        }
                        // The text fields of this task are matched by TEXT_REF_UID equal to the
                        // task UID.
                        myCmdCalendar = new OdbcCommand(
                            "SELECT * FROM MSP_TEXT_FIELDS_PROJ_READVIEW WHERE (TEXT_REF_UID = " +
                            task.UniqueID + ")", myConnCalendar);
                        myReaderCalendar = myCmdCalendar.ExecuteReader();
                        while (myReaderCalendar.Read())
                        {
                            // Each row's field ID selects Text1 to Text30 and its value is stored
                            // as read.
                            _nCalendarDay = GetInt32(myReaderCalendar, "TEXT_FIELD_ID");
                            var _strValue = GetText(myReaderCalendar, "TEXT_VALUE");
                            switch (_nCalendarDay)
                            {
                                case 188743731:
                                    task.Text1 = _strValue;
                                    break;
                                case 188743734:
                                    task.Text2 = _strValue;
                                    break;
                                case 188743737:
                                    task.Text3 = _strValue;
                                    break;
                                case 188743740:
                                    task.Text4 = _strValue;
                                    break;
                                case 188743743:
                                    task.Text5 = _strValue;
                                    break;
                                case 188743746:
                                    task.Text6 = _strValue;
                                    break;
                                case 188743747:
                                    task.Text7 = _strValue;
                                    break;
                                case 188743748:
                                    task.Text8 = _strValue;
                                    break;
                                case 188743749:
                                    task.Text9 = _strValue;
                                    break;
                                case 188743750:
                                    task.Text10 = _strValue;
                                    break;
                                case 188743997:
                                    task.Text11 = _strValue;
                                    break;
                                case 188743998:
                                    task.Text12 = _strValue;
                                    break;
                                case 188743999:
                                    task.Text13 = _strValue;
                                    break;
                                case 188744000:
                                    task.Text14 = _strValue;
                                    break;
                                case 188744001:
                                    task.Text15 = _strValue;
                                    break;
                                case 188744002:
                                    task.Text16 = _strValue;
                                    break;
                                case 188744003:
                                    task.Text17 = _strValue;
                                    break;
                                case 188744004:
                                    task.Text18 = _strValue;
                                    break;
                                case 188744005:
                                    task.Text19 = _strValue;
                                    break;
                                case 188744006:
                                    task.Text20 = _strValue;
                                    break;
                                case 188744007:
                                    task.Text21 = _strValue;
                                    break;
                                case 188744008:
                                    task.Text22 = _strValue;
                                    break;
                                case 188744009:
                                    task.Text23 = _strValue;
                                    break;
                                case 188744010:
                                    task.Text24 = _strValue;
                                    break;
                                case 188744011:
                                    task.Text25 = _strValue;
                                    break;
                                case 188744012:
                                    task.Text26 = _strValue;
                                    break;
                                case 188744013:
                                    task.Text27 = _strValue;
                                    break;
                                case 188744014:
                                    task.Text28 = _strValue;
                                    break;
                                case 188744015:
                                    task.Text29 = _strValue;
                                    break;
                                case 188744016:
                                    task.Text30 = _strValue;
                                    break;
                                // These IDs are read from the text view but deliberately assign
                                // nothing.
                                case 188743735:
                                case 188743736:
                                case 188743738:
                                case 188743739:
                                case 188743741:
                                case 188743742:
                                case 188743744:
                                case 188743745:
                                    break;
                            }
                        }
                        // The text reader is closed, which ends the detail queries for this task.
                        if (myReaderCalendar != null)
                        {
                            myReaderCalendar.Close();
                            myReaderCalendar = null;
                        }
                        if (myCmdCalendar != null)
                        {
                            myCmdCalendar.Dispose();
                            myCmdCalendar = null;
                        }
                        // The task with UID 0 supplies the project's priority and its
                        // as-soon-as-possible flag, but only while no real task has been seen yet.
                        if (task.UniqueID == 0 && file.ProjectHeader.IsFirst)
                        {
                            // These two header values are taken from the UID 0 task. This check
                            // runs before the block below clears IsFirst, so a UID 0 task that has
                            // a start date still sets them.
                            file.ProjectHeader.Priority = task.Priority;
                            file.ProjectHeader.StartSoon = task.ConstraintType.Type == ConstraintTypeEnum.AsSoonAsPossible;
                        }
                        // Project dates roll up from every task that has a start date.
                        if (task.UniqueID >= 0 && !task.IsNull)
                        {
                            // Once any non-null task is seen, a later UID 0 task no longer changes
                            // the project priority.
                            file.ProjectHeader.IsFirst = false;
                            // A year before 1980 is treated as unset, so the first task seeds the
                            // value and later tasks widen it.
                            if (file.ProjectHeader.StartDate.Year < 1980)
                                file.ProjectHeader.StartDate = task.Start.Date;
                            if (file.ProjectHeader.FinishDate.Year < 1980)
                                file.ProjectHeader.FinishDate = task.Finish.Date;
                            // For example, if one task starts on day 5 and a later one on day 3,
                            // the project start ends on day 3; finish moves the other way, to the
                            // latest finish.
                            if (task.Start.Date.Ticks < file.ProjectHeader.StartDate.Ticks)
                                file.ProjectHeader.StartDate = task.Start.Date;
                            if (task.Finish.Date.Ticks > file.ProjectHeader.FinishDate.Ticks)
                                file.ProjectHeader.FinishDate = task.Finish.Date;
                            // A task's actual dates count only when they are valid.
                            if (task.ActualStart.IsValid())
                            {
                                // The project's actual start is seeded by the first valid task
                                // actual start and then pulled earlier.
                                if (file.ProjectHeader.ActualStart.Year < 1980)
                                    file.ProjectHeader.ActualStart = task.ActualStart.Date;
                                if (task.ActualStart.Date.Ticks < file.ProjectHeader.ActualStart.Ticks)
                                    file.ProjectHeader.ActualStart = task.ActualStart.Date;
                            }
                            // Baseline start is seeded from the project start, then pulled to the
                            // earliest task baseline start.
                            if (file.ProjectHeader.BaselineStart.Year < 1980)
                                file.ProjectHeader.BaselineStart = file.ProjectHeader.StartDate;
                            if (file.ProjectHeader.StartDate.Ticks < file.ProjectHeader.BaselineStart.Ticks)
                                file.ProjectHeader.BaselineStart = file.ProjectHeader.StartDate;
                            // An invalid task baseline start leaves the seeded value unchanged.
                            if (task.BaselineStart.IsValid())
                            {
                                if (task.BaselineStart.Date.Ticks < file.ProjectHeader.BaselineStart.Ticks)
                                    file.ProjectHeader.BaselineStart = task.BaselineStart.Date;
                            }
                            // The project's actual finish is seeded by the first valid task actual
                            // finish and then pushed later.
                            if (task.ActualFinish.IsValid())
                            {
                                if (file.ProjectHeader.ActualFinish.Year < 1980)
                                    file.ProjectHeader.ActualFinish = task.ActualFinish.Date;
                                if (task.ActualFinish.Date.Ticks > file.ProjectHeader.ActualFinish.Ticks)
                                    file.ProjectHeader.ActualFinish = task.ActualFinish.Date;
                            }
                            // Baseline finish is seeded from the project finish, then pushed to
                            // the latest task baseline finish.
                            if (file.ProjectHeader.BaselineFinish.Year < 1980)
                                file.ProjectHeader.BaselineFinish = file.ProjectHeader.FinishDate;
                            if (file.ProjectHeader.FinishDate.Ticks > file.ProjectHeader.BaselineFinish.Ticks)
                                file.ProjectHeader.BaselineFinish = file.ProjectHeader.FinishDate;
                            // An invalid task baseline finish leaves the seeded value unchanged.
                            if (task.BaselineFinish.IsValid())
                            {
                                if (task.BaselineFinish.Date.Ticks > file.ProjectHeader.BaselineFinish.Ticks)
                                    file.ProjectHeader.BaselineFinish = task.BaselineFinish.Date;
                            }
                        }
                    }
                }
                // The task reader is closed before tasks are sorted and indexed.
                if (myReader != null)
                {
                    myReader.Close();
                    myReader = null;
                }
                if (myCmd != null)
                {
                    myCmd.Dispose();
                    myCmd = null;
                }
                // The tasks are sorted with TaskComparer, and the outline walk below relies on
                // that order.
                var _taskComparer = new TaskComparer();
                // Tasks are sorted before the lookup maps are built.
                file.AllTasks.Sort(_taskComparer);
                // Both lookup maps are created fresh, so they hold only the tasks in AllTasks.
                file.TasksUniqueIDs = new SortedList();
                file.TasksIDs = new SortedList<int, Task>();
                // The level starts at 0, so null tasks at the end of the sort order get outline
                // level 0.
                var _nOutlineLevel = 0;
                Task task1 = null;
                // Walking from the end lets each null task take the outline level of the nearest
                // non-null task after it in sort order.
                for (var i = file.AllTasks.Count - 1; i >= 0; i--)
                {
                    // Each task is visited from the last index to the first.
                    task1 = (Task) file.AllTasks[i];
                    // If UIDs or IDs are duplicated, the task with the highest index is the one
                    // kept.
                    if (!file.TasksUniqueIDs.ContainsKey(task1.UniqueID)) file.TasksUniqueIDs.Add(task1.UniqueID, task1);
                    if (!file.TasksIDs.ContainsKey(task1.ID)) file.TasksIDs.Add(task1.ID, task1);
                    if (task1.IsNull)
                    {
                        task1.OutlineLevel = _nOutlineLevel;
                        var mppBool = new MPPBool(file, false);
                        // A null task is given a blank display: zero duration and cost, and its
                        // dates set to the project start.
                        task1.Summary = task1.Rollup = task1.HideBar = task1.Critical = task1.Milestone = task1.Marked = mppBool;
                        task1.BaselineDuration = task1.Duration = new MPPDuration(file, 0, 0);
                        // The project start used here is the one rolled up by the task loop, which
                        // must therefore run first.
                        var mppDate = new MPPDate(file, file.ProjectHeader.StartDate);
                        task1.Start = task1.Finish = task1.BaselineFinish = task1.BaselineStart = mppDate;
                        task1.Deadline = new MPPDate(file, DateTime.MinValue);
                        // A null task loses its name, priority and type as well as its dates and
                        // costs.
                        task1.Name = "";
                        task1.Priority = 0;
                        task1.Type = new MPPTaskType(file, 0);
                        task1.BaselineCost = task1.Cost = new MPPCost(file, 0);
                    }
                    else _nOutlineLevel = task1.OutlineLevel;
                }
                // Links need the UID map built above, because getTaskByUniqueID is called on it.
                file.RaiseLoadProgressChanged(50);
                // Task Relationship.....................
                myCmd = new OdbcCommand(
                    "SELECT * FROM MSP_LINKS_PROJ_READVIEW",
                    myConn);
                // Link rows are read after the task maps exist, on the first connection.
                myReader = myCmd.ExecuteReader();
                while (myReader.Read())
                {
                    // Both ends of a link are given as task UIDs, not IDs.
                    var _nIDPredecessor = GetInt32(myReader, "LINK_PRED_UID");
                    var _nIDSuccessor = GetInt32(myReader, "LINK_SUCC_UID");
                    // A self-link is skipped. Each other link is stored twice, as a predecessor on
                    // the successor task and as a successor on the predecessor task, with the same
                    // type and lag.
                    if (_nIDPredecessor != _nIDSuccessor)
                    {
                        // The tasks are looked up by UID in the map built by the outline walk.
                        var taskPred = file.getTaskByUniqueID(_nIDPredecessor);
                        var taskSucc = file.getTaskByUniqueID(_nIDSuccessor);
                        // A link is dropped if either task was not loaded.
                        if (taskPred != null && taskSucc != null)
                        {
                            // LINK_TYPE is cast straight to RelationEnum, and the same type goes
                            // on both sides of the link.
                            var _nLinkType = GetInt32(myReader, "LINK_TYPE");
                            // The predecessor side is added to the successor task first, then the
                            // successor side to the predecessor task.
                            var taskrelPred = taskSucc.addPredecessor(taskPred, file);
                            taskrelPred.Type = (RelationEnum) _nLinkType;
                            // The lag format keeps only its low five bits, for example 35 & 31 =
                            // 3, and the same lag is built for both sides.
                            taskrelPred.Duration = new MPPDuration(file, GetInt32(myReader, "LINK_LAG"),
                                GetInt32(myReader, "LINK_LAG_FMT")&31);
                            var taskrelSucc = taskPred.addSuccessor(taskSucc, file);
                            taskrelSucc.Type = (RelationEnum) _nLinkType;
                            taskrelSucc.Duration = new MPPDuration(file, GetInt32(myReader, "LINK_LAG"),
                                GetInt32(myReader, "LINK_LAG_FMT")&31);
                        }
                    }
                }
                if (myReader != null)
                {
                    myReader.Close();
                    myReader = null;
                }
                if (myCmd != null)
                {
                    myCmd.Dispose();
                    myCmd = null;
                }
                // Progress reaches 55 once the links are in.
                file.RaiseLoadProgressChanged(55);
                // Assignments....................
                myCmd =
                    new OdbcCommand(
                        "SELECT * FROM MSP_ASSIGNMENTS_PROJ_READVIEW", myConn);
                // Assignment rows are read after tasks and resources exist, because each row is
                // matched to both by UID.
                myReader = myCmd.ExecuteReader();
                while (myReader.Read())
                {
                    // A negative assignment UID skips the row.
                    var _nAssignmentUId = GetInt32(myReader, "ASSN_UID");
                    if (_nAssignmentUId >= 0)
                    {
                        var _nTaskUId = GetInt32(myReader, "TASK_UID");
                        var _nResourceUId = GetInt32(myReader, "RES_UID");
                        // A row whose task is not found is dropped entirely, even when its
                        // resource exists.
                        task = file.getTaskByUniqueID(_nTaskUId);
                        resource = file.getResourceByUniqueID(_nResourceUId);
                        ResourceAssignment resourceAssignment1;
                        if (task != null)
                        {
                            if (resource != null)
                            {
                                // The assignment is added to both the task and the resource.
                                resourceAssignment1 = task.addResourceAssignment(resource);
                                resource.addResourceAssignment(resourceAssignment1);
                                // Only a work resource uses its own calendar here. Other
                                // resources and assignments with no resource use the project
                                // calendar.
                                if (resource.Type.ResourceType == MPPResourceTypeEnum.Work)
                                    calendar = resource.ResourceCalendar;
                                else calendar = file.GetProjectCalendar();
                            }
                            else
                            {
                                // An assignment whose resource was not found is still kept on the
                                // task, without a resource.
                                resourceAssignment1 = task.addResourceAssignment();
                                // An assignment without a resource uses the project calendar.
                                calendar = file.GetProjectCalendar();
                            }
                            // The assignment UID is stored on the assignment and is also its key
                            // in the lookup below.
                            resourceAssignment1.AssignmentUniqueID = _nAssignmentUId;
                            resourceAssignment1.Cost = new MPPCost(file, GetDouble(myReader, "ASSN_COST"));
                            resourceAssignment1.ActualCost = new MPPCost(file, GetDouble(myReader, "ASSN_ACT_COST"));
                            resourceAssignment1.BaselineCost = new MPPCost(file, GetDouble(myReader, "ASSN_BASE_COST"));
                            // The work values are passed with the assignment's resource, which may
                            // be null.
                            resourceAssignment1.Work = new MPPWork(file, GetDouble(myReader, "ASSN_WORK"),
                                resourceAssignment1.Resource);
                            resourceAssignment1.ActualWork = new MPPWork(file, GetDouble(myReader, "ASSN_ACT_WORK"),
                                resourceAssignment1.Resource);
                            resourceAssignment1.BaselineWork = new MPPWork(file, GetDouble(myReader, "ASSN_BASE_WORK"),
                                resourceAssignment1.Resource);
                            // Start, finish and their actual and baseline dates are read as
                            // stored; Start is later the origin of each timephased offset.
                            resourceAssignment1.Start = new MPPDate(file, GetDateTime(myReader, "ASSN_START_DATE"));
                            resourceAssignment1.ActualStart = new MPPDate(file,
                                GetDateTime(myReader, "ASSN_ACT_START"));
                            resourceAssignment1.BaselineStart = new MPPDate(file,
                                GetDateTime(myReader, "ASSN_BASE_START"));
                            resourceAssignment1.Finish = new MPPDate(file, GetDateTime(myReader, "ASSN_FINISH_DATE"));
                            resourceAssignment1.ActualFinish = new MPPDate(file,
                                GetDateTime(myReader, "ASSN_ACT_FINISH"));
                            resourceAssignment1.BaselineFinish = new MPPDate(file,
                                GetDateTime(myReader, "ASSN_BASE_FINISH"));
                            // Units are a fraction in the view and a percent here; 0.5 becomes 50,
                            // and peak units become 0.5 again.
                            resourceAssignment1.Units = new MPPPercent(file, GetDecimal(myReader, "ASSN_UNITS")*100);
                            // For example, 50 percent gives 50 / 100 = 0.5 peak units.
                            resourceAssignment1.AssignmentPeakUnits = resourceAssignment1.Units.Percent/100;
                            // Set to the minimum date for now; the timephased pass below
                            // overwrites it with the assignment start.
                            resourceAssignment1.resumeDate = DateTime.MinValue;
                            // The calendar chosen above is stored on the assignment, and the
                            // timephased pass measures working minutes with it.
                            resourceAssignment1.Calendar = calendar;
                            resourceAssignment1.Created = new MPPDate(file, GetDateTime(myReader, "ASSN_CREATION_DATE"));
                            // The work contour is read as a raw integer.
                            resourceAssignment1.WorkContour = new MPPWorkContour(file,
                                GetInt32(myReader, "ASSN_WORK_CONTOUR"));
                            // If assignment IDs are duplicated, the first one is kept in the
                            // lookup. Timephased rows are matched through this lookup.
                            if (!file.AssignmentsByAssignID.ContainsKey(_nAssignmentUId))
                                file.AssignmentsByAssignID.Add(_nAssignmentUId, resourceAssignment1);
                        }
                    }
                }
                if (myReader != null)
                {
                    myReader.Close();
                    myReader = null;
                }
                if (myCmd != null)
                {
                    myCmd.Dispose();
                    myCmd = null;
                }
                // These hold the per-minute rate, the segment length and the offset of the current
                // timephased period.
                double _dWorkPerMinute = 0;
                int _nDurationDay = 0;
                var _nStartOffset = 0;
                // Progress reaches 57 before the timephased rows are read.
                file.RaiseLoadProgressChanged(57);
                // Only the rows matching this field and category are loaded as timephased work.
                myCmd = new OdbcCommand(
                    "SELECT * FROM MSP_TIMEPHASED_DATA_PROJ_READVIEW " +
                    " where (TD_FIELD_ID = 1 AND TD_CATEGORY = 3)",
                    myConn);
                // This reader is not closed inside the try; the finally block closes it.
                myReader = myCmd.ExecuteReader();
                while (myReader.Read())
                {
                    // TD_REF_UID holds the assignment UID used to find the assignment.
                    var _nAssignmentUId = GetInt32(myReader, "TD_REF_UID");
                    if (_nAssignmentUId >= 0)
                    {
                        // The assignment is looked up in the map filled by the assignment pass.
                        var resourceAssignment = (ResourceAssignment) file.AssignmentsByAssignID[_nAssignmentUId];
                        // Timephased rows count only for assignments that have both a task and a
                        // resource.
                        if (resourceAssignment != null && resourceAssignment.Resource != null &&
                            resourceAssignment.Task != null)
                        {
                            // resumeDate is set to the assignment start, the same value for each
                            // row.
                            resourceAssignment.resumeDate = (DateTime) resourceAssignment.Start;
                            // TD_UNITS is passed to AddUnit as the length of one period.
                            var tpdtype = GetInt32(myReader, "TD_UNITS");
                            DateTime dtval = GetDateTime(myReader, "TD_START");
                            var intTimephasedFinish = GetDateTime(myReader, "TD_FINISH");
                            // The period start starts at TD_START and moves forward one period per
                            // value.
                            var dtStartTPD = dtval;
                            // Each row holds up to seven values, TD_VALUE1 to TD_VALUE7. Each
                            // value covers one period from AddUnit, and the last period is cut off
                            // at TD_FINISH. The loop stops once TD_FINISH is reached.
                            for (var x = 1; x < 8; x++)
                            {
                                // The loop stops early once the previous period ended exactly at
                                // TD_FINISH.
                                if (dtStartTPD == intTimephasedFinish) break;
                                var dtFinish = AddUnit(tpdtype, dtStartTPD);
                                // A period that would run past TD_FINISH is clipped to it, so the
                                // last value covers a shorter span.
                                if (dtFinish > intTimephasedFinish) dtFinish = intTimephasedFinish;
                                // Values are divided by 1000 before use; 480000 becomes 480.
                                var _dWorkValue = GetDouble(myReader, "TD_VALUE" + x)/1000;
                                // The calendar returns hours, which are turned into minutes. A
                                // period with no working minutes is skipped.
                                _nDurationDay = (int) (resourceAssignment.Calendar.GetIntervalDuration(dtStartTPD,
                                    dtFinish)*60);
                                // For example, a period with no working minutes in the assignment
                                // calendar gives 0 here and is skipped, whatever its value.
                                if (_nDurationDay != 0)
                                {
                                    // For example, 480 work over 480 working minutes gives 1 per
                                    // minute. A zero value adds no segment.
                                    _dWorkPerMinute = _dWorkValue/_nDurationDay;
                                    // A zero rate means a zero value, which adds no segment.
                                    if (_dWorkPerMinute != 0)
                                    {
                                        // The offset is counted in working minutes from the
                                        // assignment start, and the segment's end becomes offset
                                        // plus length. For example, offset 480 and length 480 give
                                        // 960.
                                        _nStartOffset = (int) (resourceAssignment.Calendar.GetIntervalDuration(
                                            (DateTime) resourceAssignment.Start, dtStartTPD)*60);
                                        _nDurationDay += _nStartOffset;
                                        // Work is truncated to an integer here, while the
                                        // per-minute rate keeps its fraction.
                                        var tpd = new TPD(_nDurationDay, (int) _dWorkValue, _nStartOffset, 0,
                                            _dWorkPerMinute, false,
                                            resourceAssignment.Resource.ResourceCalendar != null
                                                ? resourceAssignment.Resource.ResourceCalendar
                                                : resourceAssignment.Calendar,
                                            resourceAssignment, resourceAssignment.Resource);
                                        // Segments are added in the order the rows and periods are
                                        // read.
                                        resourceAssignment.TPDList.Add(tpd);
                                    }
                                }
                                // The next period starts where this one ended.
                                dtStartTPD = dtFinish;
                            }
                        }
                    }
                }
                // Progress reaches 60 once the timephased work is loaded.
                file.RaiseLoadProgressChanged(60);
                // An exception in the subproject step is caught and ignored here, so loading goes
                // on with the tasks flagged so far.
                try
                {
                    // Only a project with subprojects takes the project title as its summary
                    // task name.
                    if (file.SubProjectsInfo.Count > 0 && ((Task) file.AllTasks[0]).UniqueID == 0)
                        ((Task) file.AllTasks[0]).Name = file.ProjectHeader.ProjectTab;
                    SubprojectInfo info = null;

                    // Each task is compared with every subproject entry; if several match, the
                    // last one checked sets the file path and info.
                    for (var z = 0; z < file.AllTasks.Count; z++)
                    {
                        task1 = (Task) file.AllTasks[z];
                        // A task is flagged as a subproject when its UID matches any subproject
                        // entry.
                        foreach (var tmpvar in file.SubProjectsInfo.Values)
                        {
                            info = (SubprojectInfo) tmpvar;
                            if (info.TaskUniqueId == task1.UniqueID)
                            {
                                // A matching task is marked as a subproject that is not loaded and
                                // takes the entry's local path.
                                task1.IsSubproject = true;
                                task1.IsSubprojectLoaded = false;
                                task1.SubprojectFile = info.SubProjectLocalPath;
                                task1.SubPrjInfo = info;
                            }
                        }
                    }
                }
                catch
                {
                }
                // Progress reaches 65 before the second walk.
                file.RaiseLoadProgressChanged(65);
                // The tasks are sorted again with the same comparer and both maps are rebuilt, so
                // the maps match the final order.
                file.AllTasks.Sort(_taskComparer);
                file.TasksUniqueIDs = new SortedList();
                file.TasksIDs = new SortedList<int, Task>();
                // The second walk from the end sets total slack, rebuilds the maps, blanks null
                // tasks again and fills the resource name lists.
                for (var i = file.AllTasks.Count - 1; i >= 0; i--)
                {
                    task1 = (Task) file.AllTasks[i];
                    if (!task1.IsNull)
                    {
                        // A task with no successor list, or an empty one, counts as a leaf.
                        var bool_nLeaf = (task1.Successors == null || task1.Successors.Count == 0);
                        // A leaf task with positive free slack takes that as total slack. Any
                        // other task takes the smaller of its start and finish slack.
                        task1.TotalSlack = bool_nLeaf && task1.FreeSlack.Duration > 0
                            ? task1.FreeSlack
                            : task1.StartSlack.Duration < task1.FinishSlack.Duration
                                ? task1.StartSlack
                                : task1.FinishSlack;
                    }
                    // As in the first walk, the task at the highest index wins when UIDs or IDs
                    // repeat.
                    if (!file.TasksUniqueIDs.ContainsKey(task1.UniqueID)) file.TasksUniqueIDs.Add(task1.UniqueID, task1);
                    if (!file.TasksIDs.ContainsKey(task1.ID)) file.TasksIDs.Add(task1.ID, task1);
                    if (task1.IsNull)
                    {
                        // A null task takes the level of the nearest non-null task after it in
                        // sort order.
                        task1.OutlineLevel = _nOutlineLevel;
                        var mppBool = new MPPBool(file, false);
                        task1.Summary = task1.Rollup = task1.HideBar = task1.Critical = mppBool;
                        task1.BaselineDuration = task1.Duration = new MPPDuration(file, 0, 0);
                        var mppDate = new MPPDate(file, file.ProjectHeader.StartDate);
                        task1.Start = task1.Finish = task1.BaselineFinish = task1.BaselineStart = mppDate;
                        task1.Deadline = new MPPDate(file, DateTime.MinValue);
                        task1.Name = "";
                        task1.Priority = 0;
                        task1.Type = new MPPTaskType(file, 0);
                        task1.BaselineCost = task1.Cost = new MPPCost(file, 0);
                        task1.Marked = new MPPBool(file, false);
                    }
                    else
                    {
                        // The non-null task's level is carried to the null tasks before it.
                        _nOutlineLevel = task1.OutlineLevel;
                        var _strResinitials = "";
                        // Each assignment with a resource adds that resource's name, initials and
                        // group to the task's lists; assignments without a resource add nothing.
                        foreach (ResourceAssignment resourceAssignment1 in task1.ResourceAssignments)
                        {
                            if (resourceAssignment1.Resource != null)
                            {
                                // A work resource at exactly 100 percent shows no units. A
                                // material resource shows its quantity and label; for example, 250
                                // percent shows as 2.5 followed by the label.
                                _strResinitials = resourceAssignment1.Resource.IsWork()
                                    ? (resourceAssignment1.Units.Percent == 100
                                        ? ""
                                        : resourceAssignment1.Units.ToString())
                                    : (resourceAssignment1.Units.Percent/100) + " " +
                                      resourceAssignment1.Resource.MaterialLabel;
                                // The name is stored with the units text, while the initials and
                                // group entries get empty values.
                                task1.ResourceNames.Add(resourceAssignment1.Resource.Name, _strResinitials);
                                task1.ResourceInitials.Add(resourceAssignment1.Resource.Initials, "");
                                task1.ResourceGroup.Add(resourceAssignment1.Resource.Group, "");
                            }
                        }
                    }
                }
                // The UID 0 task shows the project title only when the header asks for the summary
                // task.
                if (file.ProjectHeader.ShowProjectSummaryTask &&
                    ((Task) file.AllTasks[0]).UniqueID == 0)
                {
                    // The name set here replaces any name the UID 0 task already had.
                    task = (Task) file.AllTasks[0];
                    task.Name = file.ProjectHeader.ProjectTab;
                }
            }
            catch (Exception ex)
            {
                // The message gets a fixed prefix; the original exception object is not kept.
                throw new Exception("MSP Central Process: " + ex.Message);
            }
            finally
            {
                // Closes whichever outer reader and command are still set, including the
                // timephased reader.
                if (myReader != null)
                {
                    myReader.Close();
                    myReader = null;
                }
                if (myCmd != null)
                {
                    myCmd.Dispose();
                    myCmd = null;
                }
                // Each connection is closed and disposed only if it is still open.
                if (myConn.State == ConnectionState.Open)
                {
                    // Closing and disposing here ends the session whose process id was registered
                    // before the try.
                    myConn.Close();
                    myConn.Dispose();
                    myConn = null;
                }
                if (myConnCalendar.State == ConnectionState.Open)
                {
                    // The second connection is handled the same way as the first.
                    myConnCalendar.Close();
                    myConnCalendar.Dispose();
                    myConnCalendar = null;
                }
                // Releases the same two process ids that were registered before the try.
                GetProjectsAccessCompleted(0, _nLocalConnection, DBProject.Name);
                // Both ids are released under the same project name that was used to register
                // them.
                GetProjectsAccessCompleted(0, _nCalendarConnection, DBProject.Name);
                // Progress reaches 70 before the task data is reprocessed.
                file.RaiseLoadProgressChanged(70);
                // Runs even after a failure, because it is inside the finally block.
                reprocessTaskData(file);
                // Progress ends at 75, whether or not the load succeeded.
                file.RaiseLoadProgressChanged(75);
            }
        }
    }
}
