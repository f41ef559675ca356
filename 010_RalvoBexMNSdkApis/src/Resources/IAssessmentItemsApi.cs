/*
 * Declares the assessment item operations as seven operations, each available synchronously and as
 * a Task, and each with and without an ApiResponse wrapper, giving four forms per operation. Void
 * forms pair with ApiResponse of Object, and typed forms pair with ApiResponse of the same type.
 * The list read carries the widest filter set in these interfaces, sixteen optional parameters.
 * The delete and key-change reads share one six-parameter block, and every optional argument
 * defaults to null.
 */
using System;
using System.Collections.Generic;
using RestSharp;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Resources;

namespace RalvoBex.MN.Sdk.Apis.Resources
{
    /// <summary>
    /// Extends IApiAccessor, so an implementation must also satisfy that interface's members.
    /// </summary>
    public interface IAssessmentItemsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Requires the id string, and ifMatch may be left out.
        /// </summary>
        void DeleteAssessmentItemById (string id, string ifMatch = null);
        ApiResponse<Object> DeleteAssessmentItemByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// The six parameters here match KeyChangesAssessmentItems exactly: two int? paging values,
        /// two long? change versions, bool? totalCount and snapshotIdentifier.
        /// </summary>
        List<TrackedChangesRalvoBexAssessmentItemDelete> DeletesAssessmentItems (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexAssessmentItemDelete>> DeletesAssessmentItemsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The parameter is spelled _namespace because namespace is a reserved C# keyword and
        /// cannot name a parameter. Named callers must write _namespace: "value". maxRawScore is
        /// double? and expectedTimeAssessed is a string, so a duration must be passed as text.
        /// Sixteen optional slots in total make positional calls error-prone.
        /// </summary>
        List<RalvoBexAssessmentItem> GetAssessmentItems (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string identificationCode = null, string assessmentIdentifier = null, string _namespace = null, string assessmentItemCategoryDescriptor = null, string assessmentItemURI = null, string expectedTimeAssessed = null, string id = null, string itemText = null, double? maxRawScore = null, string nomenclature = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexAssessmentItem>> GetAssessmentItemsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string identificationCode = null, string assessmentIdentifier = null, string _namespace = null, string assessmentItemCategoryDescriptor = null, string assessmentItemURI = null, string expectedTimeAssessed = null, string id = null, string itemText = null, double? maxRawScore = null, string nomenclature = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes a required id plus optional ifNoneMatch and snapshotIdentifier, and returns a
        /// single RalvoBexAssessmentItem rather than a list.
        /// </summary>
        RalvoBexAssessmentItem GetAssessmentItemsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexAssessmentItem> GetAssessmentItemsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Same argument shape as DeletesAssessmentItems, but the items are
        /// TrackedChangesRalvoBexAssessmentItemKeyChange.
        /// </summary>
        List<TrackedChangesRalvoBexAssessmentItemKeyChange> KeyChangesAssessmentItems (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexAssessmentItemKeyChange>> KeyChangesAssessmentItemsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The model is the sole argument. Unlike PutAssessmentItem, it has no id or ifMatch
        /// parameter.
        /// </summary>
        void PostAssessmentItem (RalvoBexAssessmentItem assessmentItem);
        ApiResponse<Object> PostAssessmentItemWithHttpInfo (RalvoBexAssessmentItem assessmentItem);
        /// <summary>
        /// id and assessmentItem are required. ifMatch is optional and comes last.
        /// </summary>
        void PutAssessmentItem (string id, RalvoBexAssessmentItem assessmentItem, string ifMatch = null);
        ApiResponse<Object> PutAssessmentItemWithHttpInfo (string id, RalvoBexAssessmentItem assessmentItem, string ifMatch = null);

        #endregion Synchronous Operations
        #region Asynchronous Operations
        System.Threading.Tasks.Task DeleteAssessmentItemByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteAssessmentItemByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// The asynchronous section repeats the synchronous one in the same order. Each void method
        /// becomes a Task, and each typed method becomes a Task of that type.
        /// </summary>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexAssessmentItemDelete>> DeletesAssessmentItemsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexAssessmentItemDelete>>> DeletesAssessmentItemsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Carries the same sixteen parameters as the synchronous list read, including _namespace,
        /// so named-argument calls carry over unchanged.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexAssessmentItem>> GetAssessmentItemsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string identificationCode = null, string assessmentIdentifier = null, string _namespace = null, string assessmentItemCategoryDescriptor = null, string assessmentItemURI = null, string expectedTimeAssessed = null, string id = null, string itemText = null, double? maxRawScore = null, string nomenclature = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexAssessmentItem>>> GetAssessmentItemsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string identificationCode = null, string assessmentIdentifier = null, string _namespace = null, string assessmentItemCategoryDescriptor = null, string assessmentItemURI = null, string expectedTimeAssessed = null, string id = null, string itemText = null, double? maxRawScore = null, string nomenclature = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexAssessmentItem> GetAssessmentItemsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexAssessmentItem>> GetAssessmentItemsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexAssessmentItemKeyChange>> KeyChangesAssessmentItemsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexAssessmentItemKeyChange>>> KeyChangesAssessmentItemsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Like the synchronous Post, it takes only the model. Awaiting the bare Task yields no
        /// value.
        /// </summary>
        System.Threading.Tasks.Task PostAssessmentItemAsync (RalvoBexAssessmentItem assessmentItem);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostAssessmentItemAsyncWithHttpInfo (RalvoBexAssessmentItem assessmentItem);
        System.Threading.Tasks.Task PutAssessmentItemAsync (string id, RalvoBexAssessmentItem assessmentItem, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutAssessmentItemAsyncWithHttpInfo (string id, RalvoBexAssessmentItem assessmentItem, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
