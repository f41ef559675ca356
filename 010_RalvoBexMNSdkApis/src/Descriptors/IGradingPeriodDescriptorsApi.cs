/*
 * Declares the client contract for one descriptor resource in the Descriptors API group, with
 * seven operations: delete by id, list deletions, list, get by id, list key changes, create and
 * replace. Each operation comes in four forms: a plain synchronous call, a synchronous
 * WithHttpInfo call that returns an ApiResponse wrapper, a Task-returning async call, and an async
 * WithHttpInfo call. Within each operation the four forms take the same parameter list in the same
 * order. Everything other than the required id or body defaults to null, so callers pass only what
 * they need.
 */
using System;
using System.Collections.Generic;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Descriptors;

namespace RalvoBex.MN.Sdk.Apis.Descriptors
{
    /// <summary>
    /// Any implementer must also satisfy IApiAccessor. When a call is made through this interface,
    /// C# takes the null defaults declared here at the call site, even if the implementing class
    /// declares different defaults.
    /// </summary>
    public interface IGradingPeriodDescriptorsApi : IApiAccessor
    {
         void DeleteGradingPeriodDescriptorById (string id, string ifMatch = null);
        ApiResponse<Object> DeleteGradingPeriodDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// The result element type is a tracked-change delete record, not the descriptor model
        /// returned by GetGradingPeriodDescriptors. Paging and count arguments are nullable, so
        /// leaving one out (null) is different from passing 0 or false.
        /// </summary>
        List<TrackedChangesRalvoBexGradingPeriodDescriptorDelete> DeletesGradingPeriodDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexGradingPeriodDescriptorDelete>> DeletesGradingPeriodDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Unlike the delete and key-change listings, this method has an extra int? filter before
        /// snapshotIdentifier. A positional caller therefore needs seven arguments to reach
        /// snapshotIdentifier here but six in DeletesGradingPeriodDescriptors, and a six-argument
        /// copy would put the snapshot string in the int slot, which does not compile.
        /// </summary>
        List<RalvoBexGradingPeriodDescriptor> GetGradingPeriodDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? gradingPeriodDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexGradingPeriodDescriptor>> GetGradingPeriodDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? gradingPeriodDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// The id here is a string, while the list filter gradingPeriodDescriptorId is an int?, so
        /// the two cannot be swapped without conversion. snapshotIdentifier is accepted by all four
        /// read operations and by none of the write operations.
        /// </summary>
        RalvoBexGradingPeriodDescriptor GetGradingPeriodDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexGradingPeriodDescriptor> GetGradingPeriodDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        List<TrackedChangesRalvoBexGradingPeriodDescriptorKeyChange> KeyChangesGradingPeriodDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexGradingPeriodDescriptorKeyChange>> KeyChangesGradingPeriodDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create takes only the model, with no id and no ifMatch, unlike
        /// PutGradingPeriodDescriptor, which needs both an id and the model.
        /// </summary>
        void PostGradingPeriodDescriptor (RalvoBexGradingPeriodDescriptor gradingPeriodDescriptor);
        ApiResponse<Object> PostGradingPeriodDescriptorWithHttpInfo (RalvoBexGradingPeriodDescriptor gradingPeriodDescriptor);
        void PutGradingPeriodDescriptor (string id, RalvoBexGradingPeriodDescriptor gradingPeriodDescriptor, string ifMatch = null);
        ApiResponse<Object> PutGradingPeriodDescriptorWithHttpInfo (string id, RalvoBexGradingPeriodDescriptor gradingPeriodDescriptor, string ifMatch = null);
         /// <summary>
         /// The async forms mirror the synchronous parameter lists exactly and take no
         /// CancellationToken, so a call cannot be cancelled through this interface.
         /// </summary>
         System.Threading.Tasks.Task DeleteGradingPeriodDescriptorByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteGradingPeriodDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexGradingPeriodDescriptorDelete>> DeletesGradingPeriodDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexGradingPeriodDescriptorDelete>>> DeletesGradingPeriodDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexGradingPeriodDescriptor>> GetGradingPeriodDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? gradingPeriodDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexGradingPeriodDescriptor>>> GetGradingPeriodDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? gradingPeriodDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexGradingPeriodDescriptor> GetGradingPeriodDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexGradingPeriodDescriptor>> GetGradingPeriodDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexGradingPeriodDescriptorKeyChange>> KeyChangesGradingPeriodDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexGradingPeriodDescriptorKeyChange>>> KeyChangesGradingPeriodDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostGradingPeriodDescriptorAsync (RalvoBexGradingPeriodDescriptor gradingPeriodDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostGradingPeriodDescriptorAsyncWithHttpInfo (RalvoBexGradingPeriodDescriptor gradingPeriodDescriptor);
        System.Threading.Tasks.Task PutGradingPeriodDescriptorAsync (string id, RalvoBexGradingPeriodDescriptor gradingPeriodDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutGradingPeriodDescriptorAsyncWithHttpInfo (string id, RalvoBexGradingPeriodDescriptor gradingPeriodDescriptor, string ifMatch = null);
    }
}
