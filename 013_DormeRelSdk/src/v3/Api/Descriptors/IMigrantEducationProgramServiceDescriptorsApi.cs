/*
 * Lists the operations a client offers on migrant-education-program-service descriptor records,
 * whose model is RalvoBexMigrantEducationProgramServiceDescriptor. Reads return either a List of
 * models or a single model, and the deleted-entry query returns List<DeletedResource>. Writes and
 * deletes return nothing, or ApiResponse<object> in their WithHttpInfo forms. Every operation has
 * blocking and Task forms, each with and without the WithHttpInfo wrapper. The four forms of one
 * operation share identical parameter lists and defaults.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Descriptors;

namespace DormeRel.Sdk.v3.Api.Descriptors
{
    public interface IMigrantEducationProgramServiceDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Identified by a string id, not the int? type that the list query uses for its
        /// descriptor-id filter.
        /// </summary>
        void DeleteMigrantEducationProgramServiceDescriptorById(string id, string ifMatch = null);
        ApiResponse<object> DeleteMigrantEducationProgramServiceDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Returns DeletedResource items, not descriptor models, so the results cannot be passed to
        /// Post or Put without mapping them to the model type.
        /// </summary>
        List<DeletedResource> DeletesMigrantEducationProgramServiceDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesMigrantEducationProgramServiceDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// The only list form with a descriptor-id filter. The int?
        /// migrantEducationProgramServiceDescriptorId is the sixth parameter, after totalCount, so
        /// filtering for id 7 positionally means GetMigrantEducationProgramServiceDescriptors(null,
        /// null, null, null, null, 7).
        /// </summary>
        List<RalvoBexMigrantEducationProgramServiceDescriptor> GetMigrantEducationProgramServiceDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? migrantEducationProgramServiceDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexMigrantEducationProgramServiceDescriptor>> GetMigrantEducationProgramServiceDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? migrantEducationProgramServiceDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns a single model rather than a list; ifNoneMatch and snapshotIdentifier both
        /// default to null.
        /// </summary>
        RalvoBexMigrantEducationProgramServiceDescriptor GetMigrantEducationProgramServiceDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexMigrantEducationProgramServiceDescriptor> GetMigrantEducationProgramServiceDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create takes the model alone and returns nothing;
        /// PostMigrantEducationProgramServiceDescriptorWithHttpInfo is the form that returns a
        /// response object.
        /// </summary>
        void PostMigrantEducationProgramServiceDescriptor(RalvoBexMigrantEducationProgramServiceDescriptor migrantEducationProgramServiceDescriptor);
        ApiResponse<object> PostMigrantEducationProgramServiceDescriptorWithHttpInfo(RalvoBexMigrantEducationProgramServiceDescriptor migrantEducationProgramServiceDescriptor);
        /// <summary>
        /// Unlike Post, this names the target by a separate string id and accepts an optional
        /// ifMatch.
        /// </summary>
        void PutMigrantEducationProgramServiceDescriptor(string id, RalvoBexMigrantEducationProgramServiceDescriptor migrantEducationProgramServiceDescriptor, string ifMatch = null);
        ApiResponse<object> PutMigrantEducationProgramServiceDescriptorWithHttpInfo(string id, RalvoBexMigrantEducationProgramServiceDescriptor migrantEducationProgramServiceDescriptor, string ifMatch = null);
        /// <summary>
        /// The async forms follow and mirror the blocking members above in order and parameters;
        /// awaiting a plain Task yields no value, just as the void methods return none.
        /// </summary>
        Task DeleteMigrantEducationProgramServiceDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<object>> DeleteMigrantEducationProgramServiceDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<DeletedResource>> DeletesMigrantEducationProgramServiceDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<DeletedResource>>> DeletesMigrantEducationProgramServiceDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<List<RalvoBexMigrantEducationProgramServiceDescriptor>> GetMigrantEducationProgramServiceDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? migrantEducationProgramServiceDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Both wrappers apply here: awaiting gives
        /// ApiResponse&lt;List&lt;RalvoBexMigrantEducationProgramServiceDescriptor&gt;&gt;, with
        /// the list inside the response.
        /// </summary>
        Task<ApiResponse<List<RalvoBexMigrantEducationProgramServiceDescriptor>>> GetMigrantEducationProgramServiceDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? migrantEducationProgramServiceDescriptorId = null, string snapshotIdentifier = null);
        Task<RalvoBexMigrantEducationProgramServiceDescriptor> GetMigrantEducationProgramServiceDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexMigrantEducationProgramServiceDescriptor>> GetMigrantEducationProgramServiceDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task PostMigrantEducationProgramServiceDescriptorAsync(RalvoBexMigrantEducationProgramServiceDescriptor migrantEducationProgramServiceDescriptor);
        Task<ApiResponse<object>> PostMigrantEducationProgramServiceDescriptorAsyncWithHttpInfo(RalvoBexMigrantEducationProgramServiceDescriptor migrantEducationProgramServiceDescriptor);
        /// <summary>
        /// An async replace whose plain Task carries no result, matching the blocking Put; the
        /// WithHttpInfo form below yields ApiResponse&lt;object&gt;.
        /// </summary>
        Task PutMigrantEducationProgramServiceDescriptorAsync(string id, RalvoBexMigrantEducationProgramServiceDescriptor migrantEducationProgramServiceDescriptor, string ifMatch = null);
        Task<ApiResponse<object>> PutMigrantEducationProgramServiceDescriptorAsyncWithHttpInfo(string id, RalvoBexMigrantEducationProgramServiceDescriptor migrantEducationProgramServiceDescriptor, string ifMatch = null);
    }
}
