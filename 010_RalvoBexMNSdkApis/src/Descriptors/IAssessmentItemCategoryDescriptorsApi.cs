/*
 * Defines the client contract for another descriptor resource. The same operations are repeated
 * across blocking and Task-returning members, each with a variant that returns an ApiResponse
 * wrapper instead of the bare result. By-id members require a string id, and the three list reads
 * take the same optional paging and version filters. All optional arguments are nullable and
 * default to null. The interface holds no state and places no order on its calls.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Descriptors;

namespace RalvoBex.MN.Sdk.Apis.Descriptors
{
    /// <summary>
    /// Extends IApiAccessor, so an implementer must supply that contract's members in addition to
    /// the ones listed here.
    /// </summary>
    public interface IAssessmentItemCategoryDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Requires the string id, and ifMatch may stay null. The plain form gives back nothing,
        /// and the WithHttpInfo form wraps the outcome as ApiResponse&lt;Object&gt;.
        /// </summary>
        void DeleteAssessmentItemCategoryDescriptorById (string id, string ifMatch = null);
        ApiResponse<Object> DeleteAssessmentItemCategoryDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Named arguments let a caller set only what it needs. For example, (limit: 100) leaves
        /// offset, both version bounds, totalCount and snapshotIdentifier as null. The version
        /// bounds are long? while offset and limit are int?.
        /// </summary>
        List<TrackedChangesRalvoBexAssessmentItemCategoryDescriptorDelete> DeletesAssessmentItemCategoryDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexAssessmentItemCategoryDescriptorDelete>> DeletesAssessmentItemCategoryDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The int? assessmentItemCategoryDescriptorId is the sixth parameter here. Positionally,
        /// six arguments fill offset through that id, and snapshotIdentifier needs a seventh
        /// argument or a name. The same six positional arguments reach snapshotIdentifier on the
        /// deletes and key-changes reads.
        /// </summary>
        List<RalvoBexAssessmentItemCategoryDescriptor> GetAssessmentItemCategoryDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? assessmentItemCategoryDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexAssessmentItemCategoryDescriptor>> GetAssessmentItemCategoryDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? assessmentItemCategoryDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns one model. The optional ifNoneMatch and snapshotIdentifier strings follow the
        /// required id in that order.
        /// </summary>
        RalvoBexAssessmentItemCategoryDescriptor GetAssessmentItemCategoryDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexAssessmentItemCategoryDescriptor> GetAssessmentItemCategoryDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Has the same parameter list as the deletes read and differs only in the type of list it
        /// returns.
        /// </summary>
        List<TrackedChangesRalvoBexAssessmentItemCategoryDescriptorKeyChange> KeyChangesAssessmentItemCategoryDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexAssessmentItemCategoryDescriptorKeyChange>> KeyChangesAssessmentItemCategoryDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creation takes only the model, with no id and no ifMatch.
        /// </summary>
        void PostAssessmentItemCategoryDescriptor (RalvoBexAssessmentItemCategoryDescriptor assessmentItemCategoryDescriptor);
        ApiResponse<Object> PostAssessmentItemCategoryDescriptorWithHttpInfo (RalvoBexAssessmentItemCategoryDescriptor assessmentItemCategoryDescriptor);
        /// <summary>
        /// The id comes before the model, and ifMatch is the only optional argument.
        /// </summary>
        void PutAssessmentItemCategoryDescriptor (string id, RalvoBexAssessmentItemCategoryDescriptor assessmentItemCategoryDescriptor, string ifMatch = null);
        ApiResponse<Object> PutAssessmentItemCategoryDescriptorWithHttpInfo (string id, RalvoBexAssessmentItemCategoryDescriptor assessmentItemCategoryDescriptor, string ifMatch = null);

        /// <summary>
        /// From here on, each member is the Task-returning twin of a synchronous member above, with
        /// matching parameters and defaults. Void becomes a bare Task, and each result type T
        /// becomes Task&lt;T&gt;.
        /// </summary>
        System.Threading.Tasks.Task DeleteAssessmentItemCategoryDescriptorByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteAssessmentItemCategoryDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexAssessmentItemCategoryDescriptorDelete>> DeletesAssessmentItemCategoryDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexAssessmentItemCategoryDescriptorDelete>>> DeletesAssessmentItemCategoryDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// As in the synchronous version, the id filter is the sixth parameter, so
        /// snapshotIdentifier must be passed by name or as a seventh argument.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexAssessmentItemCategoryDescriptor>> GetAssessmentItemCategoryDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? assessmentItemCategoryDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexAssessmentItemCategoryDescriptor>>> GetAssessmentItemCategoryDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? assessmentItemCategoryDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexAssessmentItemCategoryDescriptor> GetAssessmentItemCategoryDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexAssessmentItemCategoryDescriptor>> GetAssessmentItemCategoryDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexAssessmentItemCategoryDescriptorKeyChange>> KeyChangesAssessmentItemCategoryDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexAssessmentItemCategoryDescriptorKeyChange>>> KeyChangesAssessmentItemCategoryDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostAssessmentItemCategoryDescriptorAsync (RalvoBexAssessmentItemCategoryDescriptor assessmentItemCategoryDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostAssessmentItemCategoryDescriptorAsyncWithHttpInfo (RalvoBexAssessmentItemCategoryDescriptor assessmentItemCategoryDescriptor);
        System.Threading.Tasks.Task PutAssessmentItemCategoryDescriptorAsync (string id, RalvoBexAssessmentItemCategoryDescriptor assessmentItemCategoryDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutAssessmentItemCategoryDescriptorAsyncWithHttpInfo (string id, RalvoBexAssessmentItemCategoryDescriptor assessmentItemCategoryDescriptor, string ifMatch = null);
    }
}
