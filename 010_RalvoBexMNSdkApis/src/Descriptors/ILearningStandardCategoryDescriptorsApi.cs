/*
 * Declares a contract for reading, creating, replacing and removing learning standard category
 * descriptor records, and for reading two kinds of tracked-change lists about them. Every
 * operation appears four times: a blocking form that returns the bare result, a blocking
 * WithHttpInfo form that wraps the same result in ApiResponse, and Task-returning versions of
 * both. The four variants share one parameter list, so a change to one signature has to be copied
 * to its three siblings and to every implementing class. Optional parameters default to null, and
 * C# compiles those defaults into each calling site.
 */
using System;
using System.Threading.Tasks;
using RestSharp;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Descriptors;

namespace RalvoBex.MN.Sdk.Apis.Descriptors
{
    /// <summary>
    /// Implementers must also provide the members of IApiAccessor, which is declared in the client
    /// namespace, and a reference of this type can be passed wherever IApiAccessor is expected.
    /// </summary>
    public interface ILearningStandardCategoryDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Takes the record's string id and an optional ifMatch string and returns nothing, so a
        /// caller that needs the response wrapper should use the WithHttpInfo variant below.
        /// </summary>
        void DeleteLearningStandardCategoryDescriptorById (string id, string ifMatch = null);
        /// <summary>
        /// Takes the same inputs as the void delete, but the result is ApiResponse&lt;Object&gt;
        /// because this operation has no model type to return.
        /// </summary>
        ApiResponse<Object> DeleteLearningStandardCategoryDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// All paging and change-window inputs are nullable, so null means the caller gave no
        /// value, which is distinct from an explicit offset or version of 0. Each element is a
        /// tracked-change delete model, not the descriptor model itself.
        /// </summary>
        System.Collections.Generic.List<TrackedChangesRalvoBexLearningStandardCategoryDescriptorDelete> DeletesLearningStandardCategoryDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexLearningStandardCategoryDescriptorDelete>> DeletesLearningStandardCategoryDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the same six filters as the deletes list plus
        /// learningStandardCategoryDescriptorId, an int? that is the only filter on the descriptor
        /// itself. Passing null for every argument is a legal call.
        /// </summary>
        System.Collections.Generic.List<RalvoBexLearningStandardCategoryDescriptor> GetLearningStandardCategoryDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? learningStandardCategoryDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<System.Collections.Generic.List<RalvoBexLearningStandardCategoryDescriptor>> GetLearningStandardCategoryDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? learningStandardCategoryDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Looks up one descriptor by a string id, unlike the int? id filter on the list call.
        /// ifNoneMatch and snapshotIdentifier are optional and default to null.
        /// </summary>
        RalvoBexLearningStandardCategoryDescriptor GetLearningStandardCategoryDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexLearningStandardCategoryDescriptor> GetLearningStandardCategoryDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Uses exactly the same parameter list as the deletes list but returns key-change models,
        /// so code that pages through both lists can pass the same arguments to each.
        /// </summary>
        System.Collections.Generic.List<TrackedChangesRalvoBexLearningStandardCategoryDescriptorKeyChange> KeyChangesLearningStandardCategoryDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexLearningStandardCategoryDescriptorKeyChange>> KeyChangesLearningStandardCategoryDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creation takes only the model and no id argument, whereas the Put below takes both an id
        /// and the model.
        /// </summary>
        void PostLearningStandardCategoryDescriptor (RalvoBexLearningStandardCategoryDescriptor learningStandardCategoryDescriptor);
        ApiResponse<Object> PostLearningStandardCategoryDescriptorWithHttpInfo (RalvoBexLearningStandardCategoryDescriptor learningStandardCategoryDescriptor);
        /// <summary>
        /// Replaces a record by id. ifMatch is last and optional, so existing two-argument calls
        /// still compile.
        /// </summary>
        void PutLearningStandardCategoryDescriptor (string id, RalvoBexLearningStandardCategoryDescriptor learningStandardCategoryDescriptor, string ifMatch = null);
        ApiResponse<Object> PutLearningStandardCategoryDescriptorWithHttpInfo (string id, RalvoBexLearningStandardCategoryDescriptor learningStandardCategoryDescriptor, string ifMatch = null);
        /// <summary>
        /// The async variants start here and mirror the blocking signatures one for one, returning
        /// Task or Task&lt;T&gt; where the blocking form returns void or T. They follow the same
        /// order as the blocking block, so a missing member is easy to spot.
        /// </summary>
        System.Threading.Tasks.Task DeleteLearningStandardCategoryDescriptorByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteLearningStandardCategoryDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<TrackedChangesRalvoBexLearningStandardCategoryDescriptorDelete>> DeletesLearningStandardCategoryDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexLearningStandardCategoryDescriptorDelete>>> DeletesLearningStandardCategoryDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// learningStandardCategoryDescriptorId sits between totalCount and snapshotIdentifier, so
        /// a positional caller must supply it before the snapshot value. Named arguments avoid
        /// misplacing it.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexLearningStandardCategoryDescriptor>> GetLearningStandardCategoryDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? learningStandardCategoryDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<RalvoBexLearningStandardCategoryDescriptor>>> GetLearningStandardCategoryDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? learningStandardCategoryDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexLearningStandardCategoryDescriptor> GetLearningStandardCategoryDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexLearningStandardCategoryDescriptor>> GetLearningStandardCategoryDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<TrackedChangesRalvoBexLearningStandardCategoryDescriptorKeyChange>> KeyChangesLearningStandardCategoryDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexLearningStandardCategoryDescriptorKeyChange>>> KeyChangesLearningStandardCategoryDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns a plain Task because the blocking form returns void. Only the WithHttpInfo
        /// variant on the next line yields a value.
        /// </summary>
        System.Threading.Tasks.Task PostLearningStandardCategoryDescriptorAsync (RalvoBexLearningStandardCategoryDescriptor learningStandardCategoryDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostLearningStandardCategoryDescriptorAsyncWithHttpInfo (RalvoBexLearningStandardCategoryDescriptor learningStandardCategoryDescriptor);
        System.Threading.Tasks.Task PutLearningStandardCategoryDescriptorAsync (string id, RalvoBexLearningStandardCategoryDescriptor learningStandardCategoryDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutLearningStandardCategoryDescriptorAsyncWithHttpInfo (string id, RalvoBexLearningStandardCategoryDescriptor learningStandardCategoryDescriptor, string ifMatch = null);
    }
}
