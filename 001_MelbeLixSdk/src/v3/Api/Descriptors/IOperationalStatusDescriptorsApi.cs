/*
 * Sets out the blocking and asynchronous calls a client offers for
 * RalvoBexOperationalStatusDescriptor records. The six operations are delete by id, a Deletes
 * listing, a filtered listing, lookup by id, create and replace. Each operation appears four
 * times: a plain form that returns the model, list or nothing, a WithHttpInfo form that returns an
 * ApiResponse, and Task-returning versions of both. Nothing here keeps state, and anything from
 * IApiAccessor is inherited along with these members.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Descriptors;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Every member uses the same model type, so switching to another resource means changing it in
    /// all 24 signatures.
    /// </summary>
    public interface IOperationalStatusDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// The id is a string and ifMatch is optional; leaving it out passes null.
        /// </summary>
        void DeleteOperationalStatusDescriptorById(string id, string ifMatch = null);

        ApiResponse<object> DeleteOperationalStatusDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// The result is typed as a list of the descriptor model, just like the ordinary listing
        /// below.
        /// </summary>
        List<RalvoBexOperationalStatusDescriptor> DeletesOperationalStatusDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        ApiResponse<List<RalvoBexOperationalStatusDescriptor>> DeletesOperationalStatusDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Its last two parameters, totalCount and operationalStatusDescriptorId, are the only ones
        /// that set it apart from the Deletes listing.
        /// </summary>
        List<RalvoBexOperationalStatusDescriptor> GetOperationalStatusDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? operationalStatusDescriptorId = null);

        ApiResponse<List<RalvoBexOperationalStatusDescriptor>> GetOperationalStatusDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? operationalStatusDescriptorId = null);
        RalvoBexOperationalStatusDescriptor GetOperationalStatusDescriptorsById(string id, string ifNoneMatch = null);

        ApiResponse<RalvoBexOperationalStatusDescriptor> GetOperationalStatusDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// Create takes only the model, with no id or ifMatch argument.
        /// </summary>
        void PostOperationalStatusDescriptor(RalvoBexOperationalStatusDescriptor operationalStatusDescriptor);

        ApiResponse<object> PostOperationalStatusDescriptorWithHttpInfo(RalvoBexOperationalStatusDescriptor operationalStatusDescriptor);
        void PutOperationalStatusDescriptor(string id, RalvoBexOperationalStatusDescriptor operationalStatusDescriptor, string ifMatch = null);

        ApiResponse<object> PutOperationalStatusDescriptorWithHttpInfo(string id, RalvoBexOperationalStatusDescriptor operationalStatusDescriptor, string ifMatch = null);

        /// <summary>
        /// The Task forms repeat the blocking members in the same order and with the same
        /// parameters.
        /// </summary>
        Task DeleteOperationalStatusDescriptorByIdAsync(string id, string ifMatch = null);

        Task<ApiResponse<object>> DeleteOperationalStatusDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<RalvoBexOperationalStatusDescriptor>> DeletesOperationalStatusDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        Task<ApiResponse<List<RalvoBexOperationalStatusDescriptor>>> DeletesOperationalStatusDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        Task<List<RalvoBexOperationalStatusDescriptor>> GetOperationalStatusDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? operationalStatusDescriptorId = null);

        /// <summary>
        /// The longest signature in the interface: four paging and version bounds plus the two
        /// filters, all defaulting to null.
        /// </summary>
        Task<ApiResponse<List<RalvoBexOperationalStatusDescriptor>>> GetOperationalStatusDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? operationalStatusDescriptorId = null);
        Task<RalvoBexOperationalStatusDescriptor> GetOperationalStatusDescriptorsByIdAsync(string id, string ifNoneMatch = null);

        Task<ApiResponse<RalvoBexOperationalStatusDescriptor>> GetOperationalStatusDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        Task PostOperationalStatusDescriptorAsync(RalvoBexOperationalStatusDescriptor operationalStatusDescriptor);

        Task<ApiResponse<object>> PostOperationalStatusDescriptorAsyncWithHttpInfo(RalvoBexOperationalStatusDescriptor operationalStatusDescriptor);
        /// <summary>
        /// The async replace keeps the id, model and optional ifMatch of its blocking twin.
        /// </summary>
        Task PutOperationalStatusDescriptorAsync(string id, RalvoBexOperationalStatusDescriptor operationalStatusDescriptor, string ifMatch = null);

        Task<ApiResponse<object>> PutOperationalStatusDescriptorAsyncWithHttpInfo(string id, RalvoBexOperationalStatusDescriptor operationalStatusDescriptor, string ifMatch = null);
    }
}
