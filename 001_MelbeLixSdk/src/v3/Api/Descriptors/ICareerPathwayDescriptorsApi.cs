/*
 * Declares the client contract for career pathway descriptors of type
 * RalvoBexCareerPathwayDescriptor, and extends IApiAccessor. The members form six operations:
 * delete by id, the Deletes listing, list retrieval, get by id, post and put. Each operation is
 * declared four times. There is a direct synchronous call, a WithHttpInfo call returning an
 * ApiResponse wrapper, and an Async version of each that returns a Task. All optional parameters
 * are nullable or string and default to null.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using MelbeLix.Sdk.v3.Models.Descriptors;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// By inheriting IApiAccessor, the interface makes every implementation usable through that
    /// common accessor type as well.
    /// </summary>
    public interface ICareerPathwayDescriptorsApi : MelbeLix.Sdk.Client.IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Void form. The WithHttpInfo twin on the next member returns ApiResponse&lt;Object&gt;
        /// for callers who need the response wrapper, with the same id and optional ifMatch.
        /// </summary>
        void DeleteCareerPathwayDescriptorById (string id, string ifMatch = null);

        MelbeLix.Sdk.Client.ApiResponse<Object> DeleteCareerPathwayDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Returns a List of career pathway descriptors and takes no id. Its four int? filters
        /// default to null, so DeletesCareerPathwayDescriptors() with no arguments is a valid call.
        /// </summary>
        List<RalvoBexCareerPathwayDescriptor> DeletesCareerPathwayDescriptors (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexCareerPathwayDescriptor>> DeletesCareerPathwayDescriptorsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Extends the Deletes filter set with totalCount (bool?) and careerPathwayDescriptorId
        /// (int?). Named arguments let a caller set just one of the six, such as totalCount: true.
        /// </summary>
        List<RalvoBexCareerPathwayDescriptor> GetCareerPathwayDescriptors (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? careerPathwayDescriptorId = null);

        MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexCareerPathwayDescriptor>> GetCareerPathwayDescriptorsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? careerPathwayDescriptorId = null);
        /// <summary>
        /// The required id is a string, unlike the int? careerPathwayDescriptorId filter used by
        /// the list call. The optional companion here is ifNoneMatch.
        /// </summary>
        RalvoBexCareerPathwayDescriptor GetCareerPathwayDescriptorsById (string id, string ifNoneMatch = null);

        MelbeLix.Sdk.Client.ApiResponse<RalvoBexCareerPathwayDescriptor> GetCareerPathwayDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null);
        /// <summary>
        /// Post takes the model alone. Put below requires an id plus the model and accepts an
        /// optional ifMatch. Both return void, or ApiResponse&lt;Object&gt; in their WithHttpInfo
        /// forms.
        /// </summary>
        void PostCareerPathwayDescriptor (RalvoBexCareerPathwayDescriptor careerPathwayDescriptor);

        MelbeLix.Sdk.Client.ApiResponse<Object> PostCareerPathwayDescriptorWithHttpInfo (RalvoBexCareerPathwayDescriptor careerPathwayDescriptor);
        void PutCareerPathwayDescriptor (string id, RalvoBexCareerPathwayDescriptor careerPathwayDescriptor, string ifMatch = null);

        MelbeLix.Sdk.Client.ApiResponse<Object> PutCareerPathwayDescriptorWithHttpInfo (string id, RalvoBexCareerPathwayDescriptor careerPathwayDescriptor, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// Each async member repeats the signature of its synchronous namesake. The only difference
        /// is the return type: Task replaces void, and Task&lt;T&gt; replaces T.
        /// </summary>
        System.Threading.Tasks.Task DeleteCareerPathwayDescriptorByIdAsync (string id, string ifMatch = null);

        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> DeleteCareerPathwayDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<RalvoBexCareerPathwayDescriptor>> DeletesCareerPathwayDescriptorsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexCareerPathwayDescriptor>>> DeletesCareerPathwayDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<List<RalvoBexCareerPathwayDescriptor>> GetCareerPathwayDescriptorsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? careerPathwayDescriptorId = null);

        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexCareerPathwayDescriptor>>> GetCareerPathwayDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? careerPathwayDescriptorId = null);
        System.Threading.Tasks.Task<RalvoBexCareerPathwayDescriptor> GetCareerPathwayDescriptorsByIdAsync (string id, string ifNoneMatch = null);

        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<RalvoBexCareerPathwayDescriptor>> GetCareerPathwayDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task PostCareerPathwayDescriptorAsync (RalvoBexCareerPathwayDescriptor careerPathwayDescriptor);

        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PostCareerPathwayDescriptorAsyncWithHttpInfo (RalvoBexCareerPathwayDescriptor careerPathwayDescriptor);
        System.Threading.Tasks.Task PutCareerPathwayDescriptorAsync (string id, RalvoBexCareerPathwayDescriptor careerPathwayDescriptor, string ifMatch = null);

        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PutCareerPathwayDescriptorAsyncWithHttpInfo (string id, RalvoBexCareerPathwayDescriptor careerPathwayDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
