/*
 * Declares the client-side contract for one resource collection: eight operations, each offered as
 * a blocking call, a blocking call that returns an ApiResponse wrapper, and the Task-based
 * versions of both. The reads are a filtered list, a single-item lookup by id, a partition query,
 * and two change feeds (deletes and key changes) that share one paging and change-version
 * parameter list. The writes are create, replace by id and delete by id. Every parameter after the
 * required id or body is nullable and defaults to null, so a caller passes only the values it
 * wants to set.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Api.Resources;
using MelbeLix.Sdk.Models.Resources;

namespace MelbeLix.Sdk.Api.Resources
{
    /// <summary>
    /// Extends IApiAccessor, so an implementation must satisfy that contract as well. All
    /// synchronous members come first and the asynchronous ones follow in the same operation order,
    /// so any signature change has to be repeated in all four forms of an operation.
    /// </summary>
    public interface IInterventionsApi : IApiAccessor
    {
        /// <summary>
        /// Takes the id as a required string plus an optional ifMatch value; unlike the read
        /// methods it has no useSnapshot flag.
        /// </summary>
        void DeleteInterventionById(string id, string ifMatch = null);
        /// <summary>
        /// The plain delete returns void, so anything a caller needs back from the call can come
        /// only from this form, typed as ApiResponse&lt;object&gt;.
        /// </summary>
        ApiResponse<object> DeleteInterventionByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Pages with offset and limit only, with no pageToken or pageSize, and takes the change
        /// window as two long? values; because minChangeVersion and maxChangeVersion share a type,
        /// swapping them in a positional call still compiles, so named arguments are the surer call
        /// style.
        /// </summary>
        List<TrackedChangesRalvoBexInterventionDelete> DeletesInterventions(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexInterventionDelete>> DeletesInterventionsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Accepts both paging styles, offset/limit and pageToken/pageSize, side by side, then
        /// totalCount and the filters. With eighteen optional parameters, runs of same-typed ones,
        /// and maxDosage placed before minDosage (the reverse of the change-version pair), a
        /// positional call can bind a value to the wrong filter with no compile error.
        /// </summary>
        List<RalvoBexIntervention> GetInterventions(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string interventionIdentificationCode = null, long? educationOrganizationId = null, string deliveryMethodDescriptor = null, string interventionClassDescriptor = null, DateTime? beginDate = null, DateTime? endDate = null, string id = null, int? maxDosage = null, int? minDosage = null, string _namespace = null, bool? useSnapshot = null);
        ApiResponse<List<RalvoBexIntervention>> GetInterventionsWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string interventionIdentificationCode = null, long? educationOrganizationId = null, string deliveryMethodDescriptor = null, string interventionClassDescriptor = null, DateTime? beginDate = null, DateTime? endDate = null, string id = null, int? maxDosage = null, int? minDosage = null, string _namespace = null, bool? useSnapshot = null);
        /// <summary>
        /// Reads take an ifNoneMatch value where the delete and put methods take ifMatch, and this
        /// lookup returns a single RalvoBexIntervention rather than a list.
        /// </summary>
        RalvoBexIntervention GetInterventionsById(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        ApiResponse<RalvoBexIntervention> GetInterventionsByIdWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Replaces the paging arguments with one number and drops totalCount, but otherwise
        /// repeats the list filters in the same order, so adding or reordering a filter means
        /// editing both signatures together.
        /// </summary>
        InlineResponse200 GetInterventionsPartitions(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string interventionIdentificationCode = null, long? educationOrganizationId = null, string deliveryMethodDescriptor = null, string interventionClassDescriptor = null, DateTime? beginDate = null, DateTime? endDate = null, string id = null, int? maxDosage = null, int? minDosage = null, string _namespace = null, bool? useSnapshot = null);
        ApiResponse<InlineResponse200> GetInterventionsPartitionsWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string interventionIdentificationCode = null, long? educationOrganizationId = null, string deliveryMethodDescriptor = null, string interventionClassDescriptor = null, DateTime? beginDate = null, DateTime? endDate = null, string id = null, int? maxDosage = null, int? minDosage = null, string _namespace = null, bool? useSnapshot = null);
        /// <summary>
        /// Has exactly the parameter list of DeletesInterventions; only the element type of the
        /// returned list differs.
        /// </summary>
        List<TrackedChangesRalvoBexInterventionKeyChange> KeyChangesInterventions(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexInterventionKeyChange>> KeyChangesInterventionsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Takes only the body, with no separate id and no ifMatch, unlike PutIntervention.
        /// </summary>
        void PostIntervention(RalvoBexIntervention intervention);
        ApiResponse<object> PostInterventionWithHttpInfo(RalvoBexIntervention intervention);
        /// <summary>
        /// The id is passed as its own argument ahead of the body, followed by the optional
        /// ifMatch.
        /// </summary>
        void PutIntervention(string id, RalvoBexIntervention intervention, string ifMatch = null);
        ApiResponse<object> PutInterventionWithHttpInfo(string id, RalvoBexIntervention intervention, string ifMatch = null);
        /// <summary>
        /// Each async member mirrors the synchronous member with the same base name, including
        /// parameter names, order and defaults; the non-generic Task here matches the void
        /// synchronous return.
        /// </summary>
        Task DeleteInterventionByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<object>> DeleteInterventionByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<TrackedChangesRalvoBexInterventionDelete>> DeletesInterventionsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexInterventionDelete>>> DeletesInterventionsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task<List<RalvoBexIntervention>> GetInterventionsAsync(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string interventionIdentificationCode = null, long? educationOrganizationId = null, string deliveryMethodDescriptor = null, string interventionClassDescriptor = null, DateTime? beginDate = null, DateTime? endDate = null, string id = null, int? maxDosage = null, int? minDosage = null, string _namespace = null, bool? useSnapshot = null);
        Task<ApiResponse<List<RalvoBexIntervention>>> GetInterventionsAsyncWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string interventionIdentificationCode = null, long? educationOrganizationId = null, string deliveryMethodDescriptor = null, string interventionClassDescriptor = null, DateTime? beginDate = null, DateTime? endDate = null, string id = null, int? maxDosage = null, int? minDosage = null, string _namespace = null, bool? useSnapshot = null);
        Task<RalvoBexIntervention> GetInterventionsByIdAsync(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        Task<ApiResponse<RalvoBexIntervention>> GetInterventionsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        Task<InlineResponse200> GetInterventionsPartitionsAsync(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string interventionIdentificationCode = null, long? educationOrganizationId = null, string deliveryMethodDescriptor = null, string interventionClassDescriptor = null, DateTime? beginDate = null, DateTime? endDate = null, string id = null, int? maxDosage = null, int? minDosage = null, string _namespace = null, bool? useSnapshot = null);
        Task<ApiResponse<InlineResponse200>> GetInterventionsPartitionsAsyncWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string interventionIdentificationCode = null, long? educationOrganizationId = null, string deliveryMethodDescriptor = null, string interventionClassDescriptor = null, DateTime? beginDate = null, DateTime? endDate = null, string id = null, int? maxDosage = null, int? minDosage = null, string _namespace = null, bool? useSnapshot = null);
        Task<List<TrackedChangesRalvoBexInterventionKeyChange>> KeyChangesInterventionsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexInterventionKeyChange>>> KeyChangesInterventionsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task PostInterventionAsync(RalvoBexIntervention intervention);
        Task<ApiResponse<object>> PostInterventionAsyncWithHttpInfo(RalvoBexIntervention intervention);
        Task PutInterventionAsync(string id, RalvoBexIntervention intervention, string ifMatch = null);
        Task<ApiResponse<object>> PutInterventionAsyncWithHttpInfo(string id, RalvoBexIntervention intervention, string ifMatch = null);
    }
}
