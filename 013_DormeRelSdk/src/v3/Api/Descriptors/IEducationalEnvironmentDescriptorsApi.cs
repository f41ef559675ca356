/*
 * Declares a client contract for a fourth descriptor resource, using the same six-operation,
 * four-shape layout as the interfaces above. Plain calls return the descriptor, a list or nothing.
 * WithHttpInfo calls return that result inside ApiResponse, and Async versions return Tasks of
 * either. IApiAccessor is a base interface, so implementers take on its members too. Every
 * optional argument is nullable and defaults to null. For example,
 * GetEducationalEnvironmentDescriptors(offset: 0, limit: 100) passes offset as 0 rather than null
 * and leaves the other five optional arguments null.
 */
using System.Collections.Generic;
using RestSharp;
using Polly;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Descriptors;
using Configuration = DormeRel.Sdk.Client.Configuration;

namespace DormeRel.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// The blocking half and the Async half list the operations in the same order, so each member
    /// has a counterpart at the same position.
    /// </summary>
    public interface IEducationalEnvironmentDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Returns void, so callers wanting the ApiResponse wrapper use the next member.
        /// </summary>
        void DeleteEducationalEnvironmentDescriptorById(string id, string ifMatch = null);
        ApiResponse<object> DeleteEducationalEnvironmentDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Yields DeletedResource entries rather than the descriptor model, filtered by paging, a
        /// long? change-version range and snapshotIdentifier.
        /// </summary>
        List<DeletedResource> DeletesEducationalEnvironmentDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesEducationalEnvironmentDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// The sixth parameter is an int? descriptor id, and totalCount is a bool? whose null
        /// default differs from false.
        /// </summary>
        List<RalvoBexEducationalEnvironmentDescriptor> GetEducationalEnvironmentDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationalEnvironmentDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexEducationalEnvironmentDescriptor>> GetEducationalEnvironmentDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationalEnvironmentDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes a string id plus ifNoneMatch and snapshotIdentifier. Only the ById reads take
        /// ifNoneMatch.
        /// </summary>
        RalvoBexEducationalEnvironmentDescriptor GetEducationalEnvironmentDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexEducationalEnvironmentDescriptor> GetEducationalEnvironmentDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes just the model, and no id parameter exists for creation.
        /// </summary>
        void PostEducationalEnvironmentDescriptor(RalvoBexEducationalEnvironmentDescriptor educationalEnvironmentDescriptor);
        ApiResponse<object> PostEducationalEnvironmentDescriptorWithHttpInfo(RalvoBexEducationalEnvironmentDescriptor educationalEnvironmentDescriptor);
        /// <summary>
        /// Replaces by string id, and ifMatch is optional as on the delete by id.
        /// </summary>
        void PutEducationalEnvironmentDescriptor(string id, RalvoBexEducationalEnvironmentDescriptor educationalEnvironmentDescriptor, string ifMatch = null);
        ApiResponse<object> PutEducationalEnvironmentDescriptorWithHttpInfo(string id, RalvoBexEducationalEnvironmentDescriptor educationalEnvironmentDescriptor, string ifMatch = null);
        /// <summary>
        /// Fully qualified because System.Threading.Tasks is not imported, and non-generic because
        /// the blocking delete returns void.
        /// </summary>
        System.Threading.Tasks.Task DeleteEducationalEnvironmentDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteEducationalEnvironmentDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<DeletedResource>> DeletesEducationalEnvironmentDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<DeletedResource>>> DeletesEducationalEnvironmentDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Awaiting gives the same typed list the blocking Get returns, under the same seven
        /// optional filters.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexEducationalEnvironmentDescriptor>> GetEducationalEnvironmentDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationalEnvironmentDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexEducationalEnvironmentDescriptor>>> GetEducationalEnvironmentDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationalEnvironmentDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexEducationalEnvironmentDescriptor> GetEducationalEnvironmentDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexEducationalEnvironmentDescriptor>> GetEducationalEnvironmentDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Awaiting yields no value, matching the void blocking Post.
        /// </summary>
        System.Threading.Tasks.Task PostEducationalEnvironmentDescriptorAsync(RalvoBexEducationalEnvironmentDescriptor educationalEnvironmentDescriptor);
        System.Threading.Tasks.Task<ApiResponse<object>> PostEducationalEnvironmentDescriptorAsyncWithHttpInfo(RalvoBexEducationalEnvironmentDescriptor educationalEnvironmentDescriptor);
        System.Threading.Tasks.Task PutEducationalEnvironmentDescriptorAsync(string id, RalvoBexEducationalEnvironmentDescriptor educationalEnvironmentDescriptor, string ifMatch = null);
        /// <summary>
        /// Last member of the interface. The Task carries ApiResponse&lt;object&gt;, as every
        /// write-side wrapper form does.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<object>> PutEducationalEnvironmentDescriptorAsyncWithHttpInfo(string id, RalvoBexEducationalEnvironmentDescriptor educationalEnvironmentDescriptor, string ifMatch = null);
    }
}
