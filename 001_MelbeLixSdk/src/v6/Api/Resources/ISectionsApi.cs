/*
 * Declares the contract for section records, in the same shape as the other resource interfaces
 * here. It offers a single-record delete, read, create and replace, a list read taking twenty-four
 * optional parameters, and TrackedChanges delete and key-change list reads. Every operation has
 * four forms: synchronous, synchronous WithHttpInfo returning ApiResponse, and Task-returning
 * async versions of both. All parameters except the record id and body default to null, so callers
 * can pass only the ones they need.
 */
using System;
using MelbeLix.Sdk.v6.Models.Resources;

namespace MelbeLix.Sdk.v6.Api.Resources
{
    /// <summary>
    /// Implementations supply twenty-eight members here in addition to IApiAccessor's, seven
    /// operations in four forms each; a signature change to one form must be repeated in the other
    /// three.
    /// </summary>
    public interface ISectionsApi : MelbeLix.Sdk.Client.IApiAccessor
    {
        /// <summary>
        /// id is required and ifMatch optional; the plain form returns nothing while the
        /// WithHttpInfo form returns ApiResponse&lt;Object&gt;.
        /// </summary>
        void DeleteSectionById(string id, string ifMatch = null);
        MelbeLix.Sdk.Client.ApiResponse<Object> DeleteSectionByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// The change-version bounds are long? and the paging values int?, and totalCount is bool?,
        /// so null here means unset and stays distinct from false or zero.
        /// </summary>
        System.Collections.Generic.List<TrackedChangesRalvoBexSectionDelete> DeletesSections (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexSectionDelete>> DeletesSectionsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Of the twenty-four parameters, schoolId and locationSchoolId are both int?,
        /// availableCreditConversion and availableCredits are both double?, and five descriptor
        /// strings sit side by side, so positional calls can easily bind to the wrong slot; named
        /// arguments keep them straight. sectionIdentifier comes before localCourseCode here, the
        /// reverse of the attendance event list read.
        /// </summary>
        System.Collections.Generic.List<RalvoBexSection> GetSections (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string sectionIdentifier = null, string localCourseCode = null, int? schoolId = null, int? schoolYear = null, string sessionName = null, string locationClassroomIdentificationCode = null, int? locationSchoolId = null, string availableCreditTypeDescriptor = null, string educationalEnvironmentDescriptor = null, string instructionLanguageDescriptor = null, string mediumOfInstructionDescriptor = null, string populationServedDescriptor = null, double? availableCreditConversion = null, double? availableCredits = null, string id = null, bool? officialAttendancePeriod = null, string sectionName = null, int? sequenceOfCourse = null, string snapshotIdentifier = null);
        MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<RalvoBexSection>> GetSectionsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string sectionIdentifier = null, string localCourseCode = null, int? schoolId = null, int? schoolYear = null, string sessionName = null, string locationClassroomIdentificationCode = null, int? locationSchoolId = null, string availableCreditTypeDescriptor = null, string educationalEnvironmentDescriptor = null, string instructionLanguageDescriptor = null, string mediumOfInstructionDescriptor = null, string populationServedDescriptor = null, double? availableCreditConversion = null, double? availableCredits = null, string id = null, bool? officialAttendancePeriod = null, string sectionName = null, int? sequenceOfCourse = null, string snapshotIdentifier = null);
        /// <summary>
        /// The two optional strings come in the order ifNoneMatch then snapshotIdentifier, so
        /// GetSectionsById("a", "b") sets ifNoneMatch to "b" and leaves snapshotIdentifier null.
        /// </summary>
        RalvoBexSection GetSectionsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        MelbeLix.Sdk.Client.ApiResponse<RalvoBexSection> GetSectionsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// The parameter list matches DeletesSections exactly; only the returned element type
        /// differs, holding key-change entries rather than delete entries.
        /// </summary>
        System.Collections.Generic.List<TrackedChangesRalvoBexSectionKeyChange> KeyChangesSections (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexSectionKeyChange>> KeyChangesSectionsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create takes only the section object, without an id or ifMatch, unlike PutSection.
        /// </summary>
        void PostSection(RalvoBexSection section);
        MelbeLix.Sdk.Client.ApiResponse<Object> PostSectionWithHttpInfo (RalvoBexSection section);
        /// <summary>
        /// Both id and the section object are required; ifMatch is the optional trailing argument,
        /// matching DeleteSectionById.
        /// </summary>
        void PutSection(string id, RalvoBexSection section, string ifMatch = null);
        MelbeLix.Sdk.Client.ApiResponse<Object> PutSectionWithHttpInfo (string id, RalvoBexSection section, string ifMatch = null);
        /// <summary>
        /// From here the async members repeat the synchronous signatures above in the same order,
        /// returning Task for void operations and Task of the value otherwise.
        /// </summary>
        global::System.Threading.Tasks.Task DeleteSectionByIdAsync(string id, string ifMatch = null);
        global::System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> DeleteSectionByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        global::System.Threading.Tasks.Task<System.Collections.Generic.List<TrackedChangesRalvoBexSectionDelete>> DeletesSectionsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        global::System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexSectionDelete>>> DeletesSectionsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Carries the same twenty-four parameters in the same order as GetSections, so any new
        /// parameter must be added at the same position in both, and in both WithHttpInfo forms.
        /// </summary>
        global::System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexSection>> GetSectionsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string sectionIdentifier = null, string localCourseCode = null, int? schoolId = null, int? schoolYear = null, string sessionName = null, string locationClassroomIdentificationCode = null, int? locationSchoolId = null, string availableCreditTypeDescriptor = null, string educationalEnvironmentDescriptor = null, string instructionLanguageDescriptor = null, string mediumOfInstructionDescriptor = null, string populationServedDescriptor = null, double? availableCreditConversion = null, double? availableCredits = null, string id = null, bool? officialAttendancePeriod = null, string sectionName = null, int? sequenceOfCourse = null, string snapshotIdentifier = null);
        global::System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<RalvoBexSection>>> GetSectionsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string sectionIdentifier = null, string localCourseCode = null, int? schoolId = null, int? schoolYear = null, string sessionName = null, string locationClassroomIdentificationCode = null, int? locationSchoolId = null, string availableCreditTypeDescriptor = null, string educationalEnvironmentDescriptor = null, string instructionLanguageDescriptor = null, string mediumOfInstructionDescriptor = null, string populationServedDescriptor = null, double? availableCreditConversion = null, double? availableCredits = null, string id = null, bool? officialAttendancePeriod = null, string sectionName = null, int? sequenceOfCourse = null, string snapshotIdentifier = null);
        /// <summary>
        /// Same parameter order as the synchronous read by id: ifNoneMatch first,
        /// snapshotIdentifier second.
        /// </summary>
        global::System.Threading.Tasks.Task<RalvoBexSection> GetSectionsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        global::System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<RalvoBexSection>> GetSectionsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        global::System.Threading.Tasks.Task<System.Collections.Generic.List<TrackedChangesRalvoBexSectionKeyChange>> KeyChangesSectionsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        global::System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexSectionKeyChange>>> KeyChangesSectionsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        global::System.Threading.Tasks.Task PostSectionAsync(RalvoBexSection section);
        global::System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PostSectionAsyncWithHttpInfo (RalvoBexSection section);
        /// <summary>
        /// The async replace needs both id and the section object, and its Task carries no result
        /// unless the WithHttpInfo form is used.
        /// </summary>
        global::System.Threading.Tasks.Task PutSectionAsync(string id, RalvoBexSection section, string ifMatch = null);
        global::System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PutSectionAsyncWithHttpInfo (string id, RalvoBexSection section, string ifMatch = null);
    }
}
