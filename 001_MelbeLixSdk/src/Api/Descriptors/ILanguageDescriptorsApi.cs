/*
 * Defines the client operations for language descriptors: the same eight operations, each in four
 * forms (sync or async, plain result or ApiResponse wrapper via WithHttpInfo). Reads come as a
 * filtered paged list, a single record by id, a partitions call, and separate deletion and
 * key-change feeds bounded by minChangeVersion and maxChangeVersion. Writes are create, replace by
 * id and delete by id.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Descriptors;

namespace MelbeLix.Sdk.Api.Descriptors
{
    /// <summary>
    /// As an IApiAccessor, an implementation also carries that interface's members along with all
    /// 32 here. The sync and async groups have to stay in step whenever a signature changes.
    /// </summary>
    public interface ILanguageDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Only id is required, and ifMatch may be left null by its default. The method returns
        /// nothing, so outcome details are available only through the WithHttpInfo forms.
        /// </summary>
        void DeleteLanguageDescriptorById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteLanguageDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Deleted entries come back as TrackedChangesRalvoBexLanguageDescriptorDelete items rather
        /// than RalvoBexLanguageDescriptor, so a sync has to handle them as a separate type.
        /// </summary>
        List<TrackedChangesRalvoBexLanguageDescriptorDelete> DeletesLanguageDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Wraps the same deletion listing in ApiResponse. offset and limit are its only paging
        /// arguments, with no pageToken, pageSize or field filters.
        /// </summary>
        ApiResponse<List<TrackedChangesRalvoBexLanguageDescriptorDelete>> DeletesLanguageDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// All 15 arguments are optional nullable values. Calling GetLanguageDescriptors(offset:
        /// 100, limit: 50) sets two of them and leaves the remaining 13 null. effectiveBeginDate
        /// and effectiveEndDate are DateTime?, and the change versions are long?.
        /// </summary>
        List<RalvoBexLanguageDescriptor> GetLanguageDescriptors(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        ApiResponse<List<RalvoBexLanguageDescriptor>> GetLanguageDescriptorsWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// This returns a single RalvoBexLanguageDescriptor, where the list call returns a List.
        /// </summary>
        RalvoBexLanguageDescriptor GetLanguageDescriptorsById(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Wraps the single-record result; ifNoneMatch is a plain string defaulting to null, and
        /// useSnapshot is bool? as elsewhere in this interface.
        /// </summary>
        ApiResponse<RalvoBexLanguageDescriptor> GetLanguageDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Takes the list call's filters and version range but replaces paging with one int?
        /// number, and returns InlineResponse200 instead of descriptors.
        /// </summary>
        InlineResponse200 GetLanguageDescriptorsPartitions(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        ApiResponse<InlineResponse200> GetLanguageDescriptorsPartitionsWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Key-change entries have their own type, so code reading the list, the deletions feed and
        /// this feed works with three distinct item types.
        /// </summary>
        List<TrackedChangesRalvoBexLanguageDescriptorKeyChange> KeyChangesLanguageDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexLanguageDescriptorKeyChange>> KeyChangesLanguageDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Create accepts just the descriptor body, with no id or ifMatch argument, unlike Put.
        /// </summary>
        void PostLanguageDescriptor(RalvoBexLanguageDescriptor languageDescriptor);
        ApiResponse<Object> PostLanguageDescriptorWithHttpInfo(RalvoBexLanguageDescriptor languageDescriptor);
        /// <summary>
        /// id and the body are both required and passed separately, while ifMatch defaults to null.
        /// </summary>
        void PutLanguageDescriptor(string id, RalvoBexLanguageDescriptor languageDescriptor, string ifMatch = null);
        ApiResponse<Object> PutLanguageDescriptorWithHttpInfo(string id, RalvoBexLanguageDescriptor languageDescriptor, string ifMatch = null);
        /// <summary>
        /// The async members mirror the sync ones one to one, returning Task for void results and
        /// Task&lt;T&gt; otherwise, with unchanged parameters and defaults.
        /// </summary>
        Task DeleteLanguageDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteLanguageDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<TrackedChangesRalvoBexLanguageDescriptorDelete>> DeletesLanguageDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexLanguageDescriptorDelete>>> DeletesLanguageDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Uses the same 15 nullable parameters in the same order as GetLanguageDescriptors, so
        /// switching a call to async needs only an await.
        /// </summary>
        Task<List<RalvoBexLanguageDescriptor>> GetLanguageDescriptorsAsync(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        Task<ApiResponse<List<RalvoBexLanguageDescriptor>>> GetLanguageDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        Task<RalvoBexLanguageDescriptor> GetLanguageDescriptorsByIdAsync(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        Task<ApiResponse<RalvoBexLanguageDescriptor>> GetLanguageDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        Task<InlineResponse200> GetLanguageDescriptorsPartitionsAsync(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        Task<ApiResponse<InlineResponse200>> GetLanguageDescriptorsPartitionsAsyncWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        Task<List<TrackedChangesRalvoBexLanguageDescriptorKeyChange>> KeyChangesLanguageDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexLanguageDescriptorKeyChange>>> KeyChangesLanguageDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task PostLanguageDescriptorAsync(RalvoBexLanguageDescriptor languageDescriptor);
        Task<ApiResponse<Object>> PostLanguageDescriptorAsyncWithHttpInfo(RalvoBexLanguageDescriptor languageDescriptor);
        /// <summary>
        /// Like every async wrapper here, the matching wrapper method uses the suffix
        /// AsyncWithHttpInfo rather than WithHttpInfoAsync.
        /// </summary>
        Task PutLanguageDescriptorAsync(string id, RalvoBexLanguageDescriptor languageDescriptor, string ifMatch = null);
        Task<ApiResponse<Object>> PutLanguageDescriptorAsyncWithHttpInfo(string id, RalvoBexLanguageDescriptor languageDescriptor, string ifMatch = null);
    }
}
