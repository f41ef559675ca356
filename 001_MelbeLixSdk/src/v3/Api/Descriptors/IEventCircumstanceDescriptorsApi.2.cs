/*
 * Exposes create, read, replace and delete operations for RalvoBexEventCircumstanceDescriptor
 * records, plus a query over deleted entries. Each operation is offered as a blocking call, a
 * blocking WithHttpInfo call that returns ApiResponse, and the two matching Task-returning forms,
 * giving 24 members. Optional arguments are nullable and default to null. When the caller's
 * variable is typed as this interface, those defaults are bound at the call site from these
 * declarations.
 */
using System.Collections.Generic;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    using MelbeLix.Sdk.v3.Models.Descriptors;

    public interface IEventCircumstanceDescriptorsApi : MelbeLix.Sdk.Client.IApiAccessor
    {
        /// <summary>
        /// This form of delete by id returns nothing. Its WithHttpInfo sibling below returns
        /// ApiResponse&lt;object&gt; for callers who need the response.
        /// </summary>
        void DeleteEventCircumstanceDescriptorById(string id, string ifMatch = null);

        MelbeLix.Sdk.Client.ApiResponse<object> DeleteEventCircumstanceDescriptorByIdWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// Only the paging and change-version arguments apply here. There is no
        /// eventCircumstanceDescriptorId or totalCount argument, unlike
        /// GetEventCircumstanceDescriptors below.
        /// </summary>
        List<RalvoBexEventCircumstanceDescriptor> DeletesEventCircumstanceDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexEventCircumstanceDescriptor>> DeletesEventCircumstanceDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        List<RalvoBexEventCircumstanceDescriptor> GetEventCircumstanceDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? eventCircumstanceDescriptorId = null);

        MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexEventCircumstanceDescriptor>> GetEventCircumstanceDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? eventCircumstanceDescriptorId = null);

        /// <summary>
        /// Fetch by id returns a single model and takes an optional ifNoneMatch, not the ifMatch
        /// used by delete and replace.
        /// </summary>
        RalvoBexEventCircumstanceDescriptor GetEventCircumstanceDescriptorsById(string id, string ifNoneMatch = null);

        MelbeLix.Sdk.Client.ApiResponse<RalvoBexEventCircumstanceDescriptor> GetEventCircumstanceDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);

        /// <summary>
        /// Create takes the model only and has no id argument, unlike replace, which receives the
        /// id separately from the model.
        /// </summary>
        void PostEventCircumstanceDescriptor(RalvoBexEventCircumstanceDescriptor eventCircumstanceDescriptor);

        MelbeLix.Sdk.Client.ApiResponse<object> PostEventCircumstanceDescriptorWithHttpInfo(RalvoBexEventCircumstanceDescriptor eventCircumstanceDescriptor);

        void PutEventCircumstanceDescriptor(string id, RalvoBexEventCircumstanceDescriptor eventCircumstanceDescriptor, string ifMatch = null);

        MelbeLix.Sdk.Client.ApiResponse<object> PutEventCircumstanceDescriptorWithHttpInfo(string id, RalvoBexEventCircumstanceDescriptor eventCircumstanceDescriptor, string ifMatch = null);

        /// <summary>
        /// From here the blocking members are repeated as Task-based methods with the same
        /// parameter lists and defaults. Changing one form's signature without changing its twin
        /// leaves the pair inconsistent.
        /// </summary>
        System.Threading.Tasks.Task DeleteEventCircumstanceDescriptorByIdAsync(string id, string ifMatch = null);

        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<object>> DeleteEventCircumstanceDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        System.Threading.Tasks.Task<List<RalvoBexEventCircumstanceDescriptor>> DeletesEventCircumstanceDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexEventCircumstanceDescriptor>>> DeletesEventCircumstanceDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        System.Threading.Tasks.Task<List<RalvoBexEventCircumstanceDescriptor>> GetEventCircumstanceDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? eventCircumstanceDescriptorId = null);

        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexEventCircumstanceDescriptor>>> GetEventCircumstanceDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? eventCircumstanceDescriptorId = null);

        System.Threading.Tasks.Task<RalvoBexEventCircumstanceDescriptor> GetEventCircumstanceDescriptorsByIdAsync(string id, string ifNoneMatch = null);

        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<RalvoBexEventCircumstanceDescriptor>> GetEventCircumstanceDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);

        System.Threading.Tasks.Task PostEventCircumstanceDescriptorAsync(RalvoBexEventCircumstanceDescriptor eventCircumstanceDescriptor);

        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<object>> PostEventCircumstanceDescriptorAsyncWithHttpInfo(RalvoBexEventCircumstanceDescriptor eventCircumstanceDescriptor);

        System.Threading.Tasks.Task PutEventCircumstanceDescriptorAsync(string id, RalvoBexEventCircumstanceDescriptor eventCircumstanceDescriptor, string ifMatch = null);

        /// <summary>
        /// The async replace with ApiResponse mirrors PutEventCircumstanceDescriptorWithHttpInfo
        /// exactly, with the id first, then the model, then the optional ifMatch.
        /// </summary>
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<object>> PutEventCircumstanceDescriptorAsyncWithHttpInfo(string id, RalvoBexEventCircumstanceDescriptor eventCircumstanceDescriptor, string ifMatch = null);
    }
}
