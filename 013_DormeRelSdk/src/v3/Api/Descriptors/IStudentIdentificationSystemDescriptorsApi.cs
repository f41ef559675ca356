/*
 * Specifies the client operations for RalvoBexStudentIdentificationSystemDescriptor records and
 * for the DeletedResource entries that list removals. Six operations are offered four ways each:
 * plain synchronous, synchronous WithHttpInfo wrapping the result in ApiResponse, and a
 * Task-returning version of both. The two listing calls share offset, limit and change-version
 * parameters, and the single-record calls key on a string id. No state or required call order is
 * declared.
 */
using System;
using System.Collections.Generic;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Descriptors;

namespace DormeRel.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Extends IApiAccessor, so a reference of this type also exposes that interface's members, and
    /// implementers must satisfy both.
    /// </summary>
    public interface IStudentIdentificationSystemDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// id has no default. Only ifMatch may be omitted, in which case null is passed.
        /// </summary>
        void DeleteStudentIdentificationSystemDescriptorById(string id, string ifMatch = null);

        ApiResponse<Object> DeleteStudentIdentificationSystemDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// offset and limit are int?, while minChangeVersion and maxChangeVersion are long?.
        /// Version values beyond the int range fit here, but paging values do not.
        /// </summary>
        List<DeletedResource> DeletesStudentIdentificationSystemDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        ApiResponse<List<DeletedResource>> DeletesStudentIdentificationSystemDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// To pass totalCount, studentIdentificationSystemDescriptorId or snapshotIdentifier
        /// positionally, the caller must first supply all four paging and version arguments. Named
        /// arguments let a caller set only the ones it wants.
        /// </summary>
        List<RalvoBexStudentIdentificationSystemDescriptor> GetStudentIdentificationSystemDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? studentIdentificationSystemDescriptorId = null, string snapshotIdentifier = null);

        ApiResponse<List<RalvoBexStudentIdentificationSystemDescriptor>> GetStudentIdentificationSystemDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? studentIdentificationSystemDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns a single model rather than a list. Its id argument is a string, unlike the int?
        /// filter on the listing call.
        /// </summary>
        RalvoBexStudentIdentificationSystemDescriptor GetStudentIdentificationSystemDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        ApiResponse<RalvoBexStudentIdentificationSystemDescriptor> GetStudentIdentificationSystemDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creation takes only the model, with no id and no optional string, in contrast with
        /// PutStudentIdentificationSystemDescriptor.
        /// </summary>
        void PostStudentIdentificationSystemDescriptor(RalvoBexStudentIdentificationSystemDescriptor studentIdentificationSystemDescriptor);

        ApiResponse<Object> PostStudentIdentificationSystemDescriptorWithHttpInfo(RalvoBexStudentIdentificationSystemDescriptor studentIdentificationSystemDescriptor);
        /// <summary>
        /// Takes the same model type as creation, but addressed by id, with an optional ifMatch
        /// string defaulting to null.
        /// </summary>
        void PutStudentIdentificationSystemDescriptor(string id, RalvoBexStudentIdentificationSystemDescriptor studentIdentificationSystemDescriptor, string ifMatch = null);

        ApiResponse<Object> PutStudentIdentificationSystemDescriptorWithHttpInfo(string id, RalvoBexStudentIdentificationSystemDescriptor studentIdentificationSystemDescriptor, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// System.Threading.Tasks is not imported, so each Task type below is fully qualified. A
        /// using directive would allow the short name.
        /// </summary>
        System.Threading.Tasks.Task DeleteStudentIdentificationSystemDescriptorByIdAsync(string id, string ifMatch = null);

        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteStudentIdentificationSystemDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<DeletedResource>> DeletesStudentIdentificationSystemDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<List<DeletedResource>>> DeletesStudentIdentificationSystemDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexStudentIdentificationSystemDescriptor>> GetStudentIdentificationSystemDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? studentIdentificationSystemDescriptorId = null, string snapshotIdentifier = null);

        /// <summary>
        /// Nests Task, ApiResponse and List. Awaiting it yields the ApiResponse, and the list is
        /// reached through that wrapper.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentIdentificationSystemDescriptor>>> GetStudentIdentificationSystemDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? studentIdentificationSystemDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexStudentIdentificationSystemDescriptor> GetStudentIdentificationSystemDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<RalvoBexStudentIdentificationSystemDescriptor>> GetStudentIdentificationSystemDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostStudentIdentificationSystemDescriptorAsync(RalvoBexStudentIdentificationSystemDescriptor studentIdentificationSystemDescriptor);

        System.Threading.Tasks.Task<ApiResponse<Object>> PostStudentIdentificationSystemDescriptorAsyncWithHttpInfo(RalvoBexStudentIdentificationSystemDescriptor studentIdentificationSystemDescriptor);
        System.Threading.Tasks.Task PutStudentIdentificationSystemDescriptorAsync(string id, RalvoBexStudentIdentificationSystemDescriptor studentIdentificationSystemDescriptor, string ifMatch = null);

        /// <summary>
        /// Its synchronous counterpart PutStudentIdentificationSystemDescriptorWithHttpInfo takes
        /// identical parameters, and the two must change together.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutStudentIdentificationSystemDescriptorAsyncWithHttpInfo(string id, RalvoBexStudentIdentificationSystemDescriptor studentIdentificationSystemDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
