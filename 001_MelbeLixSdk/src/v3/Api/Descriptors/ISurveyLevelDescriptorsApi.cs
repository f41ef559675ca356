/*
 * Gives callers a single abstraction over survey level descriptor records, typed as
 * RalvoBexSurveyLevelDescriptor. It covers delete by id, a Deletes listing, a paged and
 * change-version filtered listing, read by id, create and replace. Every operation is declared as
 * a blocking pair, one returning the bare result and one returning it wrapped in ApiResponse. A
 * matching awaitable pair with the same parameters follows later.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Descriptors;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Also requires the members of IApiAccessor from any implementation.
    /// </summary>
    public interface ISurveyLevelDescriptorsApi : IApiAccessor
    {
        void DeleteSurveyLevelDescriptorById(string id, string ifMatch = null);
        ApiResponse<object> DeleteSurveyLevelDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Returns models even though it is named Deletes. minChangeVersion and maxChangeVersion
        /// are separate nullable ints, so either bound can be given alone.
        /// </summary>
        List<RalvoBexSurveyLevelDescriptor> DeletesSurveyLevelDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<RalvoBexSurveyLevelDescriptor>> DeletesSurveyLevelDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Omitting offset and limit passes null for both. surveyLevelDescriptorId filters by an
        /// int, while the by-id calls take a string.
        /// </summary>
        List<RalvoBexSurveyLevelDescriptor> GetSurveyLevelDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? surveyLevelDescriptorId = null);
        ApiResponse<List<RalvoBexSurveyLevelDescriptor>> GetSurveyLevelDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? surveyLevelDescriptorId = null);
        /// <summary>
        /// ifNoneMatch is optional. The bare form returns the model alone, with no access to the
        /// response wrapper.
        /// </summary>
        RalvoBexSurveyLevelDescriptor GetSurveyLevelDescriptorsById(string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexSurveyLevelDescriptor> GetSurveyLevelDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        void PostSurveyLevelDescriptor(RalvoBexSurveyLevelDescriptor surveyLevelDescriptor);
        ApiResponse<object> PostSurveyLevelDescriptorWithHttpInfo(RalvoBexSurveyLevelDescriptor surveyLevelDescriptor);
        /// <summary>
        /// Returns void; PutSurveyLevelDescriptorWithHttpInfo on the next line returns
        /// ApiResponse&lt;object&gt; instead.
        /// </summary>
        void PutSurveyLevelDescriptor(string id, RalvoBexSurveyLevelDescriptor surveyLevelDescriptor, string ifMatch = null);
        ApiResponse<object> PutSurveyLevelDescriptorWithHttpInfo(string id, RalvoBexSurveyLevelDescriptor surveyLevelDescriptor, string ifMatch = null);
        Task DeleteSurveyLevelDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<object>> DeleteSurveyLevelDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<RalvoBexSurveyLevelDescriptor>> DeletesSurveyLevelDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        Task<ApiResponse<List<RalvoBexSurveyLevelDescriptor>>> DeletesSurveyLevelDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        Task<List<RalvoBexSurveyLevelDescriptor>> GetSurveyLevelDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? surveyLevelDescriptorId = null);
        Task<ApiResponse<List<RalvoBexSurveyLevelDescriptor>>> GetSurveyLevelDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? surveyLevelDescriptorId = null);
        Task<RalvoBexSurveyLevelDescriptor> GetSurveyLevelDescriptorsByIdAsync(string id, string ifNoneMatch = null);
        Task<ApiResponse<RalvoBexSurveyLevelDescriptor>> GetSurveyLevelDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        Task PostSurveyLevelDescriptorAsync(RalvoBexSurveyLevelDescriptor surveyLevelDescriptor);
        Task<ApiResponse<object>> PostSurveyLevelDescriptorAsyncWithHttpInfo(RalvoBexSurveyLevelDescriptor surveyLevelDescriptor);
        /// <summary>
        /// Awaitable form of the blocking Put. The Task carries no result, so use the WithHttpInfo
        /// variant below when the response is needed.
        /// </summary>
        Task PutSurveyLevelDescriptorAsync(string id, RalvoBexSurveyLevelDescriptor surveyLevelDescriptor, string ifMatch = null);
        Task<ApiResponse<object>> PutSurveyLevelDescriptorAsyncWithHttpInfo(string id, RalvoBexSurveyLevelDescriptor surveyLevelDescriptor, string ifMatch = null);
    }
}
