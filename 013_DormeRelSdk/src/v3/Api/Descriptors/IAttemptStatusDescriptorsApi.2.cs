/*
 * Declares the operations for deleting, listing, fetching, creating and replacing
 * RalvoBexAttemptStatusDescriptor records, and for listing DeletedResource entries. The operations
 * come in four matched shapes. A plain call returns the payload, or nothing. Its WithHttpInfo twin
 * takes the same parameters and returns DormeRel.Sdk.Client.ApiResponse around that payload. Each
 * of these two also has an Async form that returns a Task. Where the plain call is void, the
 * WithHttpInfo form returns ApiResponse<Object>, so a response wrapper is available even without a
 * payload type. Every optional parameter defaults to null, so callers can pass just the ones they
 * need by name.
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
    /// Implementers must also satisfy DormeRel.Sdk.Client.IApiAccessor, so any instance of this
    /// interface can be handed to code that expects that base contract.
    /// </summary>
    public interface IAttemptStatusDescriptorsApi : DormeRel.Sdk.Client.IApiAccessor
    {

        /// <summary>
        /// The id here is a string, while the attemptStatusDescriptorId filter on
        /// GetAttemptStatusDescriptors is an int?. The two cannot be passed in place of each other
        /// without conversion. Only id is required, and ifMatch may be left null.
        /// </summary>
        void DeleteAttemptStatusDescriptorById(string id, string ifMatch=null);

        DormeRel.Sdk.Client.ApiResponse<Object> DeleteAttemptStatusDescriptorByIdWithHttpInfo(string id, string ifMatch=null);

        /// <summary>
        /// Shares offset, limit, the minChangeVersion/maxChangeVersion range and snapshotIdentifier
        /// with GetAttemptStatusDescriptors. It has no totalCount or attemptStatusDescriptorId
        /// parameter, and it yields DeletedResource items instead of descriptors.
        /// </summary>
        List<DeletedResource> DeletesAttemptStatusDescriptors(int? offset=null, int? limit=null, long? minChangeVersion=null, long? maxChangeVersion=null, string snapshotIdentifier=null);

        DormeRel.Sdk.Client.ApiResponse<List<DeletedResource>> DeletesAttemptStatusDescriptorsWithHttpInfo(int? offset=null, int? limit=null, long? minChangeVersion=null, long? maxChangeVersion=null, string snapshotIdentifier=null);

        List<RalvoBexAttemptStatusDescriptor> GetAttemptStatusDescriptors(int? offset=null, int? limit=null, long? minChangeVersion=null, long? maxChangeVersion=null, bool? totalCount=null, int? attemptStatusDescriptorId=null, string snapshotIdentifier=null);

        /// <summary>
        /// Keeps the exact parameter list and order of GetAttemptStatusDescriptors, so switching a
        /// call site between the two changes only the return type to the ApiResponse wrapper.
        /// </summary>
        DormeRel.Sdk.Client.ApiResponse<List<RalvoBexAttemptStatusDescriptor>> GetAttemptStatusDescriptorsWithHttpInfo(int? offset=null, int? limit=null, long? minChangeVersion=null, long? maxChangeVersion=null, bool? totalCount=null, int? attemptStatusDescriptorId=null, string snapshotIdentifier=null);

        /// <summary>
        /// Takes ifNoneMatch instead of the ifMatch used by the delete and put operations. It also
        /// takes the snapshotIdentifier that the list operations accept.
        /// </summary>
        RalvoBexAttemptStatusDescriptor GetAttemptStatusDescriptorsById(string id, string ifNoneMatch=null, string snapshotIdentifier=null);

        DormeRel.Sdk.Client.ApiResponse<RalvoBexAttemptStatusDescriptor> GetAttemptStatusDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch=null, string snapshotIdentifier=null);

        /// <summary>
        /// Accepts only the descriptor body with no id, unlike PutAttemptStatusDescriptor, and
        /// returns nothing. Use the WithHttpInfo form when the response itself is needed.
        /// </summary>
        void PostAttemptStatusDescriptor(RalvoBexAttemptStatusDescriptor attemptStatusDescriptor);

        DormeRel.Sdk.Client.ApiResponse<Object> PostAttemptStatusDescriptorWithHttpInfo(RalvoBexAttemptStatusDescriptor attemptStatusDescriptor);

        /// <summary>
        /// The id comes first, then the body, then the optional ifMatch. C# requires ifMatch to
        /// stay after the required parameters because it has a default value.
        /// </summary>
        void PutAttemptStatusDescriptor(string id, RalvoBexAttemptStatusDescriptor attemptStatusDescriptor, string ifMatch=null);

        DormeRel.Sdk.Client.ApiResponse<Object> PutAttemptStatusDescriptorWithHttpInfo(string id, RalvoBexAttemptStatusDescriptor attemptStatusDescriptor, string ifMatch=null);

        /// <summary>
        /// From here down, the Async forms mirror the synchronous ones with identical parameter
        /// lists. A void operation becomes Task, and a T result becomes Task&lt;T&gt;.
        /// </summary>
        System.Threading.Tasks.Task DeleteAttemptStatusDescriptorByIdAsync(string id, string ifMatch=null);

        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<Object>> DeleteAttemptStatusDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch=null);

        System.Threading.Tasks.Task<List<DeletedResource>> DeletesAttemptStatusDescriptorsAsync(int? offset=null, int? limit=null, long? minChangeVersion=null, long? maxChangeVersion=null, string snapshotIdentifier=null);

        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<List<DeletedResource>>> DeletesAttemptStatusDescriptorsAsyncWithHttpInfo(int? offset=null, int? limit=null, long? minChangeVersion=null, long? maxChangeVersion=null, string snapshotIdentifier=null);

        System.Threading.Tasks.Task<List<RalvoBexAttemptStatusDescriptor>> GetAttemptStatusDescriptorsAsync(int? offset=null, int? limit=null, long? minChangeVersion=null, long? maxChangeVersion=null, bool? totalCount=null, int? attemptStatusDescriptorId=null, string snapshotIdentifier=null);

        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<List<RalvoBexAttemptStatusDescriptor>>> GetAttemptStatusDescriptorsAsyncWithHttpInfo(int? offset=null, int? limit=null, long? minChangeVersion=null, long? maxChangeVersion=null, bool? totalCount=null, int? attemptStatusDescriptorId=null, string snapshotIdentifier=null);

        System.Threading.Tasks.Task<RalvoBexAttemptStatusDescriptor> GetAttemptStatusDescriptorsByIdAsync(string id, string ifNoneMatch=null, string snapshotIdentifier=null);

        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<RalvoBexAttemptStatusDescriptor>> GetAttemptStatusDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch=null, string snapshotIdentifier=null);

        System.Threading.Tasks.Task PostAttemptStatusDescriptorAsync(RalvoBexAttemptStatusDescriptor attemptStatusDescriptor);

        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<Object>> PostAttemptStatusDescriptorAsyncWithHttpInfo(RalvoBexAttemptStatusDescriptor attemptStatusDescriptor);

        System.Threading.Tasks.Task PutAttemptStatusDescriptorAsync(string id, RalvoBexAttemptStatusDescriptor attemptStatusDescriptor, string ifMatch=null);

        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<Object>> PutAttemptStatusDescriptorAsyncWithHttpInfo(string id, RalvoBexAttemptStatusDescriptor attemptStatusDescriptor, string ifMatch=null);

    }
}
