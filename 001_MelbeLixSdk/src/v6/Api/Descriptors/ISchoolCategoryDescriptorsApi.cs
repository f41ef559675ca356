/*
 * Specifies what a school category descriptor client must offer: deletion by id, two change feeds,
 * a filtered list, a single fetch, creation and replacement. Each of these has four members:
 * blocking and awaitable, each returning either the bare result or an ApiResponse wrapper. Its
 * shape matches the other two descriptor interfaces alongside it, differing only in the model
 * types and the name of the list filter parameter.
 */
using System;
using System.Threading.Tasks;
using RestSharp;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Descriptors;

namespace MelbeLix.Sdk.v6.Api.Descriptors
{
    /// <summary>
    /// The interface inherits IApiAccessor and adds 28 members. Anything typed against it can only
    /// reach these members and those of IApiAccessor.
    /// </summary>
    public interface ISchoolCategoryDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Deletion takes the string id first and the optional ifMatch second, so a positional call
        /// passing one string always sets the id.
        /// </summary>
        void DeleteSchoolCategoryDescriptorById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteSchoolCategoryDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Returns TrackedChangesRalvoBexSchoolCategoryDescriptorDelete entries, filtered by
        /// nullable offset, limit, change-version bounds and totalCount, with snapshotIdentifier
        /// last.
        /// </summary>
        List<TrackedChangesRalvoBexSchoolCategoryDescriptorDelete> DeletesSchoolCategoryDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexSchoolCategoryDescriptorDelete>> DeletesSchoolCategoryDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The only list method with an extra filter, schoolCategoryDescriptorId as int?. It sits
        /// sixth, between totalCount and snapshotIdentifier, so a positional caller who supplies a
        /// snapshotIdentifier must pass something for it.
        /// </summary>
        List<RalvoBexSchoolCategoryDescriptor> GetSchoolCategoryDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? schoolCategoryDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexSchoolCategoryDescriptor>> GetSchoolCategoryDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? schoolCategoryDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns a single RalvoBexSchoolCategoryDescriptor rather than a list. The id is a
        /// string, unlike the int? list filter.
        /// </summary>
        RalvoBexSchoolCategoryDescriptor GetSchoolCategoryDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexSchoolCategoryDescriptor> GetSchoolCategoryDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Shares the deletes query's parameters exactly. Only the element type,
        /// TrackedChangesRalvoBexSchoolCategoryDescriptorKeyChange, differs.
        /// </summary>
        List<TrackedChangesRalvoBexSchoolCategoryDescriptorKeyChange> KeyChangesSchoolCategoryDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexSchoolCategoryDescriptorKeyChange>> KeyChangesSchoolCategoryDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The single parameter is the model to create. Nothing is returned, so a caller that needs
        /// the response has to call the WithHttpInfo form.
        /// </summary>
        void PostSchoolCategoryDescriptor(RalvoBexSchoolCategoryDescriptor schoolCategoryDescriptor);
        ApiResponse<Object> PostSchoolCategoryDescriptorWithHttpInfo(RalvoBexSchoolCategoryDescriptor schoolCategoryDescriptor);
        /// <summary>
        /// The id and the model are distinct arguments.
        /// </summary>
        void PutSchoolCategoryDescriptor(string id, RalvoBexSchoolCategoryDescriptor schoolCategoryDescriptor, string ifMatch = null);
        ApiResponse<Object> PutSchoolCategoryDescriptorWithHttpInfo(string id, RalvoBexSchoolCategoryDescriptor schoolCategoryDescriptor, string ifMatch = null);
        /// <summary>
        /// Async forms keep every synchronous parameter and default. None adds an extra argument,
        /// so the two halves stay aligned member by member.
        /// </summary>
        System.Threading.Tasks.Task DeleteSchoolCategoryDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteSchoolCategoryDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexSchoolCategoryDescriptorDelete>> DeletesSchoolCategoryDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexSchoolCategoryDescriptorDelete>>> DeletesSchoolCategoryDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Changing a default value here changes only callers compiled against this interface type,
        /// because C# copies the default into each call site at compile time.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexSchoolCategoryDescriptor>> GetSchoolCategoryDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? schoolCategoryDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexSchoolCategoryDescriptor>>> GetSchoolCategoryDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? schoolCategoryDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexSchoolCategoryDescriptor> GetSchoolCategoryDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexSchoolCategoryDescriptor>> GetSchoolCategoryDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexSchoolCategoryDescriptorKeyChange>> KeyChangesSchoolCategoryDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexSchoolCategoryDescriptorKeyChange>>> KeyChangesSchoolCategoryDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Awaiting this Task yields no value. Use the next member when the response object is
        /// needed.
        /// </summary>
        System.Threading.Tasks.Task PostSchoolCategoryDescriptorAsync(RalvoBexSchoolCategoryDescriptor schoolCategoryDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostSchoolCategoryDescriptorAsyncWithHttpInfo(RalvoBexSchoolCategoryDescriptor schoolCategoryDescriptor);
        /// <summary>
        /// Same argument order as the synchronous replace: id, model, optional ifMatch.
        /// </summary>
        System.Threading.Tasks.Task PutSchoolCategoryDescriptorAsync(string id, RalvoBexSchoolCategoryDescriptor schoolCategoryDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutSchoolCategoryDescriptorAsyncWithHttpInfo(string id, RalvoBexSchoolCategoryDescriptor schoolCategoryDescriptor, string ifMatch = null);
    }
}
