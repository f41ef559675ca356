/*
 * Declares the client contract for enrollment type descriptors, typed as
 * WiEnrollmentTypeDescriptor for records and DeletedResource for the deletes listing. Each
 * operation is offered four ways: synchronous or Task-based, and either returning its payload
 * directly or wrapped in ApiResponse by the WithHttpInfo forms. Optional arguments all default to
 * null, so callers name only the ones they set.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Descriptors;

namespace DormeRel.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Implementing this interface also means implementing IApiAccessor, which it extends.
    /// </summary>
    public interface IEnrollmentTypeDescriptorsApi : IApiAccessor
    {
        void DeleteEnrollmentTypeDescriptorById (string id, string ifMatch = null);

        ApiResponse<Object> DeleteEnrollmentTypeDescriptorByIdWithHttpInfo (string id, string ifMatch = null);

        /// <summary>
        /// Paging uses int offset and limit, while the change-version bounds are long.
        /// snapshotIdentifier is a string, and all five may be left null.
        /// </summary>
        List<DeletedResource> DeletesEnrollmentTypeDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        ApiResponse<List<DeletedResource>> DeletesEnrollmentTypeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        /// <summary>
        /// Beyond the deletes-listing filters, it takes bool totalCount and an int
        /// enrollmentTypeDescriptorId, and it returns WiEnrollmentTypeDescriptor records instead of
        /// DeletedResource items.
        /// </summary>
        List<WiEnrollmentTypeDescriptor> GetEnrollmentTypeDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? enrollmentTypeDescriptorId = null, string snapshotIdentifier = null);

        ApiResponse<List<WiEnrollmentTypeDescriptor>> GetEnrollmentTypeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? enrollmentTypeDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// The by-id lookup takes the id as a string, not the int of the listing filter, and
        /// returns one record.
        /// </summary>
        WiEnrollmentTypeDescriptor GetEnrollmentTypeDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<WiEnrollmentTypeDescriptor> GetEnrollmentTypeDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        void PostEnrollmentTypeDescriptor (WiEnrollmentTypeDescriptor enrollmentTypeDescriptor);

        ApiResponse<Object> PostEnrollmentTypeDescriptorWithHttpInfo (WiEnrollmentTypeDescriptor enrollmentTypeDescriptor);

        /// <summary>
        /// Replacing needs the string id and the body; ifMatch is optional, and Post above takes no
        /// id or ifMatch at all.
        /// </summary>
        void PutEnrollmentTypeDescriptor (string id, WiEnrollmentTypeDescriptor enrollmentTypeDescriptor, string ifMatch = null);

        ApiResponse<Object> PutEnrollmentTypeDescriptorWithHttpInfo (string id, WiEnrollmentTypeDescriptor enrollmentTypeDescriptor, string ifMatch = null);

        /// <summary>
        /// The async members repeat the synchronous ones in the same order; those with no result
        /// return a bare Task.
        /// </summary>
        Task DeleteEnrollmentTypeDescriptorByIdAsync (string id, string ifMatch = null);

        Task<ApiResponse<Object>> DeleteEnrollmentTypeDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);

        Task<List<DeletedResource>> DeletesEnrollmentTypeDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        Task<ApiResponse<List<DeletedResource>>> DeletesEnrollmentTypeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        Task<List<WiEnrollmentTypeDescriptor>> GetEnrollmentTypeDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? enrollmentTypeDescriptorId = null, string snapshotIdentifier = null);

        /// <summary>
        /// Here the ApiResponse wrapper sits inside the Task, so awaiting yields the wrapper around
        /// the list.
        /// </summary>
        Task<ApiResponse<List<WiEnrollmentTypeDescriptor>>> GetEnrollmentTypeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? enrollmentTypeDescriptorId = null, string snapshotIdentifier = null);
        Task<WiEnrollmentTypeDescriptor> GetEnrollmentTypeDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<WiEnrollmentTypeDescriptor>> GetEnrollmentTypeDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        Task PostEnrollmentTypeDescriptorAsync (WiEnrollmentTypeDescriptor enrollmentTypeDescriptor);

        Task<ApiResponse<Object>> PostEnrollmentTypeDescriptorAsyncWithHttpInfo (WiEnrollmentTypeDescriptor enrollmentTypeDescriptor);

        /// <summary>
        /// Takes the same arguments as the synchronous Put: id first, body second, and ifMatch last
        /// and optional.
        /// </summary>
        Task PutEnrollmentTypeDescriptorAsync (string id, WiEnrollmentTypeDescriptor enrollmentTypeDescriptor, string ifMatch = null);

        Task<ApiResponse<Object>> PutEnrollmentTypeDescriptorAsyncWithHttpInfo (string id, WiEnrollmentTypeDescriptor enrollmentTypeDescriptor, string ifMatch = null);
    }
}
