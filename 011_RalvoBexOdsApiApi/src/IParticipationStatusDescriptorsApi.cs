/*
 * Declares the client contract for participation status descriptor records. It follows the same
 * layout as the other interfaces here: six operations, each in plain and WithHttpInfo forms, each
 * of those sync or returning Task. The list query takes a single int? field filter,
 * participationStatusDescriptorId, beside the shared paging, change-version, totalCount and
 * snapshotIdentifier arguments.
 */
using System;
using System.Threading.Tasks;
using RestSharp;
using RalvoBex.OdsApi.Client;
using System.Collections.Generic;

namespace RalvoBex.OdsApi.Api
{
    /// <summary>
    /// Extends IApiAccessor, so an implementation must meet that base contract as well as the 24
    /// methods below.
    /// </summary>
    public interface IParticipationStatusDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Only id is required. ifMatch may be omitted and then is null.
        /// </summary>
        void DeleteParticipationStatusDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// Same parameters as the plain form. The result is ApiResponse&lt;Object&gt; instead of
        /// void.
        /// </summary>
        ApiResponse<Object> DeleteParticipationStatusDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Takes the shared paging, change-version and snapshotIdentifier arguments, all optional.
        /// It returns DeletedResource entries rather than status descriptor records.
        /// </summary>
        List<RalvoBex.OdsApi.Model.DeletedResource> DeletesParticipationStatusDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBex.OdsApi.Model.DeletedResource>> DeletesParticipationStatusDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Seven optional arguments in this order: offset, limit, minChangeVersion,
        /// maxChangeVersion, totalCount, participationStatusDescriptorId, snapshotIdentifier. Since
        /// the int? filter sits after bool? totalCount, a positional call must supply totalCount,
        /// even as null, before it.
        /// </summary>
        List<RalvoBex.OdsApi.Model.RalvoBexParticipationStatusDescriptor> GetParticipationStatusDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? participationStatusDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBex.OdsApi.Model.RalvoBexParticipationStatusDescriptor>> GetParticipationStatusDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? participationStatusDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Here id is a string and required, unlike the optional int? filter on the list query.
        /// </summary>
        RalvoBex.OdsApi.Model.RalvoBexParticipationStatusDescriptor GetParticipationStatusDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBex.OdsApi.Model.RalvoBexParticipationStatusDescriptor> GetParticipationStatusDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes only the record, which must always be given.
        /// </summary>
        void PostParticipationStatusDescriptor(RalvoBex.OdsApi.Model.RalvoBexParticipationStatusDescriptor participationStatusDescriptor);
        ApiResponse<Object> PostParticipationStatusDescriptorWithHttpInfo(RalvoBex.OdsApi.Model.RalvoBexParticipationStatusDescriptor participationStatusDescriptor);
        /// <summary>
        /// The required id comes before the record, and ifMatch follows as the only optional
        /// argument.
        /// </summary>
        void PutParticipationStatusDescriptor(string id, RalvoBex.OdsApi.Model.RalvoBexParticipationStatusDescriptor participationStatusDescriptor, string ifMatch = null);
        ApiResponse<Object> PutParticipationStatusDescriptorWithHttpInfo(string id, RalvoBex.OdsApi.Model.RalvoBexParticipationStatusDescriptor participationStatusDescriptor, string ifMatch = null);
        /// <summary>
        /// Each async method here matches a sync method above in parameters and defaults. It
        /// returns Task or Task&lt;T&gt; in place of void or T.
        /// </summary>
        Task DeleteParticipationStatusDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteParticipationStatusDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<RalvoBex.OdsApi.Model.DeletedResource>> DeletesParticipationStatusDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBex.OdsApi.Model.DeletedResource>>> DeletesParticipationStatusDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Same seven optional arguments as GetParticipationStatusDescriptors, in the same
        /// positions.
        /// </summary>
        Task<List<RalvoBex.OdsApi.Model.RalvoBexParticipationStatusDescriptor>> GetParticipationStatusDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? participationStatusDescriptorId = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBex.OdsApi.Model.RalvoBexParticipationStatusDescriptor>>> GetParticipationStatusDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? participationStatusDescriptorId = null, string snapshotIdentifier = null);
        Task<RalvoBex.OdsApi.Model.RalvoBexParticipationStatusDescriptor> GetParticipationStatusDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns Task&lt;ApiResponse&lt;RalvoBexParticipationStatusDescriptor&gt;&gt;, so
        /// awaiting it yields the wrapped response rather than the record itself.
        /// </summary>
        Task<ApiResponse<RalvoBex.OdsApi.Model.RalvoBexParticipationStatusDescriptor>> GetParticipationStatusDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task PostParticipationStatusDescriptorAsync(RalvoBex.OdsApi.Model.RalvoBexParticipationStatusDescriptor participationStatusDescriptor);
        Task<ApiResponse<Object>> PostParticipationStatusDescriptorAsyncWithHttpInfo(RalvoBex.OdsApi.Model.RalvoBexParticipationStatusDescriptor participationStatusDescriptor);
        Task PutParticipationStatusDescriptorAsync(string id, RalvoBex.OdsApi.Model.RalvoBexParticipationStatusDescriptor participationStatusDescriptor, string ifMatch = null);
        Task<ApiResponse<Object>> PutParticipationStatusDescriptorAsyncWithHttpInfo(string id, RalvoBex.OdsApi.Model.RalvoBexParticipationStatusDescriptor participationStatusDescriptor, string ifMatch = null);
    }
}
