/*
 * Declares the client contract for RalvoBexLevelOfEducationDescriptor records. It is laid out
 * member for member like the learning-standard-scope contract, with only the model types and the
 * body parameter name levelOfEducationDescriptor differing. Each of eight operations (single
 * delete, delete-record listing, filtered list, read by id, partition read, key-change listing,
 * create, replace) appears as a plain synchronous call, a synchronous WithHttpInfo call returning
 * ApiResponse, and the matching Async and AsyncWithHttpInfo Task forms. Only id and the model body
 * are required; everything else defaults to null.
 */
using MelbeLix.Sdk.Client;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace MelbeLix.Sdk.Api.Descriptors
{
    /// <summary>
    /// Extends IApiAccessor, so an implementing class must provide those members as well as the
    /// thirty-two declared here.
    /// </summary>
    public interface ILevelOfEducationDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Requires id; ifMatch is optional. The void return means the wrapped response is reached
        /// only through the WithHttpInfo variant.
        /// </summary>
        void DeleteLevelOfEducationDescriptorById (string id, string ifMatch = null);

        /// <summary>
        /// Wraps Object because its plain counterpart returns no model.
        /// </summary>
        ApiResponse<Object> DeleteLevelOfEducationDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Takes no field filters, only offset and limit, the long? change-version bounds
        /// minChangeVersion and maxChangeVersion, totalCount and useSnapshot. This matches the
        /// key-change listing parameter for parameter.
        /// </summary>
        List<MelbeLix.Sdk.Models.Descriptors.TrackedChangesRalvoBexLevelOfEducationDescriptorDelete> DeletesLevelOfEducationDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        ApiResponse<List<MelbeLix.Sdk.Models.Descriptors.TrackedChangesRalvoBexLevelOfEducationDescriptorDelete>> DeletesLevelOfEducationDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Has fifteen optional parameters in two groups. The paging group is offset, limit,
        /// pageToken, pageSize, the change-version bounds and totalCount; the filter group is
        /// codeValue, description, the two DateTime? effective dates, id, _namespace and
        /// shortDescription, then useSnapshot. A null argument leaves that value unspecified, which
        /// is distinct from passing zero or false.
        /// </summary>
        List<MelbeLix.Sdk.Models.Descriptors.RalvoBexLevelOfEducationDescriptor> GetLevelOfEducationDescriptors (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        /// <summary>
        /// Its parameter list must match the plain list read and both async list forms exactly;
        /// only the return type differs.
        /// </summary>
        ApiResponse<List<MelbeLix.Sdk.Models.Descriptors.RalvoBexLevelOfEducationDescriptor>> GetLevelOfEducationDescriptorsWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Takes only id, ifNoneMatch and useSnapshot, with no paging or change-version range.
        /// </summary>
        MelbeLix.Sdk.Models.Descriptors.RalvoBexLevelOfEducationDescriptor GetLevelOfEducationDescriptorsById (string id, string ifNoneMatch = null, bool? useSnapshot = null);

        ApiResponse<MelbeLix.Sdk.Models.Descriptors.RalvoBexLevelOfEducationDescriptor> GetLevelOfEducationDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Keeps the list filters and the change-version bounds but swaps all paging and totalCount
        /// for a single int? number. It returns the shared InlineResponse200 type, not a list of
        /// RalvoBexLevelOfEducationDescriptor.
        /// </summary>
        MelbeLix.Sdk.Models.Descriptors.InlineResponse200 GetLevelOfEducationDescriptorsPartitions (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        ApiResponse<MelbeLix.Sdk.Models.Descriptors.InlineResponse200> GetLevelOfEducationDescriptorsPartitionsWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Its parameters are identical to the deletes listing; only the element type, the
        /// KeyChange variant, tells the two apart.
        /// </summary>
        List<MelbeLix.Sdk.Models.Descriptors.TrackedChangesRalvoBexLevelOfEducationDescriptorKeyChange> KeyChangesLevelOfEducationDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        ApiResponse<List<MelbeLix.Sdk.Models.Descriptors.TrackedChangesRalvoBexLevelOfEducationDescriptorKeyChange>> KeyChangesLevelOfEducationDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// The model is the sole argument, and create has no ifMatch, unlike replace and delete.
        /// </summary>
        void PostLevelOfEducationDescriptor (MelbeLix.Sdk.Models.Descriptors.RalvoBexLevelOfEducationDescriptor levelOfEducationDescriptor);

        ApiResponse<Object> PostLevelOfEducationDescriptorWithHttpInfo (MelbeLix.Sdk.Models.Descriptors.RalvoBexLevelOfEducationDescriptor levelOfEducationDescriptor);
        /// <summary>
        /// Requires both id and the model, while ifMatch may be null. The id is passed apart from
        /// the body.
        /// </summary>
        void PutLevelOfEducationDescriptor (string id, MelbeLix.Sdk.Models.Descriptors.RalvoBexLevelOfEducationDescriptor levelOfEducationDescriptor, string ifMatch = null);

        ApiResponse<Object> PutLevelOfEducationDescriptorWithHttpInfo (string id, MelbeLix.Sdk.Models.Descriptors.RalvoBexLevelOfEducationDescriptor levelOfEducationDescriptor, string ifMatch = null);
        /// <summary>
        /// The async members follow the synchronous ones in the same order, swapping void for Task
        /// and T for Task&lt;T&gt;.
        /// </summary>
        Task DeleteLevelOfEducationDescriptorByIdAsync (string id, string ifMatch = null);

        /// <summary>
        /// The name ends in Async followed by WithHttpInfo; callers and implementers bind to this
        /// exact spelling.
        /// </summary>
        Task<ApiResponse<Object>> DeleteLevelOfEducationDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        Task<List<MelbeLix.Sdk.Models.Descriptors.TrackedChangesRalvoBexLevelOfEducationDescriptorDelete>> DeletesLevelOfEducationDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        Task<ApiResponse<List<MelbeLix.Sdk.Models.Descriptors.TrackedChangesRalvoBexLevelOfEducationDescriptorDelete>>> DeletesLevelOfEducationDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Its fifteen parameters match the synchronous list read in order, so a positional call
        /// converts by adding await and the Async suffix.
        /// </summary>
        Task<List<MelbeLix.Sdk.Models.Descriptors.RalvoBexLevelOfEducationDescriptor>> GetLevelOfEducationDescriptorsAsync (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        Task<ApiResponse<List<MelbeLix.Sdk.Models.Descriptors.RalvoBexLevelOfEducationDescriptor>>> GetLevelOfEducationDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        Task<MelbeLix.Sdk.Models.Descriptors.RalvoBexLevelOfEducationDescriptor> GetLevelOfEducationDescriptorsByIdAsync (string id, string ifNoneMatch = null, bool? useSnapshot = null);

        Task<ApiResponse<MelbeLix.Sdk.Models.Descriptors.RalvoBexLevelOfEducationDescriptor>> GetLevelOfEducationDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Takes the same eleven parameters as the synchronous partition read, and its Task also
        /// carries InlineResponse200.
        /// </summary>
        Task<MelbeLix.Sdk.Models.Descriptors.InlineResponse200> GetLevelOfEducationDescriptorsPartitionsAsync (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);

        Task<ApiResponse<MelbeLix.Sdk.Models.Descriptors.InlineResponse200>> GetLevelOfEducationDescriptorsPartitionsAsyncWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        Task<List<MelbeLix.Sdk.Models.Descriptors.TrackedChangesRalvoBexLevelOfEducationDescriptorKeyChange>> KeyChangesLevelOfEducationDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        Task<ApiResponse<List<MelbeLix.Sdk.Models.Descriptors.TrackedChangesRalvoBexLevelOfEducationDescriptorKeyChange>>> KeyChangesLevelOfEducationDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Returns a Task with no result; awaiting it is how a caller learns the create has
        /// finished.
        /// </summary>
        Task PostLevelOfEducationDescriptorAsync (MelbeLix.Sdk.Models.Descriptors.RalvoBexLevelOfEducationDescriptor levelOfEducationDescriptor);

        Task<ApiResponse<Object>> PostLevelOfEducationDescriptorAsyncWithHttpInfo (MelbeLix.Sdk.Models.Descriptors.RalvoBexLevelOfEducationDescriptor levelOfEducationDescriptor);
        Task PutLevelOfEducationDescriptorAsync (string id, MelbeLix.Sdk.Models.Descriptors.RalvoBexLevelOfEducationDescriptor levelOfEducationDescriptor, string ifMatch = null);

        /// <summary>
        /// This closes the contract; the Task&lt;ApiResponse&lt;Object&gt;&gt; mirrors the
        /// synchronous put's void return.
        /// </summary>
        Task<ApiResponse<Object>> PutLevelOfEducationDescriptorAsyncWithHttpInfo (string id, MelbeLix.Sdk.Models.Descriptors.RalvoBexLevelOfEducationDescriptor levelOfEducationDescriptor, string ifMatch = null);
    }
}
