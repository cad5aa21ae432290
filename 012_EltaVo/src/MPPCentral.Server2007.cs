/*
 * Loads one server project into an MPPFile object model. It reads the project's dataset from the
 * working store, then builds the model in a fixed order: header and settings, resources, resource
 * custom fields, tasks, sorted task indexes, task custom fields, dependencies, and assignments.
 * reprocessTaskData runs last. Two sorted lists map server GUIDs to the objects created from them.
 * The custom-field, dependency and assignment passes look objects up in these lists, so the
 * resource and task passes must run before them. Load progress is raised at fixed percentages as
 * each stage starts or ends.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.InteropServices;

using System.Security.Cryptography;



using ValdeTra.Support.Collections;
using ValdeTra.Mpp;




namespace EltaVo
{
    public partial class MPPCentral
	{
		/// <summary>
		/// Fills the given MPPFile from the project stored at key _ProjectID in Projects. The key
		/// must hold a Project, because the lookup is cast straight to Project and its UID is
		/// passed to ReadProject. The method does not return a value: everything it reads lands in
		/// file's header, settings, resource, task and assignment collections. It finishes by
		/// handing the file to reprocessTaskData.
		/// </summary>
		private void Process2007(MPPFile file, int _ProjectID)
		{
			global::ValdeTra.Mpp.Task task1;
			global::ValdeTra.Mpp.Task task2;
			global::ValdeTra.Mpp.Task task3;
			global::ValdeTra.Mpp.Resource resource;
			global::ValdeTra.Mpp.ResourceAssignment assignment;
			global::ValdeTra.Support.Collections.ArrayList values = new global::ValdeTra.Support.Collections.ArrayList();
			// Maps each TASK_UID GUID to the Task built from that row. The task custom-field,
			// dependency and assignment passes find their tasks through this map, not through
			// file.AllTasks.
			global::ValdeTra.Support.Collections.SortedList taskList = new global::ValdeTra.Support.Collections.SortedList();
			// Maps each RES_UID GUID to the Resource built from that row. Resource custom fields
			// and assignments resolve their resource here, so the map is keyed by GUID, not by the
			// integer RES_ID.
			global::ValdeTra.Support.Collections.SortedList resourceList = new global::ValdeTra.Support.Collections.SortedList();
			// Progress is raised at 1, 5, 20, 30, 50, 55 and 75 as the stages pass. Every value is
			// raised from this method, and the last stage stops at 75.
			file.RaiseLoadProgressChanged(1);
			DataRow row;
			int propid;
			object value;
			Guid taskGuid;
			Guid resourceGuid;
			EltaVo.PSIProject.ProjectDataSet projectData;

			Project proj = (Project)Projects[_ProjectID];

			// One call fetches the whole project as a typed dataset. Its Project, ProjectResource,
			// ProjectResourceCustomFields, Task, TaskCustomFields, Dependency and Assignment
			// tables feed all the later passes.
			projectData = WSProject.ReadProject((proj.UID), EltaVo.PSIProject.DataStoreEnum.WorkingStore);

			file.RaiseLoadProgressChanged(5);
			// Options are rebuilt from an empty byte array. The Schedule units below are then
			// written into this new Options object.
			file.Options = new Options(new byte[0]);
			// The first Project row carries the project-level title, calendar, dates and option
			// columns read in the block below.
			row = projectData.Project[0];

			if (row != null)
			{
				file.ProjectHeader.ProjectTab = GetText(row, "PROJ_PROP_TITLE");
				file.ProjectHeader.Calendar = GetText(row, "CAL_NAME");
				file.ProjectHeader.DateCreated = GetDateTime(row, "CREATED_DATE");
				file.ProjectHeader.DateLastUpdated = GetDateTime(row, "PROJ_LAST_SAVED");
				file.ProjectHeader.StatusDate = GetDateTime(row, "PROJ_INFO_STATUS_DATE");
				// WeekStartDay and FiscalYear take the integer columns as read. FiscalYear
				// receives the value of the fiscal-year start month column.
				file.ProjectHeader.WeekStartDay = GetInt32(row, "PROJ_OPT_WEEK_START_DAY");
				file.ProjectHeader.FiscalYear = GetInt32(row, "PROJ_OPT_FY_START_MONTH");
				DateTimeSettings dateTimeSettings = file.DateTimeSettings;
				dateTimeSettings.setDefaultStartTime = GetDateTime(row, "PROJ_OPT_DEF_START_TIME");
				dateTimeSettings.setDefaultEndTime = GetDateTime(row, "PROJ_OPT_DEF_FINISH_TIME");
				DefaultSettings defaultSettings = file.DefaultSettings;
				// The duration entry format code is converted with MPPUtility.getDurationUnits.
				// The same conversion is applied again for the schedule options further down.
				defaultSettings.setDefaultDurationUnits = MPPUtility.getDurationUnits(GetInt32(row, "PROJ_OPT_DUR_ENTRY_FMT"));
				// The server stores working time in minutes, and dividing by 60f gives hours as a
				// float. For example, 480 minutes per day becomes 8 hours, and 2400 minutes per
				// week becomes 40 hours.
				defaultSettings.setDefaultHoursInDay = GetInt32(row, "PROJ_OPT_MINUTES_PER_DAY") / 60f;
				defaultSettings.setDefaultHoursInWeek = GetInt32(row, "PROJ_OPT_MINUTES_PER_WEEK") / 60f;
				defaultSettings.setDefaultOvertimeRate = new MPXRate((double)GetDecimal(row, "PROJ_OPT_DEF_OVT_RATE"), 1);
				defaultSettings.setDefaultStandardRate = new MPXRate((double)GetDecimal(row, "PROJ_OPT_DEF_STD_RATE"), 1);
				// DefaultWorkUnits keeps the raw work entry format code. The schedule's
				// WorkTypeUnits further down receives the same code after it is converted by
				// getDurationUnits.
				defaultSettings.setDefaultWorkUnits = GetInt32(row, "PROJ_OPT_WORK_ENTRY_FMT");
				defaultSettings.setSplitInProgressTasks = GetBool(row, "PROJ_OPT_SPLIT_IN_PROGRESS");
				defaultSettings.setUpdatingTaskStatusUpdatesResourceStatus = GetBool(row, "PROJ_OPT_TASK_UPDATES_RES");
				CurrencySettings currencySettings = file.CurrencySettings;
				currencySettings.CurrencyDigits = GetInt32(row, "PROJ_OPT_CURRENCY_DIGITS");
				currencySettings.CurrencySymbol = GetText(row, "PROJ_OPT_CURRENCY_SYMBOL");
				currencySettings.SymbolPosition = GetInt32(row, "PROJ_OPT_CURRENCY_POSITION");
				// Runs after CurrencyDigits, CurrencySymbol and SymbolPosition have been assigned,
				// so the format is built from the values just read.
				file.UpdateCurrencyFormat("");
				file.Options.Schedule.DurationTypeUnits = MPPUtility.getDurationUnits(GetInt32(row, "PROJ_OPT_DUR_ENTRY_FMT"));
				file.Options.Schedule.WorkTypeUnits = MPPUtility.getDurationUnits(GetInt32(row, "PROJ_OPT_WORK_ENTRY_FMT"));
			}

			file.RaiseLoadProgressChanged(20);
			MPXCalendar mpxCalendar;
			bool flag;

			// Each ProjectResource row becomes one resource added to file. The resource is
			// registered in resourceList under its RES_UID before any fields are filled.
			foreach (global::EltaVo.PSIProject.ProjectDataSet.ProjectResourceRow row5 in projectData.ProjectResource)
			{
				// The typed row is viewed as a plain DataRow so that the GetText, GetInt32,
				// GetDouble and other helpers can read columns by name.
				row = (DataRow)row5;
				resource = file.addResource();
				resourceList.Add(row5.RES_UID, (object)resource);
				// UniqueID and ID are both taken from RES_ID. Within this method both identifiers
				// are therefore equal for every resource.
				resource.UniqueID = row5.RES_ID;
				resource.ID = row5.RES_ID;
				// Each resource created from a row is marked non-null; unlike tasks, resources
				// have no IsNull column to read.
				resource.IsNull = false;
				// The calendar and flag are reset on each pass, so a calendar chosen for one
				// resource never carries over to the next.
				mpxCalendar = (MPXCalendar)null;
				flag = false;
				// If values holds an entry for the resource's UniqueID, that calendar is used and
				// flag records that it belongs to this resource. Otherwise the project calendar
				// returned by GetProjectCalendar is used.
				if (values.Contains((object)resource.UniqueID))
				{
					mpxCalendar = (MPXCalendar)values[resource.UniqueID];
					flag = true;
				}
				else
					mpxCalendar = file.GetProjectCalendar();
				
				// From here, columns the dataset supplies are read by name. Fields with no server
				// column get fixed empty values: DateTime.MinValue dates, zero costs and numbers,
				// false flags, empty strings and zero durations.
				resource.AccrueAt = new MPPAccrueAt(file, GetInt32(row, "RES_ACCRUE_AT"));
				resource.ActualCost = new MPPCost(file, GetDouble(row, "RES_ACT_COST"));
				resource.ActualFinish = new MPPDate(file, DateTime.MinValue);
				resource.ActualOvertimeCost = new MPPCost(file, GetDouble(row, "RES_ACT_OVT_COST"));
				resource.ActualOvertimeWork = new MPPWork(file, GetDouble(row, "RES_ACT_OVT_WORK"), resource);
				resource.ActualStart = new MPPDate(file, DateTime.MinValue);
				resource.ActualWork = new MPPWork(file, GetDouble(row, "RES_ACT_WORK"), resource);
				resource.ACWP = new MPPCost(file, GetDouble(row, "RES_ACWP"));
				// Empty resource durations use the format argument -1, while the empty task
				// baseline durations further down use 3. Keep each group's argument when adding
				// similar fields.
				resource.AssignmentDelay = new MPPDuration(file, 0.0, -1);
				resource.Assignment = new MPPBool(file, false);
				resource.AssignmentFinish = new MPPDate(file, GetDateTime(row, "RES_ASSN_FINISH"));
				resource.AssignmentStart = new MPPDate(file, GetDateTime(row, "RES_ASSN_START"));
				resource.AssignmentUnits = new MPPPercent(file, 0.0d);
				resource.AvailableFrom = new MPPDate(file, GetDateTime(row, "RES_AVAIL_FROM"));
				resource.AvailableTo = new MPPDate(file, GetDateTime(row, "RES_AVAIL_TO"));
				// BaseCalendar takes the name of whichever calendar was picked above, either the
				// per-resource entry or the project calendar.
				resource.BaseCalendar = mpxCalendar.BaseCalendarName;
				// Baseline cost and work come from the RB_ columns, while BaselineStart and
				// BaselineFinish stay at DateTime.MinValue.
				resource.BaselineCost = new MPPCost(file, GetDouble(row, "RB_BASE_COST"));
				resource.BaselineFinish = new MPPDate(file, DateTime.MinValue);
				resource.BaselineStart = new MPPDate(file, DateTime.MinValue);
				resource.BaselineWork = new MPPWork(file, GetDouble(row, "RB_BASE_WORK"), resource);
				resource.BCWP = new MPPCost(file, GetDouble(row, "RES_BCWP"));
				resource.BCWS = new MPPCost(file, GetDouble(row, "RES_BCWS"));
				resource.BookingType = new MPPBookingType(file, GetInt32(row, "RES_BOOKING_TYPE"));
				resource.CanLevel = new MPPBool(file, GetBool(row, "RES_CAN_LEVEL"));
				resource.Code = GetText(row, "RES_CODE");
				resource.Confirmed = new MPPBool(file, false);
				resource.Cost = new MPPCost(file, GetDouble(row, "RES_COST"));
				resource.CostPerUse = new MPPCost(file, GetDouble(row, "RES_COST_PER_USE"));
				resource.CostRateTable = new MPPCostRateTable(file, MPPCostRateTableEnum.TableA);
				resource.Cost1 = new MPPCost(file, 0.0d);
				resource.Cost2 = new MPPCost(file, 0.0);
				resource.Cost3 = new MPPCost(file, 0.0);
				resource.Cost4 = new MPPCost(file, 0.0);
				resource.Cost5 = new MPPCost(file, 0.0);
				resource.Cost6 = new MPPCost(file, 0.0);
				resource.Cost7 = new MPPCost(file, 0.0);
				resource.Cost8 = new MPPCost(file, 0.0);
				resource.Cost9 = new MPPCost(file, 0.0);
				resource.Cost10 = new MPPCost(file, 0.0);
				resource.CV = new MPPCost(file, GetDouble(row, "RES_CV"));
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
				resource.Duration1 = new MPPDuration(file, 0.0, -1);
				resource.Duration2 = new MPPDuration(file, 0.0, -1);
				resource.Duration3 = new MPPDuration(file, 0.0, -1);
				resource.Duration4 = new MPPDuration(file, 0.0, -1);
				resource.Duration5 = new MPPDuration(file, 0.0, -1);
				resource.Duration6 = new MPPDuration(file, 0.0, -1);
				resource.Duration7 = new MPPDuration(file, 0.0, -1);
				resource.Duration8 = new MPPDuration(file, 0.0, -1);
				resource.Duration9 = new MPPDuration(file, 0.0, -1);
				resource.Duration10 = new MPPDuration(file, 0.0, -1);
				resource.EmailAddress = "";
				resource.EnterpriseBaseCalendar = new MPPBool(file, false);
				resource.EnterpriseCost1 = new MPPCost(file, 0.0);
				resource.EnterpriseCost2 = new MPPCost(file, 0.0);
				resource.EnterpriseCost3 = new MPPCost(file, 0.0);
				resource.EnterpriseCost4 = new MPPCost(file, 0.0);
				resource.EnterpriseCost5 = new MPPCost(file, 0.0);
				resource.EnterpriseCost6 = new MPPCost(file, 0.0);
				resource.EnterpriseCost7 = new MPPCost(file, 0.0);
				resource.EnterpriseCost8 = new MPPCost(file, 0.0);
				resource.EnterpriseCost9 = new MPPCost(file, 0.0);
				resource.EnterpriseCost10 = new MPPCost(file, 0.0);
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
				resource.EnterpriseDuration1 = new MPPDuration(file, 0.0, -1);
				resource.EnterpriseDuration2 = new MPPDuration(file, 0.0, -1);
				resource.EnterpriseDuration3 = new MPPDuration(file, 0.0, -1);
				resource.EnterpriseDuration4 = new MPPDuration(file, 0.0, -1);
				resource.EnterpriseDuration5 = new MPPDuration(file, 0.0, -1);
				resource.EnterpriseDuration6 = new MPPDuration(file, 0.0, -1);
				resource.EnterpriseDuration7 = new MPPDuration(file, 0.0, -1);
				resource.EnterpriseDuration8 = new MPPDuration(file, 0.0, -1);
				resource.EnterpriseDuration9 = new MPPDuration(file, 0.0, -1);
				resource.EnterpriseDuration10 = new MPPDuration(file, 0.0, -1);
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
				resource.EnterpriseNumber1 = new MPPNumber(file, 0.0M);
				resource.EnterpriseNumber2 = new MPPNumber(file, 0.0M);
				resource.EnterpriseNumber3 = new MPPNumber(file, 0.0M);
				resource.EnterpriseNumber4 = new MPPNumber(file, 0.0M);
				resource.EnterpriseNumber5 = new MPPNumber(file, 0.0M);
				resource.EnterpriseNumber6 = new MPPNumber(file, 0.0M);
				resource.EnterpriseNumber7 = new MPPNumber(file, 0.0M);
				resource.EnterpriseNumber8 = new MPPNumber(file, 0.0M);
				resource.EnterpriseNumber9 = new MPPNumber(file, 0.0M);
				resource.EnterpriseNumber10 = new MPPNumber(file, 0.0M);
				resource.EnterpriseNumber11 = new MPPNumber(file, 0.0M);
				resource.EnterpriseNumber12 = new MPPNumber(file, 0.0M);
				resource.EnterpriseNumber13 = new MPPNumber(file, 0.0M);
				resource.EnterpriseNumber14 = new MPPNumber(file, 0.0M);
				resource.EnterpriseNumber15 = new MPPNumber(file, 0.0M);
				resource.EnterpriseNumber16 = new MPPNumber(file, 0.0M);
				resource.EnterpriseNumber17 = new MPPNumber(file, 0.0M);
				resource.EnterpriseNumber18 = new MPPNumber(file, 0.0M);
				resource.EnterpriseNumber19 = new MPPNumber(file, 0.0M);
				resource.EnterpriseNumber20 = new MPPNumber(file, 0.0M);
				resource.EnterpriseNumber21 = new MPPNumber(file, 0.0M);
				resource.EnterpriseNumber22 = new MPPNumber(file, 0.0M);
				resource.EnterpriseNumber23 = new MPPNumber(file, 0.0M);
				resource.EnterpriseNumber24 = new MPPNumber(file, 0.0M);
				resource.EnterpriseNumber25 = new MPPNumber(file, 0.0M);
				resource.EnterpriseNumber26 = new MPPNumber(file, 0.0M);
				resource.EnterpriseNumber27 = new MPPNumber(file, 0.0M);
				resource.EnterpriseNumber28 = new MPPNumber(file, 0.0M);
				resource.EnterpriseNumber29 = new MPPNumber(file, 0.0M);
				resource.EnterpriseNumber30 = new MPPNumber(file, 0.0M);
				resource.EnterpriseNumber31 = new MPPNumber(file, 0.0M);
				resource.EnterpriseNumber32 = new MPPNumber(file, 0.0M);
				resource.EnterpriseNumber33 = new MPPNumber(file, 0.0M);
				resource.EnterpriseNumber34 = new MPPNumber(file, 0.0M);
				resource.EnterpriseNumber35 = new MPPNumber(file, 0.0M);
				resource.EnterpriseNumber36 = new MPPNumber(file, 0.0M);
				resource.EnterpriseNumber37 = new MPPNumber(file, 0.0M);
				resource.EnterpriseNumber38 = new MPPNumber(file, 0.0M);
				resource.EnterpriseNumber39 = new MPPNumber(file, 0.0M);
				resource.EnterpriseNumber40 = new MPPNumber(file, 0.0M);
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
				resource.Generic = new MPPBool(file, GetBool(row, "ResourceIsGeneric"));
				resource.Group = GetText(row, "RES_GROUP");
				resource.GroupBySummary = new MPPBool(file, false);
				resource.Hyperlink = GetText(row, "RES_HYPERLINK_FRIENDLY_NAME");
				resource.HyperlinkAddress = GetText(row, "RES_HYPERLINK_ADDRESS");
				resource.HyperlinkSubAddress = GetText(row, "RES_HYPERLINK_SUB_ADDRESS");
				// The sub-address is appended after a '#' only when it is non-empty. For example,
				// address "A" with sub-address "B" gives "A#B", and address "A" with an empty
				// sub-address gives just "A".
				resource.HyperlinkHref = !(resource.HyperlinkSubAddress == "") ? resource.HyperlinkAddress + "#" + resource.HyperlinkSubAddress : resource.HyperlinkAddress;
				resource.Inactive = new MPPBool(file, false);
				resource.Initials = GetText(row, "RES_INITIALS");
				resource.LevelingDelay = new MPPDuration(file, 0.0, -1);
				resource.LinkedFields = new MPPBool(file, GetBool(row, "RES_HAS_LINKED_FIELDS"));
				resource.MaterialLabel = GetText(row, "RES_MATERIAL_LABEL");
				// RES_MAX_UNITS is multiplied by 100 before it becomes a percent, so a stored 1.0
				// shows as 100. RES_PEAK below is passed through without scaling.
				resource.MaxUnits = new MPPPercent(file, GetDecimal(row, "RES_MAX_UNITS") * 100M);
				resource.Name = GetText(row, "RES_NAME");
				// The plain notes text is kept in NotesText, and file.GetNotesRTF builds the
				// rich-text Notes from the same string. Tasks and assignments follow the same
				// two-step pattern.
				string notes = GetText(row, "RES_NOTES");
				resource.NotesText = notes;
				resource.Notes = file.GetNotesRTF(notes);
				resource.Number1 = new MPPNumber(file, 0.0M);
				resource.Number2 = new MPPNumber(file, 0.0M);
				resource.Number3 = new MPPNumber(file, 0.0M);
				resource.Number4 = new MPPNumber(file, 0.0M);
				resource.Number5 = new MPPNumber(file, 0.0M);
				resource.Number6 = new MPPNumber(file, 0.0M);
				resource.Number7 = new MPPNumber(file, 0.0M);
				resource.Number8 = new MPPNumber(file, 0.0M);
				resource.Number9 = new MPPNumber(file, 0.0M);
				resource.Number10 = new MPPNumber(file, 0.0M);
				resource.Number11 = new MPPNumber(file, 0.0M);
				resource.Number12 = new MPPNumber(file, 0.0M);
				resource.Number13 = new MPPNumber(file, 0.0M);
				resource.Number14 = new MPPNumber(file, 0.0M);
				resource.Number15 = new MPPNumber(file, 0.0M);
				resource.Number16 = new MPPNumber(file, 0.0M);
				resource.Number17 = new MPPNumber(file, 0.0M);
				resource.Number18 = new MPPNumber(file, 0.0M);
				resource.Number19 = new MPPNumber(file, 0.0M);
				resource.Number20 = new MPPNumber(file, 0.0M);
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
				resource.Overallocated = new MPPBool(file, GetBool(row, "RES_IS_OVERALLOCATED"));
				resource.OvertimeCost = new MPPCost(file, GetDouble(row, "RES_OVT_COST"));
				resource.OvertimeRate = new MPPRate(file, (double)GetDecimal(row, "RES_OVT_RATE"));
				resource.OvertimeWork = new MPPWork(file, GetDouble(row, "RES_OVT_WORK"), resource);
				resource.Peak = new MPPPercent(file, GetDecimal(row, "RES_PEAK"));
				resource.Phonetics = GetText(row, "RES_PHONETICS");
				resource.PercentWorkComplete = new MPPPercent(file, GetInt32(row, "RES_PCT_WORK_COMPLETE"));
				// The resource's Project field copies the title read from PROJ_PROP_TITLE in the
				// header block.
				resource.Project = file.ProjectHeader.ProjectTab;
				resource.RBS = "";
				resource.RegularWork = new MPPWork(file, GetDouble(row, "RES_REG_WORK"), resource);
				resource.RemainingCost = new MPPCost(file, GetDouble(row, "RES_REM_COST"));
				resource.RemainingOvertimeCost = new MPPCost(file, GetDouble(row, "RES_REM_OVT_COST"));
				resource.RemainingOvertimeWork = new MPPWork(file, GetDouble(row, "RES_REM_OVT_WORK"), resource);
				resource.RemainingWork = new MPPWork(file, GetDouble(row, "RES_REM_WORK"), resource);
				resource.ResponsePending = new MPPBool(file, false);
				resource.ResourceCalendar = mpxCalendar;
				// Only a calendar taken from values is renamed after the resource. When the
				// project calendar is used, skipping the rename keeps the project calendar's name
				// intact for every other resource that uses it.
				if (flag)
					resource.ResourceCalendar.Name = resource.Name;
				// Only the low five bits of RES_STD_RATE_FMT are passed as the rate format. For
				// example, a stored 35 becomes 35 & 31 = 3.
				resource.StandardRate = new MPPRate(file, (double)GetDecimal(row, "RES_STD_RATE"), GetInt32(row, "RES_STD_RATE_FMT") & 31);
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
				resource.SV = new MPPCost(file, GetDouble(row, "RES_SV"));
				resource.TaskSummaryName = "";
				resource.TeamStatusPending = new MPPBool(file, false);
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
				// The resource type read here later decides, in the assignment pass, whether an
				// assignment uses the resource's calendar or the project calendar.
				resource.Type = new MPPResourceType(file, GetInt32(row, "RES_TYPE"));
				resource.UpdateNeeded = new MPPBool(file, false);
				resource.VAC = new MPPCost(file, GetDouble(row, "RES_VAC"));
				resource.WindowsUserAccount = "";
				resource.Work = new MPPWork(file, GetDouble(row, "RES_WORK"), resource);
				resource.Workgroup = new MPPWorkgroup(file, MPPWorkgroupEnum.Default);
			}

			// Custom field values are applied to resources that the previous loop has already
			// created, found by RES_UID in resourceList. This pass must stay after that loop.
			foreach (global::EltaVo.PSIProject.ProjectDataSet.ProjectResourceCustomFieldsRow row6 in projectData.ProjectResourceCustomFields)
			{
				row = (DataRow)row6;
				resource = (Resource)resourceList[row6.RES_UID];
				// Only the low 16 bits of MD_PROP_ID are kept as the field id passed to MPPFields.
				// For example, 0x12345678 becomes 0x5678, and the result is never negative.
				propid = row6.MD_PROP_ID & (int)ushort.MaxValue;
				value = (object)null;
				// The value columns are tried in a fixed order: date, duration, flag, number, then
				// text. The first non-null column decides the value. A row where all five are null
				// leaves value null and changes nothing.
				if (!row6.IsDATE_VALUENull())
				{
					value = (object)new MPPDate(file, GetDateTime(row, "DATE_VALUE"));
				}
				else if (!row6.IsDUR_VALUENull())
				{
					value = (object)new MPPDuration(file, (double)GetInt32(row, "DUR_VALUE"), GetInt32(row, "DUR_FMT"));
				}
				else if (!row6.IsFLAG_VALUENull())
				{
					value = (object)new MPPBool(file, GetBool(row, "FLAG_VALUE"));
				}
				else if (!row6.IsNUM_VALUENull())
				{
					value = (object)new MPPNumber(file, GetDecimal(row, "NUM_VALUE"));
				}
				else if (!row6.IsTEXT_VALUENull())
				{
					value = (object)GetText(row, "TEXT_VALUE");
				}
				if (value != null)
				{
					// MPPFields.GetType gives the type the target field expects. A value of any
					// other type is dropped, so a mismatched row sets nothing.
					Type type = MPPFields.GetType(propid, ClassType.Resource);
					if (type != value.GetType())
					{
						value = (object)null;
						// The one conversion allowed is number to cost. When the target is MPPCost
						// and NUM_VALUE is present, the number is divided by 100; for example,
						// 12345 becomes a cost of 123.45. This check looks at NUM_VALUE directly,
						// whichever column produced the dropped value.
						if (type == typeof(MPPCost) && !row6.IsNUM_VALUENull())
						{
							value = (object)new MPPCost(file, GetDecimal(row, "NUM_VALUE") / 100M);
						}
					}
					if (value != null)
					{
						MPPFields.SetResourcePropertyValue(propid, resource, value);
					}
				}
			}
			file.RaiseLoadProgressChanged(30);
			// Any tasks already in AllTasks are removed before the task rows are read. This
			// clearing happens after the resource passes and before any task is added.
			file.AllTasks.Clear();

			// Each Task row becomes one task added to file and is registered in taskList under its
			// TASK_UID. Its UniqueID, ID and VisibleID all come from TASK_ID.
			foreach (global::EltaVo.PSIProject.ProjectDataSet.TaskRow row7 in projectData.Task)
			{
				row = (DataRow)row7;
				task1 = file.addTask();
				taskList.Add(row7.TASK_UID, (object)task1);
				task1.UniqueID = row7.TASK_ID;
				task1.ID = row7.TASK_ID;
				task1.VisibleID = task1.ID;
				task1.ActualCost = new MPPCost(file, GetDouble(row, "TASK_ACT_COST"));
				// Durations are built from an integer amount plus a format code. Actual, total,
				// free, start and finish slack, and remaining duration all reuse TASK_DUR_FMT;
				// baseline and leveling delay have their own format columns.
				task1.ActualDuration = new MPPDuration(file, (double)GetInt32(row, "TASK_ACT_DUR"), GetInt32(row, "TASK_DUR_FMT"));
				task1.ActualFinish = new MPPDate(file, GetDateTime(row, "TASK_ACT_FINISH"));
				task1.ActualOvertimeCost = new MPPCost(file, GetDouble(row, "TASK_ACT_OVT_COST"));
				// Task work values are built without a resource argument, unlike the resource and
				// assignment work values, which pass their resource.
				task1.ActualOvertimeWork = new MPPWork(file, GetDouble(row, "TASK_ACT_OVT_WORK"));
				task1.ActualStart = new MPPDate(file, GetDateTime(row, "TASK_ACT_START"));
				task1.ActualWork = new MPPWork(file, GetDouble(row, "TASK_ACT_WORK"));
				task1.ACWP = new MPPCost(file, GetDouble(row, "TASK_ACWP"));
				// Only the primary baseline is read from the TB_ columns. Baselines 1 to 10 are
				// filled with zero cost, zero duration, zero work and DateTime.MinValue dates.
				task1.BaselineCost = new MPPCost(file, GetDouble(row, "TB_COST"));
				task1.Baseline1Cost = new MPPCost(file, 0.0);
				task1.Baseline2Cost = new MPPCost(file, 0.0);
				task1.Baseline3Cost = new MPPCost(file, 0.0);
				task1.Baseline4Cost = new MPPCost(file, 0.0);
				task1.Baseline5Cost = new MPPCost(file, 0.0);
				task1.Baseline6Cost = new MPPCost(file, 0.0);
				task1.Baseline7Cost = new MPPCost(file, 0.0);
				task1.Baseline8Cost = new MPPCost(file, 0.0);
				task1.Baseline9Cost = new MPPCost(file, 0.0);
				task1.Baseline10Cost = new MPPCost(file, 0.0);
				task1.BaselineDuration = new MPPDuration(file, (double)GetInt32(row, "TB_DUR"), GetInt32(row, "TB_DUR_FMT"));
				task1.Baseline1Duration = new MPPDuration(file, 0.0, 3);
				task1.Baseline2Duration = new MPPDuration(file, 0.0, 3);
				task1.Baseline3Duration = new MPPDuration(file, 0.0, 3);
				task1.Baseline4Duration = new MPPDuration(file, 0.0, 3);
				task1.Baseline5Duration = new MPPDuration(file, 0.0, 3);
				task1.Baseline6Duration = new MPPDuration(file, 0.0, 3);
				task1.Baseline7Duration = new MPPDuration(file, 0.0, 3);
				task1.Baseline8Duration = new MPPDuration(file, 0.0, 3);
				task1.Baseline9Duration = new MPPDuration(file, 0.0, 3);
				task1.Baseline10Duration = new MPPDuration(file, 0.0, 3);
				task1.BaselineFinish = new MPPDate(file, GetDateTime(row, "TB_FINISH"));
				task1.Baseline1Finish = new MPPDate(file, DateTime.MinValue);
				task1.Baseline2Finish = new MPPDate(file, DateTime.MinValue);
				task1.Baseline3Finish = new MPPDate(file, DateTime.MinValue);
				task1.Baseline4Finish = new MPPDate(file, DateTime.MinValue);
				task1.Baseline5Finish = new MPPDate(file, DateTime.MinValue);
				task1.Baseline6Finish = new MPPDate(file, DateTime.MinValue);
				task1.Baseline7Finish = new MPPDate(file, DateTime.MinValue);
				task1.Baseline8Finish = new MPPDate(file, DateTime.MinValue);
				task1.Baseline9Finish = new MPPDate(file, DateTime.MinValue);
				task1.Baseline10Finish = new MPPDate(file, DateTime.MinValue);
				task1.BaselineStart = new MPPDate(file, GetDateTime(row, "TB_START"));
				task1.Baseline1Start = new MPPDate(file, DateTime.MinValue);
				task1.Baseline2Start = new MPPDate(file, DateTime.MinValue);
				task1.Baseline3Start = new MPPDate(file, DateTime.MinValue);
				task1.Baseline4Start = new MPPDate(file, DateTime.MinValue);
				task1.Baseline5Start = new MPPDate(file, DateTime.MinValue);
				task1.Baseline6Start = new MPPDate(file, DateTime.MinValue);
				task1.Baseline7Start = new MPPDate(file, DateTime.MinValue);
				task1.Baseline8Start = new MPPDate(file, DateTime.MinValue);
				task1.Baseline9Start = new MPPDate(file, DateTime.MinValue);
				task1.Baseline10Start = new MPPDate(file, DateTime.MinValue);
				task1.BaselineWork = new MPPWork(file, GetDouble(row, "TB_WORK"));
				task1.Baseline1Work = new MPPWork(file, 0L);
				task1.Baseline2Work = new MPPWork(file, 0L);
				task1.Baseline3Work = new MPPWork(file, 0L);
				task1.Baseline4Work = new MPPWork(file, 0L);
				task1.Baseline5Work = new MPPWork(file, 0L);
				task1.Baseline6Work = new MPPWork(file, 0L);
				task1.Baseline7Work = new MPPWork(file, 0L);
				task1.Baseline8Work = new MPPWork(file, 0L);
				task1.Baseline9Work = new MPPWork(file, 0L);
				task1.Baseline10Work = new MPPWork(file, 0L);
				task1.BCWP = new MPPCost(file, GetDouble(row, "TASK_BCWP"));
				task1.BCWS = new MPPCost(file, GetDouble(row, "TASK_BCWS"));
				task1.BookingType = new MPPBookingType(file, MPPBookingTypeEnum.Committed);
				task1.Confirmed = new MPPBool(file, false);
				task1.ConstraintDate = new MPPDate(file, GetDateTime(row, "TASK_CONSTRAINT_DATE"));
				task1.ConstraintType = new MPPConstraintType(file, GetInt32(row, "TASK_CONSTRAINT_TYPE"));
				task1.Contact = GetText(row, "TASK_CONTACT");
				task1.Cost = new MPPCost(file, GetDouble(row, "TASK_COST"));
				task1.CPI = new MPPNumber(file, GetDouble(row, "TASK_CPI"));
				task1.Created = new MPPDate(file, GetDateTime(row, "CREATED_DATE"));
				task1.Critical = new MPPBool(file, GetBool(row, "TASK_IS_CRITICAL"));
				task1.CV = new MPPCost(file, GetDouble(row, "TASK_CV"));
				// Cost variance percent is CV divided by BCWP, times 100, and is 0 when BCWP is
				// zero. For example, a CV of -50 with a BCWP of 200 gives -25.
				task1.CVPercent = new MPPPercent(file, task1.BCWP.Cost != 0.0M ? task1.CV.Cost / task1.BCWP.Cost * 100.0M : 0.0M);
				task1.Deadline = new MPPDate(file, GetDateTime(row, "TASK_DEADLINE"));
				task1.Estimated = new MPPBool(file, GetBool(row, "TASK_DUR_IS_EST"));
				// The estimated flag read just above is passed into Duration, so Estimated must be
				// assigned before this line.
				task1.Duration = new MPPDuration(file, (double)GetInt32(row, "TASK_DUR"), GetInt32(row, "TASK_DUR_FMT"), task1.Estimated.Bool ? true : false);
				task1.EAC = new MPPCost(file, GetDouble(row, "TASK_EAC"));
				task1.EarlyFinish = new MPPDate(file, GetDateTime(row, "TASK_EARLY_FINISH"));
				task1.EarlyStart = new MPPDate(file, GetDateTime(row, "TASK_EARLY_START"));
				task1.EarnedValueMethod = new MPPEarnedValueMethod(file, GetInt32(row, "TASK_EVMETHOD"));
				task1.EffortDriven = new MPPBool(file, GetBool(row, "TASK_IS_EFFORT_DRIVEN"));
				task1.ExternalTask = new MPPBool(file, GetBool(row, "TASK_IS_EXTERNAL"));
				task1.Finish = new MPPDate(file, GetDateTime(row, "TASK_FINISH_DATE"));
				task1.FinishSlack = new MPPDuration(file, (double)GetInt32(row, "TASK_FINISH_SLACK"), GetInt32(row, "TASK_DUR_FMT"));
				task1.FixedCost = new MPPCost(file, GetDouble(row, "TASK_FIXED_COST"));
				task1.FixedCostAccrual = new MPPAccrueType(GetInt32(row, "TASK_FIXED_COST_ACCRUAL"));
				task1.Flag1 = new MPPBool(file, false);
				task1.Flag2 = new MPPBool(file, false);
				task1.Flag3 = new MPPBool(file, false);
				task1.Flag4 = new MPPBool(file, false);
				task1.Flag5 = new MPPBool(file, false);
				task1.Flag6 = new MPPBool(file, false);
				task1.Flag7 = new MPPBool(file, false);
				task1.Flag8 = new MPPBool(file, false);
				task1.Flag9 = new MPPBool(file, false);
				task1.Flag10 = new MPPBool(file, false);
				task1.Flag11 = new MPPBool(file, false);
				task1.Flag12 = new MPPBool(file, false);
				task1.Flag13 = new MPPBool(file, false);
				task1.Flag14 = new MPPBool(file, false);
				task1.Flag15 = new MPPBool(file, false);
				task1.Flag16 = new MPPBool(file, false);
				task1.Flag17 = new MPPBool(file, false);
				task1.Flag18 = new MPPBool(file, false);
				task1.Flag19 = new MPPBool(file, false);
				task1.Flag20 = new MPPBool(file, false);
				task1.FreeSlack = new MPPDuration(file, (double)GetInt32(row, "TASK_FREE_SLACK"), GetInt32(row, "TASK_DUR_FMT"));
				task1.GroupBySummary = new MPPBool(file, false);
				task1.HideBar = new MPPBool(file, false);
				task1.Hyperlink = GetText(row, "TASK_HYPERLINK_FRIENDLY_NAME");
				task1.HyperlinkAddress = GetText(row, "TASK_HYPERLINK_ADDRESS");
				task1.HyperlinkSubAddress = GetText(row, "TASK_HYPERLINK_SUB_ADDRESS");
				task1.HyperlinkHref = !(task1.HyperlinkSubAddress == "") ? task1.HyperlinkAddress + "#" + task1.HyperlinkSubAddress : task1.HyperlinkAddress;
				task1.IgnoreResourceCalendar = new MPPBool(file, GetBool(row, "TASK_IGNORES_RES_CAL"));
				task1.IsNull = (bool)new MPPBool(file, GetBool(row, "TASK_IS_NULL"));
				// A task becomes a subproject only when TASK_IS_SUBPROJ is set and
				// TASK_EXT_PROJ_UID is a non-empty GUID.
				bool isSubproject = GetBool(row, "TASK_IS_SUBPROJ");
				Guid propValue = GetGuid(row, "TASK_EXT_PROJ_UID");
				if (isSubproject && propValue != Guid.Empty)
				{
					// isSubproject is reset so it records whether a matching project is found in
					// Projects. IsSubproject is provisionally true during the search and is
					// overwritten with the search result after the loop.
					isSubproject = false;
					task1.IsSubproject = (bool)new MPPBool(file, true);
					foreach (Project project in Projects.Values)
					{
						// On a match, the SubprojectInfo paths are all "<>/" followed by the
						// project's name; a project named X gives "<>/X". The info is registered
						// in file.SubProjectsInfo under the task's UniqueID, and the search stops
						// at the first match.
						if (project.UID == propValue)
						{
							isSubproject = true;
							task1.SubPrjInfo = new SubprojectInfo();
							task1.SubPrjInfo.mPath = "<>/" + project.Name;
							task1.SubPrjInfo.fileExists = true;
							task1.SubPrjInfo.SubProjectPath = task1.SubPrjInfo.mPath;
							task1.SubPrjInfo.ID = project.ID;
							task1.SubPrjInfo.SubProjectLocalPath = task1.SubPrjInfo.mPath;
							task1.SubprojectFile = task1.SubPrjInfo.mPath;
							task1.SubPrjInfo.TaskUniqueId = task1.UniqueID;
							// OldUniqueID is recorded only for tasks linked to a found subproject.
							task1.OldUniqueID = task1.UniqueID;
							file.SubProjectsInfo.Add((object)task1.UniqueID, (object)task1.SubPrjInfo);
							break;
						}
					}
					// When no project in Projects has the external GUID, the task ends up not
					// being a subproject and gets no SubprojectInfo.
					task1.IsSubproject = (bool)new MPPBool(file, isSubproject);
				}
				else
				{
					task1.IsSubproject = (bool)new MPPBool(file, false);
				}
				task1.LateFinish = new MPPDate(file, GetDateTime(row, "TASK_LATE_FINISH"));
				task1.LateStart = new MPPDate(file, GetDateTime(row, "TASK_LATE_START"));
				task1.LevelAssignments = new MPPBool(file, GetBool(row, "TASK_LEVELING_ADJUSTS_ASSN"));
				task1.LevelingCanSplit = new MPPBool(file, GetBool(row, "TASK_LEVELING_CAN_SPLIT"));
				task1.LevelingDelay = new MPPDuration(file, (double)GetInt32(row, "TASK_LEVELING_DELAY"), GetInt32(row, "TASK_LEVELING_DELAY_FMT"));
				task1.LinkedFields = new MPPBool(file, GetBool(row, "TASK_HAS_LINKED_FIELDS"));
				task1.Marked = new MPPBool(file, GetBool(row, "TASK_IS_MARKED"));
				task1.Milestone = new MPPBool(file, GetBool(row, "TASK_IS_MILESTONE"));
				task1.Name = GetText(row, "TASK_NAME");
				string notes = GetText(row, "TASK_NOTES");
				task1.NotesText = notes;
				task1.Notes = file.GetNotesRTF(notes);
				task1.Number1 = new MPPNumber(file, 0.0M);
				task1.Number2 = new MPPNumber(file, 0.0M);
				task1.Number3 = new MPPNumber(file, 0.0M);
				task1.Number4 = new MPPNumber(file, 0.0M);
				task1.Number5 = new MPPNumber(file, 0.0M);
				task1.Number6 = new MPPNumber(file, 0.0M);
				task1.Number7 = new MPPNumber(file, 0.0M);
				task1.Number8 = new MPPNumber(file, 0.0M);
				task1.Number9 = new MPPNumber(file, 0.0M);
				task1.Number10 = new MPPNumber(file, 0.0M);
				task1.Number11 = new MPPNumber(file, 0.0M);
				task1.Number12 = new MPPNumber(file, 0.0M);
				task1.Number13 = new MPPNumber(file, 0.0M);
				task1.Number14 = new MPPNumber(file, 0.0M);
				task1.Number15 = new MPPNumber(file, 0.0M);
				task1.Number16 = new MPPNumber(file, 0.0M);
				task1.Number17 = new MPPNumber(file, 0.0M);
				task1.Number18 = new MPPNumber(file, 0.0M);
				task1.Number19 = new MPPNumber(file, 0.0M);
				task1.Number20 = new MPPNumber(file, 0.0M);
				task1.OutlineCode1 = (string)null;
				task1.OutlineCode2 = (string)null;
				task1.OutlineCode3 = (string)null;
				task1.OutlineCode4 = (string)null;
				task1.OutlineCode5 = (string)null;
				task1.OutlineCode6 = (string)null;
				task1.OutlineCode7 = (string)null;
				task1.OutlineCode8 = (string)null;
				task1.OutlineCode9 = (string)null;
				task1.OutlineCode10 = (string)null;
				// The task whose ID is 0 is forced to outline level 0; every other task takes
				// TASK_OUTLINE_LEVEL. OutlineLevelOriginal keeps the level as read.
				task1.OutlineLevel = task1.ID == 0 ? 0 : GetInt32(row, "TASK_OUTLINE_LEVEL");
				task1.OutlineLevelOriginal = task1.OutlineLevel;
				task1.Overallocated = new MPPBool(file, GetBool(row, "TASK_IS_OVERALLOCATED"));
				task1.OutlineNumber = GetText(row, "TASK_OUTLINE_NUM");
				task1.OvertimeCost = new MPPCost(file, GetDouble(row, "TASK_OVT_COST"));
				task1.OvertimeWork = new MPPWork(file, GetDouble(row, "TASK_OVT_WORK"));
				task1.PercentComplete = new MPPPercent(file, GetDecimal(row, "TASK_PCT_COMP"));
				task1.PercentWorkComplete = new MPPPercent(file, GetDecimal(row, "TASK_PCT_WORK_COMP"));
				task1.PhysicalPercentComplete = new MPPPercent(file, GetDecimal(row, "TASK_PHY_PCT_COMP"));
				// Predecessors and Successors start empty and are filled later by the dependency
				// pass through addPredecessor and addSuccessor.
				task1.Predecessors = new MPPRelationList();
				task1.PreleveledFinish = new MPPDate(file, GetDateTime(row, "TASK_PRELEVELED_FINISH"));
				task1.PreleveledStart = new MPPDate(file, GetDateTime(row, "TASK_PRELEVELED_START"));
				task1.Priority = GetInt32(row, "TASK_PRIORITY");
				task1.Project = "";
				task1.Recurring = new MPPBool(file, GetBool(row, "TASK_IS_RECURRING"));
				task1.RegularWork = new MPPWork(file, GetDouble(row, "TASK_REG_WORK"));
				task1.RemainingCost = new MPPCost(file, GetDouble(row, "TASK_REM_COST"));
				task1.RemainingDuration = new MPPDuration(file, (double)GetInt32(row, "TASK_REM_DUR"), GetInt32(row, "TASK_DUR_FMT"));
				task1.RemainingOvertimeCost = new MPPCost(file, GetDouble(row, "TASK_REM_OVT_COST"));
				task1.RemainingOvertimeWork = new MPPWork(file, GetDouble(row, "TASK_REM_OVT_WORK"));
				task1.RemainingWork = new MPPWork(file, GetDouble(row, "TASK_REM_WORK"));
				task1.Resume = new MPPDate(file, GetDateTime(row, "TASK_RESUME_DATE"));
				task1.ResponsePending = new MPPBool(file, false);
				task1.Resume = new MPPDate(file, GetDateTime(row, "TASK_RESUME_DATE"));
				task1.Rollup = new MPPBool(file, GetBool(row, "TASK_IS_ROLLED_UP"));
				task1.SPI = new MPPNumber(file, GetDouble(row, "TASK_SPI"));
				task1.Start = new MPPDate(file, GetDateTime(row, "TASK_START_DATE"));
				task1.StartSlack = new MPPDuration(file, (double)GetInt32(row, "TASK_START_SLACK"), GetInt32(row, "TASK_DUR_FMT"));
				task1.Start1 = new MPPDate(file, DateTime.MinValue);
				task1.Start2 = new MPPDate(file, DateTime.MinValue);
				task1.Start3 = new MPPDate(file, DateTime.MinValue);
				task1.Start4 = new MPPDate(file, DateTime.MinValue);
				task1.Start5 = new MPPDate(file, DateTime.MinValue);
				task1.Start6 = new MPPDate(file, DateTime.MinValue);
				task1.Start7 = new MPPDate(file, DateTime.MinValue);
				task1.Start8 = new MPPDate(file, DateTime.MinValue);
				task1.Start9 = new MPPDate(file, DateTime.MinValue);
				task1.Start10 = new MPPDate(file, DateTime.MinValue);
				task1.Stop = new MPPDate(file, GetDateTime(row, "TASK_STOP_DATE"));
				task1.SubprojectFile = "";
				task1.SubprojectReadonly = new MPPBool(file, GetBool(row, "TASK_IS_READONLY_SUBPROJ"));
				task1.Successors = new MPPRelationList();
				task1.Summary = new MPPBool(file, GetBool(row, "TASK_IS_SUMMARY"));
				task1.SV = new MPPCost(file, GetDouble(row, "TASK_SV"));
				// Schedule variance percent is SV divided by BCWS, times 100, and is 0 when BCWS
				// is zero. For example, an SV of 30 with a BCWS of 120 gives 25.
				task1.SVPercent = new MPPPercent(file, task1.BCWS.Cost != 0.0M ? task1.SV.Cost / task1.BCWS.Cost * 100.0M : 0.0M);
				task1.TeamStatusPending = new MPPBool(file, false);
				task1.Text1 = "";
				task1.Text2 = "";
				task1.Text3 = "";
				task1.Text4 = "";
				task1.Text5 = "";
				task1.Text6 = "";
				task1.Text7 = "";
				task1.Text8 = "";
				task1.Text9 = "";
				task1.Text10 = "";
				task1.Text11 = "";
				task1.Text12 = "";
				task1.Text13 = "";
				task1.Text14 = "";
				task1.Text15 = "";
				task1.Text16 = "";
				task1.Text17 = "";
				task1.Text18 = "";
				task1.Text19 = "";
				task1.Text20 = "";
				task1.Text21 = "";
				task1.Text22 = "";
				task1.Text23 = "";
				task1.Text24 = "";
				task1.Text25 = "";
				task1.Text26 = "";
				task1.Text27 = "";
				task1.Text28 = "";
				task1.Text29 = "";
				task1.Text30 = "";
				task1.TotalSlack = new MPPDuration(file, (double)GetInt32(row, "TASK_TOTAL_SLACK"), GetInt32(row, "TASK_DUR_FMT"));
				task1.Type = new MPPTaskType(file, GetInt32(row, "TASK_TYPE"));
				// The UniqueID-based relation properties take the Predecessors and Successors
				// values assigned above. The WBS-based ones below do the same.
				task1.UniqueIDPredecessors = task1.Predecessors;
				task1.UniqueIDSuccessors = task1.Successors;
				task1.UpdateNeeded = new MPPBool(file, false);
				task1.VAC = new MPPCost(file, GetDouble(row, "TASK_VAC"));
				string wbs = GetText(row, "TASK_WBS");
				// An empty or null WBS text is stored as null in CustomWBS, not as an empty
				// string.
				task1.CustomWBS = wbs == "" || wbs == null || wbs == string.Empty ? (string)null : wbs;
				task1.WBSPredecessors = task1.Predecessors;
				task1.WBSSuccessors = task1.Successors;
				task1.Work = new MPPWork(file, GetDouble(row, "TASK_WORK"));
				// While IsFirst is still set, the task with UniqueID 0 supplies the project
				// priority. StartSoon is true when its constraint is As Soon As Possible.
				if (task1.UniqueID == 0 && file.ProjectHeader.IsFirst)
				{
					file.ProjectHeader.Priority = task1.Priority;
					file.ProjectHeader.StartSoon = task1.ConstraintType.Type == ConstraintTypeEnum.AsSoonAsPossible;
				}
				// Each non-null task with a non-negative UniqueID widens the project's date range
				// and clears IsFirst. Null tasks never affect the project dates.
				if (task1.UniqueID >= 0 && !task1.IsNull)
				{
					file.ProjectHeader.IsFirst = false;
					// A header date whose year is before 1980 counts as unset and is seeded from
					// the first task that reaches it. After that, StartDate only moves earlier and
					// FinishDate only moves later.
					if (file.ProjectHeader.StartDate.Year < 1980)
						file.ProjectHeader.StartDate = task1.Start.Date;
					if (file.ProjectHeader.FinishDate.Year < 1980)
						file.ProjectHeader.FinishDate = task1.Finish.Date;
					if (task1.Start.Date.Ticks < file.ProjectHeader.StartDate.Ticks)
						file.ProjectHeader.StartDate = task1.Start.Date;
					if (task1.Finish.Date.Ticks > file.ProjectHeader.FinishDate.Ticks)
						file.ProjectHeader.FinishDate = task1.Finish.Date;
					// Actual dates take part only when the task's date is valid. ActualStart keeps
					// the earliest valid actual start, and ActualFinish keeps the latest valid
					// actual finish.
					if (task1.ActualStart.IsValid())
					{
						if (file.ProjectHeader.ActualStart.Year < 1980)
							file.ProjectHeader.ActualStart = task1.ActualStart.Date;
						if (task1.ActualStart.Date.Ticks < file.ProjectHeader.ActualStart.Ticks)
							file.ProjectHeader.ActualStart = task1.ActualStart.Date;
					}
					// BaselineStart is first seeded from StartDate. It is then pulled down to
					// StartDate and to any earlier valid task baseline start, so it never ends up
					// after StartDate.
					if (file.ProjectHeader.BaselineStart.Year < 1980)
						file.ProjectHeader.BaselineStart = file.ProjectHeader.StartDate;
					if (file.ProjectHeader.StartDate.Ticks < file.ProjectHeader.BaselineStart.Ticks)
						file.ProjectHeader.BaselineStart = file.ProjectHeader.StartDate;
					if (task1.BaselineStart.IsValid() && task1.BaselineStart.Date.Ticks < file.ProjectHeader.BaselineStart.Ticks)
						file.ProjectHeader.BaselineStart = task1.BaselineStart.Date;
					if (task1.ActualFinish.IsValid())
					{
						if (file.ProjectHeader.ActualFinish.Year < 1980)
							file.ProjectHeader.ActualFinish = task1.ActualFinish.Date;
						if (task1.ActualFinish.Date.Ticks > file.ProjectHeader.ActualFinish.Ticks)
							file.ProjectHeader.ActualFinish = task1.ActualFinish.Date;
					}
					// Mirrors the start logic. BaselineFinish is seeded from FinishDate, then
					// raised to FinishDate and to any later valid task baseline finish, so it
					// never ends up before FinishDate.
					if (file.ProjectHeader.BaselineFinish.Year < 1980)
						file.ProjectHeader.BaselineFinish = file.ProjectHeader.FinishDate;
					if (file.ProjectHeader.FinishDate.Ticks > file.ProjectHeader.BaselineFinish.Ticks)
						file.ProjectHeader.BaselineFinish = file.ProjectHeader.FinishDate;
					if (task1.BaselineFinish.IsValid() && task1.BaselineFinish.Date.Ticks > file.ProjectHeader.BaselineFinish.Ticks)
						file.ProjectHeader.BaselineFinish = task1.BaselineFinish.Date;
				}
			}
			// AllTasks is sorted with TaskComparer before the index maps are rebuilt. The backward
			// walk below depends on this order to find each null task's neighbour.
			TaskComparer comparer = new TaskComparer();
			file.AllTasks.Sort(comparer);
			// Both lookup maps are rebuilt from scratch: TasksUniqueIDs keyed by UniqueID, and
			// TasksIDs keyed by ID.
			file.TasksUniqueIDs = new SortedList();
			file.TasksIDs = new global::ValdeTra.Support.Collections.SortedList<int, Task>();
			int outlineLevel = 0;
			task2 = null;
			// The sorted list is walked from its end. The ContainsKey guards keep the first task
			// seen for a key, so for duplicate ids the one later in sorted order is the one
			// indexed.
			for (int index = file.AllTasks.Count - 1; index >= 0; --index)
			{
				task2 = (Task)file.AllTasks[index];
				if (!file.TasksUniqueIDs.ContainsKey((object)task2.UniqueID))
					file.TasksUniqueIDs.Add((object)task2.UniqueID, (object)task2);
				if (!file.TasksIDs.ContainsKey(task2.ID))
					file.TasksIDs.Add(task2.ID, task2);

				// A null task takes the outline level of the nearest non-null task after it in
				// sorted order, or 0 if none follows. For example, for the order A (level 2),
				// null, B (level 3), the null task gets 3.
				if (task2.IsNull)
				{
					task2.OutlineLevel = outlineLevel;
					MPPBool falseValue;
					// A null task's flags are all set to false. Its durations and costs are set to
					// zero, its start, finish and baseline dates to the project StartDate, its
					// deadline to DateTime.MinValue, and its name to empty.
					task2.Critical = falseValue = task2.Milestone = task2.Marked = new MPPBool(file, false);
					task2.Rollup = task2.Summary = falseValue;
					task2.HideBar = falseValue;
					task2.BaselineDuration = task2.Duration = new MPPDuration(file, 0.0, 0);
					MPPDate projectStart = task2.Start = task2.Finish = new MPPDate(file, file.ProjectHeader.StartDate);
					task2.BaselineFinish = projectStart;
					task2.BaselineStart = projectStart;
					task2.Deadline = new MPPDate(file, DateTime.MinValue);
					task2.Name = "";
					task2.Priority = 0;
					task2.Type = new MPPTaskType(file, 0);
					task2.BaselineCost = task2.Cost = new MPPCost(file, 0L);
				}
				else
					outlineLevel = task2.OutlineLevel;
			}

			// Task custom fields use the same value selection and cost conversion as the resource
			// pass, with ClassType.Task. Because this pass runs after the null-task reset, values
			// it sets on null tasks are not cleared.
			foreach (global::EltaVo.PSIProject.ProjectDataSet.TaskCustomFieldsRow row8 in projectData.TaskCustomFields)
			{
				row = (DataRow)row8;
				task1 = (Task)taskList[row8.TASK_UID];
				propid = row8.MD_PROP_ID & (int)ushort.MaxValue;
				value = (object)null;
				if (!row8.IsDATE_VALUENull())
				{
					value = (object)new MPPDate(file, GetDateTime(row, "DATE_VALUE"));
				}
				else if (!row8.IsDUR_VALUENull())
				{
					value = (object)new MPPDuration(file, (double)GetInt32(row, "DUR_VALUE"), GetInt32(row, "DUR_FMT"));
				}
				else if (!row8.IsFLAG_VALUENull())
				{
					value = (object)new MPPBool(file, GetBool(row, "FLAG_VALUE"));
				}
				else if (!row8.IsNUM_VALUENull())
				{
					value = (object)new MPPNumber(file, GetDecimal(row, "NUM_VALUE"));
				}
				else if (!row8.IsTEXT_VALUENull())
				{
					value = (object)GetText(row, "TEXT_VALUE");
				}
				if (value != null)
				{
					Type type = MPPFields.GetType(propid, ClassType.Task);
					if (type != value.GetType())
					{
						value = (object)null;
						if (type == typeof(MPPCost) && !row8.IsNUM_VALUENull())
						{
							value = (object)new MPPCost(file, GetDecimal(row, "NUM_VALUE") / 100M);
						}
					}
					if (value != null)
					{
						MPPFields.SetTaskPropertyValue(propid, task1, value);
					}
				}
			}
			file.RaiseLoadProgressChanged(50);

			// Each Dependency row links two tasks found in taskList. The successor gets a
			// predecessor relation and the predecessor gets a successor relation, both with the
			// same type and lag.
			foreach (global::EltaVo.PSIProject.ProjectDataSet.DependencyRow row9 in projectData.Dependency)
			{
				row = (DataRow)row9;
				task2 = (Task)taskList[row9.LINK_PRED_UID];
				task3 = (Task)taskList[row9.LINK_SUCC_UID];
				// LINK_TYPE is cast directly to RelationEnum, so the stored integer must match
				// that enum's values.
				int propId = GetInt32(row, "LINK_TYPE");
				MPPRelation mppRelation1 = task3.addPredecessor(task2, file);
				mppRelation1.Type = (RelationEnum)propId;
				// As with the rate format, only the low five bits of LINK_LAG_FMT are used as the
				// lag's format code.
				mppRelation1.Duration = new MPPDuration(file, (double)GetInt32(row, "LINK_LAG"), GetInt32(row, "LINK_LAG_FMT") & 31);
				MPPRelation mppRelation2 = task2.addSuccessor(task3, file);
				mppRelation2.Type = (RelationEnum)propId;
				mppRelation2.Duration = new MPPDuration(file, (double)GetInt32(row, "LINK_LAG"), GetInt32(row, "LINK_LAG_FMT") & 31);
			}
			file.RaiseLoadProgressChanged(55);
			// Counts assignments as they are created and gives each one its AssignmentUniqueID,
			// starting at 0.
			int assignmentCounter = 0;

			foreach (object obj in projectData.Assignment)
			{
				global::EltaVo.PSIProject.ProjectDataSet.AssignmentRow _p = (global::EltaVo.PSIProject.ProjectDataSet.AssignmentRow)obj;

				taskGuid = GetGuid((DataRow)_p, "TASK_UID");
				
				resourceGuid = GetGuid((DataRow)_p, "RES_UID");


				// Contains guards both lookups. A row whose task is not in taskList is skipped
				// entirely. A row whose resource is missing still creates an assignment, but with
				// no resource.
				task1 = taskList.Contains(taskGuid)? (Task)taskList[taskGuid] : null;
				resource = resourceList.Contains(resourceGuid) ? (Resource)resourceList[resourceGuid] : null;
				if (task1 != null)
				{
					if (resource != null)
					{
						assignment = task1.addResourceAssignment(resource);
						resource.addResourceAssignment(assignment);
						// Work resources schedule the assignment on their own calendar. Other
						// resource types, and assignments without a resource, use the project
						// calendar.
						mpxCalendar = resource.Type.ResourceType == MPPResourceTypeEnum.Work ? resource.ResourceCalendar : file.GetProjectCalendar();
					}
					else
					{
						assignment = task1.addResourceAssignment();
						mpxCalendar = file.GetProjectCalendar();
					}
					// The post-increment gives the first assignment id 0 and leaves the counter at
					// 1. The AssignmentsByAssignID key below is read after the increment, so an
					// assignment with id n is stored under key n + 1.
					assignment.AssignmentUniqueID = assignmentCounter++;
					assignment.ActualCost = new MPPCost(file, GetDouble((DataRow)_p, "ASSN_ACT_COST"));
					assignment.ActualFinish = new MPPDate(file, GetDateTime((DataRow)_p, "ASSN_ACT_FINISH"));
					assignment.ActualStart = new MPPDate(file, GetDateTime((DataRow)_p, "ASSN_ACT_START"));
					assignment.ActualWork = new MPPWork(file, GetDouble((DataRow)_p, "ASSN_ACT_WORK"), assignment.Resource);
					assignment.BaselineCost = new MPPCost(file, GetDouble((DataRow)_p, "AB_COST"));
					assignment.BaselineFinish = new MPPDate(file, GetDateTime((DataRow)_p, "AB_FINISH"));
					assignment.BaselineStart = new MPPDate(file, GetDateTime((DataRow)_p, "AB_START"));
					assignment.BaselineWork = new MPPWork(file, GetDouble((DataRow)_p, "AB_WORK"), assignment.Resource);
					assignment.Calendar = mpxCalendar;
					assignment.Cost = new MPPCost(file, GetDouble((DataRow)_p, "ASSN_COST"));
					assignment.Created = new MPPDate(file, GetDateTime((DataRow)_p, "CREATED_DATE"));
					assignment.Delay = new MPPDuration(file, (double)GetInt32((DataRow)_p, "ASSN_DELAY"), GetInt32((DataRow)_p, "ASSN_DELAY_FMT"));
					assignment.Finish = new MPPDate(file, GetDateTime((DataRow)_p, "ASSN_FINISH_DATE"));
					assignment.LinkedFields = new MPPBool(file, GetBool((DataRow)_p, "ASSN_HAS_LINKED_FIELDS"));
					string notes = GetText((DataRow)_p, "ASSN_NOTES");
					assignment.NotesText = notes;
					assignment.Notes = file.GetNotesRTF(notes);
					assignment.OvertimeWork = new MPPWork(file, GetDouble((DataRow)_p, "ASSN_OVT_WORK"));
					assignment.resumeDate = GetDateTime((DataRow)_p, "ASSN_RESUME_DATE");
					assignment.Start = new MPPDate(file, GetDateTime((DataRow)_p, "ASSN_START_DATE"));
					// ASSN_UNITS is divided by 100 before it becomes a percent, and
					// AssignmentPeakUnits divides the resulting Percent by 100 again. For example,
					// if Percent reads back 100, peak units are 1.
					assignment.Units = new MPPPercent(file, (double)GetDouble((DataRow)_p, "ASSN_UNITS") / 100.0);
					assignment.AssignmentPeakUnits = assignment.Units.Percent / 100M;
					assignment.Work = new MPPWork(file, GetDouble((DataRow)_p, "ASSN_WORK"), assignment.Resource);
					assignment.WorkContour = new MPPWorkContour(file, GetInt32((DataRow)_p, "ASSN_WORK_CONTOUR"));
					if (!file.AssignmentsByAssignID.ContainsKey((object)assignmentCounter))
						file.AssignmentsByAssignID.Add((object)assignmentCounter, (object)assignment);
				}
			}

			// Runs only after tasks, relations and assignments are all in place, because it
			// receives the completed file.
			reprocessTaskData(file);
			file.RaiseLoadProgressChanged(75);
		}
    }
}
