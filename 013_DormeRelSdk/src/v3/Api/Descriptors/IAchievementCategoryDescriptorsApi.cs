/*
 * Declares the calls available for achievement category descriptor records: six operations (delete
 * by id, list deletions, list, get by id, create, update), each in four shapes, 24 members in all.
 * The shapes differ in being synchronous or Task-returning, and in returning the payload alone or
 * an ApiResponse around it. The two listings share offset, limit, change-version and
 * snapshotIdentifier arguments, while the single-record calls take a string id. The interface
 * holds no state and imposes no call order; both belong to whatever class implements it.
 */
using System.Collections.Generic;
using RestSharp;
using Polly;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Descriptors;

namespace DormeRel.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Implementers must also satisfy IApiAccessor, so any instance of this interface can be handed
    /// to code that expects an IApiAccessor.
    /// </summary>
    public interface IAchievementCategoryDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Optional parameters here all default to null, and C# binds those defaults at the call
        /// site from the declared type, so a call made through this interface uses null even if the
        /// implementing class declares a different default.
        /// </summary>
        void DeleteAchievementCategoryDescriptorById (string id, string ifMatch = null);
        ApiResponse<object> DeleteAchievementCategoryDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        List<DeletedResource> DeletesAchievementCategoryDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesAchievementCategoryDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// offset, limit and achievementCategoryDescriptorId are all int?, and the two change
        /// versions are both long?, so reordering them would still compile while positional callers
        /// silently feed values into the wrong argument; null stays distinct from an explicit 0.
        /// </summary>
        List<RalvoBexAchievementCategoryDescriptor> GetAchievementCategoryDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? achievementCategoryDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexAchievementCategoryDescriptor>> GetAchievementCategoryDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? achievementCategoryDescriptorId = null, string snapshotIdentifier = null);
        RalvoBexAchievementCategoryDescriptor GetAchievementCategoryDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexAchievementCategoryDescriptor> GetAchievementCategoryDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        void PostAchievementCategoryDescriptor (RalvoBexAchievementCategoryDescriptor achievementCategoryDescriptor);
        ApiResponse<object> PostAchievementCategoryDescriptorWithHttpInfo (RalvoBexAchievementCategoryDescriptor achievementCategoryDescriptor);
        /// <summary>
        /// The id comes first as its own string argument, ahead of the model, with ifMatch last;
        /// since id and ifMatch are both strings, named arguments keep them from being swapped.
        /// </summary>
        void PutAchievementCategoryDescriptor (string id, RalvoBexAchievementCategoryDescriptor achievementCategoryDescriptor, string ifMatch = null);
        ApiResponse<object> PutAchievementCategoryDescriptorWithHttpInfo (string id, RalvoBexAchievementCategoryDescriptor achievementCategoryDescriptor, string ifMatch = null);
        /// <summary>
        /// Each Task-returning member takes the same parameters as its synchronous twin and no
        /// more, so a plain Task stands in for void and Task&lt;T&gt; for T.
        /// </summary>
        System.Threading.Tasks.Task DeleteAchievementCategoryDescriptorByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteAchievementCategoryDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<DeletedResource>> DeletesAchievementCategoryDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<DeletedResource>>> DeletesAchievementCategoryDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexAchievementCategoryDescriptor>> GetAchievementCategoryDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? achievementCategoryDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexAchievementCategoryDescriptor>>> GetAchievementCategoryDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? achievementCategoryDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexAchievementCategoryDescriptor> GetAchievementCategoryDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexAchievementCategoryDescriptor>> GetAchievementCategoryDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostAchievementCategoryDescriptorAsync (RalvoBexAchievementCategoryDescriptor achievementCategoryDescriptor);
        System.Threading.Tasks.Task<ApiResponse<object>> PostAchievementCategoryDescriptorAsyncWithHttpInfo (RalvoBexAchievementCategoryDescriptor achievementCategoryDescriptor);
        System.Threading.Tasks.Task PutAchievementCategoryDescriptorAsync (string id, RalvoBexAchievementCategoryDescriptor achievementCategoryDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> PutAchievementCategoryDescriptorAsyncWithHttpInfo (string id, RalvoBexAchievementCategoryDescriptor achievementCategoryDescriptor, string ifMatch = null);
    }
}
