/*
 * Declares the client-side contract for a collection of associations between a source and a target
 * item: deleting by id, querying a filtered page or one item, reading the feeds of deleted items
 * and of key changes, and creating or replacing an item. Each operation has four forms,
 * synchronous or Task-returning, each either returning the bare payload or wrapping it in the
 * SDK's ApiResponse type. The four forms of one operation share one parameter list. The list query
 * stands out with thirteen optional parameters, most of them strings, which makes named arguments
 * the dependable way to call it.
 */
using System;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Extends IApiAccessor; adding a member here breaks each implementing class until it provides
    /// the member, so a new operation should arrive with all four of its forms.
    /// </summary>
    public interface ILearningStandardEquivalenceAssociationsApi : IApiAccessor
    {
        /// <summary>
        /// The id is a string and is required, while ifMatch is optional and defaults to null for
        /// callers that hold no version value.
        /// </summary>
        void DeleteLearningStandardEquivalenceAssociationById(string id, string ifMatch = null);
        /// <summary>
        /// The plain delete returns void, so this ApiResponse&lt;Object&gt; form is the one a
        /// caller uses to get a result object back from the call.
        /// </summary>
        MelbeLix.Sdk.Client.ApiResponse<Object> DeleteLearningStandardEquivalenceAssociationByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Change-feed queries take offset, limit, minChangeVersion, maxChangeVersion and
        /// totalCount in that order, then snapshotIdentifier last; a positional call (0, 50, 100L)
        /// binds offset 0, limit 50 and minChangeVersion 100.
        /// </summary>
        System.Collections.Generic.List<TrackedChangesRalvoBexLearningStandardEquivalenceAssociationDelete> DeletesLearningStandardEquivalenceAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexLearningStandardEquivalenceAssociationDelete>> DeletesLearningStandardEquivalenceAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Thirteen optional parameters: the five shared paging and change-version inputs, then
        /// _namespace (prefixed with an underscore because namespace is a reserved C# keyword),
        /// sourceLearningStandardId, targetLearningStandardId, the strength descriptor,
        /// effectiveDate, id, the strength description and snapshotIdentifier. Seven of the filters
        /// are strings, so a positional call that swaps two of them still compiles and simply
        /// filters on the wrong field; named arguments avoid that.
        /// </summary>
        System.Collections.Generic.List<RalvoBexLearningStandardEquivalenceAssociation> GetLearningStandardEquivalenceAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string _namespace = null, string sourceLearningStandardId = null, string targetLearningStandardId = null, string learningStandardEquivalenceStrengthDescriptor = null, DateTime? effectiveDate = null, string id = null, string learningStandardEquivalenceStrengthDescription = null, string snapshotIdentifier = null);
        /// <summary>
        /// Same thirteen parameters in the same order as the plain list query; only the return type
        /// differs, wrapping the list in ApiResponse.
        /// </summary>
        MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<RalvoBexLearningStandardEquivalenceAssociation>> GetLearningStandardEquivalenceAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string _namespace = null, string sourceLearningStandardId = null, string targetLearningStandardId = null, string learningStandardEquivalenceStrengthDescriptor = null, DateTime? effectiveDate = null, string id = null, string learningStandardEquivalenceStrengthDescription = null, string snapshotIdentifier = null);
        /// <summary>
        /// Here id is required and selects one item, whereas on the list query the same name is
        /// just one more optional string filter among many.
        /// </summary>
        MelbeLix.Sdk.v6.Models.Composites.RalvoBexLearningStandardEquivalenceAssociation GetLearningStandardEquivalenceAssociationsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        MelbeLix.Sdk.Client.ApiResponse<MelbeLix.Sdk.v6.Models.Composites.RalvoBexLearningStandardEquivalenceAssociation> GetLearningStandardEquivalenceAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Shares the deletes feed's parameter list but returns a different element type, so the
        /// two feeds' results cannot share one typed list.
        /// </summary>
        System.Collections.Generic.List<TrackedChangesRalvoBexLearningStandardEquivalenceAssociationKeyChange> KeyChangesLearningStandardEquivalenceAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexLearningStandardEquivalenceAssociationKeyChange>> KeyChangesLearningStandardEquivalenceAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Post takes only the model, with no separate id and no ifMatch, unlike Put, which takes
        /// the id apart from the body.
        /// </summary>
        void PostLearningStandardEquivalenceAssociation(MelbeLix.Sdk.v6.Models.Composites.RalvoBexLearningStandardEquivalenceAssociation learningStandardEquivalenceAssociation);
        MelbeLix.Sdk.Client.ApiResponse<Object> PostLearningStandardEquivalenceAssociationWithHttpInfo(MelbeLix.Sdk.v6.Models.Composites.RalvoBexLearningStandardEquivalenceAssociation learningStandardEquivalenceAssociation);
        /// <summary>
        /// The id and the model are passed separately and nothing in the signature makes them
        /// agree, so their consistency rests on the caller and the implementation; ifMatch stays
        /// optional.
        /// </summary>
        void PutLearningStandardEquivalenceAssociation(string id, MelbeLix.Sdk.v6.Models.Composites.RalvoBexLearningStandardEquivalenceAssociation learningStandardEquivalenceAssociation, string ifMatch = null);
        MelbeLix.Sdk.Client.ApiResponse<Object> PutLearningStandardEquivalenceAssociationWithHttpInfo(string id, MelbeLix.Sdk.v6.Models.Composites.RalvoBexLearningStandardEquivalenceAssociation learningStandardEquivalenceAssociation, string ifMatch = null);
        /// <summary>
        /// The Task-returning forms repeat the operations above in the same order and with the same
        /// parameter lists, so any change to a synchronous signature must be repeated here.
        /// </summary>
        System.Threading.Tasks.Task DeleteLearningStandardEquivalenceAssociationByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> DeleteLearningStandardEquivalenceAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<TrackedChangesRalvoBexLearningStandardEquivalenceAssociationDelete>> DeletesLearningStandardEquivalenceAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexLearningStandardEquivalenceAssociationDelete>>> DeletesLearningStandardEquivalenceAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// effectiveDate is DateTime? like its synchronous twin, so leaving it null leaves the date
        /// filter unset on the caller's side, the same way the string filters default to null.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexLearningStandardEquivalenceAssociation>> GetLearningStandardEquivalenceAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string _namespace = null, string sourceLearningStandardId = null, string targetLearningStandardId = null, string learningStandardEquivalenceStrengthDescriptor = null, DateTime? effectiveDate = null, string id = null, string learningStandardEquivalenceStrengthDescription = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<RalvoBexLearningStandardEquivalenceAssociation>>> GetLearningStandardEquivalenceAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string _namespace = null, string sourceLearningStandardId = null, string targetLearningStandardId = null, string learningStandardEquivalenceStrengthDescriptor = null, DateTime? effectiveDate = null, string id = null, string learningStandardEquivalenceStrengthDescription = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.v6.Models.Composites.RalvoBexLearningStandardEquivalenceAssociation> GetLearningStandardEquivalenceAssociationsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<MelbeLix.Sdk.v6.Models.Composites.RalvoBexLearningStandardEquivalenceAssociation>> GetLearningStandardEquivalenceAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<TrackedChangesRalvoBexLearningStandardEquivalenceAssociationKeyChange>> KeyChangesLearningStandardEquivalenceAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<TrackedChangesRalvoBexLearningStandardEquivalenceAssociationKeyChange>>> KeyChangesLearningStandardEquivalenceAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Post's asynchronous forms take only the model; the plain one yields a bare Task, which
        /// completes with no result value.
        /// </summary>
        System.Threading.Tasks.Task PostLearningStandardEquivalenceAssociationAsync(MelbeLix.Sdk.v6.Models.Composites.RalvoBexLearningStandardEquivalenceAssociation learningStandardEquivalenceAssociation);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PostLearningStandardEquivalenceAssociationAsyncWithHttpInfo(MelbeLix.Sdk.v6.Models.Composites.RalvoBexLearningStandardEquivalenceAssociation learningStandardEquivalenceAssociation);
        System.Threading.Tasks.Task PutLearningStandardEquivalenceAssociationAsync(string id, MelbeLix.Sdk.v6.Models.Composites.RalvoBexLearningStandardEquivalenceAssociation learningStandardEquivalenceAssociation, string ifMatch = null);
        /// <summary>
        /// The final member mirrors Put and yields Task&lt;ApiResponse&lt;Object&gt;&gt;, which has
        /// to be awaited before the wrapped response can be read.
        /// </summary>
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PutLearningStandardEquivalenceAssociationAsyncWithHttpInfo(string id, MelbeLix.Sdk.v6.Models.Composites.RalvoBexLearningStandardEquivalenceAssociation learningStandardEquivalenceAssociation, string ifMatch = null);
    }
}
