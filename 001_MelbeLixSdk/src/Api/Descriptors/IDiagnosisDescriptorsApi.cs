/*
 * Declares the client contract for diagnosis descriptor records. Records can be read as a filtered
 * list, fetched by id or split into partitions. The delete and key-change records can be read
 * within a change-version range. Single records can be created, replaced and deleted. Each of the
 * eight operations is declared four times with matching parameter lists: a blocking call, a
 * blocking call that returns ApiResponse, and Task-returning versions of both.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Descriptors;

namespace MelbeLix.Sdk.Api.Descriptors
{
    /// <summary>
    /// An implementing class must supply all 32 members declared here plus those inherited from
    /// IApiAccessor. Adding or renaming a member breaks every implementer, and reordering optional
    /// parameters silently rebinds positional arguments at existing call sites.
    /// </summary>
    public interface IDiagnosisDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Returns nothing. A caller that wants the wrapped response calls the
        /// ApiResponse&lt;object&gt; form below with the same arguments.
        /// </summary>
        void DeleteDiagnosisDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// There is no payload to carry, so the ApiResponse type argument is object; the Post and
        /// Put WithHttpInfo forms follow the same pattern.
        /// </summary>
        ApiResponse<object> DeleteDiagnosisDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Pages with offset and limit and bounds the range with the long? minChangeVersion and
        /// maxChangeVersion. KeyChangesDiagnosisDescriptors takes the identical six parameters in
        /// the same order.
        /// </summary>
        List<TrackedChangesRalvoBexDiagnosisDescriptorDelete> DeletesDiagnosisDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexDiagnosisDescriptorDelete>> DeletesDiagnosisDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Takes fifteen optional parameters, and several share a type. GetDiagnosisDescriptors(0,
        /// 25) binds offset to 0 and limit to 25 and leaves the other thirteen null. Reaching
        /// pageSize without filling the earlier slots needs a named argument. Nullable value types
        /// let null mean "not supplied" rather than 0 or false.
        /// </summary>
        List<RalvoBexDiagnosisDescriptor> GetDiagnosisDescriptors(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        ApiResponse<List<RalvoBexDiagnosisDescriptor>> GetDiagnosisDescriptorsWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Returns one record rather than a list. Its only optional parameters are ifNoneMatch and
        /// useSnapshot.
        /// </summary>
        RalvoBexDiagnosisDescriptor GetDiagnosisDescriptorsById(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        ApiResponse<RalvoBexDiagnosisDescriptor> GetDiagnosisDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Keeps the ten filter parameters of GetDiagnosisDescriptors but drops offset, limit,
        /// pageToken, pageSize and totalCount. It takes an int? number in their place and returns
        /// one InlineResponse200. The leading underscore in _namespace is needed because namespace
        /// is a reserved C# keyword.
        /// </summary>
        InlineResponse200 GetDiagnosisDescriptorsPartitions(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        ApiResponse<InlineResponse200> GetDiagnosisDescriptorsPartitionsWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Like every read method here it accepts useSnapshot, which none of the delete, post or
        /// put methods take.
        /// </summary>
        List<TrackedChangesRalvoBexDiagnosisDescriptorKeyChange> KeyChangesDiagnosisDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexDiagnosisDescriptorKeyChange>> KeyChangesDiagnosisDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Takes only the record, with no separate id or ifMatch.
        /// </summary>
        void PostDiagnosisDescriptor(RalvoBexDiagnosisDescriptor diagnosisDescriptor);
        ApiResponse<object> PostDiagnosisDescriptorWithHttpInfo(RalvoBexDiagnosisDescriptor diagnosisDescriptor);
        /// <summary>
        /// The id is passed apart from the diagnosisDescriptor body.
        /// </summary>
        void PutDiagnosisDescriptor(string id, RalvoBexDiagnosisDescriptor diagnosisDescriptor, string ifMatch = null);
        ApiResponse<object> PutDiagnosisDescriptorWithHttpInfo(string id, RalvoBexDiagnosisDescriptor diagnosisDescriptor, string ifMatch = null);
        /// <summary>
        /// The Task members from here on mirror the blocking members above one for one with
        /// identical parameters. Task replaces void and Task&lt;T&gt; replaces each returned type,
        /// so moving a caller to awaited code changes no arguments.
        /// </summary>
        Task DeleteDiagnosisDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<object>> DeleteDiagnosisDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<TrackedChangesRalvoBexDiagnosisDescriptorDelete>> DeletesDiagnosisDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexDiagnosisDescriptorDelete>>> DeletesDiagnosisDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task<List<RalvoBexDiagnosisDescriptor>> GetDiagnosisDescriptorsAsync(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        Task<ApiResponse<List<RalvoBexDiagnosisDescriptor>>> GetDiagnosisDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        Task<RalvoBexDiagnosisDescriptor> GetDiagnosisDescriptorsByIdAsync(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        Task<ApiResponse<RalvoBexDiagnosisDescriptor>> GetDiagnosisDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        Task<InlineResponse200> GetDiagnosisDescriptorsPartitionsAsync(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        Task<ApiResponse<InlineResponse200>> GetDiagnosisDescriptorsPartitionsAsyncWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        Task<List<TrackedChangesRalvoBexDiagnosisDescriptorKeyChange>> KeyChangesDiagnosisDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexDiagnosisDescriptorKeyChange>>> KeyChangesDiagnosisDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task PostDiagnosisDescriptorAsync(RalvoBexDiagnosisDescriptor diagnosisDescriptor);
        Task<ApiResponse<object>> PostDiagnosisDescriptorAsyncWithHttpInfo(RalvoBexDiagnosisDescriptor diagnosisDescriptor);
        Task PutDiagnosisDescriptorAsync(string id, RalvoBexDiagnosisDescriptor diagnosisDescriptor, string ifMatch = null);
        Task<ApiResponse<object>> PutDiagnosisDescriptorAsyncWithHttpInfo(string id, RalvoBexDiagnosisDescriptor diagnosisDescriptor, string ifMatch = null);
    }
}
