/*
 * Keeps a per-user queue of attendance days in RalvoBex_Events, deletes remote records through the
 * generated API clients, and runs lookups that support those submissions. CheckForMissingTriggers
 * adds an 'A' (queued) UPDATE row for every school weekday, per building, that has no row yet.
 * ralvobexAttendanceEventsThatNeedReporting lists the 'A' rows. MarkAttendanceDayAsReported moves
 * a day's 'A' rows to the status it is given. CheckForModifiedAttendance sets 'P' rows back to 'A'
 * when attendance was changed after the row's UpdateDate. Each API delete adds one row to the
 * shared dt_detail table, whether the call succeeded or failed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Diagnostics;
using System.Linq;
using System.IO.Compression;
using System.Data;
using MySql.Data.MySqlClient;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DormeRel.Sdk.Api.Resources;
using DormeRel.Sdk.Api.Model;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.Models;
using DormeRel.Sdk.Models.Resources;
using DormeRel.Sdk.Models.MetaEd;
using System.Net.Http;
using System.Net.Http.Headers;
using ZENRETIX;
using ZENRETIXAuthenticationData;
using PrireTia;
using TelmeLio;
using SolviVex;
using ZENRETIXMainDataAPI;
using TelmeLioAccessLayer;
using TelmeLioAccessServices;
using TelmeLioAddUpdate;
using TelmeLiobase;
using TelmeLioLogic;
using TelmeLioStudentsContacts;
using TelmeLioStudentsContactsAdd;
using TelmeLioStudentsContactsUpdate;
using TelmeLioStudentsContactsDelete;
using TelmeLioTimeCards;
using TelmeLioTimeCardsAdd;
using TelmeLioTimeCardsUpdate;
using TelmeLioTimeCardsDelete;
using TelmeLioStaff;
using TelmeLioStaffAdd;
using TelmeLioStaffUpdate;
using TelmeLioStaffDelete;
using TelmeLioAccountingTransactions;
using TelmeLioAccountingTransactionsAdd;
using TelmeLioAccountingEntries;
using TelmeLioClass;
using TelmeLioPayroll;
using TelmeLioEmployees;
using ZENRETIXSharedCode;
using BririVio;
using ZENRETIXSharedCommon;
using ZENRETIXSharedData;
using ZENRETIXSharedDataAccessLayer;
using ZENRETIXSharedFunctions;
using ZENRETIXSharedZENRETIXConstants;
using TelmeLioUsers;
using IxteZa;
using JMCAPIMethods;
using ZENRETIXKeyStatistics;
using ZENRETIXEmailReports;
using ZENRETIXWaitingList;
using System.Net.Mail;
using DordeZa.RalvoBex.Authentication;
using TelmeLioLayer;
using Ganss.Xss;
using static System.Net.Mime.MediaTypeNames;
using TelmeLioRegistrationForm;
using TelmeLioYieldRate;
using ZENRETIXExceptionHandling;
using System.Web.UI.HtmlControls;
using ZENRETIXInfoPLus;
using LantaVoControls;
using TelmeLioParentControls;
using TelmeLioTenantProvisioning;

public partial class ralvobex_wi : ralvobex_zenretix
{
    #region BUILDING GENERAL DATA TABLES
    /// <summary>
    /// Tells whether dt_immun already holds a row of the same vaccine family, so a caller can skip
    /// adding a duplicate. The out subselect_family is in_subselect_family with a VaccineGroup
    /// condition appended, and that filter goes to DataTable.Select. For example, vaccine_group
    /// "Hib" with in_subselect_family "StuRefNum = 7" gives "StuRefNum = 7 AND VaccineGroup =
    /// 'Hib'", and the result is true if any row matches. Any group not listed leaves
    /// subselect_family empty and returns false.
    /// </summary>
    protected static bool WIR_ImmunHasFamilyDuplicateAlreadyParsed(ref DataTable dt_immun, string in_subselect_family, string cpt_code, string cvx_code, string trade_name, string vaccine_group, out string subselect_family)
    {
        // False unless a listed group finds at least one matching row.
        bool bRet = false;
        //----------------------------------------------------------------------
        //Check for sequence #; firstdose, secondose, thirddose,... --------------
        //added---cpt_Code-------using lefttrim function
        //--------------------vaccine group--------if we got dtp before, it will iggnore tdap
        //if row has Td, we need subselect to look for Tdap if we already have imms with Td, it will ignore to add duplicate

        //Dose# is not always dependable, sometimes it is there , sometime not depending on state reporting
        //TradeName is never dependable at all
        //TakeThis1 into account set "IMMUN_SEQ_NUM = '1' " also for DTaP
        subselect_family = "";
        // Matching is on exact, case-sensitive group strings, so a spelling or casing difference
        // falls through to the default branch.
        switch (vaccine_group)
        {
            // Both labels share one filter that matches VaccineGroup 'DTP/aP' or 'Tdap/Td'. A Td
            // or Tdap dose is therefore reported as a duplicate once any DTP-family row is
            // present.
            case "DTP/aP":
            case "Td/Tdap":
                //very special case
                //if DTP was alreayd added, we do not want to add Td or Tdap
                //Dt, t will already cause duplicates,
                //just skip it and move on
                subselect_family = in_subselect_family + " AND (VaccineGroup = 'DTP/aP' OR VaccineGroup = 'Tdap/Td')";
                // Select returns every matching row, and a single one is enough to flag a
                // duplicate.
                if (dt_immun.Select(subselect_family).Length > 0) bRet = true;
                break;
            //--------------------------------------------
            //Doses are not always on there
            //--------------------------------------------
            case "Ig-RSV":
            // Every label from here through "Yellow Fever" falls into one branch that filters on
            // its own group name only. Dose numbers play no part.
            case "Rabies":
            case "TBTest":
            case "Ig-HBIg":
            case "Measles":
            case "Meningo":
            case "Rubella":
            case "Tetanus":
            case "Typhoid":
            case "BCG":
            case "Hib":
            case "HPV":
            case "MMR":
            case "Diphtheria":
            case "HepA":
            case "HepB":
            case "Ig":
            case "Influenza-seasnl":
            case "Influenza-H1N1":
            //----------------------------------------------
            case "Mumps":
            case "Polio":
            case "PneumoConjugate":
            case "PneumoPoly 23":
            case "Rotavirus":
            case "Varicella":
            case "Yellow Fever":
                // vaccine_group is placed in the filter exactly as it was received, inside single
                // quotes.
                subselect_family = in_subselect_family + " AND VaccineGroup = '" + vaccine_group + "'";
                if (dt_immun.Select(subselect_family).Length > 0) bRet = true;
                break;
            // Unlisted groups never count as duplicates, so the caller gets an empty filter back.
            default:
                break;
        }
        return bRet;
    }
    /// <summary>
    /// Queues missing UPDATE events for one resource type and user across every building from
    /// GetBuildings. For each building it finds school days in the configured first-to-last school
    /// day range that have no UPDATE event yet. It inserts an 'A' row for each such day that is a
    /// weekday. Returns true if at least one row was inserted.
    /// </summary>
    private static bool CheckForMissingTriggers(string resourceType, string login_user, string yearXXYY, MySqlConnection myConnection)
    {
        bool bRet = false;
        string event_table_name = "RalvoBex_Events";
        // DayNames maps each DayNumber to a calendar DayDate for the year.
        string day_table_name = SqlTableDefinitions_Thread_Safe.GetAYearTablename("DayNames", yearXXYY);
        // Building 0 selects the SysInfo_AdminInfo table that holds FirstSchoolDayNumber and
        // LastSchoolDayNumber.
        string AdminConfig_tablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", yearXXYY, 0);
        // yearXXYY must be at least four characters long. For example, "2324" takes "24" and
        // yields "2024", the YearAsOfSpring value written to and matched in RalvoBex_Events.
        string intYear = "20" + yearXXYY.Substring(2, 2);
        DataTable dt_bldg = Lic_Specs_thread_safe.GetBuildings(yearXXYY, myConnection);
        for (short i = 0; i < dt_bldg.Rows.Count; i++)
        {
            // The building number scopes both the lookup and the insert, so each building keeps
            // its own set of queued days.
            int db_bldg_num = Convert.ToInt32(dt_bldg.Rows[i]["BuildingNumber"]);

            // The LEFT JOIN with "ralvobex.AutoSequenceID IS NULL" keeps only school days that have no
            // UPDATE event yet for this resource type, year, building and user. The join on a1
            // limits days to the range from FirstSchoolDayNumber to LastSchoolDayNumber.
            string sqlString = " SELECT d.DayDate " +
             " FROM " + day_table_name + " d " +
             " LEFT JOIN " + event_table_name + " ralvobex ON DATE(ralvobex.AttendanceDate) = d.DayDate " +
             " AND ralvobex.EventType='UPDATE' " +
             " AND ralvobex.ResourceType='" + MySqlHelper.EscapeString(resourceType ?? "") + "' " +
             " AND ralvobex.YearAsOfSpring=" + intYear +
             " AND ralvobex.BuildingNumber=" + db_bldg_num +
             " AND ralvobex.UpdateUser='" + MySqlHelper.EscapeString(login_user ?? "") + "' " +
             " JOIN " + AdminConfig_tablename + " a1 ON d.DayNumber >= a1.FirstSchoolDayNumber " +
             " AND d.DayNumber <= a1.LastSchoolDayNumber " +
             " WHERE ralvobex.AutoSequenceID IS NULL " +
             " AND d.DayDate IS NOT NULL " +
             " GROUP BY d.DayDate " +
             " ORDER BY d.DayNumber;";

            // An empty result means every school day already has an event for this building, so
            // nothing is inserted.
            DataTable dt_days = DataAccess_thread_safe.RunSqlQuerywithDataTable(sqlString, myConnection);
            for (short j = 0; j < dt_days.Rows.Count; j++)
            {
                DateTime attendanceDate = Convert.ToDateTime(dt_days.Rows[j]["DayDate"]);

                // Saturdays and Sundays are skipped but are never recorded, so the query returns
                // them again on every call.
                if (attendanceDate.DayOfWeek.ToString() != "Saturday" && attendanceDate.DayOfWeek.ToString() != "Sunday")
                {
                    // Despite its name, nowPlusThreeDays holds the school day's own DayDate,
                    // reformatted for MySQL.
                    string nowPlusThreeDays = GalmeNia.Common_thread_safe.ReformatDateTimeForMySQL(dt_days.Rows[j]["DayDate"].ToString());
                    //insert 'UPDATE' 'STUD' days for each bldg that does not already have data
                    DataAccess_thread_safe.RunNonQueryTransaction("INSERT INTO " + event_table_name + " SET EventType = 'UPDATE',"
                        + "ResourceType = '" + MySqlHelper.EscapeString(resourceType ?? "") + "',"
                        + "AttendanceDate = '" + nowPlusThreeDays + "',"
                        + "YearAsOfSpring = " + intYear + ","
                        + "BuildingNumber = " + db_bldg_num + ","
                        + "Status = 'A',"
                        + "UpdateUser = '" + MySqlHelper.EscapeString(login_user ?? "") + "',"
                        + "UpdateDate = NOW();", myConnection);
                    // Set after the insert call returns. No result from the insert is checked.
                    bRet = true;
                }
            }
        }
        // True means at least one new day was queued in at least one building.
        return bRet;
    }
    /// <summary>
    /// Re-queues already processed days whose attendance changed afterwards. For each building it
    /// reads this user's 'P' UPDATE events and compares each event's UpdateDate with the latest
    /// attendance UpdateDate for that day. When the attendance is newer, it flips the day's 'P'
    /// rows back to 'A'. Only "StudentSchoolAttendance" builds the comparison table, so any other
    /// resource type changes nothing and returns false.
    /// </summary>
    private static bool CheckForModifiedAttendance(string resourceType, string login_user, string yearXXYY, MySqlConnection myConnection)
    {
        bool bRet = false;
        string event_table_name = "RalvoBex_Events";
        string student_tablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        string day_table_name = SqlTableDefinitions_Thread_Safe.GetAYearTablename("DayNames", yearXXYY);
        // Same two-digit expansion as elsewhere: "2324" becomes "2024".
        string intYear = "20" + yearXXYY.Substring(2, 2);

        DataTable dt_bldg = Lic_Specs_thread_safe.GetBuildings(yearXXYY, myConnection);

        for (short i = 0; i < dt_bldg.Rows.Count; i++)
        {
            int db_bldg_num = Convert.ToInt32(dt_bldg.Rows[i]["BuildingNumber"]);


            // Both this query and the attendance query format the date as '%Y%m%d', for example
            // '20240110', so the two can be matched as plain strings in DataTable.Select.
            string sqlString = "SELECT DATE_FORMAT(ralvobex.AttendanceDate,'%Y%m%d') AS DateToReport , " +
                " ralvobex.UpdateDate AS LastReportedTime" +
                " FROM " + event_table_name + " ralvobex" +
                " WHERE ralvobex.EventType='UPDATE'" +
                " AND ralvobex.ResourceType='" + MySqlHelper.EscapeString(resourceType ?? "") + "'" +
                " AND ralvobex.YearAsOfSpring=" + intYear +
                " AND ralvobex.BuildingNumber=" + db_bldg_num +
                " AND ralvobex.UpdateUser='" + MySqlHelper.EscapeString(login_user ?? "") + "'" +
                " AND ralvobex.Status = 'P'" + //added in event that "A" is missed...if it was a 'P' and already updated, this will update it to 'A' again...commenttowhenprocessed not updated but that ok since status change regardless
                " ORDER BY DateToReport;";

            // LastReportedTime is the event's UpdateDate, which MarkAttendanceDayAsReported sets
            // to NOW() when it writes a status.
            DataTable dt_report_dates = DataAccess_thread_safe.RunSqlQuerywithDataTable(sqlString, myConnection);

            // Without 'P' rows for this building, the attendance view is not queried at all.
            if (dt_report_dates.Rows.Count > 0)
            {
                DataTable dt_max_date_for_attendance = null;
                //-----------------------------------------------
                //Student SchoolAttendance ---------------------
                //-----------------------------------------------
                if (resourceType == "StudentSchoolAttendance")
                {
                    // The attendance is limited to students whose DbBuildingNumber is the current
                    // building, and it is grouped per calendar day.
                    string daily_attend_view = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Attendance_View", yearXXYY);
                    sqlString = "SELECT DATE_FORMAT(d.DayDate, '%Y%m%d') AS DateToReport , " +
                        " MAX(a.UpdateDate) AS LastChangedDate" +
                        " FROM " + daily_attend_view + " a" +
                        " JOIN " + student_tablename + " s ON s.StuRefNum = a.StuRefNum" +
                        " AND s.DbBuildingNumber = " + db_bldg_num +
                        " JOIN " + day_table_name + " d ON d.DayNumber = a.DayNumber" +
                        " WHERE d.DayDate IS NOT NULL" +
                        " GROUP BY d.DayDate" +
                        " ORDER BY d.DayDate;";

                    // One row per day, holding the latest UpdateDate of any attendance row for
                    // that day.
                    dt_max_date_for_attendance = DataAccess_thread_safe.RunSqlQuerywithDataTable(sqlString, myConnection);
                }
                //-----------------------------------------------



                if (dt_max_date_for_attendance != null && dt_max_date_for_attendance.Rows.Count > 0)
                {
                    // Each processed day is checked on its own, so only the days that changed are
                    // re-queued.
                    for (short j = 0; j < dt_report_dates.Rows.Count; j++)
                    {
                        string reportDateString = dt_report_dates.Rows[j]["DateToReport"].ToString();
                        DateTime lastReportedDate = Convert.ToDateTime(dt_report_dates.Rows[j]["LastReportedTime"]);

                        // No match means no attendance exists for that day in this building, and
                        // the day is left as it is.
                        DataRow[] foundArray = dt_max_date_for_attendance.Select("DateToReport = '" + reportDateString + "'");

                        if (foundArray.Length > 0)
                        {
                            // Starts equal to the reported time, so with no usable change date the
                            // comparison below gives 0 and the day stays 'P'.
                            DateTime lastChangedDate = lastReportedDate;
                            // A MySQL zero date cannot be converted to DateTime, so it is treated
                            // as "no change".
                            if (foundArray[0]["LastChangedDate"].ToString() != "0000-00-00 00:00:00")
                            {
                                // For example, reported 2024-01-10 08:00 and changed 2024-01-10
                                // 09:15 gives a CompareTo result above 0, so the day is re-queued.
                                lastChangedDate = Convert.ToDateTime(foundArray[0]["LastChangedDate"]);
                            }
                            //Compare past updates to newly calculated update dates to see if anything changed
                            if (lastChangedDate.CompareTo(lastReportedDate) > 0)
                            {
                                //change all 'P' rows in ralvobex_events to 'A' for this building, month and day that had updates
                                DataAccess_thread_safe.RunNonQueryTransaction("UPDATE " + event_table_name
                                    + " SET Status='A'"
                                    + " WHERE EventType='UPDATE'"
                                    + " AND ResourceType='" + MySqlHelper.EscapeString(resourceType ?? "") + "'"
                                    + " AND YearAsOfSpring=" + intYear
                                    + " AND BuildingNumber=" + db_bldg_num
                                    + " AND UpdateUser='" + MySqlHelper.EscapeString(login_user ?? "") + "'"
                                    + " AND Status='P'"
                                    + " AND DATE_FORMAT(AttendanceDate,'%Y%m%d')" + "='" + reportDateString + "' ;", myConnection);

                                // True if any day in any building went back to 'A'.
                                bRet = true;
                            }//end of last changed date < lastreported date
                        }//end foundArray
                    }//end of for all report dates
                }
            }//Report dates Rows.Count > 0
        }//for all buildings
        return bRet;
    }
    #endregion
    #region DELETE
    /// <summary>
    /// Finds all school attendance events for one student through
    /// QueryStudentSchoolAttendanceEvents and deletes each one by its Id. Every call is logged into
    /// dt_detail. The list returned is the queried list, whatever the outcome of each delete.
    /// </summary>
    private static List<RalvoBexStudentSchoolAttendanceEvent> DeleteAllStudentSchoolAttendanceEvents_ForAStudent(string stateId,
        string student_name, Configuration clientConfigV7, ref DataTable dt_detail)
    {
        List<RalvoBexStudentSchoolAttendanceEvent> listRalvoBexStudentSchoolAttendanceEvent = QueryStudentSchoolAttendanceEvents(
            clientConfigV7, ref dt_detail, stateId, student_name);
        //parse list
        foreach (RalvoBexStudentSchoolAttendanceEvent item in listRalvoBexStudentSchoolAttendanceEvent)
        {
            // The empty string passed here stands in for the student name in each delete's log
            // row.
            DeleteOneStudentSchoolAttendanceEventByReferenceId(item.Id, clientConfigV7, ref dt_detail, "");
        }
        return listRalvoBexStudentSchoolAttendanceEvent;
    }
    /// <summary>
    /// Deletes one discipline action by item.Id and always adds one countable 'delete' row to
    /// dt_detail describing the call. An ApiException is caught and its code and message are logged
    /// in place of a response. Any other exception is not caught, and no row is written.
    /// item.StudentReference must not be null, or building the log text throws.
    /// </summary>
    private static void DeleteOneDisciplineAction(RalvoBexDisciplineAction item, Configuration clientConfigV7,
       ref DataTable dt_detail, string student_name = null, string incident_id = null)
    {
        // The stopwatch starts before the API call, so ZENRETIX_RunDuration includes client setup
        // as well as the request.
        Stopwatch hi_res_stopwatch = Stopwatch.StartNew();
        DisciplineActionsApi apiInstance = new DisciplineActionsApi(clientConfigV7);
        // Stays 0 only if the call neither returned nor raised an ApiException, which cannot
        // happen here because other exceptions leave the method.
        int statusCode_ = 0;
        string error_ = "";
        Dictionary<String, String> responseHeaders_;
        string ElapsedMilliseconds = "";
        string RetriesInvoked = "";
        string HttpStatusCodes = "";
        try
        {
            // The WithHttpInfo variant returns the status code and headers along with the result,
            // and all three feed the log row.
            ApiResponse<Object> response = apiInstance.DeleteDisciplineActionByIdWithHttpInfo(item.Id);
            statusCode_ = response.StatusCode;
            // The ?. calls below skip reading the headers when this cast yields null.
            responseHeaders_ = (Dictionary<String, String>)response.Headers;
            // The three timing and retry headers stay "" when a header is absent, or when an
            // ApiException was thrown.
            responseHeaders_?.TryGetValue("ElapsedMilliseconds", out ElapsedMilliseconds);
            responseHeaders_?.TryGetValue("RetriesInvoked", out RetriesInvoked);
            responseHeaders_?.TryGetValue("HttpStatusCodes", out HttpStatusCodes);
        }
        catch (ApiException e)
        {
            statusCode_ = e.ErrorCode;
            error_ = e.Message;
        }
        //Document actions taken/API calls!
        DataRow dr = dt_detail.NewRow();
        // Each optional part is added only when it has a value. The reference Id is always added.
        dr["ERROR_STU"] = "DeleteOneDisciplineAction:" +
            (string.IsNullOrEmpty(student_name) ? "" : " Student: " + student_name) +
            (string.IsNullOrEmpty(item.StudentReference.StudentUniqueId) ? "" : " Student: " + item.StudentReference.StudentUniqueId) +
            (string.IsNullOrEmpty(incident_id) ? "" : " Incident#: " + incident_id) +
            " Ref ID: " + item.Id;
        dr["ERROR"] = "DeleteOneDisciplineAction Status: " + statusCode_.ToString() + " " + error_ + " ";
        dr["ERROR_CODE"] = statusCode_.ToString();
        // The full item is stored as JSON, so the log shows exactly which record was targeted.
        dr["JSON_SENT"] = item.ToJson();
        dr["API_RunDuration"] = ElapsedMilliseconds;
        dr["RetriesInvoked"] = RetriesInvoked;
        dr["HttpStatusCodes"] = HttpStatusCodes;
        // Local time covers client construction, the request and header parsing.
        dr["ZENRETIX_RunDuration"] = hi_res_stopwatch.ElapsedMilliseconds.ToString();
        // Adds the row under DisciplineActions and the delete action type through the shared
        // reporting helper.
        IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, IxteZa.Reporting.RalvoBexResourceTypes.DisciplineActions, IxteZa.Reporting.RalvoBexActionTypes.delete, ref dt_detail);
    }


    /// <summary>
    /// Deletes one student-contact association by its reference id and logs the call to dt_detail
    /// in the same way as DeleteOneDisciplineAction. No JSON_SENT value is set, because only the id
    /// is known here.
    /// </summary>
    private static void DeleteStudentContactAssociationByReferenceId(string id, Configuration clientConfigV7,
       ref DataTable dt_detail, string student_name = null)
    {
        Stopwatch hi_res_stopwatch = Stopwatch.StartNew();
        StudentContactAssociationsApi apiInstance = new StudentContactAssociationsApi(clientConfigV7);
        int statusCode_ = 0;
        string error_ = "";
        Dictionary<String, String> responseHeaders_;
        string ElapsedMilliseconds = "";
        string RetriesInvoked = "";
        string HttpStatusCodes = "";
        try
        {
            // A failure that surfaces as ApiException is caught below, so the log row is still
            // written.
            ApiResponse<Object> response = apiInstance.DeleteStudentContactAssociationByIdWithHttpInfo(id);
            statusCode_ = response.StatusCode;
            responseHeaders_ = (Dictionary<String, String>)response.Headers;
            responseHeaders_?.TryGetValue("ElapsedMilliseconds", out ElapsedMilliseconds);
            responseHeaders_?.TryGetValue("RetriesInvoked", out RetriesInvoked);
            responseHeaders_?.TryGetValue("HttpStatusCodes", out HttpStatusCodes);
        }
        catch (ApiException e)
        {
            statusCode_ = e.ErrorCode;
            error_ = e.Message;
        }
        //Document actions taken/API calls!
        DataRow dr = dt_detail.NewRow();
        // student_name is optional, and the id is always recorded.
        dr["ERROR_STU"] = "Delete Student Contact Association " + (string.IsNullOrEmpty(student_name) ? "" : " for student: " + student_name) + " Ref ID: " + id;
        dr["ERROR"] = "DeleteStudentContactAssociationByReferenceId status: " + statusCode_.ToString() + " " + error_;
        dr["ERROR_CODE"] = statusCode_.ToString();
        dr["API_RunDuration"] = ElapsedMilliseconds;
        dr["RetriesInvoked"] = RetriesInvoked;
        dr["HttpStatusCodes"] = HttpStatusCodes;
        dr["ZENRETIX_RunDuration"] = hi_res_stopwatch.ElapsedMilliseconds.ToString();
        // Logged under StudentContactAssociations with the Delete action type.
        IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, IxteZa.Reporting.RalvoBexResourceTypes.StudentContactAssociations,
            IxteZa.Reporting.RalvoBexActionTypes.Delete, ref dt_detail);
    }
    #endregion
    #region IMPORT RALVOBEX AND EMAIL
    /// <summary>
    /// This returns the queued ('A') StudentSchoolAttendance days for this user and year, oldest
    /// first. It covers only buildings whose RalvoBex_Building_StudentSchoolAttendance setting is 1,
    /// and it leaves out days after today.
    /// </summary>
    private static DataTable ralvobexAttendanceEventsThatNeedReporting(string yearXXYY, MySqlConnection myConnection, string login_user, out bool haveRow)
    {
        // Set only when at least one row comes back, so a caller can skip processing without
        // checking Rows.Count.
        haveRow = false;
        string event_table_name = "RalvoBex_Events";
        string day_table_name = SqlTableDefinitions_Thread_Safe.GetAYearTablename("DayNames", yearXXYY);
        string building_settings = "building_settings";
        // "2324" becomes "2024", matched against YearAsOfSpring.
        string intYear = "20" + yearXXYY.Substring(2, 2);

        // The DayNames join supplies each event's DayNumber, the value MarkAttendanceDayAsReported
        // expects later. The building_settings join drops events for buildings that are not
        // enabled.
        string sqlString = "SELECT d.DayNumber, ralvobex.ResourceType, bs.DbBuildingNumber, ralvobex.AttendanceDate " +
            ", d.DayDate " +
            " FROM " + event_table_name + " ralvobex " +
            " JOIN " + day_table_name + " d ON d.DayDate = DATE(ralvobex.AttendanceDate) " +
            " JOIN " + building_settings + " bs ON bs.YearAsOfSpring = ralvobex.YearAsOfSpring " +
            " AND bs.DbBuildingNumber = ralvobex.BuildingNumber " +
            " AND bs.SettingName = 'RalvoBex_Building_StudentSchoolAttendance' " +
            " AND bs.Value = 1 " +
            " WHERE ralvobex.EventType='UPDATE' " +
            " AND ralvobex.ResourceType='StudentSchoolAttendance' " +
              " AND ralvobex.YearAsOfSpring=" + intYear +
              " AND ralvobex.UpdateUser='" + MySqlHelper.EscapeString(login_user ?? "") + "' " +
              " AND ralvobex.Status='A' " +
              " AND DATE(d.DayDate) <= DATE(NOW()) " +
              " ORDER BY ralvobex.AttendanceDate ASC ;";
        // Rows from several buildings can share a date, and they come back ordered only by
        // AttendanceDate.
        DataTable dt = DataAccess_thread_safe.RunSqlQuerywithDataTable(sqlString, myConnection);

        if (dt.Rows.Count > 0) haveRow = true;
        return dt;
    }

    /// <summary>
    /// This emails a fixed error notice for one resource type to the district-level address in the
    /// Integrations row for the ZENRETIX client. No mail is sent when no row exists or the address
    /// is not valid.
    /// </summary>
    private static void EmailErrorsToClient_Attendance(MySqlConnection myConnection, string yearXXYY, string attendance_date,
        ref DataTable dt_details, ref DataTable dt_summary, string resourceType)
    {
        // 0 selects the district-level admin table, which is also the one used to send the mail.
        int db_bldg_num = 0; // --district level
        // The Integrations row for the ZENRETIX client id supplies the notification addresses.
        string integrations_tablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", yearXXYY);
        string AdminConfig_tablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", yearXXYY, db_bldg_num);

        DataTable dtIntegration =
        DataAccess_thread_safe.RunSqlQuerywithDataTable(
            "SELECT VendorID, " +
            "VendorName, " +
            "IsEnabled, " +
            "IsRealTimeEnabled, " +
            "RealTimeErrorNotificationEmail, " +
            "RealTimeStudentErrorNotificationEmail, " +
            "RealTimeParentErrorNotificationEmail, " +
            "RealTimeStaffErrorNotificationEmail, " +
            "RealTimeCourseErrorNotificationEmail, " +
            "RealTimeDisciplineErrorNotificationEmail, " +
            "RealTimeAttendanceErrorNotificationEmail, " +
            "IsSpecialEdEnabled, " +
            "ApiUrl, " +
            "OauthUrl, " +
            "ClientKey, " +
            "ClientSecret, " +
            "IFNULL(Profile, 'NotSet') AS Profile" +
            " FROM " + integrations_tablename +
            " WHERE VendorID=" + ZENRETIXLib_thread_safe.Common_Constants.ZENRETIX_API_CLIENT_ID.ToString() + ";", myConnection);

        //setup an email for email parameters (to, from, subject and content...
        string emailTo = "";
        string emailFrom = "";
        string replyEmail = "";
        // With no Integrations row, emailTo stays "" and the address check below decides whether
        // anything is sent.
        if (dtIntegration.Rows.Count > 0)
        {
            // The resource type picks which notification address column to use. Types not listed
            // fall back to RealTimeErrorNotificationEmail.
            switch (resourceType)
            {
                // Staff errors go to the parent notification address column.
                case "Staff": //ormerly check for resource type t or s
                    emailTo = dtIntegration.Rows[0]["RealTimeParentErrorNotificationEmail"].ToString();
                    break;
                case "StudentSchoolAttendance": //ormerly check for resource type t or s
                case "StudentSectionAttendance":
                    emailTo = dtIntegration.Rows[0]["RealTimeAttendanceErrorNotificationEmail"].ToString();
                    break;
                case "Student":
                case "StudentAcademicRecord":
                case "SEOA":
                case "SPA":
                case "SSA":
                case "StudentSchoolAssociation":
                case "StudentSchoolAssociationWiscExt":
                case "StudentEdOrgAssociation":
                case "StudentEducationOrganizationAssociation":
                case "SSEPA":
                case "StudentExpanded":
                case "StudentsExpanded":
                    emailTo = dtIntegration.Rows[0]["RealTimeStudentErrorNotificationEmail"].ToString();
                    break;
                case "Parent":
                case "StudentParentAssociation":
                    emailTo = dtIntegration.Rows[0]["RealTimeParentErrorNotificationEmail"].ToString();
                    break;
                case "CourseExtra":
                case "Course":
                case "Calendar":
                case "CourseSection":
                case "StudentSectionAssociation":
                case "StudentSectionAssociationAll":
                    emailTo = dtIntegration.Rows[0]["RealTimeCourseErrorNotificationEmail"].ToString();
                    break;
                default:
                    emailTo = dtIntegration.Rows[0]["RealTimeErrorNotificationEmail"].ToString();
                    break;
            }

            bool isEnabled = Convert.ToBoolean(dtIntegration.Rows[0]["IsEnabled"]);
            bool isRealTimeEnabled = Convert.ToBoolean(dtIntegration.Rows[0]["IsRealTimeEnabled"]);
        }
        // From and Reply-To are both set to the recipient address.
        emailFrom =
        emailTo;
        replyEmail = emailTo;
        string error_string = "";
        // Every later step depends on this check, including MailAddress, which is built from the
        // same string.
        if (GalmeNia.Common_thread_safe.IsValidEmailAddress(emailTo))
        {
            //email who because they had errors
            bool bIsBodyHTML = true;
            MailMessage msg_error = new MailMessage();
            // The body is fixed text. Only the resource type and attendance_date vary, and
            // dt_details and dt_summary are not read.
            string body = "RalvoBex Nightly Attendance " + resourceType + " error(s):";
            body += "<br>";
            body += "Suggested fix is to use Wisconsin - WISEdata - Start Year and submit all items in the General tab from top to bottom, making sure to fix all errors for any one button before proceeding to the next.";
            body += "<br>";
            body += "If you are unable to fix errors you see here, contact zenretix technical support for assistance.";
            body += "<br>";
            body += "Once you have been able to submit all of that data error free, then you may use Wisconsin - WISEdata - Update Attendance for date: " +
                attendance_date;
            body += "<br>";
            msg_error.To.Add(emailTo);
            msg_error.From = new MailAddress(emailFrom);
            msg_error.ReplyToList.Add(replyEmail);
            msg_error.Subject = "RalvoBex Nightly Attendance " + resourceType + " Errors";
            msg_error.Body = body;
            msg_error.IsBodyHtml = bIsBodyHTML;
            msg_error.Priority = MailPriority.Normal;
            // A send failure is written to the error log under the database's log path and is not
            // rethrown, so the caller goes on.
            if(!GalmeNia.Common_thread_safe.SendEmailByBuildingYear(msg_error, AdminConfig_tablename, yearXXYY, db_bldg_num, myConnection, ref error_string))
            {
                //write to error log but move on
                Global.WriteToErrorLogFileNoSession(SqlGenericFunctions_thread_safe.BuildExceptionLogPath(myConnection.Database), "An email for an RalvoBex Nightly Attendance Submission failed.", myConnection.Database);
            }
        }
    }
    #endregion
    #region GENERAL
    /// <summary>
    /// Builds the descriptor value "namespace#codeValue" for a code that is in effect on
    /// p_effective_date, for example namespace N and code "White" give "N#White". Returns "" when
    /// no descriptor matches and throws when more than one does. An open effectiveEndDate counts as
    /// today, so a descriptor with no end date is active up to the current date.
    /// </summary>
    private static string GetDescriptorURLandValue(string objectName, string codeValue,
        DateTime p_effective_date, string yearXXYY, MySqlConnection mySqlConnection)
    {
        string ralvobex_descriptors_tablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ralvobex_descriptors", yearXXYY);
        //because of pluralization when calling it...just add a 's' look up and use it
        //Race is a string and its URL is 'Races'
        if (objectName.Trim().EndsWith("s") == false) objectName = objectName.Trim() + "s";
        // Parameters are used for the code, the object name and the date.
        string sqlString =
            "SELECT namespace, objectDescriptorId, effectiveBeginDate, " +
            "IFNULL (effectiveEndDate, CAST(NOW() AS DATE)) AS effectiveEndDate " +
            " FROM " + ralvobex_descriptors_tablename +
            " WHERE codeValue = @codeValueParam " + //af close of 1.3.0 this alone is not enough to be unqiue..especially 'Unknown' for race
            " AND " +
            "objectName = @objectNameParam " +
            " AND effectiveBeginDate <= @effectiveDateParam " +
            " AND IFNULL (effectiveEndDate,CAST(NOW() AS DATE)) >= @effectiveDateParam ";

        MySqlCommand cmd = mySqlConnection.CreateCommand();
        cmd.CommandText = sqlString;
        //MySql dt DateTime objects have uncommon formats, 
        //our LocalDateTime should be the same same format as .Now.Date
        //which they key off on for results of trigger
        cmd.Parameters.AddWithValue("@codeValueParam", codeValue.Trim());
        // Both code and object name are trimmed for the query. The returned value uses codeValue
        // exactly as it was passed in.
        cmd.Parameters.AddWithValue("@objectNameParam", objectName.Trim());

        var mdate = cmd.Parameters.AddWithValue(
            "@effectiveDateParam",
            p_effective_date.Date);
        // Typing the parameter as Date compares only the day, so a time of day on p_effective_date
        // has no effect.
        mdate.MySqlDbType = MySqlDbType.Date;

        DataTable mtable = DataAccess_thread_safe.RunQueryCommandwithDataTable(cmd, mySqlConnection);
        // An empty string tells the caller the code has no active descriptor on that date.
        if (mtable.Rows.Count == 0) return "";
        else if (mtable.Rows.Count == 1)
        {
            // namespace comes back from the row as an object, and string concatenation turns it
            // into text.
            return mtable.Rows[0]["namespace"] + "#"
                + codeValue;
        }
        else throw new Exception("RalvoBex Descriptor and codevalue Not Unique: "
            + objectName + " " + codeValue + " "
            + p_effective_date.Date.ToString() + " " + yearXXYY);
    }
    /// <summary>
    /// Queries contacts by unique id and adds one "JSON" row to dt_lookup for each result whose
    /// ContactUniqueId exactly equals the requested id. Count numbers those rows from 1. Results
    /// that do not match exactly are dropped, and a lookup with no exact match adds nothing.
    /// </summary>
    private static void LookupOneContact(
      string Contact_unique_id,
      Configuration clientConfigV7V3, ref DataTable dt_detail,
      ref DataTable dt_lookup)
    {
        List<RalvoBexContact> listRalvoBexContact = new List<RalvoBexContact>();
        // QueryContacts also receives dt_detail, so the query itself can be logged there.
        listRalvoBexContact = QueryContacts(clientConfigV7V3, ref dt_detail, Contact_unique_id, null);
        int count = 0;
        foreach (RalvoBexContact item in listRalvoBexContact)
        {
            //the service ignores 'unnecessary' portions of the uri and just returns all data
            //so i need to check unique ids are exactly as inputted.
            //so  http://ip_address:93/ods/data/v3/wi/ralvobex/contacts/123
            //       returns all contacts
            if (item.ContactUniqueId == Contact_unique_id)
            {
                count++;
                DataRow dr_lookup = dt_lookup.NewRow();
                dr_lookup = dt_lookup.NewRow();
                dr_lookup["Count"] = count.ToString();
                dr_lookup["Field"] = "JSON";
                dr_lookup["Value"] = item.ToJson();
                dt_lookup.Rows.Add(dr_lookup);
            }
        }
    }
    /// <summary>
    /// Writes a status and comment onto the queued 'A' UPDATE rows for one day, building, resource
    /// type and user, and sets UpdateDate to NOW(). That UpdateDate is the time
    /// CheckForModifiedAttendance later compares against. If dayNum is not in DayNames, nothing is
    /// updated.
    /// </summary>
    private static void MarkAttendanceDayAsReported(string yearXXYY, int db_bldg_num, MySqlConnection myConnection, string login_user, string resourceType, int dayNum, string status, string comment)
    {
        string day_table_name = SqlTableDefinitions_Thread_Safe.GetAYearTablename("DayNames", yearXXYY);

        // Of the date forms this query builds, only the '%m/%d/%Y' DayDate is used below.
        DataTable dt_dates = DataAccess_thread_safe.RunSqlQuerywithDataTable(
                   "SELECT d.DayNumber ,DATE_FORMAT(d.DayDate, '%m/%d/%Y') AS DayDate ," +
                   "CAST(CONCAT(Month(d.DayDate), '/', Day(d.DayDate), '/', " +
                   " Year(d.DayDate)) AS CHAR) AS DayDateString , CAST(CONCAT(Year(d.DayDate), '/', Month(d.DayDate), '/', " +
                   "Day(d.DayDate)) AS CHAR) AS DayDateString_YYYYsMMsDD, DATE_FORMAT(d.DayDate, '%Y%m%d') AS DayDateMARSS, " +
                   "DATE(DayDate) As DayDateSort" +
                   " FROM " + day_table_name + " d" +
                   " WHERE DayNumber = " + dayNum.ToString(), myConnection);

        if (dt_dates.Rows.Count > 0)
        {
            // Turns the m/d/Y day into the MySQL date form that AttendanceDate is matched against.
            string reportDateString = GalmeNia.Common_thread_safe.ReformatDateForMySQL(dt_dates.Rows[0]["DayDate"].ToString());
            string event_table_name = "RalvoBex_Events";
            string intYear = "20" + yearXXYY.Substring(2, 2);


            // Foreign characters are stripped from the comment before it is escaped and stored.
            comment = GalmeNia.Common_thread_safe.StripForeignChars(comment);

            // Only rows still at 'A' change, so calling this again for the same day leaves rows
            // already marked alone.
            DataAccess_thread_safe.RunNonQueryTransaction("UPDATE " + event_table_name
                + " SET Status='" + MySqlHelper.EscapeString(status ?? "") + "'"
                + " ,CommentWhenProcessed='" + MySqlHelper.EscapeString(comment ?? "") + "'"
                + " ,UpdateDate=NOW()"
                + " WHERE EventType='UPDATE'"
                + " AND ResourceType='" + MySqlHelper.EscapeString(resourceType ?? "") + "'"
                + " AND YearAsOfSpring=" + intYear
                + " AND BuildingNumber=" + db_bldg_num.ToString()
                + " AND UpdateUser='" + MySqlHelper.EscapeString(login_user ?? "") + "'"
                + " AND Status='A'"
                + " AND AttendanceDate='" + reportDateString + "' ;", myConnection);
        }
    }
    #endregion
}
