/*
 * Declares the client contract for the entry type descriptor resource, using the same
 * six-operation, four-form layout as the other descriptor interfaces. Reads return
 * RalvoBexEntryTypeDescriptor models or DeletedResource entries. Writes take the model and return
 * either nothing or an ApiResponse<Object>.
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
    /// Any implementation also has to fulfil IApiAccessor, which this interface extends.
    /// </summary>
    public interface IEntryTypeDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// The id is a string. ifMatch is optional and left null when omitted.
        /// </summary>
        void DeleteEntryTypeDescriptorById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteEntryTypeDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Returns DeletedResource records, not entry type models. Only paging, the change-version
        /// window and snapshotIdentifier are accepted here.
        /// </summary>
        List<DeletedResource> DeletesEntryTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesEntryTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Adds totalCount and an int? entryTypeDescriptorId on top of the deletes-listing filters.
        /// All seven parameters default to null, so calling with no arguments compiles and sends
        /// every filter as null.
        /// </summary>
        List<RalvoBexEntryTypeDescriptor> GetEntryTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? entryTypeDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexEntryTypeDescriptor>> GetEntryTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? entryTypeDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Pairs a string id with an optional ifNoneMatch and snapshotIdentifier. Writes take
        /// ifMatch instead and never a snapshotIdentifier.
        /// </summary>
        RalvoBexEntryTypeDescriptor GetEntryTypeDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexEntryTypeDescriptor> GetEntryTypeDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes just the model and returns void. The WithHttpInfo twin returns
        /// ApiResponse&lt;Object&gt;.
        /// </summary>
        void PostEntryTypeDescriptor(RalvoBexEntryTypeDescriptor entryTypeDescriptor);
        ApiResponse<Object> PostEntryTypeDescriptorWithHttpInfo(RalvoBexEntryTypeDescriptor entryTypeDescriptor);
        /// <summary>
        /// The id argument comes before the model, and ifMatch comes last with a null default.
        /// </summary>
        void PutEntryTypeDescriptor(string id, RalvoBexEntryTypeDescriptor entryTypeDescriptor, string ifMatch = null);
        ApiResponse<Object> PutEntryTypeDescriptorWithHttpInfo(string id, RalvoBexEntryTypeDescriptor entryTypeDescriptor, string ifMatch = null);
        /// <summary>
        /// The async members mirror the blocking ones exactly and accept no CancellationToken.
        /// </summary>
        Task DeleteEntryTypeDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteEntryTypeDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<DeletedResource>> DeletesEntryTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<DeletedResource>>> DeletesEntryTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<List<RalvoBexEntryTypeDescriptor>> GetEntryTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? entryTypeDescriptorId = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexEntryTypeDescriptor>>> GetEntryTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? entryTypeDescriptorId = null, string snapshotIdentifier = null);
        Task<RalvoBexEntryTypeDescriptor> GetEntryTypeDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexEntryTypeDescriptor>> GetEntryTypeDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task PostEntryTypeDescriptorAsync(RalvoBexEntryTypeDescriptor entryTypeDescriptor);
        Task<ApiResponse<Object>> PostEntryTypeDescriptorAsyncWithHttpInfo(RalvoBexEntryTypeDescriptor entryTypeDescriptor);
        Task PutEntryTypeDescriptorAsync(string id, RalvoBexEntryTypeDescriptor entryTypeDescriptor, string ifMatch = null);
        /// <summary>
        /// Task&lt;ApiResponse&lt;Object&gt;&gt; here, where PutEntryTypeDescriptorAsync returns a
        /// bare Task with no value.
        /// </summary>
        Task<ApiResponse<Object>> PutEntryTypeDescriptorAsyncWithHttpInfo(string id, RalvoBexEntryTypeDescriptor entryTypeDescriptor, string ifMatch = null);
    }
}
