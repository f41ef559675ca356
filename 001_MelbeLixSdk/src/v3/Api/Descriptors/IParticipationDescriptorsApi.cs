/*
 * Lists the client calls for RalvoBexParticipationDescriptor resources: delete, Deletes listing,
 * listing, get by id, post and put. Each call has a plain form and a WithHttpInfo form, in both
 * blocking and Task-returning versions, and all four forms share identical parameters. Lists come
 * back as List of the model, single reads as the model, and calls that return nothing give
 * ApiResponse<object> in their wrapped forms. No fields or ordering rules live in the interface,
 * and IApiAccessor contributes its own members.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Descriptors;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// The member pattern matches the other descriptor APIs, with only the model type and the id
    /// filter name changed.
    /// </summary>
    public interface IParticipationDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// The id comes first as a string, and the optional ifMatch follows with a default of null.
        /// </summary>
        void DeleteParticipationDescriptorById(string id, string ifMatch = null);

        ApiResponse<object> DeleteParticipationDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        List<RalvoBexParticipationDescriptor> DeletesParticipationDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        ApiResponse<List<RalvoBexParticipationDescriptor>> DeletesParticipationDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// The participationDescriptorId filter is a nullable int, unlike the string id used by the
        /// delete, get and put members.
        /// </summary>
        List<RalvoBexParticipationDescriptor> GetParticipationDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? participationDescriptorId = null);

        ApiResponse<List<RalvoBexParticipationDescriptor>> GetParticipationDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? participationDescriptorId = null);
        /// <summary>
        /// Returns one model instead of a list, and ifNoneMatch may be left out.
        /// </summary>
        RalvoBexParticipationDescriptor GetParticipationDescriptorsById(string id, string ifNoneMatch = null);

        ApiResponse<RalvoBexParticipationDescriptor> GetParticipationDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        void PostParticipationDescriptor(RalvoBexParticipationDescriptor participationDescriptor);

        ApiResponse<object> PostParticipationDescriptorWithHttpInfo(RalvoBexParticipationDescriptor participationDescriptor);
        /// <summary>
        /// Put is the only member whose arguments are an id, the model and ifMatch together.
        /// </summary>
        void PutParticipationDescriptor(string id, RalvoBexParticipationDescriptor participationDescriptor, string ifMatch = null);

        ApiResponse<object> PutParticipationDescriptorWithHttpInfo(string id, RalvoBexParticipationDescriptor participationDescriptor, string ifMatch = null);

        /// <summary>
        /// The async delete returns a plain Task, since the blocking version is void.
        /// </summary>
        Task DeleteParticipationDescriptorByIdAsync(string id, string ifMatch = null);

        Task<ApiResponse<object>> DeleteParticipationDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<RalvoBexParticipationDescriptor>> DeletesParticipationDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        Task<ApiResponse<List<RalvoBexParticipationDescriptor>>> DeletesParticipationDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        Task<List<RalvoBexParticipationDescriptor>> GetParticipationDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? participationDescriptorId = null);

        /// <summary>
        /// Gives the listing result inside ApiResponse; its parameter list matches
        /// GetParticipationDescriptors.
        /// </summary>
        Task<ApiResponse<List<RalvoBexParticipationDescriptor>>> GetParticipationDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? participationDescriptorId = null);
        Task<RalvoBexParticipationDescriptor> GetParticipationDescriptorsByIdAsync(string id, string ifNoneMatch = null);

        Task<ApiResponse<RalvoBexParticipationDescriptor>> GetParticipationDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        Task PostParticipationDescriptorAsync(RalvoBexParticipationDescriptor participationDescriptor);

        Task<ApiResponse<object>> PostParticipationDescriptorAsyncWithHttpInfo(RalvoBexParticipationDescriptor participationDescriptor);
        /// <summary>
        /// The async put leaves ifMatch optional, as the blocking put does.
        /// </summary>
        Task PutParticipationDescriptorAsync(string id, RalvoBexParticipationDescriptor participationDescriptor, string ifMatch = null);

        Task<ApiResponse<object>> PutParticipationDescriptorAsyncWithHttpInfo(string id, RalvoBexParticipationDescriptor participationDescriptor, string ifMatch = null);
    }
}
