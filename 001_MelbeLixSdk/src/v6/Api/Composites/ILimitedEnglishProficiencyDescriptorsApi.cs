/*
 * Declares the calls a client must offer for RalvoBexLimitedEnglishProficiencyDescriptor objects:
 * Delete by id, Deletes, Get, Get by id, KeyChanges, Post and Put. Each of these seven operations
 * comes in four shapes: a synchronous call returning the bare result, a synchronous WithHttpInfo
 * call returning the same result inside ApiResponse, and a Task-returning asynchronous copy of
 * each. No shared state or call order is declared. Deletes, Get and KeyChanges share one nullable
 * paging and change-version parameter set.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Every implementing class must supply all 28 members, so adding, removing or reordering any
    /// parameter breaks each implementer. Calls made through this interface type take their
    /// optional-argument defaults from the declarations here, not from an implementing class,
    /// because C# binds defaults from the static type of the call.
    /// </summary>
    public interface ILimitedEnglishProficiencyDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// The void return tells the caller nothing about the outcome except through an exception.
        /// The WithHttpInfo twin hands back an ApiResponse&lt;Object&gt; instead, for callers that
        /// need the response itself.
        /// </summary>
        void DeleteLimitedEnglishProficiencyDescriptorById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteLimitedEnglishProficiencyDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Every argument is nullable and defaults to null, so a bare call passes no paging, no
        /// change-version bounds and no snapshotIdentifier. Unlike Get, this call takes no
        /// descriptor id filter.
        /// </summary>
        List<TrackedChangesRalvoBexLimitedEnglishProficiencyDescriptorDelete> DeletesLimitedEnglishProficiencyDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexLimitedEnglishProficiencyDescriptorDelete>> DeletesLimitedEnglishProficiencyDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// offset and limit are adjacent int? values, and minChangeVersion and maxChangeVersion are
        /// adjacent long? values, so a positional call that swaps either pair still compiles. Named
        /// arguments such as limit: 25 keep the binding right. The filter id here is an int?, while
        /// the by-id call takes a string id, so the two are not interchangeable.
        /// </summary>
        List<RalvoBexLimitedEnglishProficiencyDescriptor> GetLimitedEnglishProficiencyDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? limitedEnglishProficiencyDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexLimitedEnglishProficiencyDescriptor>> GetLimitedEnglishProficiencyDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? limitedEnglishProficiencyDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns one object rather than a list. ifNoneMatch and snapshotIdentifier are adjacent
        /// optional strings, so positional callers must keep this order.
        /// </summary>
        RalvoBexLimitedEnglishProficiencyDescriptor GetLimitedEnglishProficiencyDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexLimitedEnglishProficiencyDescriptor> GetLimitedEnglishProficiencyDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes exactly the parameter list of Deletes but returns KeyChange entries, so the same
        /// offset, limit and change-version values can be passed to both.
        /// </summary>
        List<TrackedChangesRalvoBexLimitedEnglishProficiencyDescriptorKeyChange> KeyChangesLimitedEnglishProficiencyDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexLimitedEnglishProficiencyDescriptorKeyChange>> KeyChangesLimitedEnglishProficiencyDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Post takes only the model, while Put requires the string id beside the model plus an
        /// optional ifMatch. Both return void, and their WithHttpInfo forms return
        /// ApiResponse&lt;Object&gt;.
        /// </summary>
        void PostLimitedEnglishProficiencyDescriptor(RalvoBexLimitedEnglishProficiencyDescriptor limitedEnglishProficiencyDescriptor);
        ApiResponse<Object> PostLimitedEnglishProficiencyDescriptorWithHttpInfo(RalvoBexLimitedEnglishProficiencyDescriptor limitedEnglishProficiencyDescriptor);
        void PutLimitedEnglishProficiencyDescriptor(string id, RalvoBexLimitedEnglishProficiencyDescriptor limitedEnglishProficiencyDescriptor, string ifMatch = null);
        ApiResponse<Object> PutLimitedEnglishProficiencyDescriptorWithHttpInfo(string id, RalvoBexLimitedEnglishProficiencyDescriptor limitedEnglishProficiencyDescriptor, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// Each async member keeps the synchronous parameters and defaults, with Task replacing
        /// void and Task&lt;T&gt; replacing T. Async comes before WithHttpInfo in the names. None
        /// accepts a CancellationToken.
        /// </summary>
        System.Threading.Tasks.Task DeleteLimitedEnglishProficiencyDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteLimitedEnglishProficiencyDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexLimitedEnglishProficiencyDescriptorDelete>> DeletesLimitedEnglishProficiencyDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexLimitedEnglishProficiencyDescriptorDelete>>> DeletesLimitedEnglishProficiencyDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexLimitedEnglishProficiencyDescriptor>> GetLimitedEnglishProficiencyDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? limitedEnglishProficiencyDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexLimitedEnglishProficiencyDescriptor>>> GetLimitedEnglishProficiencyDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? limitedEnglishProficiencyDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexLimitedEnglishProficiencyDescriptor> GetLimitedEnglishProficiencyDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexLimitedEnglishProficiencyDescriptor>> GetLimitedEnglishProficiencyDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexLimitedEnglishProficiencyDescriptorKeyChange>> KeyChangesLimitedEnglishProficiencyDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexLimitedEnglishProficiencyDescriptorKeyChange>>> KeyChangesLimitedEnglishProficiencyDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostLimitedEnglishProficiencyDescriptorAsync(RalvoBexLimitedEnglishProficiencyDescriptor limitedEnglishProficiencyDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostLimitedEnglishProficiencyDescriptorAsyncWithHttpInfo(RalvoBexLimitedEnglishProficiencyDescriptor limitedEnglishProficiencyDescriptor);
        System.Threading.Tasks.Task PutLimitedEnglishProficiencyDescriptorAsync(string id, RalvoBexLimitedEnglishProficiencyDescriptor limitedEnglishProficiencyDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutLimitedEnglishProficiencyDescriptorAsyncWithHttpInfo(string id, RalvoBexLimitedEnglishProficiencyDescriptor limitedEnglishProficiencyDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
