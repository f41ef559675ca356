/*
 * Static bulk-delete helpers that remove records from the remote API through its client SDK. Most
 * methods follow one pattern: a Query* helper fetches the records matching a filter (everything, a
 * school-and-course key, a student state id, a cohort or an incident number), then the matching
 * DeleteOne*ByReferenceId helper is called once per record with its Id. The same client
 * Configuration and the dt_detail run-log table are passed along every call, so all queries and
 * deletes of one run write into one log. Most methods return the queried list for further
 * processing. The discipline-incident method returns nothing and deletes several record kinds in a
 * fixed order. The orphan method pages through the associations itself and compares each one
 * against two local DataTables.
 */
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Resources;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Security.Cryptography;

public partial class ralvobex_mn_2324_aligned : ralvobex_zenretix
{
    /// <summary>
    /// Deletes every class period the unfiltered query returns and hands back that same list. No
    /// filter is applied, so the whole set visible to clientConfigV7 is in scope.
    /// </summary>
    public static List<RalvoBexClassPeriod> DeleteAllClassPeriods(RalvoBex.MN.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {
        // The query runs once, before any delete, so the loop walks a fixed snapshot and is not
        // affected by records disappearing on the server while it runs.
        List<RalvoBexClassPeriod> apiDataResults = QueryClassPeriods(clientConfigV7, ref dt_detail);

        foreach (RalvoBexClassPeriod tmpResult in apiDataResults)
        {
            // Unlike the other helpers here, the class-period delete takes the whole record rather
            // than just its Id.
            DeleteOneClassPeriod(tmpResult,
                clientConfigV7, ref dt_detail
                );
        }

        // The returned list is the query result as it was fetched; the delete calls above do not
        // remove entries from it.
        return apiDataResults;
    }

    /// <summary>
    /// Deletes every course-to-course association the unfiltered query returns, deleting each one
    /// by its Id.
    /// </summary>
    public static List<RalvoBex.MN.Sdk.Models.Resources.MnCourseCourseAssociation> DeleteAllCourseCourseAssociations(RalvoBex.MN.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {
        List<RalvoBex.MN.Sdk.Models.Resources.MnCourseCourseAssociation> apiDataResults = QueryCourseCourseAssociations
                                                                                                (clientConfigV7
                                                                                                , ref dt_detail);

        foreach (RalvoBex.MN.Sdk.Models.Resources.MnCourseCourseAssociation tmpResult in apiDataResults)
        {
            // No course code is passed here, unlike the per-course variant below, so these log
            // entries carry no course context.
            DeleteOneCourseCourseAssociationByReferenceId(tmpResult.Id
                , clientConfigV7, ref dt_detail);
        }

        return apiDataResults;
    }

    /// <summary>
    /// DeleteAllCourseCourseAssociations_ForACourseAndSchool
    ///     May delete zero, one or two sets of records
    /// </summary>
    /// <param name="lea_id"></param>
    /// <param name="school_id">schoolId : 4-digit School Code</param>
    /// <param name="course_number">Course_number : varchar(40)</param>
    /// <param name="clientConfigV7">Used for API connections.</param>
    /// <param name="dt_detail">Detail logging for FTP run.</param>
    ///
    /// <returns type=""></returns>
    public static List<RalvoBex.MN.Sdk.Models.Resources.MnCourseCourseAssociation> DeleteAllCourseCourseAssociations_ForACourseAndSchool(
        int lea_id
        , int school_id
        , string course_number
        , RalvoBex.MN.Sdk.Client.Configuration clientConfigV7
        , ref DataTable dt_detail
        , string college_course_code = null
        , int? college_ed_org_id = null)
    {
        // Collects the records from both optional passes, so the caller sees everything that was
        // queried for deletion. If both course_number and college_course_code are null or empty,
        // no query runs and the empty list is returned.
        List<RalvoBex.MN.Sdk.Models.Resources.MnCourseCourseAssociation> finalList = new List<RalvoBex.MN.Sdk.Models.Resources.MnCourseCourseAssociation>();

        List<RalvoBex.MN.Sdk.Models.Resources.MnCourseCourseAssociation > apiDataResults;
        // The first pass runs only when a local course number is given.
        if (!string.IsNullOrEmpty(course_number))
        {
            // The filter key is the school code and course number joined by a dash, with lea_id as
            // the organisation filter; for example school_id 1234 and course_number "ENG101" give
            // "1234-ENG101".
            apiDataResults = QueryCourseCourseAssociations
                                                                                                (clientConfigV7
                                                                                                , ref dt_detail
                                                                                                , (school_id.ToString() + "-" + course_number)
                                                                                                , lea_id
                                                                                                , null);
            foreach (RalvoBex.MN.Sdk.Models.Resources.MnCourseCourseAssociation tmpResult in apiDataResults)
            {
                // course_number is forwarded so each delete's log entry names the course it
                // belongs to.
                DeleteOneCourseCourseAssociationByReferenceId(tmpResult.Id
                , clientConfigV7
                , ref dt_detail
                , course_number
                );
            }
            // The first pass's records are added before the second pass reuses apiDataResults for
            // its own query.
            finalList.AddRange(apiDataResults);
        }
        // The second pass covers the college side of the link and runs only when a college course
        // code is supplied.
        if (!String.IsNullOrEmpty(college_course_code))
        {
            // Only an explicit 0 skips this pass. A null college_ed_org_id compares unequal to 0,
            // so the query still runs, with a null organisation filter.
            if (college_ed_org_id != 0)
            {
                // Here the key is built from lea_id rather than the school code; for example
                // lea_id 500 and college_course_code "X1" give "500-X1", filtered by
                // college_ed_org_id.
                apiDataResults = QueryCourseCourseAssociations
                                                                                                    (clientConfigV7
                                                                                                    , ref dt_detail
                                                                                                    , (lea_id.ToString() + "-" + college_course_code)
                                                                                                    , college_ed_org_id);
                foreach (RalvoBex.MN.Sdk.Models.Resources.MnCourseCourseAssociation tmpResult in apiDataResults)
                {
                    // The local course_number, which may be null or empty here, is still the value
                    // forwarded for logging in this pass.
                    DeleteOneCourseCourseAssociationByReferenceId(tmpResult.Id
                    , clientConfigV7
                    , ref dt_detail
                    , course_number
                    );
                }
                finalList.AddRange(apiDataResults);
            }
        }

        // Holds the first pass's records followed by the second's; no duplicate check is made
        // between the two sets.
        return finalList;
    }

    /// <summary>
    /// Marked Obsolete with error set to true, so any call to this method fails to compile. It
    /// pages through every course-course association and deletes those found in neither local
    /// table.
    /// </summary>
    [Obsolete("Unfinished  - Work in Progress for MN"
                , true)]
    public static List<RalvoBex.MN.Sdk.Models.Resources.MnCourseCourseAssociation>
        DeleteAllCourseCourseAssociations_Orphans(
        ref DataTable dt_courses_SchedAD
        , ref DataTable dt_courses_DPPseo
        , MySql.Data.MySqlClient.MySqlConnection myConnection
        , int school_id
        , int lea_id
        , string yearXXYY
        , RalvoBex.MN.Sdk.Client.Configuration clientConfigV7
        , ref DataTable dt_detail)
    {
        // Holds the Id of the record currently being examined, which is what gets deleted.
        string apiKeyIdTemp = "";


        // Builds the SDK API object directly rather than going through a Query* helper, because
        // paging is driven by this method itself.
        RalvoBex.MN.Sdk.Apis.Mnprofile.CourseCourseAssociationsApi courseCourseAssociationsApi = new RalvoBex.MN.Sdk.Apis.Mnprofile.CourseCourseAssociationsApi(clientConfigV7);
        // Takes the last two characters of yearXXYY and prefixes "20"; for example "2324" gives
        // 2024. A string shorter than four characters makes Substring throw.
        short schoolYear = Convert.ToInt16("20" + yearXXYY.Substring(2, 2));

        // offsetVal is the paging cursor and starts at the first record.
        int offsetVal = 0;
        // Counts deletes made in this run; as a short, it is limited to 32767.
        short delete_count = 0;

        // The first page is fetched before the loop, so the do-while body always runs at least
        // once, even on an empty page.
        List<RalvoBex.MN.Sdk.Models.Resources.MnCourseCourseAssociation> apiDataResults = new List<RalvoBex.MN.Sdk.Models.Resources.MnCourseCourseAssociation>();
        // Collects the records judged to be orphans; this list, not the pages fetched, is what the
        // method returns.
        List<RalvoBex.MN.Sdk.Models.Resources.MnCourseCourseAssociation> deleteCoursesList = new List<RalvoBex.MN.Sdk.Models.Resources.MnCourseCourseAssociation>();

        try
        {
            // Fetches one page of apiLimit records starting at offsetVal; every other filter is
            // left null or false, so all associations are in scope.
            apiDataResults = courseCourseAssociationsApi.GetCourseCourseAssociationsWithHttpInfo
                                        (offsetVal
                                        , apiLimit
                                        , null
                                        , null
                                        , false
                                        , null
                                        , null
                                        , null
                                        , null
                                        , null
                                        , null).Data;

            // Each pass processes the current page, then advances and fetches the next. The loop
            // stops once a page comes back with no records.
            do
            {
                // Declared once per page and overwritten for each record, so the values always
                // come from the current record.
                string api_main_course_code = "", api_to_course_code = "";
                int api_main_coursecode_enrg_id=0, api_to_coursecode_enrg_id=0;
                foreach (RalvoBex.MN.Sdk.Models.Resources.MnCourseCourseAssociation tmpApiData in apiDataResults)
                {
                    apiKeyIdTemp = tmpApiData.Id;
                    // The main course code comes from the record's source course reference.
                    api_main_course_code = tmpApiData.CourseReference.CourseCode;
                    // This organisation id is read from ToCourseReference, the same reference used
                    // for api_to_coursecode_enrg_id two lines below.
                    api_main_coursecode_enrg_id = Convert.ToInt32(tmpApiData.ToCourseReference.EducationOrganizationId);
                    api_to_course_code = tmpApiData.ToCourseReference.CourseCode;
                    api_to_coursecode_enrg_id = Convert.ToInt32(tmpApiData.ToCourseReference.EducationOrganizationId);

                    // The record counts as an orphan only if neither local table has a matching
                    // row; the flag starts false for each record.
                    bool should_delete = false;
                    //--------------------------------
                    // Has to be either a SchedAdministrator Course Link Entity OR a EDU Org CDB Entity
                    // IF So, it's NOT an Orphan...
                    //--------------------------------
                    string logic = "UserCourseId = " + api_main_course_code
                            + " AND CollegeEdOrgID = " + api_to_coursecode_enrg_id
                            + " AND CollegeCourseCode = " + lea_id + "-" + api_to_course_code;
                    // DataTable.Select applies the filter expression built above to the schedule
                    // table; a non-empty result means the link is known locally.
                    DataRow[] main_adminfound = dt_courses_SchedAD.Select(logic);

                    // This second filter uses the main course code on both the course id and the
                    // college course code, checking against the other table.
                    string logic1 = "UserCourseId = " + api_main_course_code
                            + " AND CollegeEdOrgID = " + api_main_coursecode_enrg_id
                            + " AND CollegeCourseCode = " + lea_id + "-" + api_main_course_code ;
                    // A matching row in this table also keeps the record.
                    DataRow[] to_edu_orgfound = dt_courses_DPPseo.Select(logic1);

                    // Both lookups must be empty before the record is treated as an orphan.
                    if ((main_adminfound.Length == 0) && (to_edu_orgfound.Length == 0))
                    {
                        should_delete = true;
                    }

                    if ( should_delete )
                    {
                        // The record is added to the result before its delete call, so it is
                        // listed even if that call does not complete its delete.
                        deleteCoursesList.Add(tmpApiData);

                        // Deleted by the Id captured at the top of this iteration, using the
                        // shared config and run log.
                        DeleteOneCourseCourseAssociationByReferenceId(apiKeyIdTemp
                            , clientConfigV7, ref dt_detail);

                        delete_count += 1;
                    }
                }

                // The offset advances by one page; for example, with apiLimit 100 the offsets run
                // 0, 100, 200 and so on.
                offsetVal = offsetVal + apiLimit;

                // Same query as the first page, only with the new offset.
                apiDataResults = courseCourseAssociationsApi.GetCourseCourseAssociationsWithHttpInfo
                        (offsetVal, apiLimit
                        , null, null
                        , false
                        , null, null, null, null
                        , null, null).Data;
            } while (apiDataResults.Count > 0);
        }
        catch (RalvoBex.MN.Sdk.Client.ApiException)
        {
        }

        // An ApiException from any page fetch or delete ends the loop silently through the empty
        // catch above, and the orphans gathered up to that point are still returned.
        return deleteCoursesList;
    }

    /// <summary>
    /// Deletes every course offering the unfiltered query returns.
    /// </summary>
    public static List<RalvoBex.MN.Sdk.Models.Resources.RalvoBexCourseOffering> DeleteAllCourseOfferings(RalvoBex.MN.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {
        List<RalvoBex.MN.Sdk.Models.Resources.RalvoBexCourseOffering> apiDataResults = QueryCourseOfferings
                                                                                                (clientConfigV7
                                                                                                , ref dt_detail);

        foreach (RalvoBex.MN.Sdk.Models.Resources.RalvoBexCourseOffering tmpResult in apiDataResults)
        {
            // Each offering's own course code, read from its CourseReference, goes to the log; an
            // offering with a null CourseReference would throw here.
            DeleteOneCourseOfferingByReferenceId(tmpResult.Id,
                             clientConfigV7
                             , ref dt_detail
                             , tmpResult.CourseReference.CourseCode);
        }

        return apiDataResults;
    }

    /// <summary>
    /// Deletes the course offerings for one course at one school, returning the queried list.
    /// </summary>
    public static List<RalvoBex.MN.Sdk.Models.Resources.RalvoBexCourseOffering> DeleteAllCourseOfferings_ForACourseAndSchool(string course_number, int schoolId
             , RalvoBex.MN.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {
        // Filters by the key of school code, a dash and course number; for example schoolId 1234
        // and "MATH7" give "1234-MATH7".
        List<RalvoBex.MN.Sdk.Models.Resources.RalvoBexCourseOffering> apiDataResults = QueryCourseOfferings
                                                                                                (clientConfigV7
                                                                                                , ref dt_detail
                                                                                                , (schoolId.ToString() + "-" + course_number)
                                                                                            );

        foreach (RalvoBex.MN.Sdk.Models.Resources.RalvoBexCourseOffering tmpResult in apiDataResults)
        {
            // No course code is forwarded here, even though course_number is known, so the log
            // entries carry no course context.
            DeleteOneCourseOfferingByReferenceId(tmpResult.Id,
                             clientConfigV7
                             , ref dt_detail
                             );
        }

        return apiDataResults;
    }



    /// <summary>
    /// DeleteAllCourseTranscripts - from the api...
    /// </summary>
    /// <param name="clientConfigV7">Api Configuration.  Set with appsettings (from core class).</param>
    /// <param name="dt_detail">Used to log all actions (run log)</param>
    /// <returns>List of RalvoBexCourseTranscript</returns>
    public static List<RalvoBex.MN.Sdk.Models.Resources.RalvoBexCourseTranscript> DeleteAllCourseTranscripts(RalvoBex.MN.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {
        // The query has no filter, so every course transcript the configuration can reach is
        // deleted.
        List<RalvoBex.MN.Sdk.Models.Resources.RalvoBexCourseTranscript> apiDataResults = QueryCourseTranscript(clientConfigV7
                                                                                                        , ref dt_detail);

        foreach (RalvoBex.MN.Sdk.Models.Resources.RalvoBexCourseTranscript tmpResult in apiDataResults)
        {
            // The two trailing nulls leave the organisation code and student name empty in the log
            // entries.
            DeleteOneCourseTranscriptByReferenceId(tmpResult.Id,
                             clientConfigV7, ref dt_detail, null, null);
        }

        return apiDataResults;
    }

    /// <summary>
    /// DeleteAllCourseTranscripts_ForAStudent
    /// Then Go through each one to delete them...
    ///  Then return list (if needed for further processing)
    /// </summary>
    /// <param name="stateId"></param>
    /// <param name="student_name"></param>
    /// <param name="clientConfigV7"></param>
    /// <param name="dt_detail"></param>
    /// <returns></returns>
    public static List<RalvoBex.MN.Sdk.Models.Resources.RalvoBexCourseTranscript> DeleteAllCourseTranscripts_ForAStudent(
          string stateId
        , string student_name
        , RalvoBex.MN.Sdk.Client.Configuration clientConfigV7
        , ref DataTable dt_detail)
    {
        // Filters by the student's state id; student_name is also passed in the last slot, and the
        // null arguments leave the other filters unused.
        List<RalvoBex.MN.Sdk.Models.Resources.RalvoBexCourseTranscript> apiDataResults = QueryCourseTranscript(clientConfigV7, ref dt_detail
                                                                                            , stateId, null, null
                                                                                            , null, student_name);

        foreach (RalvoBex.MN.Sdk.Models.Resources.RalvoBexCourseTranscript tmpResult in apiDataResults)
        {
            // Each transcript's assigning-organisation code and the student name are forwarded so
            // each log entry identifies whose record was removed.
            DeleteOneCourseTranscriptByReferenceId(tmpResult.Id,
                             clientConfigV7, ref dt_detail, tmpResult.AssigningOrganizationIdentificationCode, student_name);
        }

        return apiDataResults;
    }


    /// <summary>
    /// Deletes every discipline action found for one student, identified by state id.
    /// </summary>
    public static List<RalvoBex.MN.Sdk.Models.Resources.RalvoBexDisciplineAction> DeleteAllDisciplineActions_ForAStudent(
        string stateId
        , RalvoBex.MN.Sdk.Client.Configuration clientConfigV7
        , ref DataTable dt_detail
        , string student_name)
    {
        // The student name travels with the query as well as with each delete, so both steps can
        // log it.
        List<RalvoBex.MN.Sdk.Models.Resources.RalvoBexDisciplineAction> apiDataResults = QueryDisciplineActions(clientConfigV7, ref dt_detail
                                                                                                , stateId, student_name);

        foreach (RalvoBex.MN.Sdk.Models.Resources.RalvoBexDisciplineAction tmpResult in apiDataResults)
        {
            // Each action is deleted by its Id, with the student name forwarded for the log.
            DeleteOneDisciplineActionByReferenceId(tmpResult.Id,
                                                clientConfigV7, ref dt_detail, student_name);
        }

        return apiDataResults;
    }

    
    /// <summary>
    /// Removes everything tied to one incident at one school, in four passes: the discipline
    /// actions that reference it, its non-offender associations, its behavior associations and
    /// finally the incident record itself. Records that refer to the incident are removed before
    /// the incident, so none still points to it when it is deleted.
    /// </summary>
    public static void
        DeleteAllDisciplineRecords_forOneIncident(
        string yearXXYY
        , string incident_number
        , int school_id
        , string login_user
        , RalvoBex.MN.Sdk.Client.Configuration clientConfigV7
        , ref DataTable dt_detail)
    {
        // Takes the first two digits of yearXXYY and adds 2000; for example "2324" gives 2023.
        // Fewer than two characters, or non-digits, make this throw.
        int schoolYear = Convert.ToInt32(yearXXYY.Substring(0, 2)) + 2000;

        // Actions are queried by school only, so every action at the school is fetched and then
        // filtered locally by incident number.
        List<RalvoBex.MN.Sdk.Models.Resources.RalvoBexDisciplineAction> full_actionlist = QueryDisciplineActions(clientConfigV7, ref dt_detail, null, null, (school_id));

        foreach (RalvoBex.MN.Sdk.Models.Resources.RalvoBexDisciplineAction step in full_actionlist)
        {
            // An action can list several incident-behavior links; each one is checked against the
            // incident number.
            foreach (RalvoBex.MN.Sdk.Models.Resources.RalvoBexDisciplineActionStudentDisciplineIncidentBehaviorAssociation tmpRecord
                    in step.StudentDisciplineIncidentBehaviorAssociations)
            {
                // The comparison is an exact, case-sensitive string match on the incident
                // identifier.
                if (tmpRecord.StudentDisciplineIncidentBehaviorAssociationReference.IncidentIdentifier
                            == incident_number)
                {
                    // The delete happens inside the inner loop, so an action holding several links
                    // to the same incident gets one delete call per matching link.
                    DeleteOneDisciplineActionByReferenceId(step.Id,
                                clientConfigV7, ref dt_detail, null, incident_number);
                }
            }
        }

        // Non-offender associations are queried by incident number directly, with no school
        // filter.
        List<RalvoBex.MN.Sdk.Models.Resources.RalvoBexStudentDisciplineIncidentNonOffenderAssociation> apiDataResults_nonoffender 
                                = QueryStudentDisciplineIncidentNonOffenderAssociations(clientConfigV7, ref dt_detail
                                                                                , incident_number);

        foreach (RalvoBex.MN.Sdk.Models.Resources.RalvoBexStudentDisciplineIncidentNonOffenderAssociation tmpResult in apiDataResults_nonoffender)
        {
            // The null student-name slot and the incident number are passed so each log entry
            // names the incident.
            DeleteOneStudentDisciplineIncidentNonOffenderAssociationByReferenceId(tmpResult.Id,
                             clientConfigV7, ref dt_detail, null, incident_number);

        }
        
        // Behavior associations are removed after the actions that reference them.
        List<RalvoBex.MN.Sdk.Models.Resources.RalvoBexStudentDisciplineIncidentBehaviorAssociation> apiDataResults_incBeh 
                                = QueryStudentDisciplineIncidentBehaviorAssociations(clientConfigV7, ref dt_detail,
                                                                                incident_number);

        foreach (RalvoBex.MN.Sdk.Models.Resources.RalvoBexStudentDisciplineIncidentBehaviorAssociation tmpResult in apiDataResults_incBeh)
        {
            DeleteOneStudentDisciplineIncidentBehaviorAssociationByReferenceId(tmpResult.Id,
                             clientConfigV7, ref dt_detail, null, incident_number);

        }

        

        // The incident itself is queried and deleted last.
        List<RalvoBex.MN.Sdk.Models.Resources.RalvoBexDisciplineIncident> apiDataResults_incident 
                    = QueryDisciplineIncidents(clientConfigV7, ref dt_detail, incident_number);

        foreach (RalvoBex.MN.Sdk.Models.Resources.RalvoBexDisciplineIncident tmpResult in apiDataResults_incident)
        {
            DeleteOneDisciplineIncidentByReferenceId(tmpResult.Id,
                             clientConfigV7, ref dt_detail , null , incident_number);
        }

    }

    /// <summary>
    /// Deletes every grade the unfiltered query returns.
    /// </summary>
    public static List<RalvoBex.MN.Sdk.Models.Resources.RalvoBexGrade> DeleteAllGrades(RalvoBex.MN.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {
        List<RalvoBex.MN.Sdk.Models.Resources.RalvoBexGrade> apiDataResults = QueryGrades
                                                                                                (clientConfigV7
                                                                                                , ref dt_detail);

        foreach (RalvoBex.MN.Sdk.Models.Resources.RalvoBexGrade tmpResult in apiDataResults)
        {
            // Grades are deleted with no course or student context passed to the log.
            DeleteOneGradeByReferenceId(tmpResult.Id,
                             clientConfigV7, ref dt_detail);
        }

        return apiDataResults;
    }

    /// <summary>
    ///  DeleteAllGrades_ForACourseAndSchool
    /// </summary>
    /// <param name="course_number"></param>
    /// <param name="schoolId"></param>
    /// <param name="clientConfigV7"></param>
    /// <param name="dt_detail"></param>
    /// <returns></returns>
    public static List<RalvoBex.MN.Sdk.Models.Resources.RalvoBexGrade> DeleteAllGrades_ForACourseAndSchool(string course_number, int schoolId
             , RalvoBex.MN.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {
        // The school-course key goes in the third filter slot; for example schoolId 1234 and
        // "SCI8" give "1234-SCI8".
        List<RalvoBex.MN.Sdk.Models.Resources.RalvoBexGrade> apiDataResults = QueryGrades
                                                                                                (clientConfigV7
                                                                                                , ref dt_detail
                                                                                                , null, null, (schoolId.ToString() + "-" + course_number)
                                                                                            );

        foreach (RalvoBex.MN.Sdk.Models.Resources.RalvoBexGrade tmpResult in apiDataResults)
        {
            DeleteOneGradeByReferenceId(tmpResult.Id,
                             clientConfigV7, ref dt_detail);
        }

        return apiDataResults;
    }

    /// <summary>
    ///  DeleteAllGrades_ForAStudent
    /// </summary>
    /// <param name="stateId"></param>
    /// <param name="clientConfigV7"></param>
    /// <param name="dt_detail"></param>
    /// <param name="student_name"></param>
    /// <returns></returns>
    public static List<RalvoBex.MN.Sdk.Models.Resources.RalvoBexGrade> DeleteAllGrades_ForAStudent(string stateId
             , RalvoBex.MN.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail ,string student_name = null)
    {
        // The state id goes in the first filter slot and student_name in the sixth; a null
        // student_name only leaves that slot empty.
        List<RalvoBex.MN.Sdk.Models.Resources.RalvoBexGrade> apiDataResults = QueryGrades
                                                                                                (clientConfigV7
                                                                                                , ref dt_detail
                                                                                                , stateId, null, null , null , null , student_name
                                                                                            );

        foreach (RalvoBex.MN.Sdk.Models.Resources.RalvoBexGrade tmpResult in apiDataResults)
        {
            // student_name is not forwarded here, so these log entries do not name the student.
            DeleteOneGradeByReferenceId(tmpResult.Id,
                             clientConfigV7, ref dt_detail);
        }

        return apiDataResults;
    }


    

    /// <summary>
    /// DeleteAlllStudentSpecialEducationProgramAssociations_ForAStudent
    /// 
    /// Gets the data from server, then send it for deletion...
    /// </summary>
    /// <param name="stateId"></param>
    /// <param name="student_name"></param>
    /// <param name="clientConfigV7"></param>
    /// <param name="dt_detail"></param>
    /// <returns></returns>
    public static List<RalvoBex.MN.Sdk.Models.Resources.RalvoBexStudentSpecialEducationProgramAssociation> DeleteAlllStudentSpecialEducationProgramAssociations_ForAStudent(
         string stateId
         , string student_name
         , string yearXXYY
         , RalvoBex.MN.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {
        // Filters by state id and student name. yearXXYY is accepted by this method but not used
        // in its body.
        List<RalvoBex.MN.Sdk.Models.Resources.RalvoBexStudentSpecialEducationProgramAssociation> apiDataResults = QueryStudentSpecialEducationProgramAssociations(clientConfigV7, ref dt_detail, stateId, student_name);

        foreach (RalvoBex.MN.Sdk.Models.Resources.RalvoBexStudentSpecialEducationProgramAssociation tmpResult in apiDataResults)
        {
            // Each association is deleted by Id, with the student name forwarded for the log.
            DeleteOneStudentSpecialEducationProgramAssociationByReferenceId(tmpResult.Id,
                             clientConfigV7, ref dt_detail, student_name);

        }

        return apiDataResults;
    }

    /// <summary>
    /// DeleteAllRestraintEvents_ForAStudent
    /// </summary>
    /// <param name="stateId"></param>
    /// <param name="clientConfigV7"></param>
    /// <param name="dt_detail"></param>
    /// <param name="student_name"></param>
    /// <returns></returns>
    public static List<RalvoBex.MN.Sdk.Models.Resources.RalvoBexRestraintEvent> DeleteAllRestraintEvents_ForAStudent(
          string stateId
        , RalvoBex.MN.Sdk.Client.Configuration clientConfigV7
        , ref DataTable dt_detail
        , string student_name)
    {
        // Filters by state id, with the student name in the fourth slot and two unused filters
        // passed as null.
        List<RalvoBex.MN.Sdk.Models.Resources.RalvoBexRestraintEvent> apiDataResults = QueryRestraintEvents(clientConfigV7, ref dt_detail
                                                                                                , stateId, null, null
                                                                                                , student_name);

        foreach (RalvoBex.MN.Sdk.Models.Resources.RalvoBexRestraintEvent tmpResult in apiDataResults)
        {
            // Both the state id and the student name are forwarded, so each log entry carries both
            // identifiers.
            DeleteOneRestraintEventByReferenceId(tmpResult.Id,
                                                clientConfigV7, ref dt_detail
                                                , stateId
                                                , student_name);
        }

        return apiDataResults;
    }

    /// <summary>
    /// Deletes every section the unfiltered query returns.
    /// </summary>
    public static List<RalvoBex.MN.Sdk.Models.Resources.RalvoBexSection> DeleteAllSections(RalvoBex.MN.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {
        List<RalvoBex.MN.Sdk.Models.Resources.RalvoBexSection> apiDataResults = QuerySections
                                                                        (clientConfigV7
                                                                        , ref dt_detail);

        foreach (RalvoBex.MN.Sdk.Models.Resources.RalvoBexSection tmpResult in apiDataResults)
        {
            // Each section's own local course code, read from its CourseOfferingReference, goes to
            // the log; a null reference would throw here.
            DeleteOneSectionByReferenceId(tmpResult.Id,
                             clientConfigV7
                             , ref dt_detail
                             , tmpResult.CourseOfferingReference.LocalCourseCode);
        }

        return apiDataResults;
    }

    /// <summary>
    ///  DeleteAllSections_ForACourseAndSchool
    /// </summary>
    /// <param name="course_number">String: State format for course id e.g. ##100 02 0000 00</param>
    /// <param name="schoolId"></param>
    /// <param name="clientConfigV7"></param>
    /// <param name="dt_detail"></param>
    /// <returns></returns>
    public static List<RalvoBex.MN.Sdk.Models.Resources.RalvoBexSection> DeleteAllSections_ForACourseAndSchool(string course_number, int schoolId
             , RalvoBex.MN.Sdk.Client.Configuration clientConfigV7 , ref DataTable dt_detail)
    {
        // Unlike the offering and grade helpers, sections are filtered by course_number and
        // schoolId as two separate arguments rather than one joined key.
        List<RalvoBex.MN.Sdk.Models.Resources.RalvoBexSection> apiDataResults = QuerySections
                                                                                                (clientConfigV7
                                                                                                , ref dt_detail
                                                                                                 , course_number , schoolId
                                                                                            );

        foreach (RalvoBex.MN.Sdk.Models.Resources.RalvoBexSection tmpResult in apiDataResults)
        {
            // The caller's course_number is forwarded for logging instead of each section's own
            // code.
            DeleteOneSectionByReferenceId(tmpResult.Id,
                             clientConfigV7, ref dt_detail
                             , course_number);
        }

        return apiDataResults;
    }

    /// <summary>
    /// Marked Obsolete with error set to false, so callers still compile and only get a warning. It
    /// deletes every staff association for one cohort.
    /// </summary>
    [Obsolete("Not Used in MN Yet. Keep for Code Alignment",
                false)]
    public static List<RalvoBex.MN.Sdk.Models.Resources.RalvoBexStaffCohortAssociation> DeleteAllStaffCohortAssociations_ForACohort(
                 string cohortIdentifier
                 , RalvoBex.MN.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {
        // The only filter is the cohort identifier.
        List<RalvoBex.MN.Sdk.Models.Resources.RalvoBexStaffCohortAssociation> apiDataResults = QueryStaffCohortAssociations(clientConfigV7, ref dt_detail
                                                                                                , cohortIdentifier);

        foreach (RalvoBex.MN.Sdk.Models.Resources.RalvoBexStaffCohortAssociation tmpResult in apiDataResults)
        {
            // Staff-cohort deletes pass no context for the log beyond the Id.
            DeleteOneStaffCohortAssociationByReferenceId(tmpResult.Id,
                                             clientConfigV7, ref dt_detail);

        }

        return apiDataResults;
    }

    /// <summary>
    /// Deletes every staff-section association the unfiltered query returns.
    /// </summary>
    public static List<RalvoBex.MN.Sdk.Models.Resources.RalvoBexStaffSectionAssociation> DeleteAllStaffSectionAssociations(RalvoBex.MN.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {
        List<RalvoBex.MN.Sdk.Models.Resources.RalvoBexStaffSectionAssociation> apiDataResults = QueryStaffSectionAssociations
                                                                                                (clientConfigV7
                                                                                                , ref dt_detail
                                                                                            );

        foreach (RalvoBex.MN.Sdk.Models.Resources.RalvoBexStaffSectionAssociation tmpResult in apiDataResults)
        {
            // The section's local course code is read from each record and logged; a null
            // SectionReference would throw.
            DeleteOneStaffSectionAssociationByReferenceId(tmpResult.Id,
                             clientConfigV7, ref dt_detail
                             , tmpResult.SectionReference.LocalCourseCode
                             );
        }

        return apiDataResults;
    }

    public static List<RalvoBex.MN.Sdk.Models.Resources.RalvoBexStaffSectionAssociation> DeleteAllStaffSectionAssociations_ForACourseAndSchool(string course_number, int schoolId
             , RalvoBex.MN.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {
        // Filters by course_number and schoolId passed separately, the same way the section query
        // is filtered.
        List<RalvoBex.MN.Sdk.Models.Resources.RalvoBexStaffSectionAssociation> apiDataResults = QueryStaffSectionAssociations
                                                                                                (clientConfigV7
                                                                                                , ref dt_detail
                                                                                                , course_number, schoolId
                                                                                            );

        foreach (RalvoBex.MN.Sdk.Models.Resources.RalvoBexStaffSectionAssociation tmpResult in apiDataResults)
        {
            // The caller's course_number is logged for every delete in this set.
            DeleteOneStaffSectionAssociationByReferenceId(tmpResult.Id,
                             clientConfigV7, ref dt_detail
                             , course_number
                             );
        }

        return apiDataResults;
    }

    /// <summary>
    /// Deletes a student's 21st Century Learning Center grant program associations, found by state
    /// id.
    /// </summary>
    public static List<RalvoBex.MN.Sdk.Models.Resources.MnStudent21stCenturyLearningCenterGrantProgramAssociation> DeleteAllStudent21stCenturyLearningCenterGrantProgramAssociations_ForAStudent(
                 string stateId,
                RalvoBex.MN.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail
                , string studentName = null)
    {
        // stateId goes in the sixth filter slot and studentName in the tenth; every other filter
        // is null, so only the student narrows the query.
        List<RalvoBex.MN.Sdk.Models.Resources.MnStudent21stCenturyLearningCenterGrantProgramAssociation> apiDataResults =
                            QueryStudent21stCenturyLearningCenterGrantProgramAssociations(clientConfigV7, ref dt_detail
                            , null , null , null , null , null, stateId , null 
                            , null , null, studentName) ;

        foreach (RalvoBex.MN.Sdk.Models.Resources.MnStudent21stCenturyLearningCenterGrantProgramAssociation tmpResult in apiDataResults)
        {
            // studentName, which defaults to null, is forwarded only for the log.
            DeleteOneStudent21stCenturyLearningCenterGrantProgramAssociationByReferenceId(tmpResult.Id,
                                             clientConfigV7, ref dt_detail , studentName);
        }

        return apiDataResults;
    }

    /// <summary>
    /// Marked Obsolete with error set to false, so callers still compile with a warning. It deletes
    /// every student association for one cohort.
    /// </summary>
    [Obsolete("Not Used in MN Yet. Keep for code Alignment.",
                false)]
    public static List<RalvoBex.MN.Sdk.Models.Resources.RalvoBexStudentCohortAssociation> DeleteAllStudentCohortAssociations_ForACohort(
                 string cohortIdentifier
                 , RalvoBex.MN.Sdk.Client.Configuration clientConfigV7
                 , ref DataTable dt_detail)
    {
        // The only filter is the cohort identifier.
        List<RalvoBex.MN.Sdk.Models.Resources.RalvoBexStudentCohortAssociation> apiDataResults = QueryStudentCohortAssociations(clientConfigV7, ref dt_detail
                                                                                                , cohortIdentifier);

        foreach (RalvoBex.MN.Sdk.Models.Resources.RalvoBexStudentCohortAssociation tmpResult in apiDataResults)
        {
            // No student name is forwarded, so the log entries carry only the Id.
            DeleteOneStudentCohortAssociationByReferenceId(tmpResult.Id,
                                             clientConfigV7, ref dt_detail);
        }

        return apiDataResults;
    }

    /// <summary>
    /// Deletes a student's early-childhood screening program associations, found by state id.
    /// </summary>
    public static List<RalvoBex.MN.Sdk.Models.Resources.MnStudentEarlyChildhoodScreeningProgramAssociation> DeleteAllStudentEarlyChildhoodScreeningProgramAssociations_ForAStudent(
                 string stateId,
                RalvoBex.MN.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail
                , string studentName=null)
    {
        // stateId is the sixth argument and studentName the eighth; this query takes fewer filters
        // than the early-education one below.
        List<RalvoBex.MN.Sdk.Models.Resources.MnStudentEarlyChildhoodScreeningProgramAssociation> apiDataResults = 
                QueryStudentEarlyChildhoodScreeningProgramAssociations(clientConfigV7, ref dt_detail
                , null, null, null , null , null , stateId, null, studentName);

        foreach (RalvoBex.MN.Sdk.Models.Resources.MnStudentEarlyChildhoodScreeningProgramAssociation tmpResult in apiDataResults)
        {
            // The student name is forwarded for logging and may be null.
            DeleteOneStudentEarlyChildhoodScreeningProgramAssociationByReferenceId(tmpResult.Id,
                                             clientConfigV7, ref dt_detail , studentName);
        }

        return apiDataResults;
    }

    /// <summary>
    /// Deletes a student's early-education program associations, found by state id.
    /// </summary>
    public static List<RalvoBex.MN.Sdk.Models.Resources.MnStudentEarlyEducationProgramAssociation> DeleteAllStudentEarlyEducationProgramAssociations_ForAStudent(
                 string stateId,
                RalvoBex.MN.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail
                , string studentName = null)
    {
        // stateId is in the sixth slot and studentName in the eleventh; the nulls in between leave
        // those filters unused.
        List<RalvoBex.MN.Sdk.Models.Resources.MnStudentEarlyEducationProgramAssociation> apiDataResults
                                    = QueryStudentEarlyEducationProgramAssociations(clientConfigV7, ref dt_detail
                                    , null , null , null , null , null , stateId 
                                        , null , null , null , null , studentName );

        foreach (RalvoBex.MN.Sdk.Models.Resources.MnStudentEarlyEducationProgramAssociation tmpResult in apiDataResults)
        {
            // Each record is deleted by Id, with the student name forwarded for the log.
            DeleteOneStudentEarlyEducationProgramAssociationByReferenceId(tmpResult.Id,
                                             clientConfigV7, ref dt_detail, studentName);
        }

        return apiDataResults;
    }

    /// <summary>
    /// DeleteAllStudentCEISProgramAssociations_ForAStudent
    /// </summary>
    /// <param name="stateId"></param>
    /// <param name="clientConfigV7"></param>
    /// <param name="dt_detail"></param>
    /// <param name="studentName"></param>
    /// <returns>List<MnStudentCEISProgramAssociation></returns>
    public static List<RalvoBex.MN.Sdk.Models.Resources.MnStudentCEISProgramAssociation> DeleteAllStudentCEISProgramAssociations_ForAStudent(
                 string stateId,
                RalvoBex.MN.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail
                , string studentName = null)
    {
        // stateId is in the sixth slot and studentName in the eighth, the same argument layout as
        // the ADSIS query below.
        List<RalvoBex.MN.Sdk.Models.Resources.MnStudentCEISProgramAssociation> apiDataResults 
                                    = QueryStudentCEISProgramAssociations(clientConfigV7, ref dt_detail
                                    , null , null , null , null , null 
                                    , stateId, null , studentName ) ;

        foreach (RalvoBex.MN.Sdk.Models.Resources.MnStudentCEISProgramAssociation tmpResult in apiDataResults)
        {
            // Each association is deleted by Id; a null studentName leaves that log field empty.
            DeleteOneStudentCEISProgramAssociationByReferenceId(tmpResult.Id,
                  clientConfigV7, ref dt_detail, studentName);
        }

        return apiDataResults;
    }

  

    /// <summary>
    /// DeleteAllStudentADSISProgramAssociations_ForAStudent
    /// </summary>
    /// <param name="stateId"></param>
    /// <param name="clientConfigV7"></param>
    /// <param name="dt_detail"></param>
    /// <param name="studentName"></param>
    /// <returns></returns>
    public static List<RalvoBex.MN.Sdk.Models.Resources.MnStudentADSISProgramAssociation> DeleteAllStudentADSISProgramAssociations_ForAStudent(
                   string stateId,
                  RalvoBex.MN.Sdk.Client.Configuration clientConfigV7 , ref DataTable dt_detail
                  , string studentName = null)
    {

        // Uses the same argument layout as the CEIS query: five leading null filters, then
        // stateId, a null, and studentName.
        List<RalvoBex.MN.Sdk.Models.Resources.MnStudentADSISProgramAssociation> apiDataResults = QueryStudentADSISProgramAssociations(clientConfigV7, ref dt_detail
                                    , null, null , null , null , null 
                                    , stateId , null , studentName) ;

            // Each returned association is deleted in the order the query gave them.
            foreach (RalvoBex.MN.Sdk.Models.Resources.MnStudentADSISProgramAssociation tmpResult in apiDataResults)
            {
                // studentName is forwarded for the log only; the delete itself is keyed on the
                // record's Id.
                DeleteOneStudentADSISProgramAssociationByReferenceId(tmpResult.Id,
                                 clientConfigV7, ref dt_detail, studentName);
            }

        // Returns the list exactly as queried, so callers can report what was targeted for
        // deletion.
        return apiDataResults;
    }
}
