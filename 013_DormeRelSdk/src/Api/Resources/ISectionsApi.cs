/*
 * Declares the contract for a client of section resources: deleting, listing, fetching by id,
 * partitioning, reading tracked deletes and key changes, creating and replacing. Each operation
 * appears four times, as a blocking call returning only the payload, a blocking WithHttpInfo call
 * returning an ApiResponse wrapper, and Task-returning Async forms of both with the same
 * parameters. Operations without a payload use ApiResponse<Object> in their WithHttpInfo forms.
 * Optional arguments are nullable with a null default, so callers name only the filters they need
 * and leave the rest null.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DormeRel.Sdk.Client; 
using DormeRel.Sdk.Models.Resources ; 

namespace DormeRel.Sdk.Api.Resources {

    /// <summary>
    /// Because it extends IApiAccessor, an implementation must satisfy that contract as well as the
    /// members below. Adding a member here forces every implementing class to add it too.
    /// </summary>
    public interface ISectionsApi : IApiAccessor
    {
        /// <summary>
        /// The only required argument is id. ifMatch defaults to null, so a caller may delete
        /// without passing a version value.
        /// </summary>
        void DeleteSectionById (string id, string ifMatch = null);
        /// <summary>
        /// Takes the same arguments as DeleteSectionById but returns an ApiResponse&lt;Object&gt;
        /// wrapper instead of void, so the caller receives a result object for an operation that
        /// has no payload.
        /// </summary>
        ApiResponse<Object> DeleteSectionByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Its six parameters are the same names, types and order as KeyChangesSections, so both
        /// feeds can be read with one set of offset, limit and change-version values. Each
        /// parameter is nullable and defaults to null.
        /// </summary>
        List<TrackedChangesRalvoBexSectionDelete> DeletesSections (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexSectionDelete>> DeletesSectionsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Has the longest parameter list in the interface, and every argument is optional. Both
        /// offset/limit and pageToken/pageSize are accepted, and the remaining parameters are
        /// per-field filters. Positional calls depend on this exact order, so a new parameter
        /// belongs at the end, just before or after useSnapshot, in both the sync and async forms.
        /// Named arguments keep callers working if the order changes.
        /// </summary>
        List<RalvoBexSection> GetSections (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string sectionIdentifier = null, string localCourseCode = null, long? schoolId = null, int? schoolYear = null, string sessionName = null, string locationClassroomIdentificationCode = null, long? locationSchoolId = null, string availableCreditTypeDescriptor = null, string educationalEnvironmentDescriptor = null, string instructionLanguageDescriptor = null, string mediumOfInstructionDescriptor = null, string populationServedDescriptor = null, string sectionTypeDescriptor = null, double? availableCreditConversion = null, double? availableCredits = null, string id = null, bool? officialAttendancePeriod = null, string sectionName = null, int? sequenceOfCourse = null, bool? useSnapshot = null);
        /// <summary>
        /// Same parameters as GetSections, in the same order. It returns the list inside
        /// ApiResponse instead of bare, for callers that need more than the payload.
        /// </summary>
        ApiResponse<List<RalvoBexSection>> GetSectionsWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string sectionIdentifier = null, string localCourseCode = null, long? schoolId = null, int? schoolYear = null, string sessionName = null, string locationClassroomIdentificationCode = null, long? locationSchoolId = null, string availableCreditTypeDescriptor = null, string educationalEnvironmentDescriptor = null, string instructionLanguageDescriptor = null, string mediumOfInstructionDescriptor = null, string populationServedDescriptor = null, string sectionTypeDescriptor = null, double? availableCreditConversion = null, double? availableCredits = null, string id = null, bool? officialAttendancePeriod = null, string sectionName = null, int? sequenceOfCourse = null, bool? useSnapshot = null);
        /// <summary>
        /// ifNoneMatch and useSnapshot are optional. Every read operation in this interface takes
        /// useSnapshot as its last parameter.
        /// </summary>
        RalvoBexSection GetSectionsById (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        ApiResponse<RalvoBexSection> GetSectionsByIdWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Shares the field filters of GetSections in the same order but has no offset, limit,
        /// pageToken, pageSize or totalCount. number comes first instead. The result is
        /// InlineResponse200 rather than a list, the same type ISessionsApi uses for its partitions
        /// call.
        /// </summary>
        InlineResponse200 GetSectionsPartitions (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string sectionIdentifier = null, string localCourseCode = null, long? schoolId = null, int? schoolYear = null, string sessionName = null, string locationClassroomIdentificationCode = null, long? locationSchoolId = null, string availableCreditTypeDescriptor = null, string educationalEnvironmentDescriptor = null, string instructionLanguageDescriptor = null, string mediumOfInstructionDescriptor = null, string populationServedDescriptor = null, string sectionTypeDescriptor = null, double? availableCreditConversion = null, double? availableCredits = null, string id = null, bool? officialAttendancePeriod = null, string sectionName = null, int? sequenceOfCourse = null, bool? useSnapshot = null);
        ApiResponse<InlineResponse200> GetSectionsPartitionsWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string sectionIdentifier = null, string localCourseCode = null, long? schoolId = null, int? schoolYear = null, string sessionName = null, string locationClassroomIdentificationCode = null, long? locationSchoolId = null, string availableCreditTypeDescriptor = null, string educationalEnvironmentDescriptor = null, string instructionLanguageDescriptor = null, string mediumOfInstructionDescriptor = null, string populationServedDescriptor = null, string sectionTypeDescriptor = null, double? availableCreditConversion = null, double? availableCredits = null, string id = null, bool? officialAttendancePeriod = null, string sectionName = null, int? sequenceOfCourse = null, bool? useSnapshot = null);
        /// <summary>
        /// The returned element type, TrackedChangesRalvoBexSectionKeyChange, is distinct from the
        /// one DeletesSections returns, although the parameters are identical.
        /// </summary>
        List<TrackedChangesRalvoBexSectionKeyChange> KeyChangesSections (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexSectionKeyChange>> KeyChangesSectionsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Takes only the section body, with no id or version argument, unlike PutSection.
        /// </summary>
        void PostSection (RalvoBexSection section);
        ApiResponse<Object> PostSectionWithHttpInfo (RalvoBexSection section);
        /// <summary>
        /// id and the section body are separate arguments, so the id passed here is not taken from
        /// the section object by this signature. ifMatch is the only optional argument.
        /// </summary>
        void PutSection (string id, RalvoBexSection section, string ifMatch = null);
        ApiResponse<Object> PutSectionWithHttpInfo (string id, RalvoBexSection section, string ifMatch = null);
        /// <summary>
        /// The async forms start here and mirror the sync ones above in order and parameters. A
        /// signature change on one side needs the same change on its counterpart, or the paired
        /// calls drift apart.
        /// </summary>
        Task DeleteSectionByIdAsync (string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteSectionByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        Task<List<TrackedChangesRalvoBexSectionDelete>> DeletesSectionsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexSectionDelete>>> DeletesSectionsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Returns Task&lt;List&lt;RalvoBexSection&gt;&gt;. Parameter order and defaults must stay
        /// identical to GetSections at the sync end.
        /// </summary>
        Task<List<RalvoBexSection>> GetSectionsAsync (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string sectionIdentifier = null, string localCourseCode = null, long? schoolId = null, int? schoolYear = null, string sessionName = null, string locationClassroomIdentificationCode = null, long? locationSchoolId = null, string availableCreditTypeDescriptor = null, string educationalEnvironmentDescriptor = null, string instructionLanguageDescriptor = null, string mediumOfInstructionDescriptor = null, string populationServedDescriptor = null, string sectionTypeDescriptor = null, double? availableCreditConversion = null, double? availableCredits = null, string id = null, bool? officialAttendancePeriod = null, string sectionName = null, int? sequenceOfCourse = null, bool? useSnapshot = null);
        Task<ApiResponse<List<RalvoBexSection>>> GetSectionsAsyncWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string sectionIdentifier = null, string localCourseCode = null, long? schoolId = null, int? schoolYear = null, string sessionName = null, string locationClassroomIdentificationCode = null, long? locationSchoolId = null, string availableCreditTypeDescriptor = null, string educationalEnvironmentDescriptor = null, string instructionLanguageDescriptor = null, string mediumOfInstructionDescriptor = null, string populationServedDescriptor = null, string sectionTypeDescriptor = null, double? availableCreditConversion = null, double? availableCredits = null, string id = null, bool? officialAttendancePeriod = null, string sectionName = null, int? sequenceOfCourse = null, bool? useSnapshot = null);
        Task<RalvoBexSection> GetSectionsByIdAsync (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        Task<ApiResponse<RalvoBexSection>> GetSectionsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Async counterpart of GetSectionsPartitions, yielding the same InlineResponse200 type
        /// once awaited.
        /// </summary>
        Task<InlineResponse200> GetSectionsPartitionsAsync (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string sectionIdentifier = null, string localCourseCode = null, long? schoolId = null, int? schoolYear = null, string sessionName = null, string locationClassroomIdentificationCode = null, long? locationSchoolId = null, string availableCreditTypeDescriptor = null, string educationalEnvironmentDescriptor = null, string instructionLanguageDescriptor = null, string mediumOfInstructionDescriptor = null, string populationServedDescriptor = null, string sectionTypeDescriptor = null, double? availableCreditConversion = null, double? availableCredits = null, string id = null, bool? officialAttendancePeriod = null, string sectionName = null, int? sequenceOfCourse = null, bool? useSnapshot = null);
        Task<ApiResponse<InlineResponse200>> GetSectionsPartitionsAsyncWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string sectionIdentifier = null, string localCourseCode = null, long? schoolId = null, int? schoolYear = null, string sessionName = null, string locationClassroomIdentificationCode = null, long? locationSchoolId = null, string availableCreditTypeDescriptor = null, string educationalEnvironmentDescriptor = null, string instructionLanguageDescriptor = null, string mediumOfInstructionDescriptor = null, string populationServedDescriptor = null, string sectionTypeDescriptor = null, double? availableCreditConversion = null, double? availableCredits = null, string id = null, bool? officialAttendancePeriod = null, string sectionName = null, int? sequenceOfCourse = null, bool? useSnapshot = null);
        Task<List<TrackedChangesRalvoBexSectionKeyChange>> KeyChangesSectionsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexSectionKeyChange>>> KeyChangesSectionsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// PostSectionAsync and PutSectionAsync return a plain Task with no result value. The
        /// WithHttpInfo forms wrap ApiResponse&lt;Object&gt; in a Task instead.
        /// </summary>
        Task PostSectionAsync (RalvoBexSection section);
        Task<ApiResponse<Object>> PostSectionAsyncWithHttpInfo (RalvoBexSection section);
        Task PutSectionAsync (string id, RalvoBexSection section, string ifMatch = null);
        Task<ApiResponse<Object>> PutSectionAsyncWithHttpInfo (string id, RalvoBexSection section, string ifMatch = null);
    }
}
