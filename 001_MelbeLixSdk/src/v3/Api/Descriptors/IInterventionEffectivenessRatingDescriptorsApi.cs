/*
 * Declares the operations a client exposes on RalvoBexInterventionEffectivenessRatingDescriptor
 * values: delete by id, a Deletes listing, a filtered listing, fetch by id, create, and update by
 * id. Each operation appears in four shapes: a synchronous call returning just the payload, a
 * WithHttpInfo call returning it inside ApiResponse, and Task-returning Async forms of both with
 * identical parameters. The interface keeps no state and sets no call order, so how each argument
 * is used rests with the implementing class. Because it extends IApiAccessor, an implementer must
 * satisfy that interface's members as well.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Descriptors;
using Newtonsoft.Json;
using RestSharp.Serializers;
using RestSharpMethod = RestSharp.Method;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Members are grouped as twelve synchronous declarations followed by twelve asynchronous ones
    /// in the same order, so adding an operation means adding four matching declarations.
    /// </summary>
    public interface IInterventionEffectivenessRatingDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Returns nothing, so a caller that needs more than completion uses the WithHttpInfo
        /// variant, whose payload type is object because the plain call has no result.
        /// </summary>
        void DeleteInterventionEffectivenessRatingDescriptorById(string id, string ifMatch = null);
        ApiResponse<object> DeleteInterventionEffectivenessRatingDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Accepts only paging and change-version bounds, without the totalCount flag or id filter
        /// of the Get listing, yet returns the same element type. Every argument is int? defaulting
        /// to null, so an implementation can tell an omitted value from 0.
        /// </summary>
        List<RalvoBexInterventionEffectivenessRatingDescriptor> DeletesInterventionEffectivenessRatingDescriptors(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?));
        ApiResponse<List<RalvoBexInterventionEffectivenessRatingDescriptor>> DeletesInterventionEffectivenessRatingDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?));
        /// <summary>
        /// The id filter here is an int?, while the ById members take a string id, so the two
        /// identifiers are different types and need conversion to move between them.
        /// </summary>
        List<RalvoBexInterventionEffectivenessRatingDescriptor> GetInterventionEffectivenessRatingDescriptors(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?), bool? totalCount = default(bool?), int? interventionEffectivenessRatingDescriptorId = default(int?));
        ApiResponse<List<RalvoBexInterventionEffectivenessRatingDescriptor>> GetInterventionEffectivenessRatingDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?), bool? totalCount = default(bool?), int? interventionEffectivenessRatingDescriptorId = default(int?));
        /// <summary>
        /// Unlike the delete and put members, which take ifMatch, this single-item read takes
        /// ifNoneMatch; both default to null and can be omitted.
        /// </summary>
        RalvoBexInterventionEffectivenessRatingDescriptor GetInterventionEffectivenessRatingDescriptorsById(string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexInterventionEffectivenessRatingDescriptor> GetInterventionEffectivenessRatingDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// Creation takes the model alone, with no id or ifMatch, whereas Put needs both an id and
        /// the model.
        /// </summary>
        void PostInterventionEffectivenessRatingDescriptor(RalvoBexInterventionEffectivenessRatingDescriptor interventionEffectivenessRatingDescriptor);
        ApiResponse<object> PostInterventionEffectivenessRatingDescriptorWithHttpInfo(RalvoBexInterventionEffectivenessRatingDescriptor interventionEffectivenessRatingDescriptor);
        /// <summary>
        /// The optional ifMatch comes last, so a call with just the id and the model compiles.
        /// </summary>
        void PutInterventionEffectivenessRatingDescriptor(string id, RalvoBexInterventionEffectivenessRatingDescriptor interventionEffectivenessRatingDescriptor, string ifMatch = null);
        ApiResponse<object> PutInterventionEffectivenessRatingDescriptorWithHttpInfo(string id, RalvoBexInterventionEffectivenessRatingDescriptor interventionEffectivenessRatingDescriptor, string ifMatch = null);

        /// <summary>
        /// The async members repeat the synchronous signatures exactly, wrapping each result in
        /// Task or Task&lt;T&gt;; a void operation becomes a plain Task.
        /// </summary>
        Task DeleteInterventionEffectivenessRatingDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<object>> DeleteInterventionEffectivenessRatingDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<RalvoBexInterventionEffectivenessRatingDescriptor>> DeletesInterventionEffectivenessRatingDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?));
        Task<ApiResponse<List<RalvoBexInterventionEffectivenessRatingDescriptor>>> DeletesInterventionEffectivenessRatingDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?));
        Task<List<RalvoBexInterventionEffectivenessRatingDescriptor>> GetInterventionEffectivenessRatingDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?), bool? totalCount = default(bool?), int? interventionEffectivenessRatingDescriptorId = default(int?));
        Task<ApiResponse<List<RalvoBexInterventionEffectivenessRatingDescriptor>>> GetInterventionEffectivenessRatingDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?), bool? totalCount = default(bool?), int? interventionEffectivenessRatingDescriptorId = default(int?));
        Task<RalvoBexInterventionEffectivenessRatingDescriptor> GetInterventionEffectivenessRatingDescriptorsByIdAsync(string id, string ifNoneMatch = null);
        Task<ApiResponse<RalvoBexInterventionEffectivenessRatingDescriptor>> GetInterventionEffectivenessRatingDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// As with the synchronous Post, the async create takes only the model, while its update
        /// partner below adds an id and an optional ifMatch.
        /// </summary>
        Task PostInterventionEffectivenessRatingDescriptorAsync(RalvoBexInterventionEffectivenessRatingDescriptor interventionEffectivenessRatingDescriptor);
        Task<ApiResponse<object>> PostInterventionEffectivenessRatingDescriptorAsyncWithHttpInfo(RalvoBexInterventionEffectivenessRatingDescriptor interventionEffectivenessRatingDescriptor);
        Task PutInterventionEffectivenessRatingDescriptorAsync(string id, RalvoBexInterventionEffectivenessRatingDescriptor interventionEffectivenessRatingDescriptor, string ifMatch = null);
        Task<ApiResponse<object>> PutInterventionEffectivenessRatingDescriptorAsyncWithHttpInfo(string id, RalvoBexInterventionEffectivenessRatingDescriptor interventionEffectivenessRatingDescriptor, string ifMatch = null);
    }
}
