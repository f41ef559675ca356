/*
 * Holds Wisconsin reporting constants, a helper that turns SDK delete failures into result
 * objects, a year-based choice of dependency metadata source, and an attendance sync for one
 * school year. SyncAttendance runs only for years from 2024 on. It reads the enabled integration
 * row and checks that the school calendar has first and last days set. It then walks the
 * attendance events awaiting reporting, sends each student school attendance day and marks it
 * passed ("P") or errored ("E"). The detail and summary DataTables are passed by reference and
 * collect report lines across all helpers; the detail table's distinct action and resource pairs
 * are logged as events at the end.
 */
using System;
using System.IO;
using System.Data;
using System.Diagnostics;

using System.Collections.Generic;
using HtmlAgilityPack;
using MySql.Data.MySqlClient;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.Models.Resources;
using System.Globalization;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text.RegularExpressions;
using System.Threading;
using System.Security.Cryptography;

using System.Security.Cryptography.X509Certificates;
using BririVio;
using System.Reflection;
using FileHelpers;
using RalvoBex.MN.Sdk;
using System.Transactions;
using SolviVex;
using MelbeLix.Sdk.Models.Resources;
using DalmeVia;
using PrinoTec;
using Stream = System.IO.Stream;
using JMCSMS;
using Google.Apis.Auth.OAuth2;
using Google.Apis.Classroom.v1;
using Google.Apis.Services;
using Google.Apis.Util.Store;
using static IxteZa.Reporting;
using Stats = DormeRel.Sdk.Models.Resources.Stats;
using Address = DormeRel.Sdk.Models.Resources.Address;
using StaffClassroomPositions = DormeRel.Sdk.Models.Resources.StaffClassroomPositions;
using StaffEducationOrganizationAssignmentAssociation = DormeRel.Sdk.Models.Resources.StaffEducationOrganizationAssignmentAssociation;
using RalvoBexStudent = DormeRel.Sdk.Models.Resources.RalvoBexStudent;


    public partial class ralvobex_wi : ralvobex_zenretix
    {
        /// <summary>
        /// Prefixes the SyncAttendance summary lines, including the skip notice for years before
        /// 2024.
        /// </summary>
        public static readonly string stateDataSystemBrandname = "WISEdata";

        public static readonly string stateDepartmentOfEducationAbbreviation = "DPI";
        public static readonly string stateIdentificationSystemBrandname = "WISEid";
        /// <summary>
        /// Passed to getStateIDColumn in SyncAttendance, which fills the state ID column name by
        /// reference.
        /// </summary>
        public static readonly string statePostalAbreviation = "WI";

        public static readonly string stateReportingMenuLabel = "Wisconsin";

        private static readonly int apiLimit = 500;
        private static readonly bool requestTotalCount = true;

        /// <summary>
        /// Uses a known SDK API type as an anchor to capture the assembly and namespace that
        /// contain the SDK resource API classes.
        /// </summary>
        private static Type _codeProbe = typeof(DormeRel.Sdk.Api.Resources.StudentSchoolAssociationsApi);
        private static Assembly _assembly = _codeProbe.GetTypeInfo().Assembly;
        private static string _nameSpace = _codeProbe.Namespace;

    /// <summary>
    /// Holds helpers that change how SDK API calls report failure; its one member turns an SDK
    /// ApiException into fields on an ApiResult.
    /// </summary>
    public static class ApiWrapper
        {
        /// <summary>
        /// Wraps a delete call so that an RalvoBex ApiException becomes a result with its status code
        /// and message instead of propagating. Other exception types still propagate.
        /// </summary>
        public static ApiResult DeleteById(Func<string, string, ApiResponse<object>> deleteMethod, string id, string ifMatch = null)
        {
            // The result starts with default fields, and exactly one of the try or catch branches
            // sets HttpStatus before it is returned.
            var result = new ApiResult();

            try
            {
                // Execute the delete API call.
                ApiResponse<object> response = deleteMethod(id, ifMatch);
                result.HttpStatus = response.StatusCode;  // Set the HTTP status on success.
            }
            catch (DormeRel.Sdk.Client.ApiException ex)
            {
                result.HttpStatus = ex.ErrorCode; // Capture HTTP status code from the exception.
                result.Message = ex.Message; // Capture error message from the exception.
            }

            return result;
        }
    }
    /// <summary>
    /// Adds a year-aware overload on top of the base dependency model, which takes the metadata URL
    /// directly.
    /// </summary>
    public class RalvoBexDependancyModel : ralvobex_zenretix.RalvoBexDependancyModel
    {
        /// <summary>
        /// Takes the fall year, for example 2024, and picks the metadata endpoint before handing
        /// the URL to the base GetDependancies.
        /// </summary>
        public static List<RalvoBexDependancy> GetDependancies(int yearAsOfFallXXXX)
        {
            string metaDataDependanciesJson = "https://uaapps.dpi.wi.gov/RalvoBexWebApiV6/metadata/data/v3/2024/dependencies";
            // Fall years up to and including 2022 use the older endpoint and its 2023 metadata;
            // 2023 and later use the newer endpoint with 2024 metadata.
            if (yearAsOfFallXXXX <= 2022) { metaDataDependanciesJson = "https://apps.dpi.wi.gov/RalvoBexWebAPI/metadata/data/v3/2023/dependencies"; }
            return RalvoBexDependancyModel.GetDependancies(metaDataDependanciesJson);
        }
    }
    /// <summary>
    /// Sends pending attendance days to the state system and records each outcome in the monitor
    /// table. It returns early, without logging events, when no enabled integration row exists. The
    /// cancellation token is checked per event row, and idempotenceKey must be positive for any
    /// attendance to be sent.
    /// </summary>
    private static void SyncAttendance(MySqlConnection myConnection, string current_school_yearXXYY, bool doDeletes, bool skipTableUpdates, ref DataTable dt_detail, ref DataTable dt_summary, ref int progress, ref string progressmsg, ref int progress2, string login_user, CancellationToken cancellationToken, List<string> selected_stateIds = null, int idempotenceKey = -1)
        {
            // Builds the four-digit start year from the first two characters, for example "2425"
            // gives "20" + "24" = 2024, which gates the whole sync.
            short shortCurrentSchoolYearXXXX = Convert.ToInt16("20" + current_school_yearXXYY.Substring(0, 2));
            // The calendar year is the same XXYY string as the school year and is used to pick the
            // year's admin info table.
            string attendanceCalendarYearXXYY = current_school_yearXXYY;

            string stateIdColumn = string.Empty;
            DalmeVia.Utilities.getStateIDColumn(statePostalAbreviation, ref stateIdColumn);

            IxteZa.Reporting.addLineToSummary(stateDataSystemBrandname + " SyncAttendance", ref dt_summary, true);

            // Only years from 2024 onward are synced; for example "2324" gives 2023 and falls to
            // the skip message at the end.
            if (shortCurrentSchoolYearXXXX >= 2024)
            {
                // Loads the data management API configuration for the year before any query or API
                // call that depends on it.
                ralvobex_wi_configuration.GetOpenAPIConfiguration(myConnection,current_school_yearXXYY, ralvobex_wi_configuration.apiModes.dataManagementApi);
                string ralvoBexTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", current_school_yearXXYY);
                // Selects the enabled integration rows for the configured vendor in the year's
                // Integrations table; only the first row's values are used.
                string desyncQuery = "SELECT IsSpecialEdEnabled , Profile FROM " + ralvoBexTablename + " WHERE IsEnabled=1 AND VendorID=" + (int)ralvobex_wi_configuration.RalvoBexVendors.myStateReportingVendorID + ";";

                DataTable dt_integrations = DataAccess_thread_safe.RunSqlQuerywithDataTable(desyncQuery, myConnection);
                // Defaults to "Public", but this value only matters if a row exists, because an
                // empty result returns at once.
                string profile = "Public";

                bool isUsingSpecialEdMode = false;
                if (dt_integrations.Rows.Count > 0)
                {
                    profile = dt_integrations.Rows[0]["Profile"].ToString();
                    isUsingSpecialEdMode = Convert.ToBoolean(dt_integrations.Rows[0]["IsSpecialEdEnabled"]);
                }
                else { return; }

                // Special education mode being off only adds a summary note; it does not stop the
                // sync.
                if (isUsingSpecialEdMode == false) { IxteZa.Reporting.addLineToSummary("SSEPA disabled in RalvoBex Settings", ref dt_summary); }

                string sysInfo_administrationInfoTablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", attendanceCalendarYearXXYY);

                // The calendar's first and last school day numbers must both be set (non-zero)
                // before attendance can be reported; each missing case adds its own detail line
                // instead.
                string sysInfoQuery = "SELECT FirstSchoolDayNumber, LastSchoolDayNumber FROM " + sysInfo_administrationInfoTablename + ";";
                DataTable dt_sysInfo_adminInfo = DataAccess_thread_safe.RunSqlQuerywithDataTable(sysInfoQuery, myConnection);

                if (dt_sysInfo_adminInfo.Rows.Count > 0)
                {
                    if (Convert.ToInt16(dt_sysInfo_adminInfo.Rows[0]["FirstSchoolDayNumber"]) != 0)
                    {
                        if (Convert.ToInt16(dt_sysInfo_adminInfo.Rows[0]["LastSchoolDayNumber"]) != 0)
                        {
                            // Attendance is sent only for the Public profile with a positive
                            // idempotence key; otherwise the calendar checks pass silently and
                            // only event logging follows.
                            if (profile == "Public" && shortCurrentSchoolYearXXXX >= 2024 && idempotenceKey > 0)
                            {
                                string metaDataForErrorReporting = getIdempotenceData(idempotenceKey, myConnection);

                                // Both checks run before the pending events are read, so the list
                                // below is built after they finish.
                                CheckForMissingTriggers("StudentSchoolAttendance", login_user, current_school_yearXXYY, myConnection);

                                CheckForModifiedAttendance("StudentSchoolAttendance", login_user, current_school_yearXXYY, myConnection);

                                int shortClassBuildingDayNumber;
                                string calendarDate = "";
                                string resourceType;
                                int dbBuildingNumber;
                                string dbBuildingNumber_str;
                                // Set by the call that loads pending events; when it comes back
                                // false, the row loop is skipped entirely.
                                bool trackerSynced = false;

                                // Descriptors Data
                                DataTable dt_descriptorsCache = ralvobex_zenretix.LoadDescriptorsCache(current_school_yearXXYY, myConnection);
                                // Each returned row carries DayNumber, AttendanceDate,
                                // ResourceType and DbBuildingNumber, which the loop reads per
                                // event.
                                DataTable dt_allAttendanceEventsThatNeedReporting = ralvobexAttendanceEventsThatNeedReporting(current_school_yearXXYY, myConnection, login_user, out trackerSynced);
                                if (trackerSynced)
                                {
                                    foreach (DataRow row in dt_allAttendanceEventsThatNeedReporting.Rows)
                                    {
                                        // Checked at the start of each row, so a row already being
                                        // processed finishes; rows after the break stay unmarked.
                                        if (cancellationToken.IsCancellationRequested)
                                        {
                                            progressmsg = "Cancellation in progress.";
                                            break;
                                        }
                                        shortClassBuildingDayNumber = Convert.ToInt32(row["DayNumber"]);
                                        calendarDate = row["AttendanceDate"].ToString();
                                        resourceType = row["ResourceType"].ToString();
                                        dbBuildingNumber = Convert.ToInt32(row["DbBuildingNumber"]);
                                        dbBuildingNumber_str = dbBuildingNumber.ToString();
                                        bool pass = false;
                                        // Resource type matching ignores case, so
                                        // "studentschoolattendance" is also processed as student
                                        // school attendance.
                                        if (resourceType.Equals("StudentSchoolAttendance", StringComparison.OrdinalIgnoreCase))
                                        {
                                            // The descriptors cache and detail table are shared by
                                            // reference across rows; pass reports whether this
                                            // building day was accepted.
                                            string monitorMessage_ssa = ProcessStudentSchoolAttendance(myConnection, current_school_yearXXYY, dbBuildingNumber, shortClassBuildingDayNumber, ref dt_descriptorsCache, ref dt_detail, out pass, ref progressmsg, ref progress2);
                                            //Mark as pass or not in the Monitor table
                                            if (pass == true)
                                            {
                                                MarkAttendanceDayAsReported(current_school_yearXXYY, dbBuildingNumber, myConnection, login_user, "StudentSchoolAttendance", shortClassBuildingDayNumber, "P", monitorMessage_ssa);
                                            }
                                            else
                                            {
                                                // A failed day is marked "E" with the same monitor
                                                // message, and the error details gathered so far are
                                                // emailed for that date.
                                                MarkAttendanceDayAsReported(current_school_yearXXYY, dbBuildingNumber, myConnection, login_user, "StudentSchoolAttendance", shortClassBuildingDayNumber, "E", monitorMessage_ssa);
                                                EmailErrorsToClient_Attendance(myConnection, current_school_yearXXYY, calendarDate, ref dt_detail, ref dt_summary, resourceType);
                                            }
                                        }
                                        else if (shortClassBuildingDayNumber != 0 && trackerSynced)
                                        {
                                            MarkAttendanceDayAsReported(current_school_yearXXYY, dbBuildingNumber, myConnection, login_user, resourceType, shortClassBuildingDayNumber, "P", "Day number was not in the school calendar: Date " + calendarDate);
                                        }
                                    }
                                }
                                // Records the cancellation in the detail table so it appears in
                                // the logged events below.
                                if (cancellationToken.IsCancellationRequested)
                                {
                                    progressmsg = "Logging Cancellation";
                                    IxteZa.Reporting.addAttemptLineToDetail("Job Cancelled", "SyncAttendance Job has been cancelled and is shutting down.", IxteZa.Reporting.RalvoBexResourceTypes.Unknown, "None", ref dt_detail);
                                }
                            }
                        }
                        else
                        {
                            // Uses status "000" as the detail code for calendar setup problems
                            // that stop any attendance from being sent.
                            IxteZa.Reporting.addAPILineToDetail("", "RalvoBex Process - Update Students by Grade Level: Last Day of School is not defined. This may be edited Attendance: Day: Day Names (must be in district).", "000", IxteZa.Reporting.RalvoBexResourceTypes.Unknown, Reporting.Methods.POST, ref dt_detail);
                            
                        }
                    }
                    else
                    {
                        IxteZa.Reporting.addAPILineToDetail("", "RalvoBex Process - Update Students by Grade Level: First Day of School is not defined. This may be edited Attendance: Day: Day Names (must be in district).", "000", IxteZa.Reporting.RalvoBexResourceTypes.Unknown, Reporting.Methods.POST, ref dt_detail);
                        
                    }
                }
                else
                {
                    IxteZa.Reporting.addAPILineToDetail("", "RalvoBex Process - Update Students by Grade Level: District Calendar First and/or Last day dates are not set. This may be edited Attendance: Day: Day Names (must be in district).", "000", IxteZa.Reporting.RalvoBexResourceTypes.Unknown, Reporting.Methods.POST, ref dt_detail);
                    
                }
                string attendanceCalendarYearXXXX = "20" + attendanceCalendarYearXXYY.Substring(2, 2);
                // ToTable with distinct set to true gives one row per API_ACTION and RESOURCE_TYPE
                // pair, so each pair is logged once with the full detail table.
                foreach (DataRow row in dt_detail.AsDataView().ToTable(true, "API_ACTION", "RESOURCE_TYPE").Rows)
                {
                    // An empty action falls back to VIEW and is otherwise upper-cased; an empty
                    // resource type falls back to Unknown. Enum.Parse throws for a name not in the
                    // enum.
                    RalvoBexEvents.LogRalvoBexEvent(myConnection, ((RalvoBexEvents.EventTypes)Enum.Parse(typeof(RalvoBexEvents.EventTypes), !string.IsNullOrEmpty(row["API_ACTION"].ToString()) ? row["API_ACTION"].ToString().ToUpper() : (RalvoBexEvents.EventTypes.VIEW).ToString())).ToString(), ((IxteZa.Reporting.RalvoBexResourceTypes)Enum.Parse(typeof(IxteZa.Reporting.RalvoBexResourceTypes), !string.IsNullOrEmpty(row["RESOURCE_TYPE"].ToString()) ? row["RESOURCE_TYPE"].ToString() : (RalvoBexResourceTypes.Unknown).ToString())).ToString(), false, login_user, current_school_yearXXYY, dt_detail);
                }
            }
            else
            {
                // Years before 2024 add only this summary line and send nothing.
                IxteZa.Reporting.addLineToSummary(stateDataSystemBrandname + " SyncAttendance is not available in Wisconsin prior to the 24-25 School Year. Skipping Execution.", ref dt_summary, true);
            }
        }
    }
