/*
 * Sets out the contract for a second descriptor resource with the same six operations: delete one
 * by id, list DeletedResource entries, list, get by id, post and put. Each operation is reachable
 * four ways, from blocking or Task-returning code, with or without the ApiResponse wrapper.
 * Implementers must also meet IApiAccessor. Arguments after the required id or model are nullable
 * with null defaults. For example, calling the list with minChangeVersion: 100, maxChangeVersion:
 * 200 leaves paging, totalCount, the descriptor id filter and snapshotIdentifier all null. The
 * interface declares no shared state or ordering between calls.
 */
using System.Collections.Generic;
using RestSharp;
using Polly;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Descriptors;
using Configuration = DormeRel.Sdk.Client.Configuration;

namespace DormeRel.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// The twelve blocking members come before their twelve Async twins, and both halves list the
    /// operations in one order.
    /// </summary>
    public interface IEducationOrganizationIdentificationSystemDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Only the string id is required. Leaving ifMatch null is allowed because of its default.
        /// </summary>
        void DeleteEducationOrganizationIdentificationSystemDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// The only one of the two delete-by-id forms that hands back a result, and its payload is
        /// typed object.
        /// </summary>
        ApiResponse<object> DeleteEducationOrganizationIdentificationSystemDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Returns List&lt;DeletedResource&gt; whatever descriptor type this interface serves.
        /// Unlike the Get list, it has no totalCount flag and no numeric id filter.
        /// </summary>
        List<DeletedResource> DeletesEducationOrganizationIdentificationSystemDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesEducationOrganizationIdentificationSystemDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// The parameter order matters for positional calls. totalCount is fifth and the int?
        /// descriptor id is sixth, so named arguments avoid shifting values into the wrong slot.
        /// </summary>
        List<RalvoBexEducationOrganizationIdentificationSystemDescriptor> GetEducationOrganizationIdentificationSystemDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationIdentificationSystemDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexEducationOrganizationIdentificationSystemDescriptor>> GetEducationOrganizationIdentificationSystemDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationIdentificationSystemDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// The id here is a string, while the list filter above takes an int?. ifNoneMatch is
        /// accepted only by the ById reads.
        /// </summary>
        RalvoBexEducationOrganizationIdentificationSystemDescriptor GetEducationOrganizationIdentificationSystemDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexEducationOrganizationIdentificationSystemDescriptor> GetEducationOrganizationIdentificationSystemDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creation takes the model alone. Any identifier travels inside it or not at all, since no
        /// id parameter exists.
        /// </summary>
        void PostEducationOrganizationIdentificationSystemDescriptor(RalvoBexEducationOrganizationIdentificationSystemDescriptor educationOrganizationIdentificationSystemDescriptor);
        ApiResponse<object> PostEducationOrganizationIdentificationSystemDescriptorWithHttpInfo(RalvoBexEducationOrganizationIdentificationSystemDescriptor educationOrganizationIdentificationSystemDescriptor);
        /// <summary>
        /// Replacement needs the string id and the model, and ifMatch is the optional third
        /// argument.
        /// </summary>
        void PutEducationOrganizationIdentificationSystemDescriptor(string id, RalvoBexEducationOrganizationIdentificationSystemDescriptor educationOrganizationIdentificationSystemDescriptor, string ifMatch = null);
        ApiResponse<object> PutEducationOrganizationIdentificationSystemDescriptorWithHttpInfo(string id, RalvoBexEducationOrganizationIdentificationSystemDescriptor educationOrganizationIdentificationSystemDescriptor, string ifMatch = null);
        /// <summary>
        /// Written with the full System.Threading.Tasks name because that namespace is not imported
        /// here. The non-generic Task mirrors the void blocking delete.
        /// </summary>
        System.Threading.Tasks.Task DeleteEducationOrganizationIdentificationSystemDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteEducationOrganizationIdentificationSystemDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Awaiting this gives the same List&lt;DeletedResource&gt; as the blocking Deletes call,
        /// with the same five nullable filters.
        /// </summary>
        System.Threading.Tasks.Task<List<DeletedResource>> DeletesEducationOrganizationIdentificationSystemDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<DeletedResource>>> DeletesEducationOrganizationIdentificationSystemDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexEducationOrganizationIdentificationSystemDescriptor>> GetEducationOrganizationIdentificationSystemDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationIdentificationSystemDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexEducationOrganizationIdentificationSystemDescriptor>>> GetEducationOrganizationIdentificationSystemDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationIdentificationSystemDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Same three parameters as the blocking ById read, with the typed descriptor delivered
        /// through the Task.
        /// </summary>
        System.Threading.Tasks.Task<RalvoBexEducationOrganizationIdentificationSystemDescriptor> GetEducationOrganizationIdentificationSystemDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexEducationOrganizationIdentificationSystemDescriptor>> GetEducationOrganizationIdentificationSystemDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostEducationOrganizationIdentificationSystemDescriptorAsync(RalvoBexEducationOrganizationIdentificationSystemDescriptor educationOrganizationIdentificationSystemDescriptor);
        System.Threading.Tasks.Task<ApiResponse<object>> PostEducationOrganizationIdentificationSystemDescriptorAsyncWithHttpInfo(RalvoBexEducationOrganizationIdentificationSystemDescriptor educationOrganizationIdentificationSystemDescriptor);
        System.Threading.Tasks.Task PutEducationOrganizationIdentificationSystemDescriptorAsync(string id, RalvoBexEducationOrganizationIdentificationSystemDescriptor educationOrganizationIdentificationSystemDescriptor, string ifMatch = null);
        /// <summary>
        /// Ends the interface. The result is a Task of ApiResponse&lt;object&gt;, like every other
        /// Put and Post wrapper form.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<object>> PutEducationOrganizationIdentificationSystemDescriptorAsyncWithHttpInfo(string id, RalvoBexEducationOrganizationIdentificationSystemDescriptor educationOrganizationIdentificationSystemDescriptor, string ifMatch = null);
    }
}
