/*
 * Declares the contract for fetching, creating, replacing and deleting
 * RalvoBexMagnetSpecialProgramEmphasisSchoolDescriptor records, and for listing their tracked
 * delete and key-change entries. Each of the seven operations comes in four forms: a plain
 * synchronous call, a synchronous WithHttpInfo call that wraps the result in Client.ApiResponse,
 * and Task-returning versions of both. Operations without a result are void or return Task, and
 * their WithHttpInfo forms return an ApiResponse of Object. Apart from the entity name and the one
 * id filter, the parameter shapes follow the other descriptor APIs in this namespace.
 */
using System;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Implementers must provide all 28 members below along with IApiAccessor's members; adding a
    /// member here breaks each implementing class until it follows.
    /// </summary>
    public interface IMagnetSpecialProgramEmphasisSchoolDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Only id is required, and ifMatch defaults to null. Use the WithHttpInfo overload on the
        /// next line when the ApiResponse is needed, since this one returns nothing.
        /// </summary>
        void DeleteMagnetSpecialProgramEmphasisSchoolDescriptorById (string id, string ifMatch = null);
        /// <summary>
        /// The null defaults written in this interface govern calls made through an
        /// IMagnetSpecialProgramEmphasisSchoolDescriptorsApi reference, whatever defaults an
        /// implementing class declares.
        /// </summary>
        Client.ApiResponse<Object> DeleteMagnetSpecialProgramEmphasisSchoolDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// All six parameters are optional and nullable. offset and limit are both int?, and
        /// minChangeVersion and maxChangeVersion are both long?, so swapping either pair
        /// positionally still compiles; named arguments such as (limit: 25, minChangeVersion: 100)
        /// make the intent explicit.
        /// </summary>
        List<TrackedChangesRalvoBexMagnetSpecialProgramEmphasisSchoolDescriptorDelete> DeletesMagnetSpecialProgramEmphasisSchoolDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Client.ApiResponse<List<TrackedChangesRalvoBexMagnetSpecialProgramEmphasisSchoolDescriptorDelete>> DeletesMagnetSpecialProgramEmphasisSchoolDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Inserts magnetSpecialProgramEmphasisSchoolDescriptorId, an int?, as the sixth parameter,
        /// just before snapshotIdentifier. A positional string in sixth place therefore fails to
        /// compile here but compiles for DeletesMagnetSpecialProgramEmphasisSchoolDescriptors.
        /// </summary>
        List<RalvoBexMagnetSpecialProgramEmphasisSchoolDescriptor> GetMagnetSpecialProgramEmphasisSchoolDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? magnetSpecialProgramEmphasisSchoolDescriptorId = null, string snapshotIdentifier = null);
        Client.ApiResponse<List<RalvoBexMagnetSpecialProgramEmphasisSchoolDescriptor>> GetMagnetSpecialProgramEmphasisSchoolDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? magnetSpecialProgramEmphasisSchoolDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// id is a required string, distinct in type from the optional int? id filter on the list
        /// query; ifNoneMatch and snapshotIdentifier may be omitted.
        /// </summary>
        RalvoBexMagnetSpecialProgramEmphasisSchoolDescriptor GetMagnetSpecialProgramEmphasisSchoolDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Client.ApiResponse<RalvoBexMagnetSpecialProgramEmphasisSchoolDescriptor> GetMagnetSpecialProgramEmphasisSchoolDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Parameters match the delete listing in type and order; only the KeyChange element type
        /// of the result differs.
        /// </summary>
        List<TrackedChangesRalvoBexMagnetSpecialProgramEmphasisSchoolDescriptorKeyChange> KeyChangesMagnetSpecialProgramEmphasisSchoolDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        Client.ApiResponse<List<TrackedChangesRalvoBexMagnetSpecialProgramEmphasisSchoolDescriptorKeyChange>> KeyChangesMagnetSpecialProgramEmphasisSchoolDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Accepts only the body, with no id argument, unlike the Put operation below.
        /// </summary>
        void PostMagnetSpecialProgramEmphasisSchoolDescriptor (RalvoBexMagnetSpecialProgramEmphasisSchoolDescriptor magnetSpecialProgramEmphasisSchoolDescriptor);
        Client.ApiResponse<Object> PostMagnetSpecialProgramEmphasisSchoolDescriptorWithHttpInfo (RalvoBexMagnetSpecialProgramEmphasisSchoolDescriptor magnetSpecialProgramEmphasisSchoolDescriptor);
        /// <summary>
        /// id precedes the body, and neither may be omitted; ifMatch is last and defaults to null.
        /// </summary>
        void PutMagnetSpecialProgramEmphasisSchoolDescriptor (string id, RalvoBexMagnetSpecialProgramEmphasisSchoolDescriptor magnetSpecialProgramEmphasisSchoolDescriptor, string ifMatch = null);
        Client.ApiResponse<Object> PutMagnetSpecialProgramEmphasisSchoolDescriptorWithHttpInfo (string id, RalvoBexMagnetSpecialProgramEmphasisSchoolDescriptor magnetSpecialProgramEmphasisSchoolDescriptor, string ifMatch = null);

        /// <summary>
        /// The async members follow the synchronous block one for one, in the same order and with
        /// identical parameters and defaults. void maps to Task and a result T maps to
        /// Task&lt;T&gt;.
        /// </summary>
        System.Threading.Tasks.Task DeleteMagnetSpecialProgramEmphasisSchoolDescriptorByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<Client.ApiResponse<Object>> DeleteMagnetSpecialProgramEmphasisSchoolDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexMagnetSpecialProgramEmphasisSchoolDescriptorDelete>> DeletesMagnetSpecialProgramEmphasisSchoolDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The result is nested three levels deep, Task of ApiResponse of List, so awaiting yields
        /// the ApiResponse, and the list is reached through that wrapper.
        /// </summary>
        System.Threading.Tasks.Task<Client.ApiResponse<List<TrackedChangesRalvoBexMagnetSpecialProgramEmphasisSchoolDescriptorDelete>>> DeletesMagnetSpecialProgramEmphasisSchoolDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Carries the same seven parameters in the same order as the synchronous list query, so
        /// positional calls move between the two without change.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexMagnetSpecialProgramEmphasisSchoolDescriptor>> GetMagnetSpecialProgramEmphasisSchoolDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? magnetSpecialProgramEmphasisSchoolDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<Client.ApiResponse<List<RalvoBexMagnetSpecialProgramEmphasisSchoolDescriptor>>> GetMagnetSpecialProgramEmphasisSchoolDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? magnetSpecialProgramEmphasisSchoolDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexMagnetSpecialProgramEmphasisSchoolDescriptor> GetMagnetSpecialProgramEmphasisSchoolDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<Client.ApiResponse<RalvoBexMagnetSpecialProgramEmphasisSchoolDescriptor>> GetMagnetSpecialProgramEmphasisSchoolDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexMagnetSpecialProgramEmphasisSchoolDescriptorKeyChange>> KeyChangesMagnetSpecialProgramEmphasisSchoolDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Same nesting as the delete listing's async WithHttpInfo form, but the list holds
        /// KeyChange entries.
        /// </summary>
        System.Threading.Tasks.Task<Client.ApiResponse<List<TrackedChangesRalvoBexMagnetSpecialProgramEmphasisSchoolDescriptorKeyChange>>> KeyChangesMagnetSpecialProgramEmphasisSchoolDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostMagnetSpecialProgramEmphasisSchoolDescriptorAsync (RalvoBexMagnetSpecialProgramEmphasisSchoolDescriptor magnetSpecialProgramEmphasisSchoolDescriptor);
        System.Threading.Tasks.Task<Client.ApiResponse<Object>> PostMagnetSpecialProgramEmphasisSchoolDescriptorAsyncWithHttpInfo (RalvoBexMagnetSpecialProgramEmphasisSchoolDescriptor magnetSpecialProgramEmphasisSchoolDescriptor);
        /// <summary>
        /// As with the synchronous Put, id and the body are required and ifMatch is optional; the
        /// returned Task carries no result.
        /// </summary>
        System.Threading.Tasks.Task PutMagnetSpecialProgramEmphasisSchoolDescriptorAsync (string id, RalvoBexMagnetSpecialProgramEmphasisSchoolDescriptor magnetSpecialProgramEmphasisSchoolDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<Client.ApiResponse<Object>> PutMagnetSpecialProgramEmphasisSchoolDescriptorAsyncWithHttpInfo (string id, RalvoBexMagnetSpecialProgramEmphasisSchoolDescriptor magnetSpecialProgramEmphasisSchoolDescriptor, string ifMatch = null);
    }
}
