/*
 * Declares the client contract for RalvoBexEntryTypeDescriptor records: delete by id,
 * deleted-entry listing, listing, fetch by id, create, and replace. Each comes in blocking,
 * blocking WithHttpInfo, async, and async WithHttpInfo forms. The WithHttpInfo methods return the
 * same result wrapped in ApiResponse, and the async ones return a Task of whatever their blocking
 * twins return.
 */
using System.Collections.Generic;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    using MelbeLix.Sdk.v3.Models.Descriptors;

    public interface IEntryTypeDescriptorsApi : MelbeLix.Sdk.Client.IApiAccessor
    {
        void DeleteEntryTypeDescriptorById(string id, string ifMatch = null);

        MelbeLix.Sdk.Client.ApiResponse<object> DeleteEntryTypeDescriptorByIdWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// Returns List&lt;RalvoBexEntryTypeDescriptor&gt;, the same model used for live entries,
        /// so nothing at the type level marks an item as deleted.
        /// </summary>
        List<RalvoBexEntryTypeDescriptor> DeletesEntryTypeDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexEntryTypeDescriptor>> DeletesEntryTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <summary>
        /// offset and limit are nullable ints, so omitting one with null is a different call from
        /// passing 0. The totalCount flag is likewise a three-state bool? that defaults to null.
        /// </summary>
        List<RalvoBexEntryTypeDescriptor> GetEntryTypeDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? entryTypeDescriptorId = null);

        MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexEntryTypeDescriptor>> GetEntryTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? entryTypeDescriptorId = null);

        /// <summary>
        /// The id here is a string, while the entryTypeDescriptorId list filter is int?, so the two
        /// parameters are not interchangeable.
        /// </summary>
        RalvoBexEntryTypeDescriptor GetEntryTypeDescriptorsById(string id, string ifNoneMatch = null);

        MelbeLix.Sdk.Client.ApiResponse<RalvoBexEntryTypeDescriptor> GetEntryTypeDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);

        void PostEntryTypeDescriptor(RalvoBexEntryTypeDescriptor entryTypeDescriptor);

        MelbeLix.Sdk.Client.ApiResponse<object> PostEntryTypeDescriptorWithHttpInfo(RalvoBexEntryTypeDescriptor entryTypeDescriptor);

        /// <summary>
        /// ifMatch is optional on replace, as on delete, while fetch by id takes ifNoneMatch
        /// instead.
        /// </summary>
        void PutEntryTypeDescriptor(string id, RalvoBexEntryTypeDescriptor entryTypeDescriptor, string ifMatch = null);

        MelbeLix.Sdk.Client.ApiResponse<object> PutEntryTypeDescriptorWithHttpInfo(string id, RalvoBexEntryTypeDescriptor entryTypeDescriptor, string ifMatch = null);

        System.Threading.Tasks.Task DeleteEntryTypeDescriptorByIdAsync(string id, string ifMatch = null);

        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<object>> DeleteEntryTypeDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        System.Threading.Tasks.Task<List<RalvoBexEntryTypeDescriptor>> DeletesEntryTypeDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexEntryTypeDescriptor>>> DeletesEntryTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        System.Threading.Tasks.Task<List<RalvoBexEntryTypeDescriptor>> GetEntryTypeDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? entryTypeDescriptorId = null);

        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexEntryTypeDescriptor>>> GetEntryTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? entryTypeDescriptorId = null);

        System.Threading.Tasks.Task<RalvoBexEntryTypeDescriptor> GetEntryTypeDescriptorsByIdAsync(string id, string ifNoneMatch = null);

        /// <summary>
        /// Pairs with GetEntryTypeDescriptorsByIdAsync. Both take the same id and optional
        /// ifNoneMatch, and differ only in whether the result is wrapped in ApiResponse.
        /// </summary>
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<RalvoBexEntryTypeDescriptor>> GetEntryTypeDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);

        System.Threading.Tasks.Task PostEntryTypeDescriptorAsync(RalvoBexEntryTypeDescriptor entryTypeDescriptor);

        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<object>> PostEntryTypeDescriptorAsyncWithHttpInfo(RalvoBexEntryTypeDescriptor entryTypeDescriptor);

        System.Threading.Tasks.Task PutEntryTypeDescriptorAsync(string id, RalvoBexEntryTypeDescriptor entryTypeDescriptor, string ifMatch = null);

        /// <summary>
        /// Last member. Any operation added to this interface must be implemented by every class
        /// that implements IEntryTypeDescriptorsApi, and following the pattern above means adding
        /// it in all four forms.
        /// </summary>
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<object>> PutEntryTypeDescriptorAsyncWithHttpInfo(string id, RalvoBexEntryTypeDescriptor entryTypeDescriptor, string ifMatch = null);
    }
}
