/*
 * Deletes records from a RalvoBex API through the MelbeLix SDK. Most of it removes everything tied
 * to one student, but it also removes whole sets of section associations, attendance events,
 * calendars, staff school associations and one cohort. Nearly every bulk method follows one
 * pattern: a Query* call fetches the matching resources, a DeleteOne*ByReferenceId call runs for
 * each one by its Id, and the fetched list is returned. DeleteAllStudentRalvoBexResources chains
 * these helpers in a fixed order so dependent records go before the records they point to. Each of
 * its steps fills its own log table, which is written to an event log and merged into the caller's
 * dt_detail. Every helper passes dt_detail down by ref, so all queries and deletes write into the
 * table the caller supplied.
 */
using System;
using System.Data;

using MySql.Data.MySqlClient;

using GalmeNia;
using SolviVex;
using PrinoTec;
using IxteZa;

using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Api.Resources;
using MelbeLix.Sdk.Models.Resources;

using System.Collections.Generic;

using System.Diagnostics;

using System.Net.Http;

using System.Web.UI.WebControls;
using Hangfire;

public partial class ralvobex_ne : ralvobex_zenretix
{

    /// <summary>
    /// Queries the student's discipline incident associations as v6 models, then deletes each one
    /// by Id, passing along the name and the incident identifier from the item's incident
    /// reference. The result of each delete is not checked, so the returned list is what the query
    /// found, not what was removed. When the query finds nothing, no delete call is made.
    /// </summary>
    static public List<MelbeLix.Sdk.v6.Models.Resources.RalvoBexStudentDisciplineIncidentAssociation> DeleteAllStudentDisciplineIncidentAssociations_ForAStudent_v6(string stateId, string student_name, MelbeLix.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {
        List<MelbeLix.Sdk.v6.Models.Resources.RalvoBexStudentDisciplineIncidentAssociation> result = ralvobex_ne.QueryStudentDisciplineIncidentAssociation_v6(clientConfigV7, 
                                                                                                                    ref dt_detail, 
                                                                                                                    student_UniqueId: stateId,
                                                                                                                    student_name: student_name);
        foreach (MelbeLix.Sdk.v6.Models.Resources.RalvoBexStudentDisciplineIncidentAssociation item in result)
        {
            // DisciplineIncidentReference is read without a null check, so an item without one
            // throws here and the items after it are not deleted.
            DeleteOneStudentDisciplineIncidentAssociationByReferenceId_v6(item.Id, clientConfigV7, ref dt_detail, student_name, item.DisciplineIncidentReference.IncidentIdentifier);
        }
        return result;
    }

    /// <summary>
    /// Same query-then-delete pattern for early learning program associations. studentName goes
    /// only to the query here, not to the per-item delete.
    /// </summary>
    static public List<NeStudentEarlyLearningProgramAssociation> DeleteAllStudentEarlyLearningProgramAssociations_ForAStudent(string stateId, MelbeLix.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail, string studentName = null)
    {
        List<NeStudentEarlyLearningProgramAssociation> result = ralvobex_ne.QueryStudentEarlyLearningProgramAssociations(clientConfigV7, ref dt_detail, student_UniqueId: stateId, student_name: studentName);
        foreach (NeStudentEarlyLearningProgramAssociation item in result)
        {
            DeleteOneStudentEarlyLearningProgramAssociationByReferenceId(item.Id, clientConfigV7, ref dt_detail);
        }
        return result;
    }

    /// <summary>
    /// Removes every RalvoBex record for one student in dependency order: records that point at the
    /// student's enrolment, sections or programs go first, and the student school association goes
    /// last. Moving a step earlier can make its delete fail while dependent records still reference
    /// it.
    /// </summary>
    static public void DeleteAllStudentRalvoBexResources(MySqlConnection myConnection,
                                                        string stateId,
                                                        string student_name,
                                                        string login_user,
                                                        short school_year_as_of_fall,
                                                        string yearXXYY,
                                                        ref DataTable dt_detail)
    {
        // Builds a data management API configuration for the given year. When none is available,
        // the method returns before anything is deleted or added to dt_detail.
        MelbeLix.Sdk.Client.Configuration clientConfig_dmgt = ralvobex_ne_configuration.GetOpenAPIConfiguration(myConnection, yearXXYY, ralvobex_ne_configuration.apiModes.dataManagementApi);

        if (clientConfig_dmgt == null)
        {
            return;
        }
        // leaId is used only by the emergency exclusions step further down.
        int leaId = Common_thread_safe.GetLeaId(myConnection, school_year_as_of_fall);
        // The integrations table name depends on yearXXYY, so the SELECT below reads that year's
        // table.
        String integrationsTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", yearXXYY);
        // Only the row count of this result is used. The whole deletion block runs only when at
        // least one enabled row with this vendor ID exists; the selected columns are not read in
        // this method.
        DataTable dt_vendor = DataAccess_thread_safe.RunSqlQuerywithDataTable(
                                  "SELECT VendorID, VendorName, IsEnabled, IsSpecialEdEnabled, OauthUrl, ApiUrl, ClientKey, ClientSecret FROM " + integrationsTablename + " WHERE IsEnabled=1 AND VendorID=" + (5).ToString()  +";",
                                  ref myConnection);
        bool wasEnabled_IsSpecialEdEnabled_SetToFalse = false;

        if (dt_vendor.Rows.Count > 0)
        {
            // Each step gets its own fresh error-log table. That way its rows can be logged as one
            // event for that resource type before they are merged into the shared dt_detail.
            DataTable dt_studentSchoolAssociations = Reporting.createRalvoBexErrorLogDT();
            DataTable dt_studentLEA = Reporting.createRalvoBexErrorLogDT();
            DataTable dt_StudentEducationOrganizationAssociations = Reporting.createRalvoBexErrorLogDT();
            DataTable dt_studentParentAssociations = Reporting.createRalvoBexErrorLogDT();
            DataTable dt_studentProgramAssociations = Reporting.createRalvoBexErrorLogDT();
            DataTable dt_StudentLanguageInstructionProgramAssociations = Reporting.createRalvoBexErrorLogDT();
            DataTable dt_StudentSchoolFoodServiceProgramAssociations = Reporting.createRalvoBexErrorLogDT();
            DataTable dt_StudentHomelessProgramAssociations = Reporting.createRalvoBexErrorLogDT();
            DataTable dt_StudentTitleIProgramAssociations = Reporting.createRalvoBexErrorLogDT();
            DataTable dt_StudentEarlyLearningProgramAssociations = Reporting.createRalvoBexErrorLogDT();
            DataTable dt_studentSpecialEducationProgramAssociations = Reporting.createRalvoBexErrorLogDT();
            DataTable dt_studentCTEProgramAssociations = Reporting.createRalvoBexErrorLogDT();
            DataTable dt_studentCohortAssociations = Reporting.createRalvoBexErrorLogDT();
            DataTable dt_studentCourseTranscripts = Reporting.createRalvoBexErrorLogDT();
            DataTable dt_studentAcademicRecords = Reporting.createRalvoBexErrorLogDT();
            DataTable dt_disciplineActions = Reporting.createRalvoBexErrorLogDT();
            DataTable dt_studentDisciplineIncidentAssociations = Reporting.createRalvoBexErrorLogDT();
            DataTable dt_emergencyExclusions = Reporting.createRalvoBexErrorLogDT();
            DataTable dt_studentGrades = Reporting.createRalvoBexErrorLogDT();
            DataTable dt_studentSectionAssociations = Reporting.createRalvoBexErrorLogDT();
            DataTable dt_studentSchoolAttendanceEvents = Reporting.createRalvoBexErrorLogDT();
            DataTable dt_studentSectionAttendanceEvents = Reporting.createRalvoBexErrorLogDT();

            // These summary lines go into the student school association table. They reach
            // dt_detail only when that table is merged in the very last step.
            Reporting.addLineToSummary("Ralvobex Delete All Student RalvoBex Resources", ref dt_studentSchoolAssociations, true);
            Reporting.addLineToSummary("Student: " + stateId, ref dt_studentSchoolAssociations, true);

            Reporting.addLineToSummary("RalvoBex Process - Delete A Student", ref dt_studentSchoolAssociations, true);

            // Section attendance events go first. Most steps below repeat the same three calls:
            // delete into the step's table, log that table as a DELETE event for this student, and
            // merge it into dt_detail.
            DeleteAllStudentSectionAttendanceEvents_ForAStudent(stateId, student_name, clientConfig_dmgt, ref dt_studentSectionAttendanceEvents);
            RalvoBexEvents.LogRalvoBexStudentEvent(myConnection, "DELETE", "StudentCourseTranscripts", false, stateId, login_user, yearXXYY, dt_studentSectionAttendanceEvents);
            dt_detail.Merge(dt_studentSectionAttendanceEvents);

            // School attendance events are deleted next, still before any section, program or
            // enrolment record.
            DeleteAllStudentSchoolAttendanceEvents_ForAStudent(stateId, student_name, clientConfig_dmgt, ref dt_studentSchoolAttendanceEvents);
            RalvoBexEvents.LogRalvoBexStudentEvent(myConnection, "DELETE", "StudentCourseTranscripts", false, stateId, login_user, yearXXYY, dt_studentSchoolAttendanceEvents);
            dt_detail.Merge(dt_studentSchoolAttendanceEvents);

            // Cohort associations are deleted only for school years 2021 and later. For 2020, for
            // example, this step is skipped and nothing is logged or merged for it.
            if (school_year_as_of_fall >= 2021)
            {
                DeleteAllStudentCohortAssociations_ForAStudent(stateId, student_name, clientConfig_dmgt, ref dt_studentCohortAssociations);
                RalvoBexEvents.LogRalvoBexStudentEvent(myConnection, "DELETE", "StudentCohortAssociations", false, stateId, login_user, yearXXYY, dt_studentCohortAssociations);
                dt_detail.Merge(dt_studentCohortAssociations);
            }

            // Course transcripts are removed before academic records, which come next.
            DeleteAllCourseTranscripts_ForAStudent(stateId, student_name, clientConfig_dmgt, ref dt_studentCourseTranscripts);
            RalvoBexEvents.LogRalvoBexStudentEvent(myConnection, "DELETE", "StudentCourseTranscripts", false, stateId, login_user, yearXXYY, dt_studentCourseTranscripts);
            dt_detail.Merge(dt_studentCourseTranscripts);


            //
            // STUDENT ACADEMIC RECORDS
            //
            DeleteAllStudentAcademicRecords_ForAStudent(stateId, clientConfig_dmgt, ref dt_studentAcademicRecords, student_name);
            // Academic records are logged under the StudentAcademicRecord resource name.
            RalvoBexEvents.LogRalvoBexStudentEvent(myConnection, "DELETE", "StudentAcademicRecord", false, stateId, login_user, yearXXYY, dt_studentAcademicRecords);
            dt_detail.Merge(dt_studentAcademicRecords);

            //
            // DISCIPLINE ACTIONS
            //

            DeleteAllDisciplineActions_ForAStudent(stateId, clientConfig_dmgt, ref dt_disciplineActions, student_name);
            // Discipline actions are removed before the discipline incident associations that come
            // right after them.
            RalvoBexEvents.LogRalvoBexStudentEvent(myConnection, "DELETE", "DisciplineAction", false, stateId, login_user, yearXXYY, dt_disciplineActions);
            dt_detail.Merge(dt_disciplineActions);


            // Uses the v6 helper above, which also passes each item's incident identifier to its
            // delete call.
            DeleteAllStudentDisciplineIncidentAssociations_ForAStudent_v6(stateId, student_name, clientConfig_dmgt, ref dt_studentDisciplineIncidentAssociations);
            RalvoBexEvents.LogRalvoBexStudentEvent(myConnection, "DELETE", "SDIA", false, stateId, login_user, yearXXYY, dt_studentDisciplineIncidentAssociations);
            dt_detail.Merge(dt_studentDisciplineIncidentAssociations);



            //
            // DISCIPLINE EMERGENCY EXCLUSIONS
            //


            DeleteAllDisciplineEmergencyExclusions_ForAStudent(stateId, clientConfig_dmgt, ref dt_emergencyExclusions, student_name, leaId);
            // The emergency exclusions step is the only one that receives leaId.
            RalvoBexEvents.LogRalvoBexStudentEvent(myConnection, "DELETE", "EmergencyExclusions", false, stateId, login_user, yearXXYY, dt_emergencyExclusions);
            dt_detail.Merge(dt_emergencyExclusions);



            // Grades are removed before section associations because an RalvoBex grade is keyed on
            // the student section association.
            DeleteAllGrades_ForAStudent(stateId, clientConfig_dmgt, ref dt_studentGrades, student_name);
            RalvoBexEvents.LogRalvoBexStudentEvent(myConnection, "DELETE", "StudentGrades", false, stateId, login_user, yearXXYY, dt_studentGrades);
            dt_detail.Merge(dt_studentGrades);


            // Section associations go only after grades and section attendance events, which are
            // tied to sections, are gone. Each delete also receives the local course code from the
            // item's section reference.
            DeleteAllStudentSectionAssociations_ForAStudent(stateId, clientConfig_dmgt, ref dt_studentSectionAssociations, student_name);
            RalvoBexEvents.LogRalvoBexStudentEvent(myConnection, "DELETE", "StudentSectionAssociation", false, stateId, login_user, yearXXYY, dt_studentSectionAssociations);
            dt_detail.Merge(dt_studentSectionAssociations);


            if (wasEnabled_IsSpecialEdEnabled_SetToFalse)
            {
                DeleteAlllStudentSpecialEducationProgramAssociations_ForAStudent(stateId, student_name, yearXXYY, clientConfig_dmgt, ref dt_studentSpecialEducationProgramAssociations);
                RalvoBexEvents.LogRalvoBexStudentEvent(myConnection, "DELETE", "SSEPA", false, stateId, login_user, yearXXYY, dt_studentSpecialEducationProgramAssociations);
                dt_detail.Merge(dt_studentSpecialEducationProgramAssociations);
            }


            // The CTE step is the only program step here that also receives the year string
            // yearXXYY.
            DeleteAllStudentCTEProgramAssociations_ForAStudent(stateId, yearXXYY, clientConfig_dmgt, ref dt_studentCTEProgramAssociations, student_name);

            RalvoBexEvents.LogRalvoBexStudentEvent(myConnection, "DELETE", "SPA_CE", false, stateId, login_user, yearXXYY, dt_studentCTEProgramAssociations);
            dt_detail.Merge(dt_studentCTEProgramAssociations);

            // Title1_Part_A_Program_Association
            DeleteAllStudentTitleIProgramAssociations_ForAStudent(stateId, clientConfig_dmgt, ref dt_StudentTitleIProgramAssociations, student_name);

            // Title I Part A associations are logged under the SPA_T1 name.
            RalvoBexEvents.LogRalvoBexStudentEvent(myConnection, "DELETE", "SPA_T1", false, stateId, login_user, yearXXYY, dt_StudentTitleIProgramAssociations);
            dt_detail.Merge(dt_StudentTitleIProgramAssociations);


            // EarlyLearning_Program_Association
            DeleteAllStudentEarlyLearningProgramAssociations_ForAStudent(stateId, clientConfig_dmgt, ref dt_StudentEarlyLearningProgramAssociations, student_name);

            // Early learning program associations are logged under the SPA_EarlyLearning name.
            RalvoBexEvents.LogRalvoBexStudentEvent(myConnection, "DELETE", "SPA_EarlyLearning", false, stateId, login_user, yearXXYY, dt_StudentEarlyLearningProgramAssociations);
            dt_detail.Merge(dt_StudentEarlyLearningProgramAssociations);


            // Homeless_Program_Association
            DeleteAllStudentHomelessProgramAssociations_ForAStudent (stateId, student_name, clientConfig_dmgt, ref dt_StudentHomelessProgramAssociations);

            // Homeless program associations are logged under the SPA_Homeless name.
            RalvoBexEvents.LogRalvoBexStudentEvent(myConnection, "DELETE", "SPA_Homeless", false, stateId, login_user, yearXXYY, dt_StudentHomelessProgramAssociations);
            dt_detail.Merge(dt_StudentHomelessProgramAssociations);



            // School_Food_Service_Program_Association
            DeleteALLStudentSchoolFoodServiceProgramAssociations_ForAStudent(stateId, clientConfig_dmgt, ref dt_StudentSchoolFoodServiceProgramAssociations, student_name);

            // The food service step merges its rows into dt_detail with no separate event log
            // call.
            dt_detail.Merge(dt_StudentSchoolFoodServiceProgramAssociations);



            // Language_Instruction_ProgramAssociations
            DeleteAllStudentLanguageInstructionProgramAssociations_ForAStudent(stateId, clientConfig_dmgt, ref dt_StudentLanguageInstructionProgramAssociations, student_name);

            // The language instruction step also merges without an event log call.
            dt_detail.Merge(dt_StudentLanguageInstructionProgramAssociations);

            //
            // PROGRAM ASSOCIATIONS -- Special Education, Homeless, Bilingual, Migrant, Title 1, Early Learning
            //


            DeleteAllStudentProgramAssociations_ForAStudent(stateId, student_name, clientConfig_dmgt, ref dt_studentProgramAssociations);
            // The general program association step runs after all the specific program steps
            // above. Each delete also receives the program type descriptor and program name.
            RalvoBexEvents.LogRalvoBexStudentEvent(myConnection, "DELETE", "StudentProgramAssociation", false, stateId, login_user, yearXXYY, dt_studentProgramAssociations);
            dt_detail.Merge(dt_studentProgramAssociations);

            //
            // STUDENT EDUCATION ORGINIZATION ASSOCIATION
            //


            DeleteAllStudentEducationOrganizationAssociations_ForAStudent(stateId, clientConfig_dmgt, ref dt_StudentEducationOrganizationAssociations, student_name);
            // Education organization associations are removed after every program step and before
            // the parent or contact associations and the school associations.
            RalvoBexEvents.LogRalvoBexStudentEvent(myConnection, "DELETE", "SEOA", false, stateId, login_user, yearXXYY, dt_StudentEducationOrganizationAssociations);
            dt_detail.Merge(dt_StudentEducationOrganizationAssociations);


            // School years up to 2024 use the v6 parent association helper; from 2025 on, the
            // contact association helper runs instead. For example, 2024 logs
            // StudentParentAssociation and 2025 logs StudentContactAssociation. Both write into
            // dt_studentParentAssociations, which is merged once below.
            if (school_year_as_of_fall <= 2024)
            {
                DeleteAllStudentParentAssociations_ForAStudent_v6(stateId, clientConfig_dmgt, ref dt_studentParentAssociations, student_name);
                RalvoBexEvents.LogRalvoBexStudentEvent(myConnection, "DELETE", "StudentParentAssociation", false, stateId, login_user, yearXXYY, dt_studentParentAssociations);
            }
            else
            {
                DeleteAllStudentContactAssociations_ForAStudent(stateId, clientConfig_dmgt, ref dt_studentParentAssociations, student_name);
                RalvoBexEvents.LogRalvoBexStudentEvent(myConnection, "DELETE", "StudentContactAssociation", false, stateId, login_user, yearXXYY, dt_studentParentAssociations);
            }

            // One merge serves both branches, because both filled the same table.
            dt_detail.Merge(dt_studentParentAssociations);

            //
            // STUDENT SCHOOL ASSOCIATIONS
            //
            Reporting.addLineToSummary("RalvoBex Process - Delete One Student SSA", ref dt_studentSchoolAssociations, true);
            // This step depends on every earlier step having run. Its table also holds the summary
            // lines written at the start, so they reach dt_detail together with its rows.
            DeleteAllStudentSchoolAssociations_ForAStudent(stateId, student_name, clientConfig_dmgt, ref dt_studentSchoolAssociations);
            RalvoBexEvents.LogRalvoBexStudentEvent(myConnection, "DELETE", "SSA", false, stateId, login_user, yearXXYY, dt_studentSchoolAssociations);
            dt_detail.Merge(dt_studentSchoolAssociations);
        }
    }

    /// <summary>
    /// student_name defaults to null and is forwarded to both the query and each per-item delete.
    /// </summary>
    static public List<RalvoBexStudentEducationOrganizationAssociation> DeleteAllStudentEducationOrganizationAssociations_ForAStudent(string stateId, MelbeLix.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail, string student_name = null)
    {
        List<RalvoBexStudentEducationOrganizationAssociation> result = ralvobex_ne.QueryStudentEducationOrganizationAssociations(clientConfigV7,
                                                                                                                         ref dt_detail,
                                                                                                                         student_UniqueId: stateId,
                                                                                                                         student_name: student_name);
        foreach (RalvoBexStudentEducationOrganizationAssociation item in result)
        {
            DeleteOneStudentEducationOrganizationAssociationByReferenceId(item.Id, clientConfigV7, ref dt_detail, student_name);
        }
        return result;
    }

    /// <summary>
    /// Here student_name is required rather than optional, and it goes to both the query and each
    /// delete.
    /// </summary>
    static public List<RalvoBexStudentHomelessProgramAssociation> DeleteAllStudentHomelessProgramAssociations_ForAStudent(string stateId, string student_name, MelbeLix.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {
        List<RalvoBexStudentHomelessProgramAssociation> result = ralvobex_ne.QueryStudentHomelessProgramAssociations(clientConfigV7, ref dt_detail, student_UniqueId: stateId, student_name: student_name);
        foreach (RalvoBexStudentHomelessProgramAssociation item in result)
        {
            DeleteOneStudentHomelessProgramAssociationByReferenceId(item.Id, clientConfigV7, ref dt_detail, student_name);
        }
        return result;
    }


    /// <summary>
    /// Query-then-delete for language instruction program associations; the name goes to both
    /// calls.
    /// </summary>
    static public List<RalvoBexStudentLanguageInstructionProgramAssociation> DeleteAllStudentLanguageInstructionProgramAssociations_ForAStudent(string stateId, MelbeLix.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail, string student_name = null)
    {
        List<RalvoBexStudentLanguageInstructionProgramAssociation> result = ralvobex_ne.QueryStudentLanguageInstructionProgramAssociations(clientConfigV7, ref dt_detail, student_UniqueId: stateId, student_name: student_name);
        foreach (RalvoBexStudentLanguageInstructionProgramAssociation item in result)
        {
            DeleteOneStudentLanguageInstructionProgramAssociationByReferenceId(item.Id, clientConfigV7, ref dt_detail, student_name);
        }
        return result;
    }



    /// <summary>
    /// Parent associations are handled through the v6 models. The name is passed to the query but
    /// not to the per-item delete.
    /// </summary>
    static public List<MelbeLix.Sdk.v6.Models.Resources.RalvoBexStudentParentAssociation> DeleteAllStudentParentAssociations_ForAStudent_v6(string stateId, MelbeLix.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail, string student_name)
    {
        List<MelbeLix.Sdk.v6.Models.Resources.RalvoBexStudentParentAssociation> result = ralvobex_ne.QueryStudentParentAssociations_v6(clientConfigV7,
                                                                                          ref dt_detail,
                                                                                          student_UniqueId: stateId,
                                                                                          student_name: student_name);


        foreach (MelbeLix.Sdk.v6.Models.Resources.RalvoBexStudentParentAssociation item in result)
        {
            DeleteOneStudentParentAssociationByReferenceId_v6(item.Id, clientConfigV7, ref dt_detail);
        }
        return result;
    }

    /// <summary>
    /// Each delete also receives ProgramTypeDescriptor and ProgramName from the item's
    /// ProgramReference, which is read without a null check.
    /// </summary>
    static public List<RalvoBexStudentProgramAssociation> DeleteAllStudentProgramAssociations_ForAStudent(string stateId, string student_name, MelbeLix.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {
        List<RalvoBexStudentProgramAssociation> result = ralvobex_ne.QueryStudentProgramAssociations(clientConfigV7,
                                                                                                ref dt_detail,
                                                                                                student_UniqueId: stateId,
                                                                                                student_name: student_name);
        foreach (RalvoBexStudentProgramAssociation item in result)
        {
            DeleteOneStudentProgramAssociationByReferenceId(item.Id, clientConfigV7, ref dt_detail, student_name, item.ProgramReference.ProgramTypeDescriptor, item.ProgramReference.ProgramName);
        }
        return result;
    }


    /// <summary>
    /// Deletes every school association the query returns for this student. The orchestrator calls
    /// this last.
    /// </summary>
    static public List<RalvoBexStudentSchoolAssociation> DeleteAllStudentSchoolAssociations_ForAStudent(string stateId, string student_name, MelbeLix.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {
        List<RalvoBexStudentSchoolAssociation> result = ralvobex_ne.QueryStudentSchoolAssociations(clientConfigV7,
                                                                                            ref dt_detail,
                                                                                            student_UniqueId: stateId,
                                                                                            student_name: student_name);
        foreach (RalvoBexStudentSchoolAssociation item in result)
        {
            DeleteOneStudentSchoolAssociationByReferenceId(item.Id, clientConfigV7, ref dt_detail, student_name);
        }
        return result;
    }


    /// <summary>
    /// Narrows the school attendance query to one date as well as one student, then deletes each
    /// match by Id.
    /// </summary>
    static public List<RalvoBexStudentSchoolAttendanceEvent> DeleteAllStudentSchoolAttendanceEvents_ForOneDayAndStudent(string stateId, string attendance_date, MelbeLix.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail, string student_name = null)
    {
        // DateTime.Parse reads the text with the current culture, so a value in yyyy-MM-dd form
        // becomes midnight of that day. A null string throws ArgumentNullException and an
        // unreadable one throws FormatException, both before any API call.
        DateTime eventDate = DateTime.Parse(attendance_date);

        List<RalvoBexStudentSchoolAttendanceEvent> qry_result = ralvobex_ne.QueryStudentSchoolAttendanceEvents(clientConfigV7,
                                                                                                        ref dt_detail,
                                                                                                        student_UniqueId: stateId,
                                                                                                        attendanceEventDate: eventDate,
                                                                                                        student_name: student_name);



        foreach (RalvoBexStudentSchoolAttendanceEvent item in qry_result)
        {
            DeleteOneStudentSchoolAttendanceEventByReferenceId(item.Id, clientConfigV7, ref dt_detail);
        }
        return qry_result;
    }


    /// <summary>
    /// Unlike its siblings, this one passes stateId to the query by position as the third argument
    /// rather than by name.
    /// </summary>
    static public List<RalvoBexStudentSchoolFoodServiceProgramAssociation> DeleteALLStudentSchoolFoodServiceProgramAssociations_ForAStudent(string stateId, MelbeLix.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail, string student_name = null)
    {
        List<RalvoBexStudentSchoolFoodServiceProgramAssociation> qry_result = ralvobex_ne.QueryStudentSchoolFoodServiceProgramAssociations(clientConfigV7, ref dt_detail, stateId, student_name);

        foreach (RalvoBexStudentSchoolFoodServiceProgramAssociation item in qry_result)
        {
            DeleteOneStudentSchoolFoodServiceProgramAssociationByReferenceId(item.Id, clientConfigV7, ref dt_detail, student_name);
        }
        return qry_result;
    }

    /// <summary>
    /// Calls the query with no filter arguments, so it deletes whatever that unfiltered query
    /// returns. Each delete receives the local course code from the item's own section reference.
    /// </summary>
    static public List<RalvoBexStudentSectionAssociation> DeleteAllStudentSectionAssociations(MelbeLix.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {
        List<RalvoBexStudentSectionAssociation> result = ralvobex_ne.QueryStudentSectionAssociations(clientConfigV7, ref dt_detail);
        foreach (RalvoBexStudentSectionAssociation item in result)
        {
            DeleteOneStudentSectionAssociationByReferenceId(item.Id, clientConfigV7, ref dt_detail, course_number: item.SectionReference.LocalCourseCode);
        }
        return result;
    }

    /// <summary>
    /// Filters the query by course number and school id. Each delete gets the caller's
    /// course_number, the same value the query filtered on, rather than reading it from the item.
    /// </summary>
    static public List<RalvoBexStudentSectionAssociation> DeleteAllStudentSectionAssociations_ForACourseAndSchool(string course_number, int schoolId, MelbeLix.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {
        List<RalvoBexStudentSectionAssociation> result = ralvobex_ne.QueryStudentSectionAssociations(clientConfigV7, ref dt_detail, course_number: course_number, schoolId: schoolId);
        foreach (RalvoBexStudentSectionAssociation item in result)
        {
            DeleteOneStudentSectionAssociationByReferenceId(item.Id, clientConfigV7, ref dt_detail, course_number: course_number);
        }
        return result;
    }

    /// <summary>
    /// Per-student variant. Each delete gets both the student name and the course code from the
    /// item's section reference.
    /// </summary>
    static public List<RalvoBexStudentSectionAssociation> DeleteAllStudentSectionAssociations_ForAStudent(string stateId, MelbeLix.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail, string student_name = null)
    {
        List<RalvoBexStudentSectionAssociation> result = ralvobex_ne.QueryStudentSectionAssociations(clientConfigV7, ref dt_detail, student_UniqueId: stateId, student_name: student_name);
        foreach (RalvoBexStudentSectionAssociation item in result)
        {
            DeleteOneStudentSectionAssociationByReferenceId(item.Id, clientConfigV7, ref dt_detail, student_name, course_number: item.SectionReference.LocalCourseCode);
        }
        return result;
    }

    /// <summary>
    /// Unfiltered variant for section attendance events; the course code for each delete comes from
    /// the item.
    /// </summary>
    static public List<RalvoBexStudentSectionAttendanceEvent> DeleteAllStudentSectionAttendanceEvents(MelbeLix.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {
        List<RalvoBexStudentSectionAttendanceEvent> result = ralvobex_ne.QueryStudentSectionAttendanceEvents(clientConfigV7, ref dt_detail);
        foreach (RalvoBexStudentSectionAttendanceEvent item in result)
        {
            DeleteOneStudentSectionAttendanceEventByReferenceId(item.Id, clientConfigV7, ref dt_detail, course_number: item.SectionReference.LocalCourseCode);
        }
        return result;
    }

    /// <summary>
    /// Filters by local course code and school id. Each delete still reads the course code from the
    /// item's section reference.
    /// </summary>
    static public List<RalvoBexStudentSectionAttendanceEvent> DeleteAllStudentSectionAttendanceEvents_ForACourseAndSchool(string local_course_code, int schoolId, MelbeLix.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {
        List<RalvoBexStudentSectionAttendanceEvent> result = ralvobex_ne.QueryStudentSectionAttendanceEvents(clientConfigV7, ref dt_detail, local_course_code: local_course_code, schoolId: schoolId);
        foreach (RalvoBexStudentSectionAttendanceEvent item in result)
        {
            DeleteOneStudentSectionAttendanceEventByReferenceId(item.Id, clientConfigV7, ref dt_detail, course_number: item.SectionReference.LocalCourseCode);
        }
        return result;
    }

    /// <summary>
    /// Here the student filter goes to the query as studentId, while the sibling queries name it
    /// student_UniqueId.
    /// </summary>
    static public List<RalvoBexStudentSectionAttendanceEvent> DeleteAllStudentSectionAttendanceEvents_ForAStudent(string studentUniqueId, string student_name, MelbeLix.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {
        List<RalvoBexStudentSectionAttendanceEvent> result = ralvobex_ne.QueryStudentSectionAttendanceEvents(clientConfigV7, ref dt_detail, studentId: studentUniqueId, student_name: student_name);
        foreach (RalvoBexStudentSectionAttendanceEvent item in result)
        {
            DeleteOneStudentSectionAttendanceEventByReferenceId(item.Id, clientConfigV7, ref dt_detail, course_number: item.SectionReference.LocalCourseCode);
        }
        return result;
    }

    /// <summary>
    /// Deletes each Title I Part A program association by Id only; studentName goes to the query
    /// alone.
    /// </summary>
    static public List<RalvoBexStudentTitleIPartAProgramAssociation> DeleteAllStudentTitleIProgramAssociations_ForAStudent(string stateId, MelbeLix.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail, string studentName = null)
    {
        List<RalvoBexStudentTitleIPartAProgramAssociation> result = ralvobex_ne.QueryStudentTitleIPartAProgramAssociations(clientConfigV7, ref dt_detail, student_UniqueId: stateId, student_name: studentName);
        foreach (var item in result)
        {
            DeleteOneStudentTitleIProgramAssociationByReferenceId(item.Id, clientConfigV7, ref dt_detail);
        }
        return result;
    }

    /// <summary>
    /// When ralvobex_SchoolId is null the query has no school filter, so every calendar for the
    /// configured year is removed.
    /// </summary>
    static public List<RalvoBexCalendar> DeleteCalendars(MelbeLix.Sdk.Client.Configuration clientWithSchoolYear, ref DataTable dt_detail, int? ralvobex_SchoolId = null)
    {
        // Whatever the query returns is deleted: one school's calendars when an id is given, and
        // the unfiltered set otherwise.
        List<RalvoBexCalendar> calendarResource = ralvobex_ne.QueryCalendars(clientWithSchoolYear, ref dt_detail, schoolId: ralvobex_SchoolId);
        foreach (var item in calendarResource)
        {
            // The single-calendar delete catches ApiException itself and returns a bool, which is
            // ignored here. A failed delete therefore does not stop the rest of the loop.
            DeleteOneCalendarByReferenceId(item.Id, clientWithSchoolYear, ref dt_detail);
        }
        return calendarResource;
    }

    /// <summary>
    /// Associations that point at the cohort are removed first, students and then staff, and the
    /// cohort itself goes last. This is the same children-first order used by the per-student
    /// method.
    /// </summary>
    static public void DeleteCohort_AndAllDependancies(string cohortIdentifier, MelbeLix.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {
        ralvobex_ne.DeleteAllStudentCohortAssociations_ForACohort(cohortIdentifier, clientConfigV7, ref dt_detail);
        ralvobex_ne.DeleteAllStaffCohortAssociations_ForACohort(cohortIdentifier, clientConfigV7, ref dt_detail);
        ralvobex_ne.DeleteOneCohort_ForACohortID(cohortIdentifier, clientConfigV7, ref dt_detail);
    }


    /// <summary>
    /// Deletes every staff school association the query returns for one school id, and returns that
    /// list.
    /// </summary>
    static public List<RalvoBexStaffSchoolAssociation> DeleteOneBuildingStaffSchoolAssociations(int schoolId, MelbeLix.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {
        List<RalvoBexStaffSchoolAssociation> result = ralvobex_ne.QueryStaffSchoolAssociations(clientConfigV7, ref dt_detail, schoolId: schoolId);
        foreach (RalvoBexStaffSchoolAssociation item in result)
        {
            DeleteOneStaffSchoolAssociationByReferenceId(item.Id, clientConfigV7, ref dt_detail);
        }

        return result;
    }

    /// <summary>
    /// Returns true when RalvoBexEvents.IsHttpError does not treat the call's HTTP status as an
    /// error, and false otherwise. Only ApiException is caught, so any other exception reaches the
    /// caller.
    /// </summary>
    static public bool DeleteOneCalendarByReferenceId(string resourceId, MelbeLix.Sdk.Client.Configuration clientWithSchoolYear, ref DataTable dt_detail)
    {
        Stopwatch stopwatch = System.Diagnostics.Stopwatch.StartNew();
        CalendarsApi api_service = new CalendarsApi(clientWithSchoolYear);

        // Starts at 500 but is overwritten on both paths: from the response status when the call
        // returns, and from ex.ErrorCode when the SDK throws ApiException.
        int httpErrorCode = 500;
        string elapsedMilliseconds = "";
        string retriesInvoked = "";
        string httpErrors = "";

        try
        {
            // DeleteCalendarByIdWithHttpInfo() requires a Headers argument, but they cannot be null.  They must be empty string.
            // https://api.ralvobex.org/v7.1/api/docs/index.html#/Calendars/deleteCalendarById
            ApiResponse<object> api_response = api_service.DeleteCalendarByIdWithHttpInfo(resourceId, string.Empty);
            //  https://ralvobex.atlassian.net/wiki/spaces/EDFISDK/pages/26133422/Call+API+More+Information
            httpErrorCode = api_response.StatusCode;
            // Headers is cast to a concrete Dictionary. When it is null, the ?. operators skip all
            // three lookups. When a key is missing, TryGetValue sets its out string to null.
            Dictionary<string, string> apiResponseHeaders = (Dictionary<string, string>)api_response.Headers;
            apiResponseHeaders?.TryGetValue("ElapsedMilliseconds", out elapsedMilliseconds);
            apiResponseHeaders?.TryGetValue("RetriesInvoked", out retriesInvoked);
            apiResponseHeaders?.TryGetValue("HttpStatusCodes", out httpErrors);
        }
        catch (ApiException ex)
        {
            // ErrorCode carries the HTTP status of the failed call, so the same IsHttpError check
            // below decides the result for both paths.
            httpErrorCode = ex.ErrorCode;
            string body = ex.Message;

        }

        // The status is passed as text, so a 204 response is checked as "204".
        return !RalvoBexEvents.IsHttpError(httpErrorCode.ToString());
    }
}
