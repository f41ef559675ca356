/*
 * Declares the same six operations for student participation code descriptors, each in synchronous
 * and Task-based forms, with and without the ApiResponse wrapper. The list call filters on a
 * single numeric descriptor id, and all of its parameters, like those of the deleted listing, are
 * nullable and default to null.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RalvoBex.OdsApi.Client;
using RalvoBex.OdsApi.Model;

namespace RalvoBex.OdsApi.Api
{
    /// <summary>
    /// Implementers must supply all twenty-four members; the payload type throughout is
    /// RalvoBexStudentParticipationCodeDescriptor, while the deleted listing returns
    /// DeletedResource items instead.
    /// </summary>
    public interface IStudentParticipationCodeDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Takes a string id, not the int? descriptor id that the list call filters on; the two
        /// types differ, so one can't be passed where the other is expected without conversion.
        /// </summary>
        void DeleteStudentParticipationCodeDescriptorById (string id, string ifMatch = null);
        ApiResponse<Object> DeleteStudentParticipationCodeDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// All five arguments are optional; with none given, each reaches the implementation as
        /// null rather than as zero or an empty string.
        /// </summary>
        List<DeletedResource> DeletesStudentParticipationCodeDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesStudentParticipationCodeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Seven optional parameters; totalCount is bool?, so omitting it passes null, which an
        /// implementation can tell apart from false.
        /// </summary>
        List<RalvoBexStudentParticipationCodeDescriptor> GetStudentParticipationCodeDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? studentParticipationCodeDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexStudentParticipationCodeDescriptor>> GetStudentParticipationCodeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? studentParticipationCodeDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// ifNoneMatch and snapshotIdentifier are both optional strings placed next to each other,
        /// so a positional call that swaps them still compiles; name them at the call site.
        /// </summary>
        RalvoBexStudentParticipationCodeDescriptor GetStudentParticipationCodeDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexStudentParticipationCodeDescriptor> GetStudentParticipationCodeDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Post accepts only the descriptor model; Put below also takes the target id as its first
        /// argument and an optional ifMatch last.
        /// </summary>
        void PostStudentParticipationCodeDescriptor (RalvoBexStudentParticipationCodeDescriptor studentParticipationCodeDescriptor);
        ApiResponse<Object> PostStudentParticipationCodeDescriptorWithHttpInfo (RalvoBexStudentParticipationCodeDescriptor studentParticipationCodeDescriptor);
        void PutStudentParticipationCodeDescriptor (string id, RalvoBexStudentParticipationCodeDescriptor studentParticipationCodeDescriptor, string ifMatch = null);
        ApiResponse<Object> PutStudentParticipationCodeDescriptorWithHttpInfo (string id, RalvoBexStudentParticipationCodeDescriptor studentParticipationCodeDescriptor, string ifMatch = null);
        /// <summary>
        /// Each async member keeps the exact parameter list of its synchronous partner, so
        /// switching a caller between them changes only the return type, Task or Task&lt;T&gt;, and
        /// the need to await.
        /// </summary>
        Task DeleteStudentParticipationCodeDescriptorByIdAsync (string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteStudentParticipationCodeDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        Task<List<DeletedResource>> DeletesStudentParticipationCodeDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<DeletedResource>>> DeletesStudentParticipationCodeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<List<RalvoBexStudentParticipationCodeDescriptor>> GetStudentParticipationCodeDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? studentParticipationCodeDescriptorId = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexStudentParticipationCodeDescriptor>>> GetStudentParticipationCodeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? studentParticipationCodeDescriptorId = null, string snapshotIdentifier = null);
        Task<RalvoBexStudentParticipationCodeDescriptor> GetStudentParticipationCodeDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexStudentParticipationCodeDescriptor>> GetStudentParticipationCodeDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task PostStudentParticipationCodeDescriptorAsync (RalvoBexStudentParticipationCodeDescriptor studentParticipationCodeDescriptor);
        Task<ApiResponse<Object>> PostStudentParticipationCodeDescriptorAsyncWithHttpInfo (RalvoBexStudentParticipationCodeDescriptor studentParticipationCodeDescriptor);
        Task PutStudentParticipationCodeDescriptorAsync (string id, RalvoBexStudentParticipationCodeDescriptor studentParticipationCodeDescriptor, string ifMatch = null);
        Task<ApiResponse<Object>> PutStudentParticipationCodeDescriptorAsyncWithHttpInfo (string id, RalvoBexStudentParticipationCodeDescriptor studentParticipationCodeDescriptor, string ifMatch = null);
    }
}
