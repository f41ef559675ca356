/*
 * Declares the contract for MnStudentAssessmentPrecode resources with the same shape as
 * IStudentAssessmentPrecodeSitesApi: delete by id, a filtered list, fetch by id, tracked delete
 * and key-change lists, and create and replace. Each operation again comes in blocking and
 * Task-returning forms, each with a plain variant and a WithHttpInfo variant that returns
 * ApiResponse. The differences are the model types and the list filters, which here cover student,
 * enrollment, grade-level, assessment and group fields alongside site-prefixed education
 * organization and precode type filters.
 */
using System;
using System.Collections.Generic;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Resources;
namespace RalvoBex.MN.Sdk.Apis.Resources
{
    /// <summary>
    /// An implementation must supply all 28 members below along with those of IApiAccessor, so any
    /// member added here has to be added to every implementing class.
    /// </summary>
    public interface IStudentAssessmentPrecodesApi : IApiAccessor
    {
        /// <summary>
        /// This void form discards the response; ifMatch may be omitted and is then null.
        /// </summary>
        void DeleteStudentAssessmentPrecodeById(string id, string ifMatch = null);
        /// <summary>
        /// Use this form when the caller needs the ApiResponse wrapper for a delete; its payload
        /// type is Object because the call yields no typed body.
        /// </summary>
        ApiResponse<Object> DeleteStudentAssessmentPrecodeByIdWithHttpInfo(string id, string ifMatch = null);
        List<TrackedChangesMnStudentAssessmentPrecodeDelete> DeletesStudentAssessmentPrecodes(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesMnStudentAssessmentPrecodeDelete>> DeletesStudentAssessmentPrecodesWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes seventeen optional arguments, from offset through snapshotIdentifier; a call with
        /// none passes null for all of them. siteEducationOrganizationId and
        /// sitePrecodeTypeDescriptor have the names of the site interface's educationOrganizationId
        /// and precodeTypeDescriptor filters with a site prefix, and they sit beside this record's
        /// own unprefixed filters of the same names. Because several neighbours share a type,
        /// reordering or inserting parameters could rebind positional callers' arguments without a
        /// compile error.
        /// </summary>
        List<MnStudentAssessmentPrecode> GetStudentAssessmentPrecodes(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string precodeTypeDescriptor = null, int? educationOrganizationId = null, string studentUniqueId = null, int? siteEducationOrganizationId = null, string sitePrecodeTypeDescriptor = null, string generalEnrollmentDescriptor = null, string assessedGradeLevelDescriptor = null, string enrolledGradeLevelDescriptor = null, string assessmentTitle = null, string customGroup = null, string id = null, string snapshotIdentifier = null);
        ApiResponse<List<MnStudentAssessmentPrecode>> GetStudentAssessmentPrecodesWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string precodeTypeDescriptor = null, int? educationOrganizationId = null, string studentUniqueId = null, int? siteEducationOrganizationId = null, string sitePrecodeTypeDescriptor = null, string generalEnrollmentDescriptor = null, string assessedGradeLevelDescriptor = null, string enrolledGradeLevelDescriptor = null, string assessmentTitle = null, string customGroup = null, string id = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns one MnStudentAssessmentPrecode by id, despite the plural Precodes in the name;
        /// ifNoneMatch and snapshotIdentifier are optional.
        /// </summary>
        MnStudentAssessmentPrecode GetStudentAssessmentPrecodesById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<MnStudentAssessmentPrecode> GetStudentAssessmentPrecodesByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Same arguments as the Deletes list, but it yields
        /// TrackedChangesMnStudentAssessmentPrecodeKeyChange entries.
        /// </summary>
        List<TrackedChangesMnStudentAssessmentPrecodeKeyChange> KeyChangesStudentAssessmentPrecodes(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesMnStudentAssessmentPrecodeKeyChange>> KeyChangesStudentAssessmentPrecodesWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create accepts just the record; unlike Put, there is no id parameter.
        /// </summary>
        void PostStudentAssessmentPrecode(MnStudentAssessmentPrecode studentAssessmentPrecode);
        ApiResponse<Object> PostStudentAssessmentPrecodeWithHttpInfo(MnStudentAssessmentPrecode studentAssessmentPrecode);
        /// <summary>
        /// Replace needs both the id and the record, and ifMatch is the only optional argument.
        /// </summary>
        void PutStudentAssessmentPrecode(string id, MnStudentAssessmentPrecode studentAssessmentPrecode, string ifMatch = null);
        ApiResponse<Object> PutStudentAssessmentPrecodeWithHttpInfo(string id, MnStudentAssessmentPrecode studentAssessmentPrecode, string ifMatch = null);
        /// <summary>
        /// From here every member mirrors a blocking member above with identical parameters and
        /// defaults; void operations return Task and the rest return Task&lt;T&gt;. Both lists must
        /// be edited together or the two calling styles drift apart.
        /// </summary>
        System.Threading.Tasks.Task DeleteStudentAssessmentPrecodeByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteStudentAssessmentPrecodeByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesMnStudentAssessmentPrecodeDelete>> DeletesStudentAssessmentPrecodesAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesMnStudentAssessmentPrecodeDelete>>> DeletesStudentAssessmentPrecodesAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Async form of the filtered list, taking the same seventeen optional arguments in the
        /// same order.
        /// </summary>
        System.Threading.Tasks.Task<List<MnStudentAssessmentPrecode>> GetStudentAssessmentPrecodesAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string precodeTypeDescriptor = null, int? educationOrganizationId = null, string studentUniqueId = null, int? siteEducationOrganizationId = null, string sitePrecodeTypeDescriptor = null, string generalEnrollmentDescriptor = null, string assessedGradeLevelDescriptor = null, string enrolledGradeLevelDescriptor = null, string assessmentTitle = null, string customGroup = null, string id = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<MnStudentAssessmentPrecode>>> GetStudentAssessmentPrecodesAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string precodeTypeDescriptor = null, int? educationOrganizationId = null, string studentUniqueId = null, int? siteEducationOrganizationId = null, string sitePrecodeTypeDescriptor = null, string generalEnrollmentDescriptor = null, string assessedGradeLevelDescriptor = null, string enrolledGradeLevelDescriptor = null, string assessmentTitle = null, string customGroup = null, string id = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<MnStudentAssessmentPrecode> GetStudentAssessmentPrecodesByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<MnStudentAssessmentPrecode>> GetStudentAssessmentPrecodesByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesMnStudentAssessmentPrecodeKeyChange>> KeyChangesStudentAssessmentPrecodesAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesMnStudentAssessmentPrecodeKeyChange>>> KeyChangesStudentAssessmentPrecodesAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Async create returns a bare Task, so completion and any exception only surface when the
        /// caller awaits it.
        /// </summary>
        System.Threading.Tasks.Task PostStudentAssessmentPrecodeAsync(MnStudentAssessmentPrecode studentAssessmentPrecode);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostStudentAssessmentPrecodeAsyncWithHttpInfo(MnStudentAssessmentPrecode studentAssessmentPrecode);
        System.Threading.Tasks.Task PutStudentAssessmentPrecodeAsync(string id, MnStudentAssessmentPrecode studentAssessmentPrecode, string ifMatch = null);
        /// <summary>
        /// Async replace with the ApiResponse wrapper nested in the Task, as
        /// Task&lt;ApiResponse&lt;Object&gt;&gt;.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutStudentAssessmentPrecodeAsyncWithHttpInfo(string id, MnStudentAssessmentPrecode studentAssessmentPrecode, string ifMatch = null);
    }
}
