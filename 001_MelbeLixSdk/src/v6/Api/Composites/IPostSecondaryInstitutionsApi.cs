/*
 * Declares the client contract for a second resource collection. It has the same seven operations,
 * each in plain, ApiResponse-wrapped, blocking and Task-returning forms. It differs from its
 * sibling contracts mainly in the record listing, which takes three filters instead of one: an
 * int? id and two string descriptor values. The paging and change-version parameters keep the same
 * names, types and order as in those contracts, so calling code can be shared across them when it
 * passes arguments by name.
 */
using System;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    public interface IPostSecondaryInstitutionsApi : MelbeLix.Sdk.Client.IApiAccessor
    {
        /// <summary>
        /// id is required and ifMatch is optional. The call returns nothing, so a caller that needs
        /// the response has to use the WithHttpInfo form.
        /// </summary>
        void DeletePostSecondaryInstitutionById (string id, string ifMatch = null);
        MelbeLix.Sdk.Client.ApiResponse<Object> DeletePostSecondaryInstitutionByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// totalCount is bool?, so it has three states: true, false, or null when the caller leaves
        /// it out.
        /// </summary>
        System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.TrackedChangesRalvoBexPostSecondaryInstitutionDelete> DeletesPostSecondaryInstitutions (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.TrackedChangesRalvoBexPostSecondaryInstitutionDelete>> DeletesPostSecondaryInstitutionsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Nine parameters. The filters postSecondaryInstitutionId,
        /// administrativeFundingControlDescriptor and postSecondaryInstitutionLevelDescriptor sit
        /// between totalCount and snapshotIdentifier. A positional call with six arguments
        /// therefore sets postSecondaryInstitutionId, not a descriptor. The two descriptor filters
        /// are strings, while the id filter is an int?.
        /// </summary>
        System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.RalvoBexPostSecondaryInstitution> GetPostSecondaryInstitutions (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? postSecondaryInstitutionId = null, string administrativeFundingControlDescriptor = null, string postSecondaryInstitutionLevelDescriptor = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the same nine parameters as the plain form and wraps the list in
        /// ApiResponse&lt;T&gt;. If one signature changes, the other must change with it, or the
        /// two forms will accept different calls.
        /// </summary>
        MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.RalvoBexPostSecondaryInstitution>> GetPostSecondaryInstitutionsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? postSecondaryInstitutionId = null, string administrativeFundingControlDescriptor = null, string postSecondaryInstitutionLevelDescriptor = null, string snapshotIdentifier = null);
        /// <summary>
        /// Looks up a record by a string id, which is distinct from the int?
        /// postSecondaryInstitutionId filter on the listing.
        /// </summary>
        MelbeLix.Sdk.v6.Models.Composites.RalvoBexPostSecondaryInstitution GetPostSecondaryInstitutionsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        MelbeLix.Sdk.Client.ApiResponse<MelbeLix.Sdk.v6.Models.Composites.RalvoBexPostSecondaryInstitution> GetPostSecondaryInstitutionsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes only the six shared listing parameters, without the three record filters.
        /// </summary>
        System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.TrackedChangesRalvoBexPostSecondaryInstitutionKeyChange> KeyChangesPostSecondaryInstitutions (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.TrackedChangesRalvoBexPostSecondaryInstitutionKeyChange>> KeyChangesPostSecondaryInstitutionsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create takes the model as its only argument. The model type is the same one returned by
        /// the Get calls.
        /// </summary>
        void PostPostSecondaryInstitution (MelbeLix.Sdk.v6.Models.Composites.RalvoBexPostSecondaryInstitution postSecondaryInstitution);
        MelbeLix.Sdk.Client.ApiResponse<Object> PostPostSecondaryInstitutionWithHttpInfo (MelbeLix.Sdk.v6.Models.Composites.RalvoBexPostSecondaryInstitution postSecondaryInstitution);
        /// <summary>
        /// Replace takes the string id first and the model second; ifMatch is optional and comes
        /// last.
        /// </summary>
        void PutPostSecondaryInstitution (string id, MelbeLix.Sdk.v6.Models.Composites.RalvoBexPostSecondaryInstitution postSecondaryInstitution, string ifMatch = null);
        MelbeLix.Sdk.Client.ApiResponse<Object> PutPostSecondaryInstitutionWithHttpInfo (string id, MelbeLix.Sdk.v6.Models.Composites.RalvoBexPostSecondaryInstitution postSecondaryInstitution, string ifMatch = null);
        /// <summary>
        /// Task-returning delete. The Task completes with no value, like the void blocking form.
        /// </summary>
        System.Threading.Tasks.Task DeletePostSecondaryInstitutionByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> DeletePostSecondaryInstitutionByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.TrackedChangesRalvoBexPostSecondaryInstitutionDelete>> DeletesPostSecondaryInstitutionsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.TrackedChangesRalvoBexPostSecondaryInstitutionDelete>>> DeletesPostSecondaryInstitutionsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The async listing repeats the nine parameters and their null defaults. Keep it in step
        /// with the blocking form so the two accept the same calls.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.RalvoBexPostSecondaryInstitution>> GetPostSecondaryInstitutionsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? postSecondaryInstitutionId = null, string administrativeFundingControlDescriptor = null, string postSecondaryInstitutionLevelDescriptor = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.RalvoBexPostSecondaryInstitution>>> GetPostSecondaryInstitutionsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? postSecondaryInstitutionId = null, string administrativeFundingControlDescriptor = null, string postSecondaryInstitutionLevelDescriptor = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.v6.Models.Composites.RalvoBexPostSecondaryInstitution> GetPostSecondaryInstitutionsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Async fetch by id, with the model wrapped in ApiResponse&lt;T&gt; inside the Task.
        /// </summary>
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<MelbeLix.Sdk.v6.Models.Composites.RalvoBexPostSecondaryInstitution>> GetPostSecondaryInstitutionsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.TrackedChangesRalvoBexPostSecondaryInstitutionKeyChange>> KeyChangesPostSecondaryInstitutionsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<System.Collections.Generic.List<MelbeLix.Sdk.v6.Models.Composites.TrackedChangesRalvoBexPostSecondaryInstitutionKeyChange>>> KeyChangesPostSecondaryInstitutionsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostPostSecondaryInstitutionAsync (MelbeLix.Sdk.v6.Models.Composites.RalvoBexPostSecondaryInstitution postSecondaryInstitution);
        /// <summary>
        /// Async create with wrapper. Its result is ApiResponse&lt;Object&gt;, the same as the
        /// blocking PostPostSecondaryInstitutionWithHttpInfo.
        /// </summary>
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PostPostSecondaryInstitutionAsyncWithHttpInfo (MelbeLix.Sdk.v6.Models.Composites.RalvoBexPostSecondaryInstitution postSecondaryInstitution);
        System.Threading.Tasks.Task PutPostSecondaryInstitutionAsync (string id, MelbeLix.Sdk.v6.Models.Composites.RalvoBexPostSecondaryInstitution postSecondaryInstitution, string ifMatch = null);
        /// <summary>
        /// Closes the contract with the async wrapped replace; its parameters match
        /// PutPostSecondaryInstitution exactly.
        /// </summary>
        System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PutPostSecondaryInstitutionAsyncWithHttpInfo (string id, MelbeLix.Sdk.v6.Models.Composites.RalvoBexPostSecondaryInstitution postSecondaryInstitution, string ifMatch = null);
    }
}
