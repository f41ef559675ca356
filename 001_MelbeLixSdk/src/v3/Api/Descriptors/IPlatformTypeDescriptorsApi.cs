/*
 * Puts the six operations behind a fixed shape of arguments. A single record is addressed by a
 * string id, while the list filter platformTypeDescriptorId is a nullable int. The list-style
 * calls take nullable offset, limit, minChangeVersion and maxChangeVersion, all null by default,
 * so a call with no arguments is valid. Writes take the RalvoBexPlatformTypeDescriptor model
 * whole, and the delete, create and update calls return void or ApiResponse<object> rather than a
 * model.
 */
using System.Net.Mime;
using System.Collections.Generic;

using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Descriptors;
using System.Threading.Tasks;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Contract for the platform type descriptor endpoints. It follows the same four-form layout as
    /// the other descriptor contracts: sync and async, each with and without HttpInfo. Its model
    /// type is RalvoBexPlatformTypeDescriptor.
    /// </summary>
    public interface IPlatformTypeDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// ifMatch defaults to null, so a delete can be made with the id alone; the WithHttpInfo
        /// twin on the next line takes the same arguments.
        /// </summary>
        void DeletePlatformTypeDescriptorById(string id, string ifMatch = null);
        ApiResponse<object> DeletePlatformTypeDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// The Deletes listing returns List&lt;RalvoBexPlatformTypeDescriptor&gt;, the same shape
        /// as GetPlatformTypeDescriptors, so both lists can be handled by the same code.
        /// </summary>
        List<RalvoBexPlatformTypeDescriptor> DeletesPlatformTypeDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<RalvoBexPlatformTypeDescriptor>> DeletesPlatformTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// totalCount is a nullable bool, so the caller can pass true or false or leave it null;
        /// platformTypeDescriptorId is the last argument and narrows the list by an int.
        /// </summary>
        List<RalvoBexPlatformTypeDescriptor> GetPlatformTypeDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? platformTypeDescriptorId = null);
        ApiResponse<List<RalvoBexPlatformTypeDescriptor>> GetPlatformTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? platformTypeDescriptorId = null);
        /// <summary>
        /// Returns the model directly; the WithHttpInfo twin wraps it in
        /// ApiResponse&lt;RalvoBexPlatformTypeDescriptor&gt;.
        /// </summary>
        RalvoBexPlatformTypeDescriptor GetPlatformTypeDescriptorsById(string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexPlatformTypeDescriptor> GetPlatformTypeDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// Create takes no id argument, unlike update and delete, which address a record by its
        /// string id.
        /// </summary>
        void PostPlatformTypeDescriptor(RalvoBexPlatformTypeDescriptor platformTypeDescriptor);
        ApiResponse<object> PostPlatformTypeDescriptorWithHttpInfo(RalvoBexPlatformTypeDescriptor platformTypeDescriptor);
        /// <summary>
        /// Both id and model are required; only ifMatch is optional, and it must stay last for the
        /// default to work.
        /// </summary>
        void PutPlatformTypeDescriptor(string id, RalvoBexPlatformTypeDescriptor platformTypeDescriptor, string ifMatch = null);
        ApiResponse<object> PutPlatformTypeDescriptorWithHttpInfo(string id, RalvoBexPlatformTypeDescriptor platformTypeDescriptor, string ifMatch = null);
        /// <summary>
        /// From here on each member mirrors a sync one above, with the same parameters, returning
        /// Task or Task&lt;T&gt; in place of void or T.
        /// </summary>
        Task DeletePlatformTypeDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<object>> DeletePlatformTypeDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<RalvoBexPlatformTypeDescriptor>> DeletesPlatformTypeDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        Task<ApiResponse<List<RalvoBexPlatformTypeDescriptor>>> DeletesPlatformTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        Task<List<RalvoBexPlatformTypeDescriptor>> GetPlatformTypeDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? platformTypeDescriptorId = null);
        Task<ApiResponse<List<RalvoBexPlatformTypeDescriptor>>> GetPlatformTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? platformTypeDescriptorId = null);
        Task<RalvoBexPlatformTypeDescriptor> GetPlatformTypeDescriptorsByIdAsync(string id, string ifNoneMatch = null);
        Task<ApiResponse<RalvoBexPlatformTypeDescriptor>> GetPlatformTypeDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        Task PostPlatformTypeDescriptorAsync(RalvoBexPlatformTypeDescriptor platformTypeDescriptor);
        Task<ApiResponse<object>> PostPlatformTypeDescriptorAsyncWithHttpInfo(RalvoBexPlatformTypeDescriptor platformTypeDescriptor);
        Task PutPlatformTypeDescriptorAsync(string id, RalvoBexPlatformTypeDescriptor platformTypeDescriptor, string ifMatch = null);
        Task<ApiResponse<object>> PutPlatformTypeDescriptorAsyncWithHttpInfo(string id, RalvoBexPlatformTypeDescriptor platformTypeDescriptor, string ifMatch = null);
    }
}
