/*
 * Declares the client contract for diploma level descriptor records. It has the same member layout
 * as IDiagnosisDescriptorsApi, with the DiplomaLevel model and tracked-change types in place of
 * the diagnosis ones. There are eight operations: delete by id, read deletes, list, get by id,
 * partitions, read key changes, post and put. Each comes as a blocking call, a blocking call
 * returning ApiResponse<T>, and the two matching Task forms. Every optional parameter defaults to
 * null, so a caller supplies only the arguments it needs.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Descriptors;

namespace MelbeLix.Sdk.Api.Descriptors
{
    /// <summary>
    /// Any class implementing this interface must provide every blocking and Task member below,
    /// along with the members of IApiAccessor. Changing one signature means changing each
    /// implementer and possibly positional callers.
    /// </summary>
    public interface IDiplomaLevelDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Needs only the id. ifMatch is optional and stays null when the caller leaves it out.
        /// </summary>
        void DeleteDiplomaLevelDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// Same arguments as the void form above, but the result is wrapped in
        /// ApiResponse&lt;object&gt; because there is no record type to return.
        /// </summary>
        ApiResponse<object> DeleteDiplomaLevelDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Returns a list of TrackedChangesRalvoBexDiplomaLevelDescriptorDelete rather than the
        /// descriptor model itself. totalCount is a bool?, so leaving it out passes null rather
        /// than false.
        /// </summary>
        List<TrackedChangesRalvoBexDiplomaLevelDescriptorDelete> DeletesDiplomaLevelDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexDiplomaLevelDescriptorDelete>> DeletesDiplomaLevelDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// The effective dates are DateTime?, so an omitted date arrives as null rather than
        /// DateTime.MinValue. Setting only totalCount needs either a named argument or six leading
        /// nulls, because totalCount is the seventh parameter.
        /// </summary>
        List<RalvoBexDiplomaLevelDescriptor> GetDiplomaLevelDescriptors(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        ApiResponse<List<RalvoBexDiplomaLevelDescriptor>> GetDiplomaLevelDescriptorsWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Returns a single RalvoBexDiplomaLevelDescriptor. This is the only method here that takes
        /// ifNoneMatch.
        /// </summary>
        RalvoBexDiplomaLevelDescriptor GetDiplomaLevelDescriptorsById(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        ApiResponse<RalvoBexDiplomaLevelDescriptor> GetDiplomaLevelDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Replaces the four paging parameters and totalCount of the list call with one int?
        /// number. The eleven parameters run in this order: number, the two change-version bounds,
        /// seven field filters, then useSnapshot.
        /// </summary>
        InlineResponse200 GetDiplomaLevelDescriptorsPartitions(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        ApiResponse<InlineResponse200> GetDiplomaLevelDescriptorsPartitionsWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        /// <summary>
        /// Shares the exact parameter list of DeletesDiplomaLevelDescriptors but yields
        /// TrackedChangesRalvoBexDiplomaLevelDescriptorKeyChange records.
        /// </summary>
        List<TrackedChangesRalvoBexDiplomaLevelDescriptorKeyChange> KeyChangesDiplomaLevelDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexDiplomaLevelDescriptorKeyChange>> KeyChangesDiplomaLevelDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Takes the whole model and nothing else. The void return means any outcome details come
        /// only from the WithHttpInfo form.
        /// </summary>
        void PostDiplomaLevelDescriptor(RalvoBexDiplomaLevelDescriptor diplomaLevelDescriptor);
        ApiResponse<object> PostDiplomaLevelDescriptorWithHttpInfo(RalvoBexDiplomaLevelDescriptor diplomaLevelDescriptor);
        /// <summary>
        /// Takes the id, the replacement model and an optional ifMatch, in that order. Only ifMatch
        /// may be omitted.
        /// </summary>
        void PutDiplomaLevelDescriptor(string id, RalvoBexDiplomaLevelDescriptor diplomaLevelDescriptor, string ifMatch = null);
        ApiResponse<object> PutDiplomaLevelDescriptorWithHttpInfo(string id, RalvoBexDiplomaLevelDescriptor diplomaLevelDescriptor, string ifMatch = null);
        /// <summary>
        /// The Task members from here down repeat the blocking ones in the same order and with the
        /// same parameters. Each returns Task or Task&lt;T&gt; where the blocking form returns void
        /// or T.
        /// </summary>
        Task DeleteDiplomaLevelDescriptorByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<object>> DeleteDiplomaLevelDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<TrackedChangesRalvoBexDiplomaLevelDescriptorDelete>> DeletesDiplomaLevelDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexDiplomaLevelDescriptorDelete>>> DeletesDiplomaLevelDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Async counterpart of the list call, with all fifteen parameters in the same order, so
        /// the same named or positional arguments work unchanged.
        /// </summary>
        Task<List<RalvoBexDiplomaLevelDescriptor>> GetDiplomaLevelDescriptorsAsync(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        Task<ApiResponse<List<RalvoBexDiplomaLevelDescriptor>>> GetDiplomaLevelDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        Task<RalvoBexDiplomaLevelDescriptor> GetDiplomaLevelDescriptorsByIdAsync(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        Task<ApiResponse<RalvoBexDiplomaLevelDescriptor>> GetDiplomaLevelDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Async partitions call that resolves to one InlineResponse200 rather than a list.
        /// </summary>
        Task<InlineResponse200> GetDiplomaLevelDescriptorsPartitionsAsync(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        Task<ApiResponse<InlineResponse200>> GetDiplomaLevelDescriptorsPartitionsAsyncWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string codeValue = null, string description = null, DateTime? effectiveBeginDate = null, DateTime? effectiveEndDate = null, string id = null, string _namespace = null, string shortDescription = null, bool? useSnapshot = null);
        Task<List<TrackedChangesRalvoBexDiplomaLevelDescriptorKeyChange>> KeyChangesDiplomaLevelDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task<ApiResponse<List<TrackedChangesRalvoBexDiplomaLevelDescriptorKeyChange>>> KeyChangesDiplomaLevelDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task PostDiplomaLevelDescriptorAsync(RalvoBexDiplomaLevelDescriptor diplomaLevelDescriptor);
        Task<ApiResponse<object>> PostDiplomaLevelDescriptorAsyncWithHttpInfo(RalvoBexDiplomaLevelDescriptor diplomaLevelDescriptor);
        /// <summary>
        /// Async put, with the same argument order as the blocking put: id, then model, then the
        /// optional ifMatch.
        /// </summary>
        Task PutDiplomaLevelDescriptorAsync(string id, RalvoBexDiplomaLevelDescriptor diplomaLevelDescriptor, string ifMatch = null);
        Task<ApiResponse<object>> PutDiplomaLevelDescriptorAsyncWithHttpInfo(string id, RalvoBexDiplomaLevelDescriptor diplomaLevelDescriptor, string ifMatch = null);
    }
}
