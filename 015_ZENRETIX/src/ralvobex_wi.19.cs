/*
 * Sends school-year data from the local MySQL database to a remote API through the DormeRel SDK.
 * It sends three kinds of record: a graduation plan built from one year's GraduationRequirements
 * row, one calendar per grade level of a building, and the calendar dates of those calendars. Each
 * method reads its source rows, skips grade levels that have no reportable students, and builds
 * SDK model objects using descriptor URIs looked up through dt_AllDescriptors. It then posts the
 * objects one at a time. Every post, whether it succeeds or raises ApiException, adds a row to the
 * caller's dt_detail table with the HTTP code, the JSON sent and the timing headers. The two
 * calendar methods build the calendar code and the year the same way, so each date refers to a
 * calendar posted by SendOneBuildingCalendars.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MySql.Data.MySqlClient;
using System.Data;
using System.Configuration;


using DormeRel.Sdk.Api.Resources;
using DormeRel.Sdk.Models.Resources;
using DormeRel.Sdk.Client;
using Newtonsoft.Json;
using System.Threading;
using System.Diagnostics;
using Ical.Net.DataTypes;
using Ical.Net;
using HtmlAgilityPack;
using ZENRETIX.services;
using Ical.Net.CalendarComponents;
using ZENRETIXUtilities;
using System.Data.SqlClient;
using RestSharp;
using HanumanInstitute.FluentValidation.Ssn;
using RalraTo;
using BririVio;

using SolviVex;
using GalmeNia;

using ZENRETIXReportService;
using ZENRETIXAdministration;
using TelmeLio;
using System.Resources;
using System.Media;
using IxteZa;
using QuaneNia;
using ZENRETIXUserService;
using JsonFlatten;
using DataFieldValidation;
using System.Linq.Expressions;
using static ZENRETIX.services.GoogleClassroomServices;
using Hangfire;
using static ZENRETIXDailyTasks.EmailMessages;

using DormeRel.Sdk.Api.Resources.Extensions;
using Type = System.Type;
using Hangfire.Logging;
using MySql.Data.Types;
using ZENRETIXMarkingPeriodServices;
using System.ServiceProcess;
using TwilioUtilities;
using System.Web;
using Newtonsoft.Json.Linq;
using ZENRETIX;

/// <summary>
/// Holds only static methods. Descriptor lookups, timestamps and calendar-date queries and deletes
/// go through helpers called without a class name, such as GetDescriptorURLandValue and
/// UpdateTimeStamp, working on the ref tables the caller passes in.
/// </summary>
public class ralvobex_wi : ralvobex_zenretix
{

    /// <summary>
    /// Builds and posts one graduation plan for the school year given by yearXXYY, a four-digit
    /// text of fall year then spring year. dt_AllDescriptors feeds every descriptor lookup and
    /// dt_detail collects the report row; both go by ref into those helpers.
    /// </summary>
    public static void SendGraduationPlans(MySqlConnection myConnection, ref DataTable dt_AllDescriptors, string yearXXYY,

     DormeRel.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {


        // Started before the query, so ZENRETIX_RunDuration in the report row covers the database
        // read, the lookups and the post.
        Stopwatch sw = Stopwatch.StartNew();
        string mytablename = "GraduationRequirements";

        // For "2324", YearAsOfFall is 2023 and currentYear is 2024; text shorter than four
        // characters makes Substring throw. The query filters on the fall year, while the plan's
        // school year reference below uses the spring year.
        short YearAsOfFall = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));
        short currentYear = Convert.ToInt16("20" + yearXXYY.Substring(2, 2)); ;
        // Reads the requirement columns for that fall year; YearAsOfFall is numeric, so it goes
        // into the SQL unquoted.
        DataTable dtGrad = (SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT " + "EnglishLanguageAndLiteratureCredits, "
                                  + "MathematicsCredits , "
                                  + "LifeAndPhysicalScienceCredits , "
                                  + "SocialScienceAndHistoryCredits , "
                                  + "FineAndPerformingArtsCredits , "
                                  + "MiscellaneousRequiredCredits , "
                                  + "WorldLanguagesCredits , "
                                  + "HealthCredits , "
                                  + "PhysicalEducationCredits , "
                                  + "ComputerScienceCredits , "
                                  + "CareerTechnicalEducationCredits , "
                                  + "PersonalFinanceCredits , "
                                  + "RecommendedElectiveCredits , "
                                  + "TotalCredits , "
                                  + "HealthCreditsGrades7and8 , "
                                  + "CommunityServiceHours , "
                                  + "IsCivicsExamRequired , "
                                  + "ReasonForMiscellaneousRequiredCredits "
                                  + " FROM " + mytablename
                                  + " WHERE YearAsOfFall =" + YearAsOfFall + ";", myConnection));
        // With no row for the year, nothing is posted and no report row is added. With several
        // rows, only the first is used.
        if (dtGrad.Rows.Count > 0)
        {


            // The plan belongs to the local education agency id found for the year, not to a
            // single school.
            int LeaId = GalmeNia.Common_thread_safe.GetLeaId(myConnection, yearXXYY);

            // School year reference
            RalvoBexSchoolYearTypeReference schoolYearTypeReference = new RalvoBexSchoolYearTypeReference(currentYear);


            double EnglishLanguageAndLiteratureCredits = Convert.ToDouble(dtGrad.Rows[0]["EnglishLanguageAndLiteratureCredits"]);
            double MathematicsCredits = Convert.ToDouble(dtGrad.Rows[0]["MathematicsCredits"]);
            double LifeAndPhysicalScienceCredits = Convert.ToDouble(dtGrad.Rows[0]["LifeAndPhysicalScienceCredits"]);
            double SocialScienceAndHistoryCredits = Convert.ToDouble(dtGrad.Rows[0]["SocialScienceAndHistoryCredits"]);
            double FineAndPerformingArtsCredits = Convert.ToDouble(dtGrad.Rows[0]["FineAndPerformingArtsCredits"]);
            double MiscellaneousRequiredCredits = Convert.ToDouble(dtGrad.Rows[0]["MiscellaneousRequiredCredits"]);
            double WorldLanguagesCredits = Convert.ToDouble(dtGrad.Rows[0]["WorldLanguagesCredits"]);
            double HealthCredits = Convert.ToDouble(dtGrad.Rows[0]["HealthCredits"]);
            double PhysicalEducationCredits = Convert.ToDouble(dtGrad.Rows[0]["PhysicalEducationCredits"]);
            double ComputerScienceCredits = Convert.ToDouble(dtGrad.Rows[0]["ComputerScienceCredits"]);
            double CareerTechnicalEducationCredits = Convert.ToDouble(dtGrad.Rows[0]["CareerTechnicalEducationCredits"]);
            double PersonalFinanceCredits = Convert.ToDouble(dtGrad.Rows[0]["PersonalFinanceCredits"]);
            double RecommendedElectiveCredits = Convert.ToDouble(dtGrad.Rows[0]["RecommendedElectiveCredits"]);
            double TotalCredits = Convert.ToDouble(dtGrad.Rows[0]["TotalCredits"]);
            double HealthCreditsGrades7and8 = Convert.ToDouble(dtGrad.Rows[0]["HealthCreditsGrades7and8"]);
            double CommunityServiceHours = Convert.ToDouble(dtGrad.Rows[0]["CommunityServiceHours"]);
            bool IsCivicsExamRequired = Convert.ToBoolean(dtGrad.Rows[0]["IsCivicsExamRequired"]);
            string ReasonForMiscellaneousRequiredCredits = Convert.ToString(dtGrad.Rows[0]["ReasonForMiscellaneousRequiredCredits"]);

            // Graduation Plan Credits By Subject
            List<RalvoBexGraduationPlanCreditsBySubject> creditsBySubject = new List<RalvoBexGraduationPlanCreditsBySubject>();
            // Each credit amount is paired with one AcademicSubjectDescriptor code and added in a
            // fixed order. After 05 the codes jump (22, 24, then 27 to 32), so the pairing is set
            // by the code text in each call, not by the crs or variable number.
            var academicSubjectDescriptor = GetDescriptorURLandValue("AcademicSubjectDescriptor", "01", DateTime.Now, ref dt_AllDescriptors, ref dt_detail);
            RalvoBexGraduationPlanCreditsBySubject crs01 = new RalvoBexGraduationPlanCreditsBySubject(academicSubjectDescriptor, null, null, EnglishLanguageAndLiteratureCredits);
            creditsBySubject.Add(crs01);
            var academicSubjectDescriptor_02 = GetDescriptorURLandValue("AcademicSubjectDescriptor", "02", DateTime.Now, ref dt_AllDescriptors, ref dt_detail);
            RalvoBexGraduationPlanCreditsBySubject crs02 = new RalvoBexGraduationPlanCreditsBySubject(academicSubjectDescriptor_02, null, null, MathematicsCredits);
            creditsBySubject.Add(crs02);
            var academicSubjectDescriptor_03 = GetDescriptorURLandValue("AcademicSubjectDescriptor", "03", DateTime.Now, ref dt_AllDescriptors, ref dt_detail);
            RalvoBexGraduationPlanCreditsBySubject crs03 = new RalvoBexGraduationPlanCreditsBySubject(academicSubjectDescriptor_03, null, null, LifeAndPhysicalScienceCredits);
            creditsBySubject.Add(crs03);
            var academicSubjectDescriptor_04 = GetDescriptorURLandValue("AcademicSubjectDescriptor", "04", DateTime.Now, ref dt_AllDescriptors, ref dt_detail);
            RalvoBexGraduationPlanCreditsBySubject crs04 = new RalvoBexGraduationPlanCreditsBySubject(academicSubjectDescriptor_04, null, null, SocialScienceAndHistoryCredits);
            creditsBySubject.Add(crs04);

            var academicSubjectDescriptor_05 = GetDescriptorURLandValue("AcademicSubjectDescriptor", "05", DateTime.Now, ref dt_AllDescriptors, ref dt_detail);
            RalvoBexGraduationPlanCreditsBySubject crs05 = new RalvoBexGraduationPlanCreditsBySubject(academicSubjectDescriptor_05, null, null, FineAndPerformingArtsCredits);
            creditsBySubject.Add(crs05);

            // The variable is numbered 06, but the code looked up is 22; this is the slot that
            // carries MiscellaneousRequiredCredits.
            var academicSubjectDescriptor_06 = GetDescriptorURLandValue("AcademicSubjectDescriptor", "22", DateTime.Now, ref dt_AllDescriptors, ref dt_detail);
            RalvoBexGraduationPlanCreditsBySubject crs06 = new RalvoBexGraduationPlanCreditsBySubject(academicSubjectDescriptor_06, null, null, MiscellaneousRequiredCredits);
            creditsBySubject.Add(crs06);

            var academicSubjectDescriptor_07 = GetDescriptorURLandValue("AcademicSubjectDescriptor", "24", DateTime.Now, ref dt_AllDescriptors, ref dt_detail);
            RalvoBexGraduationPlanCreditsBySubject crs07 = new RalvoBexGraduationPlanCreditsBySubject(academicSubjectDescriptor_07, null, null, WorldLanguagesCredits);
            creditsBySubject.Add(crs07);

            var academicSubjectDescriptor_08 = GetDescriptorURLandValue("AcademicSubjectDescriptor", "27", DateTime.Now, ref dt_AllDescriptors, ref dt_detail);
            RalvoBexGraduationPlanCreditsBySubject crs08 = new RalvoBexGraduationPlanCreditsBySubject(academicSubjectDescriptor_08, null, null, HealthCredits);
            creditsBySubject.Add(crs08);
            var academicSubjectDescriptor_09 = GetDescriptorURLandValue("AcademicSubjectDescriptor", "28", DateTime.Now, ref dt_AllDescriptors, ref dt_detail);
            RalvoBexGraduationPlanCreditsBySubject crs09 = new RalvoBexGraduationPlanCreditsBySubject(academicSubjectDescriptor_09, null, null, PhysicalEducationCredits);
            creditsBySubject.Add(crs09);
            var academicSubjectDescriptor_10 = GetDescriptorURLandValue("AcademicSubjectDescriptor", "29", DateTime.Now, ref dt_AllDescriptors, ref dt_detail);
            RalvoBexGraduationPlanCreditsBySubject crs10 = new RalvoBexGraduationPlanCreditsBySubject(academicSubjectDescriptor_10, null, null, ComputerScienceCredits);
            creditsBySubject.Add(crs10);

            var academicSubjectDescriptor_11 = GetDescriptorURLandValue("AcademicSubjectDescriptor", "30", DateTime.Now, ref dt_AllDescriptors, ref dt_detail);
            RalvoBexGraduationPlanCreditsBySubject crs11 = new RalvoBexGraduationPlanCreditsBySubject(academicSubjectDescriptor_11, null, null, CareerTechnicalEducationCredits);
            creditsBySubject.Add(crs11);
            var academicSubjectDescriptor_12 = GetDescriptorURLandValue("AcademicSubjectDescriptor", "31", DateTime.Now, ref dt_AllDescriptors, ref dt_detail);
            RalvoBexGraduationPlanCreditsBySubject crs12 = new RalvoBexGraduationPlanCreditsBySubject(academicSubjectDescriptor_12, null, null, PersonalFinanceCredits);
            creditsBySubject.Add(crs12);
            var academicSubjectDescriptor_13 = GetDescriptorURLandValue("AcademicSubjectDescriptor", "32", DateTime.Now, ref dt_AllDescriptors, ref dt_detail);
            RalvoBexGraduationPlanCreditsBySubject crs13 = new RalvoBexGraduationPlanCreditsBySubject(academicSubjectDescriptor_13, null, null, RecommendedElectiveCredits);
            creditsBySubject.Add(crs13);

            // The plan type is always the Standard descriptor, whatever the requirements row
            // holds.
            string graduationPlanTypeDescriptor = GetDescriptorURLandValue("GraduationPlanTypeDescriptor", "Standard", DateTime.Now, ref dt_AllDescriptors, ref dt_detail);

            // Create the graduation plan
            RalvoBexGraduationPlan graduationPlan = new RalvoBexGraduationPlan(Guid.Empty.ToString(),
                                                                    graduationPlanTypeDescriptor,
                                                                    educationOrganizationReference: new RalvoBexEducationOrganizationReference(LeaId),
                                                                    schoolYearTypeReference: schoolYearTypeReference,
                                                                    creditsBySubject: creditsBySubject,
                                                                    totalRequiredCredits: TotalCredits);

            // WI gradauation plan extension
            WiGraduationPlanExtension wiGraduationPlanExtension = new WiGraduationPlanExtension(IsCivicsExamRequired, CommunityServiceHours,
                                                                                                health7And8Credits: HealthCreditsGrades7and8);

            // The civics exam flag, community service hours and grade 7 and 8 health credits
            // travel in the Wi slot of the plan's extension object rather than in the core plan
            // fields.
            GraduationPlanExtensions graduationPlanExtensions = new GraduationPlanExtensions();
            graduationPlanExtensions.Wi = wiGraduationPlanExtension;
            graduationPlan.Ext = graduationPlanExtensions;

            // Prepare RequiredCreditLocalCode
            if (ReasonForMiscellaneousRequiredCredits.Trim().Length > 0)
            {
                // Set only when the reason text has non-blank content; whitespace-only text and
                // DBNull (read as empty) leave this extension field unset.
                wiGraduationPlanExtension.MiscellaneousRequiredCredits = ReasonForMiscellaneousRequiredCredits;
            }

            // Get Reference to API
            GraduationPlansApi school_api = new GraduationPlansApi(clientConfigV7);

            // Receive Response from API
            int responseCode = 0;
            // These stay empty when the post raises ApiException, so the report row for a failed
            // post has blank timing columns.
            string exceptionMessage = "";
            string httpElapsedMilliseconds = "";
            string httpRetriesInvoked = "";
            string httpStatusCodes = "";
            // The all_ totals collect figures for an "All schools" record; this method makes only
            // one post, so they never go past that single response.
            int all_elapsedMilliseconds = 0;
            int all_retriesInvoked = 0;
            string all_statusCodes = "";
            Dictionary<string, string> headers = new Dictionary<string, string>();

            // Only ApiException is caught; any other exception leaves the method before a report
            // row is added.
            try
            {
                // The response headers carry the timing and retry figures under
                // ElapsedMilliseconds, RetriesInvoked and HttpStatusCodes.
                ApiResponse<object> apiResponse = school_api.PostGraduationPlanWithHttpInfo(graduationPlan);

                // Access status code
                responseCode = apiResponse.StatusCode;

                headers = (Dictionary<string, string>)apiResponse.Headers;
                // TryGetValue leaves the out string null when a header is absent, and int.Parse
                // below then throws ArgumentNullException, which the ApiException handler does not
                // catch, so all three headers must be present.
                headers.TryGetValue("ElapsedMilliseconds", out httpElapsedMilliseconds);
                headers.TryGetValue("RetriesInvoked", out httpRetriesInvoked);
                headers.TryGetValue("HttpStatusCodes", out httpStatusCodes);

                // Cummulate items for "All schools" record
                all_elapsedMilliseconds += int.Parse(httpElapsedMilliseconds);
                all_retriesInvoked += int.Parse(httpRetriesInvoked);
                all_statusCodes += httpStatusCodes;
                // The year's timestamp preference is updated only after a post that did not raise
                // ApiException.
                UpdateTimeStamp(YearAsOfFall, "lbl_RalvoBex_send_graduation_requirements_timestamp", myConnection);
            }
            catch (ApiException apiEx)
            {
                // On failure the code and message come from the exception, and the header strings
                // keep their empty starting values.
                responseCode = apiEx.ErrorCode;
                exceptionMessage = apiEx.Message;
            }

            // Update reporting table

            DataRow dr = dt_detail.NewRow();
            // Exactly one report row is written per call, for success and failure alike. ERROR
            // joins code and message, so a 200 response with no exception gives "200 " with a
            // trailing space.
            dr["ERROR_STU"] = "Year: " + yearXXYY;
            dr["ERROR"] = responseCode.ToString() + " " + exceptionMessage;
            dr["ERROR_CODE"] = responseCode.ToString();
            // Records the whole plan as serialized, extension included, so the row shows what was
            // sent even when the post failed.
            dr["JSON_SENT"] = graduationPlan.ToJson();
            dr["api_runduration"] = httpElapsedMilliseconds;
            dr["retriesinvoked"] = httpRetriesInvoked;
            dr["httpstatuscodes"] = httpStatusCodes;
            dr["ZENRETIX_RunDuration"] = sw.ElapsedMilliseconds.ToString();
            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, IxteZa.Reporting.RalvoBexResourceTypes.Student_School_GPA, "Post",

                ref dt_detail);


        }
    }






    /// <summary>
    /// Posts or deletes the calendar dates of each grade level with reportable students in one
    /// building, one API call per day. BuildingNumber and DbBuildingNumber select the students,
    /// while school_id, the calendar code and the year form the calendar reference. p_grade_level
    /// limits the work to one grade description, and p_dayNumber goes to the attendance-code query.
    /// doDeletes enables removal of code-3 days, and idempotenceKey enables resume markers.
    /// </summary>
    public static void SendOneBuildingCalendarDates(MySqlConnection myConnection, int BuildingNumber,
int DbBuildingNumber, int school_id, string calendar_code_suffix,
bool doDeletes, string yearXXYY, DormeRel.Sdk.Client.Configuration clientConfigV7,
ref DataTable dt_detail, ref string progressmsg, ref int progress2, string p_grade_level = "", int? p_dayNumber = null,

    CancellationToken cancellationToken = default(CancellationToken), int idempotenceKey = -1)
    {

        Stopwatch sw = Stopwatch.StartNew();
        string mytablename0 = "Working on Calendar Dates. ";
        // progressmsg is replaced here, not appended to, and later gets a step suffix for each
        // phase.
        progressmsg = mytablename0;
        // Unlike SendGraduationPlans, this takes the last two digits, so "2324" gives 2024. The
        // value goes into both the calendar reference and the idempotence marker.
        short YearAsOfFall = Convert.ToInt16("20" + yearXXYY.Substring(2, 2));
        // The students table name is chosen per school year.
        string tblStudents = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        string tblPublicMarssGradeLevels = "static_marssgradelevels";

        string sql_matchingstu = "SELECT * FROM " + tblPublicMarssGradeLevels + ";";
        progressmsg += "- Gathering Calendar Data.";
        // Returns one DataTable per attendance grade-level index; the index from
        // GetArrayIndexFromGradeLevel further down picks which table's days are sent.
        DataTable[] dt_att_codes = QuaneNia.Calendar.GetAllEffectiveAttCodes(DbBuildingNumber, yearXXYY, myConnection, p_dayNumber);
        string wherebldg = BuildingNumber.ToString();
        progressmsg = mytablename0 + "- Building Gradelevel Mapping.";
        // Every grade-level row from the static mapping table; MarssGradeType and
        // MarssGradeDescription drive the loop below.
        DataTable dt0 = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(sql_matchingstu, myConnection);

        // The header and total variables are declared once for the whole building and reused by
        // every post.
        Dictionary<string, string> headers = new Dictionary<string, string>();
        string httpElapsedMilliseconds = "";
        string httpRetriesInvoked = "";
        string httpStatusCodes = "";
        int all_elapsedMilliseconds = 0;
        int all_retriesInvoked = 0;
        string all_statusCodes = "";

        // One API client serves every date posted for this building.
        CalendarDatesApi school_api = new CalendarDatesApi(clientConfigV7);
        // i0 runs from 0 to Count - 2, so the last row of the grade-level table is never visited;
        // an empty or one-row table runs no passes.
        for (int i0 = 0; i0 < dt0.Rows.Count - 1; i0++)
        {
            // MarssGradeType 7 and above maps to the student Grade by subtracting 6, so 7 gives 1
            // and 18 gives 12. Lower types map to Grade 0, and the early grade is then told apart
            // by KindergartenGroup.
            int gradelevel = Convert.ToInt32(dt0.Rows[i0]["MarssGradeType"]);
            if (gradelevel >= 7)
            {
                gradelevel -= 6;
            }
            else
            {
                gradelevel = 0;
            }
            string gradeDesc = dt0.Rows[i0]["MarssGradeDescription"].ToString();
            // An empty p_grade_level, "ALL", or an exact match on the description lets the row
            // through; any other value skips it.
            if (string.IsNullOrEmpty(p_grade_level) || p_grade_level == "ALL" || gradeDesc == p_grade_level)
            {
                // k5Level is the KindergartenGroup value expected on Grade 0 student rows, taken
                // from the GradeLevel enum for each listed description.
                short k5Level;
                if (gradeDesc == "KG")
                {
                    k5Level = (short)ZENRETIX.RalvoBex.GradeLevel.KG;
                }
                else if (gradeDesc == "KA")
                {
                    k5Level = (short)ZENRETIX.RalvoBex.GradeLevel.KA;
                }
                else if (gradeDesc == "KB")
                {
                    k5Level = (short)ZENRETIX.RalvoBex.GradeLevel.KB;
                }
                else if (gradeDesc == "KC")

                {
                    k5Level = (short)ZENRETIX.RalvoBex.GradeLevel.KC;
                }
                else if (gradeDesc == "KD")

                {
                    k5Level = (short)ZENRETIX.RalvoBex.GradeLevel.KD;
                }
                else if (gradeDesc == "EC")

                {
                    k5Level = (short)ZENRETIX.RalvoBex.GradeLevel.EC;
                }
                else if (gradeDesc == "HK")

                {
                    k5Level = (short)ZENRETIX.RalvoBex.GradeLevel.HK;
                }
                else
                {
                    // For any other description k5Level is 0. Convert.ToInt16 throws
                    // FormatException when the description is not a number, which ends the whole
                    // method; the parsed value itself is discarded.
                    k5Level = 0;
                    Convert.ToInt16(gradeDesc);
                }

                // We don't want to consider grade levels with zero students
                DataTable dt1 = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT s.Grade, s.KindergartenGroup  FROM " + tblStudents
                       + " s  WHERE s.DbBuildingNumber = " + DbBuildingNumber
                       + " AND s.BuildingNumber = " + BuildingNumber + " AND s.IsIncludeInStateReporting = 1 "
                       + " AND s.Grade = " + gradelevel + " AND s.Grade <> 98 "
                       + " GROUP BY s.Grade, s.KindergartenGroup;", myConnection);

                // The SQL already limits rows to this Grade and leaves out grade 98. This filter
                // then keeps either the positive grade or, for Grade 0, the matching kindergarten
                // group. Example: KA has a type below 7, so the query asks for Grade 0 and the
                // filter keeps rows whose KindergartenGroup equals GradeLevel.KA.
                string kselect = "(Grade > 0 AND Grade = " + gradelevel + ") OR (Grade = 0 AND KindergartenGroup = " + k5Level + ")";


                // No match means no reportable students for this grade, so it is skipped without a
                // report row.
                DataRow[] foundRows = dt1.Select(kselect);
                if (foundRows.Length > 0)
                {

                    progressmsg = mytablename0 + "- Working on Grade Level: " + gradeDesc;

                    // The calendar code is the grade description plus an optional space and
                    // suffix, e.g. "KG" with suffix "AM" gives "KG AM"; SendOneBuildingCalendars
                    // builds the same code.
                    string calendarCode = dt0.Rows[i0]["MarssGradeDescription"].ToString();
                    if (!String.IsNullOrEmpty(calendar_code_suffix))
                    {
                        calendarCode = calendarCode + " " + calendar_code_suffix;
                    }

                    // With a key of 0 or more, a grade and building pair already marked "Done" for
                    // this key is skipped on a rerun. A key of -1 always sends. The key text has
                    // the form key_RalvoBex_SendCalendarDates_calendarCode_BuildingNumber.
                    if (idempotenceKey <= -1 || GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(YearAsOfFall, -1, idempotenceKey.ToString() + "_RalvoBex_SendCalendarDates_" + calendarCode + "_" + BuildingNumber, "In-work", myConnection) != "Done")
                    {
                        // foundRows[0] decides which attendance table is used. The (short)
                        // unboxing casts need Grade and KindergartenGroup columns of type Int16,
                        // or they throw InvalidCastException.
                        Attendance.GradeLevel gradeLevel = (Attendance.GradeLevel)RalraTo.Attendance_thread_safe.GetArrayIndexFromGradeLevel((short)foundRows[0]["Grade"], (short)foundRows[0]["KindergartenGroup"], myConnection);
                        for (int j0 = 0; j0 < dt_att_codes[(int)gradeLevel].Rows.Count; j0++)
                        {
                            // Cancellation returns at once, before the Done marker is saved, so a
                            // rerun with the same key sends this grade again from its first day.
                            if (cancellationToken.IsCancellationRequested) { return; }
                            short DayNumber = Convert.ToInt16(dt_att_codes[(int)gradeLevel].Rows[j0]["DayNumber"].ToString());
                            short Effective_attcode = Convert.ToInt16(dt_att_codes[(int)gradeLevel].Rows[j0]["Effective_attcode"].ToString());
                            // Day_date must hold a MySqlDateTime; its Value is the date used for
                            // the post, the lookup before a delete, and the report text.
                            DateTime Date_of_day = ((MySqlDateTime)dt_att_codes[(int)gradeLevel].Rows[j0]["Day_date"]).Value;

                            // 1 stands for a full day and 0.5 for attendance codes 1 and 2; the
                            // value only decides whether the late arrival/early dismissal event is
                            // chosen below.
                            double NonSchoolDayCode = 1;

                            if (Effective_attcode == 1 || Effective_attcode == 2)
                            {
                                NonSchoolDayCode = 0.5;
                            }

                            // Code 3 is the only special case. It is never posted, and with
                            // doDeletes its existing dates are removed; every other code posts a
                            // date.
                            switch (Effective_attcode)
                            {
                                case 3:
                                    {
                                        if (doDeletes)
                                        {
                                            // Finds the dates already stored for this school, day
                                            // and calendar code, and deletes each one by its id.
                                            var calendarDates = QueryCalendarDates(clientConfigV7, ref dt_detail, schoolId: school_id,
date: Date_of_day, calendarCode: calendarCode);
                                            // Delete resulting calendar dates (should only be one)
                                            foreach (RalvoBexCalendarDate calendarDate in calendarDates)
                                            {
                                                DeleteOneCalendarDateByReferenceId(calendarDate.Id, clientConfigV7, ref dt_detail, calendarCode: calendarCode, date: Date_of_day);
                                            }
                                        }
                                        break;
                                    }
                                default:
                                    {
                                        RalvoBexCalendarReference calendarReference = new RalvoBexCalendarReference(calendarCode, school_id, YearAsOfFall);
                                        List<RalvoBexCalendarDateCalendarEvent> calendarEvents = new List<RalvoBexCalendarDateCalendarEvent>();

                                        // InstructionalDayCode 1, 10 or 11 marks an instructional
                                        // day, and any other value gives "Non-instructional day".
                                        // A half-day attendance code overrides both, so attendance
                                        // code 1 with InstructionalDayCode 1 is sent as "Student
                                        // late arrival/early dismissal".
                                        short InstructionalDayCode = Convert.ToInt16(dt_att_codes[(int)gradeLevel].Rows[j0]["InstructionalDayCode"]);
                                        string CalendarEventDescriptor = "Non-instructional day";
                                        if (InstructionalDayCode == 1 || InstructionalDayCode == 10 || InstructionalDayCode == 11)
                                        {
                                            CalendarEventDescriptor = "Instructional day";
                                        }
                                        if (NonSchoolDayCode == 0.5)
                                        {
                                            CalendarEventDescriptor = "Student late arrival/early dismissal";
                                        }

                                        // The event descriptor is the fixed URI prefix plus the
                                        // plain text chosen above, built directly rather than
                                        // looked up in dt_AllDescriptors.
                                        RalvoBexCalendarDateCalendarEvent calendarEvent = new RalvoBexCalendarDateCalendarEvent("uri://ralvobex.org/CalendarEventDescriptor#" + CalendarEventDescriptor);

                                        calendarEvents.Add(calendarEvent);


                                        // Each date carries exactly one event and points at the
                                        // calendar by code, school id and year.
                                        RalvoBexCalendarDate calendarDate = new RalvoBexCalendarDate(Guid.Empty.ToString(), calendarEvents, Date_of_day,
                                                                                                    calendarReference);
                                        // Send to DB
                                        int responseCode = 0;
                                        string exceptionMessage = "";
                                        // Only ApiException is caught; any other exception ends
                                        // the method and leaves the grade without its Done marker.
                                        try
                                        {
                                            ApiResponse<object> apiResponse = school_api.PostCalendarDateWithHttpInfo(calendarDate);

                                            // Access status code
                                            responseCode = apiResponse.StatusCode;

                                            headers = (Dictionary<string, string>)apiResponse.Headers;
                                            // With null headers the three lookups are skipped, and
                                            // the strings keep whatever values they held before.
                                            headers?.TryGetValue("ElapsedMilliseconds", out httpElapsedMilliseconds);
                                            headers?.TryGetValue("RetriesInvoked", out httpRetriesInvoked);
                                            headers?.TryGetValue("HttpStatusCodes", out httpStatusCodes);

                                            // Cummulate items for "All schools" record
                                            all_elapsedMilliseconds += int.Parse(httpElapsedMilliseconds);
                                            all_retriesInvoked += int.Parse(httpRetriesInvoked);
                                            all_statusCodes += httpStatusCodes;
                                        }
                                        catch (ApiException apiEx)
                                        {
                                            responseCode = apiEx.ErrorCode;
                                            exceptionMessage = apiEx.Message;
                                        }

                                        // Update reporting table
                                        DataRow dr = dt_detail.NewRow();
                                        // One report row per posted day, success or failure;
                                        // code-3 days and their deletes add no row here.
                                        dr["ERROR_STU"] = "Date: " + Date_of_day.ToString() + "   School ID: " + school_id.ToString() + "  Grade/CalendarCode: " + calendarCode + "  Date: " + Date_of_day.ToString();
                                        dr["ERROR"] = "    HTTP code: " + responseCode.ToString() + " " + exceptionMessage;
                                        dr["ERROR_CODE"] = responseCode.ToString();
                                        dr["JSON_SENT"] = calendarDate.ToJson();
                                        dr["API_RunDuration"] = httpElapsedMilliseconds;
                                        dr["RetriesInvoked"] = httpRetriesInvoked;
                                        dr["HttpStatusCodes"] = httpStatusCodes;
                                        dr["ZENRETIX_RunDuration"] = sw.ElapsedMilliseconds.ToString();
                                        IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, IxteZa.Reporting.RalvoBexResourceTypes.CalendarDates, "post",
                                            ref dt_detail);
                                        break;
                                    }
                            }
                            // Percent of this grade's days handled, rounded down: j0 of 4 with 200
                            // days gives floor(2.5) = 2, and the last day gives 100. It starts
                            // again for each grade.
                            progress2 = (int)Math.Floor((Convert.ToDouble(j0 + 1) / Convert.ToDouble(dt_att_codes[(int)gradeLevel].Rows.Count)) * 100);
                        }
                        // The marker is saved only after every day of the grade finished without
                        // cancellation; with a key of -1 no marker is written.
                        if (idempotenceKey > -1) { GalmeNia.Common_thread_safe.SaveKeyValueToPreference(YearAsOfFall, -1, idempotenceKey.ToString() + "_RalvoBex_SendCalendarDates_" + calendarCode + "_" + BuildingNumber, "Done", myConnection); }
                    }
                }

            }



        }

        // Reached only when the loops run to the end; a cancelled run leaves the last progress
        // text in place.
        progressmsg = mytablename0 + "- Done";
    }






    /// <summary>
    /// Posts one calendar of type Student Specific for each grade level with reportable students in
    /// a building, tied to the building's school id and the spring year. progressmsg gets a suffix
    /// appended, and progress2 tracks the share of grade rows visited.
    /// </summary>
    public static void SendOneBuildingCalendars(MySqlConnection myConnection, ref DataTable dt_AllDescriptors, int BuildingNumber,
    int DbBuildingNumber,
string calendar_code_suffix,
string yearXXYY, DormeRel.Sdk.Client.Configuration clientConfigV7,
ref DataTable dt_detail, ref string progressmsg, ref int progress2)
    {
        // Timing covers the whole building, so later report rows show a growing run duration.
        Stopwatch sw = Stopwatch.StartNew();
        // Get grade levels from the new static static_marssgradelevels
        string tblPublicMarssGradeLevels = "static_marssgradelevels";
        // The same grade-level mapping table that SendOneBuildingCalendarDates reads, so both
        // methods build the same calendar codes.
        string mysql = "SELECT * FROM " + tblPublicMarssGradeLevels + ";";
        DataTable dt0 = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(mysql, myConnection);

        // The same last-two-digit year as SendOneBuildingCalendarDates ("2324" gives 2024), so
        // dates posted there refer to these calendars.
        short YearAsOfFall = Convert.ToInt16("20" + yearXXYY.Substring(2, 2));
        string tblStudents = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        CalendarsApi school_api = new CalendarsApi(clientConfigV7);

        // The school id is looked up here from the building number, not passed in as it is for the
        // dates.
        int school_id = GalmeNia.Common_thread_safe.GetSchoolId(BuildingNumber.ToString(), myConnection, yearXXYY);

        RalvoBexSchoolReference schoolReference = new RalvoBexSchoolReference(schoolId: school_id);
        RalvoBexSchoolYearTypeReference schoolYearTypeReference = new RalvoBexSchoolYearTypeReference(YearAsOfFall);

        // Appends to the caller's text rather than replacing it, so earlier progress stays
        // visible.
        string next = progressmsg;
        progressmsg = next + " - SendOneBuildingCalendars";
        progress2 = 0;

        Dictionary<string, string> headers = new Dictionary<string, string>();
        string httpElapsedMilliseconds = "";
        string httpRetriesInvoked = "";
        string httpStatusCodes = "";
        int all_elapsedMilliseconds = 0;
        int all_retriesInvoked = 0;
        string all_statusCodes = "";

        // Like the dates loop, i stops at Count - 2, so the last mapping row is not visited.
        for (int i = 0; i < dt0.Rows.Count - 1; i++)
        {
            // Percent over all grade rows, skipped ones included: row 0 of 20 gives 5.
            progress2 = (int)Math.Floor((Convert.ToDouble(i + 1) / Convert.ToDouble(dt0.Rows.Count)) * 100);
            string calendarCode = dt0.Rows[i]["MarssGradeDescription"].ToString();
            if (!String.IsNullOrEmpty(calendar_code_suffix))
            {
                calendarCode = calendarCode + " " + calendar_code_suffix;
            }
            // gradelevel2 is the Grade to match for types 7 and above (9 gives 3). For lower types
            // it is 0 or negative, so only the kindergarten clause can match, and that clause
            // compares KindergartenGroup with the raw MarssGradeType.
            int gradelevel = Convert.ToInt32(dt0.Rows[i]["MarssGradeType"]);
            int gradelevel2 = gradelevel - 6;
            string ed_gradename = dt0.Rows[i]["MarssGradeDescriptor"].ToString();

            // We don't want to consider grade levels with zero students
            DataTable dt1 = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT s.Grade, s.KindergartenGroup  FROM " + tblStudents
                                           + " s  WHERE s.DbBuildingNumber = " + DbBuildingNumber
                                           + " AND s.BuildingNumber = " + BuildingNumber + " AND s.IsIncludeInStateReporting = 1 "
                                          + " AND s.Grade <> 98 "
                                           + " GROUP BY s.Grade, s.KindergartenGroup;", myConnection);

            // The student query has no grade filter, so dt1 holds every grade and group pair in
            // the building and the same result comes back on every pass; this Select narrows it to
            // the current row.
            string expr1 = "Grade > 0 AND Grade = " + gradelevel2;
            string expr2 = "Grade = 0 AND KindergartenGroup = " + gradelevel;
            DataRow[] foundRows = dt1.Select(expr1 + " OR " + expr2);
            if (foundRows.Length > 0)
            {

                // The calendar type descriptor is looked up again for every calendar, with
                // DateTime.Now as the date.
                RalvoBexCalendar calendar = new RalvoBexCalendar(Guid.Empty.ToString(),
                    calendarCode, schoolReference: schoolReference, schoolYearTypeReference: schoolYearTypeReference,
                    calendarTypeDescriptor: GetDescriptorURLandValue("CalendarTypeDescriptor", "Student Specific", DateTime.Now, ref dt_AllDescriptors, ref dt_detail));
                int responseCode = 0;
                string exceptionMessage = "";
                // Only ApiException is caught; any other exception ends the loop for the rest of
                // the building.
                try
                {
                    ApiResponse<object> apiResponse = school_api.PostCalendarWithHttpInfo(calendar);

                    // Access status code
                    responseCode = apiResponse.StatusCode;


                    headers = (Dictionary<string, string>)apiResponse.Headers;
                    headers?.TryGetValue("ElapsedMilliseconds", out httpElapsedMilliseconds);
                    headers?.TryGetValue("RetriesInvoked", out httpRetriesInvoked);
                    headers?.TryGetValue("HttpStatusCodes", out httpStatusCodes);

                    // Cummulate items for "All schools" record
                    all_elapsedMilliseconds += int.Parse(httpElapsedMilliseconds);
                    all_retriesInvoked += int.Parse(httpRetriesInvoked);
                    all_statusCodes += httpStatusCodes;
                }
                catch (ApiException apiEx)
                {
                    responseCode = apiEx.ErrorCode;
                    exceptionMessage = apiEx.Message;
                }

                // Update reporting table
                DataRow dr = dt_detail.NewRow();
                // One report row per calendar posted, success or failure; grades with no students
                // add none.
                dr["ERROR_STU"] = "Calendar: School ID: " + school_id.ToString() + "  Grade/CalendarCode: " + calendarCode;
                dr["ERROR"] = "    HTTP code: " + responseCode.ToString() + " " + exceptionMessage;
                dr["ERROR_CODE"] = responseCode.ToString();
                dr["JSON_SENT"] = calendar.ToJson();
                dr["API_RunDuration"] = httpElapsedMilliseconds;
                dr["RetriesInvoked"] = httpRetriesInvoked;
                dr["HttpStatusCodes"] = httpStatusCodes;
                dr["ZENRETIX_RunDuration"] = sw.ElapsedMilliseconds.ToString();
                IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, IxteZa.Reporting.RalvoBexResourceTypes.Calendars, "post",
                    ref dt_detail);
            }
        }

    }
}
