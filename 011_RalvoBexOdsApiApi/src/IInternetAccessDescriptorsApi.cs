/*
 * Declares the contract for fetching, creating, replacing and deleting internet access descriptor
 * records, and for listing deleted ones. Each of its six operations comes in four shapes:
 * blocking, blocking with an ApiResponse wrapper, Task-based, and Task-based with the wrapper.
 * That makes 24 members an implementer must supply, on top of whatever IApiAccessor requires.
 * Callers pick one shape per call, and no member needs another to have been called first.
 */
using System.Security.Cryptography;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Newtonsoft.Json;
using RalvoBex.OdsApi.Client;
using RalvoBex.OdsApi.Model;

namespace RalvoBex.OdsApi.Api
{
    /// <summary>
    /// Any member added here must also be added to every class implementing this interface, or
    /// those classes stop compiling.
    /// </summary>
    public interface IInternetAccessDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Returns nothing, so a caller that wants a result object has to use the WithHttpInfo form
        /// on the next line, which returns ApiResponse&lt;Object&gt;.
        /// </summary>
        void DeleteInternetAccessDescriptorById (string id, string ifMatch = null);
        ApiResponse<Object> DeleteInternetAccessDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Takes five optional filters and, unlike the GetInternetAccessDescriptors pair, has no
        /// totalCount or record-id filter. The change-version bounds are long? while offset and
        /// limit are int?, so a long value passed for paging needs an explicit cast.
        /// </summary>
        System.Collections.Generic.List<DeletedResource> DeletesInternetAccessDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<System.Collections.Generic.List<DeletedResource>> DeletesInternetAccessDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// All seven arguments default to null, and an implementation cannot tell an omitted
        /// argument from an explicit null. internetAccessDescriptorId is an int?, while the
        /// single-record methods take a string id, so the two kinds of identifier are not
        /// interchangeable at compile time.
        /// </summary>
        System.Collections.Generic.List<RalvoBexInternetAccessDescriptor> GetInternetAccessDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? internetAccessDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<System.Collections.Generic.List<RalvoBexInternetAccessDescriptor>> GetInternetAccessDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? internetAccessDescriptorId = null, string snapshotIdentifier = null);
        RalvoBexInternetAccessDescriptor GetInternetAccessDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexInternetAccessDescriptor> GetInternetAccessDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Has no id parameter; the descriptor object is the only input, unlike Put, which takes
        /// the id separately.
        /// </summary>
        void PostInternetAccessDescriptor (RalvoBexInternetAccessDescriptor internetAccessDescriptor);
        ApiResponse<Object> PostInternetAccessDescriptorWithHttpInfo (RalvoBexInternetAccessDescriptor internetAccessDescriptor);
        /// <summary>
        /// Under C# rules, a call made through this interface uses this declaration's ifMatch =
        /// null default, even if the implementing class declares a different one. The default is
        /// also fixed into callers when they compile, so changing it here reaches existing callers
        /// only after they recompile.
        /// </summary>
        void PutInternetAccessDescriptor (string id, RalvoBexInternetAccessDescriptor internetAccessDescriptor, string ifMatch = null);
        ApiResponse<Object> PutInternetAccessDescriptorWithHttpInfo (string id, RalvoBexInternetAccessDescriptor internetAccessDescriptor, string ifMatch = null);

        /// <summary>
        /// Each async member takes the same parameters and defaults as its blocking counterpart, so
        /// a signature change to one should be made to the other as well.
        /// </summary>
        System.Threading.Tasks.Task DeleteInternetAccessDescriptorByIdAsync (string id, string ifMatch = null);
        /// <summary>
        /// In these names "Async" comes before "WithHttpInfo", so a caller searching by suffix must
        /// use this order.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteInternetAccessDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<DeletedResource>> DeletesInternetAccessDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<DeletedResource>>> DeletesInternetAccessDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexInternetAccessDescriptor>> GetInternetAccessDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? internetAccessDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<RalvoBexInternetAccessDescriptor>>> GetInternetAccessDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? internetAccessDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexInternetAccessDescriptor> GetInternetAccessDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexInternetAccessDescriptor>> GetInternetAccessDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostInternetAccessDescriptorAsync (RalvoBexInternetAccessDescriptor internetAccessDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostInternetAccessDescriptorAsyncWithHttpInfo (RalvoBexInternetAccessDescriptor internetAccessDescriptor);
        System.Threading.Tasks.Task PutInternetAccessDescriptorAsync (string id, RalvoBexInternetAccessDescriptor internetAccessDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutInternetAccessDescriptorAsyncWithHttpInfo (string id, RalvoBexInternetAccessDescriptor internetAccessDescriptor, string ifMatch = null);
    }
}
