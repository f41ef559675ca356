/*
 * Declares the client contract for section delivery descriptor records, whose model type in every
 * member is NeSectionDeliveryDescriptor. It offers delete by id, list deletions, filtered list,
 * get by id, create and replace, each as a plain call and as a WithHttpInfo call that returns
 * ApiResponse. All twelve sync members are then repeated as Task-returning async members with the
 * same parameters and defaults, so callers pick sync or async and bare result or wrapper
 * independently.
 */
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Descriptors;
using System;
using System.Collections.Generic;
using Polly;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Same contract shape as the section characteristic client, but its model type carries the
    /// Evdano prefix rather than RalvoBex.
    /// </summary>
    public interface ISectionDeliveryDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Takes a string id, and ifMatch defaults to null. The WithHttpInfo twin returns
        /// ApiResponse&lt;Object&gt;, which carries no typed body, for callers that need the
        /// wrapper.
        /// </summary>
        void DeleteSectionDeliveryDescriptorById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteSectionDeliveryDescriptorByIdWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// Accepts offset, limit and the two change-version bounds, but not the totalCount flag or
        /// id filter that the plain list query has.
        /// </summary>
        List<NeSectionDeliveryDescriptor> DeletesSectionDeliveryDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<NeSectionDeliveryDescriptor>> DeletesSectionDeliveryDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <summary>
        /// sectionDeliveryDescriptorId is an int? filter, a different type from the string id taken
        /// by the delete, get-by-id and replace members.
        /// </summary>
        List<NeSectionDeliveryDescriptor> GetSectionDeliveryDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? sectionDeliveryDescriptorId = null);
        ApiResponse<List<NeSectionDeliveryDescriptor>> GetSectionDeliveryDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? sectionDeliveryDescriptorId = null);

        /// <summary>
        /// Returns a single NeSectionDeliveryDescriptor; ifNoneMatch is optional and null when
        /// omitted.
        /// </summary>
        NeSectionDeliveryDescriptor GetSectionDeliveryDescriptorsById(string id, string ifNoneMatch = null);
        ApiResponse<NeSectionDeliveryDescriptor> GetSectionDeliveryDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);

        /// <summary>
        /// Create passes only the model; there is no id or ifMatch argument, and the plain form
        /// returns nothing.
        /// </summary>
        void PostSectionDeliveryDescriptor(NeSectionDeliveryDescriptor sectionDeliveryDescriptor);
        ApiResponse<Object> PostSectionDeliveryDescriptorWithHttpInfo(NeSectionDeliveryDescriptor sectionDeliveryDescriptor);

        /// <summary>
        /// Replace passes the id separately from the model, so the two are independent values at
        /// the call site.
        /// </summary>
        void PutSectionDeliveryDescriptor(string id, NeSectionDeliveryDescriptor sectionDeliveryDescriptor, string ifMatch = null);
        ApiResponse<Object> PutSectionDeliveryDescriptorWithHttpInfo(string id, NeSectionDeliveryDescriptor sectionDeliveryDescriptor, string ifMatch = null);

        /// <summary>
        /// The async members return Task or Task&lt;T&gt; and otherwise mirror the sync members one
        /// for one.
        /// </summary>
        System.Threading.Tasks.Task DeleteSectionDeliveryDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteSectionDeliveryDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        System.Threading.Tasks.Task<List<NeSectionDeliveryDescriptor>> DeletesSectionDeliveryDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<ApiResponse<List<NeSectionDeliveryDescriptor>>> DeletesSectionDeliveryDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <summary>
        /// Optional-parameter defaults are compiled into callers, so changing any default here
        /// reaches them only after they recompile.
        /// </summary>
        System.Threading.Tasks.Task<List<NeSectionDeliveryDescriptor>> GetSectionDeliveryDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? sectionDeliveryDescriptorId = null);
        System.Threading.Tasks.Task<ApiResponse<List<NeSectionDeliveryDescriptor>>> GetSectionDeliveryDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? sectionDeliveryDescriptorId = null);

        System.Threading.Tasks.Task<NeSectionDeliveryDescriptor> GetSectionDeliveryDescriptorsByIdAsync(string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task<ApiResponse<NeSectionDeliveryDescriptor>> GetSectionDeliveryDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);

        System.Threading.Tasks.Task PostSectionDeliveryDescriptorAsync(NeSectionDeliveryDescriptor sectionDeliveryDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostSectionDeliveryDescriptorAsyncWithHttpInfo(NeSectionDeliveryDescriptor sectionDeliveryDescriptor);

        /// <summary>
        /// The final pair gives async replace as a bare Task or as
        /// Task&lt;ApiResponse&lt;Object&gt;&gt;.
        /// </summary>
        System.Threading.Tasks.Task PutSectionDeliveryDescriptorAsync(string id, NeSectionDeliveryDescriptor sectionDeliveryDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutSectionDeliveryDescriptorAsyncWithHttpInfo(string id, NeSectionDeliveryDescriptor sectionDeliveryDescriptor, string ifMatch = null);
    }
}
