/*
 * Declares the client contract for platform type descriptors. It uses the same layout of six
 * operations, each offered as a plain synchronous call, a synchronous WithHttpInfo call returning
 * ApiResponse, and asynchronous versions of both. Every model passed or returned is
 * RalvoBexPlatformTypeDescriptor or a List of it. Nothing in the interface requires calls to be
 * made in any order.
 */
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Descriptors;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// The model type throughout is RalvoBexPlatformTypeDescriptor, not an Evdano-prefixed type as
    /// in the placement and position title interfaces, so code shared across these interfaces
    /// cannot assume one model naming.
    /// </summary>
    public interface IPlatformTypeDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Returns void. Its WithHttpInfo twin returns ApiResponse&lt;object&gt;, because there is
        /// no payload type to carry.
        /// </summary>
        void DeletePlatformTypeDescriptorById(string id, string ifMatch = null);
        ApiResponse<object> DeletePlatformTypeDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        List<RalvoBexPlatformTypeDescriptor> DeletesPlatformTypeDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Gives the same List as the plain call, wrapped in
        /// ApiResponse&lt;List&lt;RalvoBexPlatformTypeDescriptor&gt;&gt; instead of returned bare.
        /// </summary>
        ApiResponse<List<RalvoBexPlatformTypeDescriptor>> DeletesPlatformTypeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// C# writes default values into each call site. Changing one of these null defaults
        /// therefore reaches callers only after they are recompiled, and renaming a parameter
        /// breaks callers that pass it by name. For example, GetPlatformTypeDescriptors(totalCount:
        /// true) relies on the name totalCount and leaves the other five arguments null.
        /// </summary>
        List<RalvoBexPlatformTypeDescriptor> GetPlatformTypeDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? platformTypeDescriptorId = null);
        ApiResponse<List<RalvoBexPlatformTypeDescriptor>> GetPlatformTypeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? platformTypeDescriptorId = null);
        RalvoBexPlatformTypeDescriptor GetPlatformTypeDescriptorsById(string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexPlatformTypeDescriptor> GetPlatformTypeDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null);
        void PostPlatformTypeDescriptor(RalvoBexPlatformTypeDescriptor platformTypeDescriptor);
        ApiResponse<object> PostPlatformTypeDescriptorWithHttpInfo (RalvoBexPlatformTypeDescriptor platformTypeDescriptor);
        /// <summary>
        /// The id and the model are separate arguments, and the signature does not say whether they
        /// must agree. ifMatch is optional and defaults to null.
        /// </summary>
        void PutPlatformTypeDescriptor(string id, RalvoBexPlatformTypeDescriptor platformTypeDescriptor, string ifMatch = null);
        ApiResponse<object> PutPlatformTypeDescriptorWithHttpInfo (string id, RalvoBexPlatformTypeDescriptor platformTypeDescriptor, string ifMatch = null);
        /// <summary>
        /// Each async member takes exactly the parameters of its synchronous counterpart and
        /// nothing more. A change to one signature needs the same change to its partner for the
        /// pairs to stay aligned.
        /// </summary>
        System.Threading.Tasks.Task DeletePlatformTypeDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> DeletePlatformTypeDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<RalvoBexPlatformTypeDescriptor>> DeletesPlatformTypeDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexPlatformTypeDescriptor>>> DeletesPlatformTypeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<List<RalvoBexPlatformTypeDescriptor>> GetPlatformTypeDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? platformTypeDescriptorId = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexPlatformTypeDescriptor>>> GetPlatformTypeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? platformTypeDescriptorId = null);
        System.Threading.Tasks.Task<RalvoBexPlatformTypeDescriptor> GetPlatformTypeDescriptorsByIdAsync(string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexPlatformTypeDescriptor>> GetPlatformTypeDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task PostPlatformTypeDescriptorAsync(RalvoBexPlatformTypeDescriptor platformTypeDescriptor);
        System.Threading.Tasks.Task<ApiResponse<object>> PostPlatformTypeDescriptorAsyncWithHttpInfo (RalvoBexPlatformTypeDescriptor platformTypeDescriptor);
        System.Threading.Tasks.Task PutPlatformTypeDescriptorAsync(string id, RalvoBexPlatformTypeDescriptor platformTypeDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> PutPlatformTypeDescriptorAsyncWithHttpInfo (string id, RalvoBexPlatformTypeDescriptor platformTypeDescriptor, string ifMatch = null);
    }
}
