/*
 * Declares the contract for a license-type descriptor client, pairing each of six operations with
 * a WithHttpInfo form that returns ApiResponse and with Task-based asynchronous forms of both.
 * Reads produce RalvoBexLicenseTypeDescriptor values or DeletedResource lists; writes accept a
 * RalvoBexLicenseTypeDescriptor body and produce no value. The member list runs synchronous first,
 * then asynchronous in matching order.
 */
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Descriptors;
using System;
using System.Collections.Generic;

namespace DormeRel.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Implementers must satisfy IApiAccessor as well as the twenty-four members below.
    /// </summary>
    public interface ILicenseTypeDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Deletes by string id; the ifMatch argument is optional and defaults to null.
        /// </summary>
        void DeleteLicenseTypeDescriptorById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteLicenseTypeDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Accepts five optional arguments: offset and limit as int?, the change-version range as
        /// long?, and snapshotIdentifier; there is no totalCount here.
        /// </summary>
        List<DormeRel.Sdk.v3.Models.Descriptors.DeletedResource> DeletesLicenseTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        DormeRel.Sdk.Client.ApiResponse<List<DormeRel.Sdk.v3.Models.Descriptors.DeletedResource>> DeletesLicenseTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Adds bool? totalCount and an int? licenseTypeDescriptorId filter to the arguments of the
        /// deletes list; leaving any of them null is the same as omitting it.
        /// </summary>
        List<RalvoBexLicenseTypeDescriptor> GetLicenseTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? licenseTypeDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexLicenseTypeDescriptor>> GetLicenseTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? licenseTypeDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Single-record read by string id; snapshotIdentifier is accepted here too, as on both
        /// list reads.
        /// </summary>
        RalvoBexLicenseTypeDescriptor GetLicenseTypeDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexLicenseTypeDescriptor> GetLicenseTypeDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Needs a RalvoBexLicenseTypeDescriptor and returns nothing; use the WithHttpInfo form
        /// when the response itself is needed.
        /// </summary>
        void PostLicenseTypeDescriptor(RalvoBexLicenseTypeDescriptor licenseTypeDescriptor);
        ApiResponse<Object> PostLicenseTypeDescriptorWithHttpInfo(RalvoBexLicenseTypeDescriptor licenseTypeDescriptor);
        /// <summary>
        /// The id comes before the body, and ifMatch stays last so it can be omitted.
        /// </summary>
        void PutLicenseTypeDescriptor(string id, RalvoBexLicenseTypeDescriptor licenseTypeDescriptor, string ifMatch = null);
        ApiResponse<Object> PutLicenseTypeDescriptorWithHttpInfo(string id, RalvoBexLicenseTypeDescriptor licenseTypeDescriptor, string ifMatch = null);
        /// <summary>
        /// Async members start here, each returning Task or Task&lt;T&gt; with the same arguments
        /// as its synchronous counterpart twelve members earlier.
        /// </summary>
        System.Threading.Tasks.Task DeleteLicenseTypeDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteLicenseTypeDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<DormeRel.Sdk.v3.Models.Descriptors.DeletedResource>> DeletesLicenseTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<DormeRel.Sdk.v3.Models.Descriptors.DeletedResource>>> DeletesLicenseTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexLicenseTypeDescriptor>> GetLicenseTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? licenseTypeDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexLicenseTypeDescriptor>>> GetLicenseTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? licenseTypeDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexLicenseTypeDescriptor> GetLicenseTypeDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexLicenseTypeDescriptor>> GetLicenseTypeDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostLicenseTypeDescriptorAsync(RalvoBexLicenseTypeDescriptor licenseTypeDescriptor);
        /// <summary>
        /// ApiResponse&lt;Object&gt; is the wrapped result for the void-returning create, as it is
        /// for delete and replace.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PostLicenseTypeDescriptorAsyncWithHttpInfo(RalvoBexLicenseTypeDescriptor licenseTypeDescriptor);
        System.Threading.Tasks.Task PutLicenseTypeDescriptorAsync(string id, RalvoBexLicenseTypeDescriptor licenseTypeDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutLicenseTypeDescriptorAsyncWithHttpInfo(string id, RalvoBexLicenseTypeDescriptor licenseTypeDescriptor, string ifMatch = null);
    }
}
