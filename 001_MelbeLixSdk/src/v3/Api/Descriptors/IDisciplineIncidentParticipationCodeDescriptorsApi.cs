/*
 * Declares the client contract for discipline-incident participation code descriptors: delete by
 * id, a paged "Deletes" listing, a paged and filterable listing, read by id, create, and update by
 * id. Each operation appears in the synchronous region and again in the asynchronous region. In
 * each region it has two forms: a plain one that returns the model, a list of models or nothing,
 * and a WithHttpInfo one that returns ApiResponse in place of the bare value.
 * RalvoBexDisciplineIncidentParticipationCodeDescriptor is the only model type passed in or
 * returned, and implementers must also satisfy IApiAccessor, which this interface extends.
 */
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Descriptors;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// An implementation has to provide all twenty-four members below. None of them has a body
    /// here, so a class cannot implement only the synchronous or only the asynchronous half.
    /// </summary>
    public interface IDisciplineIncidentParticipationCodeDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations

        /// <summary>
        /// The void form gives the caller nothing back. When the caller needs what the call
        /// returned, use the WithHttpInfo form on the next member, which returns
        /// ApiResponse&lt;object&gt; for the same delete. ifMatch defaults to null, so callers may
        /// omit it.
        /// </summary>
        void DeleteDisciplineIncidentParticipationCodeDescriptorById(string id, string ifMatch = null);

        ApiResponse<object> DeleteDisciplineIncidentParticipationCodeDescriptorByIdWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// Takes offset, limit and a minChangeVersion/maxChangeVersion window, each a nullable int
        /// that defaults to null, so any subset may be passed. Unlike the Get listing, it has
        /// neither totalCount nor a descriptor id filter, yet it returns a list of the same model
        /// type.
        /// </summary>
        List<RalvoBexDisciplineIncidentParticipationCodeDescriptor> DeletesDisciplineIncidentParticipationCodeDescriptors(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?));

        ApiResponse<List<RalvoBexDisciplineIncidentParticipationCodeDescriptor>> DeletesDisciplineIncidentParticipationCodeDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?));

        /// <summary>
        /// All six filters are optional and default to null. For example, a call with only offset:
        /// 50 and limit: 25 leaves both change-version bounds, totalCount and
        /// disciplineIncidentParticipationCodeDescriptorId unset.
        /// </summary>
        List<RalvoBexDisciplineIncidentParticipationCodeDescriptor> GetDisciplineIncidentParticipationCodeDescriptors(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?), bool? totalCount = default(bool?), int? disciplineIncidentParticipationCodeDescriptorId = default(int?));

        ApiResponse<List<RalvoBexDisciplineIncidentParticipationCodeDescriptor>> GetDisciplineIncidentParticipationCodeDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?), bool? totalCount = default(bool?), int? disciplineIncidentParticipationCodeDescriptorId = default(int?));

        /// <summary>
        /// The id here is a string, while the listing's descriptor id filter is an int, so the two
        /// parameters are not interchangeable as typed. ifNoneMatch defaults to null.
        /// </summary>
        RalvoBexDisciplineIncidentParticipationCodeDescriptor GetDisciplineIncidentParticipationCodeDescriptorsById(string id, string ifNoneMatch = null);

        ApiResponse<RalvoBexDisciplineIncidentParticipationCodeDescriptor> GetDisciplineIncidentParticipationCodeDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);

        /// <summary>
        /// Create takes only the model, with no id or ifMatch. Put below takes a separate string
        /// id, then the model, then an optional ifMatch.
        /// </summary>
        void PostDisciplineIncidentParticipationCodeDescriptor(RalvoBexDisciplineIncidentParticipationCodeDescriptor disciplineIncidentParticipationCodeDescriptor);

        ApiResponse<object> PostDisciplineIncidentParticipationCodeDescriptorWithHttpInfo(RalvoBexDisciplineIncidentParticipationCodeDescriptor disciplineIncidentParticipationCodeDescriptor);

        void PutDisciplineIncidentParticipationCodeDescriptor(string id, RalvoBexDisciplineIncidentParticipationCodeDescriptor disciplineIncidentParticipationCodeDescriptor, string ifMatch = null);

        ApiResponse<object> PutDisciplineIncidentParticipationCodeDescriptorWithHttpInfo(string id, RalvoBexDisciplineIncidentParticipationCodeDescriptor disciplineIncidentParticipationCodeDescriptor, string ifMatch = null);
        #endregion Synchronous Operations

        #region Asynchronous Operations

        /// <summary>
        /// Each asynchronous member mirrors the synchronous member whose name lacks "Async", with
        /// identical parameters and defaults. void becomes Task, and a return type T becomes
        /// Task&lt;T&gt;.
        /// </summary>
        Task DeleteDisciplineIncidentParticipationCodeDescriptorByIdAsync(string id, string ifMatch = null);

        Task<ApiResponse<object>> DeleteDisciplineIncidentParticipationCodeDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        Task<List<RalvoBexDisciplineIncidentParticipationCodeDescriptor>> DeletesDisciplineIncidentParticipationCodeDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?));

        Task<ApiResponse<List<RalvoBexDisciplineIncidentParticipationCodeDescriptor>>> DeletesDisciplineIncidentParticipationCodeDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?));

        Task<List<RalvoBexDisciplineIncidentParticipationCodeDescriptor>> GetDisciplineIncidentParticipationCodeDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?), bool? totalCount = default(bool?), int? disciplineIncidentParticipationCodeDescriptorId = default(int?));

        Task<ApiResponse<List<RalvoBexDisciplineIncidentParticipationCodeDescriptor>>> GetDisciplineIncidentParticipationCodeDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?), bool? totalCount = default(bool?), int? disciplineIncidentParticipationCodeDescriptorId = default(int?));

        Task<RalvoBexDisciplineIncidentParticipationCodeDescriptor> GetDisciplineIncidentParticipationCodeDescriptorsByIdAsync(string id, string ifNoneMatch = null);

        /// <summary>
        /// Here ApiResponse is wrapped in Task, so awaiting the call yields the ApiResponse rather
        /// than the model itself.
        /// </summary>
        Task<ApiResponse<RalvoBexDisciplineIncidentParticipationCodeDescriptor>> GetDisciplineIncidentParticipationCodeDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);

        Task PostDisciplineIncidentParticipationCodeDescriptorAsync(RalvoBexDisciplineIncidentParticipationCodeDescriptor disciplineIncidentParticipationCodeDescriptor);

        Task<ApiResponse<object>> PostDisciplineIncidentParticipationCodeDescriptorAsyncWithHttpInfo(RalvoBexDisciplineIncidentParticipationCodeDescriptor disciplineIncidentParticipationCodeDescriptor);

        Task PutDisciplineIncidentParticipationCodeDescriptorAsync(string id, RalvoBexDisciplineIncidentParticipationCodeDescriptor disciplineIncidentParticipationCodeDescriptor, string ifMatch = null);

        /// <summary>
        /// Parameter order matches the synchronous Put: id first, then the model, then the optional
        /// ifMatch. Positional callers can switch between the two without reordering arguments.
        /// </summary>
        Task<ApiResponse<object>> PutDisciplineIncidentParticipationCodeDescriptorAsyncWithHttpInfo(string id, RalvoBexDisciplineIncidentParticipationCodeDescriptor disciplineIncidentParticipationCodeDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
