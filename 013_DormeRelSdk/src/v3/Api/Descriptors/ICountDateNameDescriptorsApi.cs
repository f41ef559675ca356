/*
 * Declares, as signatures only, the client calls for count date name descriptors. There are six
 * operations: delete by string id, a paged listing of DeletedResource records, a paged listing of
 * WiCountDateNameDescriptor models, a fetch of one model by id, create and update. Each comes in
 * four forms, crossing blocking or Task-returning with either a plain result or the ApiResponse
 * wrapper that the WithHttpInfo forms return. Every optional argument is nullable and defaults to
 * null. The interface holds no state, needs no call order and also carries IApiAccessor's members.
 */
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Descriptors;
using System.Collections.Generic;
using RestSharpMethod = RestSharp.Method;

namespace DormeRel.Sdk.v3.Api.Descriptors
{
    public interface ICountDateNameDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Takes the target as a string id, and ifMatch may be left null. Nothing is returned, so a
        /// caller who wants the response must use the WithHttpInfo form below.
        /// </summary>
        void DeleteCountDateNameDescriptorById(string id, string ifMatch = null);
        DormeRel.Sdk.Client.ApiResponse<object> DeleteCountDateNameDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Pages through DeletedResource items, with offset and limit choosing the page and
        /// minChangeVersion and maxChangeVersion bounding a change-version range. Because these are
        /// nullable, offset null and offset 0 stay distinct to an implementer. Unlike the model
        /// listing, it has no totalCount flag and no id filter.
        /// </summary>
        System.Collections.Generic.List<DormeRel.Sdk.v3.Models.Descriptors.DeletedResource> DeletesCountDateNameDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        DormeRel.Sdk.Client.ApiResponse<System.Collections.Generic.List<DormeRel.Sdk.v3.Models.Descriptors.DeletedResource>> DeletesCountDateNameDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Uses the same paging and change-version arguments as the deletions listing, plus
        /// totalCount and countDateNameDescriptorId. That filter is an int?, while the by-id
        /// members take a string id, so the two are not interchangeable by type.
        /// </summary>
        System.Collections.Generic.List<DormeRel.Sdk.v3.Models.Descriptors.WiCountDateNameDescriptor> GetCountDateNameDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? countDateNameDescriptorId = null, string snapshotIdentifier = null);
        DormeRel.Sdk.Client.ApiResponse<System.Collections.Generic.List<DormeRel.Sdk.v3.Models.Descriptors.WiCountDateNameDescriptor>> GetCountDateNameDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? countDateNameDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns a single WiCountDateNameDescriptor, and ifNoneMatch and snapshotIdentifier may
        /// both be omitted.
        /// </summary>
        DormeRel.Sdk.v3.Models.Descriptors.WiCountDateNameDescriptor GetCountDateNameDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        DormeRel.Sdk.Client.ApiResponse<DormeRel.Sdk.v3.Models.Descriptors.WiCountDateNameDescriptor> GetCountDateNameDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes only the model, with no id and no ifMatch, and returns nothing, so no created
        /// object comes back through this signature.
        /// </summary>
        void PostCountDateNameDescriptor(DormeRel.Sdk.v3.Models.Descriptors.WiCountDateNameDescriptor countDateNameDescriptor);
        DormeRel.Sdk.Client.ApiResponse<object> PostCountDateNameDescriptorWithHttpInfo(DormeRel.Sdk.v3.Models.Descriptors.WiCountDateNameDescriptor countDateNameDescriptor);
        /// <summary>
        /// The id is a separate argument from the model, and ifMatch is optional as in the delete
        /// call.
        /// </summary>
        void PutCountDateNameDescriptor(string id, DormeRel.Sdk.v3.Models.Descriptors.WiCountDateNameDescriptor countDateNameDescriptor, string ifMatch = null);
        DormeRel.Sdk.Client.ApiResponse<object> PutCountDateNameDescriptorWithHttpInfo(string id, DormeRel.Sdk.v3.Models.Descriptors.WiCountDateNameDescriptor countDateNameDescriptor, string ifMatch = null);
        /// <summary>
        /// Task-returning versions of the twelve blocking calls follow one for one, with the same
        /// arguments and defaults. In the wrapper forms, Async comes before WithHttpInfo in the
        /// name.
        /// </summary>
        System.Threading.Tasks.Task DeleteCountDateNameDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<object>> DeleteCountDateNameDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<DormeRel.Sdk.v3.Models.Descriptors.DeletedResource>> DeletesCountDateNameDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<System.Collections.Generic.List<DormeRel.Sdk.v3.Models.Descriptors.DeletedResource>>> DeletesCountDateNameDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<DormeRel.Sdk.v3.Models.Descriptors.WiCountDateNameDescriptor>> GetCountDateNameDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? countDateNameDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<System.Collections.Generic.List<DormeRel.Sdk.v3.Models.Descriptors.WiCountDateNameDescriptor>>> GetCountDateNameDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? countDateNameDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<DormeRel.Sdk.v3.Models.Descriptors.WiCountDateNameDescriptor> GetCountDateNameDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<DormeRel.Sdk.v3.Models.Descriptors.WiCountDateNameDescriptor>> GetCountDateNameDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostCountDateNameDescriptorAsync(DormeRel.Sdk.v3.Models.Descriptors.WiCountDateNameDescriptor countDateNameDescriptor);
        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<object>> PostCountDateNameDescriptorAsyncWithHttpInfo(DormeRel.Sdk.v3.Models.Descriptors.WiCountDateNameDescriptor countDateNameDescriptor);
        System.Threading.Tasks.Task PutCountDateNameDescriptorAsync(string id, DormeRel.Sdk.v3.Models.Descriptors.WiCountDateNameDescriptor countDateNameDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<object>> PutCountDateNameDescriptorAsyncWithHttpInfo(string id, DormeRel.Sdk.v3.Models.Descriptors.WiCountDateNameDescriptor countDateNameDescriptor, string ifMatch = null);
    }
}
