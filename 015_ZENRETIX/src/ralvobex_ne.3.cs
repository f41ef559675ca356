/*
 * Bulk-deletion helpers for the NE state data system, all built on one pattern: query one resource
 * type through the client configuration, optionally narrowed by a student, staff member, course
 * and school, cohort or incident, then call the matching per-record delete for each returned item.
 * One DataTable is handed by reference to the query and to each delete, so all of them write into
 * the caller's detail table. Most methods return the list as queried, without checking how each
 * delete turned out. The incident cleanup and the CTE cleanup pick their calls by a school year
 * parsed from the first two digits of yearXXYY. The staff cleanup is the one entry point that
 * opens its own configuration, runs five deletions in a fixed order, logs each with its own table
 * and then merges them into one report.
 */
using System;
using System.Collections.Generic;
using System.Data;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Resources;
using MySql.Data.MySqlClient;

//NE StateDataSystem
public partial class ralvobex_ne : ralvobex_zenretix
{
    #region NE overriden Course Offering Methods

    //NebraskaV1 Course Offerings
    public static List<RalvoBexCourseOffering> DeleteAllCourseOfferings(Configuration clientConfigV7, ref DataTable dt_detail)
    {
        // Unfiltered query, so every offering it returns is deleted. Each offering is expected to
        // carry a CourseReference, since its CourseCode is read for every delete call.
        var courseOfferings = QueryCourseOfferings(clientConfigV7, ref dt_detail);
        foreach (RalvoBexCourseOffering one_course in courseOfferings)
        {
            // The offering's Id identifies the record to delete; the course code travels along
            // with it to the delete call.
            DeleteOneCourseOfferingByReferenceId(one_course.Id, clientConfigV7, ref dt_detail, one_course.CourseReference.CourseCode);
        }
        // The returned list is the query result, not a record of which deletes went through.
        return courseOfferings;
    }

    /// <summary>
    /// Narrowed form: the query is filtered by course_number and schoolId, and the caller's
    /// course_number, not each offering's own code, is passed to every delete.
    /// </summary>
    public static List<RalvoBexCourseOffering> DeleteAllCourseOfferings_ForACourseAndSchool(string course_number, int schoolId, Configuration clientConfigV7, ref DataTable dt_detail)
    {
        var courseOfferings = QueryCourseOfferings(clientConfigV7, ref dt_detail, course_number, schoolId);
        // When nothing matches the course and school, the loop makes no delete calls.
        foreach (RalvoBexCourseOffering one_course in courseOfferings)
        {
            DeleteOneCourseOfferingByReferenceId(one_course.Id, clientConfigV7, ref dt_detail, course_number);
        }

        return courseOfferings;
        
    }

    //NebraskaV1 Course Transcripts
    public static List<RalvoBexCourseTranscript> DeleteAllCourseTranscripts(Configuration clientConfigV7, ref DataTable dt_detail)
    {
        // Unfiltered transcript query with both filters null; each delete receives only the
        // transcript Id and a null fourth argument.
        var courseTranscripts = QueryCourseTranscript(clientConfigV7, ref dt_detail, null, null);
        foreach (RalvoBexCourseTranscript one_course in courseTranscripts)
        {
            DeleteOneCourseTranscriptByReferenceId(one_course.Id, clientConfigV7, ref dt_detail, null);
        }
        return courseTranscripts;
    }

    //NebraskaV1 Course Transcripts
    public static List<RalvoBexCourseTranscript> DeleteAllCourseTranscripts_ForAStudent(string stateId, string student_name,  Configuration clientConfigV7, ref DataTable dt_detail)
    {
        // Transcripts are filtered by the student's state id and name given as named arguments.
        var courseTranscripts = QueryCourseTranscript(clientConfigV7, ref dt_detail, studentUniqueId: stateId, student_name: student_name);
        foreach (RalvoBexCourseTranscript one_course in courseTranscripts)
        {
            // Besides the Id, each delete gets the transcript's
            // AssigningOrganizationIdentificationCode and the same student_name used for the
            // query.
            DeleteOneCourseTranscriptByReferenceId(one_course.Id, clientConfigV7, ref dt_detail, one_course.AssigningOrganizationIdentificationCode, student_name);
        }
        return courseTranscripts;
    }

    #endregion

    #region NE overriden Discipline Methods

    ////NebraskaV1 delete emergency exclusions
    public static List<NeEmergencyExclusion> DeleteAllDisciplineEmergencyExclusions_ForAStudent(string stateId, Configuration clientConfigV7, ref DataTable dt_detail, string student_name, int? lea_id)
    {
        //Query will only return one based on StateId and LocalEducationOrganizationId
        var disciplineEmergencyExclusions = QueryDisciplineEmergencyExclusions(clientConfigV7, ref dt_detail, stateId, student_name, lea_id);
        // lea_id may be null and is passed unchanged to the query; each exclusion found is then
        // deleted by Id with the student's name.
        foreach (NeEmergencyExclusion one in disciplineEmergencyExclusions)
        {
            DeleteOneDisciplineEmergencyExclusionByReferenceId(one.Id, clientConfigV7, ref dt_detail, student_name);
        }
        return disciplineEmergencyExclusions;
    }

    /// <summary>
    /// Queries the student's discipline actions by state id and name and deletes each by Id with
    /// the name; when nothing matches, no delete is made.
    /// </summary>
    public static List<RalvoBexDisciplineAction> DeleteAllDisciplineActions_ForAStudent(string stateId, Configuration clientConfigV7, ref DataTable dt_detail, string student_name)
    {
        var disciplineActions = QueryDisciplineActions(clientConfigV7, ref dt_detail, stateId, student_name);
        foreach (RalvoBexDisciplineAction one in disciplineActions)
        {
            DeleteOneDisciplineActionByReferenceId(one.Id, clientConfigV7, ref dt_detail, student_name);
        }
        return disciplineActions;
    }

    /// <summary>
    /// Removes one incident and the records tied to it, in this order: matching discipline actions,
    /// non-offender associations, behavior associations, offender associations for older years
    /// only, and last the incident itself. yearXXYY must start with two digits, since Substring and
    /// Convert.ToInt32 throw otherwise.
    /// </summary>
    public static void DeleteAllDisciplineRecords_forOneIncident(string yearXXYY, string incident_number, int school_id, string login_user, Configuration clientConfigV7, ref DataTable dt_detail)
    {
        // Last school year that still runs the _v6 offender-association step; later years skip it.
        const int LAST_SYSTEM_DATE_FORMAT = 2024;
        // The first two characters give the starting year: "2425" yields 24 + 2000 = 2024.
        int yearNumber = Convert.ToInt32(yearXXYY.Substring(0, 2)) + 2000;
        //Get discipline Actions
        var disciplineActions = QueryDisciplineActions(clientConfigV7, ref dt_detail, null, null, school_id);
        // Actions are fetched for the whole school, with state id and name null, and matched to
        // this incident afterwards in code.
        foreach (RalvoBexDisciplineAction one_action in disciplineActions)
        {
            foreach (var association in one_action.StudentDisciplineIncidentBehaviorAssociations)
            {
                // Exact string equality, so identifiers that differ in case or padding from
                // incident_number do not match.
                if (association.StudentDisciplineIncidentBehaviorAssociationReference.IncidentIdentifier == incident_number)
                {
                    // The whole action object is passed rather than its Id, with a null fourth
                    // argument and the incident number.
                    DeleteOneDisciplineAction(one_action, clientConfigV7, ref dt_detail, null, incident_number);
                }
            }
        }
        // Non-offender associations are queried by the incident number directly, so no filtering
        // in code is needed here.
        var nonOffenders = QueryStudentDisciplineIncidentNonOffenderAssociations(clientConfigV7, ref dt_detail, incident_number);
        foreach (RalvoBexStudentDisciplineIncidentNonOffenderAssociation stu in nonOffenders)
        {
            // Each association object is handed to the delete together with the incident
            // identifier.
            DeleteOneStudentDisciplineIncidentNonOffenderAssociation(stu, clientConfigV7, ref dt_detail, incidentIdentifier: incident_number);
        }

        //Behavior Associations
        var behaviorAssociations = QueryStudentDisciplineIncidentBehaviorAssociations(clientConfigV7, ref dt_detail, incident_number);
        // Behavior associations are likewise queried by incident number and deleted one object at
        // a time.
        foreach (RalvoBexStudentDisciplineIncidentBehaviorAssociation one in behaviorAssociations)
        {
            DeleteOneStudentDisciplineIncidentBehaviorAssociation(one, clientConfigV7, ref dt_detail, incidentIdentifier: incident_number);
        }

        //StudentDisciplineIncidentAssociations for Offenders
        if (yearNumber <= LAST_SYSTEM_DATE_FORMAT)
        {
            // Reached only for years up to 2024: "2425" gives 2024 and runs this step, while
            // "2526" gives 2025 and skips it. The query takes three null filters before the
            // incident number.
            var disciplineIncOffenders = QueryStudentDisciplineIncidentAssociation_v6(clientConfigV7, ref dt_detail, null, null, null, incident_number);
            foreach (var offender in disciplineIncOffenders)
            {
                // Offenders go through the _v6 delete, paired with the _v6 query above.
                DeleteOneStudentDisciplineIncidentAssociation_v6(offender, clientConfigV7, ref dt_detail, incidentIdentifier: incident_number);
            }
        }


        //Discipline Incident
        var incidents = QueryDisciplineIncidents(clientConfigV7, ref dt_detail, incident_number);
        // The incident itself is handled last, after the delete calls for the actions and
        // associations that carry its identifier.
        foreach (RalvoBexDisciplineIncident one in incidents)
        {
            DeleteOneDisciplineIncident(one, clientConfigV7, ref dt_detail, incidentIdentifier: incident_number);
        }
    }

    #endregion

    #region NE overriden Grade Methods

    //NebraskaV1 Grades
    public static List<RalvoBexGrade> DeleteAllGrades(Configuration clientConfigV7, ref DataTable dt_detail)
    {
        // Unfiltered grade query with three null filters; every grade is deleted by Id with a null
        // fourth argument.
        var grades = QueryGrades(clientConfigV7, ref dt_detail, null, null, null);
        foreach (RalvoBexGrade one_grade in grades)
        {
            DeleteOneGradeByReferenceId(one_grade.Id, clientConfigV7, ref dt_detail, null);
        }
        return grades;
    }

    //NebraskaV1 Grades for a Course and School
    public static List<RalvoBexGrade> DeleteAllGrades_ForACourseAndSchool(string course_number, int schoolId, Configuration clientConfigV7, ref DataTable dt_detail)
    {
        // Grades are filtered by course and school through named arguments.
        var grades = QueryGrades(clientConfigV7, ref dt_detail, course_number: course_number, schoolId: schoolId);
        foreach (RalvoBexGrade one_grade in grades)
        {
            // Each delete gets the grade's own StudentSectionAssociationReference.LocalCourseCode
            // rather than the course_number argument.
            DeleteOneGradeByReferenceId(one_grade.Id, clientConfigV7, ref dt_detail, one_grade.StudentSectionAssociationReference.LocalCourseCode);
        }
        return grades;
    }



    //NebraskaV1 Grades for a Student
    public static List<RalvoBexGrade> DeleteAllGrades_ForAStudent(string stateId, Configuration clientConfigV7, ref DataTable dt_detail, string student_name = null)
    {
        // student_name defaults to null and is passed as a query filter next to the state id; the
        // deletes receive only the Id.
        var grades = QueryGrades(clientConfigV7, ref dt_detail, studentUniqueId: stateId, student_name: student_name);
        foreach (RalvoBexGrade one_grade in grades)
        {
            DeleteOneGradeByReferenceId(one_grade.Id, clientConfigV7, ref dt_detail, null);
        }
        return grades;
    }
    #endregion

    #region NE overriden IDEA Methods
    /// <summary>
    /// IDEA events are filtered by student state id and a required local education agency id; each
    /// delete gets the Id and a null fourth argument.
    /// </summary>
    public static List<NeIdeaEvent> DeleteAllIDEAEvents_ForAStudent(string stateId, Configuration clientConfigV7, ref DataTable dt_detail, int lea_id, string student_name = null)
    {
        var edevents = QueryIDEAEvents(clientConfigV7, ref dt_detail, studentUniqueId: stateId, localEducationAgencyId: lea_id, student_name: student_name);
        foreach (NeIdeaEvent one in edevents)
        {
            DeleteOneIDEAEventByReferenceId(one.Id, clientConfigV7, ref dt_detail, null);
        }

        return edevents;
    }
    #endregion

    #region NE overriden StudentSpecialEducationPrograms Methods
    /// <summary>
    /// Each special education program association found for the student's state id and name is
    /// deleted by Id, with the student name passed to the delete.
    /// </summary>
    public static List<RalvoBexStudentSpecialEducationProgramAssociation> DeleteAlllStudentSpecialEducationProgramAssociations_ForAStudent(string stateId, string student_name, string yearXXYY, Configuration clientConfigV7, ref DataTable dt_detail)
    {
        //Get Entries based on StudentUniqueId
        var edevents = QueryStudentSpecialEducationProgramAssociations(clientConfigV7, ref dt_detail,
            studentUniqueId: stateId, student_name: student_name);
        foreach (RalvoBexStudentSpecialEducationProgramAssociation one in edevents)
        {
            DeleteOneStudentSpecialEducationProgramAssociationByReferenceId(one.Id, clientConfigV7, ref dt_detail, student_name);
        }
 
        return edevents;
    }
    #endregion

    #region NE overriden RestraintEvent Methods

    //NebraskaV1 Restraint Events
    public static List<RalvoBexRestraintEvent> DeleteAllRestraintEvents_ForAStudent(string stateId, Configuration clientConfigV7, ref DataTable dt_detail, string student_name)
    {
        // Each restraint event is deleted by Id, with the student's state id and name passed
        // through as well.
        var restraintEvents = QueryRestraintEvents(clientConfigV7, ref dt_detail, studentUniqueId: stateId, student_name: student_name);
        foreach (RalvoBexRestraintEvent one_restraint in restraintEvents)
        {
            DeleteOneRestraintEventByReferenceId(one_restraint.Id, clientConfigV7, ref dt_detail, stateId, student_name);
        }
        return restraintEvents;
    }
    #endregion

    #region NE overriden Section Methods

    //NebraskaV1 Sections
    public static List<RalvoBexSection> DeleteAllSections(Configuration clientConfigV7, ref DataTable dt_detail)
    {
        // Unfiltered section query; each section's CourseOfferingReference.LocalCourseCode
        // accompanies its Id to the delete.
        var sections = QuerySections(clientConfigV7, ref dt_detail);
        foreach (RalvoBexSection one_section in sections)
        {
            DeleteOneSectionByReferenceId(one_section.Id, clientConfigV7, ref dt_detail, one_section.CourseOfferingReference.LocalCourseCode);
        }
        return sections;
    }

    //NebraskaV1 Delete All Sections for a Course and School
    public static List<RalvoBexSection> DeleteAllSections_ForACourseAndSchool(string course_number, int schoolId, Configuration clientConfigV7, ref DataTable dt_detail)
    {
        // Filtered by course and school; the caller's course_number is handed to every delete.
        var sections = QuerySections(clientConfigV7, ref dt_detail, course_number: course_number, schoolId: schoolId);
        foreach (RalvoBexSection one_section in sections)
        {
            DeleteOneSectionByReferenceId(one_section.Id, clientConfigV7, ref dt_detail, course_number);
        }

        return sections;
    }
    #endregion

    #region NE overriden StaffCohortAssociations Methods

    /// <summary>
    /// Staff cohort associations are queried by the cohort identifier and deleted by Id alone.
    /// </summary>
    public static List<RalvoBexStaffCohortAssociation> DeleteAllStaffCohortAssociations_ForACohort(string cohortIdentifier, Configuration clientConfigV7, ref DataTable dt_detail)
    {
        var staffCohortAssociations = QueryStaffCohortAssociations(clientConfigV7, ref dt_detail, cohortIdentifier);
        foreach (RalvoBexStaffCohortAssociation one_association in staffCohortAssociations)
        {
            DeleteOneStaffCohortAssociationByReferenceId(one_association.Id, clientConfigV7, ref dt_detail);
        }

        return staffCohortAssociations;

    }
    #endregion

    #region NE overriden StaffRalvoBexResources Methods
    /// <summary>
    /// Clears one staff member's associations for a school year and reports the results. Five
    /// resource types are deleted in a fixed order: cohort, contact, school, section, then
    /// assignment associations. Each step writes into its own log table, which is logged as a
    /// DELETE event under that resource's name before the tables are merged into dt_detail for the
    /// report.
    /// </summary>
    public static void DeleteAllStaffRalvoBexResources(MySqlConnection myConnection, string stateId, string first_name, string last_name,
        string login_user, Int16 school_year_as_of_fall,  string yearXXYY)
    {
        var clientConfigV7 = ralvobex_ne_configuration.GetOpenAPIConfiguration(myConnection, yearXXYY);
        // Without a configuration for the year, the method returns before creating any table, so
        // nothing is deleted, logged or reported.
        if (clientConfigV7 == null) return;

        // Every table comes from the same factory: dt_detail becomes the report, while the
        // numbered tables each collect one step's entries.
        DataTable dt_detail = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt1 = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt2 = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt3 = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt4 = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt5 = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt6 = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt7 = IxteZa.Reporting.createRalvoBexErrorLogDT();

        //Create report detail table
        var rw_detail_starter = dt_detail.NewRow();
        // Header row naming the staff member last name first, followed by an empty row that
        // separates it from the entries merged in later.
        rw_detail_starter["ERROR"] = "Staff: " + last_name + ", " + first_name;
        dt_detail.Rows.Add(rw_detail_starter);
        var rw_detail_break = dt_detail.NewRow();
        rw_detail_break["ERROR"] = "";
        dt_detail.Rows.Add(rw_detail_break);

        //StaffCohortAssociations for this staff member  -- Should be empty
        DeleteOneStaff_StaffCohortAssociations(myConnection, stateId, yearXXYY, clientConfigV7, ref dt5);
        // Each log call passes the action "DELETE", the resource name, false, the user, the year
        // and the table filled by the step just before it.
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(myConnection, "DELETE", "StaffCohortAssociations" , false, login_user, yearXXYY, dt5);

        //StaffEducationOrganizationContactAssociations for this staff member
        DeleteAllStaffEducationOrganizationContactAssociations_ForStaff(clientConfigV7, ref dt6, stateId);
        // Contact associations are removed through the staff-filtered method in this class, using
        // the state id as staffUniqueId.
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(myConnection, "DELETE", "StaffEducationOrganizationContactAssociations" , false, login_user, yearXXYY, dt6);

        //StaffSchoolAssociation for this staff member
        DeleteAllStaffSchoolAssociations_ForAStaff(stateId, clientConfigV7, ref dt7);
        // School associations are queried by the staff state id and deleted one Id at a time.
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(myConnection, "DELETE", "StaffSchoolAssociations" , false, login_user, yearXXYY, dt7);

        //StaffSectionAssociation for this staff member
        DeleteAllStaffSectionAssociations_ForAStaff(stateId, clientConfigV7, ref dt1);
        // Section associations for this staff member; each delete carries the section's
        // LocalCourseCode.
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(myConnection, "DELETE", "StaffSectionAssociations" , false, login_user, yearXXYY, dt1);

        //StaffEducationOrganizationAssignmentAssociations for this staff member  -- should be empty
        DeleteOneStaff_StaffEducationOrganizationAssignmentAssociations(myConnection, stateId, yearXXYY, clientConfigV7, ref dt4);
        PrinoTec.RalvoBexEvents.LogRalvoBexEvent(myConnection, "DELETE", "StaffEducationOrganizationAssignmentAssociations" , false, login_user, yearXXYY, dt4);

        // Merging happens after all the events are logged, so each LogRalvoBexEvent call above
        // received only its own table.
        dt_detail.Merge(dt1);
        // Tables are merged into dt_detail after its two header rows, in numeric order rather than
        // the order in which the deletions ran.
        dt_detail.Merge(dt2);
        dt_detail.Merge(dt3);
        dt_detail.Merge(dt4);
        dt_detail.Merge(dt5);
        dt_detail.Merge(dt6);
        dt_detail.Merge(dt7);


        // Falls back to "Summary" when no RalvoBexReportDetailLevel preference is stored.
        string email_detail_level = GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(0, -1, "RalvoBexReportDetailLevel", "Summary", myConnection);
        // The same dt_detail is passed to both ref parameters; the report title is the brand name
        // followed by " Delete All Staff Resources ".
        IxteZa.Reporting.ProcessDetailTableForReporting(email_detail_level, stateDataSystemBrandname + " Delete All Staff Resources ", ref dt_detail, ref dt_detail, yearXXYY);

    }
    #endregion

    #region NE overriden StaffEducationOrganizationAssignmentAssociation Overrider Methods
    /// <summary>
    /// Deletes every assignment association the unfiltered query returns, by Id only.
    /// </summary>
    public static List<RalvoBexStaffEducationOrganizationAssignmentAssociation> DeleteAllStaffEducationOrganizationAssignmentAssociations(Configuration clientConfigV7, ref DataTable dt_detail)
    {
        var associations = QueryStaffEducationOrganizationAssignmentAssociations(clientConfigV7, ref dt_detail);
        foreach (RalvoBexStaffEducationOrganizationAssignmentAssociation one_association in associations)
        {
            DeleteOneStaffEducationOrganizationAssignmentAssociationByReferenceId(one_association.Id, clientConfigV7, ref dt_detail);
        }
        return associations;
    }
    #endregion

    #region NE overriden StaffEducationOrganizationContactAssociation Methods
    /// <summary>
    /// Unfiltered counterpart of the method below: the same query and delete calls without a staff
    /// filter.
    /// </summary>
    public static List<RalvoBexStaffEducationOrganizationContactAssociation> DeleteAllStaffEducationOrganizationContactAssociations(Configuration clientConfigV7, ref DataTable dt_detail)
    {
        var associations = QueryStaffEducationOrganizationContactAssociations(clientConfigV7, ref dt_detail);
        foreach (RalvoBexStaffEducationOrganizationContactAssociation one_association in associations)
        {
            DeleteOneStaffEducationOrganizationContactAssociationByReferenceId(one_association.Id, clientConfigV7, ref dt_detail);
        }
        return associations;
    }

    /// <summary>
    /// staffUniqueId defaults to null and is passed to the query as a named argument; the staff
    /// cleanup supplies the state id.
    /// </summary>
    public static List<RalvoBexStaffEducationOrganizationContactAssociation> DeleteAllStaffEducationOrganizationContactAssociations_ForStaff(Configuration clientConfigV7, ref DataTable dt_detail,
        string staffUniqueId = null)
    {
        var associations = QueryStaffEducationOrganizationContactAssociations(clientConfigV7, ref dt_detail,
            staffUniqueId:staffUniqueId);
        foreach (RalvoBexStaffEducationOrganizationContactAssociation one_association in associations)
        {
            DeleteOneStaffEducationOrganizationContactAssociationByReferenceId(one_association.Id, clientConfigV7, ref dt_detail);
        }
        return associations;
    }
    #endregion

    #region NE overriden StaffSchoolAssociation Methods

    /// <summary>
    /// School ids come from the local year table rather than the remote query: each distinct
    /// non-zero SchoolId in the year's static_buildings table is handed to
    /// DeleteOneBuildingStaffSchoolAssociations.
    /// </summary>
    public static void DeleteAllStaffSchoolAssociations(MySqlConnection myConnection, string yearXXYY, Configuration clientConfigV7, ref DataTable dt_detail)
    {
        // Resolves the year-specific table name for static_buildings from yearXXYY.
        string buildings = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);

        //Need to deal with blank SchoolIds in static_buildings  -- We will delete if SchoolId > 0
        DataTable dt = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT DISTINCT  " +
                                                                                            "IFNULL(b.SchoolId, 0) AS SchoolId  " +
                                                                                            "FROM " + buildings + " b " +
                                                                                            "WHERE IFNULL(b.SchoolId, 0) <> 0", myConnection);
        // IFNULL maps NULL to 0, so both blank and zero ids are dropped by the WHERE clause;
        // DISTINCT means each school is visited once. With no rows, nothing is deleted.
        int x = dt.Rows.Count;
        if (x > 0)
        {
            for (var i = 0; i < x; i++)
            {
                // Convert.ToInt32 turns the column value into the school id; each id gets its own
                // delete call with the shared dt_detail.
                DeleteOneBuildingStaffSchoolAssociations(Convert.ToInt32(dt.Rows[i]["SchoolId"]), clientConfigV7, ref dt_detail);
            }
        }
    }

    /// <summary>
    /// Staff school associations are queried with a null first filter and the staff state id, then
    /// deleted by Id; the staff cleanup calls this as its third step.
    /// </summary>
    public static List<RalvoBexStaffSchoolAssociation> DeleteAllStaffSchoolAssociations_ForAStaff(string stateId, Configuration clientConfigV7, ref DataTable dt_detail)
    {
        var associations = QueryStaffSchoolAssociations(clientConfigV7, ref dt_detail, null, stateId);
        foreach (RalvoBexStaffSchoolAssociation one_association in associations)
        {
            DeleteOneStaffSchoolAssociationByReferenceId(one_association.Id, clientConfigV7, ref dt_detail);
        }
        return associations;
    }
    #endregion

    #region NE overriden StaffSectionAssociation Methods

    /// <summary>
    /// Unfiltered staff section associations; each delete receives the association's
    /// SectionReference.LocalCourseCode.
    /// </summary>
    public static List<RalvoBexStaffSectionAssociation> DeleteAllStaffSectionAssociations(Configuration clientConfigV7, ref DataTable dt_detail)
    {
        var sesasss = QueryStaffSectionAssociations(clientConfigV7, ref dt_detail);
        foreach (RalvoBexStaffSectionAssociation one_association in sesasss)
        {
            DeleteOneStaffSectionAssociationByReferenceId(one_association.Id, clientConfigV7, ref dt_detail, one_association.SectionReference.LocalCourseCode);
        }
        return sesasss;
    }

    /// <summary>
    /// Filtered by course and school; course_number itself goes to each delete.
    /// </summary>
    public static List<RalvoBexStaffSectionAssociation> DeleteAllStaffSectionAssociations_ForACourseAndSchool(string course_number, int schoolId, Configuration clientConfigV7, ref DataTable dt_detail)
    {
        var sesasss = QueryStaffSectionAssociations(clientConfigV7, ref dt_detail,  course_number: course_number, schoolId: schoolId);
        foreach (RalvoBexStaffSectionAssociation one_association in sesasss)
        {
            DeleteOneStaffSectionAssociationByReferenceId(one_association.Id, clientConfigV7, ref dt_detail, course_number);
        }
        return sesasss;
    }

    /// <summary>
    /// Filtered by staff state id; as in the unfiltered form, each association's own
    /// SectionReference.LocalCourseCode goes to the delete. The staff cleanup calls this as its
    /// fourth step.
    /// </summary>
    public static List<RalvoBexStaffSectionAssociation> DeleteAllStaffSectionAssociations_ForAStaff(string stateId, Configuration clientConfigV7, ref DataTable dt_detail)
    {
        var sesasss = QueryStaffSectionAssociations(clientConfigV7, ref dt_detail, staffUniqueId: stateId);
        foreach (RalvoBexStaffSectionAssociation one_association in sesasss)
        {
            DeleteOneStaffSectionAssociationByReferenceId(one_association.Id, clientConfigV7, ref dt_detail, one_association.SectionReference.LocalCourseCode);
        }
        return sesasss;
    }
    #endregion

    #region NE overriden StudentAcademicRecord Methods
    /// <summary>
    /// Unfiltered academic records, deleted by Id with a null fourth argument.
    /// </summary>
    public static List<RalvoBexStudentAcademicRecord> DeleteAllStudentAcademicRecords(Configuration clientConfigV7, ref DataTable dt_detail)
    {
        var studentAcademicRecords = QueryStudentAcademicRecords(clientConfigV7, ref dt_detail);
        foreach (RalvoBexStudentAcademicRecord one in studentAcademicRecords)
        {
            DeleteOneStudentAcademicRecordByReferenceId(one.Id, clientConfigV7, ref dt_detail, null);
        }
        return studentAcademicRecords;
    }

    /// <summary>
    /// Student-filtered records; student_name defaults to null and goes to both the query and each
    /// delete.
    /// </summary>
    public static List<RalvoBexStudentAcademicRecord> DeleteAllStudentAcademicRecords_ForAStudent(string stateId, Configuration clientConfigV7, ref DataTable dt_detail, string student_name = null)
    {
        var studentAcademicRecords = QueryStudentAcademicRecords(clientConfigV7, ref dt_detail, studentUniqueId: stateId, student_name: student_name);
        foreach (RalvoBexStudentAcademicRecord one in studentAcademicRecords)
        {
            DeleteOneStudentAcademicRecordByReferenceId(one.Id, clientConfigV7, ref dt_detail, student_name);
        }
        return studentAcademicRecords;
    }
    #endregion

    #region NE overriden StudentCohortAssociation Methods
    /// <summary>
    /// Student cohort associations for one cohort, each deleted by Id only.
    /// </summary>
    public static List<RalvoBexStudentCohortAssociation> DeleteAllStudentCohortAssociations_ForACohort(string cohortIdentifier, Configuration clientConfigV7, ref DataTable dt_detail)
    {
        var studentCohortAssociations = QueryStudentCohortAssociations(clientConfigV7, ref dt_detail, cohortIdentifier);
        foreach (RalvoBexStudentCohortAssociation one_association in studentCohortAssociations)
        {
            DeleteOneStudentCohortAssociationByReferenceId(one_association.Id, clientConfigV7, ref dt_detail);
        }

        return studentCohortAssociations;
    }

    /// <summary>
    /// Same delete, but the query is filtered by student state id and name instead of cohort.
    /// </summary>
    public static List<RalvoBexStudentCohortAssociation> DeleteAllStudentCohortAssociations_ForAStudent(string stateId, string student_name, Configuration clientConfigV7, ref DataTable dt_detail)
    {
        var studentCohortAssociations = QueryStudentCohortAssociations(clientConfigV7, ref dt_detail,
            studentUniqueId: stateId, student_name: student_name);
        foreach (RalvoBexStudentCohortAssociation one_association in studentCohortAssociations)
        {
            DeleteOneStudentCohortAssociationByReferenceId(one_association.Id, clientConfigV7, ref dt_detail);
        }

        return studentCohortAssociations;
    }
    #endregion

    #region NE overriden StudentContactAssociation Methods
    /// <summary>
    /// Contact associations for one student are removed through
    /// DeleteStudentContactAssociationByReferenceId with the Id only; the student name serves
    /// solely as a query filter.
    /// </summary>
    public static List<RalvoBexStudentContactAssociation> DeleteAllStudentContactAssociations_ForAStudent(string stateId, Configuration clientConfigV7, ref DataTable dt_detail, string student_name)
    {
        var associations = QueryStudentContactAssociations(clientConfigV7, ref dt_detail, studentUniqueId: stateId, student_name: student_name);
        foreach (RalvoBexStudentContactAssociation one_association in associations)
        {
            DeleteStudentContactAssociationByReferenceId(one_association.Id, clientConfigV7, ref dt_detail);
        }
        return associations;
    }
    #endregion

    #region NE overriden StudentCTEProgramAssociation Methods
    /// <summary>
    /// Picks the query by school year, then deletes each association by Id with student_name.
    /// yearXXYY must start with two digits for the parse below.
    /// </summary>
    public static void DeleteAllStudentCTEProgramAssociations_ForAStudent(string stateId, string yearXXYY, Configuration clientConfigV7, ref DataTable dt_detail, string student_name = null)
    {
        const int FIRST_SYSTEM_VERSION = 2025; //beginning with Data Mapping v7.0 different request bodies are required
        int yearNumber = Convert.ToInt32(yearXXYY.Substring(0, 2)) + 2000;

        // "2526" gives 2025 and uses QueryStudentCTEProgramAssociations; "2425" gives 2024 and
        // falls to the _v6 query.
        if (yearNumber >= FIRST_SYSTEM_VERSION)
        {
            var associations = QueryStudentCTEProgramAssociations(clientConfigV7, ref dt_detail,
                studentUniqueId: stateId, student_name: student_name);
            foreach (var one_association in associations)
            {
                DeleteOneStudentCTEProgramAssociationByReferenceId(one_association.Id, clientConfigV7, ref dt_detail,
                    student_name);
            }
        }
        else
        {
            // The _v6 query takes the same student filters, and the per-Id delete is the same call
            // as in the other branch.
            var associations = QueryStudentCTEProgramAssociations_v6(clientConfigV7, ref dt_detail,
                studentUniqueId: stateId, student_name: student_name);
            foreach (var one_association in associations)
            {
                DeleteOneStudentCTEProgramAssociationByReferenceId(one_association.Id, clientConfigV7, ref dt_detail, student_name);
            }
        }
    }

    #endregion
}
