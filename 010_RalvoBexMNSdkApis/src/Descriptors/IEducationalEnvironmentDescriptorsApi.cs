/*
 * Declares the client contract for the educational environment descriptor resource. It covers
 * seven operations, each with a plain and a WithHttpInfo form, and each of those with a
 * Task-returning async form. WithHttpInfo calls return the same payload as their plain twins but
 * wrapped in ApiResponse. Plain calls with no payload are void, or a bare Task when async. Every
 * optional argument defaults to null, so leaving one out hands null to the implementation.
 */
using System;
using System.Collections.Generic;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Descriptors;

namespace RalvoBex.MN.Sdk.Apis.Descriptors
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IEducationalEnvironmentDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Delete takes the string id and an optional ifMatch. Being void, it reports nothing back
        /// on success unless the WithHttpInfo form is used.
        /// </summary>
        void DeleteEducationalEnvironmentDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// Same arguments as the void delete. The result is ApiResponse&lt;Object&gt; where the
        /// plain form returns nothing.
        /// </summary>
        ApiResponse<Object> DeleteEducationalEnvironmentDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// offset and limit are int?, minChangeVersion and maxChangeVersion are long?, and
        /// totalCount is bool?. All default to null, and the elements are TrackedChanges…Delete
        /// entries, not descriptor models.
        /// </summary>
        List<TrackedChangesRalvoBexEducationalEnvironmentDescriptorDelete> DeletesEducationalEnvironmentDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexEducationalEnvironmentDescriptorDelete>> DeletesEducationalEnvironmentDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Accepts an int? educationalEnvironmentDescriptorId filter just before
        /// snapshotIdentifier. For example, (10, 5) sets only offset 10 and limit 5, and reaching
        /// the id filter positionally needs four values before it.
        /// </summary>
        List<RalvoBexEducationalEnvironmentDescriptor> GetEducationalEnvironmentDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationalEnvironmentDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Same seven arguments as the plain record list, with the list returned wrapped in
        /// ApiResponse.
        /// </summary>
        ApiResponse<List<RalvoBexEducationalEnvironmentDescriptor>> GetEducationalEnvironmentDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationalEnvironmentDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// The fetch is keyed by a string id, unlike the int? filter in the list call. Both
        /// header-style arguments, ifNoneMatch and snapshotIdentifier, default to null.
        /// </summary>
        RalvoBexEducationalEnvironmentDescriptor GetEducationalEnvironmentDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexEducationalEnvironmentDescriptor> GetEducationalEnvironmentDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Shares the exact parameter list of the deletion list, but returns
        /// TrackedChanges…KeyChange entries. Swapping one call for the other changes the element
        /// type callers receive.
        /// </summary>
        List<TrackedChangesRalvoBexEducationalEnvironmentDescriptorKeyChange> KeyChangesEducationalEnvironmentDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexEducationalEnvironmentDescriptorKeyChange>> KeyChangesEducationalEnvironmentDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create receives only the model, with no separate id and no ifMatch.
        /// </summary>
        void PostEducationalEnvironmentDescriptor(RalvoBexEducationalEnvironmentDescriptor educationalEnvironmentDescriptor);
        ApiResponse<Object> PostEducationalEnvironmentDescriptorWithHttpInfo(RalvoBexEducationalEnvironmentDescriptor educationalEnvironmentDescriptor);
        /// <summary>
        /// Replace takes id, then model, then an optional ifMatch. The id is passed separately and
        /// not read from the model argument.
        /// </summary>
        void PutEducationalEnvironmentDescriptor(string id, RalvoBexEducationalEnvironmentDescriptor educationalEnvironmentDescriptor, string ifMatch = null);
        /// <summary>
        /// Same arguments as the void replace, but the caller gets an ApiResponse&lt;Object&gt;
        /// back.
        /// </summary>
        ApiResponse<Object> PutEducationalEnvironmentDescriptorWithHttpInfo(string id, RalvoBexEducationalEnvironmentDescriptor educationalEnvironmentDescriptor, string ifMatch = null);
        #region Asynchronous Operations
        /// <summary>
        /// Each Task method below keeps its synchronous twin's parameters and null defaults. Plain
        /// Task forms complete without a result value.
        /// </summary>
        System.Threading.Tasks.Task DeleteEducationalEnvironmentDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteEducationalEnvironmentDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexEducationalEnvironmentDescriptorDelete>> DeletesEducationalEnvironmentDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexEducationalEnvironmentDescriptorDelete>>> DeletesEducationalEnvironmentDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The awaitable record list keeps the int? id filter in sixth position, so named arguments
        /// remain the clearer way to set it.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexEducationalEnvironmentDescriptor>> GetEducationalEnvironmentDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationalEnvironmentDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexEducationalEnvironmentDescriptor>>> GetEducationalEnvironmentDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationalEnvironmentDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexEducationalEnvironmentDescriptor> GetEducationalEnvironmentDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexEducationalEnvironmentDescriptor>> GetEducationalEnvironmentDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexEducationalEnvironmentDescriptorKeyChange>> KeyChangesEducationalEnvironmentDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexEducationalEnvironmentDescriptorKeyChange>>> KeyChangesEducationalEnvironmentDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostEducationalEnvironmentDescriptorAsync(RalvoBexEducationalEnvironmentDescriptor educationalEnvironmentDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostEducationalEnvironmentDescriptorAsyncWithHttpInfo(RalvoBexEducationalEnvironmentDescriptor educationalEnvironmentDescriptor);
        /// <summary>
        /// The awaitable replace keeps the id, model, ifMatch order of the synchronous replace.
        /// </summary>
        System.Threading.Tasks.Task PutEducationalEnvironmentDescriptorAsync(string id, RalvoBexEducationalEnvironmentDescriptor educationalEnvironmentDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutEducationalEnvironmentDescriptorAsyncWithHttpInfo(string id, RalvoBexEducationalEnvironmentDescriptor educationalEnvironmentDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
