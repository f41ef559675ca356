/*
 * Declares the client contract for post-secondary institution level descriptors as an interface
 * that extends IApiAccessor. Each call comes in a plain form and a WithHttpInfo form that returns
 * the same result wrapped in ApiResponse, and all fourteen synchronous members are repeated as
 * Task-returning Async members. The calls cover delete by id, two change-tracking list reads, a
 * filtered list read, a read by id, create and replace. Every list read takes the same nullable
 * paging, change-version, totalCount and snapshotIdentifier arguments, all defaulting to null, so
 * a caller can name only the ones it needs. An implementer must supply all twenty-eight members.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Descriptors;

namespace MelbeLix.Sdk.v6.Api.Descriptors
{
    /// <summary>
    /// Represents a collection of functions to interact with the post-secondary institution level descriptor endpoints
    /// </summary>
    public interface IPostSecondaryInstitutionLevelDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Takes the resource id as a string, with ifMatch optional, and returns nothing.
        /// </summary>
        void DeletePostSecondaryInstitutionLevelDescriptorById(string id, string ifMatch = null);

        /// <summary>
        /// Takes the same arguments as the void delete but returns ApiResponse&lt;object&gt;, so
        /// the caller gets a wrapper back where the plain form gives none.
        /// </summary>
        ApiResponse<object> DeletePostSecondaryInstitutionLevelDescriptorByIdWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// Returns TrackedChanges delete entries rather than descriptor models. Offset and limit
        /// are int? and the change-version bounds are long?, so passing null stays distinct from
        /// passing zero.
        /// </summary>
        List<TrackedChangesRalvoBexPostSecondaryInstitutionLevelDescriptorDelete> DeletesPostSecondaryInstitutionLevelDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Takes the same six arguments as the plain Deletes read, but its list comes inside
        /// ApiResponse.
        /// </summary>
        ApiResponse<List<TrackedChangesRalvoBexPostSecondaryInstitutionLevelDescriptorDelete>> DeletesPostSecondaryInstitutionLevelDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// This is the only list read with a seventh argument, the int?
        /// postSecondaryInstitutionLevelDescriptorId filter. It sits before snapshotIdentifier, so
        /// a positional caller moving from the six-argument Deletes or KeyChanges reads must shift
        /// snapshotIdentifier one place right.
        /// </summary>
        List<RalvoBexPostSecondaryInstitutionLevelDescriptor> GetPostSecondaryInstitutionLevelDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? postSecondaryInstitutionLevelDescriptorId = null, string snapshotIdentifier = null);

        ApiResponse<List<RalvoBexPostSecondaryInstitutionLevelDescriptor>> GetPostSecondaryInstitutionLevelDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? postSecondaryInstitutionLevelDescriptorId = null, string snapshotIdentifier = null);

        /// <summary>
        /// Looks up by the string id, not by the int? filter of the list read. Both ifNoneMatch and
        /// snapshotIdentifier are optional.
        /// </summary>
        RalvoBexPostSecondaryInstitutionLevelDescriptor GetPostSecondaryInstitutionLevelDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        ApiResponse<RalvoBexPostSecondaryInstitutionLevelDescriptor> GetPostSecondaryInstitutionLevelDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Takes the same six filters, in the same order, as the Deletes read but returns KeyChange
        /// entries.
        /// </summary>
        List<TrackedChangesRalvoBexPostSecondaryInstitutionLevelDescriptorKeyChange> KeyChangesPostSecondaryInstitutionLevelDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        ApiResponse<List<TrackedChangesRalvoBexPostSecondaryInstitutionLevelDescriptorKeyChange>> KeyChangesPostSecondaryInstitutionLevelDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// The create call takes only the model, with no id and no ifMatch, unlike Put.
        /// </summary>
        void PostPostSecondaryInstitutionLevelDescriptor(RalvoBexPostSecondaryInstitutionLevelDescriptor postSecondaryInstitutionLevelDescriptor);

        ApiResponse<object> PostPostSecondaryInstitutionLevelDescriptorWithHttpInfo(RalvoBexPostSecondaryInstitutionLevelDescriptor postSecondaryInstitutionLevelDescriptor);

        /// <summary>
        /// The replace call needs both the string id and the full model. The optional ifMatch comes
        /// last.
        /// </summary>
        void PutPostSecondaryInstitutionLevelDescriptor(string id, RalvoBexPostSecondaryInstitutionLevelDescriptor postSecondaryInstitutionLevelDescriptor, string ifMatch = null);

        ApiResponse<object> PutPostSecondaryInstitutionLevelDescriptorWithHttpInfo(string id, RalvoBexPostSecondaryInstitutionLevelDescriptor postSecondaryInstitutionLevelDescriptor, string ifMatch = null);

        /// <summary>
        /// Each Async member below matches the synchronous member of the same name with its result
        /// moved into Task. For example, void becomes Task and List&lt;T&gt; becomes
        /// Task&lt;List&lt;T&gt;&gt;.
        /// </summary>
        Task DeletePostSecondaryInstitutionLevelDescriptorByIdAsync(string id, string ifMatch = null);

        /// <summary>
        /// The WithHttpInfo suffix follows Async, so the name ends in AsyncWithHttpInfo rather than
        /// WithHttpInfoAsync.
        /// </summary>
        Task<ApiResponse<object>> DeletePostSecondaryInstitutionLevelDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        Task<List<TrackedChangesRalvoBexPostSecondaryInstitutionLevelDescriptorDelete>> DeletesPostSecondaryInstitutionLevelDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        Task<ApiResponse<List<TrackedChangesRalvoBexPostSecondaryInstitutionLevelDescriptorDelete>>> DeletesPostSecondaryInstitutionLevelDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Keeps the extra seventh filter of the synchronous list read in the same position.
        /// </summary>
        Task<List<RalvoBexPostSecondaryInstitutionLevelDescriptor>> GetPostSecondaryInstitutionLevelDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? postSecondaryInstitutionLevelDescriptorId = null, string snapshotIdentifier = null);

        Task<ApiResponse<List<RalvoBexPostSecondaryInstitutionLevelDescriptor>>> GetPostSecondaryInstitutionLevelDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? postSecondaryInstitutionLevelDescriptorId = null, string snapshotIdentifier = null);

        Task<RalvoBexPostSecondaryInstitutionLevelDescriptor> GetPostSecondaryInstitutionLevelDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        Task<ApiResponse<RalvoBexPostSecondaryInstitutionLevelDescriptor>> GetPostSecondaryInstitutionLevelDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        Task<List<TrackedChangesRalvoBexPostSecondaryInstitutionLevelDescriptorKeyChange>> KeyChangesPostSecondaryInstitutionLevelDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        Task<ApiResponse<List<TrackedChangesRalvoBexPostSecondaryInstitutionLevelDescriptorKeyChange>>> KeyChangesPostSecondaryInstitutionLevelDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        Task PostPostSecondaryInstitutionLevelDescriptorAsync(RalvoBexPostSecondaryInstitutionLevelDescriptor postSecondaryInstitutionLevelDescriptor);

        Task<ApiResponse<object>> PostPostSecondaryInstitutionLevelDescriptorAsyncWithHttpInfo(RalvoBexPostSecondaryInstitutionLevelDescriptor postSecondaryInstitutionLevelDescriptor);

        /// <summary>
        /// Keeps the synchronous argument order of id, model, then the optional ifMatch.
        /// </summary>
        Task PutPostSecondaryInstitutionLevelDescriptorAsync(string id, RalvoBexPostSecondaryInstitutionLevelDescriptor postSecondaryInstitutionLevelDescriptor, string ifMatch = null);

        Task<ApiResponse<object>> PutPostSecondaryInstitutionLevelDescriptorAsyncWithHttpInfo(string id, RalvoBexPostSecondaryInstitutionLevelDescriptor postSecondaryInstitutionLevelDescriptor, string ifMatch = null);
    }
}
