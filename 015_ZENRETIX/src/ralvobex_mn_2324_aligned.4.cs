/*
 * Removes one student's records from the RalvoBex API, one resource type at a time, and provides
 * helpers that each query the API for matching records and then delete each match by its Id.
 * DeleteAllStudentRalvoBexResources is the entry point. It builds a client configuration only for
 * years where UseRalvoBexVersion3 holds, then calls the student-level helpers in a fixed order,
 * logging each step and merging that step's rows into the caller's detail table. Each working
 * helper passes one DataTable through both its query and its deletes, so query messages and delete
 * messages end up in the same log. Several helpers are marked Obsolete with the error flag, so no
 * call to them compiles; most of these only return an empty list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Web.UI;
using MySql.Data.Common;
using MySql.Data.MySqlClient;
using BririVio;
using SolviVex;
using ralvobex_thread_safe;
using PrinoTec;
using IxteZa;
using RestSharp;
using RalvoBex.MN.Sdk.Client;
using Newtonsoft.Json;
using RalvoBex.MN.Sdk.Models.Common;
using RalvoBex.MN.Sdk.Models.Resources;
using static IxteZa.Reporting;

public partial class ralvobex_mn_2324_aligned : ralvobex_zenretix
{

    #region DELETE_ALL_StudentRalvoBexResources
    /// <summary>
    /// Deletes every supported association for the student identified by stateId and appends each
    /// step's rows to dt_detail. student_name and login_user are passed along for messages and
    /// event logging. dt_detail is passed by ref and only merged into, never replaced, so rows the
    /// caller already holds stay in place.
    /// </summary>
    public static void DeleteAllStudentRalvoBexResources(MySqlConnection myConnection,
                                string stateId, string student_name, string login_user, Int16 school_year_as_of_fall, string yearXXYY,
                                ref DataTable dt_detail)
    {
        // clientConfigV7 stays null unless the year uses version 3, or if GetclientConfigV7 itself
        // returns null. The null check below then ends the method without any message, so for
        // other years nothing is deleted and dt_detail is left unchanged.
        RalvoBex.MN.Sdk.Client.Configuration clientConfigV7 = null;
        if (UseRalvoBexVersion3(yearXXYY))
        {
            clientConfigV7 = GetclientConfigV7(myConnection, yearXXYY);
        }

        if (clientConfigV7 == null)
        {
            return;
        }

        var IntegrationTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", yearXXYY);
        string IntegrationSQLWhereClause = " WHERE IsEnabled=1 AND VendorID=" + 5.ToString();
        DataTable dtIntegrations = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT VendorID, VendorName, IsEnabled, IsSpecialEdEnabled, OauthUrl, ApiUrl, ClientKey, ClientSecret FROM " + IntegrationTableName + IntegrationSQLWhereClause + ";", myConnection);
        if (dtIntegrations.Rows.Count > 0)
        {
            string baseURI_healthCheck = dtIntegrations.Rows[0]["ApiUrl"].ToString();
            string oauthURI = dtIntegrations.Rows[0]["OauthUrl"].ToString();
            string clientKey = dtIntegrations.Rows[0]["ClientKey"].ToString();
            string clientSecret = dtIntegrations.Rows[0]["ClientSecret"].ToString();
            bool isSpecialEdEnabled = Convert.ToBoolean(dtIntegrations.Rows[0]["IsSpecialEdEnabled"]);
        }

        // Each step gets its own table from createRalvoBexErrorLogDT, so LogRalvoBexStudentEvent
        // receives only that step's rows rather than everything accumulated so far. Because all of
        // them come from one factory, the step tables share the same columns.
        var dt_summary = createRalvoBexErrorLogDT();
        var dt_grades = createRalvoBexErrorLogDT();
        var dt_studentSectionAssociations = createRalvoBexErrorLogDT();
        var dt_ssepas = createRalvoBexErrorLogDT();
        var dt_spas_Sec504 = createRalvoBexErrorLogDT();
        var dt_spas_SchFoodServ = createRalvoBexErrorLogDT();
        var dt_spas_SLI = createRalvoBexErrorLogDT();
        var dt_seaos = createRalvoBexErrorLogDT();

        var dt_spas_CEIS = createRalvoBexErrorLogDT();
        var dt_spas_ADSIS = createRalvoBexErrorLogDT();
        var dt_spas_GT = createRalvoBexErrorLogDT();
        var dt_spas_21stGrant = createRalvoBexErrorLogDT();
        var dt_spas_PSEO = createRalvoBexErrorLogDT();
        var dt_spas_PSEOConcurrent = createRalvoBexErrorLogDT();
        var dt_spas_EarlyChildScreening = createRalvoBexErrorLogDT();
        var dt_spas_EarlyEducation = createRalvoBexErrorLogDT();
        var dt_spas_T1 = createRalvoBexErrorLogDT();
        var dt_spas_Homeless = createRalvoBexErrorLogDT();
        var dt_ssas_StaffSchoolAssociation = createRalvoBexErrorLogDT();
        var dt_ssas = createRalvoBexErrorLogDT();
        var dt_codingTemplate = createRalvoBexErrorLogDT();

        addLineToSummary(stateDataSystemBrandname + " Delete Student", ref dt_summary, true);
        addLineToSummary("Student: " + stateId, ref dt_summary, true);
        addLineToSummary("RalvoBex Process - Delete A Student", ref dt_summary, true);
        if (UseRalvoBexVersion3(yearXXYY))
        {
            // Every step follows the same three actions: delete into its own table, log that table
            // as a DELETE event for this student under a resource label, then merge it into
            // dt_detail. Grades and section associations come first, ahead of the program
            // associations and the school association.
            DeleteAllGrades_ForAStudent(stateId, clientConfigV7, ref dt_grades, student_name);
            RalvoBexEvents.LogRalvoBexStudentEvent(myConnection, "DELETE", "StudentGrades", false, stateId, login_user, yearXXYY, dt_grades); dt_detail.Merge(dt_grades);

            DeleteAllStudentSectionAssociations_ForAStudent(stateId, clientConfigV7, ref dt_studentSectionAssociations, student_name);
            RalvoBexEvents.LogRalvoBexStudentEvent(myConnection, "DELETE", "StudentSectionAssociation", false, stateId, login_user, yearXXYY, dt_studentSectionAssociations); dt_detail.Merge(dt_studentSectionAssociations);

            // Unlike its neighbours, this helper takes student_name second and yearXXYY before the
            // configuration, so keep the argument positions when editing this call.
            DeleteAllStudentSpecialEducationProgramAssociations_ForAStudent(stateId, student_name, yearXXYY, clientConfigV7, ref dt_ssepas);
            RalvoBexEvents.LogRalvoBexStudentEvent(myConnection, "DELETE", "SSEPA", false, stateId, login_user, yearXXYY, dt_ssepas); dt_detail.Merge(dt_ssepas);

            DeleteAllStudentTitleIPartAProgramAssociations_ForAStudent(stateId, clientConfigV7, ref dt_spas_T1, student_name);
            RalvoBexEvents.LogRalvoBexStudentEvent(myConnection, "DELETE", "SPA_T1", false, stateId, login_user, yearXXYY, dt_spas_T1); dt_detail.Merge(dt_spas_T1);

            DeleteAllStudentEarlyEducationProgramAssociations_ForAStudent(stateId, clientConfigV7, ref dt_spas_EarlyEducation, student_name);
            RalvoBexEvents.LogRalvoBexStudentEvent(myConnection, "DELETE", "SPA_EarlyEducation", false, stateId, login_user, yearXXYY, dt_spas_EarlyEducation); dt_detail.Merge(dt_spas_EarlyEducation);

            DeleteAllStudentEarlyChildhoodScreeningProgramAssociations_ForAStudent(stateId, clientConfigV7, ref dt_spas_EarlyChildScreening, student_name);
            RalvoBexEvents.LogRalvoBexStudentEvent(myConnection, "DELETE", "SPA_EarlyChildScreening", false, stateId, login_user, yearXXYY, dt_spas_EarlyChildScreening); dt_detail.Merge(dt_spas_EarlyChildScreening);
            
            // progressmsg is set only before the steps from here through Section 504. The other
            // steps leave it holding whatever value it had last.
            progressmsg = "Delete All Student 21st Century Learning Grant Program Associations";
            DeleteAllStudent21stCenturyLearningCenterGrantProgramAssociations_ForAStudent(stateId, clientConfigV7, ref dt_spas_21stGrant, student_name);
            RalvoBexEvents.LogRalvoBexStudentEvent(myConnection, "DELETE", "SPA_21stCenturyLearningGrant", false, stateId, login_user, yearXXYY, dt_spas_21stGrant); dt_detail.Merge(dt_spas_21stGrant);

            progressmsg = "Delete All Student ADSIS Program Associations";
            DeleteAllStudentADSISProgramAssociations_ForAStudent(stateId, clientConfigV7, ref dt_spas_ADSIS, student_name);
            RalvoBexEvents.LogRalvoBexStudentEvent(myConnection, "DELETE", "SPA_ADSIS", false, stateId, login_user, yearXXYY, dt_spas_ADSIS); dt_detail.Merge(dt_spas_ADSIS);

            progressmsg = "Delete All Student CEIS Program Associations";
            DeleteAllStudentCEISProgramAssociations_ForAStudent(stateId, clientConfigV7, ref dt_spas_CEIS, student_name);
            RalvoBexEvents.LogRalvoBexStudentEvent(myConnection, "DELETE", "SPA_CEIS", false, stateId, login_user, yearXXYY, dt_spas_CEIS); dt_detail.Merge(dt_spas_CEIS);

            progressmsg = "Delete All Student Gifted Talented Program Associations";
            DeleteAllStudentGiftedTalentedProgramAssociations_ForAStudent(stateId, clientConfigV7, ref dt_spas_GT, student_name);
            RalvoBexEvents.LogRalvoBexStudentEvent(myConnection, "DELETE", "SPA_GT", false, stateId, login_user, yearXXYY, dt_spas_GT); dt_detail.Merge(dt_spas_GT);

            progressmsg = "Delete All Student PSEO Concurrent Program Associations";
            DeleteAllStudentPSEOConcurrentProgramAssociations_ForAStudent(stateId, clientConfigV7, ref dt_spas_PSEOConcurrent, student_name);
            RalvoBexEvents.LogRalvoBexStudentEvent(myConnection, "DELETE", "SPA_PSEOConcurrent", false, stateId, login_user, yearXXYY, dt_spas_PSEOConcurrent); dt_detail.Merge(dt_spas_PSEOConcurrent);

            progressmsg = "Delete All Student PSEO Program Associations";
            DeleteAllStudentPSEOProgramAssociations_ForAStudent(stateId, clientConfigV7, ref dt_spas_PSEO, student_name);
            RalvoBexEvents.LogRalvoBexStudentEvent(myConnection, "DELETE", "SPA_PSEO", false, stateId, login_user, yearXXYY, dt_spas_PSEO); dt_detail.Merge(dt_spas_PSEO);

            // The SAAP step writes into dt_codingTemplate, and that table is logged under the
            // label "SPA_SAAP".
            progressmsg = "Delete All Student SAAP Program Associations";
            DeleteAllStudentSAAPProgramAssociations_ForAStudent(stateId, clientConfigV7, ref dt_codingTemplate, student_name);
            RalvoBexEvents.LogRalvoBexStudentEvent(myConnection, "DELETE", "SPA_SAAP", false, stateId, login_user, yearXXYY, dt_codingTemplate); dt_detail.Merge(dt_codingTemplate);

            progressmsg = "Delete All Student Section 504 Program Associations";
            DeleteAllStudentSection504PlanProgramAssociations_ForAStudent(stateId, clientConfigV7, ref dt_spas_Sec504, student_name);
            RalvoBexEvents.LogRalvoBexStudentEvent(myConnection, "DELETE", "SPA_s504", false, stateId, login_user, yearXXYY, dt_spas_Sec504); dt_detail.Merge(dt_spas_Sec504);

            // The Homeless helper also takes student_name before the configuration, rather than
            // last.
            DeleteAllStudentHomelessProgramAssociations_ForAStudent(stateId, student_name, clientConfigV7, ref dt_spas_Homeless);
            RalvoBexEvents.LogRalvoBexStudentEvent(myConnection, "DELETE", "SPA_Homeless", false, stateId, login_user, yearXXYY, dt_spas_Homeless); dt_detail.Merge(dt_spas_Homeless);

            DeleteALLStudentSchoolFoodServiceProgramAssociations_ForAStudent(stateId, clientConfigV7, ref dt_spas_SchFoodServ, student_name);
            RalvoBexEvents.LogRalvoBexStudentEvent(myConnection, "DELETE", "SPA_SchFoodServ", false, stateId, login_user, yearXXYY, dt_spas_SchFoodServ); dt_detail.Merge(dt_spas_SchFoodServ);

            DeleteAllStudentLanguageInstructionProgramAssociations_ForAStudent(stateId, clientConfigV7, ref dt_spas_SLI, student_name);
            RalvoBexEvents.LogRalvoBexStudentEvent(myConnection, "DELETE", "SPA_SLI", false, stateId, login_user, yearXXYY, dt_spas_SLI); dt_detail.Merge(dt_spas_SLI);

            // Education organization associations, parent associations and then school
            // associations are handled only after all program associations have been removed.
            DeleteAllStudentEducationOrganizationAssociations_ForAStudent(stateId, clientConfigV7, ref dt_seaos, student_name);
            RalvoBexEvents.LogRalvoBexStudentEvent(myConnection, "DELETE", "SEOA", false, stateId, login_user, yearXXYY, dt_seaos); dt_detail.Merge(dt_seaos);

            // The parent-association step writes into dt_ssas_StaffSchoolAssociation and is logged
            // with the label "SSA", the same label the school-association step uses below. Event
            // records for these two steps therefore carry one label.
            DeleteAllStudentParentAssociations_ForAStudent(stateId, clientConfigV7, ref dt_ssas_StaffSchoolAssociation, student_name);
            RalvoBexEvents.LogRalvoBexStudentEvent(myConnection, "DELETE", "SSA", false, stateId, login_user, yearXXYY, dt_ssas_StaffSchoolAssociation); dt_detail.Merge(dt_ssas_StaffSchoolAssociation);

            // This extra summary line marks the start of the school-association step, which is the
            // only step after the header that gets its own summary line.
            addLineToSummary("RalvoBex Process - Delete One Student SSA", ref dt_summary, true);
            DeleteAllStudentSchoolAssociations_ForAStudent(stateId, clientConfigV7, ref dt_ssas, student_name);
            RalvoBexEvents.LogRalvoBexStudentEvent(myConnection, "DELETE", "SSA", false, stateId, login_user, yearXXYY, dt_ssas); dt_detail.Merge(dt_ssas);
        }
    }
    #endregion

    #region DELETE_ALL_StudentEducationOrganizationAssociations
    /// <summary>
    /// Finds the student's education organization associations by stateId and deletes each one by
    /// its Id.
    /// </summary>
    public static List<RalvoBexStudentEducationOrganizationAssociation> DeleteAllStudentEducationOrganizationAssociations_ForAStudent(string stateId, Configuration clientConfigV7, ref DataTable dt_detail, string student_name)
    {
        Configuration apiConfigV7 = clientConfigV7;
        // This is a ref local: it aliases the caller's table rather than copying it. Rows the
        // query adds therefore land in the same table as the rows from the deletes.
        ref DataTable dt_detail_internal = ref dt_detail;
        string studentUniqueId_internal = stateId;
        var results = QueryStudentEducationOrganizationAssociations(apiConfigV7, ref dt_detail_internal, studentUniqueId_internal, student_name: student_name);

        // One delete call is made per returned record. For example, if the query returns 2
        // records, the loop makes 2 delete calls; if it returns an empty list, no delete is
        // attempted.
        foreach (var item in results)
        {
            DeleteOneStudentEducationOrganizationAssociationByReferenceId(item.Id, clientConfigV7, ref dt_detail, student_name);
        }

        // The returned list is what the query found before deleting, not a record of which deletes
        // succeeded.
        return results;
    }

    #endregion

    #region DELETE_ALL_StudentGiftedTalentedProgramAssociations
    /// <summary>
    /// studentName defaults to null and is passed unchanged to the query and to each delete. The
    /// flow is the same query-then-delete-each pattern, on gifted and talented program
    /// associations.
    /// </summary>
    public static List<MnStudentGiftedTalentedProgramAssociation> DeleteAllStudentGiftedTalentedProgramAssociations_ForAStudent(string stateId, Configuration clientConfigV7, ref DataTable dt_detail, string studentName = null)
    {
        Configuration apiConfigV7 = clientConfigV7;
        ref DataTable dt_detail_internal = ref dt_detail;
        string studentUniqueId_internal = stateId;
        string studentName_internal = studentName;
        var results = QueryStudentGiftedTalentedProgramAssociations(apiConfigV7, ref dt_detail_internal, studentUniqueId: studentUniqueId_internal, studentName: studentName_internal);

        foreach (var item in results)
        {
            DeleteOneStudentGiftedTalentedProgramAssociationByReferenceId(item.Id, clientConfigV7, ref dt_detail, studentName);
        }

        return results;
    }

    #endregion

    #region DELETE_ALL_StudentHomelessProgramAssociations
    /// <summary>
    /// Query-then-delete-each for homeless program associations. Note that student_name comes
    /// before the configuration in this signature.
    /// </summary>
    public static List<RalvoBexStudentHomelessProgramAssociation> DeleteAllStudentHomelessProgramAssociations_ForAStudent(string stateId, string student_name, Configuration clientConfigV7, ref DataTable dt_detail)
    {
        Configuration apiConfigV7 = clientConfigV7;
        ref DataTable dt_detail_internal = ref dt_detail;
        string studentUniqueId_internal = stateId;
        string studentName_internal = student_name;
        var results = QueryStudentHomelessProgramAssociations(apiConfigV7, ref dt_detail_internal, studentUniqueId: studentUniqueId_internal, studentName: studentName_internal);

        foreach (var item in results)
        {
            DeleteOneStudentHomelessProgramAssociationByReferenceId(item.Id, clientConfigV7, ref dt_detail, student_name);
        }

        return results;
    }
    #endregion

    #region DELETE_ALL_StudentLanguageInstructionProgramAssociations
    /// <summary>
    /// Query-then-delete-each for language instruction program associations. student_name is
    /// optional and is forwarded to both the query and the deletes.
    /// </summary>
    public static List<RalvoBexStudentLanguageInstructionProgramAssociation> DeleteAllStudentLanguageInstructionProgramAssociations_ForAStudent(string stateId, Configuration clientConfigV7, ref DataTable dt_detail, string student_name = null)
    {
        Configuration apiConfigV7 = clientConfigV7;
        ref DataTable dt_detail_internal = ref dt_detail;
        string studentUniqueId_internal = stateId;
        string studentName_internal = student_name;
        var results = QueryStudentLanguageInstructionProgramAssociations(apiConfigV7, ref dt_detail_internal, studentUniqueId: studentUniqueId_internal, studentName: studentName_internal);

        foreach (var item in results)
        {
            DeleteOneStudentLanguageInstructionProgramAssociationByReferenceId(item.Id, clientConfigV7, ref dt_detail, student_name);
        }

        return results;
    }
    #endregion

    #region DELETE_ALL_StudentParentAssociations
    /// <summary>
    /// Query-then-delete-each for parent associations, using the caller's dt_detail directly
    /// instead of through a ref local.
    /// </summary>
    public static List<RalvoBexStudentParentAssociation> DeleteAllStudentParentAssociations_ForAStudent(string stateId, Configuration clientConfigV7, ref DataTable dt_detail, string student_name)
    {
        var results = QueryStudentParentAssociations(clientConfigV7, ref dt_detail, stateId, student_name);

        foreach (var item in results)
        {
            // The per-record delete here receives no student name, unlike the other helpers in
            // this set.
            DeleteOneStudentParentAssociationByReferenceId(item.Id, clientConfigV7, ref dt_detail);
        }

        return results;
    }
    #endregion

    #region DELETE_ALL_StudentProgramAssociations
    /// <summary>
    /// The Obsolete attribute with error set to true makes any call to this method a compile error.
    /// Its body only returns a new empty list.
    /// </summary>
    [Obsolete("Not Used in MN Yet", true)]
    public static List<object> DeleteAllStudentProgramAssociations_ForAStudent(string stateId, string student_name, Configuration clientConfigV7, ref DataTable dt_detail)
    {
        return new List<object>();
    }
    #endregion

    #region DELETE_ALL_StudentPSEOConcurrentProgramAssociations
    /// <summary>
    /// Query-then-delete-each for PSEO concurrent program associations, filtered by
    /// studentUniqueId.
    /// </summary>
    public static List<MnStudentPSEOConcurrentProgramAssociation> DeleteAllStudentPSEOConcurrentProgramAssociations_ForAStudent(string stateId, Configuration clientConfigV7, ref DataTable dt_detail, string studentName = null)
    {
        Configuration apiConfigV7 = clientConfigV7;
        ref DataTable dt_detail_internal = ref dt_detail;
        string studentUniqueId_internal = stateId;
        string studentName_internal = studentName;
        var results = QueryStudentPSEOConcurrentProgramAssociations(apiConfigV7, ref dt_detail_internal, studentUniqueId: studentUniqueId_internal, studentName: studentName_internal);

        foreach (var item in results)
        {
            DeleteOneStudentPSEOConcurrentProgramAssociationByReferenceId(item.Id, clientConfigV7, ref dt_detail, studentName);
        }

        return results;
    }
    #endregion

    #region DELETE_ALL_StudentPSEOProgramAssociations
    /// <summary>
    /// Query-then-delete-each for PSEO program associations, filtered by studentUniqueId.
    /// </summary>
    public static List<MnStudentPSEOProgramAssociation> DeleteAllStudentPSEOProgramAssociations_ForAStudent(string stateId, Configuration clientConfigV7, ref DataTable dt_detail, string studentName = null)
    {
        Configuration apiConfigV7 = clientConfigV7;
        ref DataTable dt_detail_internal = ref dt_detail;
        string studentUniqueId_internal = stateId;
        string studentName_internal = studentName;
        var results = QueryStudentPSEOProgramAssociations(apiConfigV7, ref dt_detail_internal, studentUniqueId: studentUniqueId_internal, studentName: studentName_internal);

        foreach (var item in results)
        {
            DeleteOneStudentPSEOProgramAssociationByReferenceId(item.Id, clientConfigV7, ref dt_detail, studentName);
        }

        return results;
    }
    #endregion

    #region DELETE_ALL_StudentSAAPProgramAssociations
    /// <summary>
    /// Query-then-delete-each for SAAP program associations. The caller passes dt_codingTemplate as
    /// dt_detail here.
    /// </summary>
    public static List<MnStudentSAAPProgramAssociation> DeleteAllStudentSAAPProgramAssociations_ForAStudent(string stateId, Configuration clientConfigV7, ref DataTable dt_detail, string studentName = null)
    {
        Configuration apiConfigV7 = clientConfigV7;
        ref DataTable dt_detail_internal = ref dt_detail;
        string studentUniqueId_internal = stateId;
        string studentName_internal = studentName;
        var results = QueryStudentSAAPProgramAssociations(apiConfigV7, ref dt_detail_internal, studentUniqueId: studentUniqueId_internal, studentName: studentName_internal);

        foreach (var item in results)
        {
            DeleteOneStudentSAAPProgramAssociationByReferenceId(item.Id, clientConfigV7, ref dt_detail, studentName);
        }

        return results;
    }
    #endregion

    #region DELETE_ALL_StudentSchoolAssociations
    /// <summary>
    /// Called last by DeleteAllStudentRalvoBexResources, so the student's other associations are
    /// already gone before this runs.
    /// </summary>
    public static List<RalvoBexStudentSchoolAssociation> DeleteAllStudentSchoolAssociations_ForAStudent(string stateId, Configuration clientConfigV7, ref DataTable dt_detail, string student_name = null)
    {
        // The query filters on stateId, and student_name is passed by name so that any optional
        // parameters before it keep their defaults.
        var results = QueryStudentSchoolAssociations(clientConfigV7, ref dt_detail, stateId, student_name: student_name);

        foreach (var item in results)
        {
            DeleteOneStudentSchoolAssociationByReferenceId(item.Id, clientConfigV7, ref dt_detail, student_name);
        }

        return results;
    }
    #endregion

    #region DELETE_ALL_StudentSchoolAttendanceEvents
    /// <summary>
    /// Obsolete as an error, so no call to it compiles. Its body only returns an empty list.
    /// </summary>
    [Obsolete("Not Used in MN Yet", true)]
    public static List<object> DeleteAllStudentSchoolAttendanceEvents_ForOneDayAndStudent(string stateId, string attendance_date, Configuration clientConfigV7, ref DataTable dt_detail, string student_name = null)
    {
        return new List<object>();
    }
    #endregion

    #region DELETE_ALL_StudentSchoolFoodServiceProgramAssociations
    /// <summary>
    /// Query-then-delete-each for school food service program associations. student_name is
    /// required here, not optional.
    /// </summary>
    public static List<RalvoBexStudentSchoolFoodServiceProgramAssociation> DeleteALLStudentSchoolFoodServiceProgramAssociations_ForAStudent(string stateId, Configuration clientConfigV7, ref DataTable dt_detail, string student_name)
    {
        var results = QueryStudentSchoolFoodServiceProgramAssociations(clientConfigV7, ref dt_detail, stateId, student_name);

        foreach (var item in results)
        {
            DeleteOneStudentSchoolFoodServiceProgramAssociationByReferenceId(item.Id, clientConfigV7, ref dt_detail, student_name);
        }

        return results;

    }
    #endregion

    #region DELETE_ALL_StudentSection504PlanProgramAssociations
    /// <summary>
    /// Query-then-delete-each for Section 504 plan program associations.
    /// </summary>
    public static List<MnStudentSection504PlanProgramAssociation> DeleteAllStudentSection504PlanProgramAssociations_ForAStudent(string stateId, Configuration clientConfigV7, ref DataTable dt_detail, string studentName = null)
    {
        Configuration apiConfigV7 = clientConfigV7;
        ref DataTable dt_detail_internal = ref dt_detail;
        string studentUniqueId_internal = stateId;
        string studentName_internal = studentName;
        var results = QueryStudentSection504PlanProgramAssociations(apiConfigV7, ref dt_detail_internal, studentUniqueId: studentUniqueId_internal, studentName: studentName_internal);

        foreach (var item in results)
        {
            DeleteOneStudentSection504PlanProgramAssociationByReferenceId(item.Id, clientConfigV7, ref dt_detail, studentName);
        }

        return results;
    }
    #endregion

    #region DELETE_ALL_StudentSectionAssociations
    /// <summary>
    /// No student, course or school filter is passed here, so the query runs with only the
    /// configuration and the log table. Every record the query returns is deleted.
    /// </summary>
    public static List<RalvoBexStudentSectionAssociation> DeleteAllStudentSectionAssociations(Configuration clientConfigV7, ref DataTable dt_detail)
    {
        var results = QueryStudentSectionAssociations(clientConfigV7, ref dt_detail);

        foreach (var item in results)
        {
            DeleteOneStudentSectionAssociationByReferenceId(item.Id, clientConfigV7, ref dt_detail);
        }

        return results;
    }

    /// <summary>
    /// course_number is passed as the ClassPeriodName filter and schoolId as the SchoolId filter.
    /// Each matching record is deleted without a student name.
    /// </summary>
    public static List<RalvoBexStudentSectionAssociation> DeleteAllStudentSectionAssociations_ForACourseAndSchool(string course_number, int schoolId, Configuration clientConfigV7, ref DataTable dt_detail)
    {
        var results = QueryStudentSectionAssociations(clientConfigV7, ref dt_detail, ClassPeriodName: course_number, SchoolId: schoolId);

        foreach (var item in results)
        {
            DeleteOneStudentSectionAssociationByReferenceId(item.Id, clientConfigV7, ref dt_detail);
        }

        return results;
    }

    /// <summary>
    /// The student-level variant: it filters by studentUniqueId and passes student_name to each
    /// delete for its messages.
    /// </summary>
    public static List<RalvoBexStudentSectionAssociation> DeleteAllStudentSectionAssociations_ForAStudent(string stateId, Configuration clientConfigV7, ref DataTable dt_detail, string student_name = null)
    {
        Configuration apiConfigV7 = clientConfigV7;
        ref DataTable dt_detail_internal = ref dt_detail;
        string studentUniqueId_internal = stateId;
        string studentName_internal = student_name;
        var results = QueryStudentSectionAssociations(apiConfigV7, ref dt_detail_internal, studentUniqueId: studentUniqueId_internal, studentName: studentName_internal);

        foreach (var item in results)
        {
            DeleteOneStudentSectionAssociationByReferenceId(item.Id, clientConfigV7, ref dt_detail, student_name);
        }

        return results;

    }
    #endregion

    #region DELETE_ALL_StudentSectionAttendanceEvents
    /// <summary>
    /// Obsolete as an error, as are the two overloads below, so no call to any of them compiles.
    /// Each one only returns an empty list.
    /// </summary>
    [Obsolete("Not Used in MN Yet", true)]
    public static List<object> DeleteAllStudentSectionAttendanceEvents(Configuration clientConfigV7, ref DataTable dt_detail)
    {
        return new List<object>();
    }

    [Obsolete("Not Used in MN Yet", true)]
    public static List<object> DeleteAllStudentSectionAttendanceEvents_ForACourseAndSchool(string local_course_code, int schoolId, Configuration clientConfigV7, ref DataTable dt_detail)
    {
        return new List<object>();
    }

    [Obsolete("Not Used in MN Yet", true)]
    public static List<object> DeleteAllStudentSectionAttendanceEvents_ForAStudent(string studentUniqueId, string student_name, Configuration clientConfigV7, ref DataTable dt_detail)
    {
        return new List<object>();
    }
    #endregion

    #region DELETE_ALL_StudentSpecialEducationProgramAssociations
    /// <summary>
    /// Query-then-delete-each for special education program associations. The query receives
    /// stateId and student_name by position.
    /// </summary>
    public static List<RalvoBexStudentSpecialEducationProgramAssociation> DeleteAllStudentSpecialEducationProgramAssociations_ForAStudent(string stateId, string student_name, string yearXXYY, Configuration clientConfigV7, ref DataTable dt_detail)
    {
        var results = QueryStudentSpecialEducationProgramAssociations(clientConfigV7, ref dt_detail, stateId, student_name);

        foreach (var item in results)
        {
            DeleteOneStudentSpecialEducationProgramAssociationByReferenceId(item.Id, clientConfigV7, ref dt_detail, student_name);
        }

        return results;
    }
    #endregion

    #region DELETE_ALL_StudentTitleIPartAProgramAssociations
    /// <summary>
    /// Query-then-delete-each for Title I Part A program associations, with studentName passed to
    /// the query by name.
    /// </summary>
    public static List<RalvoBexStudentTitleIPartAProgramAssociation> DeleteAllStudentTitleIPartAProgramAssociations_ForAStudent(string stateId, Configuration clientConfigV7, ref DataTable dt_detail, string studentName = null)
    {
        var results = QueryStudentTitleIPartAProgramAssociations(clientConfigV7, ref dt_detail, stateId, studentName: studentName);

        foreach (var item in results)
        {
            DeleteOneStudentTitleIPartAProgramAssociationByReferenceId(item.Id, clientConfigV7, ref dt_detail, studentName);
        }

        return results;
    }
    #endregion

    #region DELETE_Cohort
    /// <summary>
    /// Deletes the student and staff cohort associations before the cohort itself, so nothing is
    /// left pointing at a removed cohort. Because it is obsolete as an error, no call to it
    /// compiles.
    /// </summary>
    [Obsolete("Not Used in MN Yet", true)]
    public static void DeleteCohort_AndAllDependancies(string cohortIdentifier, Configuration clientConfigV7V3, ref DataTable dt_detail)
    {
        DeleteAllStudentCohortAssociations_ForACohort(cohortIdentifier, clientConfigV7V3, ref dt_detail);
        DeleteAllStaffCohortAssociations_ForACohort(cohortIdentifier, clientConfigV7V3, ref dt_detail);
        DeleteOneCohort_ForACohortID(cohortIdentifier, clientConfigV7V3, ref dt_detail);
    }
    #endregion

    #region Delete Building Calendar
    /// <summary>
    /// Queries calendars filtered by ralvobex_SchoolId and deletes each calendar the query returns.
    /// For example, two calendars for that school mean two delete calls.
    /// </summary>
    public static List<RalvoBexCalendar> DeleteOneBuildingCalendars(Configuration clientConfigV7, ref DataTable dt_detail, int ralvobex_SchoolId)
    {
        var results = QueryCalendars(clientConfigV7, ref dt_detail, SchoolId: ralvobex_SchoolId);

        foreach (var item in results)
        {
            DeleteOneCalendarByReferenceId(item.Id, clientConfigV7, ref dt_detail);
        }

        return results;
    }
    #endregion
}
