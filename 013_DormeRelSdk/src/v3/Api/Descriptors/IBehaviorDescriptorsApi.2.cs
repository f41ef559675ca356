/*
 * Declares the operations for RalvoBexBehaviorDescriptor records: delete by id, list deleted
 * entries, list with filters, get by id, create and replace. Each operation has a plain form and a
 * WithHttpInfo form that wraps the result in DormeRel.Sdk.Client.ApiResponse, using Object when
 * the plain form is void. Async versions of both follow, returning Task or Task<T>. The parameters
 * are identical within each group of four, and every optional one defaults to null.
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
    /// Derives from DormeRel.Sdk.Client.IApiAccessor, so implementers take on that contract as
    /// well.
    /// </summary>
    public interface IBehaviorDescriptorsApi : DormeRel.Sdk.Client.IApiAccessor
    {

        /// <summary>
        /// Only the string id is required. ifMatch is the optional second argument that the put
        /// operation also accepts.
        /// </summary>
        void DeleteBehaviorDescriptorById(string id, string ifMatch=null);

        DormeRel.Sdk.Client.ApiResponse<Object> DeleteBehaviorDescriptorByIdWithHttpInfo(string id, string ifMatch=null);

        /// <summary>
        /// Returns DeletedResource items, not RalvoBexBehaviorDescriptor. It accepts neither
        /// totalCount nor behaviorDescriptorId.
        /// </summary>
        List<DeletedResource> DeletesBehaviorDescriptors(int? offset=null, int? limit=null, long? minChangeVersion=null, long? maxChangeVersion=null, string snapshotIdentifier=null);

        DormeRel.Sdk.Client.ApiResponse<List<DeletedResource>> DeletesBehaviorDescriptorsWithHttpInfo(int? offset=null, int? limit=null, long? minChangeVersion=null, long? maxChangeVersion=null, string snapshotIdentifier=null);

        /// <summary>
        /// The behaviorDescriptorId filter is an int?, while the by-id operations take a string id.
        /// The two are distinct parameters and are not interchangeable.
        /// </summary>
        List<RalvoBexBehaviorDescriptor> GetBehaviorDescriptors(int? offset=null, int? limit=null, long? minChangeVersion=null, long? maxChangeVersion=null, bool? totalCount=null, int? behaviorDescriptorId=null, string snapshotIdentifier=null);

        DormeRel.Sdk.Client.ApiResponse<List<RalvoBexBehaviorDescriptor>> GetBehaviorDescriptorsWithHttpInfo(int? offset=null, int? limit=null, long? minChangeVersion=null, long? maxChangeVersion=null, bool? totalCount=null, int? behaviorDescriptorId=null, string snapshotIdentifier=null);

        /// <summary>
        /// Returns one descriptor and takes ifNoneMatch rather than ifMatch, along with the
        /// snapshotIdentifier shared with the list calls.
        /// </summary>
        RalvoBexBehaviorDescriptor GetBehaviorDescriptorsById(string id, string ifNoneMatch=null, string snapshotIdentifier=null);

        DormeRel.Sdk.Client.ApiResponse<RalvoBexBehaviorDescriptor> GetBehaviorDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch=null, string snapshotIdentifier=null);

        /// <summary>
        /// No id is passed here, only the body, and nothing is returned. Use
        /// PostBehaviorDescriptorWithHttpInfo to see the response.
        /// </summary>
        void PostBehaviorDescriptor(RalvoBexBehaviorDescriptor behaviorDescriptor);

        DormeRel.Sdk.Client.ApiResponse<Object> PostBehaviorDescriptorWithHttpInfo(RalvoBexBehaviorDescriptor behaviorDescriptor);

        /// <summary>
        /// The id comes before the body, and ifMatch trails as the only optional argument, as C#
        /// requires for defaulted parameters.
        /// </summary>
        void PutBehaviorDescriptor(string id, RalvoBexBehaviorDescriptor behaviorDescriptor, string ifMatch=null);

        DormeRel.Sdk.Client.ApiResponse<Object> PutBehaviorDescriptorWithHttpInfo(string id, RalvoBexBehaviorDescriptor behaviorDescriptor, string ifMatch=null);

        /// <summary>
        /// The asynchronous half starts here, repeating each synchronous signature with Task or
        /// Task&lt;T&gt; in place of void or T.
        /// </summary>
        System.Threading.Tasks.Task DeleteBehaviorDescriptorByIdAsync(string id, string ifMatch=null);

        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<Object>> DeleteBehaviorDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch=null);

        /// <summary>
        /// Awaiting this gives List&lt;DeletedResource&gt;, with the same five optional arguments
        /// as the synchronous Deletes call.
        /// </summary>
        System.Threading.Tasks.Task<List<DeletedResource>> DeletesBehaviorDescriptorsAsync(int? offset=null, int? limit=null, long? minChangeVersion=null, long? maxChangeVersion=null, string snapshotIdentifier=null);

        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<List<DeletedResource>>> DeletesBehaviorDescriptorsAsyncWithHttpInfo(int? offset=null, int? limit=null, long? minChangeVersion=null, long? maxChangeVersion=null, string snapshotIdentifier=null);

        /// <summary>
        /// Carries all seven optional arguments of GetBehaviorDescriptors, so asynchronous calls
        /// can use the same named arguments.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexBehaviorDescriptor>> GetBehaviorDescriptorsAsync(int? offset=null, int? limit=null, long? minChangeVersion=null, long? maxChangeVersion=null, bool? totalCount=null, int? behaviorDescriptorId=null, string snapshotIdentifier=null);

        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<List<RalvoBexBehaviorDescriptor>>> GetBehaviorDescriptorsAsyncWithHttpInfo(int? offset=null, int? limit=null, long? minChangeVersion=null, long? maxChangeVersion=null, bool? totalCount=null, int? behaviorDescriptorId=null, string snapshotIdentifier=null);

        /// <summary>
        /// Awaiting this gives a single RalvoBexBehaviorDescriptor looked up by the string id.
        /// </summary>
        System.Threading.Tasks.Task<RalvoBexBehaviorDescriptor> GetBehaviorDescriptorsByIdAsync(string id, string ifNoneMatch=null, string snapshotIdentifier=null);

        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<RalvoBexBehaviorDescriptor>> GetBehaviorDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch=null, string snapshotIdentifier=null);

        /// <summary>
        /// Produces a Task with no result. Its WithHttpInfo twin yields
        /// Task&lt;ApiResponse&lt;Object&gt;&gt;.
        /// </summary>
        System.Threading.Tasks.Task PostBehaviorDescriptorAsync(RalvoBexBehaviorDescriptor behaviorDescriptor);

        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<Object>> PostBehaviorDescriptorAsyncWithHttpInfo(RalvoBexBehaviorDescriptor behaviorDescriptor);

        /// <summary>
        /// Mirrors PutBehaviorDescriptor with the same id, body and optional ifMatch. The method
        /// after it is the last in the interface.
        /// </summary>
        System.Threading.Tasks.Task PutBehaviorDescriptorAsync(string id, RalvoBexBehaviorDescriptor behaviorDescriptor, string ifMatch=null);

        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<Object>> PutBehaviorDescriptorAsyncWithHttpInfo(string id, RalvoBexBehaviorDescriptor behaviorDescriptor, string ifMatch=null);

    }
}
