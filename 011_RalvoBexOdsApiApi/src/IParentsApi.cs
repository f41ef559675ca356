/*
 * Declares the contract a client for parent records must meet. It has six operations, named for
 * delete by id, list deletes, list, get by id, post and put, and each comes in four forms. The
 * plain form returns only the payload, or nothing. The WithHttpInfo form returns the same payload
 * wrapped in ApiResponse. Each of those has a synchronous version and one returning Task. All four
 * forms of an operation share one parameter list, so a change to one must be made to all four.
 */
using System;
using System.Threading.Tasks;
using RestSharp;
using RalvoBex.OdsApi.Client;
using System.Collections.Generic;

namespace RalvoBex.OdsApi.Api
{
    /// <summary>
    /// Extends IApiAccessor, so an implementation must meet that contract as well as the 24 methods
    /// below: six operations times plain or WithHttpInfo times sync or async.
    /// </summary>
    public interface IParentsApi : IApiAccessor
    {
        /// <summary>
        /// Only id is required, and ifMatch defaults to null. The void return gives the caller
        /// nothing back, while the WithHttpInfo form below returns ApiResponse&lt;Object&gt; for
        /// callers that need the wrapped response.
        /// </summary>
        void DeleteParentById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteParentByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Takes only the two paging arguments, the two change-version arguments and
        /// snapshotIdentifier. It lacks the totalCount flag and the field filters of GetParents,
        /// and its results are DeletedResource entries, not RalvoBexParent.
        /// </summary>
        List<RalvoBex.OdsApi.Model.DeletedResource> DeletesParents(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBex.OdsApi.Model.DeletedResource>> DeletesParentsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Has nineteen optional arguments, each nullable with a null default. Fourteen of them,
        /// parentUniqueId through snapshotIdentifier, are strings, so a positional call can
        /// silently bind a value to the wrong filter. Passing them by name avoids this. offset and
        /// limit are int?, while minChangeVersion and maxChangeVersion are long?.
        /// </summary>
        List<RalvoBex.OdsApi.Model.RalvoBexParent> GetParents(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string parentUniqueId = null, string personId = null, string sourceSystemDescriptor = null, string highestCompletedLevelOfEducationDescriptor = null, string sexDescriptor = null, string firstName = null, string generationCodeSuffix = null, string id = null, string lastSurname = null, string loginId = null, string maidenName = null, string middleName = null, string personalTitlePrefix = null, string snapshotIdentifier = null);
        /// <summary>
        /// Same argument list, names and order as GetParents. Only the return type differs,
        /// wrapping the list in ApiResponse.
        /// </summary>
        ApiResponse<List<RalvoBex.OdsApi.Model.RalvoBexParent>> GetParentsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string parentUniqueId = null, string personId = null, string sourceSystemDescriptor = null, string highestCompletedLevelOfEducationDescriptor = null, string sexDescriptor = null, string firstName = null, string generationCodeSuffix = null, string id = null, string lastSurname = null, string loginId = null, string maidenName = null, string middleName = null, string personalTitlePrefix = null, string snapshotIdentifier = null);
        /// <summary>
        /// Here id is a required string. On GetParents the id filter is optional. ifNoneMatch and
        /// snapshotIdentifier may be left null.
        /// </summary>
        RalvoBex.OdsApi.Model.RalvoBexParent GetParentsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBex.OdsApi.Model.RalvoBexParent> GetParentsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the record alone, with no id and no ifMatch, in contrast to PutParent. The record
        /// parameter has no default, so it must always be passed.
        /// </summary>
        void PostParent(RalvoBex.OdsApi.Model.RalvoBexParent parent);
        ApiResponse<Object> PostParentWithHttpInfo(RalvoBex.OdsApi.Model.RalvoBexParent parent);
        /// <summary>
        /// Both id and the record are required and come first. ifMatch is the only optional
        /// argument.
        /// </summary>
        void PutParent(string id, RalvoBex.OdsApi.Model.RalvoBexParent parent, string ifMatch = null);
        ApiResponse<Object> PutParentWithHttpInfo(string id, RalvoBex.OdsApi.Model.RalvoBexParent parent, string ifMatch = null);
        /// <summary>
        /// From here on each async method mirrors a synchronous one above, with the same names,
        /// order and defaults. A void return becomes Task, and a value of type T becomes
        /// Task&lt;T&gt;.
        /// </summary>
        Task DeleteParentByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteParentByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<RalvoBex.OdsApi.Model.DeletedResource>> DeletesParentsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBex.OdsApi.Model.DeletedResource>>> DeletesParentsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the same nineteen optional arguments as GetParents, in the same positions. A call
        /// written with named arguments therefore moves between the sync and async forms unchanged.
        /// </summary>
        Task<List<RalvoBex.OdsApi.Model.RalvoBexParent>> GetParentsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string parentUniqueId = null, string personId = null, string sourceSystemDescriptor = null, string highestCompletedLevelOfEducationDescriptor = null, string sexDescriptor = null, string firstName = null, string generationCodeSuffix = null, string id = null, string lastSurname = null, string loginId = null, string maidenName = null, string middleName = null, string personalTitlePrefix = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBex.OdsApi.Model.RalvoBexParent>>> GetParentsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string parentUniqueId = null, string personId = null, string sourceSystemDescriptor = null, string highestCompletedLevelOfEducationDescriptor = null, string sexDescriptor = null, string firstName = null, string generationCodeSuffix = null, string id = null, string lastSurname = null, string loginId = null, string maidenName = null, string middleName = null, string personalTitlePrefix = null, string snapshotIdentifier = null);
        Task<RalvoBex.OdsApi.Model.RalvoBexParent> GetParentsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBex.OdsApi.Model.RalvoBexParent>> GetParentsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task PostParentAsync(RalvoBex.OdsApi.Model.RalvoBexParent parent);
        Task<ApiResponse<Object>> PostParentAsyncWithHttpInfo(RalvoBex.OdsApi.Model.RalvoBexParent parent);
        Task PutParentAsync(string id, RalvoBex.OdsApi.Model.RalvoBexParent parent, string ifMatch = null);
        Task<ApiResponse<Object>> PutParentAsyncWithHttpInfo(string id, RalvoBex.OdsApi.Model.RalvoBexParent parent, string ifMatch = null);
    }
}
