/*
 * Declares the client contract for RalvoBexInterventionEffectivenessRatingDescriptor records,
 * covering six operations: delete by id, list through Deletes, list through Get, fetch by id,
 * create and replace. Each operation has four members: a blocking call, a blocking WithHttpInfo
 * call that returns an ApiResponse wrapper, and Task-returning async versions of both with the
 * same parameters. The result is 24 members that share no declared state and require no call
 * order. The interface also inherits IApiAccessor.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Descriptors;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Any implementer must also satisfy IApiAccessor, so an instance of this interface can be
    /// passed wherever that base contract is expected.
    /// </summary>
    public interface IInterventionEffectivenessRatingDescriptorsApi : IApiAccessor
    {

        /// <summary>
        /// Deletes by string id and returns void. ifMatch defaults to null, so callers may omit it;
        /// its name follows the HTTP If-Match precondition header.
        /// </summary>
        void DeleteInterventionEffectivenessRatingDescriptorById(string id, string ifMatch = null);

        /// <summary>
        /// Takes the same arguments as the plain delete but returns ApiResponse&lt;object&gt;,
        /// because there is no typed body to give back.
        /// </summary>
        ApiResponse<object> DeleteInterventionEffectivenessRatingDescriptorByIdWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// Returns a list of models. It accepts only paging and change-version bounds, while the
        /// Get list also takes totalCount and an id filter. All four parameters are nullable, so a
        /// named call such as limit: 25 passes null for the other three.
        /// </summary>
        List<RalvoBexInterventionEffectivenessRatingDescriptor> DeletesInterventionEffectivenessRatingDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        ApiResponse<List<RalvoBexInterventionEffectivenessRatingDescriptor>> DeletesInterventionEffectivenessRatingDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// The id filter here is int?, while the ById members take a string id, so a value taken
        /// from one cannot be handed to the other without conversion.
        /// </summary>
        List<RalvoBexInterventionEffectivenessRatingDescriptor> GetInterventionEffectivenessRatingDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? interventionEffectivenessRatingDescriptorId = null);

        ApiResponse<List<RalvoBexInterventionEffectivenessRatingDescriptor>> GetInterventionEffectivenessRatingDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? interventionEffectivenessRatingDescriptorId = null);

        /// <summary>
        /// Returns a single model. ifNoneMatch mirrors ifMatch on the write members and may also be
        /// left null.
        /// </summary>
        RalvoBexInterventionEffectivenessRatingDescriptor GetInterventionEffectivenessRatingDescriptorsById(string id, string ifNoneMatch = null);

        ApiResponse<RalvoBexInterventionEffectivenessRatingDescriptor> GetInterventionEffectivenessRatingDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);

        /// <summary>
        /// Creating takes only the model, with no id or ifMatch, and returns nothing. A caller that
        /// needs response details must use the WithHttpInfo form.
        /// </summary>
        void PostInterventionEffectivenessRatingDescriptor(RalvoBexInterventionEffectivenessRatingDescriptor interventionEffectivenessRatingDescriptor);

        ApiResponse<object> PostInterventionEffectivenessRatingDescriptorWithHttpInfo(RalvoBexInterventionEffectivenessRatingDescriptor interventionEffectivenessRatingDescriptor);

        /// <summary>
        /// Replacing requires both the string id and a full model; ifMatch stays optional, as it is
        /// on delete.
        /// </summary>
        void PutInterventionEffectivenessRatingDescriptor(string id, RalvoBexInterventionEffectivenessRatingDescriptor interventionEffectivenessRatingDescriptor, string ifMatch = null);

        ApiResponse<object> PutInterventionEffectivenessRatingDescriptorWithHttpInfo(string id, RalvoBexInterventionEffectivenessRatingDescriptor interventionEffectivenessRatingDescriptor, string ifMatch = null);

        /// <summary>
        /// The async members repeat the sync ones one for one: a plain Task replaces void, and
        /// Task&lt;T&gt; wraps every other return type.
        /// </summary>
        Task DeleteInterventionEffectivenessRatingDescriptorByIdAsync(string id, string ifMatch = null);

        /// <summary>
        /// In these names Async comes before WithHttpInfo, which matters when searching for the
        /// wrapper-returning async calls.
        /// </summary>
        Task<ApiResponse<object>> DeleteInterventionEffectivenessRatingDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        Task<List<RalvoBexInterventionEffectivenessRatingDescriptor>> DeletesInterventionEffectivenessRatingDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        Task<ApiResponse<List<RalvoBexInterventionEffectivenessRatingDescriptor>>> DeletesInterventionEffectivenessRatingDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        Task<List<RalvoBexInterventionEffectivenessRatingDescriptor>> GetInterventionEffectivenessRatingDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? interventionEffectivenessRatingDescriptorId = null);

        Task<ApiResponse<List<RalvoBexInterventionEffectivenessRatingDescriptor>>> GetInterventionEffectivenessRatingDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? interventionEffectivenessRatingDescriptorId = null);

        Task<RalvoBexInterventionEffectivenessRatingDescriptor> GetInterventionEffectivenessRatingDescriptorsByIdAsync(string id, string ifNoneMatch = null);

        Task<ApiResponse<RalvoBexInterventionEffectivenessRatingDescriptor>> GetInterventionEffectivenessRatingDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);

        Task PostInterventionEffectivenessRatingDescriptorAsync(RalvoBexInterventionEffectivenessRatingDescriptor interventionEffectivenessRatingDescriptor);

        Task<ApiResponse<object>> PostInterventionEffectivenessRatingDescriptorAsyncWithHttpInfo(RalvoBexInterventionEffectivenessRatingDescriptor interventionEffectivenessRatingDescriptor);

        Task PutInterventionEffectivenessRatingDescriptorAsync(string id, RalvoBexInterventionEffectivenessRatingDescriptor interventionEffectivenessRatingDescriptor, string ifMatch = null);

        Task<ApiResponse<object>> PutInterventionEffectivenessRatingDescriptorAsyncWithHttpInfo(string id, RalvoBexInterventionEffectivenessRatingDescriptor interventionEffectivenessRatingDescriptor, string ifMatch = null);
    }

}
