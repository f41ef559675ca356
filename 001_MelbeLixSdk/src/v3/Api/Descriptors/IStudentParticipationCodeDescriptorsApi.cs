/*
 * Declares the operations available on student participation code descriptors, exchanged as
 * RalvoBexStudentParticipationCodeDescriptor models: delete by id, a list-returning Deletes call,
 * a filtered and paged listing, read by id, create and replace. Each operation appears four times
 * with the same parameters: as a blocking call returning the bare result, as one returning that
 * result wrapped in ApiResponse, and as Task-based forms of both. Code that depends on this
 * interface can be given any implementation, including a test double.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Descriptors;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Implementations must also supply the IApiAccessor members, in addition to the 24 declared
    /// here.
    /// </summary>
    public interface IStudentParticipationCodeDescriptorsApi : IApiAccessor
    {
        void DeleteStudentParticipationCodeDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// Use this form instead of the void one above when the caller needs the response wrapper.
        /// Its payload type is object because there is no model to return.
        /// </summary>
        ApiResponse<object> DeleteStudentParticipationCodeDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Takes no id yet returns a list of models. It shares offset, limit and the two
        /// change-version bounds with the Get listing, but it lacks that listing's totalCount flag
        /// and id filter.
        /// </summary>
        List<RalvoBexStudentParticipationCodeDescriptor> DeletesStudentParticipationCodeDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<RalvoBexStudentParticipationCodeDescriptor>> DeletesStudentParticipationCodeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// All filters are nullable and default to null, so a call with no arguments compiles. The
        /// id filter is an int, while the by-id calls take a string id, so the two identifiers are
        /// not interchangeable.
        /// </summary>
        List<RalvoBexStudentParticipationCodeDescriptor> GetStudentParticipationCodeDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? studentParticipationCodeDescriptorId = null);
        ApiResponse<List<RalvoBexStudentParticipationCodeDescriptor>> GetStudentParticipationCodeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? studentParticipationCodeDescriptorId = null);
        RalvoBexStudentParticipationCodeDescriptor GetStudentParticipationCodeDescriptorsById(string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexStudentParticipationCodeDescriptor> GetStudentParticipationCodeDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// Create passes only the model, while Put below passes the id separately. Neither returns
        /// a model.
        /// </summary>
        void PostStudentParticipationCodeDescriptor(RalvoBexStudentParticipationCodeDescriptor studentParticipationCodeDescriptor);
        ApiResponse<object> PostStudentParticipationCodeDescriptorWithHttpInfo(RalvoBexStudentParticipationCodeDescriptor studentParticipationCodeDescriptor);
        void PutStudentParticipationCodeDescriptor(string id, RalvoBexStudentParticipationCodeDescriptor studentParticipationCodeDescriptor, string ifMatch = null);
        ApiResponse<object> PutStudentParticipationCodeDescriptorWithHttpInfo(string id, RalvoBexStudentParticipationCodeDescriptor studentParticipationCodeDescriptor, string ifMatch = null);
        /// <summary>
        /// From here on, each declaration mirrors a blocking one above with identical parameters:
        /// it returns Task where that one returns void, and Task&lt;T&gt; where it returns T. In
        /// the wrapped names, Async comes before WithHttpInfo.
        /// </summary>
        Task DeleteStudentParticipationCodeDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<object>> DeleteStudentParticipationCodeDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<RalvoBexStudentParticipationCodeDescriptor>> DeletesStudentParticipationCodeDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        Task<ApiResponse<List<RalvoBexStudentParticipationCodeDescriptor>>> DeletesStudentParticipationCodeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        Task<List<RalvoBexStudentParticipationCodeDescriptor>> GetStudentParticipationCodeDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? studentParticipationCodeDescriptorId = null);
        Task<ApiResponse<List<RalvoBexStudentParticipationCodeDescriptor>>> GetStudentParticipationCodeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? studentParticipationCodeDescriptorId = null);
        Task<RalvoBexStudentParticipationCodeDescriptor> GetStudentParticipationCodeDescriptorsByIdAsync(string id, string ifNoneMatch = null);
        Task<ApiResponse<RalvoBexStudentParticipationCodeDescriptor>> GetStudentParticipationCodeDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        Task PostStudentParticipationCodeDescriptorAsync(RalvoBexStudentParticipationCodeDescriptor studentParticipationCodeDescriptor);
        Task<ApiResponse<object>> PostStudentParticipationCodeDescriptorAsyncWithHttpInfo(RalvoBexStudentParticipationCodeDescriptor studentParticipationCodeDescriptor);
        Task PutStudentParticipationCodeDescriptorAsync(string id, RalvoBexStudentParticipationCodeDescriptor studentParticipationCodeDescriptor, string ifMatch = null);
        Task<ApiResponse<object>> PutStudentParticipationCodeDescriptorAsyncWithHttpInfo(string id, RalvoBexStudentParticipationCodeDescriptor studentParticipationCodeDescriptor, string ifMatch = null);
    }
}
