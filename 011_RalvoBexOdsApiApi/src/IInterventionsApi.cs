/*
 * Declares the client contract for interventions, with the same six operations in blocking and
 * Task-based forms, each paired with a WithHttpInfo variant that returns ApiResponse<T>. The list
 * query is the only one among these interfaces that filters on dates, through nullable beginDate
 * and endDate. It also takes a dosage range, identification code, education organization and two
 * descriptor strings. Every optional argument defaults to null.
 */
namespace RalvoBex.OdsApi.Api
{
    using RalvoBex.OdsApi.Client;
    using RalvoBex.OdsApi.Model;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// An implementation must satisfy IApiAccessor in addition to these 24 members. The interface
    /// holds no state.
    /// </summary>
    public interface IInterventionsApi : IApiAccessor
    {
        /// <summary>
        /// Delete by string id. ifMatch is optional, and the plain form returns nothing.
        /// </summary>
        void DeleteInterventionById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteInterventionByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Returns DeletedResource entries rather than intervention models. All five arguments are
        /// optional.
        /// </summary>
        List<DeletedResource> DeletesInterventions(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesInterventionsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes fifteen parameters in all. beginDate and endDate are DateTime?, so a caller can
        /// pass either one alone or neither. Likewise, maxDosage and minDosage are independent int?
        /// values.
        /// </summary>
        List<RalvoBexIntervention> GetInterventions(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string interventionIdentificationCode = null, int? educationOrganizationId = null, string deliveryMethodDescriptor = null, string interventionClassDescriptor = null, DateTime? beginDate = null, DateTime? endDate = null, string id = null, int? maxDosage = null, int? minDosage = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexIntervention>> GetInterventionsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string interventionIdentificationCode = null, int? educationOrganizationId = null, string deliveryMethodDescriptor = null, string interventionClassDescriptor = null, DateTime? beginDate = null, DateTime? endDate = null, string id = null, int? maxDosage = null, int? minDosage = null, string snapshotIdentifier = null);
        /// <summary>
        /// The single-item lookup takes a required string id, while the list query above takes id
        /// as an optional filter.
        /// </summary>
        RalvoBexIntervention GetInterventionsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexIntervention> GetInterventionsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create takes only the model. The WithHttpInfo form returns ApiResponse&lt;Object&gt;
        /// because there is no typed payload.
        /// </summary>
        void PostIntervention(RalvoBexIntervention intervention);
        ApiResponse<Object> PostInterventionWithHttpInfo(RalvoBexIntervention intervention);
        /// <summary>
        /// Replace takes the id and the model separately, with an optional ifMatch.
        /// </summary>
        void PutIntervention(string id, RalvoBexIntervention intervention, string ifMatch = null);
        ApiResponse<Object> PutInterventionWithHttpInfo(string id, RalvoBexIntervention intervention, string ifMatch = null);

        /// <summary>
        /// The async block mirrors the twelve synchronous members one to one, with void results
        /// becoming Task and value results becoming Task&lt;T&gt;.
        /// </summary>
        System.Threading.Tasks.Task DeleteInterventionByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteInterventionByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<DeletedResource>> DeletesInterventionsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<DeletedResource>>> DeletesInterventionsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the same fifteen parameters and defaults as the synchronous list query, so
        /// named-argument call sites port between the two forms unchanged.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexIntervention>> GetInterventionsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string interventionIdentificationCode = null, int? educationOrganizationId = null, string deliveryMethodDescriptor = null, string interventionClassDescriptor = null, DateTime? beginDate = null, DateTime? endDate = null, string id = null, int? maxDosage = null, int? minDosage = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexIntervention>>> GetInterventionsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string interventionIdentificationCode = null, int? educationOrganizationId = null, string deliveryMethodDescriptor = null, string interventionClassDescriptor = null, DateTime? beginDate = null, DateTime? endDate = null, string id = null, int? maxDosage = null, int? minDosage = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexIntervention> GetInterventionsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexIntervention>> GetInterventionsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostInterventionAsync(RalvoBexIntervention intervention);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostInterventionAsyncWithHttpInfo(RalvoBexIntervention intervention);
        /// <summary>
        /// Async replace keeps the same id, model and optional ifMatch arguments as the blocking
        /// form.
        /// </summary>
        System.Threading.Tasks.Task PutInterventionAsync(string id, RalvoBexIntervention intervention, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutInterventionAsyncWithHttpInfo(string id, RalvoBexIntervention intervention, string ifMatch = null);
    }
}
