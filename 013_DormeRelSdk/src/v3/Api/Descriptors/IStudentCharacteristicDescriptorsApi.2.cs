/*
 * Declares the contract for working with student characteristic descriptors: deleting one by id,
 * listing deleted entries, listing or fetching descriptors, creating one and replacing one. Each
 * operation comes in four forms, sync or async crossed with plain or WithHttpInfo, and all four
 * share one parameter list, so moving between forms never changes the arguments. The plain forms
 * return the bare result, and the WithHttpInfo forms wrap that same result in ApiResponse<T>. Any
 * class implementing the interface must supply all twenty-four members, so adding one here breaks
 * every implementer.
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
    public interface IStudentCharacteristicDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations

        /// <summary>
        /// The id is a string, unlike the int? filter on the list query, and ifMatch defaults to
        /// null, so callers may leave it out. Nothing is returned, so a caller that needs the
        /// response must use the WithHttpInfo form below.
        /// </summary>
        void DeleteStudentCharacteristicDescriptorById(string id, string ifMatch = null);
        ApiResponse<object> DeleteStudentCharacteristicDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Returns DeletedResource entries, not descriptors, and takes the same paging and
        /// change-version range as the list query but no totalCount or id filter. Every parameter
        /// defaults to null, so an omitted offset is distinct from an explicit 0.
        /// </summary>
        List<DeletedResource> DeletesStudentCharacteristicDescriptors(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesStudentCharacteristicDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), string snapshotIdentifier = null);
        /// <summary>
        /// Four numeric parameters lead, in the order offset, limit, minChangeVersion,
        /// maxChangeVersion. A positional call such as GetStudentCharacteristicDescriptors(10, 25)
        /// sets offset 10 and limit 25, so named arguments keep a value from sliding into the wrong
        /// slot.
        /// </summary>
        List<RalvoBexStudentCharacteristicDescriptor> GetStudentCharacteristicDescriptors(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? studentCharacteristicDescriptorId = default(int?), string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexStudentCharacteristicDescriptor>> GetStudentCharacteristicDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? studentCharacteristicDescriptorId = default(int?), string snapshotIdentifier = null);
        /// <summary>
        /// Looks up one descriptor by string id; ifNoneMatch and snapshotIdentifier are both
        /// optional and default to null.
        /// </summary>
        RalvoBexStudentCharacteristicDescriptor GetStudentCharacteristicDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexStudentCharacteristicDescriptor> GetStudentCharacteristicDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creation takes only the descriptor, with no id and no precondition parameter, unlike Put
        /// below.
        /// </summary>
        void PostStudentCharacteristicDescriptor(RalvoBexStudentCharacteristicDescriptor studentCharacteristicDescriptor);
        ApiResponse<object> PostStudentCharacteristicDescriptorWithHttpInfo(RalvoBexStudentCharacteristicDescriptor studentCharacteristicDescriptor);
        /// <summary>
        /// Replacement needs both the string id and the full descriptor, while ifMatch stays
        /// optional.
        /// </summary>
        void PutStudentCharacteristicDescriptor(string id, RalvoBexStudentCharacteristicDescriptor studentCharacteristicDescriptor, string ifMatch = null);
        ApiResponse<object> PutStudentCharacteristicDescriptorWithHttpInfo(string id, RalvoBexStudentCharacteristicDescriptor studentCharacteristicDescriptor, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations

        /// <summary>
        /// The async block repeats the synchronous one member for member, returning Task where the
        /// sync form returns void and Task&lt;T&gt; where it returns T.
        /// </summary>
        Task DeleteStudentCharacteristicDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<object>> DeleteStudentCharacteristicDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<DeletedResource>> DeletesStudentCharacteristicDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), string snapshotIdentifier = null);
        Task<ApiResponse<List<DeletedResource>>> DeletesStudentCharacteristicDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), string snapshotIdentifier = null);
        Task<List<RalvoBexStudentCharacteristicDescriptor>> GetStudentCharacteristicDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? studentCharacteristicDescriptorId = default(int?), string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexStudentCharacteristicDescriptor>>> GetStudentCharacteristicDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), long? minChangeVersion = default(long?), long? maxChangeVersion = default(long?), bool? totalCount = default(bool?), int? studentCharacteristicDescriptorId = default(int?), string snapshotIdentifier = null);
        Task<RalvoBexStudentCharacteristicDescriptor> GetStudentCharacteristicDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexStudentCharacteristicDescriptor>> GetStudentCharacteristicDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task PostStudentCharacteristicDescriptorAsync(RalvoBexStudentCharacteristicDescriptor studentCharacteristicDescriptor);
        Task<ApiResponse<object>> PostStudentCharacteristicDescriptorAsyncWithHttpInfo(RalvoBexStudentCharacteristicDescriptor studentCharacteristicDescriptor);
        Task PutStudentCharacteristicDescriptorAsync(string id, RalvoBexStudentCharacteristicDescriptor studentCharacteristicDescriptor, string ifMatch = null);
        Task<ApiResponse<object>> PutStudentCharacteristicDescriptorAsyncWithHttpInfo(string id, RalvoBexStudentCharacteristicDescriptor studentCharacteristicDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
