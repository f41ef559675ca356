/*
 * Declares the client contract for intervention studies: delete by id, a deletions feed, a
 * filtered list, fetch by id, create and replace. Each has a blocking and a Task-based form, and
 * each of those has a WithHttpInfo variant returning ApiResponse<T>. The list query is the widest
 * of those shown. It filters by study code, the study's education organization, the linked
 * prescription's education organization and code, two descriptor strings, an id string and a
 * participants count. All optional arguments are nullable with null defaults.
 */
namespace RalvoBex.OdsApi.Api
{
    using RalvoBex.OdsApi.Client;
    using RalvoBex.OdsApi.Model;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Inherits IApiAccessor. The interface only declares members and holds no state of its own.
    /// </summary>
    public interface IInterventionStudiesApi : IApiAccessor
    {
        /// <summary>
        /// Delete by string id with an optional ifMatch. The plain form returns void, so reply
        /// details are only available through the WithHttpInfo variant.
        /// </summary>
        void DeleteInterventionStudyById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteInterventionStudyByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// The deletions feed uses the same five optional arguments as the sibling interfaces:
        /// offset, limit, the two long? change-version bounds and snapshotIdentifier.
        /// </summary>
        List<DeletedResource> DeletesInterventionStudies(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesInterventionStudiesWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// educationOrganizationId and interventionPrescriptionEducationOrganizationId are both
        /// int? and sit next to each other, so a positional caller can swap them without a compile
        /// error; named arguments guard against that. participants is a single int?, not a min/max
        /// pair like the dosage filters on prescriptions.
        /// </summary>
        List<RalvoBexInterventionStudy> GetInterventionStudies(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string interventionStudyIdentificationCode = null, int? educationOrganizationId = null, int? interventionPrescriptionEducationOrganizationId = null, string interventionPrescriptionIdentificationCode = null, string deliveryMethodDescriptor = null, string interventionClassDescriptor = null, string id = null, int? participants = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexInterventionStudy>> GetInterventionStudiesWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string interventionStudyIdentificationCode = null, int? educationOrganizationId = null, int? interventionPrescriptionEducationOrganizationId = null, string interventionPrescriptionIdentificationCode = null, string deliveryMethodDescriptor = null, string interventionClassDescriptor = null, string id = null, int? participants = null, string snapshotIdentifier = null);
        /// <summary>
        /// Looks up one study by its string id. ifNoneMatch and snapshotIdentifier are optional and
        /// default to null.
        /// </summary>
        RalvoBexInterventionStudy GetInterventionStudiesById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexInterventionStudy> GetInterventionStudiesByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create takes the study model only. Replace needs the id as a separate argument in
        /// addition to the model.
        /// </summary>
        void PostInterventionStudy(RalvoBexInterventionStudy interventionStudy);
        ApiResponse<Object> PostInterventionStudyWithHttpInfo(RalvoBexInterventionStudy interventionStudy);
        void PutInterventionStudy(string id, RalvoBexInterventionStudy interventionStudy, string ifMatch = null);
        ApiResponse<Object> PutInterventionStudyWithHttpInfo(string id, RalvoBexInterventionStudy interventionStudy, string ifMatch = null);

        /// <summary>
        /// In the async block, parameters and defaults match the synchronous members above. A void
        /// result becomes a bare Task and a value result becomes Task&lt;T&gt;.
        /// </summary>
        System.Threading.Tasks.Task DeleteInterventionStudyByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteInterventionStudyByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<DeletedResource>> DeletesInterventionStudiesAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<DeletedResource>>> DeletesInterventionStudiesAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes fourteen parameters, in the same order as the synchronous list query.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexInterventionStudy>> GetInterventionStudiesAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string interventionStudyIdentificationCode = null, int? educationOrganizationId = null, int? interventionPrescriptionEducationOrganizationId = null, string interventionPrescriptionIdentificationCode = null, string deliveryMethodDescriptor = null, string interventionClassDescriptor = null, string id = null, int? participants = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexInterventionStudy>>> GetInterventionStudiesAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string interventionStudyIdentificationCode = null, int? educationOrganizationId = null, int? interventionPrescriptionEducationOrganizationId = null, string interventionPrescriptionIdentificationCode = null, string deliveryMethodDescriptor = null, string interventionClassDescriptor = null, string id = null, int? participants = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexInterventionStudy> GetInterventionStudiesByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexInterventionStudy>> GetInterventionStudiesByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostInterventionStudyAsync(RalvoBexInterventionStudy interventionStudy);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostInterventionStudyAsyncWithHttpInfo(RalvoBexInterventionStudy interventionStudy);
        /// <summary>
        /// Async replace keeps ifMatch optional with a null default, just as the blocking form
        /// does.
        /// </summary>
        System.Threading.Tasks.Task PutInterventionStudyAsync(string id, RalvoBexInterventionStudy interventionStudy, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutInterventionStudyAsyncWithHttpInfo(string id, RalvoBexInterventionStudy interventionStudy, string ifMatch = null);
    }
}
