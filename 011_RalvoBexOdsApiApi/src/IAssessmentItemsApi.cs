/*
 * Declares the client contract for assessment item resources, with the same six operations as the
 * descriptor contracts: delete by string id, list deletions, query items, fetch one by id, create,
 * and replace by id. Each operation comes in four forms (plain, WithHttpInfo returning
 * ApiResponse<T>, and Async versions of both), for 24 members. Unlike the descriptor contracts,
 * its list query takes seventeen optional parameters instead of a single int? id filter, covering
 * paging, change versions and many item fields.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RalvoBex.OdsApi.Client;
using RalvoBex.OdsApi.Model;

namespace RalvoBex.OdsApi.Api
{
    public interface IAssessmentItemsApi : IApiAccessor
    {
        /// <summary>
        /// The id here is a string, the same type as the id filter on the list query below. Both
        /// delete forms take ifMatch as an optional trailing argument.
        /// </summary>
        void DeleteAssessmentItemById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteAssessmentItemByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Unlike the query below, deletion listing takes none of the item field filters, only
        /// paging, change-version bounds and snapshotIdentifier.
        /// </summary>
        List<DeletedResource> DeletesAssessmentItems(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesAssessmentItemsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Eleven parameters are strings with null defaults, nine of them in an unbroken run, so a
        /// positional call can bind a value to the wrong filter without any compile error; named
        /// arguments such as GetAssessmentItems(assessmentIdentifier: a, limit: 10) avoid that.
        /// _namespace has a leading underscore because namespace is a C# keyword, and named calls
        /// must spell it that way. maxRawScore is the only double? filter, and
        /// assessmentItemCategoryDescriptor is a string here, not a model.
        /// </summary>
        List<RalvoBexAssessmentItem> GetAssessmentItems(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string identificationCode = null, string assessmentIdentifier = null, string _namespace = null, string assessmentItemCategoryDescriptor = null, string assessmentItemURI = null, string correctResponse = null, string expectedTimeAssessed = null, string id = null, string itemText = null, double? maxRawScore = null, string nomenclature = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexAssessmentItem>> GetAssessmentItemsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string identificationCode = null, string assessmentIdentifier = null, string _namespace = null, string assessmentItemCategoryDescriptor = null, string assessmentItemURI = null, string correctResponse = null, string expectedTimeAssessed = null, string id = null, string itemText = null, double? maxRawScore = null, string nomenclature = null, string snapshotIdentifier = null);
        /// <summary>
        /// Uses the same string id type as the query's id filter but returns a single model rather
        /// than a list. It adds the optional ifNoneMatch before snapshotIdentifier.
        /// </summary>
        RalvoBexAssessmentItem GetAssessmentItemsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexAssessmentItem> GetAssessmentItemsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creation takes only the model. Its void result means the plain form gives the caller
        /// nothing back, while the WithHttpInfo form below returns ApiResponse&lt;Object&gt;.
        /// </summary>
        void PostAssessmentItem(RalvoBexAssessmentItem assessmentItem);
        ApiResponse<Object> PostAssessmentItemWithHttpInfo(RalvoBexAssessmentItem assessmentItem);
        void PutAssessmentItem(string id, RalvoBexAssessmentItem assessmentItem, string ifMatch = null);
        ApiResponse<Object> PutAssessmentItemWithHttpInfo(string id, RalvoBexAssessmentItem assessmentItem, string ifMatch = null);
        System.Threading.Tasks.Task DeleteAssessmentItemByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteAssessmentItemByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<DeletedResource>> DeletesAssessmentItemsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<DeletedResource>>> DeletesAssessmentItemsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the same seventeen parameters in the same order as the synchronous query. A new
        /// filter must be added to all four query forms, and inserting it mid-list shifts the
        /// binding of every positional argument after that point.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexAssessmentItem>> GetAssessmentItemsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string identificationCode = null, string assessmentIdentifier = null, string _namespace = null, string assessmentItemCategoryDescriptor = null, string assessmentItemURI = null, string correctResponse = null, string expectedTimeAssessed = null, string id = null, string itemText = null, double? maxRawScore = null, string nomenclature = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexAssessmentItem>>> GetAssessmentItemsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string identificationCode = null, string assessmentIdentifier = null, string _namespace = null, string assessmentItemCategoryDescriptor = null, string assessmentItemURI = null, string correctResponse = null, string expectedTimeAssessed = null, string id = null, string itemText = null, double? maxRawScore = null, string nomenclature = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexAssessmentItem> GetAssessmentItemsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexAssessmentItem>> GetAssessmentItemsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostAssessmentItemAsync(RalvoBexAssessmentItem assessmentItem);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostAssessmentItemAsyncWithHttpInfo(RalvoBexAssessmentItem assessmentItem);
        /// <summary>
        /// Keeps the id, model, ifMatch order of the synchronous replace.
        /// </summary>
        System.Threading.Tasks.Task PutAssessmentItemAsync(string id, RalvoBexAssessmentItem assessmentItem, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutAssessmentItemAsyncWithHttpInfo(string id, RalvoBexAssessmentItem assessmentItem, string ifMatch = null);
    }
}
