/*
 * Lays out the client contract for education organization category descriptors, using
 * RalvoBexEducationOrganizationCategoryDescriptor as the model in every signature. The six
 * operations are delete by id, a paged Deletes listing, a filtered and paged Get listing, get by
 * id, post and put. Each operation is declared four times: synchronous plain, synchronous
 * WithHttpInfo returning ApiResponse, asynchronous plain returning Task, and asynchronous
 * WithHttpInfo returning Task of ApiResponse. Implementers must satisfy IApiAccessor too, since
 * the interface extends it.
 */
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Descriptors;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Twelve synchronous and twelve asynchronous members follow, none with a body, so every
    /// implementer writes all twenty-four.
    /// </summary>
    public interface IEducationOrganizationCategoryDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations

        /// <summary>
        /// id is a required string and ifMatch an optional string defaulting to null. The
        /// WithHttpInfo twin takes exactly the same pair.
        /// </summary>
        void DeleteEducationOrganizationCategoryDescriptorById(string id, string ifMatch = null);

        ApiResponse<object> DeleteEducationOrganizationCategoryDescriptorByIdWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// The paging and change-version arguments are all nullable ints defaulting to null. The
        /// list holds the same model type as the Get listing, though this call lacks totalCount and
        /// the educationOrganizationCategoryDescriptorId filter.
        /// </summary>
        List<RalvoBexEducationOrganizationCategoryDescriptor> DeletesEducationOrganizationCategoryDescriptors(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?));

        ApiResponse<List<RalvoBexEducationOrganizationCategoryDescriptor>> DeletesEducationOrganizationCategoryDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?));

        /// <summary>
        /// The six optional filters can be combined freely. For example, limit: 10 with totalCount:
        /// true leaves offset, both change-version bounds and
        /// educationOrganizationCategoryDescriptorId null.
        /// </summary>
        List<RalvoBexEducationOrganizationCategoryDescriptor> GetEducationOrganizationCategoryDescriptors(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?), bool? totalCount = default(bool?), int? educationOrganizationCategoryDescriptorId = default(int?));

        ApiResponse<List<RalvoBexEducationOrganizationCategoryDescriptor>> GetEducationOrganizationCategoryDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?), bool? totalCount = default(bool?), int? educationOrganizationCategoryDescriptorId = default(int?));

        /// <summary>
        /// The by-id lookup uses a string id, whereas the listing's id filter above is an int.
        /// ifNoneMatch defaults to null.
        /// </summary>
        RalvoBexEducationOrganizationCategoryDescriptor GetEducationOrganizationCategoryDescriptorsById(string id, string ifNoneMatch = null);

        ApiResponse<RalvoBexEducationOrganizationCategoryDescriptor> GetEducationOrganizationCategoryDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);

        /// <summary>
        /// Post passes the model alone. Its WithHttpInfo form returns ApiResponse&lt;object&gt;
        /// rather than a typed model.
        /// </summary>
        void PostEducationOrganizationCategoryDescriptor(RalvoBexEducationOrganizationCategoryDescriptor educationOrganizationCategoryDescriptor);

        ApiResponse<object> PostEducationOrganizationCategoryDescriptorWithHttpInfo(RalvoBexEducationOrganizationCategoryDescriptor educationOrganizationCategoryDescriptor);

        /// <summary>
        /// Put takes the target id apart from the model, so the id that is sent is the one in this
        /// parameter. ifMatch is optional.
        /// </summary>
        void PutEducationOrganizationCategoryDescriptor(string id, RalvoBexEducationOrganizationCategoryDescriptor educationOrganizationCategoryDescriptor, string ifMatch = null);

        ApiResponse<object> PutEducationOrganizationCategoryDescriptorWithHttpInfo(string id, RalvoBexEducationOrganizationCategoryDescriptor educationOrganizationCategoryDescriptor, string ifMatch = null);
        #endregion Synchronous Operations

        #region Asynchronous Operations

        /// <summary>
        /// Each Task-returning member below keeps its synchronous twin's parameters and defaults,
        /// and inserts "Async" before any "WithHttpInfo" in the name.
        /// </summary>
        Task DeleteEducationOrganizationCategoryDescriptorByIdAsync(string id, string ifMatch = null);

        Task<ApiResponse<object>> DeleteEducationOrganizationCategoryDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        Task<List<RalvoBexEducationOrganizationCategoryDescriptor>> DeletesEducationOrganizationCategoryDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?));

        Task<ApiResponse<List<RalvoBexEducationOrganizationCategoryDescriptor>>> DeletesEducationOrganizationCategoryDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?));

        /// <summary>
        /// Awaiting this yields the same list the synchronous Get listing returns directly, with
        /// identical filter parameters.
        /// </summary>
        Task<List<RalvoBexEducationOrganizationCategoryDescriptor>> GetEducationOrganizationCategoryDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?), bool? totalCount = default(bool?), int? educationOrganizationCategoryDescriptorId = default(int?));

        Task<ApiResponse<List<RalvoBexEducationOrganizationCategoryDescriptor>>> GetEducationOrganizationCategoryDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?), bool? totalCount = default(bool?), int? educationOrganizationCategoryDescriptorId = default(int?));

        Task<RalvoBexEducationOrganizationCategoryDescriptor> GetEducationOrganizationCategoryDescriptorsByIdAsync(string id, string ifNoneMatch = null);

        Task<ApiResponse<RalvoBexEducationOrganizationCategoryDescriptor>> GetEducationOrganizationCategoryDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);

        Task PostEducationOrganizationCategoryDescriptorAsync(RalvoBexEducationOrganizationCategoryDescriptor educationOrganizationCategoryDescriptor);

        Task<ApiResponse<object>> PostEducationOrganizationCategoryDescriptorAsyncWithHttpInfo(RalvoBexEducationOrganizationCategoryDescriptor educationOrganizationCategoryDescriptor);

        Task PutEducationOrganizationCategoryDescriptorAsync(string id, RalvoBexEducationOrganizationCategoryDescriptor educationOrganizationCategoryDescriptor, string ifMatch = null);

        /// <summary>
        /// The last member is the asynchronous WithHttpInfo form of Put. Awaiting it gives
        /// ApiResponse&lt;object&gt;, matching the synchronous Put's WithHttpInfo return type.
        /// </summary>
        Task<ApiResponse<object>> PutEducationOrganizationCategoryDescriptorAsyncWithHttpInfo(string id, RalvoBexEducationOrganizationCategoryDescriptor educationOrganizationCategoryDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
