/*
 * Declares the client-side contract for a collection of
 * RalvoBexLearningStandardEquivalenceAssociation records, whose list and partition queries filter
 * on a source and a target learning standard id, a strength descriptor and description, an
 * effective date, a namespace and an id. It follows the same layout as the interventions contract:
 * eight operations, each available as a blocking call, a blocking call returning an ApiResponse
 * wrapper, and the Task-based versions of both. The reads cover a filtered list, a lookup by id, a
 * partition query and two change feeds, while the writes are create, replace by id and delete by
 * id. All optional parameters are nullable and default to null.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Api.Resources;
using MelbeLix.Sdk.Models.Resources;

namespace MelbeLix.Sdk.Api.Resources
{
    /// <summary>
    /// Extends IApiAccessor; synchronous members are declared first and their asynchronous
    /// counterparts follow in the same order, so a change to one operation has to be repeated
    /// across its four forms to keep them aligned.
    /// </summary>
    public interface ILearningStandardEquivalenceAssociationsApi : IApiAccessor
    {
        /// <summary>
        /// Required id, optional ifMatch and no useSnapshot flag, the same shape as the other
        /// delete-by-id methods in this document.
        /// </summary>
        void DeleteLearningStandardEquivalenceAssociationById(string id, string ifMatch = null);
        /// <summary>
        /// Because the plain delete returns void, this ApiResponse&lt;object&gt; form is the only
        /// way for a caller to get anything back from the call.
        /// </summary>
        ApiResponse<object> DeleteLearningStandardEquivalenceAssociationByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Pages only by offset and limit, then takes the change-version window as two long?
        /// values, the totalCount flag and useSnapshot; the two version bounds share a type, so
        /// passing them positionally in the wrong order still compiles.
        /// </summary>
        List<TrackedChangesRalvoBexLearningStandardEquivalenceAssociationDelete> DeletesLearningStandardEquivalenceAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexLearningStandardEquivalenceAssociationDelete>> DeletesLearningStandardEquivalenceAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Filter order differs from the interventions list: _namespace comes first, right after
        /// totalCount, and carries an underscore because namespace is a reserved C# keyword. Four
        /// string filters then follow in a row (namespace, source id, target id, strength
        /// descriptor), then a DateTime?, then two more strings, so a positional call that skips
        /// one argument shifts the others silently; named arguments avoid that.
        /// </summary>
        List<RalvoBexLearningStandardEquivalenceAssociation> GetLearningStandardEquivalenceAssociations(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string _namespace = null, string sourceLearningStandardId = null, string targetLearningStandardId = null, string learningStandardEquivalenceStrengthDescriptor = null, DateTime? effectiveDate = null, string id = null, string learningStandardEquivalenceStrengthDescription = null, bool? useSnapshot = null);
        ApiResponse<List<RalvoBexLearningStandardEquivalenceAssociation>> GetLearningStandardEquivalenceAssociationsWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string _namespace = null, string sourceLearningStandardId = null, string targetLearningStandardId = null, string learningStandardEquivalenceStrengthDescriptor = null, DateTime? effectiveDate = null, string id = null, string learningStandardEquivalenceStrengthDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Lookup by id with the optional ifNoneMatch and useSnapshot values, returning one
        /// association instead of a list.
        /// </summary>
        RalvoBexLearningStandardEquivalenceAssociation GetLearningStandardEquivalenceAssociationsById(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        ApiResponse<RalvoBexLearningStandardEquivalenceAssociation> GetLearningStandardEquivalenceAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Drops offset, limit, pageToken, pageSize and totalCount in favour of a single number,
        /// then repeats the list filters in the same order, so a filter added to the list query
        /// needs the same edit here to keep the two signatures matched.
        /// </summary>
        InlineResponse200 GetLearningStandardEquivalenceAssociationsPartitions(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string _namespace = null, string sourceLearningStandardId = null, string targetLearningStandardId = null, string learningStandardEquivalenceStrengthDescriptor = null, DateTime? effectiveDate = null, string id = null, string learningStandardEquivalenceStrengthDescription = null, bool? useSnapshot = null);
        ApiResponse<InlineResponse200> GetLearningStandardEquivalenceAssociationsPartitionsWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string _namespace = null, string sourceLearningStandardId = null, string targetLearningStandardId = null, string learningStandardEquivalenceStrengthDescriptor = null, DateTime? effectiveDate = null, string id = null, string learningStandardEquivalenceStrengthDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Identical parameter list to DeletesLearningStandardEquivalenceAssociations; only the
        /// element type of the returned list differs.
        /// </summary>
        List<TrackedChangesRalvoBexLearningStandardEquivalenceAssociationKeyChange> KeyChangesLearningStandardEquivalenceAssociations(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexLearningStandardEquivalenceAssociationKeyChange>> KeyChangesLearningStandardEquivalenceAssociationsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Create takes just the body object, with no separate id and no ifMatch, unlike the put
        /// method.
        /// </summary>
        void PostLearningStandardEquivalenceAssociation(RalvoBexLearningStandardEquivalenceAssociation learningStandardEquivalenceAssociation);
        ApiResponse<object> PostLearningStandardEquivalenceAssociationWithHttpInfo(RalvoBexLearningStandardEquivalenceAssociation learningStandardEquivalenceAssociation);
        /// <summary>
        /// The id is passed as its own string ahead of the body, and the optional ifMatch comes
        /// last.
        /// </summary>
        void PutLearningStandardEquivalenceAssociation(string id, RalvoBexLearningStandardEquivalenceAssociation learningStandardEquivalenceAssociation, string ifMatch = null);
        ApiResponse<object> PutLearningStandardEquivalenceAssociationWithHttpInfo(string id, RalvoBexLearningStandardEquivalenceAssociation learningStandardEquivalenceAssociation, string ifMatch = null);
        /// <summary>
        /// Async delete returns a non-generic Task, matching the void synchronous form.
        /// </summary>
        Task DeleteLearningStandardEquivalenceAssociationByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<object>> DeleteLearningStandardEquivalenceAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<TrackedChangesRalvoBexLearningStandardEquivalenceAssociationDelete>> DeletesLearningStandardEquivalenceAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexLearningStandardEquivalenceAssociationDelete>>> DeletesLearningStandardEquivalenceAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Async list query with the same fifteen parameters in the same order as the synchronous
        /// one; reordering here without the other three forms would bind positional callers
        /// differently depending on which form they use.
        /// </summary>
        Task<List<RalvoBexLearningStandardEquivalenceAssociation>> GetLearningStandardEquivalenceAssociationsAsync(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string _namespace = null, string sourceLearningStandardId = null, string targetLearningStandardId = null, string learningStandardEquivalenceStrengthDescriptor = null, DateTime? effectiveDate = null, string id = null, string learningStandardEquivalenceStrengthDescription = null, bool? useSnapshot = null);
        Task<ApiResponse<List<RalvoBexLearningStandardEquivalenceAssociation>>> GetLearningStandardEquivalenceAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string _namespace = null, string sourceLearningStandardId = null, string targetLearningStandardId = null, string learningStandardEquivalenceStrengthDescriptor = null, DateTime? effectiveDate = null, string id = null, string learningStandardEquivalenceStrengthDescription = null, bool? useSnapshot = null);
        Task<RalvoBexLearningStandardEquivalenceAssociation> GetLearningStandardEquivalenceAssociationsByIdAsync(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        Task<ApiResponse<RalvoBexLearningStandardEquivalenceAssociation>> GetLearningStandardEquivalenceAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        Task<InlineResponse200> GetLearningStandardEquivalenceAssociationsPartitionsAsync(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string _namespace = null, string sourceLearningStandardId = null, string targetLearningStandardId = null, string learningStandardEquivalenceStrengthDescriptor = null, DateTime? effectiveDate = null, string id = null, string learningStandardEquivalenceStrengthDescription = null, bool? useSnapshot = null);
        Task<ApiResponse<InlineResponse200>> GetLearningStandardEquivalenceAssociationsPartitionsAsyncWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string _namespace = null, string sourceLearningStandardId = null, string targetLearningStandardId = null, string learningStandardEquivalenceStrengthDescriptor = null, DateTime? effectiveDate = null, string id = null, string learningStandardEquivalenceStrengthDescription = null, bool? useSnapshot = null);
        Task<List<TrackedChangesRalvoBexLearningStandardEquivalenceAssociationKeyChange>> KeyChangesLearningStandardEquivalenceAssociationsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexLearningStandardEquivalenceAssociationKeyChange>>> KeyChangesLearningStandardEquivalenceAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Async create returns a plain Task, so as with the synchronous version only the
        /// WithHttpInfo form hands back an ApiResponse&lt;object&gt;.
        /// </summary>
        Task PostLearningStandardEquivalenceAssociationAsync(RalvoBexLearningStandardEquivalenceAssociation learningStandardEquivalenceAssociation);
        Task<ApiResponse<object>> PostLearningStandardEquivalenceAssociationAsyncWithHttpInfo(RalvoBexLearningStandardEquivalenceAssociation learningStandardEquivalenceAssociation);
        /// <summary>
        /// Async replace keeps the id, body, ifMatch order of the synchronous
        /// PutLearningStandardEquivalenceAssociation.
        /// </summary>
        Task PutLearningStandardEquivalenceAssociationAsync(string id, RalvoBexLearningStandardEquivalenceAssociation learningStandardEquivalenceAssociation, string ifMatch = null);
        Task<ApiResponse<object>> PutLearningStandardEquivalenceAssociationAsyncWithHttpInfo(string id, RalvoBexLearningStandardEquivalenceAssociation learningStandardEquivalenceAssociation, string ifMatch = null);
    }
}
