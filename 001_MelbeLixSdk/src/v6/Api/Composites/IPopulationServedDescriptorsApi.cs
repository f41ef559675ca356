/*
 * Declares the client contract for RalvoBexPopulationServedDescriptor resources: deletion by id,
 * listing, retrieval by id, the delete-record and key-change listings, creation and replacement.
 * Each operation is declared as a payload-returning call and as a WithHttpInfo call returning
 * ApiResponse<T>. Both of those also exist as Task-returning async members with identical
 * parameters. No-payload operations return void or Task, with ApiResponse<object> in the
 * WithHttpInfo form. Every optional parameter defaults to null, and nothing in the contract
 * requires one call to precede another.
 */
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// IApiAccessor is a base interface, so implementing classes must also fulfil it. Changes here,
    /// such as new members or altered parameters, must be made in every implementation.
    /// </summary>
    public interface IPopulationServedDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Takes the id as a string, though the listing filter populationServedDescriptorId is an
        /// int?. ifMatch may be omitted and is then null.
        /// </summary>
        void DeletePopulationServedDescriptorById (string id, string ifMatch = null);
        ApiResponse<object> DeletePopulationServedDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// The list element type is TrackedChangesRalvoBexPopulationServedDescriptorDelete, not the
        /// descriptor. All six arguments are nullable with null defaults. totalCount is a bool?, so
        /// passing true or false is a flag rather than a count.
        /// </summary>
        System.Collections.Generic.List<TrackedChangesRalvoBexPopulationServedDescriptorDelete> DeletesPopulationServedDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexPopulationServedDescriptorDelete>> DeletesPopulationServedDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Carries the seventh parameter populationServedDescriptorId before snapshotIdentifier,
        /// which the deletes and key-changes listings lack. A call such as
        /// GetPopulationServedDescriptors(limit: 10, populationServedDescriptorId: 3) leaves the
        /// other five null.
        /// </summary>
        System.Collections.Generic.List<RalvoBexPopulationServedDescriptor> GetPopulationServedDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? populationServedDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<System.Collections.Generic.List<RalvoBexPopulationServedDescriptor>> GetPopulationServedDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? populationServedDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes ifNoneMatch where the delete and replace operations take ifMatch. Both id forms
        /// here are strings.
        /// </summary>
        RalvoBexPopulationServedDescriptor GetPopulationServedDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexPopulationServedDescriptor> GetPopulationServedDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns TrackedChangesRalvoBexPopulationServedDescriptorKeyChange records and takes
        /// exactly the same parameters as the deletes listing.
        /// </summary>
        System.Collections.Generic.List<TrackedChangesRalvoBexPopulationServedDescriptorKeyChange> KeyChangesPopulationServedDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexPopulationServedDescriptorKeyChange>> KeyChangesPopulationServedDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Sends only the body. There is no id and no ifMatch, in contrast to
        /// PutPopulationServedDescriptor.
        /// </summary>
        void PostPopulationServedDescriptor (RalvoBexPopulationServedDescriptor populationServedDescriptor);
        ApiResponse<object> PostPopulationServedDescriptorWithHttpInfo (RalvoBexPopulationServedDescriptor populationServedDescriptor);
        /// <summary>
        /// Combines the string id, the body and an optional ifMatch, which is the fullest parameter
        /// list among the write operations.
        /// </summary>
        void PutPopulationServedDescriptor (string id, RalvoBexPopulationServedDescriptor populationServedDescriptor, string ifMatch = null);
        ApiResponse<object> PutPopulationServedDescriptorWithHttpInfo (string id, RalvoBexPopulationServedDescriptor populationServedDescriptor, string ifMatch = null);
        /// <summary>
        /// Task is the imported System.Threading.Tasks.Task, the same type the other async members
        /// name in full. The async block repeats the synchronous parameter lists one for one.
        /// </summary>
        Task DeletePopulationServedDescriptorByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> DeletePopulationServedDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<TrackedChangesRalvoBexPopulationServedDescriptorDelete>> DeletesPopulationServedDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexPopulationServedDescriptorDelete>>> DeletesPopulationServedDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The async listing mirrors the synchronous one parameter for parameter, so adding a
        /// filter means editing all four listing forms together.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexPopulationServedDescriptor>> GetPopulationServedDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? populationServedDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<RalvoBexPopulationServedDescriptor>>> GetPopulationServedDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? populationServedDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexPopulationServedDescriptor> GetPopulationServedDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexPopulationServedDescriptor>> GetPopulationServedDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<TrackedChangesRalvoBexPopulationServedDescriptorKeyChange>> KeyChangesPopulationServedDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexPopulationServedDescriptorKeyChange>>> KeyChangesPopulationServedDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostPopulationServedDescriptorAsync (RalvoBexPopulationServedDescriptor populationServedDescriptor);
        System.Threading.Tasks.Task<ApiResponse<object>> PostPopulationServedDescriptorAsyncWithHttpInfo (RalvoBexPopulationServedDescriptor populationServedDescriptor);
        System.Threading.Tasks.Task PutPopulationServedDescriptorAsync (string id, RalvoBexPopulationServedDescriptor populationServedDescriptor, string ifMatch = null);
        /// <summary>
        /// Optional-parameter defaults are baked into call sites when callers compile, so a changed
        /// default here takes effect only after dependents are rebuilt.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<object>> PutPopulationServedDescriptorAsyncWithHttpInfo (string id, RalvoBexPopulationServedDescriptor populationServedDescriptor, string ifMatch = null);
    }
}
