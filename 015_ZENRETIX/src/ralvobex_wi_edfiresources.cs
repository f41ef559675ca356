/*
 * Removes a student's, course's, school's or staff member's records from a remote data API through
 * an SDK client configuration, and writes one result row per delete into a DataTable report. The
 * top-level student method reads the client configuration and an enabled integration row from
 * MySQL. It then runs per-resource "delete all" helpers in a fixed order, event-logs most steps,
 * and merges each step's table into the caller's table. Each "delete all" helper queries the
 * matching resources and deletes them one by one by Id, passing one report table by ref
 * throughout. Each single-delete method times the call, records the status, error text and
 * timing/retry headers in a new row, and returns whether the status is not an HTTP error.
 */
using System;
using System.Collections.Generic;
using System.Web.UI;
using DormeRel.Sdk.Models.Resources;
using ZENRETIX;
using DormeRel.Sdk.Api.Resources;

using System.Net.Http;

using DormeRel.Sdk.Models;
using System.Data;

using System.Net.Http.Headers;

using static IxteZa.Reporting;
using MySqlX.XDevAPI.Relational;
using MySql.Data.MySqlClient;
using ralvobex_id_vendor;
using System.Configuration;
using System.Diagnostics;

public partial class ralvobex_wi : ralvobex_zenretix
{
    /// <summary>
    /// Returns without adding any report rows when no client configuration exists for the year or
    /// when no enabled integration row exists for vendor 5. Otherwise it deletes in this order:
    /// attendance events, transcripts, academic records, discipline actions, then grades and
    /// section associations, then program-type associations, then organization associations, then
    /// parent or contact associations, and finally the student school associations. The school-year
    /// and profile checks below decide which optional and versioned steps run.
    /// </summary>
    public static void DeleteAllStudentRalvoBexResources(MySqlConnection myConnection, string stateId, string student_name, string login_user, Int16 school_year_as_of_fall, string yearXXYY, ref DataTable dt_detail)
    {
        // The configuration is built for the data-management API mode of the given year. A null
        // result means nothing can be called, so the method stops here.
        DormeRel.Sdk.Client.Configuration clientConfiguration = ralvobex_wi_configuration.GetOpenAPIConfiguration(myConnection, yearXXYY, ralvobex_wi_configuration.apiModes.dataManagementApi);

        if (clientConfiguration is null)
        {
            return;
        }

        // The Integrations table name is resolved per year, so the profile read below comes from
        // that year's table.
        string integrationsTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", yearXXYY);

        // Only enabled rows for vendor id 5 are selected, and only the first row's Profile value
        // is used by this method.
        DataTable dt_moot = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT " +
            "VendorID, VendorName, IsEnabled, IsSpecialEdEnabled, OauthUrl, ApiUrl, ClientKey, ClientSecret, Profile " +
            "FROM " + integrationsTable + " " +
            "WHERE IsEnabled=1 AND VendorID=" + 5.ToString() + ";", myConnection);

        bool isSpecialEdEnabled = false;
        string profile;
        // Having no enabled integration row is treated the same as having no configuration: the
        // method returns before any summary line or delete.
        if (dt_moot.Rows.Count>0)
        {
            profile = dt_moot.Rows[0]["Profile"].ToString();
        }
        else
        {
            return;
        }

        // Each resource step gets its own error-log table. That table is handed to the event
        // logger for that step alone, and its rows are then merged into dt_detail.
        DataTable dt_detail_student = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_detail_sessoa = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_detail_seora = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_detail_ssa = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_detail_sparent = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_detail_lap = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_detail_sfsa = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_detail_cte = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_detail_schoolenrollments = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_detail_spa_sp = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_detail_homeless = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_detail_spa = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_detail_sseepa = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_detail_ssepea = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_detail_sectionac = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_detail_grades = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_detail_academicrecords = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_detail_courseTranscripts = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_detail_sdia = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_detail_disciplineactions = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_detail_sdspa = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_detail_sspa = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable dt_detail_schoolAttendanceEvents = IxteZa.Reporting.createRalvoBexErrorLogDT();

        // These header lines go into the student table, which is separate from the per-resource
        // tables merged below.
        IxteZa.Reporting.addLineToSummary( "Ralvobex Delete All Student RalvoBex Resources", ref dt_detail_student);
        IxteZa.Reporting.addLineToSummary( "Student: " + stateId, ref dt_detail_student);
        IxteZa.Reporting.addLineToSummary( "RalvoBex Process - Delete A Student", ref dt_detail_student);

        // delete all school attendance events
        DeleteAllStudentSchoolAttendanceEvents_ForAStudent(stateId , student_name, clientConfiguration, ref dt_detail_schoolAttendanceEvents);
        PrinoTec.RalvoBexEvents.LogRalvoBexStudentEvent(myConnection, "DELETE", "StudentCourseTranscripts", false, stateId, login_user, yearXXYY, dt_detail_schoolAttendanceEvents);
        // Merge appends this step's rows to the caller's table, so dt_detail grows step by step in
        // the order of the deletes.
        dt_detail.Merge(dt_detail_schoolAttendanceEvents);

        DeleteAllCourseTranscripts_ForAStudent(stateId, student_name, clientConfiguration, ref dt_detail_courseTranscripts);
        PrinoTec.RalvoBexEvents.LogRalvoBexStudentEvent(myConnection, "DELETE", "StudentCourseTranscripts", false, stateId, login_user, yearXXYY, dt_detail_courseTranscripts);
        dt_detail.Merge(dt_detail_courseTranscripts);

        DeleteAllStudentAcademicRecords_ForAStudent(stateId, clientConfiguration, ref dt_detail_academicrecords, student_name);
        PrinoTec.RalvoBexEvents.LogRalvoBexStudentEvent(myConnection, "DELETE", "StudentAcademicRecord", false, stateId, login_user, yearXXYY, dt_detail_academicrecords);
        dt_detail.Merge(dt_detail_academicrecords);

        DeleteAllDisciplineActions_ForAStudent(stateId, clientConfiguration, ref dt_detail_disciplineactions, student_name);
        PrinoTec.RalvoBexEvents.LogRalvoBexStudentEvent(myConnection, "DELETE", "DisciplineAction", false, stateId, login_user, yearXXYY, dt_detail_disciplineactions);
        dt_detail.Merge(dt_detail_disciplineactions);

        // Discipline incident associations are removed only for the exact, case-sensitive profile
        // "Public" in school years before 2023. For example, Public with 2022 deletes them. Public
        // with 2023, or any other profile in any year, skips the step.
        if (profile=="Public"
            &&  school_year_as_of_fall < 2023)
        {
            DeleteAllStudentDisciplineIncidentAssociations_ForAStudent_v6(stateId, student_name, clientConfiguration, ref dt_detail_sdia);
            PrinoTec.RalvoBexEvents.LogRalvoBexStudentEvent(myConnection, "DELETE", "SDIA", false, stateId, login_user, yearXXYY, dt_detail_sdia);
            dt_detail.Merge(dt_detail_sdia);
        }


        DeleteAllGrades_ForAStudent(stateId, clientConfiguration, ref dt_detail_grades, student_name);
        PrinoTec.RalvoBexEvents.LogRalvoBexStudentEvent(myConnection, "DELETE", "StudentGrades", false, stateId, login_user, yearXXYY, dt_detail_grades);
        dt_detail.Merge(dt_detail_grades);

        DeleteAllStudentSectionAssociations_ForAStudent(stateId, clientConfiguration, ref dt_detail_sectionac, student_name);
        PrinoTec.RalvoBexEvents.LogRalvoBexStudentEvent(myConnection, "DELETE", "StudentSectionAssociation", false, stateId, login_user, yearXXYY, dt_detail_sectionac);
        dt_detail.Merge(dt_detail_sectionac);

        // Years before 2025 use the v6 eligibility resources and later years use the current ones.
        // For example, 2024 takes the v6 branch and 2025 the other. Both write to the same table
        // and are logged under the same name.
        if (school_year_as_of_fall < 2025)
        {
            DeleteAllStudentSpecialEducationProgramEligibilityAssociations_ForAStudent_v6(stateId, student_name, clientConfiguration, ref dt_detail_ssepea);
        }
        else
        {
            DeleteAllStudentSpecialEducationProgramEligibilityAssociations_ForAStudent(stateId, student_name, clientConfiguration, ref dt_detail_ssepea);
        }
        PrinoTec.RalvoBexEvents.LogRalvoBexStudentEvent(myConnection, "DELETE", "SSEPEA", false, stateId, login_user, yearXXYY, dt_detail_ssepea);
        dt_detail.Merge(dt_detail_ssepea);

        if (isSpecialEdEnabled)
        {
            DeleteAlllStudentSpecialEducationProgramAssociations_ForAStudent(stateId, student_name, yearXXYY, clientConfiguration, ref dt_detail_sseepa);
            PrinoTec.RalvoBexEvents.LogRalvoBexStudentEvent(myConnection, "DELETE", "SSEPA", false, stateId, login_user, yearXXYY, dt_detail_sseepa);
            dt_detail.Merge(dt_detail_sseepa);
        }

        DeleteAllStudentCTEProgramAssociations_ForAStudent(stateId, yearXXYY, clientConfiguration, ref dt_detail_cte, student_name);
        PrinoTec.RalvoBexEvents.LogRalvoBexStudentEvent(myConnection, "DELETE", "SPA_CE", false, stateId, login_user, yearXXYY, dt_detail_cte);
        dt_detail.Merge(dt_detail_cte);

        DeleteAllStudentHomelessProgramAssociations_ForAStudent(stateId, student_name, clientConfiguration, ref dt_detail_homeless);
        PrinoTec.RalvoBexEvents.LogRalvoBexStudentEvent(myConnection, "DELETE", "SPA_Homeless", false, stateId, login_user, yearXXYY, dt_detail_homeless);
        dt_detail.Merge(dt_detail_homeless);

        // Food service and language instruction steps merge their rows into the report but are not
        // passed to the event logger.
        DeleteALLStudentSchoolFoodServiceProgramAssociations_ForAStudent(stateId, clientConfiguration, ref dt_detail_sfsa, student_name);
        dt_detail.Merge(dt_detail_sfsa);

        DeleteAllStudentLanguageInstructionProgramAssociations_ForAStudent(stateId, clientConfiguration, ref dt_detail_lap, student_name);
        dt_detail.Merge(dt_detail_lap);

        DeleteAllStudentProgramAssociations_ForAStudent(stateId, student_name, clientConfiguration, ref dt_detail_spa);
        PrinoTec.RalvoBexEvents.LogRalvoBexStudentEvent(myConnection, "DELETE", "StudentProgramAssociation", false, stateId, login_user, yearXXYY, dt_detail_spa);
        dt_detail.Merge(dt_detail_spa);

        // Responsibility associations are deleted only from school year 2022 onward. For example,
        // 2021 skips this step.
        if (school_year_as_of_fall >= 2022)
        {
            DeleteAllEducationOrganizationResponsibilityAssociations_ForAStudent(stateId, clientConfiguration, ref dt_detail_seora, student_name);
            PrinoTec.RalvoBexEvents.LogRalvoBexStudentEvent(myConnection, "DELETE", "SEORA", false, stateId, login_user, yearXXYY, dt_detail_seora);
            dt_detail.Merge(dt_detail_seora);
        }

        // Education organization associations are removed after all the program and responsibility
        // associations above.
        DeleteAllStudentEducationOrganizationAssociations_ForAStudent(stateId, clientConfiguration, ref dt_detail_sessoa, student_name);
        PrinoTec.RalvoBexEvents.LogRalvoBexStudentEvent(myConnection, "DELETE", "SEOA", false, stateId, login_user, yearXXYY, dt_detail_sessoa);
        dt_detail.Merge(dt_detail_sessoa);

        // Up to 2024 the v6 parent associations are deleted, and from 2025 the contact
        // associations. This is the same year switch as the eligibility step above, because "<=
        // 2024" and "< 2025" agree for whole years. Both branches fill dt_detail_sparent, which is
        // merged once after the branch.
        if (school_year_as_of_fall <= 2024)
        {
            DeleteAllStudentParentAssociations_ForAStudent_v6(stateId, clientConfiguration, ref dt_detail_sparent, student_name);
            PrinoTec.RalvoBexEvents.LogRalvoBexStudentEvent(myConnection, "DELETE", "StudentParentAssociation", false, stateId, login_user, yearXXYY, dt_detail_sparent);
        }
        else
        {
            DeleteAllStudentContactAssociations_ForAStudent(stateId, clientConfiguration, ref dt_detail_sparent, student_name);
            PrinoTec.RalvoBexEvents.LogRalvoBexStudentEvent(myConnection, "DELETE", "StudentContactAssociation", false, stateId, login_user, yearXXYY, dt_detail_sparent);
        }
        dt_detail.Merge(dt_detail_sparent);

        // School associations are the last resource deleted. A summary line marks the step just
        // before it.
        IxteZa.Reporting.addLineToSummary( "RalvoBex Process - Delete One Student SSA", ref dt_detail_student);
        DeleteAllStudentSchoolAssociations_ForAStudent(stateId, student_name, clientConfiguration, ref dt_detail_ssa);
        PrinoTec.RalvoBexEvents.LogRalvoBexStudentEvent(myConnection, "DELETE", "SSA", false, stateId, login_user, yearXXYY, dt_detail_ssa);
        dt_detail.Merge(dt_detail_ssa);
    }



    // Delete all Student Education Organization Associations
    public static List<RalvoBexStudentEducationOrganizationAssociation> DeleteAllStudentEducationOrganizationAssociations_ForAStudent(
string stateId, DormeRel.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail, string student_name = null)
    {

        // The query is filtered by state id and student name. Each result is deleted by its
        // resource Id. The bool from each delete is not checked, so the returned list holds every
        // queried item whether or not its delete succeeded. Failures appear only as rows in
        // dt_detail.
        List<RalvoBexStudentEducationOrganizationAssociation> studentEducationOrganizationAssociations = QueryStudentEducationOrganizationAssociations(clientConfigV7, ref dt_detail ,stateId, null, null, student_name);
        foreach (RalvoBexStudentEducationOrganizationAssociation seoa in studentEducationOrganizationAssociations)
        {
            DeleteOneStudentEducationOrganizationAssociationByReferenceId(seoa.Id, clientConfigV7, ref dt_detail, student_name);
        }

        return studentEducationOrganizationAssociations;
    }

    /// <summary>
    /// Queries the homeless program associations for the student and deletes each by Id. Per-item
    /// results appear only in dt_detail. The method returns the full queried list.
    /// </summary>
    public static List<RalvoBexStudentHomelessProgramAssociation> DeleteAllStudentHomelessProgramAssociations_ForAStudent(string stateId, string student_name, DormeRel.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {

        List<RalvoBexStudentHomelessProgramAssociation> studentHomelessProgramAssociations = QueryStudentHomelessProgramAssociations(clientConfigV7, ref dt_detail, stateId, student_name, null, null);
        foreach (RalvoBexStudentHomelessProgramAssociation association in studentHomelessProgramAssociations)
        {
            DeleteOneStudentHomelessProgramAssociationByReferenceId(association.Id, clientConfigV7, ref dt_detail, student_name);
        }
        return studentHomelessProgramAssociations;
    }
    /// <summary>
    /// Same query-then-delete-each pattern for language instruction program associations. The three
    /// trailing null filters leave those query criteria unset.
    /// </summary>
    public static List<RalvoBexStudentLanguageInstructionProgramAssociation> DeleteAllStudentLanguageInstructionProgramAssociations_ForAStudent(string stateId, DormeRel.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail, string student_name = null)
    {

        List<RalvoBexStudentLanguageInstructionProgramAssociation> StudentLanguageInstructionProgramAssociations = QueryStudentLanguageInstructionProgramAssociations(clientConfigV7, ref dt_detail, stateId, student_name, null, null, null);
        foreach (RalvoBexStudentLanguageInstructionProgramAssociation pa in StudentLanguageInstructionProgramAssociations)
        {
            DeleteOneStudentLanguageInstructionProgramAssociationByReferenceId(pa.Id, clientConfigV7, ref dt_detail, student_name);
        }
        return StudentLanguageInstructionProgramAssociations;
    }

    /// <summary>
    /// Obsolete with error set to true, so any call site fails to compile. The body is empty.
    /// </summary>
    [Obsolete("Zero References", true)]
    public static void DeleteAllStudentParentAssociations(MySqlConnection myConnection, string yearXXYY, DormeRel.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {
    }

    /// <summary>
    /// Uses the v6 model and query. The v6 delete call is not given the student name, so those
    /// report rows carry only the resource id.
    /// </summary>
    public static List<DormeRel.Sdk.v6.Models.Resources.RalvoBexStudentParentAssociation> DeleteAllStudentParentAssociations_ForAStudent_v6(string stateId, DormeRel.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail, string student_name)
    {

        List<DormeRel.Sdk.v6.Models.Resources.RalvoBexStudentParentAssociation> studentParentAssociations = QueryStudentParentAssociations_v6(clientConfigV7, ref dt_detail, stateId, student_name);
        foreach (DormeRel.Sdk.v6.Models.Resources.RalvoBexStudentParentAssociation sschoolassoc in studentParentAssociations)
        {
            DeleteOneStudentParentAssociationByReferenceId_v6(sschoolassoc.Id, clientConfigV7, ref dt_detail);
        }
        return studentParentAssociations;
    }


    /// <summary>
    /// Also marked obsolete as a compile error, with an empty body.
    /// </summary>
    [Obsolete("zero References", true)]
    public static void DeleteAllStudentParentAssociations_SuperDelete(MySqlConnection myConnection, string yearXXYY, DormeRel.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {
    }

    public static List<RalvoBexStudentProgramAssociation> DeleteAllStudentProgramAssociations_ForAStudent(string stateId, string student_name, DormeRel.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {

        List<RalvoBexStudentProgramAssociation> studentProgramAssociations = QueryStudentProgramAssociations(clientConfigV7, ref dt_detail, stateId, null, null, student_name);
        foreach (RalvoBexStudentProgramAssociation pa in studentProgramAssociations)
        {
            // The program type descriptor and program name are read from each item's
            // ProgramReference for the report text. An item whose ProgramReference is null throws
            // here and ends the loop.
            DeleteOneStudentProgramAssociationByReferenceId(pa.Id, clientConfigV7, ref dt_detail, student_name, pa.ProgramReference.ProgramTypeDescriptor, pa.ProgramReference.ProgramName);
        }
        return studentProgramAssociations;
    }


    /// <summary>
    /// Same pattern for Section 504 program associations, and it also dereferences ProgramReference
    /// on each item.
    /// </summary>
    public static List<RalvoBexStudentSection504ProgramAssociation> DeleteAllStudentSection504ProgramAssociations_ForAStudent(string stateId, string student_name, DormeRel.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {
        List<RalvoBexStudentSection504ProgramAssociation> studentSection504ProgramAssociations = QueryStudentSection504ProgramAssociations(clientConfigV7, ref dt_detail, stateId, null, null, student_name);

        foreach (RalvoBexStudentSection504ProgramAssociation pa in studentSection504ProgramAssociations)
        {
            DeleteOneStudentSection504ProgramAssociationByReferenceId(pa.Id, clientConfigV7, ref dt_detail, 
                student_name, pa.ProgramReference.ProgramTypeDescriptor, pa.ProgramReference.ProgramName);
        }
        return studentSection504ProgramAssociations;
    }

    /// <summary>
    /// The student name is passed both as a query filter and to each delete, so it can appear in
    /// the report rows.
    /// </summary>
    public static List<RalvoBexStudentSchoolAssociation> DeleteAllStudentSchoolAssociations_ForAStudent(string stateId, string student_name, DormeRel.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {

        List<RalvoBexStudentSchoolAssociation> studentSchoolAssociations = QueryStudentSchoolAssociations(clientConfigV7, ref dt_detail, stateId, student_name, null, null, null, null);
        foreach (var student in studentSchoolAssociations)
        {
            DeleteOneStudentSchoolAssociationByReferenceId(student.Id, clientConfigV7, ref dt_detail, student_name);
        }
        return studentSchoolAssociations;
    }

    /// <summary>
    /// Narrows the query to one attendance date and one school id in addition to the student, then
    /// deletes each matching event. Those delete calls are not given the student name.
    /// </summary>
    public static List<RalvoBexStudentSchoolAttendanceEvent> DeleteAllStudentSchoolAttendanceEvents_ForOneDayStudentAndSchool(string stateId, DateTime attendanceDate, int school_id, DormeRel.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail, string student_name = null)
    {

        List<RalvoBexStudentSchoolAttendanceEvent> studentSchoolAttendanceEvents  = QueryStudentSchoolAttendanceEvents(clientConfigV7, ref dt_detail, stateId, student_name, attendanceDate, null, school_id, null, null, null, null, null, null, null, null);
        foreach (var student in studentSchoolAttendanceEvents)
        {
            DeleteOneStudentSchoolAttendanceEventByReferenceId(student.Id, clientConfigV7, ref dt_detail);
        }
        return studentSchoolAttendanceEvents;
    }

    /// <summary>
    /// The student name defaults to an empty string here rather than null. The single-delete call
    /// takes the name before the configuration.
    /// </summary>
    public static List<RalvoBexStudentSchoolFoodServiceProgramAssociation> DeleteALLStudentSchoolFoodServiceProgramAssociations_ForAStudent(string stateId, DormeRel.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail, string student_name = "")
    {
        List<RalvoBexStudentSchoolFoodServiceProgramAssociation> StudentSchoolFoodServiceProgramAssociations = QueryStudentSchoolFoodServiceProgramAssociations(clientConfigV7, ref dt_detail, stateId, student_name);

        foreach (RalvoBexStudentSchoolFoodServiceProgramAssociation pa in StudentSchoolFoodServiceProgramAssociations)
        {
            DeleteOneStudentSchoolFoodServiceProgramAssociationByReferenceId(pa.Id, student_name, clientConfigV7, ref dt_detail);
        }

        return StudentSchoolFoodServiceProgramAssociations;
    }

    /// <summary>
    /// Every filter is null, so the query returns all student section associations visible to this
    /// configuration and deletes each one. The section's local course code goes into the report,
    /// and the student name is null.
    /// </summary>
    public static List<RalvoBexStudentSectionAssociation> DeleteAllStudentSectionAssociations(DormeRel.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {

        List<RalvoBexStudentSectionAssociation> getAllStudentSectionAssociations = QueryStudentSectionAssociations(clientConfigV7, ref dt_detail, null, null, null, null, null, null, null);
        foreach (var student in getAllStudentSectionAssociations)
        {
            DeleteOneStudentSectionAssociationByReferenceId(student.Id, clientConfigV7, ref dt_detail, null, student.SectionReference.LocalCourseCode);
        }
        return getAllStudentSectionAssociations;
    }
    /// <summary>
    /// The query is filtered by state id and student name. Each delete passes the section's local
    /// course code so the report row shows which course the association belonged to.
    /// </summary>
    public static List<RalvoBexStudentSectionAssociation> DeleteAllStudentSectionAssociations_ForAStudent(string stateId, DormeRel.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail, string student_name = null)
    {

        List<RalvoBexStudentSectionAssociation> getAllStudentSectionAssociations = QueryStudentSectionAssociations(clientConfigV7, ref dt_detail, stateId, null, null, null, null, null, student_name);
        foreach (RalvoBexStudentSectionAssociation assoc in getAllStudentSectionAssociations)
        {
            DeleteOneStudentSectionAssociationByReferenceId(assoc.Id, clientConfigV7, ref dt_detail, student_name, assoc.SectionReference.LocalCourseCode);
        }
        return getAllStudentSectionAssociations;
    }


    /// <summary>
    /// Current-model eligibility associations, used from school year 2025 onward by the student
    /// delete above.
    /// </summary>
    public static List<RalvoBexStudentSpecialEducationProgramEligibilityAssociation> DeleteAllStudentSpecialEducationProgramEligibilityAssociations_ForAStudent(string stateId, string student_name, DormeRel.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {

        List<RalvoBexStudentSpecialEducationProgramEligibilityAssociation> StudentSpecialEducationProgramEligibilityAssociations = QueryStudentSpecialEducationProgramEligibilityAssociations(clientConfigV7, ref dt_detail, stateId, student_name, null, null, null);
        foreach (RalvoBexStudentSpecialEducationProgramEligibilityAssociation pa in StudentSpecialEducationProgramEligibilityAssociations)
        {
            DeleteOneStudentSpecialEducationProgramEligibilityAssociationByReferenceId(pa.Id, clientConfigV7, ref dt_detail, student_name);
        }
        return StudentSpecialEducationProgramEligibilityAssociations;
    }

    /// <summary>
    /// v6-model eligibility associations, used for school years before 2025 by the student delete
    /// above.
    /// </summary>
    public static List<DormeRel.Sdk.v6.Models.Resources.RalvoBexXSpecialEducationEligibilityStudentSpecialEducationProgramEligibilityAssociation> DeleteAllStudentSpecialEducationProgramEligibilityAssociations_ForAStudent_v6(string stateId, string student_name, DormeRel.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {

        List<DormeRel.Sdk.v6.Models.Resources.RalvoBexXSpecialEducationEligibilityStudentSpecialEducationProgramEligibilityAssociation> StudentSpecialEducationProgramEligibilityAssociations = QueryStudentSpecialEducationProgramEligibilityAssociations_v6(clientConfigV7, ref dt_detail,
            stateId, student_name);
        foreach (DormeRel.Sdk.v6.Models.Resources.RalvoBexXSpecialEducationEligibilityStudentSpecialEducationProgramEligibilityAssociation pa in StudentSpecialEducationProgramEligibilityAssociations)
        {
            DeleteOneStudentSpecialEducationProgramEligibilityAssociationByReferenceId_v6(pa.Id, clientConfigV7, ref dt_detail, student_name); 
        }
        return StudentSpecialEducationProgramEligibilityAssociations;
    }

    /// <summary>
    /// Deletes every staff school association that the query returns for one school id, leaving the
    /// other filters unset.
    /// </summary>
    public static List<RalvoBexStaffSchoolAssociation> DeleteOneBuildingStaffSchoolAssociations(int schoolId, DormeRel.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {

        List<RalvoBexStaffSchoolAssociation> staffSchoolAssociations = QueryStaffSchoolAssociations(clientConfigV7, ref dt_detail, schoolId, null, null, null);
        foreach (var sschoolassoc in staffSchoolAssociations)
        {
            DeleteOneStaffSchoolAssociationByReferenceId(sschoolassoc.Id, clientConfigV7, ref dt_detail);
        }

        return staffSchoolAssociations;
    }

    /// <summary>
    /// Deletes one calendar date by resource id and adds a CALENDAR "delete" row to dt_detail. The
    /// calendar code and date are used only for report text. Returns false when the resulting
    /// status is an HTTP error.
    /// </summary>
    public static bool DeleteOneCalendarDateByReferenceId(string resource_id, DormeRel.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail, string calendarCode = "", DateTime?date = null)
    {

        // Times the whole method, including report building. This is stored as
        // ZENRETIX_RunDuration, separate from the API's own elapsed-time header.
        Stopwatch runTimer = Stopwatch.StartNew();

        CalendarDatesApi apiInstance = new CalendarDatesApi(clientConfigV7);

        // These defaults stay in the report when an ApiException is thrown before a response and
        // headers are read. Exceptions of other types are not caught and leave the method.
        int status_code = 0;
        string api_error_value = "";
        Dictionary<string, string> headers = null;

        string API_tryMilliSeconds = "";
        string API_retriesInvoked = "";
        string API_httpStatusCodes = "";
        try
        {
            var response = apiInstance.DeleteCalendarDateByIdWithHttpInfo(resource_id);
            status_code = response.StatusCode;
            headers = (Dictionary<string, string>) response.Headers;

            // Each TryGetValue fills its string from a response header. A missing key sets that
            // string to null, while null headers leave the empty defaults. The success flag is
            // overwritten on each line and never read.
            bool success = headers is null || headers.TryGetValue("ElapsedMilliseconds", out API_tryMilliSeconds);
            success = headers is null || headers.TryGetValue("RetriesInvoked", out API_retriesInvoked);
            success = headers is null || headers.TryGetValue("HttpStatusCodes", out API_httpStatusCodes);
        }
        catch (DormeRel.Sdk.Client.ApiException e)
        {
            // The exception's ErrorCode becomes the status used in the report and in the return
            // check. Its Message becomes the error text.
            status_code = e.ErrorCode;
            api_error_value = e.Message;
        }

        // NewRow only creates a detached row with the table's columns. The reporting helper below
        // receives it.
        DataRow row = dt_detail.NewRow();
        row["ERROR_STU"] = "Calendar Date reference id: " + resource_id + " ";

        row["ERROR"] = "DeleteOneCalendarDate Status: " + status_code + " " + api_error_value + " ";
#pragma warning disable CS8602 // Dereference of a possibly null reference.
        // The calendar code is appended only when it is not null or empty.
        row["ERROR"] += !string .IsNullOrEmpty(calendarCode)? ("Calendar Code: " + calendarCode + " ") : "";
#pragma warning restore CS8602 // Dereference of a possibly null reference.
        // A null date adds nothing, because ToString on an empty Nullable<DateTime> returns an
        // empty string.
        row["ERROR"] += date.ToString();

        // Stored as an int here, while the course offering delete stores the same column as a
        // string.
        row["ERROR_CODE"] = status_code;


        row["API_RunDuration"] = API_tryMilliSeconds;
        row["RetriesInvoked"] = API_retriesInvoked;
        row["HttpStatusCodes"] = API_httpStatusCodes;


        row["ZENRETIX_RunDuration"] = runTimer.ElapsedMilliseconds.ToString();


        // The row is recorded as a countable CALENDAR "delete" entry through the shared reporting
        // helper.
        IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(row, IxteZa.Reporting.RalvoBexResourceTypes.CALENDAR, "delete", ref dt_detail);

        // The status is converted to text for the HTTP-error check. An ApiException's code flows
        // through the same check as a normal response status.
        return !PrinoTec.RalvoBexEvents.IsHttpError(status_code.ToString());
    }



    /// <summary>
    /// Finds the course offerings for a course number at one school and deletes each by Id, passing
    /// the offering's local course code for the report.
    /// </summary>
    public static void DeleteOneCourseCourseOfferings(DormeRel.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail,  int schoolId, string course_number)
    {

        List<RalvoBexCourseOffering> CourseCourseOfferings = QueryCourseOfferings(clientConfigV7, ref dt_detail, course_number, schoolId);
        foreach (var course in CourseCourseOfferings)
        {
            DeleteOneCourseOfferingByReferenceId(course.Id, clientConfigV7, ref dt_detail, course.LocalCourseCode);
        }
    }

    /// <summary>
    /// No student filter is used. Grades are selected by school and course through named arguments
    /// and deleted one by one, with the course number in each report row.
    /// </summary>
    public static void DeleteOneCourseGrades(DormeRel.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail, int schoolId, string course_number)
    {
        List<RalvoBexGrade> CourseGrades = QueryGrades(clientConfigV7, ref dt_detail, null, schoolId: schoolId, course_number: course_number);
        foreach (RalvoBexGrade grade in CourseGrades)
        {
            DeleteOneGradeByReferenceId(grade.Id, clientConfigV7, ref dt_detail, course_number);
        }
    }

    /// <summary>
    /// Same flow as the calendar delete but with the course-offering API. The row is reported under
    /// the SIS_COURSE resource type.
    /// </summary>
    public static bool DeleteOneCourseOfferingByReferenceId(string resource_id, DormeRel.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail, string local_course_code = null)
    {

        Stopwatch runTimer = Stopwatch.StartNew();

        CourseOfferingsApi apiInstance = new CourseOfferingsApi(clientConfigV7);

        int status_code = 0;
        string api_error_value = "";
        Dictionary<string, string> headers = null;

        string API_tryMilliSeconds = "";
        string API_retriesInvoked = "";
        string API_httpStatusCodes = "";
        try
        {
            var response = apiInstance.DeleteCourseOfferingByIdWithHttpInfo(resource_id);
            status_code = response.StatusCode;
            headers = (Dictionary<string, string>)response.Headers;

            bool success = headers is null || headers.TryGetValue("ElapsedMilliseconds", out API_tryMilliSeconds);
            success = headers is null || headers.TryGetValue("RetriesInvoked", out API_retriesInvoked);
            success = headers is null || headers.TryGetValue("HttpStatusCodes", out API_httpStatusCodes);
        }
        catch (DormeRel.Sdk.Client.ApiException e)
        {
            status_code = e.ErrorCode;
            api_error_value = e.Message;
        }

        DataRow row = dt_detail.NewRow();
        // The local course code is appended, after two spaces, only when it is not null or empty.
        // For example, id "a1" with no code gives just "Course Offering reference id: a1".
        row["ERROR_STU"] = "Course Offering reference id: " + resource_id +
            (!string.IsNullOrEmpty(local_course_code) ?  ("  Local Course Code: " + local_course_code) : "");
            
        row["ERROR"] = "DeleteCourseOffering Status: " + status_code + " " + api_error_value; 
        // Unlike the calendar delete, the status is stored as its string form.
        row["ERROR_CODE"] = status_code.ToString();

        row["API_RunDuration"] = API_tryMilliSeconds;
        row["RetriesInvoked"] = API_retriesInvoked;
        row["HttpStatusCodes"] = API_httpStatusCodes;


        row["ZENRETIX_RunDuration"] = runTimer.ElapsedMilliseconds.ToString();


        IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(row, IxteZa.Reporting.RalvoBexResourceTypes.SIS_COURSE, "delete", ref dt_detail);

        return !PrinoTec.RalvoBexEvents.IsHttpError(status_code.ToString());
    }


    /// <summary>
    /// Deletes the staff section associations for one course number at one school. The course
    /// number is passed to each delete for the report text. Returns the queried list whatever the
    /// per-item results were.
    /// </summary>
    public static List<RalvoBexStaffSectionAssociation> DeleteAllStaffSectionAssociations_forACourse(DormeRel.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail, int schoolId, string course_number)
    {

        List<RalvoBexStaffSectionAssociation> getAllStaffSectionAssociations = QueryStaffSectionAssociations(clientConfigV7, ref dt_detail, course_number, schoolId, null, null, null);
        foreach (var student in getAllStaffSectionAssociations)
        {
            DeleteOneStaffSectionAssociationByReferenceId(student.Id, clientConfigV7, ref dt_detail, course_number);
        }
        return getAllStaffSectionAssociations;
    }
}
