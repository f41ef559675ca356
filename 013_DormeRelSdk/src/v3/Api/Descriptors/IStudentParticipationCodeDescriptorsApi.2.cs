/*
 * Specifies the client surface for student participation code descriptors, covering delete by id,
 * a deletions feed, collection and single-item reads, creation and replacement. Operations are
 * grouped first by sync versus async and then paired as plain and WithHttpInfo variants, so one
 * operation spans four members with identical parameters. Reads return
 * RalvoBexStudentParticipationCodeDescriptor or a list of it, the deletions feed returns
 * DeletedResource entries, and writes return void, Task or an ApiResponse<object> wrapper. The
 * interface also extends IApiAccessor, so implementers take on that contract as well.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using RestSharp;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Descriptors;

namespace DormeRel.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IStudentParticipationCodeDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations

        /// <summary>
        /// Both arguments are strings: id is required and ifMatch is optional, so
        /// DeleteStudentParticipationCodeDescriptorById(id) is a complete call.
        /// </summary>
        void DeleteStudentParticipationCodeDescriptorById(string id, string ifMatch = null);
        ApiResponse<object> DeleteStudentParticipationCodeDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// The five optional parameters come in the order offset, limit, minChangeVersion,
        /// maxChangeVersion, snapshotIdentifier. Any subset can be passed by name, and each omitted
        /// one arrives as null.
        /// </summary>
        List<DeletedResource> DeletesStudentParticipationCodeDescriptors(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesStudentParticipationCodeDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), string snapshotIdentifier = null);
        /// <summary>
        /// Extends the deletes parameter list with totalCount and an int? id filter, inserted
        /// before snapshotIdentifier, so positional calls written for the deletes query do not line
        /// up here.
        /// </summary>
        List<RalvoBexStudentParticipationCodeDescriptor> GetStudentParticipationCodeDescriptors(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? studentParticipationCodeDescriptorId = default(int?), string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexStudentParticipationCodeDescriptor>> GetStudentParticipationCodeDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? studentParticipationCodeDescriptorId = default(int?), string snapshotIdentifier = null);
        /// <summary>
        /// Returns one descriptor rather than a list; ifNoneMatch is the only conditional parameter
        /// on the read side, and it is optional.
        /// </summary>
        RalvoBexStudentParticipationCodeDescriptor GetStudentParticipationCodeDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexStudentParticipationCodeDescriptor> GetStudentParticipationCodeDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// The model is the only argument; no id is passed when creating.
        /// </summary>
        void PostStudentParticipationCodeDescriptor(RalvoBexStudentParticipationCodeDescriptor studentParticipationCodeDescriptor);
        ApiResponse<object> PostStudentParticipationCodeDescriptorWithHttpInfo(RalvoBexStudentParticipationCodeDescriptor studentParticipationCodeDescriptor);
        /// <summary>
        /// Replacement keys on the string id; the descriptor is required and ifMatch may be left as
        /// null.
        /// </summary>
        void PutStudentParticipationCodeDescriptor(string id, RalvoBexStudentParticipationCodeDescriptor studentParticipationCodeDescriptor, string ifMatch = null);
        ApiResponse<object> PutStudentParticipationCodeDescriptorWithHttpInfo(string id, RalvoBexStudentParticipationCodeDescriptor studentParticipationCodeDescriptor, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations

        /// <summary>
        /// Each async member returns Task or Task&lt;T&gt; around the same result as its
        /// synchronous twin and takes the same arguments.
        /// </summary>
        Task DeleteStudentParticipationCodeDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<object>> DeleteStudentParticipationCodeDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<DeletedResource>> DeletesStudentParticipationCodeDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), string snapshotIdentifier = null);
        Task<ApiResponse<List<DeletedResource>>> DeletesStudentParticipationCodeDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), string snapshotIdentifier = null);
        Task<List<RalvoBexStudentParticipationCodeDescriptor>> GetStudentParticipationCodeDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? studentParticipationCodeDescriptorId = default(int?), string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexStudentParticipationCodeDescriptor>>> GetStudentParticipationCodeDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? studentParticipationCodeDescriptorId = default(int?), string snapshotIdentifier = null);
        Task<RalvoBexStudentParticipationCodeDescriptor> GetStudentParticipationCodeDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexStudentParticipationCodeDescriptor>> GetStudentParticipationCodeDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task PostStudentParticipationCodeDescriptorAsync(RalvoBexStudentParticipationCodeDescriptor studentParticipationCodeDescriptor);
        Task<ApiResponse<object>> PostStudentParticipationCodeDescriptorAsyncWithHttpInfo(RalvoBexStudentParticipationCodeDescriptor studentParticipationCodeDescriptor);
        Task PutStudentParticipationCodeDescriptorAsync(string id, RalvoBexStudentParticipationCodeDescriptor studentParticipationCodeDescriptor, string ifMatch = null);
        Task<ApiResponse<object>> PutStudentParticipationCodeDescriptorAsyncWithHttpInfo(string id, RalvoBexStudentParticipationCodeDescriptor studentParticipationCodeDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
