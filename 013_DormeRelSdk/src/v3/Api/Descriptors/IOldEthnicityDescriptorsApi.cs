/*
 * Describes every call a client can make against old ethnicity descriptors: remove by id, read the
 * list of deleted entries, list, read one, create, and replace. Each of the six operations is
 * declared in blocking and Task-returning form, and in plain and ApiResponse-wrapped form, for 24
 * members in all. Every parameter except the id and the body is nullable and defaults to null, so
 * callers can omit what they do not need.
 */
using System;
using System.Collections.Generic;
using RestSharp;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Descriptors;

namespace DormeRel.Sdk.v3.Api.Descriptors {
    /// <summary>
    /// Extends IApiAccessor, so an implementing class must also provide that interface's members.
    /// </summary>
    public interface IOldEthnicityDescriptorsApi : IApiAccessor
    {
        void DeleteOldEthnicityDescriptorById (string id, string ifMatch = null);
        ApiResponse<Object> DeleteOldEthnicityDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// All five parameters are optional, so a call with no arguments compiles. Passing only
        /// limit: 10 leaves offset, both version bounds and snapshotIdentifier null.
        /// </summary>
        List<DeletedResource> DeletesOldEthnicityDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesOldEthnicityDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Shares its first four parameters, in the same order, with the deleted-entries listing,
        /// but snapshotIdentifier is the seventh argument here and the fifth there. Pass it by name
        /// to avoid sending it into totalCount or the id filter.
        /// </summary>
        List<RalvoBexOldEthnicityDescriptor> GetOldEthnicityDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? oldEthnicityDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexOldEthnicityDescriptor>> GetOldEthnicityDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? oldEthnicityDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// The id is a string here, whereas the list method filters by an int?
        /// oldEthnicityDescriptorId.
        /// </summary>
        RalvoBexOldEthnicityDescriptor GetOldEthnicityDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexOldEthnicityDescriptor> GetOldEthnicityDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Void result; the WithHttpInfo twin below returns ApiResponse&lt;Object&gt; for callers
        /// who need the wrapper.
        /// </summary>
        void PostOldEthnicityDescriptor (RalvoBexOldEthnicityDescriptor oldEthnicityDescriptor);
        ApiResponse<Object> PostOldEthnicityDescriptorWithHttpInfo (RalvoBexOldEthnicityDescriptor oldEthnicityDescriptor);
        /// <summary>
        /// Replace requires both the string id and a full RalvoBexOldEthnicityDescriptor body;
        /// ifMatch is its only optional argument.
        /// </summary>
        void PutOldEthnicityDescriptor (string id, RalvoBexOldEthnicityDescriptor oldEthnicityDescriptor, string ifMatch = null);
        ApiResponse<Object> PutOldEthnicityDescriptorWithHttpInfo (string id, RalvoBexOldEthnicityDescriptor oldEthnicityDescriptor, string ifMatch = null);
        /// <summary>
        /// Each Task-returning member matches a blocking one parameter for parameter. Awaiting the
        /// Task gives the same result type the blocking call returns, or nothing where that call is
        /// void.
        /// </summary>
        System.Threading.Tasks.Task DeleteOldEthnicityDescriptorByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteOldEthnicityDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<DeletedResource>> DeletesOldEthnicityDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<DeletedResource>>> DeletesOldEthnicityDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexOldEthnicityDescriptor>> GetOldEthnicityDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? oldEthnicityDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexOldEthnicityDescriptor>>> GetOldEthnicityDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? oldEthnicityDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexOldEthnicityDescriptor> GetOldEthnicityDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexOldEthnicityDescriptor>> GetOldEthnicityDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostOldEthnicityDescriptorAsync (RalvoBexOldEthnicityDescriptor oldEthnicityDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostOldEthnicityDescriptorAsyncWithHttpInfo (RalvoBexOldEthnicityDescriptor oldEthnicityDescriptor);
        System.Threading.Tasks.Task PutOldEthnicityDescriptorAsync (string id, RalvoBexOldEthnicityDescriptor oldEthnicityDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutOldEthnicityDescriptorAsyncWithHttpInfo (string id, RalvoBexOldEthnicityDescriptor oldEthnicityDescriptor, string ifMatch = null);
    }
}
