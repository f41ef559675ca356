/*
 * Bulk-deletes resources from the RalvoBex server with one pattern: query a resource type,
 * optionally narrowed to a student, staff member, school, course or incident, then delete each
 * returned record one at a time, mostly by its Id. A Configuration and a DataTable passed by
 * reference go into the query and into every delete, so every call in one run writes to the same
 * table. Most methods return the list they queried. The staff routine instead builds its own
 * configuration from a MySQL connection, runs three staff deletes in a fixed order, logs each step
 * and merges their tables into one report.
 */
using System;
using System.Collections.Generic;
using System.Data;
using MySql.Data.MySqlClient; //MySql Database Driver
using DormeRel.Sdk.Client;
using DormeRel.Sdk.Models.Resources;
using BririVio;

using static GalmeNia.Common_thread_safe;
using static SolviVex.DataAccess_thread_safe;
using static IxteZa.Reporting;
using static PrinoTec.RalvoBexEvents;

using RalvoBexStudentCTEProgramAssociation_v6 = DormeRel.Sdk.v6.Models.Resources.RalvoBexStudentCTEProgramAssociation;
using RalvoBexStudentDisciplineIncidentAssociation_v6 = DormeRel.Sdk.v6.Models.Resources.RalvoBexStudentDisciplineIncidentAssociation;

public partial class ralvobex_wi : ralvobex_zenretix
{
    #region \CourseOfferings

    //** Course Offerings

    public static List<RalvoBexCourseOffering> DeleteAllCourseOfferings(Configuration clientConfigV7, ref DataTable dt_detail)
    {
        // Queries with no filter, so every course offering the configuration can reach is deleted.
        List<RalvoBexCourseOffering> ralvoBexCourseOfferings = QueryCourseOfferings(clientConfigV7, ref dt_detail);

        foreach (RalvoBexCourseOffering ralvobexCourseOffering in ralvoBexCourseOfferings)
        {
            // Each offering's LocalCourseCode goes along with its Id, as the delete's last
            // argument.
            DeleteOneCourseOfferingByReferenceId(ralvobexCourseOffering.Id, clientConfigV7, ref dt_detail, ralvobexCourseOffering.LocalCourseCode);
        }

        // Returns the list as queried; nothing in this method removes records whose delete did not
        // go through, so this is not a list of confirmed deletions.
        return ralvoBexCourseOfferings;
    }

    #endregion

    #region \CourseTranscripts

    //** Course Transcripts

    public static List<RalvoBexCourseTranscript> DeleteAllCourseTranscripts(Configuration clientConfigV7, ref DataTable dt_detail)
    {
        // Unfiltered query, so all course transcripts are targeted.
        List<RalvoBexCourseTranscript> ralvobexCourseTranscripts = QueryCourseTranscript(clientConfigV7, ref dt_detail);

        foreach (RalvoBexCourseTranscript ralvoBexCourseTranscript in ralvobexCourseTranscripts)
        {
            // The two trailing arguments are null here, while the per-student version below passes
            // the assigning organization code and the student name in the same positions.
            DeleteOneCourseTranscriptByReferenceId(ralvoBexCourseTranscript.Id, clientConfigV7, ref dt_detail, null, null);
        }

        return ralvobexCourseTranscripts;
    }

    /// <summary>
    /// course transcripts for a single student from RalvoBex server
    /// </summary>
    public static List<RalvoBexCourseTranscript> DeleteAllCourseTranscripts_ForAStudent(string stateId, string student_name, Configuration clientConfigV7, ref DataTable dt_detail)
    {
        // stateId and student_name fill the first and last of the query's filter arguments; the
        // three nulls between them leave the other filters unset.
        List<RalvoBexCourseTranscript> ralvobexCourseTranscripts = QueryCourseTranscript(clientConfigV7, ref dt_detail, stateId, null, null, null, student_name);

        foreach (RalvoBexCourseTranscript ralvoBexCourseTranscript in ralvobexCourseTranscripts)
        {
            // Each transcript's AssigningOrganizationIdentificationCode goes with its Id, together
            // with the caller's student_name.
            DeleteOneCourseTranscriptByReferenceId(ralvoBexCourseTranscript.Id, clientConfigV7, ref dt_detail, ralvoBexCourseTranscript.AssigningOrganizationIdentificationCode, student_name);
        }

        // Returns the queried transcripts, whether or not each delete went through.
        return ralvobexCourseTranscripts;
    }


    #endregion

    #region \DisciplineActions

    /// <summary>
    /// /DisciplineActions single student    
    /// </summary>
    public static List<RalvoBexDisciplineAction> DeleteAllDisciplineActions_ForAStudent(string stateId, Configuration clientConfigV7, ref DataTable dt_detail, string student_name)
    {
        // The query takes both the state id and the student name; the delete below gets only the
        // Id and the name.
        List<RalvoBexDisciplineAction> ralvoBexDiscplineActions = QueryDisciplineActions(clientConfigV7, ref dt_detail, stateId, student_name);

        foreach (RalvoBexDisciplineAction ralvoBexDisciplineAction in ralvoBexDiscplineActions)
        {
            // Deletes by Id, passing the student name as the last argument.
            DeleteOneDisciplineActionByReferenceId(ralvoBexDisciplineAction.Id, clientConfigV7, ref dt_detail, student_name);
        }

        // Returns the actions found by the query, not a confirmed deletion list.
        return ralvoBexDiscplineActions;
    }

    /// <summary>
    /// delete all discpline records for a single student incidentId
    /// </summary>
    public static void DeleteAllDisciplineRecords_forOneIncident(string incident_number, int school_id, string login_user, Configuration clientConfigV7, ref DataTable dt_detail)
    {
        // The query is narrowed only by school_id, with the student filters null, so every
        // discipline action for the school is fetched and the incident match happens in memory
        // below.
        List<RalvoBexDisciplineAction> ralvoBexDiscplineActions = QueryDisciplineActions(clientConfigV7, ref dt_detail, null, null, school_id);

        foreach (RalvoBexDisciplineAction ralvoBexDisciplineAction in ralvoBexDiscplineActions)
        {
            //see if it is this incident
            foreach (RalvoBexDisciplineActionStudentDisciplineIncidentBehaviorAssociation sdibi in ralvoBexDisciplineAction.StudentDisciplineIncidentBehaviorAssociations)
            {
                // Compares each behavior association's IncidentIdentifier with incident_number as
                // an exact, case-sensitive string match; an action qualifies if any of its
                // associations matches, and the whole action object is handed to the delete.
                if (sdibi.StudentDisciplineIncidentBehaviorAssociationReference.IncidentIdentifier == incident_number)
                {
                    //yes
                    DeleteOneDisciplineAction(ralvoBexDisciplineAction, clientConfigV7, ref dt_detail, null, incident_number);
                }
            }
        }

        // Runs after the action loop, so actions that point at the incident are deleted before the
        // behavior associations that name it. This query filters on the incident number alone.
        List<RalvoBexStudentDisciplineIncidentBehaviorAssociation> ralvoBexStudents = QueryStudentDisciplineIncidentBehaviorAssociations(clientConfigV7, ref dt_detail, incident_number);

        foreach (RalvoBexStudentDisciplineIncidentBehaviorAssociation ralvoBexStudent in ralvoBexStudents)
        {
            // These deletes receive the full object rather than an Id, with null and
            // incident_number as the last two arguments.
            DeleteOneStudentDisciplineIncidentBehaviorAssociation(ralvoBexStudent, clientConfigV7, ref dt_detail, null, incident_number);
        }

        // Incidents come last; by this point the actions and behavior associations for
        // incident_number have already been deleted. The second filter is left null.
        List<RalvoBexDisciplineIncident> ralvoBexDisciplineIncidents = QueryDisciplineIncidents(clientConfigV7, ref dt_detail, incident_number, null);

        foreach (RalvoBexDisciplineIncident ralvoBexDisciplineIncident in ralvoBexDisciplineIncidents)
        {
            // Same call shape as the association delete: full object, then null and the incident
            // number.
            DeleteOneDisciplineIncident(ralvoBexDisciplineIncident, clientConfigV7, ref dt_detail, null, incident_number);
        }
    }

    /// <summary>
    /// Passing true to Obsolete makes any call to this empty stub a compile error rather than a
    /// warning.
    /// </summary>
    [Obsolete("Zero References", true)]
    public static void DeleteAllDiscplineActionsForOneSchoolAndIncident(MySqlConnection myConnection, int school_id, string incident_id, string yearXXYY, Configuration clientConfigV7, ref DataTable dt_detail)
    {
    }

    #endregion

    #region StudentEducationOrganizationResponsibilityAssociations

    /// <summary>
    /// student_name defaults to an empty string here, while the grade and academic record methods
    /// default it to null; the value goes to both the query and each delete.
    /// </summary>
    public static List<RalvoBexStudentEducationOrganizationResponsibilityAssociation> DeleteAllEducationOrganizationResponsibilityAssociations_ForAStudent(string stateId, Configuration clientConfigV7, ref DataTable dt_detail, string student_name = "")
    {
        // Filters by stateId and student_name.
        List<RalvoBexStudentEducationOrganizationResponsibilityAssociation> StudentEducationOrganizationResponsibilityAssociations = QueryStudentEducationOrganizationResponsibilityAssociations(clientConfigV7, ref dt_detail, stateId, student_name);

        foreach (RalvoBexStudentEducationOrganizationResponsibilityAssociation seora in StudentEducationOrganizationResponsibilityAssociations)
        {
            // Deletes each association by Id, passing student_name as the last argument.
            DeleteOneStudentEducationOrganizationResponsibilityAssociationByReferenceId(seora.Id, clientConfigV7, ref dt_detail, student_name);
        }

        // Returns the associations found, whether or not each delete went through.
        return StudentEducationOrganizationResponsibilityAssociations;
    }

    /// <summary>
    /// all grades
    /// </summary>
    public static List<RalvoBexGrade> DeleteAllGrades(Configuration clientConfigV7, ref DataTable dt_detail)
    {
        // No filter, so every grade the configuration can reach is deleted.
        List<RalvoBexGrade> RalvoBexGrades = QueryGrades(clientConfigV7, ref dt_detail);

        foreach (RalvoBexGrade ralvoBexGrade in RalvoBexGrades)
        {
            // Grade deletes take only the Id, with no name or course code.
            DeleteOneGradeByReferenceId(ralvoBexGrade.Id, clientConfigV7, ref dt_detail);
        }

        // Returns the queried grades.
        return RalvoBexGrades;
    }

    /// <summary>
    /// / grades single student
    /// </summary>
    public static List<RalvoBexGrade> DeleteAllGrades_ForAStudent(string stateId, Configuration clientConfigV7, ref DataTable dt_detail, string student_name = null)
    {
        // stateId takes the first filter slot and student_name the last; the five nulls between
        // them leave the other grade filters unset.
        List<RalvoBexGrade> RalvoBexGrades = QueryGrades(clientConfigV7, ref dt_detail, stateId, null, null, null, null, student_name);

        foreach (RalvoBexGrade ralvoBexGrade in RalvoBexGrades)
        {
            // The student name is not passed to the delete, only to the query.
            DeleteOneGradeByReferenceId(ralvoBexGrade.Id, clientConfigV7, ref dt_detail);
        }

        return RalvoBexGrades;
    }

    #endregion

    #region StudentSpecialEducationProgramAssociations

    /// <summary>
    /// deletes student special ed associations for a student
    /// </summary>
    public static List<RalvoBexStudentSpecialEducationProgramAssociation> DeleteAlllStudentSpecialEducationProgramAssociations_ForAStudent(string stateId, string student_name, string yearXXYY, Configuration clientConfigV7, ref DataTable dt_detail)
    {
        // Filters by stateId and student_name; yearXXYY is accepted by the signature but this
        // method never passes it on.
        List<RalvoBexStudentSpecialEducationProgramAssociation> eT3ProgramRecords = QueryStudentSpecialEducationProgramAssociations(clientConfigV7, ref dt_detail, stateId, student_name);

        foreach (RalvoBexStudentSpecialEducationProgramAssociation eT3ProgramRecord in eT3ProgramRecords)
        {
            // Each association is deleted by Id, with student_name passed as the last argument.
            DeleteOneStudentSpecialEducationProgramAssociationByReferenceId(eT3ProgramRecord.Id, clientConfigV7, ref dt_detail, student_name);
        }

        // Returns the program associations as queried.
        return eT3ProgramRecords;
    }

    #endregion

    #region parents    

    /// <summary>
    /// Compile-time error on use because the Obsolete flag is true; the body is empty.
    /// </summary>
    [Obsolete("No References / Parents Retired by Ralvobex.  Last used in V6", true)]
    public static void DeleteAllParents(MySqlConnection myConnection, string yearXXYY, Configuration clientConfigV7, ref DataTable dt_detail)
    {
    }

    /// <summary>
    /// Also a compile-time error on use; the body is empty.
    /// </summary>
    [Obsolete("No References", true)]
    public static void DeleteAllParents_SuperDelete(MySqlConnection myConnection, string yearXXYY, Configuration clientConfigV7, ref DataTable dt_detail)
    {
    }


    #endregion

    #region Sections

    /// <summary>
    /// deletes all sections
    /// </summary>
    static public List<RalvoBexSection> DeleteAllSections(Configuration clientConfigV7, ref DataTable dt_detail)
    {
        // Unfiltered query: every section is deleted.
        List<RalvoBexSection> ralvobexSections = QuerySections(clientConfigV7, ref dt_detail);

        foreach (RalvoBexSection ralvobexSection in ralvobexSections)
        {
            // Reads CourseOfferingReference.LocalCourseCode from each section, so a section with a
            // null CourseOfferingReference would throw a NullReferenceException and stop the loop.
            DeleteOneSectionByReferenceId(ralvobexSection.Id, clientConfigV7, ref dt_detail, ralvobexSection.CourseOfferingReference.LocalCourseCode);
        }

        // Returns the queried sections.
        return ralvobexSections;
    }

    /// <summary>
    /// This delete delete all the sections for one course and school  
    /// </summary>
    static public List<RalvoBexSection> DeleteAllSections_ForACourseAndSchool(string course_number, int schoolId, Configuration clientConfigV7, ref DataTable dt_detail)
    {
        // false and null fill the first two filter slots, followed by course_number and schoolId,
        // so only sections of that course at that school are fetched.
        List<RalvoBexSection> ralvobexSections = QuerySections(clientConfigV7, ref dt_detail, false, null, course_number, schoolId);

        foreach (RalvoBexSection ralvobexSection in ralvobexSections)
        {
            // Passes the caller's course_number as the last argument rather than reading it from
            // each section.
            DeleteOneSectionByReferenceId(ralvobexSection.Id, clientConfigV7, ref dt_detail, course_number);
        }

        // Returns the sections matched for the course and school.
        return ralvobexSections;
    }

    #endregion

    #region Sessions

    /// <summary>
    /// deletes all sessions
    /// </summary>
    static public void DeleteAllSessions(Configuration clientConfigV7, ref DataTable dt_detail)
    {
        // Unfiltered query over sessions; unlike the other bulk deletes, this method returns
        // nothing.
        List<RalvoBexSession> ralvobexSessions = QuerySessions(clientConfigV7, ref dt_detail);

        foreach (RalvoBexSession ralvobexSession in ralvobexSessions)
        {
            // Deletes by Id only.
            DeleteOneSessionByReferenceId(ralvobexSession.Id, clientConfigV7, ref dt_detail);
        }
    }

    #endregion

    #region StaffRalvoBexResources  - Staff

    /// <summary>
    /// staff resources for a single staff from RalvoBex server        
    /// StaffEducationOrganizationContactAssociations
    /// StaffSchoolAssociations
    /// StaffSectionAssociations
    /// </summary>
    public static void DeleteAllStaffRalvoBexResources(MySqlConnection myConnection, string stateId, string first_name, string last_name, string login_user, short school_year_as_of_fall, string yearXXYY)
    {
        // Builds a data-management API configuration for the given year from the MySQL connection,
        // instead of taking one as a parameter like the other methods.
        var clientConfigV7 = ralvobex_wi_configuration.GetOpenAPIConfiguration(myConnection, yearXXYY, ralvobex_wi_configuration.apiModes.dataManagementApi);

        // A null configuration ends the method at once: no delete is run, nothing is logged and no
        // report is produced.
        if (clientConfigV7 == null)
        {
            return;
        }

        // dt_errors1 holds the heading, dt_errors2 receives the merged report, and the other three
        // collect one delete step each.
        DataTable dt_errors1 = createRalvoBexErrorLogDT();
        DataTable dt_errors2 = createRalvoBexErrorLogDT();
        DataTable dt_errors4 = createRalvoBexErrorLogDT();
        DataTable dt_errors5_2 = createRalvoBexErrorLogDT();
        DataTable dt_errors6_2 = createRalvoBexErrorLogDT();

        DataRow drNew1;

        // Two heading rows are added: the staff name formatted as "last, first", then an empty
        // row.
        drNew1 = dt_errors1.NewRow();
        // Writes to the "ERROR" column, which every table from createRalvoBexErrorLogDT is
        // expected to have.
        drNew1["ERROR"] = $"Staff: {last_name}, {first_name}";
        dt_errors1.Rows.Add(drNew1);

        // Empty second row of the heading.
        drNew1 = dt_errors1.NewRow();
        drNew1["ERROR"] = "";
        dt_errors1.Rows.Add(drNew1);

        //Delete staff Contact Information
        DeleteAllStaffEducationOrganizationContactAssociations_ForStaff(clientConfigV7, ref dt_errors4, stateId);
        // Each step is logged on its own right after it runs, with that step's table and the
        // "DELETE" action, before any merging.
        LogRalvoBexEvent(myConnection, "DELETE", "StaffEducationOrganizationContactAssociations", false, login_user, yearXXYY, dt_errors4);

        //delete all staffSchoolAssociations records for that staff
        DeleteAllStaffSchoolAssociations_ForAStaff(stateId, clientConfigV7, ref dt_errors5_2);
        // School associations are deleted second, filtered by the same stateId.
        LogRalvoBexEvent(myConnection, "DELETE", "StaffSchoolAssociations", false, login_user, yearXXYY, dt_errors5_2);

        //delete all staffSectionAssociations records for that staff
        DeleteAllStaffSectionAssociations_ForAStaff(stateId, clientConfigV7, ref dt_errors6_2);
        // Section associations are deleted last, then logged the same way.
        LogRalvoBexEvent(myConnection, "DELETE", "StaffSectionAssociations", false, login_user, yearXXYY, dt_errors6_2);

        // Merges in fixed order: heading first, then contact, school and section results.
        dt_errors2.Merge(dt_errors1);
        dt_errors2.Merge(dt_errors4);
        dt_errors2.Merge(dt_errors5_2);
        dt_errors2.Merge(dt_errors6_2);

        // dt_errors1 is merged first, so the staff name heading and its blank spacer row lead the
        // combined report ahead of the three step tables. The detail level comes from the
        // "RalvoBexReportDetailLevel" preference and falls back to "Summary".
        ProcessDetailTableForReporting(LoadKeyValueFromPreference(sysSetting_UsernetUserID: 0, user_grade_level_filter: -1, "RalvoBexReportDetailLevel", "Summary", open_myConnection: myConnection), $"{stateDataSystemBrandname} Delete All Staff Resources ", ref dt_errors2, ref dt_errors1, yearXXYY);
    }

    #endregion

    #region StaffEducationOrganizationContactAssociations    

    /// <summary>
    /// staffUniqueId defaults to null; it fills the third filter slot, after two null filters.
    /// </summary>
    public static List<RalvoBexStaffEducationOrganizationContactAssociation> DeleteAllStaffEducationOrganizationContactAssociations_ForStaff(Configuration clientConfigV7, ref DataTable dt_detail, string staffUniqueId = null)
    {
        // Queries contact associations for the given staff id.
        List<RalvoBexStaffEducationOrganizationContactAssociation> StaffEducationOrganizationContactAssociations = QueryStaffEducationOrganizationContactAssociations(clientConfigV7, ref dt_detail, null, null, staffUniqueId);

        foreach (RalvoBexStaffEducationOrganizationContactAssociation seoca in StaffEducationOrganizationContactAssociations)
        {
            // Deletes by Id only.
            DeleteOneStaffEducationOrganizationContactAssociationByReferenceId(seoca.Id, clientConfigV7, ref dt_detail);
        }

        // Returns the queried contact associations.
        return StaffEducationOrganizationContactAssociations;
    }

    #endregion

    #region StaffSchoolAssociation

    /// <summary>
    /// delete all staffSchoolAssociations for every building with a SchoolId
    /// </summary>
    public static void DeleteAllStaffSchoolAssociations(MySqlConnection myConnection, string yearXXYY, Configuration clientConfigV7, ref DataTable dt_detail)
    {
        //Building Labels
        string tableName__static_buildings = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);


        //Get Number of Buildings
        DataTable dt = RunSqlQuerywithDataTable($"SELECT DISTINCT IFNULL(b.SchoolId, 0) AS SchoolId " +
            $" FROM {tableName__static_buildings} b " +
            $" WHERE IFNULL(b.SchoolId, 0) <> 0", myConnection);

        // The query returns distinct SchoolId values; IFNULL turns a null SchoolId into 0, so the
        // WHERE clause drops both null and zero ids. Example: SchoolId values 12, 12, null and 0
        // give one row, 12.
        int totalRows = dt.Rows.Count;

        // With no qualifying buildings the loop is skipped and nothing is deleted.
        if (totalRows > 0)
        {
            // Visits each distinct school id once.
            for (int recordNext = 0; recordNext < totalRows; recordNext++)
            {
                // Converts the column value to Int32 and deletes that school's staff school
                // associations; dt_detail collects results across all schools.
                DeleteOneBuildingStaffSchoolAssociations(Convert.ToInt32(dt.Rows[recordNext]["SchoolId"]), clientConfigV7, ref dt_detail);
            }
        }
    }

    /// <summary>
    /// delete staff school association for one staff in the system
    /// </summary>
    public static List<RalvoBexStaffSchoolAssociation> DeleteAllStaffSchoolAssociations_ForAStaff(string stateId, Configuration clientConfigV7, ref DataTable dt_detail)
    {
        // The first filter is null and stateId is the second, so the query is narrowed to the one
        // staff member.
        List<RalvoBexStaffSchoolAssociation> StaffSchoolAssociations = QueryStaffSchoolAssociations(clientConfigV7, ref dt_detail, null, stateId);

        foreach (RalvoBexStaffSchoolAssociation ssa in StaffSchoolAssociations)
        {
            // Deletes by Id only.
            DeleteOneStaffSchoolAssociationByReferenceId(ssa.Id, clientConfigV7, ref dt_detail);
        }

        // Returns the associations found for the staff member.
        return StaffSchoolAssociations;
    }

    #endregion

    #region StaffSectionAssociations

    /// <summary>        
    /// staffSectionAssociations    
    /// </summary>
    public static List<RalvoBexStaffSectionAssociation> DeleteAllStaffSectionAssociations(Configuration clientConfigV7, ref DataTable dt_detail)
    {
        // Unfiltered query over all staff section associations.
        List<RalvoBexStaffSectionAssociation> staffSectionAssociations = QueryStaffSectionAssociations(clientConfigV7, ref dt_detail);

        foreach (RalvoBexStaffSectionAssociation ssa in staffSectionAssociations)
        {
            // Reads each association's SectionReference.LocalCourseCode, so a null
            // SectionReference would throw a NullReferenceException.
            DeleteOneStaffSectionAssociationByReferenceId(ssa.Id, clientConfigV7, ref dt_detail, ssa.SectionReference.LocalCourseCode);
        }

        // Returns the queried list.
        return staffSectionAssociations;
    }

    /// <summary>    
    /// delete StaffSectionAssociation for one course and school    
    /// </summary>
    public static List<RalvoBexStaffSectionAssociation> DeleteAllStaffSectionAssociations_ForACourseAndSchool(string course_number, int schoolId, Configuration clientConfigV7, ref DataTable dt_detail)
    {
        // course_number and schoolId are the first two filters.
        List<RalvoBexStaffSectionAssociation> eStaffSectionAssociations = QueryStaffSectionAssociations(clientConfigV7, ref dt_detail, course_number, schoolId);

        foreach (RalvoBexStaffSectionAssociation ssa in eStaffSectionAssociations)
        {
            // Passes the caller's course_number instead of the section's own code.
            DeleteOneStaffSectionAssociationByReferenceId(ssa.Id, clientConfigV7, ref dt_detail, course_number);
        }

        // Returns the matching associations.
        return eStaffSectionAssociations;
    }

    /// <summary>        
    /// / staffSectionAssociations for one staff    
    /// </summary>
    public static List<RalvoBexStaffSectionAssociation> DeleteAllStaffSectionAssociations_ForAStaff(string stateId, Configuration clientConfigV7, ref DataTable dt_detail)
    {
        // stateId fills the fifth filter slot; the first four are null.
        List<RalvoBexStaffSectionAssociation> eStaffSectionAssociations = QueryStaffSectionAssociations(clientConfigV7, ref dt_detail, null, null, null, null, stateId);

        foreach (RalvoBexStaffSectionAssociation eStaffSectionAssociation in eStaffSectionAssociations)
        {
            // Course code taken from each association's SectionReference, as in the unfiltered
            // version.
            DeleteOneStaffSectionAssociationByReferenceId(eStaffSectionAssociation.Id, clientConfigV7, ref dt_detail, eStaffSectionAssociation.SectionReference.LocalCourseCode);
        }

        // Returns the associations found for the staff member.
        return eStaffSectionAssociations;
    }
    #endregion

    #region StudentAcademicRecords

    /// <summary>
    /// academicRecords for one student
    /// </summary>
    public static List<RalvoBexStudentAcademicRecord> DeleteAllStudentAcademicRecords_ForAStudent(string stateId, Configuration clientConfigV7, ref DataTable dt_detail, string student_name = null)
    {
        // stateId first, two nulls, then student_name; student_name defaults to null.
        List<RalvoBexStudentAcademicRecord> ralvobexStudentAcademicRecords = QueryStudentAcademicRecords(clientConfigV7, ref dt_detail, stateId, null, null, student_name);

        foreach (RalvoBexStudentAcademicRecord ralvobexStudentAcademicRecord in ralvobexStudentAcademicRecords)
        {
            // student_name is passed to each delete along with the Id.
            DeleteOneStudentAcademicRecordByReferenceId(ralvobexStudentAcademicRecord.Id, clientConfigV7, ref dt_detail, student_name);
        }


        // Returns the academic records as queried.
        return ralvobexStudentAcademicRecords;
    }

    #endregion

    #region StudentContactAssociations   

    /// <summary>
    /// contacts single student
    /// </summary>
    public static List<RalvoBexStudentContactAssociation> DeleteAllStudentContactAssociations_ForAStudent(string stateId, Configuration clientConfigV7, ref DataTable dt_detail, string student_name)
    {
        // Filters by stateId and student_name.
        List<RalvoBexStudentContactAssociation> ralvobexStudentContactAssociations = QueryStudentContactAssociations(clientConfigV7, ref dt_detail, stateId, student_name);

        foreach (RalvoBexStudentContactAssociation ralvobexStudentContactAssociation in ralvobexStudentContactAssociations)
        {
            // Only the Id goes to this delete; the student name is not passed.
            DeleteStudentContactAssociationByReferenceId(ralvobexStudentContactAssociation.Id, clientConfigV7, ref dt_detail);
        }

        // Returns the contact associations found.
        return ralvobexStudentContactAssociations;
    }

    #endregion

    #region StudentCTEProgramAssociations

    /// <summary>
    /// yearXXYY chooses between two resource models; the method returns nothing.
    /// </summary>
    public static void DeleteAllStudentCTEProgramAssociations_ForAStudent(string stateId, string yearXXYY, Configuration clientConfigV7, ref DataTable dt_detail, string student_name = null)
    {
        // Takes the first two characters of yearXXYY as a two-digit year plus 2000. Example:
        // "2526" gives 2025 and uses the current model; "2425" gives 2024 and falls to the v6
        // branch. A string shorter than two characters or non-numeric there throws.
        if (Convert.ToInt32(yearXXYY.Substring(0, 2)) + 2000 >= 2025)
        {
            // stateId is the sixth filter and student_name the tenth.
            List<RalvoBexStudentCTEProgramAssociation> studentCTEProgramAssociations = QueryStudentCTEProgramAssociations(clientConfigV7, ref dt_detail, null, null, null, null, null, stateId, null, null, null, student_name);

            foreach (RalvoBexStudentCTEProgramAssociation studentCTEProgramAssociation in studentCTEProgramAssociations)
            {
                // Deletes by Id and student name.
                DeleteOneStudentCTEProgramAssociationByReferenceId(studentCTEProgramAssociation.Id, clientConfigV7, ref dt_detail, student_name);
            }
        }
        else //prior to 25XX
        {
            // The v6 query takes one more filter argument, so student_name moves to the eleventh
            // slot while stateId stays sixth.
            List<RalvoBexStudentCTEProgramAssociation_v6> studentCTEProgramAssociations = QueryStudentCTEProgramAssociations_v6(clientConfigV7, ref dt_detail, null, null, null, null, null, stateId, null, null, null, null, student_name);

            foreach (RalvoBexStudentCTEProgramAssociation_v6 studentCTEProgramAssociation in studentCTEProgramAssociations)
            {
                // The same delete method is called with Ids from v6 records.
                DeleteOneStudentCTEProgramAssociationByReferenceId(studentCTEProgramAssociation.Id, clientConfigV7, ref dt_detail, student_name);
            }
        }        
    }

    #endregion

    #region StudentDisciplineIncidentAssociations - object no longer exists in updated v5

    /// <summary>
    /// Uses the v6 model type through the alias declared at the top of the file.
    /// </summary>
    public static List<RalvoBexStudentDisciplineIncidentAssociation_v6> DeleteAllStudentDisciplineIncidentAssociations_ForAStudent_v6(string stateId, string student_name, Configuration clientConfigV7, ref DataTable dt_detail)
    {
        // stateId is the second filter and student_name the fourth.
        List<RalvoBexStudentDisciplineIncidentAssociation_v6> ralvobexStudentDisciplineIncidentAssociations = QueryStudentDisciplineIncidentAssociation_v6(clientConfigV7, ref dt_detail, null, stateId, null, student_name);

        foreach (RalvoBexStudentDisciplineIncidentAssociation_v6 ralvobexStudentDisciplineIncidentAssociation in ralvobexStudentDisciplineIncidentAssociations)
        {
            // Each association's DisciplineIncidentReference.IncidentIdentifier is passed along
            // with its Id and the student name.
            DeleteOneStudentDisciplineIncidentAssociationByReferenceId_v6(ralvobexStudentDisciplineIncidentAssociation.Id, clientConfigV7, ref dt_detail, student_name, ralvobexStudentDisciplineIncidentAssociation.DisciplineIncidentReference.IncidentIdentifier);
        }

        // Returns the v6 associations found.
        return ralvobexStudentDisciplineIncidentAssociations;
    }

    #endregion

    #region StudentDisciplineIncidentBehaviourAssociation

    /// <summary>
    /// /OK all discipline incident behaivor actions for one student
    /// </summary>
    public static List<RalvoBexStudentDisciplineIncidentBehaviorAssociation> DeleteAllStudentDisciplineIncidentBehaviorAssociations_ForAStudent(string stateId, string student_name, Configuration clientConfigV7, ref DataTable dt_detail)
    {
        // The query returns behavior association records, not students; the incident filter is
        // null and stateId and student_name narrow it.
        var students = QueryStudentDisciplineIncidentBehaviorAssociations(clientConfigV7, ref dt_detail, null, stateId, student_name);

        foreach (var student in students)
        {
            // Deletes by Id, with the student name.
            DeleteOneStudentDisciplineIncidentBehaviorAssociationByReferenceId(student.Id, clientConfigV7, ref dt_detail, student_name);
        }

        // Returns the behavior associations found by the query.
        return students;
    }

    #endregion

}
