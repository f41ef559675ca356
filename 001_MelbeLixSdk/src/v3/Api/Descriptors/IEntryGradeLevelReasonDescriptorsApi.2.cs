/*
 * Defines the operations on RalvoBexEntryGradeLevelReasonDescriptor records, in the same shape as
 * the other descriptor interfaces here: delete and replace by string id, fetch by id, create, a
 * paged list query, and a paged query over deleted entries. Every operation has a blocking form, a
 * WithHttpInfo form returning an ApiResponse, and two async counterparts taking identical
 * arguments, for 24 members in all. Because these methods are declared on an interface, a caller
 * holding the interface type gets the optional-argument defaults written here, whatever defaults
 * an implementing class declares.
 */
using System.Collections.Generic;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    using MelbeLix.Sdk.v3.Models.Descriptors;

    public interface IEntryGradeLevelReasonDescriptorsApi : MelbeLix.Sdk.Client.IApiAccessor
    {
        void DeleteEntryGradeLevelReasonDescriptorById(string id, string ifMatch = null);

        /// <summary>
        /// Unlike the void delete above, this variant returns ApiResponse&lt;object&gt;. Its object
        /// type argument means no typed body is promised for a delete.
        /// </summary>
        MelbeLix.Sdk.Client.ApiResponse<object> DeleteEntryGradeLevelReasonDescriptorByIdWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// Deleted entries come back typed as RalvoBexEntryGradeLevelReasonDescriptor, the same model
        /// as live entries. Callers cannot tell them apart by type alone.
        /// </summary>
        List<RalvoBexEntryGradeLevelReasonDescriptor> DeletesEntryGradeLevelReasonDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexEntryGradeLevelReasonDescriptor>> DeletesEntryGradeLevelReasonDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <summary>
        /// The list query adds totalCount and entryGradeLevelReasonDescriptorId to the four paging
        /// and change-version arguments of the deleted-entries query. All six may be left null, so
        /// a call with no arguments compiles.
        /// </summary>
        List<RalvoBexEntryGradeLevelReasonDescriptor> GetEntryGradeLevelReasonDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? entryGradeLevelReasonDescriptorId = null);

        MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexEntryGradeLevelReasonDescriptor>> GetEntryGradeLevelReasonDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? entryGradeLevelReasonDescriptorId = null);

        RalvoBexEntryGradeLevelReasonDescriptor GetEntryGradeLevelReasonDescriptorsById(string id, string ifNoneMatch = null);

        /// <summary>
        /// The by-id fetch returns a single model rather than a list, and its WithHttpInfo form
        /// wraps that same type.
        /// </summary>
        MelbeLix.Sdk.Client.ApiResponse<RalvoBexEntryGradeLevelReasonDescriptor> GetEntryGradeLevelReasonDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);

        void PostEntryGradeLevelReasonDescriptor(RalvoBexEntryGradeLevelReasonDescriptor entryGradeLevelReasonDescriptor);

        MelbeLix.Sdk.Client.ApiResponse<object> PostEntryGradeLevelReasonDescriptorWithHttpInfo(RalvoBexEntryGradeLevelReasonDescriptor entryGradeLevelReasonDescriptor);

        /// <summary>
        /// Replace takes the id separately from the model object. ifMatch is the only optional
        /// argument here; the model has no default and must be supplied.
        /// </summary>
        void PutEntryGradeLevelReasonDescriptor(string id, RalvoBexEntryGradeLevelReasonDescriptor entryGradeLevelReasonDescriptor, string ifMatch = null);

        MelbeLix.Sdk.Client.ApiResponse<object> PutEntryGradeLevelReasonDescriptorWithHttpInfo(string id, RalvoBexEntryGradeLevelReasonDescriptor entryGradeLevelReasonDescriptor, string ifMatch = null);

        System.Threading.Tasks.Task DeleteEntryGradeLevelReasonDescriptorByIdAsync(string id, string ifMatch = null);

        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<object>> DeleteEntryGradeLevelReasonDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        System.Threading.Tasks.Task<List<RalvoBexEntryGradeLevelReasonDescriptor>> DeletesEntryGradeLevelReasonDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexEntryGradeLevelReasonDescriptor>>> DeletesEntryGradeLevelReasonDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        System.Threading.Tasks.Task<List<RalvoBexEntryGradeLevelReasonDescriptor>> GetEntryGradeLevelReasonDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? entryGradeLevelReasonDescriptorId = null);

        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexEntryGradeLevelReasonDescriptor>>> GetEntryGradeLevelReasonDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? entryGradeLevelReasonDescriptorId = null);

        System.Threading.Tasks.Task<RalvoBexEntryGradeLevelReasonDescriptor> GetEntryGradeLevelReasonDescriptorsByIdAsync(string id, string ifNoneMatch = null);

        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<RalvoBexEntryGradeLevelReasonDescriptor>> GetEntryGradeLevelReasonDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);

        /// <summary>
        /// The async create returns a plain Task, so awaiting it yields no value.
        /// PostEntryGradeLevelReasonDescriptorAsyncWithHttpInfo is the form that hands back the
        /// ApiResponse.
        /// </summary>
        System.Threading.Tasks.Task PostEntryGradeLevelReasonDescriptorAsync(RalvoBexEntryGradeLevelReasonDescriptor entryGradeLevelReasonDescriptor);

        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<object>> PostEntryGradeLevelReasonDescriptorAsyncWithHttpInfo(RalvoBexEntryGradeLevelReasonDescriptor entryGradeLevelReasonDescriptor);

        System.Threading.Tasks.Task PutEntryGradeLevelReasonDescriptorAsync(string id, RalvoBexEntryGradeLevelReasonDescriptor entryGradeLevelReasonDescriptor, string ifMatch = null);

        /// <summary>
        /// Last member of the interface. Every class implementing
        /// IEntryGradeLevelReasonDescriptorsApi must provide all 24 signatures exactly as declared
        /// here.
        /// </summary>
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<object>> PutEntryGradeLevelReasonDescriptorAsyncWithHttpInfo(string id, RalvoBexEntryGradeLevelReasonDescriptor entryGradeLevelReasonDescriptor, string ifMatch = null);
    }
}
