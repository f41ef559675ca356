/*
 * Declares the contract for administration environment descriptor records as six operations on
 * those records, for 24 members. Each operation is exposed synchronously and as a Task, and in
 * each case returns either the payload or an ApiResponse that carries it. List calls take paging,
 * change-version and snapshot arguments, single-record calls take a string id, and create and
 * update take a RalvoBexAdministrationEnvironmentDescriptor model.
 */
using System.Collections.Generic;
using RestSharp;
using Polly;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Descriptors;

namespace DormeRel.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// A class implementing this must provide all 24 members plus those of IApiAccessor, and
    /// callers typed against the interface can use only what is declared here.
    /// </summary>
    public interface IAdministrationEnvironmentDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Deletion needs only the string id; ifMatch is optional, so omitting it passes null.
        /// </summary>
        void DeleteAdministrationEnvironmentDescriptorById (string id, string ifMatch = null);
        ApiResponse<object> DeleteAdministrationEnvironmentDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// minChangeVersion and maxChangeVersion are long?, wider than the int? paging arguments,
        /// and each defaults to null so either can be omitted independently of the other.
        /// </summary>
        List<DeletedResource> DeletesAdministrationEnvironmentDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesAdministrationEnvironmentDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// The listing adds totalCount (bool?) and administrationEnvironmentDescriptorId (int?)
        /// before snapshotIdentifier, so snapshotIdentifier sits seventh here but fifth in the
        /// deletion listing; pass it by name rather than counting positions.
        /// </summary>
        List<RalvoBexAdministrationEnvironmentDescriptor> GetAdministrationEnvironmentDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? administrationEnvironmentDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexAdministrationEnvironmentDescriptor>> GetAdministrationEnvironmentDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? administrationEnvironmentDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// The record is addressed by a string id, while the listing filter above is an int?, so
        /// the two are not interchangeable at compile time.
        /// </summary>
        RalvoBexAdministrationEnvironmentDescriptor GetAdministrationEnvironmentDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexAdministrationEnvironmentDescriptor> GetAdministrationEnvironmentDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create takes the model as its only argument, with no id and no ifMatch, unlike update,
        /// which needs both the id and the model.
        /// </summary>
        void PostAdministrationEnvironmentDescriptor (RalvoBexAdministrationEnvironmentDescriptor administrationEnvironmentDescriptor);
        ApiResponse<object> PostAdministrationEnvironmentDescriptorWithHttpInfo (RalvoBexAdministrationEnvironmentDescriptor administrationEnvironmentDescriptor);
        /// <summary>
        /// In the plain form update returns nothing; ApiResponse&lt;object&gt; from the
        /// WithHttpInfo form is the only result a caller gets back.
        /// </summary>
        void PutAdministrationEnvironmentDescriptor (string id, RalvoBexAdministrationEnvironmentDescriptor administrationEnvironmentDescriptor, string ifMatch = null);
        ApiResponse<object> PutAdministrationEnvironmentDescriptorWithHttpInfo (string id, RalvoBexAdministrationEnvironmentDescriptor administrationEnvironmentDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task DeleteAdministrationEnvironmentDescriptorByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteAdministrationEnvironmentDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<DeletedResource>> DeletesAdministrationEnvironmentDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<DeletedResource>>> DeletesAdministrationEnvironmentDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Same seven optional arguments as the synchronous listing, in the same order, with the
        /// list delivered through a Task.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexAdministrationEnvironmentDescriptor>> GetAdministrationEnvironmentDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? administrationEnvironmentDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexAdministrationEnvironmentDescriptor>>> GetAdministrationEnvironmentDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? administrationEnvironmentDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexAdministrationEnvironmentDescriptor> GetAdministrationEnvironmentDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexAdministrationEnvironmentDescriptor>> GetAdministrationEnvironmentDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostAdministrationEnvironmentDescriptorAsync (RalvoBexAdministrationEnvironmentDescriptor administrationEnvironmentDescriptor);
        System.Threading.Tasks.Task<ApiResponse<object>> PostAdministrationEnvironmentDescriptorAsyncWithHttpInfo (RalvoBexAdministrationEnvironmentDescriptor administrationEnvironmentDescriptor);
        System.Threading.Tasks.Task PutAdministrationEnvironmentDescriptorAsync (string id, RalvoBexAdministrationEnvironmentDescriptor administrationEnvironmentDescriptor, string ifMatch = null);
        /// <summary>
        /// Mirrors PutAdministrationEnvironmentDescriptorWithHttpInfo exactly, differing only in
        /// that the ApiResponse&lt;object&gt; arrives through a Task.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<object>> PutAdministrationEnvironmentDescriptorAsyncWithHttpInfo (string id, RalvoBexAdministrationEnvironmentDescriptor administrationEnvironmentDescriptor, string ifMatch = null);
    }
}
