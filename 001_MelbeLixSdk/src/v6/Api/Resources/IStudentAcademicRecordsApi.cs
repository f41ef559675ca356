using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models;
using MelbeLix.Sdk.v6.Models.Resources;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using RestSharp;
using Polly;

namespace MelbeLix.Sdk.v6.Api.Resources
{
    /// <summary>
    /// Contract for the student academic record resource. Every operation comes in four forms:
    /// blocking or asynchronous, and either just the payload or the payload wrapped in ApiResponse
    /// with the HTTP details. All four forms of one operation take the same parameters in the same
    /// order, so a change to one signature has to be copied to the other three. The asynchronous
    /// members below the blocking ones follow the same order as the blocking list. Implementers
    /// also pick up the IApiAccessor members.
    /// </summary>
    public interface IStudentAcademicRecordsApi : IApiAccessor
    {
        /// <summary>
        /// Removes one record by its resource id, not by its natural key. ifMatch defaults to null,
        /// so a caller that leaves it out sends no ETag to compare against. When given, it should
        /// be the ETag from an earlier read of the same record. This form returns nothing, so a
        /// caller who needs the status code or headers should use the WithHttpInfo form instead.
        /// </summary>
        void DeleteStudentAcademicRecordById (string id, string ifMatch = null);

        /// <summary>
        /// Same delete as above, but the result is wrapped in ApiResponse of Object so the caller
        /// can read the status code and headers. Because the body is typed as Object, no record
        /// content comes back from this call.
        /// </summary>
        ApiResponse<Object> DeleteStudentAcademicRecordByIdWithHttpInfo (string id, string ifMatch = null);

        /// <summary>
        /// Lists records that have been deleted, as tracked-change entries, so that a synchronizing
        /// client can remove its local copies. The min and max change versions bound the window
        /// being read. A client that keeps the highest version it has processed can pass it back as
        /// the next minimum. offset and limit page through a long list, and every argument defaults
        /// to null. A snapshotIdentifier asks for results that match one fixed snapshot, so it
        /// should stay the same across every page of a single pass.
        /// </summary>
        List<TrackedChangesRalvoBexStudentAcademicRecordDelete> DeletesStudentAcademicRecords (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Same deletion feed as the previous member, wrapped in ApiResponse. This is the form to
        /// use when totalCount is true, because the count arrives in the Total-Count response
        /// header, and only the ApiResponse form exposes headers. The plain-list form has no way to
        /// return it.
        /// </summary>
        ApiResponse<List<TrackedChangesRalvoBexStudentAcademicRecordDelete>> DeletesStudentAcademicRecordsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Search by example. Any filter left null is not supplied as a match condition, and any
        /// filter that is set narrows the results. The parameters follow the resource's property
        /// list: paging and change-version bounds first, then key parts (term, organization, school
        /// year, student), then descriptors and measures, and snapshotIdentifier last. Because they
        /// are optional and positional, callers should pass them by name. Inserting or reordering a
        /// parameter silently shifts every positional call. The credit and grade filters are
        /// double?, so matching on them depends on an exact floating-point value. For example, a
        /// conversion factor of 1/6 stored as 0.16667 will not match 0.166666.
        /// projectedGraduationDate is a DateTime?, and only its date part is meaningful.
        /// </summary>
        List<RalvoBexStudentAcademicRecord> GetStudentAcademicRecords (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string termDescriptor = null, int? educationOrganizationId = null, int? schoolYear = null, string studentUniqueId = null, string cumulativeEarnedCreditTypeDescriptor = null, string cumulativeAttemptedCreditTypeDescriptor = null, string sessionEarnedCreditTypeDescriptor = null, string sessionAttemptedCreditTypeDescriptor = null, double? cumulativeAttemptedCreditConversion = null, double? cumulativeAttemptedCredits = null, double? cumulativeEarnedCreditConversion = null, double? cumulativeEarnedCredits = null, double? cumulativeGradePointAverage = null, double? cumulativeGradePointsEarned = null, string gradeValueQualifier = null, string id = null, DateTime? projectedGraduationDate = null, double? sessionAttemptedCreditConversion = null, double? sessionAttemptedCredits = null, double? sessionEarnedCreditConversion = null, double? sessionEarnedCredits = null, double? sessionGradePointAverage = null, double? sessionGradePointsEarned = null, string snapshotIdentifier = null);

        /// <summary>
        /// Same search, wrapped in ApiResponse for headers and status. Keep its parameter list
        /// identical to the plain form above and to both asynchronous forms. The Total-Count header
        /// produced when totalCount is true is visible only here and in the asynchronous
        /// WithHttpInfo form.
        /// </summary>
        ApiResponse<List<RalvoBexStudentAcademicRecord>> GetStudentAcademicRecordsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string termDescriptor = null, int? educationOrganizationId = null, int? schoolYear = null, string studentUniqueId = null, string cumulativeEarnedCreditTypeDescriptor = null, string cumulativeAttemptedCreditTypeDescriptor = null, string sessionEarnedCreditTypeDescriptor = null, string sessionAttemptedCreditTypeDescriptor = null, double? cumulativeAttemptedCreditConversion = null, double? cumulativeAttemptedCredits = null, double? cumulativeEarnedCreditConversion = null, double? cumulativeEarnedCredits = null, double? cumulativeGradePointAverage = null, double? cumulativeGradePointsEarned = null, string gradeValueQualifier = null, string id = null, DateTime? projectedGraduationDate = null, double? sessionAttemptedCreditConversion = null, double? sessionAttemptedCredits = null, double? sessionEarnedCreditConversion = null, double? sessionEarnedCredits = null, double? sessionGradePointAverage = null, double? sessionGradePointsEarned = null, string snapshotIdentifier = null);

        /// <summary>
        /// Reads one record by its resource id. ifNoneMatch lets a caller skip downloading a record
        /// it already holds. On a 304 there is no record body to return, so callers passing an ETag
        /// must be ready for an empty result rather than a record. snapshotIdentifier pins the read
        /// to the same snapshot used for any related list calls.
        /// </summary>
        RalvoBexStudentAcademicRecord GetStudentAcademicRecordsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Same by-id read, wrapped in ApiResponse. Use this form when ifNoneMatch is set, so that
        /// the status code shows the difference between "unchanged" and "found", and so that the
        /// new ETag can be read for a later conditional update.
        /// </summary>
        ApiResponse<RalvoBexStudentAcademicRecord> GetStudentAcademicRecordsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Lists natural-key changes, as tracked-change entries carrying old and new key values. A
        /// synchronizing client needs these to move a local copy to its new key instead of treating
        /// the change as a delete followed by an insert. The paging and version-window rules match
        /// the deletion feed. Reading deletes, key changes and current records over the same
        /// version window and snapshot keeps the three lists consistent with each other.
        /// </summary>
        List<TrackedChangesRalvoBexStudentAcademicRecordKeyChange> KeyChangesStudentAcademicRecords (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Key-change feed wrapped in ApiResponse, for the Total-Count header and status code.
        /// </summary>
        ApiResponse<List<TrackedChangesRalvoBexStudentAcademicRecordKeyChange>> KeyChangesStudentAcademicRecordsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Upsert keyed on the natural key inside the record, not on the resource id, so the
        /// record's key properties must be filled in. Optional properties left null on the object
        /// describe the record as having no value for them. No result is returned.
        /// </summary>
        void PostStudentAcademicRecord (RalvoBexStudentAcademicRecord studentAcademicRecord);

        /// <summary>
        /// Upsert wrapped in ApiResponse. The status code and headers are the only way to tell
        /// whether this call created a record or updated an existing one.
        /// </summary>
        ApiResponse<Object> PostStudentAcademicRecordWithHttpInfo (RalvoBexStudentAcademicRecord studentAcademicRecord);

        /// <summary>
        /// Full replacement addressed by resource id, so properties left null on the record are
        /// part of the replacement. id selects the target. When ifMatch is given, it makes the
        /// update conditional on the record being unchanged since it was read, so an earlier 412
        /// response should lead to a fresh read, not a blind retry with the same ETag.
        /// </summary>
        void PutStudentAcademicRecord (string id, RalvoBexStudentAcademicRecord studentAcademicRecord, string ifMatch = null);

        /// <summary>
        /// Same replacement, wrapped in ApiResponse so the caller can see a 404 or 412 and read the
        /// new ETag.
        /// </summary>
        ApiResponse<Object> PutStudentAcademicRecordWithHttpInfo (string id, RalvoBexStudentAcademicRecord studentAcademicRecord, string ifMatch = null);

        /// <summary>
        /// Asynchronous form of the delete by id. Apart from the returned Task it has the same
        /// arguments and behaviour as the blocking form.
        /// </summary>
        Task DeleteStudentAcademicRecordByIdAsync (string id, string ifMatch = null);

        /// <summary>
        /// Asynchronous delete with the HTTP details. The awaited value is ApiResponse of Object,
        /// which carries no record content.
        /// </summary>
        Task<ApiResponse<Object>> DeleteStudentAcademicRecordByIdAsyncWithHttpInfo (string id, string ifMatch = null);

        /// <summary>
        /// Asynchronous deletion feed with the same window and paging arguments as the blocking
        /// form. When paging with await, keep snapshotIdentifier fixed across all pages of one
        /// pass.
        /// </summary>
        Task<List<TrackedChangesRalvoBexStudentAcademicRecordDelete>> DeletesStudentAcademicRecordsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Asynchronous deletion feed wrapped in ApiResponse. This is the asynchronous place to
        /// read Total-Count.
        /// </summary>
        Task<ApiResponse<List<TrackedChangesRalvoBexStudentAcademicRecordDelete>>> DeletesStudentAcademicRecordsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves specific resources using the resource's property values (using the \&quot;Get\&quot; pattern).  This GET operation retrieves a resource by the specified resource identifier.
        /// </summary>
        /// <remarks>
        /// This GET operation provides access to resources using the \&quot;Get\&quot; search pattern. The values of any properties of the resource that are specified will be used to return all matching results (if it exists).
        /// </remarks>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="termDescriptor">The identifier for type of reporting term.  This value is from the RalvoBex \&quot;TermDescriptor\&quot; value set.  This value identifies the calendar term upon which credits were earned by this student. Some credit values are reported separately for each term. (optional)</param>
        /// <param name="educationOrganizationId">An educational entity such as a district, school, music ensemble, etc which the person has any relationship with.  It could be a state employment agency, school, postsecondary institution, an educational service center, etc  id has been provided for ralvobex resources to be able to refer to the real instances of these entities in the real world. Some of these e.g. districts can be established by all state educational agencies. For entities e.g. college which can provide UISs when they are foreign or international (non-US). A pseudo id needs to be made up by the sender. distinguish domestic remote campuses sites from horizontally autonomous institutions with their own UISs which are not genuine remote campuses e.g. community colleges (2-year) having an extensionCampus program agreement with 4-yr colleges/universities, will not have a correspondent organization in EdOrg hierarchy. Individual students who are enrolled in colleges/universities as remote campuses SHOULD be potentially associated with both the remote campus (StudentSchoolData) and the containing college/university (StudentSectionTranscript). (optional)</param>
        /// <param name="schoolYear">The full school year. (optional)</param>
        /// <param name="studentUniqueId">A unique alphanumeric code assigned to a student. (optional)</param>
        /// <param name="cumulativeEarnedCreditTypeDescriptor">The identifier for type of credit/point earned by the student for a course at the completion of the term; according to the local education agency. This value is from the RalvoBex \&quot;CreditDescriptor\&quot; value set. (optional)</param>
        /// <param name="cumulativeAttemptedCreditTypeDescriptor">The identifier for type of credit/point attempted (i.e., earned plus credit/point not earned) by the student for a course at the completion of the term; according to the local education agency. This value is from the e \&quot;CreditDescriptor\&quot; value set. (optional)</param>
        /// <param name="sessionEarnedCreditTypeDescriptor">The identifier for type of credit/point earned by the student for a course at the completion of the term; according to the local education agency. This value is from the RalvoBex \&quot;CreditDescriptor\&quot; value set. (optional)</param>
        /// <param name="sessionAttemptedCreditTypeDescriptor">The identifier for type of credit/point attempted (i.e., earned plus credit/point not earned) by the student for a course at the completion of the term; according to the local education agency. This value is from the e \&quot;CreditDescriptor\&quot; value set. (optional)</param>
        /// <param name="cumulativeAttemptedCreditConversion">Conversion factor used to convert cumulative attempted credits to Carnegie units.  A credit conversion factor of 0.16667 (1/6) may be used to convert cumulative attempted semester credits to Carnegie units, since a carnegie unit is based on &lt;strong&gt;annual&lt;/strong&gt; instructional hours.  Refer to the StudentSectionAttendanceEvent.educationalEnvironmentType metadata for values and definitions.  A credit conversion factor of 0.25 (1/4) may be used to convert cumulative attempted quarter credits to Carnegie units. (optional)</param>
        /// <param name="cumulativeAttemptedCredits">Credit/point value attempted by the student (i.e., earned plus credit/point not earned) as of the schoolYear for which this record was reported. (optional)</param>
        /// <param name="cumulativeEarnedCreditConversion">Conversion factor used to convert cumulative earned credits to Carnegie units.  A credit conversion factor of 0.16667 (1/6) may be used to convert cumulative earned semester credits to Carnegie units, since a carnegie unit is based on &lt;strong&gt;annual&lt;/strong&gt; instructional hours.  Refer to the StudentSectionAttendanceEvent.educationalEnvironmentType metadata for values and definitions.  A credit conversion factor of 0.25 (1/4) may be used to convert cumulative earned quarter credits to Carnegie units. (optional)</param>
        /// <param name="cumulativeEarnedCredits">Credit/point value earned by the student as of the schoolYear for which this record was reported. (optional)</param>
        /// <param name="cumulativeGradePointAverage">Cumulative grade point average (GPA).  If there are multiple GPAs for the student record at the time of snapshot, the overall GPA or weighted GPA is reported.  For students in high school (grades 9-12) by the fall 2015 collection, this value must be unweighted, on a 4.0 scale.  Local education agencies may also report weighted GPAs on a scale other than 4.0 for high school students (grades 9-12) within the record. Please include which scale is being reported within the gradeValueDescriptor property.  Local education agencies reporting grade levels prior to grade 9 should also report cumulativeGradePointAverage. (optional)</param>
        /// <param name="cumulativeGradePointsEarned">Cumulative grade point value earned by the student as of the schoolYear for which this record was reported. (optional)</param>
        /// <param name="gradeValueQualifier">Indicates the meaning of the value provided for the gradeValueDescriptor.  Typically will be used with percentages, numbers, and other values that may not be clearly understood without a qualifier.  For example, if a gradeValueDescriptor mapping is used, it may denote &quot;Superior&quot; is a GPA value 4.0 or higher. (optional)</param>
        /// <param name="id">The unique identifier for the StudentAcademicRecord. (optional)</param>
        /// <param name="projectedGraduationDate">The projected graduation date (YYYY-MM-DD) for a student, planned according to his/her attendance patterns and the school â€™s graduation policies.  This date may be calculated using the current number of credits in tandem with a student's projected performance, credit accumulation, etc. (optional)</param>
        /// <param name="sessionAttemptedCreditConversion">Conversion factor used to convert session attempted credits to Carnegie units.  A credit conversion factor of 0.16667 (1/6) may be used to convert session attempted semester credits to Carnegie units, since a carnegie unit is based on &lt;strong&gt;annual&lt;/strong&gt; instructional hours.  Refer to the StudentSectionAttendanceEvent.educationalEnvironmentType metadata for values and definitions.  A credit conversion factor of 0.25 (1/4) may be used to convert session attempted quarter credits to Carnegie units. (optional)</param>
        /// <param name="sessionAttemptedCredits">Credit/point value attempted by the student (i.e., earned plus credit/point not earned) for the term; according to the local education agency. The credits can be in any form that is worked out (e.g., number of credits, percent of credits earned). Currently, sessionAttemptedCredit values are reported separately for each term.  There are plans to report what the student attempted by discipline for the year in the future. (optional)</param>
        /// <param name="sessionEarnedCreditConversion">Conversion factor used to convert session earned credits to Carnegie units.  A credit conversion factor of 0.16667 (1/6) may be used to convert session earned semester credits to Carnegie units, since a carnegie unit is based on &lt;strong&gt;annual&lt;/strong&gt; instructional hours.  Refer to the StudentSectionAttendanceEvent.educationalEnvironmentType metadata for values and definitions.  A credit conversion factor of 0.25 (1/4) may be used to convert session earned quarter credits to Carnegie units. (optional)</param>
        /// <param name="sessionEarnedCredits">Credit/point value earned by the student for the term; according to the local education agency. Currently, sessionEarnedCredit values are reported separately for each term. (optional)</param>
        /// <param name="sessionGradePointAverage">Session grade point average indicating the term; according to the local education agency. Please note that at this time, the fallSemester descriptor value is used to report the end of year, cumulative marks. Currently, sessionGradePointAverage values are reported separately for each term.  There are plans to report what the student attempted by discipline for the year in the future. (optional)</param>
        /// <param name="sessionGradePointsEarned">Grade point value earned by the student for the term; according to the local education agency. Currently, sessionGradePointsEarned values are reported separately for each term.  There are plans to report what the student attempted by discipline for the year in the future. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot identifier obtained from system version that all resources should match, if available. (optional)</param>
        /// <returns>List&lt;RalvoBexStudentAcademicRecord&gt;</returns>
        Task<List<RalvoBexStudentAcademicRecord>> GetStudentAcademicRecordsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string termDescriptor = null, int? educationOrganizationId = null, int? schoolYear = null, string studentUniqueId = null, string cumulativeEarnedCreditTypeDescriptor = null, string cumulativeAttemptedCreditTypeDescriptor = null, string sessionEarnedCreditTypeDescriptor = null, string sessionAttemptedCreditTypeDescriptor = null, double? cumulativeAttemptedCreditConversion = null, double? cumulativeAttemptedCredits = null, double? cumulativeEarnedCreditConversion = null, double? cumulativeEarnedCredits = null, double? cumulativeGradePointAverage = null, double? cumulativeGradePointsEarned = null, string gradeValueQualifier = null, string id = null, DateTime? projectedGraduationDate = null, double? sessionAttemptedCreditConversion = null, double? sessionAttemptedCredits = null, double? sessionEarnedCreditConversion = null, double? sessionEarnedCredits = null, double? sessionGradePointAverage = null, double? sessionGradePointsEarned = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves specific resources using the resource's property values (using the \&quot;Get\&quot; pattern).  This GET operation retrieves a resource by the specified resource identifier.
        /// </summary>
        /// <remarks>
        /// This GET operation provides access to resources using the \&quot;Get\&quot; search pattern. The values of any properties of the resource that are specified will be used to return all matching results (if it exists).
        /// </remarks>
        /// <param name="offset">Indicates how many items should be skipped before returning results. (optional)</param>
        /// <param name="limit">Indicates the maximum number of items that should be returned in the results. (optional)</param>
        /// <param name="minChangeVersion">Used in synchronization to set sequence minimum ChangeVersion (optional)</param>
        /// <param name="maxChangeVersion">Used in synchronization to set sequence maximum ChangeVersion (optional)</param>
        /// <param name="totalCount">Indicates if the total number of items available should be returned in the &#39;Total-Count&#39; header of the response.  If set to false, &#39;Total-Count&#39; header will not be provided. (optional, default to false)</param>
        /// <param name="termDescriptor">The identifier for type of reporting term.  This value is from the RalvoBex \&quot;TermDescriptor\&quot; value set.  This value identifies the calendar term upon which credits were earned by this student. Some credit values are reported separately for each term. (optional)</param>
        /// <param name="educationOrganizationId">An educational entity such as a district, school, music ensemble, etc which the person has any relationship with.  It could be a state employment agency, school, postsecondary institution, an educational service center, etc  id has been provided for ralvobex resources to be able to refer to the real instances of these entities in the real world. Some of these e.g. districts can be established by all state educational agencies. For entities e.g. college which can provide UISs when they are foreign or international (non-US). A pseudo id needs to be made up by the sender. distinguish domestic remote campuses sites from horizontally autonomous institutions with their own UISs which are not genuine remote campuses e.g. community colleges (2-year) having an extensionCampus program agreement with 4-yr colleges/universities, will not have a correspondent organization in EdOrg hierarchy. Individual students who are enrolled in colleges/universities as remote campuses SHOULD be potentially associated with both the remote campus (StudentSchoolData) and the containing college/university (StudentSectionTranscript). (optional)</param>
        /// <param name="schoolYear">The full school year. (optional)</param>
        /// <param name="studentUniqueId">A unique alphanumeric code assigned to a student. (optional)</param>
        /// <param name="cumulativeEarnedCreditTypeDescriptor">The identifier for type of credit/point earned by the student for a course at the completion of the term; according to the local education agency. This value is from the RalvoBex \&quot;CreditDescriptor\&quot; value set. (optional)</param>
        /// <param name="cumulativeAttemptedCreditTypeDescriptor">The identifier for type of credit/point attempted (i.e., earned plus credit/point not earned) by the student for a course at the completion of the term; according to the local education agency. This value is from the e \&quot;CreditDescriptor\&quot; value set. (optional)</param>
        /// <param name="sessionEarnedCreditTypeDescriptor">The identifier for type of credit/point earned by the student for a course at the completion of the term; according to the local education agency. This value is from the RalvoBex \&quot;CreditDescriptor\&quot; value set. (optional)</param>
        /// <param name="sessionAttemptedCreditTypeDescriptor">The identifier for type of credit/point attempted (i.e., earned plus credit/point not earned) by the student for a course at the completion of the term; according to the local education agency. This value is from the e \&quot;CreditDescriptor\&quot; value set. (optional)</param>
        /// <param name="cumulativeAttemptedCreditConversion">Conversion factor used to convert cumulative attempted credits to Carnegie units.  A credit conversion factor of 0.16667 (1/6) may be used to convert cumulative attempted semester credits to Carnegie units, since a carnegie unit is based on &lt;strong&gt;annual&lt;/strong&gt; instructional hours.  Refer to the StudentSectionAttendanceEvent.educationalEnvironmentType metadata for values and definitions.  A credit conversion factor of 0.25 (1/4) may be used to convert cumulative attempted quarter credits to Carnegie units. (optional)</param>
        /// <param name="cumulativeAttemptedCredits">Credit/point value attempted by the student (i.e., earned plus credit/point not earned) as of the schoolYear for which this record was reported. (optional)</param>
        /// <param name="cumulativeEarnedCreditConversion">Conversion factor used to convert cumulative earned credits to Carnegie units.  A credit conversion factor of 0.16667 (1/6) may be used to convert cumulative earned semester credits to Carnegie units, since a carnegie unit is based on &lt;strong&gt;annual&lt;/strong&gt; instructional hours.  Refer to the StudentSectionAttendanceEvent.educationalEnvironmentType metadata for values and definitions.  A credit conversion factor of 0.25 (1/4) may be used to convert cumulative earned quarter credits to Carnegie units. (optional)</param>
        /// <param name="cumulativeEarnedCredits">Credit/point value earned by the student as of the schoolYear for which this record was reported. (optional)</param>
        /// <param name="cumulativeGradePointAverage">Cumulative grade point average (GPA).  If there are multiple GPAs for the student record at the time of snapshot, the overall GPA or weighted GPA is reported.  For students in high school (grades 9-12) by the fall 2015 collection, this value must be unweighted, on a 4.0 scale.  Local education agencies may also report weighted GPAs on a scale other than 4.0 for high school students (grades 9-12) within the record. Please include which scale is being reported within the gradeValueDescriptor property.  Local education agencies reporting grade levels prior to grade 9 should also report cumulativeGradePointAverage. (optional)</param>
        /// <param name="cumulativeGradePointsEarned">Cumulative grade point value earned by the student as of the schoolYear for which this record was reported. (optional)</param>
        /// <param name="gradeValueQualifier">Indicates the meaning of the value provided for the gradeValueDescriptor.  Typically will be used with percentages, numbers, and other values that may not be clearly understood without a qualifier.  For example, if a gradeValueDescriptor mapping is used, it may denote &quot;Superior&quot; is a GPA value 4.0 or higher. (optional)</param>
        /// <param name="id">The unique identifier for the StudentAcademicRecord. (optional)</param>
        /// <param name="projectedGraduationDate">The projected graduation date (YYYY-MM-DD) for a student, planned according to his/her attendance patterns and the school â€™s graduation policies.  This date may be calculated using the current number of credits in tandem with a student's projected performance, credit accumulation, etc. (optional)</param>
        /// <param name="sessionAttemptedCreditConversion">Conversion factor used to convert session attempted credits to Carnegie units.  A credit conversion factor of 0.16667 (1/6) may be used to convert session attempted semester credits to Carnegie units, since a carnegie unit is based on &lt;strong&gt;annual&lt;/strong&gt; instructional hours.  Refer to the StudentSectionAttendanceEvent.educationalEnvironmentType metadata for values and definitions.  A credit conversion factor of 0.25 (1/4) may be used to convert session attempted quarter credits to Carnegie units. (optional)</param>
        /// <param name="sessionAttemptedCredits">Credit/point value attempted by the student (i.e., earned plus credit/point not earned) for the term; according to the local education agency. The credits can be in any form that is worked out (e.g., number of credits, percent of credits earned). Currently, sessionAttemptedCredit values are reported separately for each term.  There are plans to report what the student attempted by discipline for the year in the future. (optional)</param>
        /// <param name="sessionEarnedCreditConversion">Conversion factor used to convert session earned credits to Carnegie units.  A credit conversion factor of 0.16667 (1/6) may be used to convert session earned semester credits to Carnegie units, since a carnegie unit is based on &lt;strong&gt;annual&lt;/strong&gt; instructional hours.  Refer to the StudentSectionAttendanceEvent.educationalEnvironmentType metadata for values and definitions.  A credit conversion factor of 0.25 (1/4) may be used to convert session earned quarter credits to Carnegie units. (optional)</param>
        /// <param name="sessionEarnedCredits">Credit/point value earned by the student for the term; according to the local education agency. Currently, sessionEarnedCredit values are reported separately for each term. (optional)</param>
        /// <param name="sessionGradePointAverage">Session grade point average indicating the term; according to the local education agency. Please note that at this time, the fallSemester descriptor value is used to report the end of year, cumulative marks. Currently, sessionGradePointAverage values are reported separately for each term.  There are plans to report what the student attempted by discipline for the year in the future. (optional)</param>
        /// <param name="sessionGradePointsEarned">Grade point value earned by the student for the term; according to the local education agency. Currently, sessionGradePointsEarned values are reported separately for each term.  There are plans to report what the student attempted by discipline for the year in the future. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot identifier obtained from system version that all resources should match, if available. (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexStudentAcademicRecord&gt;</returns>
        Task<ApiResponse<List<RalvoBexStudentAcademicRecord>>> GetStudentAcademicRecordsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string termDescriptor = null, int? educationOrganizationId = null, int? schoolYear = null, string studentUniqueId = null, string cumulativeEarnedCreditTypeDescriptor = null, string cumulativeAttemptedCreditTypeDescriptor = null, string sessionEarnedCreditTypeDescriptor = null, string sessionAttemptedCreditTypeDescriptor = null, double? cumulativeAttemptedCreditConversion = null, double? cumulativeAttemptedCredits = null, double? cumulativeEarnedCreditConversion = null, double? cumulativeEarnedCredits = null, double? cumulativeGradePointAverage = null, double? cumulativeGradePointsEarned = null, string gradeValueQualifier = null, string id = null, DateTime? projectedGraduationDate = null, double? sessionAttemptedCreditConversion = null, double? sessionAttemptedCredits = null, double? sessionEarnedCreditConversion = null, double? sessionEarnedCredits = null, double? sessionGradePointAverage = null, double? sessionGradePointsEarned = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern). If the resource has been modified since the last request, the resource will be returned. Otherwise, nothing is returned.
        /// </summary>
        /// <remarks>
        /// This GET operation retrieves a resource by the specified resource identifier. The &#x60;id&#x60; path parameter is only for the resource &#39;s &quot;id the  RalvoBex resource document and can be obtained by performing a HTTP GET operation on an RalvoBex collection resource and finding one of the returned JSON objects &#39;s &#x60;id&#x60; property value.
        /// </remarks>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch">Value Must Be: if-none-match You may provide the eTag value of a previous GET request.  If the resource has not changed, a 304 Not-Modified status code will be returned.  Otherwise, a 200 OK status code will be returned with the requested response. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot identifier obtained from system version that all resources should match, if available. (optional)</param>
        /// <returns>RalvoBexStudentAcademicRecord</returns>
        Task<RalvoBexStudentAcademicRecord> GetStudentAcademicRecordsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s identifier (using the \&quot;Get By Id\&quot; pattern). If the resource has been modified since the last request, the resource will be returned. Otherwise, nothing is returned.
        /// </summary>
        /// <remarks>
        /// This GET operation retrieves a resource by the specified resource identifier. The &#x60;id&#x60; path parameter is only for the resource &#39;s &quot;id the  RalvoBex resource document and can be obtained by performing a HTTP GET operation on an RalvoBex collection resource and finding one of the returned JSON objects &#39;s &#x60;id&#x60; property value.
        /// </remarks>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch">Value Must Be: if-none-match You may provide the eTag value of a previous GET request.  If the resource has not changed, a 304 Not-Modified status code will be returned.  Otherwise, a 200 OK status code will be returned with the requested response. (optional)</param>
        /// <param name="snapshotIdentifier">Indicates the Snapshot identifier obtained from system version that all resources should match, if available. (optional)</param>
        /// <returns>ApiResponse of RalvoBexStudentAcademicRecord</returns>
        Task<ApiResponse<RalvoBexStudentAcademicRecord>> GetStudentAcademicRecordsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Asynchronous key-change feed. It should cover the same version window as the matching
        /// deletion and record reads.
        /// </summary>
        Task<List<TrackedChangesRalvoBexStudentAcademicRecordKeyChange>> KeyChangesStudentAcademicRecordsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Asynchronous key-change feed wrapped in ApiResponse, for the status code and the
        /// Total-Count header.
        /// </summary>
        Task<ApiResponse<List<TrackedChangesRalvoBexStudentAcademicRecordKeyChange>>> KeyChangesStudentAcademicRecordsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource. To avoid conflicts, unspecified optional properties should be transmitted as nulls in order to reconstitute absent resources. The POST operation can be used to create or update resources. In database terms, this is often referred to as an \&quot;upsert\&quot; operation (insert + update).  Clients should NOT include the resource \&quot;id\&quot; in the JSON body because it will result in an error when the resource does not already exist.  To update a resource using POST, the client should follow the same pattern as a PUT request (i.e. include the resource \&quot;id\&quot; in the endpoint URL).
        /// </summary>
        /// <param name="studentAcademicRecord"></param>
        /// <returns></returns>
        Task PostStudentAcademicRecordAsync (RalvoBexStudentAcademicRecord studentAcademicRecord);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource. To avoid conflicts, unspecified optional properties should be transmitted as nulls in order to reconstitute absent resources. The POST operation can be used to create or update resources. In database terms, this is often referred to as an \&quot;upsert\&quot; operation (insert + update).  Clients should NOT include the resource \&quot;id\&quot; in the JSON body because it will result in an error when the resource does not already exist.  To update a resource using POST, the client should follow the same pattern as a PUT request (i.e. include the resource \&quot;id\&quot; in the endpoint URL).
        /// </summary>
        /// <param name="studentAcademicRecord"></param>
        /// <returns>ApiResponse of Object(void)</returns>
        Task<ApiResponse<Object>> PostStudentAcademicRecordAsyncWithHttpInfo (RalvoBexStudentAcademicRecord studentAcademicRecord);

        /// <summary>
        /// Updates or creates a resource based on the resource identifier. To avoid conflicts, unspecified optional properties should be transmitted as nulls in order to reconstitute absent resources. PUT is considered an idempotent operation, which means that regardless of how many times the same resource is &quot;put&quot;, the result is the same. The difference between PUT and POST is that it requires the \&quot;id\&quot; in the end point, returns 404 on missing resources, and is idempotent.
        /// </summary>
        /// <param name="id"></param>
        /// <param name="studentAcademicRecord"></param>
        /// <param name="ifMatch">Value Must Be: if-match You should provide the eTag value returned in the &quot;ETag&quot; header when performing a GET request.  This tells the API that you would like to update the resource only if it matches the specified eTag, which would imply that nothing has changed since the time you last retrieved the resource. If the resource has changed in the meantime server-side, a 412 Precondition-Failed status code will be returned and you will need to perform a GET request in order to obtain the resource ETag value. (optional)</param>
        /// <returns></returns>
        Task PutStudentAcademicRecordAsync (string id, RalvoBexStudentAcademicRecord studentAcademicRecord, string ifMatch = null);

        /// <summary>
        /// Updates or creates a resource based on the resource identifier. To avoid conflicts, unspecified optional properties should be transmitted as nulls in order to reconstitute absent resources. PUT is considered an idempotent operation, which means that regardless of how many times the same resource is &quot;put&quot;, the result is the same. The difference between PUT and POST is that it requires the \&quot;id\&quot; in the end point, returns 404 on missing resources, and is idempotent.
        /// </summary>
        /// <param name="id"></param>
        /// <param name="studentAcademicRecord"></param>
        /// <param name="ifMatch">Value Must Be: if-match You should provide the eTag value returned in the &quot;ETag&quot; header when performing a GET request.  This tells the API that you would like to update the resource only if it matches the specified eTag, which would imply that nothing has changed since the time you last retrieved the resource. If the resource has changed in the meantime server-side, a 412 Precondition-Failed status code will be returned and you will need to perform a GET request in order to obtain the resource ETag value. (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        Task<ApiResponse<Object>> PutStudentAcademicRecordAsyncWithHttpInfo (string id, RalvoBexStudentAcademicRecord studentAcademicRecord, string ifMatch = null);
    }
}
