/*
 * Declares the client contract for telephone-number-type descriptor records, with the same shape
 * as the technical-skills-assessment interface. It covers single-record delete, fetch, create and
 * replace, a filtered list, partition data, and lists of tracked-change records for deletions and
 * key changes. Every operation appears four times: a blocking call returning the payload, a
 * blocking WithHttpInfo call returning ApiResponse, and async Task versions of both. The interface
 * holds no state and imposes no call order.
 */
using System;
using System.Collections.Generic;
using DormeRel.Sdk.Client;
using System.Threading.Tasks;
using DormeRel.Sdk.Models.Descriptors;

namespace DormeRel.Sdk.Api.Descriptors
{
    /// <summary>
    /// Any implementation or mock must also provide IApiAccessor's members in addition to the
    /// thirty-two declared here.
    /// </summary>
    public interface ITelephoneNumberTypeDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Only id is required; leaving ifMatch at its null default is valid. The void result
        /// exposes no response details, which the WithHttpInfo form does.
        /// </summary>
        void DeleteTelephoneNumberTypeDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// The body type is object because the operation defines no typed result; the wrapper
        /// itself is what callers inspect.
        /// </summary>
        ApiResponse<object> DeleteTelephoneNumberTypeDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// offset and limit are int? while minChangeVersion and maxChangeVersion are long?. Each
        /// defaults to null, so callers can give just one bound, e.g. maxChangeVersion: 500.
        /// </summary>
        List<TrackedChangesRalvoBexTelephoneNumberTypeDescriptorDelete> DeletesTelephoneNumberTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexTelephoneNumberTypeDescriptorDelete>> DeletesTelephoneNumberTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Both offset/limit and pageToken/pageSize appear, and all fifteen parameters are
        /// optional. Since six are strings and two are DateTime?, a positional call can misplace a
        /// value unnoticed, for example effectiveBeginDate and effectiveEndDate, so name the
        /// arguments.
        /// </summary>
        List<RalvoBexTelephoneNumberTypeDescriptor> GetTelephoneNumberTypeDescriptors(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        ApiResponse<List<RalvoBexTelephoneNumberTypeDescriptor>> GetTelephoneNumberTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Yields a single record. id is required, while ifNoneMatch and useSnapshot default to
        /// null.
        /// </summary>
        RalvoBexTelephoneNumberTypeDescriptor GetTelephoneNumberTypeDescriptorsById(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        ApiResponse<RalvoBexTelephoneNumberTypeDescriptor> GetTelephoneNumberTypeDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Carries the list method's filters and change-version range, but not its paging
        /// parameters or totalCount, plus an int? number.
        /// </summary>
        InlineResponse200 GetTelephoneNumberTypeDescriptorsPartitions(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        ApiResponse<InlineResponse200> GetTelephoneNumberTypeDescriptorsPartitionsWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// The parameters are identical to the deletes listing; only the returned item type
        /// differs.
        /// </summary>
        List<TrackedChangesRalvoBexTelephoneNumberTypeDescriptorKeyChange> KeyChangesTelephoneNumberTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexTelephoneNumberTypeDescriptorKeyChange>> KeyChangesTelephoneNumberTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Creation takes the record alone, while replacement below needs id passed separately.
        /// </summary>
        void PostTelephoneNumberTypeDescriptor(RalvoBexTelephoneNumberTypeDescriptor telephoneNumberTypeDescriptor);
        ApiResponse<object> PostTelephoneNumberTypeDescriptorWithHttpInfo(RalvoBexTelephoneNumberTypeDescriptor telephoneNumberTypeDescriptor);
        /// <summary>
        /// id and the record are required; ifMatch is optional.
        /// </summary>
        void PutTelephoneNumberTypeDescriptor(string id, RalvoBexTelephoneNumberTypeDescriptor telephoneNumberTypeDescriptor, string ifMatch = null);
        ApiResponse<object> PutTelephoneNumberTypeDescriptorWithHttpInfo(string id, RalvoBexTelephoneNumberTypeDescriptor telephoneNumberTypeDescriptor, string ifMatch = null);
        /// <summary>
        /// The async members repeat the sync ones with identical parameter lists and defaults. Keep
        /// each pair in step when changing either.
        /// </summary>
        Task DeleteTelephoneNumberTypeDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteTelephoneNumberTypeDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<TrackedChangesRalvoBexTelephoneNumberTypeDescriptorDelete>> DeletesTelephoneNumberTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexTelephoneNumberTypeDescriptorDelete>>> DeletesTelephoneNumberTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// `_namespace` avoids the reserved word `namespace`; callers using named arguments write
        /// `_namespace:`.
        /// </summary>
        Task<List<RalvoBexTelephoneNumberTypeDescriptor>> GetTelephoneNumberTypeDescriptorsAsync(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        Task<ApiResponse<List<RalvoBexTelephoneNumberTypeDescriptor>>> GetTelephoneNumberTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        Task<RalvoBexTelephoneNumberTypeDescriptor> GetTelephoneNumberTypeDescriptorsByIdAsync(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        Task<ApiResponse<RalvoBexTelephoneNumberTypeDescriptor>> GetTelephoneNumberTypeDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// This has the same filter set as the sync partitions call, so add any new filter to both.
        /// </summary>
        Task<InlineResponse200> GetTelephoneNumberTypeDescriptorsPartitionsAsync(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        Task<ApiResponse<InlineResponse200>> GetTelephoneNumberTypeDescriptorsPartitionsAsyncWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        Task<List<TrackedChangesRalvoBexTelephoneNumberTypeDescriptorKeyChange>> KeyChangesTelephoneNumberTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexTelephoneNumberTypeDescriptorKeyChange>>> KeyChangesTelephoneNumberTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task PostTelephoneNumberTypeDescriptorAsync(RalvoBexTelephoneNumberTypeDescriptor telephoneNumberTypeDescriptor);
        Task<ApiResponse<Object>> PostTelephoneNumberTypeDescriptorAsyncWithHttpInfo(RalvoBexTelephoneNumberTypeDescriptor telephoneNumberTypeDescriptor);
        Task PutTelephoneNumberTypeDescriptorAsync(string id, RalvoBexTelephoneNumberTypeDescriptor telephoneNumberTypeDescriptor, string ifMatch = null);
        /// <summary>
        /// This is the async WithHttpInfo form of Put, and its Object result is the same type as
        /// the sync form's object.
        /// </summary>
        Task<ApiResponse<Object>> PutTelephoneNumberTypeDescriptorAsyncWithHttpInfo(string id, RalvoBexTelephoneNumberTypeDescriptor telephoneNumberTypeDescriptor, string ifMatch = null);
    }
}
