/*
 * Exposes the client operations for RalvoBexGraduationPlanTypeDescriptor records: delete one by
 * id, list deletions, query or fetch records, create, and replace. Each of the six operations has
 * a synchronous and a Task-based form, and each of those comes either returning the plain result
 * or wrapped in ApiResponse, for twenty-four declared members. IApiAccessor supplies any further
 * members. The interface keeps no state and imposes no ordering, and every implementer has to
 * provide all of its members, so changing a signature affects each implementation.
 */
using System;
using System.Collections.Generic;
using MelbeLix.Sdk.v3.Models.Descriptors;
using MelbeLix.Sdk.Client;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// The WithHttpInfo members return ApiResponse, using ApiResponse&lt;Object&gt; where the
    /// operation carries no model. Their plain siblings return void or an untyped Task in that
    /// case.
    /// </summary>
    public interface IGraduationPlanTypeDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Deletion is by string id, with ifMatch optional and null by default, so a one-argument
        /// call leaves it null. The async forms take no cancellation token.
        /// </summary>
        void DeleteGraduationPlanTypeDescriptorById (string id, string ifMatch = null);
        ApiResponse<Object> DeleteGraduationPlanTypeDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task DeleteGraduationPlanTypeDescriptorByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteGraduationPlanTypeDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Returns a list rather than nothing. It pages with offset and limit and narrows by a
        /// minChangeVersion to maxChangeVersion range, all nullable ints defaulting to null.
        /// </summary>
        List<RalvoBexGraduationPlanTypeDescriptor> DeletesGraduationPlanTypeDescriptors (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<RalvoBexGraduationPlanTypeDescriptor>> DeletesGraduationPlanTypeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<List<RalvoBexGraduationPlanTypeDescriptor>> DeletesGraduationPlanTypeDescriptorsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexGraduationPlanTypeDescriptor>>> DeletesGraduationPlanTypeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Takes the four paging and change-version filters, then totalCount as a nullable bool and
        /// graduationPlanTypeDescriptorId as a nullable int. That last filter is an int even though
        /// single-record members identify records by a string id.
        /// </summary>
        List<RalvoBexGraduationPlanTypeDescriptor> GetGraduationPlanTypeDescriptors (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? graduationPlanTypeDescriptorId = null);
        ApiResponse<List<RalvoBexGraduationPlanTypeDescriptor>> GetGraduationPlanTypeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? graduationPlanTypeDescriptorId = null);
        System.Threading.Tasks.Task<List<RalvoBexGraduationPlanTypeDescriptor>> GetGraduationPlanTypeDescriptorsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? graduationPlanTypeDescriptorId = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexGraduationPlanTypeDescriptor>>> GetGraduationPlanTypeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? graduationPlanTypeDescriptorId = null);
        /// <summary>
        /// Returns one descriptor, not a list, looked up by string id. The optional ifNoneMatch
        /// argument defaults to null.
        /// </summary>
        RalvoBexGraduationPlanTypeDescriptor GetGraduationPlanTypeDescriptorsById (string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexGraduationPlanTypeDescriptor> GetGraduationPlanTypeDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task<RalvoBexGraduationPlanTypeDescriptor> GetGraduationPlanTypeDescriptorsByIdAsync (string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexGraduationPlanTypeDescriptor>> GetGraduationPlanTypeDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null);
        /// <summary>
        /// Creation passes the model alone, with no id or ifMatch. The plain and Async forms return
        /// no value.
        /// </summary>
        void PostGraduationPlanTypeDescriptor (RalvoBexGraduationPlanTypeDescriptor graduationPlanTypeDescriptor);
        ApiResponse<Object> PostGraduationPlanTypeDescriptorWithHttpInfo (RalvoBexGraduationPlanTypeDescriptor graduationPlanTypeDescriptor);
        System.Threading.Tasks.Task PostGraduationPlanTypeDescriptorAsync (RalvoBexGraduationPlanTypeDescriptor graduationPlanTypeDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostGraduationPlanTypeDescriptorAsyncWithHttpInfo (RalvoBexGraduationPlanTypeDescriptor graduationPlanTypeDescriptor);
        /// <summary>
        /// Replacement requires the string id and the complete model, followed by an optional
        /// ifMatch defaulting to null. This id, body, ifMatch order holds in every variant.
        /// </summary>
        void PutGraduationPlanTypeDescriptor (string id, RalvoBexGraduationPlanTypeDescriptor graduationPlanTypeDescriptor, string ifMatch = null);
        ApiResponse<Object> PutGraduationPlanTypeDescriptorWithHttpInfo (string id, RalvoBexGraduationPlanTypeDescriptor graduationPlanTypeDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task PutGraduationPlanTypeDescriptorAsync (string id, RalvoBexGraduationPlanTypeDescriptor graduationPlanTypeDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutGraduationPlanTypeDescriptorAsyncWithHttpInfo (string id, RalvoBexGraduationPlanTypeDescriptor graduationPlanTypeDescriptor, string ifMatch = null);
    }
}
