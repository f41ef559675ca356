/*
 * Declares the calls a license-status descriptor client must offer: delete one record by id, list
 * deleted resources, list descriptors, fetch one by id, create, and replace. Each of the six
 * appears four times, synchronous and Task-based, each with and without an ApiResponse wrapper,
 * giving twenty-four members. Every optional argument reaches the implementer as null unless the
 * caller supplies it.
 */
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Descriptors;
using System;
using System.Collections.Generic;

namespace DormeRel.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Because IApiAccessor is a base interface, any object used as ILicenseStatusDescriptorsApi
    /// also exposes that interface's members.
    /// </summary>
    public interface ILicenseStatusDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// ifMatch defaults to null, so the shortest call passes only the id.
        /// </summary>
        void DeleteLicenseStatusDescriptorById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteLicenseStatusDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Takes the same paging and change-version arguments as the list read but returns
        /// DeletedResource entries rather than RalvoBexLicenseStatusDescriptor values.
        /// </summary>
        List<DormeRel.Sdk.v3.Models.Descriptors.DeletedResource> DeletesLicenseStatusDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        DormeRel.Sdk.Client.ApiResponse<List<DormeRel.Sdk.v3.Models.Descriptors.DeletedResource>> DeletesLicenseStatusDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// licenseStatusDescriptorId is an int? filter on the list, separate from the string id
        /// used by the ById, Delete and Put calls.
        /// </summary>
        List<RalvoBexLicenseStatusDescriptor> GetLicenseStatusDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? licenseStatusDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexLicenseStatusDescriptor>> GetLicenseStatusDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? licenseStatusDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// ifNoneMatch and snapshotIdentifier both default to null, so
        /// GetLicenseStatusDescriptorsById(id) is a complete call.
        /// </summary>
        RalvoBexLicenseStatusDescriptor GetLicenseStatusDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexLicenseStatusDescriptor> GetLicenseStatusDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create takes the body alone; there is neither an id nor an ifMatch argument.
        /// </summary>
        void PostLicenseStatusDescriptor(RalvoBexLicenseStatusDescriptor licenseStatusDescriptor);
        ApiResponse<Object> PostLicenseStatusDescriptorWithHttpInfo(RalvoBexLicenseStatusDescriptor licenseStatusDescriptor);
        /// <summary>
        /// Replace needs the id and the whole RalvoBexLicenseStatusDescriptor body; ifMatch is the
        /// only optional argument.
        /// </summary>
        void PutLicenseStatusDescriptor(string id, RalvoBexLicenseStatusDescriptor licenseStatusDescriptor, string ifMatch = null);
        ApiResponse<Object> PutLicenseStatusDescriptorWithHttpInfo(string id, RalvoBexLicenseStatusDescriptor licenseStatusDescriptor, string ifMatch = null);
        /// <summary>
        /// From here the async members mirror the synchronous ones, with a non-generic Task taking
        /// the place of each void result.
        /// </summary>
        System.Threading.Tasks.Task DeleteLicenseStatusDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteLicenseStatusDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<DormeRel.Sdk.v3.Models.Descriptors.DeletedResource>> DeletesLicenseStatusDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<DormeRel.Sdk.v3.Models.Descriptors.DeletedResource>>> DeletesLicenseStatusDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexLicenseStatusDescriptor>> GetLicenseStatusDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? licenseStatusDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexLicenseStatusDescriptor>>> GetLicenseStatusDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? licenseStatusDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexLicenseStatusDescriptor> GetLicenseStatusDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexLicenseStatusDescriptor>> GetLicenseStatusDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostLicenseStatusDescriptorAsync(RalvoBexLicenseStatusDescriptor licenseStatusDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostLicenseStatusDescriptorAsyncWithHttpInfo(RalvoBexLicenseStatusDescriptor licenseStatusDescriptor);
        System.Threading.Tasks.Task PutLicenseStatusDescriptorAsync(string id, RalvoBexLicenseStatusDescriptor licenseStatusDescriptor, string ifMatch = null);
        /// <summary>
        /// Default values declared on these members apply when calling through the interface type;
        /// an implementing class may declare its own defaults, which apply to calls made through
        /// the class.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutLicenseStatusDescriptorAsyncWithHttpInfo(string id, RalvoBexLicenseStatusDescriptor licenseStatusDescriptor, string ifMatch = null);
    }
}
