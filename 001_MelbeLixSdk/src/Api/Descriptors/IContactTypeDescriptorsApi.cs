/*
 * Declares the client contract for contact type descriptor records, with the same eight operations
 * as the competency level descriptor interface. Each operation comes as a synchronous payload
 * call, a synchronous ApiResponse call, and asynchronous Task versions of both. Only the record
 * and change-log types differ between the two interfaces. The parameter lists, defaults and the
 * shared InlineResponse200 partition result are the same, so changes to one usually need mirroring
 * in the other.
 */
using System;
using System.Collections.Generic;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Descriptors;
namespace MelbeLix.Sdk.Api.Descriptors
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IContactTypeDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Removes by id and returns void. Outcome details are available only through the
        /// WithHttpInfo twin. ifMatch defaults to null for callers typed against this interface.
        /// </summary>
        void DeleteContactTypeDescriptorById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteContactTypeDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Deleted-record log for contact types. offset and limit select a slice of entries, and
        /// minChangeVersion and maxChangeVersion bound the change versions considered. totalCount
        /// is a nullable flag, not a number.
        /// </summary>
        List<TrackedChangesRalvoBexContactTypeDescriptorDelete> DeletesContactTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Same arguments as the list form above. The difference is the ApiResponse wrapper around
        /// the typed list.
        /// </summary>
        ApiResponse<List<TrackedChangesRalvoBexContactTypeDescriptorDelete>> DeletesContactTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Collection read with both offset/limit and pageToken/pageSize paging. It also takes
        /// filters on code value, descriptions, effective dates, id and _namespace, where the
        /// underscore avoids the reserved namespace keyword. Every argument is nullable and
        /// defaults to null.
        /// </summary>
        List<RalvoBexContactTypeDescriptor> GetContactTypeDescriptors(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        ApiResponse<List<RalvoBexContactTypeDescriptor>> GetContactTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Single-record read. ifNoneMatch takes its name from the HTTP If-None-Match header. This
        /// read and the other four read operations all accept useSnapshot.
        /// </summary>
        RalvoBexContactTypeDescriptor GetContactTypeDescriptorsById(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        ApiResponse<RalvoBexContactTypeDescriptor> GetContactTypeDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Partition lookup. It reuses the collection filters, drops the paging arguments, adds
        /// number, and returns InlineResponse200.
        /// </summary>
        InlineResponse200 GetContactTypeDescriptorsPartitions(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        ApiResponse<InlineResponse200> GetContactTypeDescriptorsPartitionsWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Key-change log. Its six parameters are identical in name, type and order to the
        /// deleted-record log, so one paging loop can serve both.
        /// </summary>
        List<TrackedChangesRalvoBexContactTypeDescriptorKeyChange> KeyChangesContactTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexContactTypeDescriptorKeyChange>> KeyChangesContactTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Create call that takes only the body, so any id the record gets is not returned by this
        /// signature.
        /// </summary>
        void PostContactTypeDescriptor(RalvoBexContactTypeDescriptor contactTypeDescriptor);
        /// <summary>
        /// Returns ApiResponse&lt;Object&gt;, so callers get the response details but no typed
        /// body.
        /// </summary>
        ApiResponse<Object> PostContactTypeDescriptorWithHttpInfo(RalvoBexContactTypeDescriptor contactTypeDescriptor);
        /// <summary>
        /// Replace call taking id and body separately, with an optional ifMatch named after the
        /// HTTP If-Match header. This declaration does not define how an id mismatch between the
        /// two is handled.
        /// </summary>
        void PutContactTypeDescriptor(string id, RalvoBexContactTypeDescriptor contactTypeDescriptor, string ifMatch = null);
        ApiResponse<Object> PutContactTypeDescriptorWithHttpInfo(string id, RalvoBexContactTypeDescriptor contactTypeDescriptor, string ifMatch = null);

        /// <summary>
        /// The async block mirrors the synchronous block one to one, in the same order, with the
        /// same parameters and the same null defaults.
        /// </summary>
        System.Threading.Tasks.Task DeleteContactTypeDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteContactTypeDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexContactTypeDescriptorDelete>> DeletesContactTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexContactTypeDescriptorDelete>>> DeletesContactTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Fifteen optional arguments, as in the synchronous read. Named arguments avoid positional
        /// mistakes such as passing pageSize where limit was meant, since both are int?.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexContactTypeDescriptor>> GetContactTypeDescriptorsAsync(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexContactTypeDescriptor>>> GetContactTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<RalvoBexContactTypeDescriptor> GetContactTypeDescriptorsByIdAsync(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexContactTypeDescriptor>> GetContactTypeDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// number is nullable, and no range is stated in this declaration.
        /// </summary>
        System.Threading.Tasks.Task<InlineResponse200> GetContactTypeDescriptorsPartitionsAsync(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<InlineResponse200>> GetContactTypeDescriptorsPartitionsAsyncWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexContactTypeDescriptorKeyChange>> KeyChangesContactTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexContactTypeDescriptorKeyChange>>> KeyChangesContactTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Plain Task, matching the void synchronous create. Awaiting it produces no value.
        /// </summary>
        System.Threading.Tasks.Task PostContactTypeDescriptorAsync(RalvoBexContactTypeDescriptor contactTypeDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostContactTypeDescriptorAsyncWithHttpInfo(RalvoBexContactTypeDescriptor contactTypeDescriptor);
        /// <summary>
        /// ifMatch stays the trailing optional argument, as in the synchronous replace, so the two
        /// forms share argument order.
        /// </summary>
        System.Threading.Tasks.Task PutContactTypeDescriptorAsync(string id, RalvoBexContactTypeDescriptor contactTypeDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutContactTypeDescriptorAsyncWithHttpInfo(string id, RalvoBexContactTypeDescriptor contactTypeDescriptor, string ifMatch = null);
    }
}
