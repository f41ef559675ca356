/*
 * Declares the client contract for student identification system descriptor resources. Each
 * operation is exposed as a blocking call and an awaitable call. Each call has a payload-only form
 * and a WithHttpInfo form whose result is an ApiResponse typed on the same payload. Paged and
 * change-tracked queries accept nullable optional arguments, single-record calls are keyed by a
 * string id, and writes take the RalvoBexStudentIdentificationSystemDescriptor model. The
 * interface extends IApiAccessor, so implementations carry that contract as well.
 */
using System;
using System.Collections.Generic;
using RestSharp;
using RalvoBex.MN.Sdk.Client;
using DescriptorModels = RalvoBex.MN.Sdk.Models.Descriptors;

namespace RalvoBex.MN.Sdk.Apis.Descriptors
{
    /// <summary>
    /// Implementations must provide the fourteen synchronous and fourteen asynchronous members
    /// below plus whatever IApiAccessor requires. Adding a member here without a default body
    /// breaks every existing implementer.
    /// </summary>
    public interface IStudentIdentificationSystemDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// ifMatch is optional, so DeleteStudentIdentificationSystemDescriptorById(id) is a
        /// complete call. The method gives back nothing; the next member returns a wrapper for
        /// callers that need the response.
        /// </summary>
        void DeleteStudentIdentificationSystemDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// The Object type argument means the wrapper holds no model-typed body for delete.
        /// </summary>
        ApiResponse<Object> DeleteStudentIdentificationSystemDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Every argument is a nullable optional, so a call such as
        /// DeletesStudentIdentificationSystemDescriptors(limit: 25) passes null for the other five.
        /// Change versions are long? to allow values past the int range.
        /// </summary>
        List<DescriptorModels.TrackedChangesRalvoBexStudentIdentificationSystemDescriptorDelete> DeletesStudentIdentificationSystemDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Accepts exactly the arguments of the payload-only form and wraps the same list type in
        /// ApiResponse.
        /// </summary>
        ApiResponse<List<DescriptorModels.TrackedChangesRalvoBexStudentIdentificationSystemDescriptorDelete>> DeletesStudentIdentificationSystemDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Only the list query carries an int? studentIdentificationSystemDescriptorId filter. It
        /// is sixth in order, so snapshotIdentifier moves to seventh. Positional callers that copy
        /// argument lists from the Deletes or KeyChanges query must insert a value or null for the
        /// filter.
        /// </summary>
        List<DescriptorModels.RalvoBexStudentIdentificationSystemDescriptor> GetStudentIdentificationSystemDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? studentIdentificationSystemDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<DescriptorModels.RalvoBexStudentIdentificationSystemDescriptor>> GetStudentIdentificationSystemDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? studentIdentificationSystemDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes a string id, whereas the list filter above is an int?, so the two keys are not the
        /// same parameter type. ifNoneMatch and snapshotIdentifier default to null, and the result
        /// is one model rather than a list.
        /// </summary>
        DescriptorModels.RalvoBexStudentIdentificationSystemDescriptor GetStudentIdentificationSystemDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<DescriptorModels.RalvoBexStudentIdentificationSystemDescriptor> GetStudentIdentificationSystemDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Parameters match the Deletes query exactly, in name, type and order. The returned
        /// elements are the KeyChange-tracking model type.
        /// </summary>
        List<DescriptorModels.TrackedChangesRalvoBexStudentIdentificationSystemDescriptorKeyChange> KeyChangesStudentIdentificationSystemDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<DescriptorModels.TrackedChangesRalvoBexStudentIdentificationSystemDescriptorKeyChange>> KeyChangesStudentIdentificationSystemDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the model alone, with no id or ifMatch parameter. Contrast with Put below, which
        /// requires an explicit id.
        /// </summary>
        void PostStudentIdentificationSystemDescriptor(DescriptorModels.RalvoBexStudentIdentificationSystemDescriptor studentIdentificationSystemDescriptor);
        ApiResponse<Object> PostStudentIdentificationSystemDescriptorWithHttpInfo(DescriptorModels.RalvoBexStudentIdentificationSystemDescriptor studentIdentificationSystemDescriptor);
        /// <summary>
        /// The id and the model are both required. ifMatch, being optional and last, can be left
        /// off.
        /// </summary>
        void PutStudentIdentificationSystemDescriptor(string id, DescriptorModels.RalvoBexStudentIdentificationSystemDescriptor studentIdentificationSystemDescriptor, string ifMatch = null);
        /// <summary>
        /// Returns ApiResponse&lt;Object&gt;, so, as with delete and post, no typed model comes
        /// back.
        /// </summary>
        ApiResponse<Object> PutStudentIdentificationSystemDescriptorWithHttpInfo(string id, DescriptorModels.RalvoBexStudentIdentificationSystemDescriptor studentIdentificationSystemDescriptor, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// The asynchronous region repeats every synchronous signature with the same parameters and
        /// defaults. void maps to Task and T maps to Task&lt;T&gt;, so callers await rather than
        /// block.
        /// </summary>
        System.Threading.Tasks.Task DeleteStudentIdentificationSystemDescriptorByIdAsync(string id, string ifMatch = null);
        /// <summary>
        /// In the name, Async precedes WithHttpInfo; a search for a name ending in Async will not
        /// find this member.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteStudentIdentificationSystemDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<DescriptorModels.TrackedChangesRalvoBexStudentIdentificationSystemDescriptorDelete>> DeletesStudentIdentificationSystemDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<DescriptorModels.TrackedChangesRalvoBexStudentIdentificationSystemDescriptorDelete>>> DeletesStudentIdentificationSystemDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Preserves the sixth-position int? id filter of its synchronous twin. The same
        /// positional-argument care applies.
        /// </summary>
        System.Threading.Tasks.Task<List<DescriptorModels.RalvoBexStudentIdentificationSystemDescriptor>> GetStudentIdentificationSystemDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? studentIdentificationSystemDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<DescriptorModels.RalvoBexStudentIdentificationSystemDescriptor>>> GetStudentIdentificationSystemDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? studentIdentificationSystemDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// The awaited result is a single model; ifNoneMatch and snapshotIdentifier remain
        /// optional.
        /// </summary>
        System.Threading.Tasks.Task<DescriptorModels.RalvoBexStudentIdentificationSystemDescriptor> GetStudentIdentificationSystemDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<DescriptorModels.RalvoBexStudentIdentificationSystemDescriptor>> GetStudentIdentificationSystemDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<DescriptorModels.TrackedChangesRalvoBexStudentIdentificationSystemDescriptorKeyChange>> KeyChangesStudentIdentificationSystemDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<DescriptorModels.TrackedChangesRalvoBexStudentIdentificationSystemDescriptorKeyChange>>> KeyChangesStudentIdentificationSystemDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// A bare Task, so awaiting yields no value; use the AsyncWithHttpInfo variant to receive
        /// the ApiResponse&lt;Object&gt;.
        /// </summary>
        System.Threading.Tasks.Task PostStudentIdentificationSystemDescriptorAsync(DescriptorModels.RalvoBexStudentIdentificationSystemDescriptor studentIdentificationSystemDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostStudentIdentificationSystemDescriptorAsyncWithHttpInfo(DescriptorModels.RalvoBexStudentIdentificationSystemDescriptor studentIdentificationSystemDescriptor);
        /// <summary>
        /// Same argument order as the synchronous Put: id, model, then optional ifMatch.
        /// </summary>
        System.Threading.Tasks.Task PutStudentIdentificationSystemDescriptorAsync(string id, DescriptorModels.RalvoBexStudentIdentificationSystemDescriptor studentIdentificationSystemDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutStudentIdentificationSystemDescriptorAsyncWithHttpInfo(string id, DescriptorModels.RalvoBexStudentIdentificationSystemDescriptor studentIdentificationSystemDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
