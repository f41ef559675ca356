/*
 * Declares get, post, put and delete operations on
 * RalvoBexEducationOrganizationIdentificationSystemDescriptor records, plus two queries that
 * return TrackedChanges lists of delete and key-change records. Each of the seven operations is
 * declared four times: a synchronous call returning the payload or nothing, a synchronous
 * WithHttpInfo call returning that payload inside ApiResponse, and Task-returning async forms of
 * both. The four forms of one operation take identical parameter lists, so a change to one
 * signature has to be repeated in the other three. Every optional parameter is nullable and
 * defaults to null, so a caller supplies only the arguments it needs.
 */
using System;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Descriptors;

namespace MelbeLix.Sdk.v6.Api.Descriptors
{
    /// <summary>
    /// Extends IApiAccessor, so an implementing class must provide that interface's members as well
    /// as the 28 declared here. Adding a member here stops every existing implementation from
    /// compiling until it supplies that member.
    /// </summary>
    public interface IEducationOrganizationIdentificationSystemDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// The id argument is a required string, unlike the int? descriptor-id filter on the list
        /// query, and ifMatch is an optional string defaulting to null. C# takes default values
        /// from the type named at the call site, so callers holding this interface get these null
        /// defaults whatever an implementing class declares.
        /// </summary>
        void DeleteEducationOrganizationIdentificationSystemDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// A delete has no typed payload, so the wrapper's type argument is Object rather than a
        /// model class.
        /// </summary>
        ApiResponse<Object> DeleteEducationOrganizationIdentificationSystemDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Offset and limit are int?, while the two change-version bounds are long?. The list holds
        /// tracked-change delete records, a different type from the descriptor model returned by
        /// the get queries.
        /// </summary>
        List<TrackedChangesRalvoBexEducationOrganizationIdentificationSystemDescriptorDelete> DeletesEducationOrganizationIdentificationSystemDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexEducationOrganizationIdentificationSystemDescriptorDelete>> DeletesEducationOrganizationIdentificationSystemDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Only this query adds educationOrganizationIdentificationSystemDescriptorId, and it sits
        /// before snapshotIdentifier. A caller passing arguments by position must therefore supply
        /// it, or null, before reaching the snapshot argument.
        /// </summary>
        List<RalvoBexEducationOrganizationIdentificationSystemDescriptor> GetEducationOrganizationIdentificationSystemDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationIdentificationSystemDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexEducationOrganizationIdentificationSystemDescriptor>> GetEducationOrganizationIdentificationSystemDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationIdentificationSystemDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes ifNoneMatch where the delete and put operations take ifMatch; both it and
        /// snapshotIdentifier may be left null.
        /// </summary>
        RalvoBexEducationOrganizationIdentificationSystemDescriptor GetEducationOrganizationIdentificationSystemDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexEducationOrganizationIdentificationSystemDescriptor> GetEducationOrganizationIdentificationSystemDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Shares the exact parameter list of the deletes query but returns tracked-change
        /// key-change records instead.
        /// </summary>
        List<TrackedChangesRalvoBexEducationOrganizationIdentificationSystemDescriptorKeyChange> KeyChangesEducationOrganizationIdentificationSystemDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexEducationOrganizationIdentificationSystemDescriptorKeyChange>> KeyChangesEducationOrganizationIdentificationSystemDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes only the model, with no id and no ifMatch, unlike the put operation, which needs
        /// both an id and the model.
        /// </summary>
        void PostEducationOrganizationIdentificationSystemDescriptor(RalvoBexEducationOrganizationIdentificationSystemDescriptor educationOrganizationIdentificationSystemDescriptor);
        ApiResponse<Object> PostEducationOrganizationIdentificationSystemDescriptorWithHttpInfo(RalvoBexEducationOrganizationIdentificationSystemDescriptor educationOrganizationIdentificationSystemDescriptor);
        /// <summary>
        /// The id and the model are both required and come before the optional ifMatch, which can
        /// therefore only be given after them.
        /// </summary>
        void PutEducationOrganizationIdentificationSystemDescriptor(string id, RalvoBexEducationOrganizationIdentificationSystemDescriptor educationOrganizationIdentificationSystemDescriptor, string ifMatch = null);
        ApiResponse<Object> PutEducationOrganizationIdentificationSystemDescriptorWithHttpInfo(string id, RalvoBexEducationOrganizationIdentificationSystemDescriptor educationOrganizationIdentificationSystemDescriptor, string ifMatch = null);
        /// <summary>
        /// The asynchronous forms start here. Where the synchronous call returns void, the async
        /// one returns non-generic Task, and no async member takes a cancellation token.
        /// </summary>
        System.Threading.Tasks.Task DeleteEducationOrganizationIdentificationSystemDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteEducationOrganizationIdentificationSystemDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexEducationOrganizationIdentificationSystemDescriptorDelete>> DeletesEducationOrganizationIdentificationSystemDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexEducationOrganizationIdentificationSystemDescriptorDelete>>> DeletesEducationOrganizationIdentificationSystemDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexEducationOrganizationIdentificationSystemDescriptor>> GetEducationOrganizationIdentificationSystemDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationIdentificationSystemDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexEducationOrganizationIdentificationSystemDescriptor>>> GetEducationOrganizationIdentificationSystemDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationIdentificationSystemDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexEducationOrganizationIdentificationSystemDescriptor> GetEducationOrganizationIdentificationSystemDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexEducationOrganizationIdentificationSystemDescriptor>> GetEducationOrganizationIdentificationSystemDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexEducationOrganizationIdentificationSystemDescriptorKeyChange>> KeyChangesEducationOrganizationIdentificationSystemDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexEducationOrganizationIdentificationSystemDescriptorKeyChange>>> KeyChangesEducationOrganizationIdentificationSystemDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostEducationOrganizationIdentificationSystemDescriptorAsync(RalvoBexEducationOrganizationIdentificationSystemDescriptor educationOrganizationIdentificationSystemDescriptor);
        /// <summary>
        /// Awaiting this yields ApiResponse&lt;Object&gt;, matching the synchronous post
        /// WithHttpInfo form, since a post carries no typed result.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PostEducationOrganizationIdentificationSystemDescriptorAsyncWithHttpInfo(RalvoBexEducationOrganizationIdentificationSystemDescriptor educationOrganizationIdentificationSystemDescriptor);
        System.Threading.Tasks.Task PutEducationOrganizationIdentificationSystemDescriptorAsync(string id, RalvoBexEducationOrganizationIdentificationSystemDescriptor educationOrganizationIdentificationSystemDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutEducationOrganizationIdentificationSystemDescriptorAsyncWithHttpInfo(string id, RalvoBexEducationOrganizationIdentificationSystemDescriptor educationOrganizationIdentificationSystemDescriptor, string ifMatch = null);
    }
}
