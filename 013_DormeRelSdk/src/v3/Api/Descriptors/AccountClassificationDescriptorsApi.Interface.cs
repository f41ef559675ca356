/*
 * Declares the client contract for account classification descriptors. The blocking members come
 * first and their Task counterparts follow. Each operation has a payload-only form and an
 * ApiResponse form. Reads return RalvoBexAccountClassificationDescriptor or a List of it, and the
 * deletion listing returns List<DeletedResource>. All parameters other than id and the model are
 * nullable with null defaults. The change-version bounds are long? and the paging values int?, and
 * that difference must be kept when the signatures are edited. Because the interface extends
 * IApiAccessor, any implementation also carries that contract's members.
 */
using System.Threading.Tasks;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Descriptors;

namespace DormeRel.Sdk.v3.Api.Descriptors
{
    public interface IAccountClassificationDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Needs the string id. Leaving ifMatch out passes null, and the ApiResponse&lt;object&gt;
        /// sibling is the form that returns a value.
        /// </summary>
        void DeleteAccountClassificationDescriptorById(string id, string ifMatch = null);
        ApiResponse<object> DeleteAccountClassificationDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Five optional filters and none required. DeletesAccountClassificationDescriptors() with
        /// no arguments passes null for offset, limit, minChangeVersion, maxChangeVersion and
        /// snapshotIdentifier.
        /// </summary>
        System.Collections.Generic.List<DeletedResource> DeletesAccountClassificationDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<System.Collections.Generic.List<DeletedResource>> DeletesAccountClassificationDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Has the widest parameter list in the file, seven optional values. The
        /// accountClassificationDescriptorId filter sits between totalCount and snapshotIdentifier,
        /// so positional callers have to supply totalCount, or null, to reach it.
        /// </summary>
        System.Collections.Generic.List<RalvoBexAccountClassificationDescriptor> GetAccountClassificationDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? accountClassificationDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<System.Collections.Generic.List<RalvoBexAccountClassificationDescriptor>> GetAccountClassificationDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? accountClassificationDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// The lookup key is a string, while the list filter for the same descriptor is int?. It
        /// also takes ifNoneMatch and snapshotIdentifier, both optional.
        /// </summary>
        RalvoBexAccountClassificationDescriptor GetAccountClassificationDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexAccountClassificationDescriptor> GetAccountClassificationDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// The model is the only argument and it has no default, so every form of creation requires
        /// it.
        /// </summary>
        void PostAccountClassificationDescriptor(RalvoBexAccountClassificationDescriptor accountClassificationDescriptor);
        ApiResponse<object> PostAccountClassificationDescriptorWithHttpInfo(RalvoBexAccountClassificationDescriptor accountClassificationDescriptor);
        /// <summary>
        /// Replacement takes id, then model, then an optional ifMatch. The WithHttpInfo form keeps
        /// that order and returns ApiResponse&lt;object&gt;.
        /// </summary>
        void PutAccountClassificationDescriptor(string id, RalvoBexAccountClassificationDescriptor accountClassificationDescriptor, string ifMatch = null);
        ApiResponse<object> PutAccountClassificationDescriptorWithHttpInfo(string id, RalvoBexAccountClassificationDescriptor accountClassificationDescriptor, string ifMatch = null);
        /// <summary>
        /// The Task forms start here. Task alone replaces void, and Task&lt;T&gt; wraps each
        /// non-void result from the blocking block.
        /// </summary>
        System.Threading.Tasks.Task DeleteAccountClassificationDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteAccountClassificationDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<DeletedResource>> DeletesAccountClassificationDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<DeletedResource>>> DeletesAccountClassificationDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexAccountClassificationDescriptor>> GetAccountClassificationDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? accountClassificationDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<RalvoBexAccountClassificationDescriptor>>> GetAccountClassificationDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? accountClassificationDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexAccountClassificationDescriptor> GetAccountClassificationDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexAccountClassificationDescriptor>> GetAccountClassificationDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostAccountClassificationDescriptorAsync(RalvoBexAccountClassificationDescriptor accountClassificationDescriptor);
        System.Threading.Tasks.Task<ApiResponse<object>> PostAccountClassificationDescriptorAsyncWithHttpInfo(RalvoBexAccountClassificationDescriptor accountClassificationDescriptor);
        System.Threading.Tasks.Task PutAccountClassificationDescriptorAsync(string id, RalvoBexAccountClassificationDescriptor accountClassificationDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> PutAccountClassificationDescriptorAsyncWithHttpInfo(string id, RalvoBexAccountClassificationDescriptor accountClassificationDescriptor, string ifMatch = null);
    }
}
