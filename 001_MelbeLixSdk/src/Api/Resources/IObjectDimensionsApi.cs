/*
 * Declares the contract for reading, listing and changing object dimension records through the
 * SDK, with the same four-form layout as the locations contract. Each of its eight operations
 * comes as a plain call, a WithHttpInfo call returning ApiResponse, and Async and
 * AsyncWithHttpInfo counterparts returning Task. Every form of an operation repeats the same
 * parameter list in the same order. The list and partitions calls filter on code, fiscalYear,
 * codeName and id. Only the record types and these filters differ from the locations contract.
 */
namespace MelbeLix.Sdk.Api.Resources
{
    /// <summary>
    /// Like the locations contract, this extends IApiAccessor, so implementers carry those members
    /// as well.
    /// </summary>
    public interface IObjectDimensionsApi : MelbeLix.Sdk.Client.IApiAccessor
    {
        /// <summary>
        /// The id is required and ifMatch is optional with a null default. The void result becomes
        /// ApiResponse&lt;object&gt; in the WithHttpInfo form.
        /// </summary>
        void DeleteObjectDimensionById(string id, string ifMatch = null);
        MelbeLix.Sdk.Client.ApiResponse<object> DeleteObjectDimensionByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Deletes and key changes take identical paging and change-version parameters and return
        /// their own TrackedChanges list types, one for deletes and one for key changes.
        /// </summary>
        System.Collections.Generic.List<MelbeLix.Sdk.Models.Resources.TrackedChangesRalvoBexObjectDimensionDelete> DeletesObjectDimensions(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.Models.Resources.TrackedChangesRalvoBexObjectDimensionDelete>> DeletesObjectDimensionsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Twelve optional nullable parameters, so fiscalYear left as null differs from fiscalYear
        /// 0. codeName and id are adjacent strings, so inserting another string between them would
        /// send a positionally passed id value into the new parameter without any compile error.
        /// </summary>
        System.Collections.Generic.List<MelbeLix.Sdk.Models.Resources.RalvoBexObjectDimension> GetObjectDimensions(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string code = null, int? fiscalYear = null, string codeName = null, string id = null, bool? useSnapshot = null);
        MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.Models.Resources.RalvoBexObjectDimension>> GetObjectDimensionsWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string code = null, int? fiscalYear = null, string codeName = null, string id = null, bool? useSnapshot = null);
        /// <summary>
        /// Takes ifNoneMatch and useSnapshot alongside the required id, the same shape as the
        /// location lookup.
        /// </summary>
        MelbeLix.Sdk.Models.Resources.RalvoBexObjectDimension GetObjectDimensionsById(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        MelbeLix.Sdk.Client.ApiResponse<MelbeLix.Sdk.Models.Resources.RalvoBexObjectDimension> GetObjectDimensionsByIdWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Eight parameters against the list call's twelve: number takes the place of offset,
        /// limit, pageToken, pageSize and totalCount, and the filters keep their order.
        /// </summary>
        MelbeLix.Sdk.Models.Resources.InlineResponse200 GetObjectDimensionsPartitions(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string code = null, int? fiscalYear = null, string codeName = null, string id = null, bool? useSnapshot = null);
        MelbeLix.Sdk.Client.ApiResponse<MelbeLix.Sdk.Models.Resources.InlineResponse200> GetObjectDimensionsPartitionsWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string code = null, int? fiscalYear = null, string codeName = null, string id = null, bool? useSnapshot = null);
        System.Collections.Generic.List<MelbeLix.Sdk.Models.Resources.TrackedChangesRalvoBexObjectDimensionKeyChange> KeyChangesObjectDimensions(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.Models.Resources.TrackedChangesRalvoBexObjectDimensionKeyChange>> KeyChangesObjectDimensionsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Post has no id argument and no precondition parameter. The record is passed only as
        /// objectDimension.
        /// </summary>
        void PostObjectDimension(MelbeLix.Sdk.Models.Resources.RalvoBexObjectDimension objectDimension);
        MelbeLix.Sdk.Client.ApiResponse<object> PostObjectDimensionWithHttpInfo(MelbeLix.Sdk.Models.Resources.RalvoBexObjectDimension objectDimension);
        /// <summary>
        /// The id and the body are separate arguments, and ifMatch comes last so that it can
        /// default to null.
        /// </summary>
        void PutObjectDimension(string id, MelbeLix.Sdk.Models.Resources.RalvoBexObjectDimension objectDimension, string ifMatch = null);
        MelbeLix.Sdk.Client.ApiResponse<object> PutObjectDimensionWithHttpInfo(string id, MelbeLix.Sdk.Models.Resources.RalvoBexObjectDimension objectDimension, string ifMatch = null);
        /// <summary>
        /// The async members return Task or Task&lt;T&gt; and, like the synchronous ones, take no
        /// CancellationToken.
        /// </summary>
        System.Threading.Tasks.Task DeleteObjectDimensionByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<object>> DeleteObjectDimensionByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<MelbeLix.Sdk.Models.Resources.TrackedChangesRalvoBexObjectDimensionDelete>> DeletesObjectDimensionsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.Models.Resources.TrackedChangesRalvoBexObjectDimensionDelete>>> DeletesObjectDimensionsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Optional defaults are compiled into callers, so altering one here does not change
        /// already-built callers until they recompile.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.List<MelbeLix.Sdk.Models.Resources.RalvoBexObjectDimension>> GetObjectDimensionsAsync(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string code = null, int? fiscalYear = null, string codeName = null, string id = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.Models.Resources.RalvoBexObjectDimension>>> GetObjectDimensionsAsyncWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string code = null, int? fiscalYear = null, string codeName = null, string id = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Models.Resources.RalvoBexObjectDimension> GetObjectDimensionsByIdAsync(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<MelbeLix.Sdk.Models.Resources.RalvoBexObjectDimension>> GetObjectDimensionsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Returns the same InlineResponse200 type as the location partitions call, so changes to
        /// that type affect both contracts.
        /// </summary>
        System.Threading.Tasks.Task<MelbeLix.Sdk.Models.Resources.InlineResponse200> GetObjectDimensionsPartitionsAsync(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string code = null, int? fiscalYear = null, string codeName = null, string id = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<MelbeLix.Sdk.Models.Resources.InlineResponse200>> GetObjectDimensionsPartitionsAsyncWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string code = null, int? fiscalYear = null, string codeName = null, string id = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<MelbeLix.Sdk.Models.Resources.TrackedChangesRalvoBexObjectDimensionKeyChange>> KeyChangesObjectDimensionsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.Models.Resources.TrackedChangesRalvoBexObjectDimensionKeyChange>>> KeyChangesObjectDimensionsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task PostObjectDimensionAsync(MelbeLix.Sdk.Models.Resources.RalvoBexObjectDimension objectDimension);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<object>> PostObjectDimensionAsyncWithHttpInfo(MelbeLix.Sdk.Models.Resources.RalvoBexObjectDimension objectDimension);
        System.Threading.Tasks.Task PutObjectDimensionAsync(string id, MelbeLix.Sdk.Models.Resources.RalvoBexObjectDimension objectDimension, string ifMatch = null);
        /// <summary>
        /// This is the last member. Its ApiResponse&lt;object&gt; result mirrors
        /// PutObjectDimensionWithHttpInfo, matching the four-form pattern used for every operation.
        /// </summary>
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<object>> PutObjectDimensionAsyncWithHttpInfo(string id, MelbeLix.Sdk.Models.Resources.RalvoBexObjectDimension objectDimension, string ifMatch = null);
    }
}
