/* 
 * Interface for RalvoBex Descriptors 
 */

using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Descriptors;

namespace MelbeLix.Sdk.Api.Descriptors
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface ICreditTypeDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Declares the same eight operations as ICreditCategoryDescriptorsApi for a second
        /// descriptor resource, each again in four forms: plain, WithHttpInfo, Async, and Async
        /// with the ApiResponse wrapper. Parameter lists match the credit category interface
        /// position for position, differing only in the descriptor and tracked-change types. A
        /// caller written against one can therefore be adapted to the other by renaming types and
        /// methods. As before, only the id and body arguments lack a null default, and implementers
        /// must also satisfy IApiAccessor.
        /// </summary>
        void DeleteCreditTypeDescriptorById (string id, string ifMatch = null);
        /// <summary>
        /// The wrapper form of the id-based delete. With no typed payload declared, its result type
        /// is ApiResponse&lt;Object&gt;.
        /// </summary>
        ApiResponse<Object> DeleteCreditTypeDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Query arguments are offset, limit, a long change-version range, totalCount and
        /// useSnapshot. It returns TrackedChangesRalvoBexCreditTypeDescriptorDelete records rather
        /// than descriptors.
        /// </summary>
        List<TrackedChangesRalvoBexCreditTypeDescriptorDelete> DeletesCreditTypeDescriptors    (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexCreditTypeDescriptorDelete>> DeletesCreditTypeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// The widest signature here, with fifteen optional arguments: two paging styles, the
        /// change-version range, a filter for each descriptor field, and useSnapshot. Nothing in
        /// the signature stops a caller from setting both offset and pageToken.
        /// </summary>
        List<RalvoBexCreditTypeDescriptor> GetCreditTypeDescriptors   (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        ApiResponse<List<RalvoBexCreditTypeDescriptor>> GetCreditTypeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// The single-item read accepts ifNoneMatch and useSnapshot. Only id is required.
        /// </summary>
        RalvoBexCreditTypeDescriptor GetCreditTypeDescriptorsById (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        ApiResponse<RalvoBexCreditTypeDescriptor> GetCreditTypeDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// number takes the place of all paging arguments. The rest mirrors the list query's
        /// filters, minus totalCount. The result is InlineResponse200, not a list of descriptors.
        /// </summary>
        InlineResponse200 GetCreditTypeDescriptorsPartitions  (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        ApiResponse<InlineResponse200> GetCreditTypeDescriptorsPartitionsWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Shares its argument list with the deletes query but yields key-change records instead of
        /// delete records.
        /// </summary>
        List<TrackedChangesRalvoBexCreditTypeDescriptorKeyChange> KeyChangesCreditTypeDescriptors    (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexCreditTypeDescriptorKeyChange>> KeyChangesCreditTypeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Create takes the body alone. Neither an id nor ifMatch appears.
        /// </summary>
        void PostCreditTypeDescriptor (RalvoBexCreditTypeDescriptor creditTypeDescriptor);
        ApiResponse<Object> PostCreditTypeDescriptorWithHttpInfo (RalvoBexCreditTypeDescriptor creditTypeDescriptor);
        /// <summary>
        /// Replace takes id first, then the body, then the optional ifMatch, in the same order as
        /// the credit category form.
        /// </summary>
        void PutCreditTypeDescriptor (string id, RalvoBexCreditTypeDescriptor creditTypeDescriptor, string ifMatch = null);
        ApiResponse<Object> PutCreditTypeDescriptorWithHttpInfo (string id, RalvoBexCreditTypeDescriptor creditTypeDescriptor, string ifMatch = null);
        /// <summary>
        /// The Async half begins here and follows the sync order member for member. Each return
        /// type is the sync one inside Task, and void becomes plain Task.
        /// </summary>
        Task DeleteCreditTypeDescriptorByIdAsync (string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteCreditTypeDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        Task<List<TrackedChangesRalvoBexCreditTypeDescriptorDelete>> DeletesCreditTypeDescriptorsAsync    (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexCreditTypeDescriptorDelete>>> DeletesCreditTypeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Awaited list query with the same fifteen optional arguments. Naming them at the call
        /// site keeps same-typed strings like description and shortDescription from being swapped.
        /// </summary>
        Task<List<RalvoBexCreditTypeDescriptor>> GetCreditTypeDescriptorsAsync   (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        Task<ApiResponse<List<RalvoBexCreditTypeDescriptor>>> GetCreditTypeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        Task<RalvoBexCreditTypeDescriptor> GetCreditTypeDescriptorsByIdAsync (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        Task<ApiResponse<RalvoBexCreditTypeDescriptor>> GetCreditTypeDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// The awaited partition query returns Task&lt;InlineResponse200&gt;, mirroring the sync
        /// form's result type.
        /// </summary>
        Task<InlineResponse200> GetCreditTypeDescriptorsPartitionsAsync  (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        Task<ApiResponse<InlineResponse200>> GetCreditTypeDescriptorsPartitionsAsyncWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        Task<List<TrackedChangesRalvoBexCreditTypeDescriptorKeyChange>> KeyChangesCreditTypeDescriptorsAsync    (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexCreditTypeDescriptorKeyChange>>> KeyChangesCreditTypeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task PostCreditTypeDescriptorAsync (RalvoBexCreditTypeDescriptor creditTypeDescriptor);
        Task<ApiResponse<Object>> PostCreditTypeDescriptorAsyncWithHttpInfo (RalvoBexCreditTypeDescriptor creditTypeDescriptor);
        Task PutCreditTypeDescriptorAsync (string id, RalvoBexCreditTypeDescriptor creditTypeDescriptor, string ifMatch = null);
        /// <summary>
        /// The final member, the awaited replace with its ApiResponse&lt;Object&gt; wrapper, pairs
        /// with PutCreditTypeDescriptorWithHttpInfo.
        /// </summary>
        Task<ApiResponse<Object>> PutCreditTypeDescriptorAsyncWithHttpInfo (string id, RalvoBexCreditTypeDescriptor creditTypeDescriptor, string ifMatch = null);
    }
}
