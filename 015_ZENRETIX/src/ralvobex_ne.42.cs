using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Configuration;
using System.Transactions;

using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Xml.Schema;

//NEED TO INCLUDE THE LIBRARY AND IT IS ABOUT DATA ACCESS
using MySql.Data.MySqlClient;
using System.Diagnostics;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Resources;


/// <summary>
/// Summary description for ralvobex.
/// </summary>
public partial class ralvobex_ne: ralvobex_zenretix
{
    public static void SendOneStudentSchoolFoodServiceProgramAssociations(MySqlConnection myConnection, string stuRefNum, string DbBuildingNumber, ref DataTable dt_AllDescriptors, string yearXXYY, MelbeLix.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {
        Stopwatch sW = Stopwatch.StartNew();

        string studentsTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        string studentLunchTransactionsTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("StudentLunchTransactions", yearXXYY);
        string buildingsTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);
        // The first two digits of yearXXYY give the starting calendar year, so "1920" becomes
        // 2019. The CEP branch below compares against this value.
        short daysYear = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));

        //We need to use a different state id column name for some situations
        string override_suffix = "";
        string stateIdColumn = DalmeVia.Utilities.getStateIDColumn(statePostalAbreviation, ref override_suffix);

        //Get start and end date of current year
        DataTable dt_18_19 = GalmeNia.Common_thread_safe.LoadDays(yearXXYY, myConnection);
        // Everything that follows depends on the first school day. When LoadDays returns no rows,
        // nothing is posted and only the "Day 1 is not defined" report row is written.
        if (dt_18_19.Rows.Count > 0)
        {
            short endOfYear = Convert.ToInt16("20" + yearXXYY.Substring(2, 2));
            string day1 = dt_18_19.Rows[0]["DayDate"].ToString();
            DataTable dt_stuInfo = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("Select s.StuRefNum " + " , Date_Format(s.DateOfBirth, '%m/%d/%Y') AS BirthDate " + " , s.BuildingNumber " + " , s.LastName " + " , s.FirstName " + " , IFNULL(s.MiddleName, '') AS MiddleName " + " , " + stateIdColumn + " AS StateId " + " , IFNULL(sd.Is_CEP_School, 0) AS Is_CEP_School " + " , '' AS EndDate " + " "
            + " FROM " + studentsTable + " s " + " LEFT JOIN " + buildingsTable + " sd ON sd.BuildingNumber = s.BuildingNumber " + override_suffix + " "
            + " WHERE s.StuRefNum='" + MySqlHelper.EscapeString(stuRefNum) + "';", myConnection);
            int leaId = GalmeNia.Common_thread_safe.GetLeaId(myConnection, yearXXYY);
            bool is_CEP_School = false;
            if (dt_stuInfo.Rows.Count > 0)
            {
                // If the student is not found, is_CEP_School stays false. The else branch then
                // runs its own query, which also returns no rows, so nothing is posted.
                is_CEP_School = Convert.ToBoolean(dt_stuInfo.Rows[0]["Is_CEP_School"]);
            }

            // The single full-year entry is used only for a CEP building when the starting year is
            // exactly 2019. CEP buildings in any other year go through the per-status path below.
            if (is_CEP_School == true && daysYear == 2019)
            {
                // students have to have a status record if they are from a school that offers CEP. Starting with 2019, all schools offer CEP,
                // and all students need to have a student status with either fee or reduced status. ZENRETIX is adding a full status. 
                //If the student doesn't have a fee code (full, reduced, free) then he is recorded as paid - but full is better.

                string stu_StateId = dt_stuInfo.Rows[0]["StateId"].ToString();
                string stuRefNum2 = dt_stuInfo.Rows[0]["StuRefNum"].ToString();
                string stu_LastName = dt_stuInfo.Rows[0]["LastName"].ToString();
                string stu_FirstName = dt_stuInfo.Rows[0]["FirstName"].ToString();
                string stu_BuildingNumber = dt_stuInfo.Rows[0]["BuildingNumber"].ToString();

                string day1_ = dt_18_19.Rows[0]["DayDate"].ToString();

                var apiClient_SSFSPA_v7 = new MelbeLix.Sdk.Api.Resources.StudentSchoolFoodServiceProgramAssociationsApi(clientConfigV7);

                // to handle errors
                Dictionary<string, string> dic = new Dictionary<string, string>();
                string s_ElapsedMilliseconds = "";
                string s_RetriesInvoked = "";
                string s_HttpStatusCodes = "";

                int schoolId = GalmeNia.Common_thread_safe.GetSchoolId(stu_BuildingNumber, myConnection, yearXXYY);
                var ralvoBexLeaReference = new RalvoBexEducationOrganizationReference(leaId, null);
                var ralvoBexSchoolReference = new RalvoBexSchoolReference(schoolId, null);
                var ralvoBexStudentReference = new RalvoBexStudentReference(stu_StateId, null);
                var ralvoBexProgramReference = new RalvoBexProgramReference(
                    leaId,
                    "School Food Service",
                    GetDescriptorURLandValue("ProgramTypeDescriptor", "Compensatory Services for Disadvantaged Students", DateTime.Now, ref dt_AllDescriptors, ref dt_detail),
                    null);

                // The association is posted with the default Guid's string as its id.
                Guid obj_x = default(Guid);
                var sSFSPA = new RalvoBexStudentSchoolFoodServiceProgramAssociation(obj_x.ToString(), DateTime.Parse(day1_), ralvoBexLeaReference, ralvoBexProgramReference, ralvoBexStudentReference);

                var SchoolFoodServiceProgramService_List = new List<RalvoBexStudentSchoolFoodServiceProgramAssociationSchoolFoodServiceProgramService>();
                var SchoolFoodServiceProgramService = new RalvoBexStudentSchoolFoodServiceProgramAssociationSchoolFoodServiceProgramService(
                    GetDescriptorURLandValue("SchoolFoodServiceProgramServiceDescriptor", "4", DateTime.Now, ref dt_AllDescriptors, ref dt_detail), //4 is "Full"
                    true,
                    DateTime.Parse(day1_),
                    null
                    );
                SchoolFoodServiceProgramService_List.Add(SchoolFoodServiceProgramService);
                sSFSPA.SchoolFoodServiceProgramServices = SchoolFoodServiceProgramService_List;

                int statusCode = 0;
                string msg = "";

                // clear out leftover junk
                dic.Clear();
                s_ElapsedMilliseconds = "";
                s_RetriesInvoked = "";
                s_HttpStatusCodes = "";
                try
                {
                    var sFSPASEP_tmp = apiClient_SSFSPA_v7.PostStudentSchoolFoodServiceProgramAssociationWithHttpInfo(sSFSPA);
                    statusCode = sFSPASEP_tmp.StatusCode;
                    // see https://github.com/RalvoBex-Exchange-OSS/Omnibus-Documentation/blob/main/resource/2-usage.md#response-headers
                    dic = (Dictionary<string, string>)(object)sFSPASEP_tmp.Headers;
                    if (dic != null)
                    {
                        dic.TryGetValue("ElapsedMilliseconds", out s_ElapsedMilliseconds);  // RalvoBex
                        dic.TryGetValue("RetriesInvoked", out s_RetriesInvoked);  // RalvoBex
                        dic.TryGetValue("HttpStatusCodes", out s_HttpStatusCodes);  // RalvoBex
                    }
                }
                catch (MelbeLix.Sdk.Client.ApiException apiEx)
                {
                    // On an ApiException the SDK's ErrorCode becomes the status, so the
                    // IsHttpError check below treats it like a returned status.
                    statusCode = apiEx.ErrorCode;
                    msg = apiEx.Message;
                }

                // In the CEP path a report row is written only when the status is an HTTP error.
                // Successful posts leave no row.
                if (PrinoTec.RalvoBexEvents.IsHttpError(statusCode.ToString()))
                {
                    DataRow errorRow = dt_detail.NewRow();
                    errorRow["ERROR_STU"] = "Student: " + stu_LastName + ", " + stu_FirstName;
                    errorRow["ERROR"] = statusCode.ToString() + " SendOneSSFSPA CEP Building#" + stu_BuildingNumber + " SchoolID:" + schoolId + "  " + msg;
                    errorRow["ERROR_CODE"] = statusCode.ToString();
                    errorRow["JSON_SENT"] = sSFSPA.ToJson();
                    errorRow["API_RunDuration"] = s_ElapsedMilliseconds;
                    errorRow["RetriesInvoked"] = s_RetriesInvoked;
                    errorRow["HttpStatusCodes"] = s_HttpStatusCodes;
                    errorRow["ZENRETIX_RunDuration"] = sW.ElapsedMilliseconds.ToString();
                    // The stopwatch is restarted after each report row. ZENRETIX_RunDuration
                    // therefore measures the time since the previous reported row, not since the
                    // method started.
                    sW.Restart();
                    IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(errorRow, IxteZa.Reporting.RalvoBexResourceTypes.StudentSchoolFoodServiceProgramAssociations, "Post", ref dt_detail, "SendOneStudentSchoolFoodServiceProgramAssociations");
                }
            }
            else
            {

                //If we make it here then the student is in a CEP school prior to 2019-2020 schoolyear
                //OR the student is in a non-CEP school
                //OR if the school is either traditional CEP or non-CEP school and code execution has made it this far, the student should have a beginDate and endDate and N status for end of OSS year or when moving from CEP to non-CEP or vice versa

                DataTable dt_stuLunchStatuses = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("Select s.StuRefNum " + " , Date_Format(s.DateOfBirth, '%m/%d/%Y') AS BirthDate " + " , s.BuildingNumber " + " , s.LastName " + " , s.FirstName " + " , IFNULL(s.MiddleName, '') AS MiddleName " + " , " + stateIdColumn + " AS StateId " + " , Date_Format(t.TransactionDate, '%c/%e/%Y') AS BeginDate " + " , IFNULL(t.LunchStatus, 'N') AS LunchStatus " + " , '' AS EndDate " + " "
                                + " FROM " + studentsTable + " s " + " LEFT JOIN " + studentLunchTransactionsTable + " t ON s.StuRefNum = t.StuRefNum AND t.TransactionType = 2 AND t.IsBeenDeleted = 0 " + override_suffix + " "

                                + " WHERE s.StuRefNum='" + MySqlHelper.EscapeString(stuRefNum) + "';", myConnection);
                // Clone copies only the schema. The rows to post are built here, in begin-date
                // order, with any gap row first.
                DataTable dt_stuLunchStatuses_toPOST = dt_stuLunchStatuses.Clone();
                // Each row is one type-2, non-deleted lunch transaction. A student with no such
                // transaction still yields one row, because of the LEFT JOIN: its BeginDate is
                // empty and its LunchStatus is "N" (from IFNULL).
                for (int i = 0; i <= dt_stuLunchStatuses.Rows.Count - 1; i++)
                {
                    string stu_StateId = dt_stuLunchStatuses.Rows[i]["StateId"].ToString();
                    string stuRefNum2 = dt_stuLunchStatuses.Rows[i]["StuRefNum"].ToString();
                    string stu_LastName = dt_stuLunchStatuses.Rows[i]["LastName"].ToString();
                    string stu_FirstName = dt_stuLunchStatuses.Rows[i]["FirstName"].ToString();
                    string stu_BuildingNumber = dt_stuLunchStatuses.Rows[i]["BuildingNumber"].ToString();
                    string t_LunchStatus = dt_stuLunchStatuses.Rows[i]["LunchStatus"].ToString();
                    string t_BeginDate = dt_stuLunchStatuses.Rows[i]["BeginDate"].ToString();

                    // if we are going to send a "P" status, then send an "F" or "R" at day 1 too if there is a gap between day #1 and the first status found
                    if (i == 0 && t_BeginDate != "")
                    {
                        DateTime bd = DateTime.Parse(t_BeginDate);
                        DateTime day1_ = Convert.ToDateTime(day1);
                        // Only a first status that begins after day 1 adds a filler row. A status
                        // dated on or before day 1 adds none.
                        if (bd.Date.CompareTo(day1_.Date) > 0)  // "<0 : this instance is earlier in time than value, =0: the two are the same, >0: this instance is later in time than value"
                        {
                            DataRow newrow = dt_stuLunchStatuses_toPOST.NewRow();
                            newrow["StateId"] = stu_StateId;
                            newrow["StuRefNum"] = stuRefNum2;
                            newrow["LastName"] = stu_LastName;
                            newrow["FirstName"] = stu_FirstName;
                            newrow["BuildingNumber"] = stu_BuildingNumber;
                            // The filler row gets status "N". That maps to "0" below, which is
                            // never posted, so the filler only shapes the table and is not sent.
                            newrow["LunchStatus"] = "N";
                            newrow["BeginDate"] = GalmeNia.Common_thread_safe.ReformatDateForMySQL(day1);
                            newrow["EndDate"] = "";
                            // The filler ends on the school day just before the first status. It
                            // is found as the closest day number to the begin date minus one. For
                            // example, if that day is school day 12, the filler ends on the date
                            // of school day 11. An empty lookup leaves EndDate blank.
                            string day1Mins1 = GetDateFromDayNumber(Convert.ToString(GalmeNia.Common_thread_safe.FindClosestDayNumber(t_BeginDate, yearXXYY, true, myConnection) - 1), ref dt_18_19);
                            if (day1Mins1 != "")
                            {
                                newrow["EndDate"] = GalmeNia.Common_thread_safe.ReformatDateForMySQL(day1Mins1);
                            }
                            dt_stuLunchStatuses_toPOST.Rows.Add(newrow); // this has to be aded after date edits above
                        }
                    }

                    // A row without a date comes only from the LEFT JOIN finding no transaction.
                    // Day 1 is used so that DateTime.Parse below gets a date.
                    if (t_BeginDate == "")
                    {
                        // there should be no instance of this happening but it is an edge case that we want to identify. Without dates the records shouldn't exist

                        t_BeginDate = day1;
                    }

                    // create a new row and add it BEFORE updating the begin/end dates
                    DataRow newrow3 = dt_stuLunchStatuses_toPOST.NewRow();
                    newrow3["StateId"] = stu_StateId;
                    newrow3["StuRefNum"] = stuRefNum2;
                    newrow3["LastName"] = stu_LastName;
                    newrow3["FirstName"] = stu_FirstName;
                    newrow3["BuildingNumber"] = stu_BuildingNumber;
                    newrow3["LunchStatus"] = t_LunchStatus;
                    newrow3["BeginDate"] = GalmeNia.Common_thread_safe.ReformatDateForMySQL(t_BeginDate);  // update for gap at day#1 above
                    newrow3["EndDate"] = "";
                    // The last transaction gets no end date, so its period stays open.
                    if (i < dt_stuLunchStatuses.Rows.Count - 1) // don't want to add a day if it's past the end of our rows
                    {
                        // set end date one day BEFORE it starts again. If they go gave a status between then this won't matter as there will be another status with that date
                        string se_t_BeginDate = dt_stuLunchStatuses.Rows[i + 1]["BeginDate"].ToString();
                        if (se_t_BeginDate != "")
                        {
                            DateTime bd = Convert.ToDateTime(se_t_BeginDate);
                            // The end date is the calendar day before the next transaction begins,
                            // not the previous school day. For example, if the next status begins
                            // 3/4, this row ends 3/3. A next row with an empty date leaves this
                            // one open.
                            string day1Mins1 = Convert.ToString(bd.AddDays(-1));
                            if (day1Mins1 != "")
                            {
                                newrow3["EndDate"] = GalmeNia.Common_thread_safe.ReformatDateForMySQL(day1Mins1);
                            }
                        }
                    }
                    dt_stuLunchStatuses_toPOST.Rows.Add(newrow3); // this has to be aded after date edits above

                    // The API client and the references are rebuilt on every pass of the outer
                    // loop, once per transaction row.
                    var apiClient_SSFSPA_v7 = new MelbeLix.Sdk.Api.Resources.StudentSchoolFoodServiceProgramAssociationsApi(clientConfigV7);

                    // to handle errors
                    Dictionary<string, string> dic = new Dictionary<string, string>();
                    string s_ElapsedMilliseconds = "";
                    string s_RetriesInvoked = "";
                    string s_HttpStatusCodes = "";

                    int schoolId = GalmeNia.Common_thread_safe.GetSchoolId(stu_BuildingNumber, myConnection, yearXXYY);
                    var ralvoBexLeaReference = new RalvoBexEducationOrganizationReference(leaId, null);
                    var ralvoBexSchoolReference = new RalvoBexSchoolReference(schoolId, null);
                    var ralvoBexProgramReference = new RalvoBexProgramReference(
                        leaId,
                        "School Food Service",
                        GetDescriptorURLandValue("ProgramTypeDescriptor", "Compensatory Services for Disadvantaged Students", DateTime.Now, ref dt_AllDescriptors, ref dt_detail),
                        null);

                    // This loop walks every row added to dt_stuLunchStatuses_toPOST so far, not
                    // just the ones added on this pass. A row added on an earlier pass is
                    // therefore posted again on each later pass.
                    for (int j = 0; j <= dt_stuLunchStatuses_toPOST.Rows.Count - 1; j++)
                    {
                        // the N status gets REMOVED at the API end because it checks for the existance of the record, to add endDate
                        t_LunchStatus = dt_stuLunchStatuses_toPOST.Rows[j]["LunchStatus"].ToString();
                        // Lunch codes map to descriptor codes as follows: "P" and "N" become "0",
                        // "R" becomes "2", and "F" becomes "1". Any other code passes through
                        // unchanged and is not posted.
                        if (t_LunchStatus == "P" || t_LunchStatus == "N") t_LunchStatus = "0";  // full
                        else if (t_LunchStatus == "R") t_LunchStatus = "2";  // reduced
                        else if (t_LunchStatus == "F") t_LunchStatus = "1"; // free

                        // if they aren't free (1) or reduced (2), then don't send an endpoint
                        if (t_LunchStatus == "1" || t_LunchStatus == "2")
                        {

                            t_BeginDate = dt_stuLunchStatuses_toPOST.Rows[j]["BeginDate"].ToString();
                            // An empty BeginDate falls back to the first school day, read again
                            // from dt_18_19.
                            if (t_BeginDate == "")
                            {
                                t_BeginDate = dt_18_19.Rows[0]["DayDate"].ToString();
                            }
                            string t_EndDate = dt_stuLunchStatuses_toPOST.Rows[j]["EndDate"].ToString();

                            var ralvoBexStudentReference = new RalvoBexStudentReference(stu_StateId, null);
                            Guid obj_x = default(Guid);
                            var sSFSPA = new RalvoBexStudentSchoolFoodServiceProgramAssociation(obj_x.ToString(), DateTime.Parse(t_BeginDate), ralvoBexLeaReference, ralvoBexProgramReference, ralvoBexStudentReference);
                            // EndDate is set only when one was computed. A blank value leaves the
                            // association open-ended on the server.
                            if (t_EndDate != "")
                                sSFSPA.EndDate = DateTime.Parse(t_EndDate);
                            else
                                t_EndDate = null;

                            var SchoolFoodServiceProgramService_List = new List<RalvoBexStudentSchoolFoodServiceProgramAssociationSchoolFoodServiceProgramService>();
                            // The descriptor URI is built by appending the numeric code to the
                            // namespace, so it skips the descriptor table lookup the CEP branch
                            // uses.
                            var SchoolFoodServiceProgramService = new RalvoBexStudentSchoolFoodServiceProgramAssociationSchoolFoodServiceProgramService(
                                "uri://education.ne.gov/SchoolFoodServiceProgramServiceDescriptor#" + t_LunchStatus,  // no db lookup needed so we use the URI directly, to save time
                                true,
                                DateTime.Parse(t_BeginDate),
                                null
                                );
                            SchoolFoodServiceProgramService_List.Add(SchoolFoodServiceProgramService);
                            sSFSPA.SchoolFoodServiceProgramServices = SchoolFoodServiceProgramService_List;

                            int statusCode = 0;
                            string msg = "";

                            // clear out leftover junk
                            dic.Clear();
                            s_ElapsedMilliseconds = "";
                            s_RetriesInvoked = "";
                            s_HttpStatusCodes = "";
                            try
                            {
                                // Headers are read only on success. After an ApiException, the
                                // timing and retry strings keep the empty values they were reset
                                // to above.
                                MelbeLix.Sdk.Client.ApiResponse<Object> aPI_Response2;
                                aPI_Response2 = apiClient_SSFSPA_v7.PostStudentSchoolFoodServiceProgramAssociationWithHttpInfo(sSFSPA);
                                statusCode = aPI_Response2.StatusCode;
                                // see https://github.com/RalvoBex-Exchange-OSS/Omnibus-Documentation/blob/main/resource/2-usage.md#response-headers
                                dic = (Dictionary<string, string>)(object)aPI_Response2.Headers;
                                if (dic != null)
                                {
                                    dic.TryGetValue("ElapsedMilliseconds", out s_ElapsedMilliseconds);  // RalvoBex
                                    dic.TryGetValue("RetriesInvoked", out s_RetriesInvoked);  // RalvoBex
                                    dic.TryGetValue("HttpStatusCodes", out s_HttpStatusCodes);  // RalvoBex
                                }
                            }
                            catch (MelbeLix.Sdk.Client.ApiException apiException)
                            {
                                statusCode = apiException.ErrorCode;
                                msg = apiException.Message;
                            }

                            // Unlike the CEP path, this one writes a report row after every post,
                            // successful or not. ERROR_CODE holds the status either way.
                            DataRow errorRow = dt_detail.NewRow();
                            // The status appended to ERROR_STU is the mapped code ("1" or "2"),
                            // not the original letter.
                            errorRow["ERROR_STU"] = "Student: " + stu_LastName + ", " + stu_FirstName + " Status: " + t_LunchStatus;
                            errorRow["ERROR"] = statusCode.ToString() + " SendOneSSFSPA Building#:" + stu_BuildingNumber + " SchoolID:" + schoolId + "  " + msg;
                            errorRow["ERROR_CODE"] = statusCode.ToString();
                            errorRow["JSON_SENT"] = sSFSPA.ToJson();
                            errorRow["API_RunDuration"] = s_ElapsedMilliseconds;
                            errorRow["RetriesInvoked"] = s_RetriesInvoked;
                            errorRow["HttpStatusCodes"] = s_HttpStatusCodes;
                            errorRow["ZENRETIX_RunDuration"] = sW.ElapsedMilliseconds.ToString();
                            sW.Restart();
                            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(errorRow, IxteZa.Reporting.RalvoBexResourceTypes.StudentSchoolFoodServiceProgramAssociations, "Post", ref dt_detail, "SendOneStudentSchoolFoodServiceProgramAssociations");

                        }
                    }
                }
            }

        }
        else
        {
            // This row has no status code or JSON, because no request was built.
            DataRow errorRow2 = dt_detail.NewRow();
            errorRow2["ERROR_STU"] = "RalvoBex Process - Send One Student School Food Service Program Association: Day 1 is not defined";
            errorRow2["ZENRETIX_RunDuration"] = sW.ElapsedMilliseconds.ToString();
            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(errorRow2, IxteZa.Reporting.RalvoBexResourceTypes.StudentSchoolFoodServiceProgramAssociations, "Post", ref dt_detail, "SendOneStudentSchoolFoodServiceProgramAssociations");
        }
    }


}
