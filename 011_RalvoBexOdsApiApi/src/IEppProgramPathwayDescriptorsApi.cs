/*
 * Declares the client contract for EPP program pathway descriptors, whose model type is
 * TpdmEppProgramPathwayDescriptor. It follows the same six operations as its sibling interfaces,
 * each in blocking, Task and WithHttpInfo combinations, for 24 members. The method names spell the
 * prefix EPP, while the interface and model spell it Epp, so callers must use each spelling as
 * declared.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RalvoBex.OdsApi.Client;
using RalvoBex.OdsApi.Model;
using Newtonsoft.Json;

namespace RalvoBex.OdsApi.Api
{
    /// <summary>
    /// Extends IApiAccessor, so implementations carry that contract alongside the members below.
    /// </summary>
    public interface IEppProgramPathwayDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Takes a string id and an optional ifMatch. With a void return, only an exception can
        /// tell a caller that the call did not succeed.
        /// </summary>
        void DeleteEPPProgramPathwayDescriptorById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteEPPProgramPathwayDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Returns DeletedResource items instead of TpdmEppProgramPathwayDescriptor models. It
        /// offers paging, a long? change-version range and snapshotIdentifier, but no totalCount.
        /// </summary>
        List<DeletedResource> DeletesEPPProgramPathwayDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesEPPProgramPathwayDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes seven optional filters. eppProgramPathwayDescriptorId is an int?, unlike the
        /// string id used by the by-id members. For example, passing only minChangeVersion: 100
        /// leaves the six other filters null.
        /// </summary>
        List<TpdmEppProgramPathwayDescriptor> GetEPPProgramPathwayDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? eppProgramPathwayDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<TpdmEppProgramPathwayDescriptor>> GetEPPProgramPathwayDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? eppProgramPathwayDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// The only member here that takes ifNoneMatch. It also accepts snapshotIdentifier, as
        /// every read in this interface does.
        /// </summary>
        TpdmEppProgramPathwayDescriptor GetEPPProgramPathwayDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<TpdmEppProgramPathwayDescriptor> GetEPPProgramPathwayDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes only the model. Put below needs the string id as well, plus an optional ifMatch.
        /// </summary>
        void PostEPPProgramPathwayDescriptor(TpdmEppProgramPathwayDescriptor eppProgramPathwayDescriptor);
        ApiResponse<Object> PostEPPProgramPathwayDescriptorWithHttpInfo(TpdmEppProgramPathwayDescriptor eppProgramPathwayDescriptor);
        void PutEPPProgramPathwayDescriptor(string id, TpdmEppProgramPathwayDescriptor eppProgramPathwayDescriptor, string ifMatch = null);
        /// <summary>
        /// Like the other WithHttpInfo writes, this returns ApiResponse&lt;Object&gt;, because a
        /// write declares no typed body.
        /// </summary>
        ApiResponse<Object> PutEPPProgramPathwayDescriptorWithHttpInfo(string id, TpdmEppProgramPathwayDescriptor eppProgramPathwayDescriptor, string ifMatch = null);
        /// <summary>
        /// The Task forms repeat each blocking signature unchanged and take no CancellationToken.
        /// </summary>
        Task DeleteEPPProgramPathwayDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteEPPProgramPathwayDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<DeletedResource>> DeletesEPPProgramPathwayDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<DeletedResource>>> DeletesEPPProgramPathwayDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<List<TpdmEppProgramPathwayDescriptor>> GetEPPProgramPathwayDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? eppProgramPathwayDescriptorId = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<TpdmEppProgramPathwayDescriptor>>> GetEPPProgramPathwayDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? eppProgramPathwayDescriptorId = null, string snapshotIdentifier = null);
        Task<TpdmEppProgramPathwayDescriptor> GetEPPProgramPathwayDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Awaiting this gives the model inside an ApiResponse.
        /// GetEPPProgramPathwayDescriptorsByIdAsync gives the model alone.
        /// </summary>
        Task<ApiResponse<TpdmEppProgramPathwayDescriptor>> GetEPPProgramPathwayDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task PostEPPProgramPathwayDescriptorAsync(TpdmEppProgramPathwayDescriptor eppProgramPathwayDescriptor);
        Task<ApiResponse<Object>> PostEPPProgramPathwayDescriptorAsyncWithHttpInfo(TpdmEppProgramPathwayDescriptor eppProgramPathwayDescriptor);
        Task PutEPPProgramPathwayDescriptorAsync(string id, TpdmEppProgramPathwayDescriptor eppProgramPathwayDescriptor, string ifMatch = null);
        /// <summary>
        /// The last of the 24 members: the async update that exposes the ApiResponse&lt;Object&gt;
        /// wrapper.
        /// </summary>
        Task<ApiResponse<Object>> PutEPPProgramPathwayDescriptorAsyncWithHttpInfo(string id, TpdmEppProgramPathwayDescriptor eppProgramPathwayDescriptor, string ifMatch = null);
    }
}
