/*
 * Declares 28 abstract members for special education program service descriptors, covering seven
 * operations. Each operation comes in four forms: a plain synchronous form returning the body or
 * nothing, a synchronous WithHttpInfo form returning ApiResponse, and Task-returning versions of
 * both with the same parameters. Reads cover three collection feeds paged by offset and limit and
 * bounded by change versions, plus a single-item read by string id. Writes create from a model,
 * replace by id and delete by id. The contract sets no call order.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Client contract for special education program service descriptors. It follows the same
    /// member set and parameter order as the program descriptor interface, but its model types
    /// carry the RalvoBex prefix rather than Ne. Callers that abstract over both interfaces must map
    /// the types separately.
    /// </summary>
    public interface ISpecialEducationProgramServiceDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// id is a string and ifMatch defaults to null, so an id alone is enough to compile a call.
        /// The WithHttpInfo twin returns ApiResponse&lt;object&gt; because this form returns void.
        /// </summary>
        void DeleteSpecialEducationProgramServiceDescriptorById(string id, string ifMatch = null);
        ApiResponse<object> DeleteSpecialEducationProgramServiceDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Yields TrackedChangesRalvoBexSpecialEducationProgramServiceDescriptorDelete entries, not
        /// descriptor models. Its six parameters are all nullable with null defaults, so a call
        /// with no arguments compiles. Any limits on their values are not expressed in this
        /// contract.
        /// </summary>
        List<TrackedChangesRalvoBexSpecialEducationProgramServiceDescriptorDelete> DeletesSpecialEducationProgramServiceDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexSpecialEducationProgramServiceDescriptorDelete>> DeletesSpecialEducationProgramServiceDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// specialEducationProgramServiceDescriptorId sits before snapshotIdentifier. That pushes
        /// snapshotIdentifier to seventh position here, against sixth in the deletes and key-change
        /// feeds, so name it when calling positionally. This filter is an int?, while the by-id
        /// members take a string id.
        /// </summary>
        List<RalvoBexSpecialEducationProgramServiceDescriptor> GetSpecialEducationProgramServiceDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? specialEducationProgramServiceDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexSpecialEducationProgramServiceDescriptor>> GetSpecialEducationProgramServiceDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? specialEducationProgramServiceDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Uses ifNoneMatch, not the ifMatch of delete and put, alongside an optional
        /// snapshotIdentifier matching the collection reads.
        /// </summary>
        RalvoBexSpecialEducationProgramServiceDescriptor GetSpecialEducationProgramServiceDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexSpecialEducationProgramServiceDescriptor> GetSpecialEducationProgramServiceDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Shares its exact parameter list with the deletes feed but returns KeyChange entries. One
        /// set of paging and change-version arguments can drive both.
        /// </summary>
        List<TrackedChangesRalvoBexSpecialEducationProgramServiceDescriptorKeyChange> KeyChangesSpecialEducationProgramServiceDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesRalvoBexSpecialEducationProgramServiceDescriptorKeyChange>> KeyChangesSpecialEducationProgramServiceDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creation needs only the model; there is no id or ifMatch. The plain form returns void,
        /// so the WithHttpInfo twin is the member that exposes the ApiResponse.
        /// </summary>
        void PostSpecialEducationProgramServiceDescriptor(RalvoBexSpecialEducationProgramServiceDescriptor specialEducationProgramServiceDescriptor);
        ApiResponse<object> PostSpecialEducationProgramServiceDescriptorWithHttpInfo(RalvoBexSpecialEducationProgramServiceDescriptor specialEducationProgramServiceDescriptor);
        /// <summary>
        /// Requires the string id and the model. ifMatch is optional and last, in the same slot it
        /// occupies on delete.
        /// </summary>
        void PutSpecialEducationProgramServiceDescriptor(string id, RalvoBexSpecialEducationProgramServiceDescriptor specialEducationProgramServiceDescriptor, string ifMatch = null);
        ApiResponse<object> PutSpecialEducationProgramServiceDescriptorWithHttpInfo(string id, RalvoBexSpecialEducationProgramServiceDescriptor specialEducationProgramServiceDescriptor, string ifMatch = null);
        /// <summary>
        /// No asynchronous member takes a CancellationToken, so requests cannot be cancelled
        /// through this interface. Operations without a body use the non-generic Task.
        /// </summary>
        System.Threading.Tasks.Task DeleteSpecialEducationProgramServiceDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteSpecialEducationProgramServiceDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexSpecialEducationProgramServiceDescriptorDelete>> DeletesSpecialEducationProgramServiceDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexSpecialEducationProgramServiceDescriptorDelete>>> DeletesSpecialEducationProgramServiceDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Keeps the same parameter order and null defaults as the synchronous collection read, so
        /// code can switch between the two by adding await alone.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexSpecialEducationProgramServiceDescriptor>> GetSpecialEducationProgramServiceDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? specialEducationProgramServiceDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexSpecialEducationProgramServiceDescriptor>>> GetSpecialEducationProgramServiceDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? specialEducationProgramServiceDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexSpecialEducationProgramServiceDescriptor> GetSpecialEducationProgramServiceDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexSpecialEducationProgramServiceDescriptor>> GetSpecialEducationProgramServiceDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexSpecialEducationProgramServiceDescriptorKeyChange>> KeyChangesSpecialEducationProgramServiceDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexSpecialEducationProgramServiceDescriptorKeyChange>>> KeyChangesSpecialEducationProgramServiceDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Completion of the returned Task is the only result; the WithHttpInfo form below carries
        /// the response.
        /// </summary>
        System.Threading.Tasks.Task PostSpecialEducationProgramServiceDescriptorAsync(RalvoBexSpecialEducationProgramServiceDescriptor specialEducationProgramServiceDescriptor);
        System.Threading.Tasks.Task<ApiResponse<object>> PostSpecialEducationProgramServiceDescriptorAsyncWithHttpInfo(RalvoBexSpecialEducationProgramServiceDescriptor specialEducationProgramServiceDescriptor);
        /// <summary>
        /// Takes the same arguments in the same order as the synchronous replace. A change to one
        /// signature must be copied to its three siblings to keep the four forms aligned.
        /// </summary>
        System.Threading.Tasks.Task PutSpecialEducationProgramServiceDescriptorAsync(string id, RalvoBexSpecialEducationProgramServiceDescriptor specialEducationProgramServiceDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> PutSpecialEducationProgramServiceDescriptorAsyncWithHttpInfo(string id, RalvoBexSpecialEducationProgramServiceDescriptor specialEducationProgramServiceDescriptor, string ifMatch = null);
    }
}
