/*
 * Declares the operations for RalvoBexBarrierToInternetAccessInResidenceDescriptor records. These
 * cover removing one record by string id, listing DeletedResource entries over a change-version
 * range, and listing descriptors with paging and filters. They also cover fetching one descriptor
 * by id, creating one from a body, and replacing one by id. Every operation is declared four
 * times: plain, WithHttpInfo returning DormeRel.Sdk.Client.ApiResponse, Async returning Task, and
 * AsyncWithHttpInfo returning Task of ApiResponse. The four variants of an operation share one
 * parameter list, so a caller can switch variants without changing arguments. Void operations use
 * ApiResponse<Object> for their wrapped forms.
 */
using System;
using System.Threading.Tasks;
using RestSharp;
using DormeRel.Sdk.v3.Models.Descriptors;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace DormeRel.Sdk.v3.Api.Descriptors
{

    /// <summary>
    /// Extends DormeRel.Sdk.Client.IApiAccessor, so implementations are usable wherever that
    /// accessor contract is required.
    /// </summary>
    public interface IBarrierToInternetAccessInResidenceDescriptorsApi : DormeRel.Sdk.Client.IApiAccessor
    {

        /// <summary>
        /// The id is a string and is required, while ifMatch is optional and defaults to null. The
        /// call returns nothing, and the WithHttpInfo twin below returns ApiResponse&lt;Object&gt;.
        /// </summary>
        void DeleteBarrierToInternetAccessInResidenceDescriptorById(string id, string ifMatch=null);

        DormeRel.Sdk.Client.ApiResponse<Object> DeleteBarrierToInternetAccessInResidenceDescriptorByIdWithHttpInfo(string id, string ifMatch=null);

        /// <summary>
        /// Returns DeletedResource items rather than
        /// RalvoBexBarrierToInternetAccessInResidenceDescriptor, so the result cannot be merged into
        /// the same list as GetBarrierToInternetAccessInResidenceDescriptors without conversion.
        /// </summary>
        List<DeletedResource> DeletesBarrierToInternetAccessInResidenceDescriptors(int? offset=null, int? limit=null, long? minChangeVersion=null, long? maxChangeVersion=null, string snapshotIdentifier=null);

        /// <summary>
        /// Same parameters as DeletesBarrierToInternetAccessInResidenceDescriptors, with the list
        /// wrapped in ApiResponse&lt;List&lt;DeletedResource&gt;&gt;.
        /// </summary>
        DormeRel.Sdk.Client.ApiResponse<List<DeletedResource>> DeletesBarrierToInternetAccessInResidenceDescriptorsWithHttpInfo(int? offset=null, int? limit=null, long? minChangeVersion=null, long? maxChangeVersion=null, string snapshotIdentifier=null);

        /// <summary>
        /// Besides the offset/limit paging and minChangeVersion/maxChangeVersion range, this
        /// accepts totalCount and a barrierToInternetAccessInResidenceDescriptorId filter. The
        /// filter is an int?, unlike the string id used by the by-id operations.
        /// </summary>
        List<RalvoBexBarrierToInternetAccessInResidenceDescriptor> GetBarrierToInternetAccessInResidenceDescriptors(int? offset=null, int? limit=null, long? minChangeVersion=null, long? maxChangeVersion=null, bool? totalCount=null, int? barrierToInternetAccessInResidenceDescriptorId=null, string snapshotIdentifier=null);

        DormeRel.Sdk.Client.ApiResponse<List<RalvoBexBarrierToInternetAccessInResidenceDescriptor>> GetBarrierToInternetAccessInResidenceDescriptorsWithHttpInfo(int? offset=null, int? limit=null, long? minChangeVersion=null, long? maxChangeVersion=null, bool? totalCount=null, int? barrierToInternetAccessInResidenceDescriptorId=null, string snapshotIdentifier=null);

        /// <summary>
        /// Fetches a single descriptor by string id. The optional ifNoneMatch and
        /// snapshotIdentifier both default to null, and no paging arguments apply.
        /// </summary>
        RalvoBexBarrierToInternetAccessInResidenceDescriptor GetBarrierToInternetAccessInResidenceDescriptorsById(string id, string ifNoneMatch=null, string snapshotIdentifier=null);

        DormeRel.Sdk.Client.ApiResponse<RalvoBexBarrierToInternetAccessInResidenceDescriptor> GetBarrierToInternetAccessInResidenceDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch=null, string snapshotIdentifier=null);

        /// <summary>
        /// Takes just the descriptor body and returns nothing. The id-based update is
        /// PutBarrierToInternetAccessInResidenceDescriptor.
        /// </summary>
        void PostBarrierToInternetAccessInResidenceDescriptor(RalvoBexBarrierToInternetAccessInResidenceDescriptor barrierToInternetAccessInResidenceDescriptor);

        DormeRel.Sdk.Client.ApiResponse<Object> PostBarrierToInternetAccessInResidenceDescriptorWithHttpInfo(RalvoBexBarrierToInternetAccessInResidenceDescriptor barrierToInternetAccessInResidenceDescriptor);

        /// <summary>
        /// Requires both the id and the body. ifMatch follows them because, as a defaulted
        /// parameter, C# does not allow it before required ones.
        /// </summary>
        void PutBarrierToInternetAccessInResidenceDescriptor(string id, RalvoBexBarrierToInternetAccessInResidenceDescriptor barrierToInternetAccessInResidenceDescriptor, string ifMatch=null);

        DormeRel.Sdk.Client.ApiResponse<Object> PutBarrierToInternetAccessInResidenceDescriptorWithHttpInfo(string id, RalvoBexBarrierToInternetAccessInResidenceDescriptor barrierToInternetAccessInResidenceDescriptor, string ifMatch=null);

        /// <summary>
        /// Start of the asynchronous variants, which appear in the same order as the synchronous
        /// ones. Void results become Task, and valued results become Task&lt;T&gt;.
        /// </summary>
        System.Threading.Tasks.Task DeleteBarrierToInternetAccessInResidenceDescriptorByIdAsync(string id, string ifMatch=null);

        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<Object>> DeleteBarrierToInternetAccessInResidenceDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch=null);

        /// <summary>
        /// Awaited, this gives the same List&lt;DeletedResource&gt; as the synchronous Deletes
        /// call, and it likewise omits totalCount.
        /// </summary>
        System.Threading.Tasks.Task<List<DeletedResource>> DeletesBarrierToInternetAccessInResidenceDescriptorsAsync(int? offset=null, int? limit=null, long? minChangeVersion=null, long? maxChangeVersion=null, string snapshotIdentifier=null);

        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<List<DeletedResource>>> DeletesBarrierToInternetAccessInResidenceDescriptorsAsyncWithHttpInfo(int? offset=null, int? limit=null, long? minChangeVersion=null, long? maxChangeVersion=null, string snapshotIdentifier=null);

        /// <summary>
        /// Keeps the full filter set of the synchronous list call, including totalCount and
        /// barrierToInternetAccessInResidenceDescriptorId.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexBarrierToInternetAccessInResidenceDescriptor>> GetBarrierToInternetAccessInResidenceDescriptorsAsync(int? offset=null, int? limit=null, long? minChangeVersion=null, long? maxChangeVersion=null, bool? totalCount=null, int? barrierToInternetAccessInResidenceDescriptorId=null, string snapshotIdentifier=null);

        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<List<RalvoBexBarrierToInternetAccessInResidenceDescriptor>>> GetBarrierToInternetAccessInResidenceDescriptorsAsyncWithHttpInfo(int? offset=null, int? limit=null, long? minChangeVersion=null, long? maxChangeVersion=null, bool? totalCount=null, int? barrierToInternetAccessInResidenceDescriptorId=null, string snapshotIdentifier=null);

        /// <summary>
        /// Awaited, this gives one RalvoBexBarrierToInternetAccessInResidenceDescriptor.
        /// GetBarrierToInternetAccessInResidenceDescriptorsByIdAsyncWithHttpInfo gives it inside
        /// ApiResponse.
        /// </summary>
        System.Threading.Tasks.Task<RalvoBexBarrierToInternetAccessInResidenceDescriptor> GetBarrierToInternetAccessInResidenceDescriptorsByIdAsync(string id, string ifNoneMatch=null, string snapshotIdentifier=null);

        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<RalvoBexBarrierToInternetAccessInResidenceDescriptor>> GetBarrierToInternetAccessInResidenceDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch=null, string snapshotIdentifier=null);

        /// <summary>
        /// Returns a Task with no value. Await
        /// PostBarrierToInternetAccessInResidenceDescriptorAsyncWithHttpInfo to get the
        /// ApiResponse&lt;Object&gt;.
        /// </summary>
        System.Threading.Tasks.Task PostBarrierToInternetAccessInResidenceDescriptorAsync(RalvoBexBarrierToInternetAccessInResidenceDescriptor barrierToInternetAccessInResidenceDescriptor);

        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<Object>> PostBarrierToInternetAccessInResidenceDescriptorAsyncWithHttpInfo(RalvoBexBarrierToInternetAccessInResidenceDescriptor barrierToInternetAccessInResidenceDescriptor);

        /// <summary>
        /// Takes the id and body in the same order as the synchronous put, with ifMatch optional
        /// and last. The final method below adds the ApiResponse wrapper.
        /// </summary>
        System.Threading.Tasks.Task PutBarrierToInternetAccessInResidenceDescriptorAsync(string id, RalvoBexBarrierToInternetAccessInResidenceDescriptor barrierToInternetAccessInResidenceDescriptor, string ifMatch=null);

        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<Object>> PutBarrierToInternetAccessInResidenceDescriptorAsyncWithHttpInfo(string id, RalvoBexBarrierToInternetAccessInResidenceDescriptor barrierToInternetAccessInResidenceDescriptor, string ifMatch=null);

    }
}
