/*
 * Declares the client contract for assessment item records, using the same seven operations as the
 * other resource interfaces: delete by id, list deletions, list records, get by id, list key
 * changes, create and update. Every operation has blocking and Task-based forms, and each form
 * either returns the bare result or, with WithHttpInfo, an ApiResponse wrapper. Creating, updating
 * and deleting give back no value except through the WithHttpInfo forms. All optional arguments
 * default to null.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models;
using MelbeLix.Sdk.v6.Models.Resources;

namespace MelbeLix.Sdk.v6.Api.Resources
{
    /// <summary>
    /// Inherits IApiAccessor, so implementations carry that interface's members as well as the
    /// twenty-eight here.
    /// </summary>
    public interface IAssessmentItemsApi : IApiAccessor
    {
        /// <summary>
        /// Requires the id; ifMatch is optional and defaults to null. Being void, it exposes no
        /// ApiResponse; DeleteAssessmentItemByIdWithHttpInfo does.
        /// </summary>
        void DeleteAssessmentItemById (string id, string ifMatch = null);
        ApiResponse<Object> DeleteAssessmentItemByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Returns a dedicated deletion type, not RalvoBexAssessmentItem. The long? version bounds
        /// let a caller leave either end of the window open instead of passing 0.
        /// </summary>
        List<TrackedChangesRalvoBexAssessmentItemDelete> DeletesAssessmentItems (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexAssessmentItemDelete>> DeletesAssessmentItemsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Has the longest filter list of the three interfaces. _namespace avoids the C# keyword
        /// namespace. maxRawScore is double?, so leaving it out differs from filtering on 0.0.
        /// Every other item filter is a string.
        /// </summary>
        List<RalvoBexAssessmentItem> GetAssessmentItems (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string identificationCode = null, string assessmentIdentifier = null, string _namespace = null, string assessmentItemCategoryDescriptor = null, string assessmentItemURI = null, string expectedTimeAssessed = null, string id = null, string itemText = null, double? maxRawScore = null, string nomenclature = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexAssessmentItem>> GetAssessmentItemsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string identificationCode = null, string assessmentIdentifier = null, string _namespace = null, string assessmentItemCategoryDescriptor = null, string assessmentItemURI = null, string expectedTimeAssessed = null, string id = null, string itemText = null, double? maxRawScore = null, string nomenclature = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes ifNoneMatch, whereas the delete and put methods take ifMatch. snapshotIdentifier
        /// is accepted by the read methods only.
        /// </summary>
        RalvoBexAssessmentItem GetAssessmentItemsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexAssessmentItem> GetAssessmentItemsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Uses exactly the argument list of DeletesAssessmentItems; only the element type of the
        /// returned list changes.
        /// </summary>
        List<TrackedChangesRalvoBexAssessmentItemKeyChange> KeyChangesAssessmentItems (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexAssessmentItemKeyChange>> KeyChangesAssessmentItemsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the body alone, with no id argument, unlike PutAssessmentItem.
        /// </summary>
        void PostAssessmentItem (RalvoBexAssessmentItem assessmentItem);
        ApiResponse<Object> PostAssessmentItemWithHttpInfo (RalvoBexAssessmentItem assessmentItem);
        /// <summary>
        /// Takes the id and the body separately, so nothing in the signature makes them consistent;
        /// ifMatch is optional.
        /// </summary>
        void PutAssessmentItem (string id, RalvoBexAssessmentItem assessmentItem, string ifMatch = null);
        ApiResponse<Object> PutAssessmentItemWithHttpInfo (string id, RalvoBexAssessmentItem assessmentItem, string ifMatch = null);
        /// <summary>
        /// Starts the Task-based half: fourteen members matching the blocking ones above one for
        /// one, with the same arguments and each result wrapped in Task.
        /// </summary>
        Task DeleteAssessmentItemByIdAsync (string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteAssessmentItemByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        Task<List<TrackedChangesRalvoBexAssessmentItemDelete>> DeletesAssessmentItemsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexAssessmentItemDelete>>> DeletesAssessmentItemsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the same filters as GetAssessmentItems, including the nullable double maxRawScore
        /// and the _namespace spelling.
        /// </summary>
        Task<List<RalvoBexAssessmentItem>> GetAssessmentItemsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string identificationCode = null, string assessmentIdentifier = null, string _namespace = null, string assessmentItemCategoryDescriptor = null, string assessmentItemURI = null, string expectedTimeAssessed = null, string id = null, string itemText = null, double? maxRawScore = null, string nomenclature = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexAssessmentItem>>> GetAssessmentItemsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string identificationCode = null, string assessmentIdentifier = null, string _namespace = null, string assessmentItemCategoryDescriptor = null, string assessmentItemURI = null, string expectedTimeAssessed = null, string id = null, string itemText = null, double? maxRawScore = null, string nomenclature = null, string snapshotIdentifier = null);
        Task<RalvoBexAssessmentItem> GetAssessmentItemsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexAssessmentItem>> GetAssessmentItemsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<List<TrackedChangesRalvoBexAssessmentItemKeyChange>> KeyChangesAssessmentItemsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexAssessmentItemKeyChange>>> KeyChangesAssessmentItemsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Task PostAssessmentItemAsync (RalvoBexAssessmentItem assessmentItem);
        Task<ApiResponse<Object>> PostAssessmentItemAsyncWithHttpInfo (RalvoBexAssessmentItem assessmentItem);
        /// <summary>
        /// The plain Task completes with no value; PutAssessmentItemAsyncWithHttpInfo returns the
        /// ApiResponse.
        /// </summary>
        Task PutAssessmentItemAsync (string id, RalvoBexAssessmentItem assessmentItem, string ifMatch = null);
        Task<ApiResponse<Object>> PutAssessmentItemAsyncWithHttpInfo (string id, RalvoBexAssessmentItem assessmentItem, string ifMatch = null);
    }
}
