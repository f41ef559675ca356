/*
 * Declares the client operations for RalvoBexAssessmentItem objects: Delete-by-id, Deletes, Get,
 * Get-by-id, KeyChanges, Post and Put, each in plain, WithHttpInfo, Async and AsyncWithHttpInfo
 * form. WithHttpInfo forms return the same payload wrapped in ApiResponse, and Async forms return
 * Task or Task<T>. Apart from its long Get filter list, its shape matches the two descriptor
 * interfaces, and it likewise holds no state.
 */
using System;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using Polly;
using RestSharp;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Every class implementing this interface must provide all 28 members as well as those of
    /// IApiAccessor.
    /// </summary>
    public interface IAssessmentItemsApi : IApiAccessor
    {
        /// <summary>
        /// Takes a required string id and an optional ifMatch and returns nothing. Its WithHttpInfo
        /// twin returns ApiResponse&lt;Object&gt; for the same call.
        /// </summary>
        void DeleteAssessmentItemById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteAssessmentItemByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Returns TrackedChanges...Delete records. offset and limit are int?, the two version
        /// bounds are long? and totalCount is bool?, and all of them default to null.
        /// </summary>
        List<TrackedChangesRalvoBexAssessmentItemDelete> DeletesAssessmentItems(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexAssessmentItemDelete>> DeletesAssessmentItemsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes sixteen optional parameters: five paging and version ones, then ten filters, then
        /// snapshotIdentifier. Every filter except the double? maxRawScore is a string, so
        /// positional arguments are not type-checked against the intended filter. For example,
        /// GetAssessmentItems(null, null, null, null, null, "A", "B") binds identificationCode "A"
        /// and assessmentIdentifier "B". The filter _namespace has an underscore because namespace
        /// is a reserved C# keyword.
        /// </summary>
        List<RalvoBexAssessmentItem> GetAssessmentItems(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string identificationCode = null, string assessmentIdentifier = null, string _namespace = null, string assessmentItemCategoryDescriptor = null, string assessmentItemURI = null, string expectedTimeAssessed = null, string id = null, string itemText = null, double? maxRawScore = null, string nomenclature = null, string snapshotIdentifier = null);
        /// <summary>
        /// Keep this list, and the lists of both Async forms, in the same order as
        /// GetAssessmentItems. Otherwise positional callers would bind values to different filters
        /// depending on which form they call.
        /// </summary>
        ApiResponse<List<RalvoBexAssessmentItem>> GetAssessmentItemsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string identificationCode = null, string assessmentIdentifier = null, string _namespace = null, string assessmentItemCategoryDescriptor = null, string assessmentItemURI = null, string expectedTimeAssessed = null, string id = null, string itemText = null, double? maxRawScore = null, string nomenclature = null, string snapshotIdentifier = null);
        /// <summary>
        /// Here id is required and yields one item, whereas the id in the Get filter list is
        /// optional.
        /// </summary>
        RalvoBexAssessmentItem GetAssessmentItemsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexAssessmentItem> GetAssessmentItemsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the same arguments as Deletes and returns TrackedChanges...KeyChange records.
        /// </summary>
        List<TrackedChangesRalvoBexAssessmentItemKeyChange> KeyChangesAssessmentItems(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexAssessmentItemKeyChange>> KeyChangesAssessmentItemsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes only the item, with no id or ifMatch.
        /// </summary>
        void PostAssessmentItem(RalvoBexAssessmentItem assessmentItem);
        ApiResponse<Object> PostAssessmentItemWithHttpInfo(RalvoBexAssessmentItem assessmentItem);
        /// <summary>
        /// The id is a separate argument from the item body, and ifMatch is optional and comes
        /// last.
        /// </summary>
        void PutAssessmentItem(string id, RalvoBexAssessmentItem assessmentItem, string ifMatch = null);
        ApiResponse<Object> PutAssessmentItemWithHttpInfo(string id, RalvoBexAssessmentItem assessmentItem, string ifMatch = null);
        /// <summary>
        /// Async forms add no parameters. Delete, Post and Put return a non-generic Task, or
        /// Task&lt;ApiResponse&lt;Object&gt;&gt; in their WithHttpInfo versions.
        /// </summary>
        System.Threading.Tasks.Task DeleteAssessmentItemByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteAssessmentItemByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexAssessmentItemDelete>> DeletesAssessmentItemsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexAssessmentItemDelete>>> DeletesAssessmentItemsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Its sixteen parameters repeat those of GetAssessmentItems in the same order with
        /// identical null defaults.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexAssessmentItem>> GetAssessmentItemsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string identificationCode = null, string assessmentIdentifier = null, string _namespace = null, string assessmentItemCategoryDescriptor = null, string assessmentItemURI = null, string expectedTimeAssessed = null, string id = null, string itemText = null, double? maxRawScore = null, string nomenclature = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexAssessmentItem>>> GetAssessmentItemsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string identificationCode = null, string assessmentIdentifier = null, string _namespace = null, string assessmentItemCategoryDescriptor = null, string assessmentItemURI = null, string expectedTimeAssessed = null, string id = null, string itemText = null, double? maxRawScore = null, string nomenclature = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexAssessmentItem> GetAssessmentItemsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexAssessmentItem>> GetAssessmentItemsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexAssessmentItemKeyChange>> KeyChangesAssessmentItemsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexAssessmentItemKeyChange>>> KeyChangesAssessmentItemsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostAssessmentItemAsync(RalvoBexAssessmentItem assessmentItem);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostAssessmentItemAsyncWithHttpInfo(RalvoBexAssessmentItem assessmentItem);
        System.Threading.Tasks.Task PutAssessmentItemAsync(string id, RalvoBexAssessmentItem assessmentItem, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutAssessmentItemAsyncWithHttpInfo(string id, RalvoBexAssessmentItem assessmentItem, string ifMatch = null);
    }
}
