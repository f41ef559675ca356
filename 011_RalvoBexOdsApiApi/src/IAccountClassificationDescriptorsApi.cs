/*
 * Declares the client operations for account classification descriptors: delete by id, list
 * deleted records, list, fetch by id, create and replace. Each is offered as a blocking
 * bare-result call, a blocking call returning ApiResponse, and Task versions of both, so 24
 * methods share six parameter lists. The same descriptor type that this interface creates and
 * fetches is what GetAccountCodes in IAccountCodesApi filters on, but there it is passed as a
 * plain string.
 */
using System.Collections.Generic;
using RalvoBex.OdsApi.Client;
using RalvoBex.OdsApi.Model;

namespace RalvoBex.OdsApi.Api
{
    /// <summary>
    /// An implementation has to satisfy IApiAccessor as well, since this interface extends it.
    /// </summary>
    public interface IAccountClassificationDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// ifMatch defaults to null, so a delete can be written with the id alone. The void form
        /// gives the caller no response object to examine.
        /// </summary>
        void DeleteAccountClassificationDescriptorById(string id, string ifMatch = null);

        ApiResponse<object> DeleteAccountClassificationDescriptorByIdWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// Returns List&lt;DeletedResource&gt;, the same element type that the other Deletes calls
        /// in these interfaces return, rather than a descriptor-specific list.
        /// </summary>
        List<DeletedResource> DeletesAccountClassificationDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        ApiResponse<List<DeletedResource>> DeletesAccountClassificationDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        /// <summary>
        /// Because the id filter is int?, a null argument can be told apart from an explicit 0.
        /// totalCount is bool?, so it has three states (null, true, false) rather than two.
        /// </summary>
        List<RalvoBexAccountClassificationDescriptor> GetAccountClassificationDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? accountClassificationDescriptorId = null, string snapshotIdentifier = null);

        ApiResponse<List<RalvoBexAccountClassificationDescriptor>> GetAccountClassificationDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? accountClassificationDescriptorId = null, string snapshotIdentifier = null);

        /// <summary>
        /// Returns a single descriptor rather than a list, and takes the same string id that the
        /// delete and replace calls use.
        /// </summary>
        RalvoBexAccountClassificationDescriptor GetAccountClassificationDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        ApiResponse<RalvoBexAccountClassificationDescriptor> GetAccountClassificationDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        void PostAccountClassificationDescriptor(RalvoBexAccountClassificationDescriptor accountClassificationDescriptor);

        /// <summary>
        /// With no result body to return, the WithHttpInfo form is typed ApiResponse&lt;object&gt;.
        /// It is the only blocking way to reach the response of a create.
        /// </summary>
        ApiResponse<object> PostAccountClassificationDescriptorWithHttpInfo(RalvoBexAccountClassificationDescriptor accountClassificationDescriptor);

        /// <summary>
        /// The id is passed separately from the body, so the two are supplied independently by the
        /// caller.
        /// </summary>
        void PutAccountClassificationDescriptor(string id, RalvoBexAccountClassificationDescriptor accountClassificationDescriptor, string ifMatch = null);

        ApiResponse<object> PutAccountClassificationDescriptorWithHttpInfo(string id, RalvoBexAccountClassificationDescriptor accountClassificationDescriptor, string ifMatch = null);

        System.Threading.Tasks.Task DeleteAccountClassificationDescriptorByIdAsync(string id, string ifMatch = null);

        System.Threading.Tasks.Task<ApiResponse<object>> DeleteAccountClassificationDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        System.Threading.Tasks.Task<List<DeletedResource>> DeletesAccountClassificationDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<List<DeletedResource>>> DeletesAccountClassificationDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        /// <summary>
        /// The async list call keeps the blocking version's seven optional arguments in the same
        /// order, so a call can move between the two forms without reordering.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexAccountClassificationDescriptor>> GetAccountClassificationDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? accountClassificationDescriptorId = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexAccountClassificationDescriptor>>> GetAccountClassificationDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? accountClassificationDescriptorId = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<RalvoBexAccountClassificationDescriptor> GetAccountClassificationDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<RalvoBexAccountClassificationDescriptor>> GetAccountClassificationDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task PostAccountClassificationDescriptorAsync(RalvoBexAccountClassificationDescriptor accountClassificationDescriptor);

        System.Threading.Tasks.Task<ApiResponse<object>> PostAccountClassificationDescriptorAsyncWithHttpInfo(RalvoBexAccountClassificationDescriptor accountClassificationDescriptor);

        System.Threading.Tasks.Task PutAccountClassificationDescriptorAsync(string id, RalvoBexAccountClassificationDescriptor accountClassificationDescriptor, string ifMatch = null);

        /// <summary>
        /// The last of the four replace forms. Its optional ifMatch stays in final position,
        /// matching the blocking versions.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<object>> PutAccountClassificationDescriptorAsyncWithHttpInfo(string id, RalvoBexAccountClassificationDescriptor accountClassificationDescriptor, string ifMatch = null);
    }
}
