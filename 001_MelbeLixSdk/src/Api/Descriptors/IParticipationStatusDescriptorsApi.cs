/*
 * Declares the RalvoBexParticipationStatusDescriptor counterpart of the participation-descriptor
 * contract, with operations named for deleting by id, listing with filters and paging, reading by
 * id, partition data, tracked deletes and key changes over a change-version range, and posting or
 * putting a record. Every operation comes as a blocking call and a blocking call wrapped in
 * ApiResponse, each with a Task-returning twin, and all four share one parameter list. Method
 * names, model types and the body parameter name differ from the participation interface. The
 * other parameter names, their order and their defaults match it, and the partitions calls return
 * the same InlineResponse200.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RestSharp;
using Polly;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Descriptors;

namespace MelbeLix.Sdk.Api.Descriptors
{
    /// <summary>
    /// Also derives from IApiAccessor, so implementers provide its members plus these thirty-two
    /// methods. None of its method names match those of IParticipationDescriptorsApi, so one class
    /// could implement both without clashes.
    /// </summary>
    public interface IParticipationStatusDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Takes a required string id and an optional ifMatch defaulting to null; with a void
        /// return the caller gets no response object, and the WithHttpInfo overload below supplies
        /// one.
        /// </summary>
        void DeleteParticipationStatusDescriptorById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteParticipationStatusDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Returns a list of TrackedChangesRalvoBexParticipationStatusDescriptorDelete; the six
        /// nullable parameters keep the same order as in the key-change method, so a single set of
        /// arguments can be passed to both.
        /// </summary>
        List<TrackedChangesRalvoBexParticipationStatusDescriptorDelete> DeletesParticipationStatusDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexParticipationStatusDescriptorDelete>> DeletesParticipationStatusDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Fifteen nullable parameters in a fixed order: paging first, then change versions and
        /// totalCount, then field filters, then useSnapshot. Since pageToken, codeValue and several
        /// other filters are all strings, a positional call that miscounts passes a value into the
        /// wrong filter without any compile error; named arguments avoid that.
        /// </summary>
        List<RalvoBexParticipationStatusDescriptor> GetParticipationStatusDescriptors (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        ApiResponse<List<RalvoBexParticipationStatusDescriptor>> GetParticipationStatusDescriptorsWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// The single-record read returns the model itself, not a list, and takes ifNoneMatch where
        /// the delete and put calls take ifMatch.
        /// </summary>
        RalvoBexParticipationStatusDescriptor GetParticipationStatusDescriptorsById (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        ApiResponse<RalvoBexParticipationStatusDescriptor> GetParticipationStatusDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Drops offset, limit, pageToken, pageSize and totalCount from the list filter set and
        /// adds number; the result type InlineResponse200 carries no status-descriptor name.
        /// </summary>
        InlineResponse200 GetParticipationStatusDescriptorsPartitions (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        ApiResponse<InlineResponse200> GetParticipationStatusDescriptorsPartitionsWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Returns TrackedChangesRalvoBexParticipationStatusDescriptorKeyChange items; apart from
        /// the name, that is the only difference from the DeletesParticipationStatusDescriptors
        /// signature.
        /// </summary>
        List<TrackedChangesRalvoBexParticipationStatusDescriptorKeyChange> KeyChangesParticipationStatusDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexParticipationStatusDescriptorKeyChange>> KeyChangesParticipationStatusDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// The body parameter is participationStatusDescriptor and carries no default, so a call
        /// must always supply it.
        /// </summary>
        void PostParticipationStatusDescriptor (RalvoBexParticipationStatusDescriptor participationStatusDescriptor);
        ApiResponse<Object> PostParticipationStatusDescriptorWithHttpInfo (RalvoBexParticipationStatusDescriptor participationStatusDescriptor);
        /// <summary>
        /// Three parameters in the order id, body, ifMatch; only ifMatch may be omitted.
        /// </summary>
        void PutParticipationStatusDescriptor (string id, RalvoBexParticipationStatusDescriptor participationStatusDescriptor, string ifMatch = null);
        ApiResponse<Object> PutParticipationStatusDescriptorWithHttpInfo (string id, RalvoBexParticipationStatusDescriptor participationStatusDescriptor, string ifMatch = null);
        /// <summary>
        /// The asynchronous block mirrors the blocking one method for method, keeping the order
        /// Delete, Deletes, Get, GetById, Partitions, KeyChanges, Post, Put.
        /// </summary>
        Task DeleteParticipationStatusDescriptorByIdAsync (string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteParticipationStatusDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        Task<List<TrackedChangesRalvoBexParticipationStatusDescriptorDelete>> DeletesParticipationStatusDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexParticipationStatusDescriptorDelete>>> DeletesParticipationStatusDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Awaiting gives a List&lt;RalvoBexParticipationStatusDescriptor&gt;, the type the
        /// blocking GetParticipationStatusDescriptors returns; its fifteen parameters must stay
        /// identical to that method's.
        /// </summary>
        Task<List<RalvoBexParticipationStatusDescriptor>> GetParticipationStatusDescriptorsAsync (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        Task<ApiResponse<List<RalvoBexParticipationStatusDescriptor>>> GetParticipationStatusDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        Task<RalvoBexParticipationStatusDescriptor> GetParticipationStatusDescriptorsByIdAsync (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        Task<ApiResponse<RalvoBexParticipationStatusDescriptor>> GetParticipationStatusDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        Task<InlineResponse200> GetParticipationStatusDescriptorsPartitionsAsync (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Across the whole interface the suffixes combine in the order AsyncWithHttpInfo, which
        /// callers must spell exactly.
        /// </summary>
        Task<ApiResponse<InlineResponse200>> GetParticipationStatusDescriptorsPartitionsAsyncWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        Task<List<TrackedChangesRalvoBexParticipationStatusDescriptorKeyChange>> KeyChangesParticipationStatusDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Like DeletesParticipationStatusDescriptorsAsync, it takes no pageToken or pageSize, only
        /// offset and limit.
        /// </summary>
        Task<ApiResponse<List<TrackedChangesRalvoBexParticipationStatusDescriptorKeyChange>>> KeyChangesParticipationStatusDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task PostParticipationStatusDescriptorAsync (RalvoBexParticipationStatusDescriptor participationStatusDescriptor);
        Task<ApiResponse<Object>> PostParticipationStatusDescriptorAsyncWithHttpInfo (RalvoBexParticipationStatusDescriptor participationStatusDescriptor);
        Task PutParticipationStatusDescriptorAsync (string id, RalvoBexParticipationStatusDescriptor participationStatusDescriptor, string ifMatch = null);
        /// <summary>
        /// Final declaration; any edit to Put's parameters has to reach this method,
        /// PutParticipationStatusDescriptorAsync and both blocking Put methods.
        /// </summary>
        Task<ApiResponse<Object>> PutParticipationStatusDescriptorAsyncWithHttpInfo (string id, RalvoBexParticipationStatusDescriptor participationStatusDescriptor, string ifMatch = null);
    }
}
