/*
 * Exposes, as an interface only, the calls a client makes against the
 * RalvoBexTitleIPartASchoolDesignationDescriptor resource. These are delete one, read the
 * deletions feed, list, read one, create and replace. Each call is repeated four times so callers
 * can choose between synchronous or Task-based execution and between receiving just the payload or
 * an ApiResponse around it. Nothing here carries state between calls; behaviour lives entirely in
 * the implementing class.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Descriptors;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Derives from IApiAccessor, so any implementation also carries that interface's members
    /// alongside the ones declared here.
    /// </summary>
    public interface ITitleIPartASchoolDesignationDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Takes the resource id as a string and an optional ifMatch string. Leaving ifMatch out is
        /// the same as passing null.
        /// </summary>
        void DeleteTitleIPartASchoolDesignationDescriptorById (string id, string ifMatch = null);
        ApiResponse<Object> DeleteTitleIPartASchoolDesignationDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Returns a non-generic Task, so awaiting it yields no value. Use the AsyncWithHttpInfo
        /// form to get the ApiResponse.
        /// </summary>
        System.Threading.Tasks.Task DeleteTitleIPartASchoolDesignationDescriptorByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteTitleIPartASchoolDesignationDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Unlike the list call, this signature ends after maxChangeVersion, so totalCount and the
        /// id filter cannot be passed here. Offset and limit page the returned model list.
        /// </summary>
        List<RalvoBexTitleIPartASchoolDesignationDescriptor> DeletesTitleIPartASchoolDesignationDescriptors (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<RalvoBexTitleIPartASchoolDesignationDescriptor>> DeletesTitleIPartASchoolDesignationDescriptorsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<List<RalvoBexTitleIPartASchoolDesignationDescriptor>> DeletesTitleIPartASchoolDesignationDescriptorsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexTitleIPartASchoolDesignationDescriptor>>> DeletesTitleIPartASchoolDesignationDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// The six optional parameters are nullable value types. For instance, totalCount: true
        /// with offset: 0 and limit: 10 sets those three and leaves minChangeVersion,
        /// maxChangeVersion and the id filter at null.
        /// </summary>
        List<RalvoBexTitleIPartASchoolDesignationDescriptor> GetTitleIPartASchoolDesignationDescriptors (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? titleIPartASchoolDesignationDescriptorId = null);
        ApiResponse<List<RalvoBexTitleIPartASchoolDesignationDescriptor>> GetTitleIPartASchoolDesignationDescriptorsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? titleIPartASchoolDesignationDescriptorId = null);
        System.Threading.Tasks.Task<List<RalvoBexTitleIPartASchoolDesignationDescriptor>> GetTitleIPartASchoolDesignationDescriptorsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? titleIPartASchoolDesignationDescriptorId = null);
        /// <summary>
        /// Wraps the same List&lt;RalvoBexTitleIPartASchoolDesignationDescriptor&gt; as the plain
        /// list call inside ApiResponse and then inside Task, so the payload is reached through the
        /// awaited response.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexTitleIPartASchoolDesignationDescriptor>>> GetTitleIPartASchoolDesignationDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? titleIPartASchoolDesignationDescriptorId = null);
        /// <summary>
        /// Reads a single model by string id. ifNoneMatch is optional and defaults to null.
        /// </summary>
        RalvoBexTitleIPartASchoolDesignationDescriptor GetTitleIPartASchoolDesignationDescriptorsById (string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexTitleIPartASchoolDesignationDescriptor> GetTitleIPartASchoolDesignationDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task<RalvoBexTitleIPartASchoolDesignationDescriptor> GetTitleIPartASchoolDesignationDescriptorsByIdAsync (string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexTitleIPartASchoolDesignationDescriptor>> GetTitleIPartASchoolDesignationDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null);
        /// <summary>
        /// The create call receives only the model. With no id parameter, any identifier can travel
        /// only inside the model.
        /// </summary>
        void PostTitleIPartASchoolDesignationDescriptor (RalvoBexTitleIPartASchoolDesignationDescriptor titleIPartASchoolDesignationDescriptor);
        ApiResponse<Object> PostTitleIPartASchoolDesignationDescriptorWithHttpInfo (RalvoBexTitleIPartASchoolDesignationDescriptor titleIPartASchoolDesignationDescriptor);
        System.Threading.Tasks.Task PostTitleIPartASchoolDesignationDescriptorAsync (RalvoBexTitleIPartASchoolDesignationDescriptor titleIPartASchoolDesignationDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostTitleIPartASchoolDesignationDescriptorAsyncWithHttpInfo (RalvoBexTitleIPartASchoolDesignationDescriptor titleIPartASchoolDesignationDescriptor);
        /// <summary>
        /// Replacing a resource requires the string id and the model. ifMatch follows them and may
        /// be left null; reordering these three would silently shift positional string arguments.
        /// </summary>
        void PutTitleIPartASchoolDesignationDescriptor (string id, RalvoBexTitleIPartASchoolDesignationDescriptor titleIPartASchoolDesignationDescriptor, string ifMatch = null);
        ApiResponse<Object> PutTitleIPartASchoolDesignationDescriptorWithHttpInfo (string id, RalvoBexTitleIPartASchoolDesignationDescriptor titleIPartASchoolDesignationDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task PutTitleIPartASchoolDesignationDescriptorAsync (string id, RalvoBexTitleIPartASchoolDesignationDescriptor titleIPartASchoolDesignationDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutTitleIPartASchoolDesignationDescriptorAsyncWithHttpInfo (string id, RalvoBexTitleIPartASchoolDesignationDescriptor titleIPartASchoolDesignationDescriptor, string ifMatch = null);
    }
}
