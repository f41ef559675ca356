/*
 * Declares what an implementation must supply to list, fetch, post, put and delete
 * RalvoBexGunFreeSchoolsActReportingStatusDescriptor records and to list DeletedResource entries.
 * Each operation appears four times: blocking or Task-returning, and with a bare result or that
 * result wrapped in ApiResponse<T>. Within each group of four the parameter lists are identical,
 * so moving between forms never changes what a caller passes. Implementers also take on the
 * members of IApiAccessor, which this interface extends.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RestSharp;
using Newtonsoft.Json;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Descriptors;

namespace DormeRel.Sdk.v3.Api.Descriptors
{
    public interface IGunFreeSchoolsActReportingStatusDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Only id is required, since ifMatch defaults to null. The id is a string here, while the
        /// list query filters on an int? descriptor id, so the two identifiers are typed
        /// differently.
        /// </summary>
        void DeleteGunFreeSchoolsActReportingStatusDescriptorById(string id, string ifMatch = null);

        /// <summary>
        /// Takes the same inputs as the void delete. The difference is the
        /// ApiResponse&lt;Object&gt; return, which hands the caller an envelope where the plain
        /// form returns nothing.
        /// </summary>
        ApiResponse<Object> DeleteGunFreeSchoolsActReportingStatusDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Takes the list query's optional window minus totalCount and the descriptor id filter.
        /// With no arguments all five are null, because default for int?, long? and string is null.
        /// </summary>
        List<DeletedResource> DeletesGunFreeSchoolsActReportingStatusDescriptors(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, string snapshotIdentifier = default);

        ApiResponse<List<DeletedResource>> DeletesGunFreeSchoolsActReportingStatusDescriptorsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, string snapshotIdentifier = default);
        /// <summary>
        /// All seven parameters are nullable and default to null, so a call with no arguments
        /// leaves every filter unset. totalCount is a bool? and therefore has three states: true,
        /// false and unset.
        /// </summary>
        List<RalvoBexGunFreeSchoolsActReportingStatusDescriptor> GetGunFreeSchoolsActReportingStatusDescriptors(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? gunFreeSchoolsActReportingStatusDescriptorId = default, string snapshotIdentifier = default);

        ApiResponse<List<RalvoBexGunFreeSchoolsActReportingStatusDescriptor>> GetGunFreeSchoolsActReportingStatusDescriptorsWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? gunFreeSchoolsActReportingStatusDescriptorId = default, string snapshotIdentifier = default);
        /// <summary>
        /// Here ifNoneMatch and snapshotIdentifier are written as = null rather than = default; for
        /// a string both give null, so the defaults match the list methods.
        /// </summary>
        RalvoBexGunFreeSchoolsActReportingStatusDescriptor GetGunFreeSchoolsActReportingStatusDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        ApiResponse<RalvoBexGunFreeSchoolsActReportingStatusDescriptor> GetGunFreeSchoolsActReportingStatusDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Post takes the model alone, with no separate id. The plain form returns void, so a
        /// caller that wants any response detail must use the WithHttpInfo form below.
        /// </summary>
        void PostGunFreeSchoolsActReportingStatusDescriptor(RalvoBexGunFreeSchoolsActReportingStatusDescriptor gunFreeSchoolsActReportingStatusDescriptor);

        ApiResponse<Object> PostGunFreeSchoolsActReportingStatusDescriptorWithHttpInfo(RalvoBexGunFreeSchoolsActReportingStatusDescriptor gunFreeSchoolsActReportingStatusDescriptor);
        /// <summary>
        /// The id and the model travel as separate arguments, so this signature does not tie the id
        /// to any field of the model. ifMatch is the only optional argument.
        /// </summary>
        void PutGunFreeSchoolsActReportingStatusDescriptor(string id, RalvoBexGunFreeSchoolsActReportingStatusDescriptor gunFreeSchoolsActReportingStatusDescriptor, string ifMatch = null);

        ApiResponse<Object> PutGunFreeSchoolsActReportingStatusDescriptorWithHttpInfo(string id, RalvoBexGunFreeSchoolsActReportingStatusDescriptor gunFreeSchoolsActReportingStatusDescriptor, string ifMatch = null);

        /// <summary>
        /// The members from here repeat the eight above as Task-returning forms, in the same order
        /// and with the same parameters. Awaiting each one yields what its synchronous twin
        /// returns.
        /// </summary>
        Task DeleteGunFreeSchoolsActReportingStatusDescriptorByIdAsync(string id, string ifMatch = null);

        Task<ApiResponse<Object>> DeleteGunFreeSchoolsActReportingStatusDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<DeletedResource>> DeletesGunFreeSchoolsActReportingStatusDescriptorsAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, string snapshotIdentifier = default);

        Task<ApiResponse<List<DeletedResource>>> DeletesGunFreeSchoolsActReportingStatusDescriptorsAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, string snapshotIdentifier = default);
        Task<List<RalvoBexGunFreeSchoolsActReportingStatusDescriptor>> GetGunFreeSchoolsActReportingStatusDescriptorsAsync(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? gunFreeSchoolsActReportingStatusDescriptorId = default, string snapshotIdentifier = default);

        Task<ApiResponse<List<RalvoBexGunFreeSchoolsActReportingStatusDescriptor>>> GetGunFreeSchoolsActReportingStatusDescriptorsAsyncWithHttpInfo(int? offset = default, int? limit = default, long? minChangeVersion = default, long? maxChangeVersion = default, bool? totalCount = default, int? gunFreeSchoolsActReportingStatusDescriptorId = default, string snapshotIdentifier = default);
        Task<RalvoBexGunFreeSchoolsActReportingStatusDescriptor> GetGunFreeSchoolsActReportingStatusDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        Task<ApiResponse<RalvoBexGunFreeSchoolsActReportingStatusDescriptor>> GetGunFreeSchoolsActReportingStatusDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task PostGunFreeSchoolsActReportingStatusDescriptorAsync(RalvoBexGunFreeSchoolsActReportingStatusDescriptor gunFreeSchoolsActReportingStatusDescriptor);

        Task<ApiResponse<Object>> PostGunFreeSchoolsActReportingStatusDescriptorAsyncWithHttpInfo(RalvoBexGunFreeSchoolsActReportingStatusDescriptor gunFreeSchoolsActReportingStatusDescriptor);
        Task PutGunFreeSchoolsActReportingStatusDescriptorAsync(string id, RalvoBexGunFreeSchoolsActReportingStatusDescriptor gunFreeSchoolsActReportingStatusDescriptor, string ifMatch = null);

        Task<ApiResponse<Object>> PutGunFreeSchoolsActReportingStatusDescriptorAsyncWithHttpInfo(string id, RalvoBexGunFreeSchoolsActReportingStatusDescriptor gunFreeSchoolsActReportingStatusDescriptor, string ifMatch = null);
    }
}
