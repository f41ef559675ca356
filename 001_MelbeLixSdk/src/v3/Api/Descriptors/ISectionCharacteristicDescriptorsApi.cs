/*
 * Declares the client contract for section characteristic descriptor records of type
 * RalvoBexSectionCharacteristicDescriptor. It has six operations: delete by id, list deletions,
 * filtered list, get by id, create, and replace by id. Each operation comes as a plain call and as
 * a WithHttpInfo call that wraps the result in ApiResponse, and each of those again as a
 * Task-returning async form. The async members repeat the sync ones in the same order, with
 * identical parameter lists and defaults.
 */
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Descriptors;
using System;
using System.Collections.Generic;
using Polly;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// An implementer must supply all 24 members declared here plus whatever IApiAccessor requires,
    /// so adding a member to this interface breaks every existing implementation at compile time.
    /// </summary>
    public interface ISectionCharacteristicDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// The id here is a string, while the list filter below takes an int?, so one key cannot be
        /// passed as the other without converting. Leaving out ifMatch compiles to passing null.
        /// </summary>
        void DeleteSectionCharacteristicDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// Returns ApiResponse&lt;Object&gt; instead of nothing, so callers that need the wrapper
        /// use this form; the Object type argument promises no typed body.
        /// </summary>
        ApiResponse<Object> DeleteSectionCharacteristicDescriptorByIdWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// Takes only paging and change-version bounds, with no totalCount or id filter, unlike the
        /// list query below, and returns a list of the same model type.
        /// </summary>
        List<RalvoBexSectionCharacteristicDescriptor> DeletesSectionCharacteristicDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<RalvoBexSectionCharacteristicDescriptor>> DeletesSectionCharacteristicDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <summary>
        /// All six filters are nullable and default to null, so a bare call passes null for each
        /// one; sectionCharacteristicDescriptorId is an int?, unlike the string id of the by-id
        /// members.
        /// </summary>
        List<RalvoBexSectionCharacteristicDescriptor> GetSectionCharacteristicDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? sectionCharacteristicDescriptorId = null);
        ApiResponse<List<RalvoBexSectionCharacteristicDescriptor>> GetSectionCharacteristicDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? sectionCharacteristicDescriptorId = null);

        /// <summary>
        /// Returns one model, not a list; the optional ifNoneMatch string defaults to null.
        /// </summary>
        RalvoBexSectionCharacteristicDescriptor GetSectionCharacteristicDescriptorsById(string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexSectionCharacteristicDescriptor> GetSectionCharacteristicDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);

        /// <summary>
        /// Create takes only the model, with no separate id argument, and the plain form returns
        /// nothing.
        /// </summary>
        void PostSectionCharacteristicDescriptor(RalvoBexSectionCharacteristicDescriptor sectionCharacteristicDescriptor);
        ApiResponse<Object> PostSectionCharacteristicDescriptorWithHttpInfo(RalvoBexSectionCharacteristicDescriptor sectionCharacteristicDescriptor);

        /// <summary>
        /// Replace takes the id and the model as separate arguments, so the id argument and any key
        /// inside the model are independent values.
        /// </summary>
        void PutSectionCharacteristicDescriptor(string id, RalvoBexSectionCharacteristicDescriptor sectionCharacteristicDescriptor, string ifMatch = null);
        ApiResponse<Object> PutSectionCharacteristicDescriptorWithHttpInfo(string id, RalvoBexSectionCharacteristicDescriptor sectionCharacteristicDescriptor, string ifMatch = null);

        /// <summary>
        /// Default values of optional parameters are compiled into each call site made through this
        /// interface. Changing a default here reaches callers only after they rebuild, and an
        /// implementing class's own defaults apply only when it is called through the class type.
        /// </summary>
        System.Threading.Tasks.Task DeleteSectionCharacteristicDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteSectionCharacteristicDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        System.Threading.Tasks.Task<List<RalvoBexSectionCharacteristicDescriptor>> DeletesSectionCharacteristicDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexSectionCharacteristicDescriptor>>> DeletesSectionCharacteristicDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        System.Threading.Tasks.Task<List<RalvoBexSectionCharacteristicDescriptor>> GetSectionCharacteristicDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? sectionCharacteristicDescriptorId = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexSectionCharacteristicDescriptor>>> GetSectionCharacteristicDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? sectionCharacteristicDescriptorId = null);

        System.Threading.Tasks.Task<RalvoBexSectionCharacteristicDescriptor> GetSectionCharacteristicDescriptorsByIdAsync(string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexSectionCharacteristicDescriptor>> GetSectionCharacteristicDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);

        System.Threading.Tasks.Task PostSectionCharacteristicDescriptorAsync(RalvoBexSectionCharacteristicDescriptor sectionCharacteristicDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostSectionCharacteristicDescriptorAsyncWithHttpInfo(RalvoBexSectionCharacteristicDescriptor sectionCharacteristicDescriptor);

        /// <summary>
        /// The async replace keeps the sync argument order: id first, then the model, then the
        /// optional ifMatch.
        /// </summary>
        System.Threading.Tasks.Task PutSectionCharacteristicDescriptorAsync(string id, RalvoBexSectionCharacteristicDescriptor sectionCharacteristicDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutSectionCharacteristicDescriptorAsyncWithHttpInfo(string id, RalvoBexSectionCharacteristicDescriptor sectionCharacteristicDescriptor, string ifMatch = null);
    }
}
