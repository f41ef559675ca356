/*
 * Declares the client operations for one descriptor collection: remove an item by id, list deleted
 * items, list current items, read one item by id, create an item and replace an item. Every
 * operation appears four times. There is a synchronous call that returns the plain result and a
 * synchronous WithHttpInfo call that returns the same result inside ApiResponse. Each of these
 * also has an asynchronous Task form. Any implementation must supply all 20 members, so adding one
 * operation means adding four members.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RestSharp;
using RalvoBex.OdsApi.Client;
using RalvoBex.OdsApi.Model;

namespace RalvoBex.OdsApi.Api
{
    /// <summary>
    /// Extends IApiAccessor, so an implementation must also satisfy that interface as well as the
    /// members listed here.
    /// </summary>
    public interface IMigrantEducationProgramServiceDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Returns nothing, so a caller that needs anything from the reply must use the
        /// WithHttpInfo form, which wraps an untyped Object in ApiResponse. Only id is required.
        /// </summary>
        void DeleteMigrantEducationProgramServiceDescriptorById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteMigrantEducationProgramServiceDescriptorByIdWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// offset and limit are both int?, and the two change-version bounds are both long?.
        /// Swapping either pair in a positional call still compiles, so named arguments are the
        /// safer way to call this.
        /// </summary>
        List<DeletedResource> DeletesMigrantEducationProgramServiceDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesMigrantEducationProgramServiceDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the same filters as the deleted-items list, plus totalCount and an int? descriptor
        /// id. That id is a different type from the string id used by the by-id methods. For
        /// example, GetMigrantEducationProgramServiceDescriptors(limit: 25, totalCount: true)
        /// leaves the other five arguments null.
        /// </summary>
        List<RalvoBexMigrantEducationProgramServiceDescriptor> GetMigrantEducationProgramServiceDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? migrantEducationProgramServiceDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexMigrantEducationProgramServiceDescriptor>> GetMigrantEducationProgramServiceDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? migrantEducationProgramServiceDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns a single model rather than a List, and takes no paging or change-version
        /// arguments.
        /// </summary>
        RalvoBexMigrantEducationProgramServiceDescriptor GetMigrantEducationProgramServiceDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexMigrantEducationProgramServiceDescriptor> GetMigrantEducationProgramServiceDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes only the model and no id, and returns void, so the plain form hands back nothing
        /// about the item it sent.
        /// </summary>
        void PostMigrantEducationProgramServiceDescriptor(RalvoBexMigrantEducationProgramServiceDescriptor migrantEducationProgramServiceDescriptor);
        ApiResponse<Object> PostMigrantEducationProgramServiceDescriptorWithHttpInfo(RalvoBexMigrantEducationProgramServiceDescriptor migrantEducationProgramServiceDescriptor);
        void PutMigrantEducationProgramServiceDescriptor(string id, RalvoBexMigrantEducationProgramServiceDescriptor migrantEducationProgramServiceDescriptor, string ifMatch = null);
        ApiResponse<Object> PutMigrantEducationProgramServiceDescriptorWithHttpInfo(string id, RalvoBexMigrantEducationProgramServiceDescriptor migrantEducationProgramServiceDescriptor, string ifMatch = null);
        /// <summary>
        /// From here the asynchronous forms mirror the synchronous ones member for member. Where
        /// the synchronous form is void, the async form returns a plain Task. The others return
        /// Task of the same result type.
        /// </summary>
        Task DeleteMigrantEducationProgramServiceDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteMigrantEducationProgramServiceDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        Task<List<DeletedResource>> DeletesMigrantEducationProgramServiceDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<DeletedResource>>> DeletesMigrantEducationProgramServiceDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<List<RalvoBexMigrantEducationProgramServiceDescriptor>> GetMigrantEducationProgramServiceDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? migrantEducationProgramServiceDescriptorId = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexMigrantEducationProgramServiceDescriptor>>> GetMigrantEducationProgramServiceDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? migrantEducationProgramServiceDescriptorId = null, string snapshotIdentifier = null);
        Task<RalvoBexMigrantEducationProgramServiceDescriptor> GetMigrantEducationProgramServiceDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexMigrantEducationProgramServiceDescriptor>> GetMigrantEducationProgramServiceDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task PostMigrantEducationProgramServiceDescriptorAsync(RalvoBexMigrantEducationProgramServiceDescriptor migrantEducationProgramServiceDescriptor);
        Task<ApiResponse<Object>> PostMigrantEducationProgramServiceDescriptorAsyncWithHttpInfo(RalvoBexMigrantEducationProgramServiceDescriptor migrantEducationProgramServiceDescriptor);
        Task PutMigrantEducationProgramServiceDescriptorAsync(string id, RalvoBexMigrantEducationProgramServiceDescriptor migrantEducationProgramServiceDescriptor, string ifMatch = null);
        Task<ApiResponse<Object>> PutMigrantEducationProgramServiceDescriptorAsyncWithHttpInfo(string id, RalvoBexMigrantEducationProgramServiceDescriptor migrantEducationProgramServiceDescriptor, string ifMatch = null);
    }
}
