/*
 * Declares the calls for academic honor category descriptor records: delete by id, list deletes,
 * list records, fetch one, list key changes, create and replace. Every operation is offered as a
 * synchronous and a Task-returning method, each with a plain variant and a WithHttpInfo variant,
 * for twenty-eight members in all. WithHttpInfo variants return ApiResponse around the plain
 * payload, using ApiResponse<Object> where the plain method is void. Listing calls take optional
 * nullable filters in a fixed order, so call sites written against one listing can be checked
 * against another by position.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Inherits IApiAccessor, so holders of this interface also see that interface's members,
    /// beside the calls declared below.
    /// </summary>
    public interface IAcademicHonorCategoryDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Removes by string id; ifMatch is optional and null unless given, and the void return
        /// gives the caller no response to examine.
        /// </summary>
        void DeleteAcademicHonorCategoryDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// The Object payload reflects that no model is declared for a delete result; the wrapper
        /// is what carries the response to the caller.
        /// </summary>
        ApiResponse<Object> DeleteAcademicHonorCategoryDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Filters run offset, limit, minChangeVersion, maxChangeVersion, totalCount,
        /// snapshotIdentifier, each nullable and null when omitted; there is no academic honor
        /// descriptor-id filter here.
        /// </summary>
        List<TrackedChangesRalvoBexAcademicHonorCategoryDescriptorDelete> DeletesAcademicHonorCategoryDescriptors(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexAcademicHonorCategoryDescriptorDelete>> DeletesAcademicHonorCategoryDescriptorsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null);
        /// <summary>
        /// Adds academicHonorCategoryDescriptorId as an int? just before snapshotIdentifier, so the
        /// sixth positional argument is an int? here but a string in the deletes and key-change
        /// listings; naming arguments keeps them aligned.
        /// </summary>
        List<RalvoBexAcademicHonorCategoryDescriptor> GetAcademicHonorCategoryDescriptors(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? academicHonorCategoryDescriptorId = default, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexAcademicHonorCategoryDescriptor>> GetAcademicHonorCategoryDescriptorsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? academicHonorCategoryDescriptorId = default, string snapshotIdentifier = null);
        /// <summary>
        /// Single-record lookup keyed by a string id, distinct from the int? descriptor-id filter
        /// on the listing; ifNoneMatch and snapshotIdentifier are optional and default to null.
        /// </summary>
        RalvoBexAcademicHonorCategoryDescriptor GetAcademicHonorCategoryDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexAcademicHonorCategoryDescriptor> GetAcademicHonorCategoryDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Shares the deletes listing's six filters and order, returning the KeyChange item type.
        /// </summary>
        List<TrackedChangesRalvoBexAcademicHonorCategoryDescriptorKeyChange> KeyChangesAcademicHonorCategoryDescriptors(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexAcademicHonorCategoryDescriptorKeyChange>> KeyChangesAcademicHonorCategoryDescriptorsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null);
        /// <summary>
        /// Create accepts just the model, with neither an id nor an ifMatch parameter.
        /// </summary>
        void PostAcademicHonorCategoryDescriptor(RalvoBexAcademicHonorCategoryDescriptor academicHonorCategoryDescriptor);
        ApiResponse<Object> PostAcademicHonorCategoryDescriptorWithHttpInfo(RalvoBexAcademicHonorCategoryDescriptor academicHonorCategoryDescriptor);
        /// <summary>
        /// Replace passes the id separately from the model body; the signature alone does not
        /// require the two to agree, and ifMatch defaults to null.
        /// </summary>
        void PutAcademicHonorCategoryDescriptor(string id, RalvoBexAcademicHonorCategoryDescriptor academicHonorCategoryDescriptor, string ifMatch = null);
        ApiResponse<Object> PutAcademicHonorCategoryDescriptorWithHttpInfo(string id, RalvoBexAcademicHonorCategoryDescriptor academicHonorCategoryDescriptor, string ifMatch = null);
        /// <summary>
        /// Task-based delete with the same id and optional ifMatch; the non-generic Task completes
        /// without a value.
        /// </summary>
        Task DeleteAcademicHonorCategoryDescriptorByIdAsync(string id, string ifMatch = null);
        /// <summary>
        /// Async precedes WithHttpInfo in the name, matching the pattern used for every async
        /// wrapper variant in this interface.
        /// </summary>
        Task<ApiResponse<Object>> DeleteAcademicHonorCategoryDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Same filters and defaults as the synchronous deletes listing, delivered through a Task.
        /// </summary>
        Task<List<TrackedChangesRalvoBexAcademicHonorCategoryDescriptorDelete>> DeletesAcademicHonorCategoryDescriptorsAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexAcademicHonorCategoryDescriptorDelete>>> DeletesAcademicHonorCategoryDescriptorsAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null);
        /// <summary>
        /// Keeps the int? descriptor-id filter in sixth position, as in the synchronous listing.
        /// </summary>
        Task<List<RalvoBexAcademicHonorCategoryDescriptor>> GetAcademicHonorCategoryDescriptorsAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? academicHonorCategoryDescriptorId = default, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexAcademicHonorCategoryDescriptor>>> GetAcademicHonorCategoryDescriptorsAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? academicHonorCategoryDescriptorId = default, string snapshotIdentifier = null);
        /// <summary>
        /// Task-based single lookup with the same string id, ifNoneMatch and snapshotIdentifier
        /// parameters.
        /// </summary>
        Task<RalvoBexAcademicHonorCategoryDescriptor> GetAcademicHonorCategoryDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexAcademicHonorCategoryDescriptor>> GetAcademicHonorCategoryDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Task-based key-change listing with the same six filters in the same order.
        /// </summary>
        Task<List<TrackedChangesRalvoBexAcademicHonorCategoryDescriptorKeyChange>> KeyChangesAcademicHonorCategoryDescriptorsAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexAcademicHonorCategoryDescriptorKeyChange>>> KeyChangesAcademicHonorCategoryDescriptorsAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, string snapshotIdentifier = null);
        /// <summary>
        /// Task-based create, again taking only the model with no id or ifMatch.
        /// </summary>
        Task PostAcademicHonorCategoryDescriptorAsync(RalvoBexAcademicHonorCategoryDescriptor academicHonorCategoryDescriptor);
        Task<ApiResponse<Object>> PostAcademicHonorCategoryDescriptorAsyncWithHttpInfo(RalvoBexAcademicHonorCategoryDescriptor academicHonorCategoryDescriptor);
        /// <summary>
        /// Task-based replace taking id, body and optional ifMatch exactly as the synchronous Put
        /// does.
        /// </summary>
        Task PutAcademicHonorCategoryDescriptorAsync(string id, RalvoBexAcademicHonorCategoryDescriptor academicHonorCategoryDescriptor, string ifMatch = null);
        Task<ApiResponse<Object>> PutAcademicHonorCategoryDescriptorAsyncWithHttpInfo(string id, RalvoBexAcademicHonorCategoryDescriptor academicHonorCategoryDescriptor, string ifMatch = null);
    }
}
