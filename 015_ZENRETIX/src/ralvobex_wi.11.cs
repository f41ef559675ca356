/*
 * Looks up one person's records through a remote API and copies them into in-memory DataTables.
 * LookupIdentity builds a single identity search request from name, birth and ID fields, then
 * writes a row to dt_detail with either the HTTP outcome or a suffix error. The LookupOne methods
 * share one pattern: call a typed query helper with one filter set and the rest null, keep the
 * records whose student or parent unique id equals the argument (a few keep every record), and
 * append each record as a Count/Field/Value row whose Value is its JSON. The parent-association
 * lookup also calls LookupOneParent_v6 to fill a second table with the parents it references.
 */
using System;
using System.Collections.Generic;
using DormeRel.Sdk.Api.Identities;
using DormeRel.Sdk.Api.Resources;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.Models.Identities;
using MySql.Data.MySqlClient;
using System.Data;
using static BririVio.eventTypes;
using BririVio;
using DormeRel.Sdk.Models.Resources;
using DormeRel.Sdk.v6.Api.Utility;
using RalvoBexParent = DormeRel.Sdk.v6.Models.Resources.RalvoBexParent;
using RalvoBexStudentDisciplineIncidentAssociation = DormeRel.Sdk.v6.Models.Resources.RalvoBexStudentDisciplineIncidentAssociation;
using RalvoBexStudentParentAssociation = DormeRel.Sdk.v6.Models.Resources.RalvoBexStudentParentAssociation;
using RalvoBexXSpecialEducationEligibilityStudentSpecialEducationProgramEligibilityAssociation = DormeRel.Sdk.v6.Models.Resources.RalvoBexXSpecialEducationEligibilityStudentSpecialEducationProgramEligibilityAssociation;

public partial class ralvobex_wi : ralvobex_zenretix
{
    

    /// <summary>
    /// Returns the search response, or null when the input is too thin, the suffix is rejected or
    /// the call throws an ApiException. status takes the response's Status on success and stays
    /// empty otherwise. birthdate, firstname and lastname must not be null, because Trim is called
    /// on them before any null check.
    /// </summary>
    public static IdentitySearchResponse LookupIdentity(

        Configuration clientConfigV7, 
        DataTable dt_detail, 
        string lastname,
        string firstname,
        string birthdate, 
        string LocalPersonId, 
        int leaId,
        out string status,
        string middlename = null, 
        string suffix = null, 
        string gender = null, 
        string birthCity = null,
        string birthCountry = null,
        string birthState = null,
        string birthCounty = null,
        string StateID = null)
    {
        // The out parameter must be assigned on every path, so it starts empty and only a
        // successful call overwrites it.
        status = "";
        // A search needs either all of birthdate, first name and last name, or a StateID. Example:
        // blank birthdate, names Ann and Lee, and a null StateID return null here, with no row
        // written to dt_detail. The same call with StateID 123 goes on and sends a null birth
        // date.
        if ((birthdate.Trim().Length <= 0 || firstname.Trim().Length <= 0 || lastname.Trim().Length <= 0) && (StateID == null || StateID.Trim().Length <= 0))
        {
            return (null);
        }
        IdentitySearchResponse response = null;
        bool isEnumGooe = false;
        // Use the Enum.TryParse method to convert the string to the enum and check if it's defined
        IdentitySearchRequest.GenerationCodeSuffixEnum enumValue = default(IdentitySearchRequest.GenerationCodeSuffixEnum);
        // TryParse with ignoreCase true accepts any casing of a member name. It also accepts
        // numeric text such as 99, which yields an undefined value; IsDefined then rejects it, so
        // only named members set isEnumGooe.
        if (!string.IsNullOrEmpty(suffix) && Enum.TryParse(suffix.Trim(), true, out enumValue) && Enum.IsDefined(typeof(IdentitySearchRequest.GenerationCodeSuffixEnum), enumValue))
        {
            // Enum suffix is valid
            isEnumGooe = true;
        }
        // A null or empty suffix is allowed and sends no suffix. A suffix that is not empty but
        // fails the check goes to the else branch, where it is reported instead of searched.
        if (isEnumGooe == true || string.IsNullOrEmpty(suffix))
        {
            IdentitiesApi identitiesInstance = new IdentitiesApi(clientConfigV7);
            // The API takes a list, but only one request is added, so each call searches for one
            // person.
            List<IdentitySearchRequest> body = new List<IdentitySearchRequest>();
            // Stays at the enum's zero value when gender is null, empty, or any code other than M,
            // F or X after trimming. The switch is case-sensitive, so lowercase m matches nothing.
            IdentitySearchRequest.SexTypeEnum enumGender = 0;
            if (!string.IsNullOrEmpty(gender))
            {
                switch (gender.Trim())
                {
                    case "M": enumGender = IdentitySearchRequest.SexTypeEnum.Male; break;
                    case "F": enumGender = IdentitySearchRequest.SexTypeEnum.Female; break;
                    case "X": enumGender = IdentitySearchRequest.SexTypeEnum.Unknown; break;
                }
            }
            // Arguments are positional, so their order must follow the constructor. The birth
            // Location takes city, country, a null, state and county in that order. A blank
            // birthdate becomes null; other text goes through Convert.ToDateTime, whose
            // FormatException is not an ApiException and so leaves this method.
            body.Add(new IdentitySearchRequest(
                    birthdate.Trim().Length > 0 ? Convert.ToDateTime(birthdate) : (DateTime?)null,
                    new Location(birthCity, birthCountry, null, birthState, birthCounty),
                    null,
                    firstname, 
                    isEnumGooe ? (IdentitySearchRequest.GenerationCodeSuffixEnum?)enumValue : null,
                    lastname,
                    middlename,
                    enumGender,
                    StateID,
                    LocalPersonId,
                    leaId));
            // Both start empty so the log row below can be built on the success path, where there
            // is no error text.
            string lastResult = "";
            string lastError = "";
            try
            {
                // The WithHttpInfo variant returns the HTTP status code along with the body, and
                // the log row needs that code.
                var result = identitiesInstance.IdentitiesSearchWithHttpInfo(body);
                lastResult = result.StatusCode.ToString();
                response = result.Data;
                status = result.Data.Status.ToString();
            }
            catch (ApiException e)
            {
                // On an API failure, response stays null and status stays empty. The error code
                // and message are kept for the log row.
                lastResult = e.ErrorCode.ToString();
                lastError = e.Message;
            }

            // A row is written after every attempted search, whether it succeeded or not, so
            // dt_detail must have ERROR_STU and ERROR columns. On success lastError is empty: for
            // a status code rendered as 200, the ERROR cell reads 200 followed by a trailing
            // space.
            DataRow dr = dt_detail.NewRow();
            dr["ERROR_STU"] = "Student: " + lastname + ", " + firstname;
            dr["ERROR"] = lastResult.ToString() + " " + lastError;
            dt_detail.Rows.Add(dr);
        }
        else
        {
            // A rejected suffix is logged without contacting the API, and the method returns null.
            DataRow dr = dt_detail.NewRow();
            dr["ERROR_STU"] = "Student: " + lastname + ", " + firstname;
            dr["ERROR"] = "Suffix must be a valid value for the defined list.";
            dt_detail.Rows.Add(dr);
        }
        return response; //Ok result
    }


    /// <summary>
    /// Fetches parents by parent_unique_id and appends each exact match to dt_lookup, numbering
    /// rows from 1 within this call. There is no empty-string guard, so an empty id is passed to
    /// the query as is. LookupOneStudentParentAssociations_and_parents_v6 calls this once for each
    /// distinct parent.
    /// </summary>
    public static void LookupOneParent_v6(
        string parent_unique_id,
        Configuration clientConfigV7,
        ref DataTable dt_detail,
        ref DataTable dt_lookup)
    {
        List<RalvoBexParent> parentList = new List<RalvoBexParent>();
        // Only the unique-id filter is set; the eight trailing nulls leave the other filters
        // unset.
        parentList = QueryParent_v6(clientConfigV7, ref dt_detail, parent_unique_id, null, null, null, null, null, null, null, null);

        int Count = 0;
        foreach (RalvoBexParent ralvobex_parent in parentList)
        {
            // The query result is filtered again by string equality, which is ordinal and
            // case-sensitive, so only ids that match character for character are written.
            if (ralvobex_parent.ParentUniqueId == parent_unique_id)
            {
                // Count rises only on a match, so the written rows are numbered without gaps. If
                // three parents come back and the second has a different id, the rows get 1 and 2.
                Count++;
                DataRow dr1 = dt_lookup.NewRow();
                dr1 = dt_lookup.NewRow();
                // dt_lookup must have Count, Field and Value columns. Each row gets the fixed
                // Field text JSON and the record's serialized form as Value.
                dr1["Count"] = Count.ToString();
                dr1["Field"] = "JSON";
                dr1["Value"] = ralvobex_parent.ToJson();
                dt_lookup.Rows.Add(dr1);
            }
        }
    }

    /// <summary>
    /// Writes the student's academic records whose StudentReference id equals stateId.
    /// </summary>
    public static void LookupOneStudentAcademicRecords(
     string stateId,
     Configuration clientConfigV7,
     ref DataTable dt_detail,
     ref DataTable dt_lookup)
    {
        // An empty stateId skips the query and leaves both tables unchanged. A null stateId is not
        // equal to the empty string, so it still reaches the query.
        if (stateId != "")
        {
            List<RalvoBexStudentAcademicRecord> platformStudentAcademicRecord = new List<RalvoBexStudentAcademicRecord>();
            // stateId is the first of four filters; the other three are null.
            platformStudentAcademicRecord = QueryStudentAcademicRecords(clientConfigV7, ref dt_detail, stateId, null, null, null);

            int Count = 0;
            foreach (RalvoBexStudentAcademicRecord platformStudentAcademicRecord_item in platformStudentAcademicRecord)
            {
                if (platformStudentAcademicRecord_item.StudentReference.StudentUniqueId == stateId)
                {
                    Count++;
                    DataRow dr1 = dt_lookup.NewRow();
                    dr1 = dt_lookup.NewRow();
                    dr1["Count"] = Count.ToString();
                    dr1["Field"] = "JSON";
                    dr1["Value"] = platformStudentAcademicRecord_item.ToJson();
                    dt_lookup.Rows.Add(dr1);
                }
            }
        }
    }

    /// <summary>
    /// Writes course transcripts for one student, matched through the academic-record reference.
    /// </summary>
    public static void LookupOneStudentCourseTranscripts(
        string stateId,
        Configuration clientConfigV7,
        ref DataTable dt_detail,
        ref DataTable dt_lookup)
    {
        if (stateId != "")
        {
            List<RalvoBexCourseTranscript> courseTranscriptList = new List<RalvoBexCourseTranscript>();
            courseTranscriptList = QueryCourseTranscript(clientConfigV7, ref dt_detail, stateId, null, null, null, null);

            int Count = 0;
            foreach (RalvoBexCourseTranscript ralvobex_courseTranscript in courseTranscriptList)
            {
                // Transcripts carry the student inside their academic-record reference, not in a
                // direct student reference, so the id compared is
                // StudentAcademicRecordReference.StudentUniqueId.
                if (ralvobex_courseTranscript.StudentAcademicRecordReference.StudentUniqueId == stateId)
                {
                    Count++;
                    DataRow dr1 = dt_lookup.NewRow();
                    dr1 = dt_lookup.NewRow();
                    dr1["Count"] = Count.ToString();
                    dr1["Field"] = "JSON";
                    dr1["Value"] = ralvobex_courseTranscript.ToJson();
                    dt_lookup.Rows.Add(dr1);
                }
            }
        }
    }

    /// <summary>
    /// Writes the student's CTE program associations whose StudentReference id equals stateId.
    /// </summary>
    public static void LookupOneStudentCTEProgramAssociations(
        string stateId,
        Configuration clientConfigV7,
        ref DataTable dt_detail,
        ref DataTable dt_lookup)
    {
        if (stateId != "")
        {
            List<RalvoBexStudentCTEProgramAssociation> studentCTEProgramAssociations = new List<RalvoBexStudentCTEProgramAssociation>();
            // stateId sits in the sixth filter slot after the configuration and detail table; the
            // other nine filters are null.
            studentCTEProgramAssociations  = QueryStudentCTEProgramAssociations(
                clientConfigV7,
                ref dt_detail,
                null,
                null,
                null,
                null,
                null,
                stateId,
                null,
                null,
                null,
                null);

            int Count = 0;
            foreach (RalvoBexStudentCTEProgramAssociation ralvobex_item in studentCTEProgramAssociations)
            {
                if (ralvobex_item.StudentReference.StudentUniqueId == stateId)
                {
                    Count++;
                    DataRow dr1 = dt_lookup.NewRow();
                    dr1 = dt_lookup.NewRow();
                    dr1["Count"] = Count.ToString();
                    dr1["Field"] = "JSON";
                    dr1["Value"] = ralvobex_item.ToJson();
                    dt_lookup.Rows.Add(dr1);
                }
            }
        }
    }

    /// <summary>
    /// Writes discipline actions whose StudentReference id equals stateId.
    /// </summary>
    public static void LookupOneStudentDisciplineActions(
     string stateId,
     Configuration clientConfigV7,
     ref DataTable dt_detail,
     ref DataTable dt_lookup)
    {
        if (stateId != "")
        {
            List<RalvoBexDisciplineAction> platformDisciplineActionList = new List<RalvoBexDisciplineAction>();
            // stateId is the first filter and the other two are null.
            platformDisciplineActionList = QueryDisciplineActions(clientConfigV7, ref dt_detail, stateId, null, null);

            int Count = 0;
            foreach (RalvoBexDisciplineAction ralvobex_disciplineAction in platformDisciplineActionList)
            {
                if (ralvobex_disciplineAction.StudentReference.StudentUniqueId == stateId)
                {
                    Count++;
                    DataRow dr1 = dt_lookup.NewRow();
                    dr1 = dt_lookup.NewRow();
                    dr1["Count"] = Count.ToString();
                    dr1["Field"] = "JSON";
                    dr1["Value"] = ralvobex_disciplineAction.ToJson();
                    dt_lookup.Rows.Add(dr1);
                }
            }
        }
    }

    /// <summary>
    /// Writes the v6 discipline incident associations for one student.
    /// </summary>
    public static void LookupOneStudentDisciplineIncidentAssociations_v6(
      string stateId,
      Configuration clientConfigV7,
      ref DataTable dt_detail,
      ref DataTable dt_lookup)
    {
        if (stateId != "")
        {
            List<RalvoBexStudentDisciplineIncidentAssociation> studentDiscplineIncidentAssociationList = new List<RalvoBexStudentDisciplineIncidentAssociation>();
            // Here stateId is the second filter and the first is null, unlike the helpers that
            // take it first.
            studentDiscplineIncidentAssociationList = QueryStudentDisciplineIncidentAssociation_v6(clientConfigV7, ref dt_detail, null, stateId, null, null);

            int Count = 0;
            foreach (RalvoBexStudentDisciplineIncidentAssociation ralvobex_StudentDiscplineIncidentAssociation in studentDiscplineIncidentAssociationList)
            {
                if (ralvobex_StudentDiscplineIncidentAssociation.StudentReference.StudentUniqueId == stateId)
                {
                    Count++;
                    DataRow dr1 = dt_lookup.NewRow();
                    dr1 = dt_lookup.NewRow();
                    dr1["Count"] = Count.ToString();
                    dr1["Field"] = "JSON";
                    dr1["Value"] = ralvobex_StudentDiscplineIncidentAssociation.ToJson();
                    dt_lookup.Rows.Add(dr1);
                }
            }
        }
    }

    /// <summary>
    /// Follows the same pattern as the incident association lookup and also passes stateId as the
    /// second filter.
    /// </summary>
    public static void LookupOneStudentDisciplineIncidentBehaviorAssociations (
    string stateId,
    Configuration clientConfigV7,
    ref DataTable dt_detail,
    ref DataTable dt_lookup)
    {
        new StudentDisciplineIncidentBehaviorAssociationsApi(clientConfigV7);
        if (stateId != "")
        {
            List<RalvoBexStudentDisciplineIncidentBehaviorAssociation> studentDisciplineIncidentBehaviorAssociationList = new List<RalvoBexStudentDisciplineIncidentBehaviorAssociation>();
            studentDisciplineIncidentBehaviorAssociationList = QueryStudentDisciplineIncidentBehaviorAssociations(clientConfigV7, ref dt_detail, null, stateId, null, null);

            int Count = 0;
            foreach (RalvoBexStudentDisciplineIncidentBehaviorAssociation ralvobex_StudentDiscplineIncidentBehaviorAssociation in studentDisciplineIncidentBehaviorAssociationList)
            {
                if (ralvobex_StudentDiscplineIncidentBehaviorAssociation.StudentReference.StudentUniqueId == stateId)
                {
                    Count++;
                    DataRow dr1 = dt_lookup.NewRow();
                    dr1 = dt_lookup.NewRow();
                    dr1["Count"] = Count.ToString();
                    dr1["Field"] = "JSON";
                    dr1["Value"] = ralvobex_StudentDiscplineIncidentBehaviorAssociation.ToJson();
                    dt_lookup.Rows.Add(dr1);
                }
            }
        }
    }


    /// <summary>
    /// Writes education organization associations whose StudentReference id equals stateId.
    /// </summary>
    public static void LookupOneStudentEducationOrganizationAssociations(
        string stateId,
        Configuration clientConfigV7,
        ref DataTable dt_detail,
        ref DataTable dt_lookup)
    {
        if (stateId != "")
        {
            List<RalvoBexStudentEducationOrganizationAssociation> ralvobex_StudentEducationOrganizationAssociationList = new List<RalvoBexStudentEducationOrganizationAssociation>();
            ralvobex_StudentEducationOrganizationAssociationList = QueryStudentEducationOrganizationAssociations(clientConfigV7, ref dt_detail, stateId, null, null, null);

            int Count = 0;
            foreach (RalvoBexStudentEducationOrganizationAssociation ralvobex_StudentEducationOrganizationAssociation in ralvobex_StudentEducationOrganizationAssociationList)
            {
                if (ralvobex_StudentEducationOrganizationAssociation.StudentReference.StudentUniqueId == stateId)
                {
                    Count++;
                    DataRow dr1 = dt_lookup.NewRow();
                    dr1 = dt_lookup.NewRow();
                    dr1["Count"] = Count.ToString();
                    dr1["Field"] = "JSON";
                    dr1["Value"] = ralvobex_StudentEducationOrganizationAssociation.ToJson();
                    dt_lookup.Rows.Add(dr1);
                }
            }
        }
    }

    /// <summary>
    /// Writes responsibility associations whose StudentReference id equals stateId.
    /// </summary>
    public static void LookupOneStudentEducationOrganizationResponsibleAssociations(
      string stateId,
      Configuration clientConfigV7,
      ref DataTable dt_detail,
      ref DataTable dt_lookup)
    {
        // Unlike most lookups in this class, no empty-string check comes before the query. The
        // query runs for any stateId, and the equality filter alone decides which records are
        // written.
        int Count = 0;
        List<RalvoBexStudentEducationOrganizationResponsibilityAssociation> ralvobex_list = new List<RalvoBexStudentEducationOrganizationResponsibilityAssociation>();
        ralvobex_list = QueryStudentEducationOrganizationResponsibilityAssociations(clientConfigV7, ref dt_detail, stateId, null, null, null, null, null);
        foreach (RalvoBexStudentEducationOrganizationResponsibilityAssociation ralvobex_item in ralvobex_list)
        {
            if (ralvobex_item.StudentReference.StudentUniqueId == stateId)
            {
                Count++;
                DataRow dr1 = dt_lookup.NewRow();
                dr1 = dt_lookup.NewRow();
                dr1["Count"] = Count.ToString();
                dr1["Field"] = "JSON";
                dr1["Value"] = ralvobex_item.ToJson();
                dt_lookup.Rows.Add(dr1);
            }
        }
    }

    /// <summary>
    /// Writes grades for one student.
    /// </summary>
    public static void LookupOneStudentGrades(
    string stateId,
    Configuration clientConfigV7,
    ref DataTable dt_detail,
    ref DataTable dt_lookup)
    {
        if (stateId != "")
        {
            List<RalvoBexGrade> gradeList = new List<RalvoBexGrade>();
            gradeList = QueryGrades(clientConfigV7, ref dt_detail, stateId, null, null, null, null, null);

            int Count = 0;
            foreach (RalvoBexGrade ralvobex_grade in gradeList)
            {
                // Grades carry the student through their section-association reference, so the
                // match reads StudentSectionAssociationReference.StudentUniqueId.
                if (ralvobex_grade.StudentSectionAssociationReference.StudentUniqueId == stateId)
                {
                    Count++;
                    DataRow dr1 = dt_lookup.NewRow();
                    dr1 = dt_lookup.NewRow();
                    dr1["Count"] = Count.ToString();
                    dr1["Field"] = "JSON";
                    dr1["Value"] = ralvobex_grade.ToJson();
                    dt_lookup.Rows.Add(dr1);
                }
            }
        }
    }

    /// <summary>
    /// Writes homeless program associations whose StudentReference id equals stateId.
    /// </summary>
    public static void LookupOneStudentHomelessProgramAssociations(
      string stateId,
      Configuration clientConfigV7,
      ref DataTable dt_detail,
      ref DataTable dt_lookup)
    {
        if (stateId != "")
        {
            List<RalvoBexStudentHomelessProgramAssociation> studentHomelessProgramAssociationList = new List<RalvoBexStudentHomelessProgramAssociation>();
            studentHomelessProgramAssociationList = QueryStudentHomelessProgramAssociations(clientConfigV7, ref dt_detail, stateId, null, null, null, null);

            int Count = 0;
            foreach (RalvoBexStudentHomelessProgramAssociation studentHomelessProgramAssociation in studentHomelessProgramAssociationList)
            {
                if (studentHomelessProgramAssociation.StudentReference.StudentUniqueId == stateId)
                {
                    Count++;
                    DataRow dr1 = dt_lookup.NewRow();
                    dr1 = dt_lookup.NewRow();
                    dr1["Count"] = Count.ToString();
                    dr1["Field"] = "JSON";
                    dr1["Value"] = studentHomelessProgramAssociation.ToJson();
                    dt_lookup.Rows.Add(dr1);
                }
            }
        }
    }

    /// <summary>
    /// Writes language instruction program associations whose StudentReference id equals stateId.
    /// </summary>
    public static void LookupOneStudentLanguageInstructionProgramAssociations(
      string stateId,
      Configuration clientConfigV7,
      ref DataTable dt_detail,
      ref DataTable dt_lookup)
    {
        if (stateId != "")
        {
            List<RalvoBexStudentLanguageInstructionProgramAssociation> ralvoBexStudentLanguageInstructionProgramAssociationList = new List<RalvoBexStudentLanguageInstructionProgramAssociation>();
            ralvoBexStudentLanguageInstructionProgramAssociationList = QueryStudentLanguageInstructionProgramAssociations(clientConfigV7, ref dt_detail, stateId, null, null, null, null);

            int Count = 0;
            foreach (RalvoBexStudentLanguageInstructionProgramAssociation ralvoBexStudentLanguageInstructionProgramAssociation in ralvoBexStudentLanguageInstructionProgramAssociationList)
            {
                if (ralvoBexStudentLanguageInstructionProgramAssociation.StudentReference.StudentUniqueId == stateId)
                {
                    Count++;
                    DataRow dr1 = dt_lookup.NewRow();
                    dr1 = dt_lookup.NewRow();
                    dr1["Count"] = Count.ToString();
                    dr1["Field"] = "JSON";
                    dr1["Value"] = ralvoBexStudentLanguageInstructionProgramAssociation.ToJson();
                    dt_lookup.Rows.Add(dr1);
                }
            }
        }
    }

    /// <summary>
    /// Fills two tables. Each matching association goes to dt_parent_association_lookup, and each
    /// distinct parent it references is looked up once through LookupOneParent_v6 into
    /// dt_parent_lookup. The detail table is shared with those calls.
    /// </summary>
    public static void LookupOneStudentParentAssociations_and_parents_v6(
        string stateId,
        Configuration clientConfigV7,
        ref DataTable dt_detail,
        ref DataTable dt_parent_association_lookup,
        ref DataTable dt_parent_lookup)
    {
        if (stateId != "")
        {
            List<RalvoBexStudentParentAssociation> parentAssociationList = new List<RalvoBexStudentParentAssociation>();
            // stateId is the first of eleven filters; the other ten are null.
            parentAssociationList = QueryStudentParentAssociations_v6(clientConfigV7, ref dt_detail, stateId, null, null, null, null, null, null, null, null, null, null);

            int Count = 0;
            // Parent ids already looked up in this call. It keeps a parent named by several
            // associations from being fetched and written more than once.
            List<string> ParentUniqueIds = new List<string>();
            foreach (RalvoBexStudentParentAssociation ralvobex_parentAssociation in parentAssociationList)
            {
                if (ralvobex_parentAssociation.StudentReference.StudentUniqueId == stateId)
                {
                    Count++;
                    DataRow dr1 = dt_parent_association_lookup.NewRow();
                    dr1 = dt_parent_association_lookup.NewRow();
                    dr1["Count"] = Count.ToString();
                    dr1["Field"] = "JSON";
                    dr1["Value"] = ralvobex_parentAssociation.ToJson();
                    dt_parent_association_lookup.Rows.Add(dr1);

                    // Example: two associations to parent A give two association rows but only one
                    // parent lookup. Each LookupOneParent_v6 call has its own counter, so Count in
                    // dt_parent_lookup starts at 1 again for every parent.
                    if (!ParentUniqueIds.Contains(ralvobex_parentAssociation.ParentReference.ParentUniqueId.ToString()))
                    {
                        ParentUniqueIds.Add(ralvobex_parentAssociation.ParentReference.ParentUniqueId.ToString());
                        LookupOneParent_v6(ralvobex_parentAssociation.ParentReference.ParentUniqueId.ToString(), clientConfigV7, ref dt_detail, ref dt_parent_lookup);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Unlike the lookups above, this writes every record the query returns, with no unique-id
    /// check, so Count equals the record's position in the result.
    /// </summary>
    public static void LookupOneStudentProgramAssociations(
     string stateId,
      Configuration clientConfigV7,
      ref DataTable dt_detail,
      ref DataTable dt_lookup)
    {
        if (stateId != "")
        {
            List<RalvoBexStudentProgramAssociation> ralvobex_StudentProgramAssociationList = new List<RalvoBexStudentProgramAssociation>();
            ralvobex_StudentProgramAssociationList = QueryStudentProgramAssociations(clientConfigV7, ref dt_detail, stateId, null, null, null);

            int Count = 0;
            foreach (RalvoBexStudentProgramAssociation ralvobex_StudentProgramAssociation in ralvobex_StudentProgramAssociationList)
            {
                Count++;
                DataRow dr1 = dt_lookup.NewRow();
                dr1 = dt_lookup.NewRow();
                dr1["Count"] = Count.ToString();
                dr1["Field"] = "JSON";
                dr1["Value"] = ralvobex_StudentProgramAssociation.ToJson();
                dt_lookup.Rows.Add(dr1);
            }
        }
    }

    /// <summary>
    /// The list and loop variable names say program association, but they hold RalvoBexStudent records.
    /// Every returned record is written without filtering.
    /// </summary>
    public static void LookupOneStudents(
    string stateId,
    Configuration clientConfigV7,
    ref DataTable dt_detail,
    ref DataTable dt_lookup)
    {
        if (stateId != "")
        {
            List<RalvoBexStudent> ralvobex_StudentProgramAssociationList = new List<RalvoBexStudent>();
                // stateId is the first of twelve filters; the other eleven are null.
                ralvobex_StudentProgramAssociationList = QueryStudents(clientConfigV7,ref dt_detail,stateId,
                    null,null,null,null,null,null,null,null,null,null,null);

            int Count = 0;
            foreach (RalvoBexStudent ralvobex_StudentProgramAssociation in ralvobex_StudentProgramAssociationList)
            {
                Count++;
                DataRow dr1 = dt_lookup.NewRow();
                dr1 = dt_lookup.NewRow();
                dr1["Count"] = Count.ToString();
                dr1["Field"] = "JSON";
                dr1["Value"] = ralvobex_StudentProgramAssociation.ToJson();
                dt_lookup.Rows.Add(dr1);
            }
        }
    }

    /// <summary>
    /// Writes every school association the query returns, numbered in query order, with no id check
    /// after the query.
    /// </summary>
    public static void LookupOneStudentSchoolAssociations(
      string stateId,
      Configuration clientConfigV7,
      ref DataTable dt_detail,
      ref DataTable dt_lookup)
    {
        if (stateId != "")
        {
            List<RalvoBexStudentSchoolAssociation> ralvobex_StudentSchoolAssociationList = new List<RalvoBexStudentSchoolAssociation>();
            ralvobex_StudentSchoolAssociationList = QueryStudentSchoolAssociations(clientConfigV7, ref dt_detail, stateId, null, null, null, null, null);

            int Count = 0;
            foreach (RalvoBexStudentSchoolAssociation ralvobex_StudentSchoolAssociation in ralvobex_StudentSchoolAssociationList)
            {
                Count++;
                DataRow dr1 = dt_lookup.NewRow();
                dr1 = dt_lookup.NewRow();
                dr1["Count"] = Count.ToString();
                dr1["Field"] = "JSON";
                dr1["Value"] = ralvobex_StudentSchoolAssociation.ToJson();
                dt_lookup.Rows.Add(dr1);
            }
        }
    }

    /// <summary>
    /// Writes every food service program association the query returns, with no id check after the
    /// query.
    /// </summary>
    public static void LookupOneStudentSchoolFoodServiceProgramAssociations(
    string stateId,
    Configuration clientConfigV7,
    ref DataTable dt_detail,
    ref DataTable dt_lookup)
    {
        if (stateId != "")
        {
            List<RalvoBexStudentSchoolFoodServiceProgramAssociation> ralvobex_StudentSchoolFoodServiceProgramAssociationList = new List<RalvoBexStudentSchoolFoodServiceProgramAssociation>();
            ralvobex_StudentSchoolFoodServiceProgramAssociationList = QueryStudentSchoolFoodServiceProgramAssociations(clientConfigV7, ref dt_detail, stateId, null, null, null, null);

            int Count = 0;
            foreach (RalvoBexStudentSchoolFoodServiceProgramAssociation ralvobex_StudentSchoolFoodServiceProgramAssociation in ralvobex_StudentSchoolFoodServiceProgramAssociationList)
            {
                Count++;
                DataRow dr1 = dt_lookup.NewRow();
                dr1 = dt_lookup.NewRow();
                dr1["Count"] = Count.ToString();
                dr1["Field"] = "JSON";
                dr1["Value"] = ralvobex_StudentSchoolFoodServiceProgramAssociation.ToJson();
                dt_lookup.Rows.Add(dr1);
            }
        }
    }

    /// <summary>
    /// Writes every section association the query returns, with no id check; stateId is the first
    /// of seven filters.
    /// </summary>
    public static void LookupOneStudentSectionAssociations(
    string stateId,
    Configuration clientConfigV7,
    ref DataTable dt_detail,
    ref DataTable dt_lookup)
    {
        if (stateId != "")
        {
            List<RalvoBexStudentSectionAssociation> ralvobex_StudentSectionAssociationList = new List<RalvoBexStudentSectionAssociation>();
            ralvobex_StudentSectionAssociationList = QueryStudentSectionAssociations(clientConfigV7, ref dt_detail, stateId, null, null, null, null, null, null);

            int Count = 0;
            foreach (RalvoBexStudentSectionAssociation ralvobex_StudentSectionAssociation in ralvobex_StudentSectionAssociationList)
            {
                Count++;
                DataRow dr1 = dt_lookup.NewRow();
                dr1 = dt_lookup.NewRow();
                dr1["Count"] = Count.ToString();
                dr1["Field"] = "JSON";
                dr1["Value"] = ralvobex_StudentSectionAssociation.ToJson();
                dt_lookup.Rows.Add(dr1);
            }
        }
    }

    /// <summary>
    /// There is no empty-string guard. The query runs for any stateId, and a record is kept only
    /// when its StudentReference.StudentUniqueId equals stateId.
    /// </summary>
    public static void LookupOneStudentSpecialEducationProgramAssociations(
     string stateId,
     Configuration clientConfigV7,
     ref DataTable dt_detail,
     ref DataTable dt_lookup)
    {
        int Count = 0;
        List<RalvoBexStudentSpecialEducationProgramAssociation> studentSpecialEducationProgramAssociationList = new List<RalvoBexStudentSpecialEducationProgramAssociation>();
        studentSpecialEducationProgramAssociationList = QueryStudentSpecialEducationProgramAssociations(clientConfigV7, ref dt_detail, stateId, null, null, null, null, null);
        foreach (RalvoBexStudentSpecialEducationProgramAssociation ralvobex_StudentSpecialEducationProgramAssociation in studentSpecialEducationProgramAssociationList)
        {
            if (ralvobex_StudentSpecialEducationProgramAssociation.StudentReference.StudentUniqueId == stateId)
            {
                Count++;
                DataRow dr1 = dt_lookup.NewRow();
                dr1 = dt_lookup.NewRow();
                dr1["Count"] = Count.ToString();
                dr1["Field"] = "JSON";
                dr1["Value"] = ralvobex_StudentSpecialEducationProgramAssociation.ToJson();
                dt_lookup.Rows.Add(dr1);
            }
        }
    }

    /// <summary>
    /// Uses the v6 eligibility association type brought in by the alias at the top of the file.
    /// Like the special education lookup, it has no empty-string guard and keeps only exact student
    /// id matches.
    /// </summary>
    public static void LookupOneStudentSpecialEducationProgramEligibilityAssociations_v6(
     string stateId,
     Configuration clientConfigV7,
     ref DataTable dt_detail,
     ref DataTable dt_lookup)
    {
        int Count = 0;
        List<RalvoBexXSpecialEducationEligibilityStudentSpecialEducationProgramEligibilityAssociation> studentdEligibility_list = new List<RalvoBexXSpecialEducationEligibilityStudentSpecialEducationProgramEligibilityAssociation>();
        // stateId is the first of five filters; the other four are null.
        studentdEligibility_list = QueryStudentSpecialEducationProgramEligibilityAssociations_v6(clientConfigV7, ref dt_detail, stateId, null, null, null, null);
        foreach (RalvoBexXSpecialEducationEligibilityStudentSpecialEducationProgramEligibilityAssociation sped_eligibility in studentdEligibility_list)
        {
            if (sped_eligibility.StudentReference.StudentUniqueId == stateId)
            {
                Count++;
                DataRow dr1 = dt_lookup.NewRow();
                dr1 = dt_lookup.NewRow();
                dr1["Count"] = Count.ToString();
                dr1["Field"] = "JSON";
                dr1["Value"] = sped_eligibility.ToJson();
                dt_lookup.Rows.Add(dr1);
            }
        }
    }
}
