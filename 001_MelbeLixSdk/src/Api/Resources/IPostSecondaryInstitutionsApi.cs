/*
 * Declares the contract for a client of post-secondary institution resources, shaped like the
 * events contract above. It has eight operations, each in plain, WithHttpInfo, Async and
 * AsyncWithHttpInfo forms, and the async forms return Task and Task<T>. All four forms of an
 * operation share one parameter list, so a parameter change must be made in all four and in every
 * implementation. The list and partition queries have the widest signatures: filters on the
 * institution id, three descriptor strings, the names, the website and an identification code, all
 * optional and defaulting to null.
 */
using RestSharp;
using MelbeLix.Sdk.Client;using System.Threading;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Resources;
using System;
using System.Collections.Generic;

namespace MelbeLix.Sdk.Api.Resources
{
    /// <summary>
    /// Any implementer must provide the 32 members here plus whatever IApiAccessor requires,
    /// keeping the synchronous and asynchronous halves in step.
    /// </summary>
    public interface IPostSecondaryInstitutionsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Returns void; the status and headers of a delete can be reached only through the
        /// WithHttpInfo form, whose result type is ApiResponse&lt;Object&gt; because there is no
        /// typed body to return.
        /// </summary>
        void DeletePostSecondaryInstitutionById (string id, string ifMatch = null);
        ApiResponse<Object> DeletePostSecondaryInstitutionByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Takes the same six optional parameters, in the same order, as the events Deletes query;
        /// only the tracked-change element type differs.
        /// </summary>
        List<TrackedChangesRalvoBexPostSecondaryInstitutionDelete> DeletesPostSecondaryInstitutions (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexPostSecondaryInstitutionDelete>> DeletesPostSecondaryInstitutionsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Has eighteen optional parameters. useSnapshot is the sixteenth, not the last:
        /// educationOrganizationIdentificationSystemDescriptor and identificationCode come after
        /// it. A positional call modelled on the events list query, where useSnapshot ends the
        /// list, would therefore bind values to the wrong parameters. Named arguments avoid this.
        /// </summary>
        List<RalvoBexPostSecondaryInstitution> GetPostSecondaryInstitutions (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, long? postSecondaryInstitutionId = null, string administrativeFundingControlDescriptor = null, string postSecondaryInstitutionLevelDescriptor = null, string operationalStatusDescriptor = null, string id = null, string nameOfInstitution = null, string shortNameOfInstitution = null, string webSite = null, bool? useSnapshot = null, string educationOrganizationIdentificationSystemDescriptor = null, string identificationCode = null);
        /// <summary>
        /// Takes the same eighteen parameters as the plain list query, in the same order, and wraps
        /// the same list type in ApiResponse.
        /// </summary>
        ApiResponse<List<RalvoBexPostSecondaryInstitution>> GetPostSecondaryInstitutionsWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, long? postSecondaryInstitutionId = null, string administrativeFundingControlDescriptor = null, string postSecondaryInstitutionLevelDescriptor = null, string operationalStatusDescriptor = null, string id = null, string nameOfInstitution = null, string shortNameOfInstitution = null, string webSite = null, bool? useSnapshot = null, string educationOrganizationIdentificationSystemDescriptor = null, string identificationCode = null);
        /// <summary>
        /// Only id is required; the optional ifNoneMatch and useSnapshot follow it, as in the
        /// events lookup.
        /// </summary>
        RalvoBexPostSecondaryInstitution GetPostSecondaryInstitutionsById (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        ApiResponse<RalvoBexPostSecondaryInstitution> GetPostSecondaryInstitutionsByIdWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// The single number parameter replaces the five paging and count parameters of the list
        /// query: offset, limit, pageToken, pageSize and totalCount. The remaining thirteen filters
        /// keep the list query's order, including useSnapshot placed before the last two
        /// identification filters, for fourteen parameters in all.
        /// </summary>
        InlineResponse200 GetPostSecondaryInstitutionsPartitions(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, long? postSecondaryInstitutionId = null, string administrativeFundingControlDescriptor = null, string postSecondaryInstitutionLevelDescriptor = null, string operationalStatusDescriptor = null, string id = null, string nameOfInstitution = null, string shortNameOfInstitution = null, string webSite = null, bool? useSnapshot = null, string educationOrganizationIdentificationSystemDescriptor = null, string identificationCode = null);
        /// <summary>
        /// Returns the same InlineResponse200 type as the events partition query, so the same
        /// handling code can read partition results for either resource.
        /// </summary>
        ApiResponse<InlineResponse200> GetPostSecondaryInstitutionsPartitionsWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, long? postSecondaryInstitutionId = null, string administrativeFundingControlDescriptor = null, string postSecondaryInstitutionLevelDescriptor = null, string operationalStatusDescriptor = null, string id = null, string nameOfInstitution = null, string shortNameOfInstitution = null, string webSite = null, bool? useSnapshot = null, string educationOrganizationIdentificationSystemDescriptor = null, string identificationCode = null);
        /// <summary>
        /// Uses the shared six-parameter tracked-change list and returns institution key-change
        /// items.
        /// </summary>
        List<TrackedChangesRalvoBexPostSecondaryInstitutionKeyChange> KeyChangesPostSecondaryInstitutions (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<TrackedChangesRalvoBexPostSecondaryInstitutionKeyChange>> KeyChangesPostSecondaryInstitutionsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Create takes only the institution model. The Put below takes id as a separate first
        /// argument and an optional ifMatch after the model.
        /// </summary>
        void PostPostSecondaryInstitution (RalvoBexPostSecondaryInstitution postSecondaryInstitution);
        ApiResponse<Object> PostPostSecondaryInstitutionWithHttpInfo (RalvoBexPostSecondaryInstitution postSecondaryInstitution);
        void PutPostSecondaryInstitution (string id, RalvoBexPostSecondaryInstitution postSecondaryInstitution, string ifMatch = null);
        ApiResponse<Object> PutPostSecondaryInstitutionWithHttpInfo (string id, RalvoBexPostSecondaryInstitution postSecondaryInstitution, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// The asynchronous section repeats the eight operations in the same order and with
        /// identical parameter lists, returning Task for the void forms and Task&lt;T&gt; for the
        /// typed ones.
        /// </summary>
        System.Threading.Tasks.Task DeletePostSecondaryInstitutionByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeletePostSecondaryInstitutionByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexPostSecondaryInstitutionDelete>> DeletesPostSecondaryInstitutionsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexPostSecondaryInstitutionDelete>>> DeletesPostSecondaryInstitutionsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// The useSnapshot position is the same as in the synchronous list query: sixteenth of
        /// eighteen, followed by the two identification filters.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexPostSecondaryInstitution>> GetPostSecondaryInstitutionsAsync (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, long? postSecondaryInstitutionId = null, string administrativeFundingControlDescriptor = null, string postSecondaryInstitutionLevelDescriptor = null, string operationalStatusDescriptor = null, string id = null, string nameOfInstitution = null, string shortNameOfInstitution = null, string webSite = null, bool? useSnapshot = null, string educationOrganizationIdentificationSystemDescriptor = null, string identificationCode = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexPostSecondaryInstitution>>> GetPostSecondaryInstitutionsAsyncWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, long? postSecondaryInstitutionId = null, string administrativeFundingControlDescriptor = null, string postSecondaryInstitutionLevelDescriptor = null, string operationalStatusDescriptor = null, string id = null, string nameOfInstitution = null, string shortNameOfInstitution = null, string webSite = null, bool? useSnapshot = null, string educationOrganizationIdentificationSystemDescriptor = null, string identificationCode = null);
        System.Threading.Tasks.Task<RalvoBexPostSecondaryInstitution> GetPostSecondaryInstitutionsByIdAsync (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexPostSecondaryInstitution>> GetPostSecondaryInstitutionsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Like the synchronous partition query, number comes first and useSnapshot is twelfth of
        /// fourteen, not last.
        /// </summary>
        System.Threading.Tasks.Task<InlineResponse200> GetPostSecondaryInstitutionsPartitionsAsync(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, long? postSecondaryInstitutionId = null, string administrativeFundingControlDescriptor = null, string postSecondaryInstitutionLevelDescriptor = null, string operationalStatusDescriptor = null, string id = null, string nameOfInstitution = null, string shortNameOfInstitution = null, string webSite = null, bool? useSnapshot = null, string educationOrganizationIdentificationSystemDescriptor = null, string identificationCode = null);
        System.Threading.Tasks.Task<ApiResponse<InlineResponse200>> GetPostSecondaryInstitutionsPartitionsAsyncWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, long? postSecondaryInstitutionId = null, string administrativeFundingControlDescriptor = null, string postSecondaryInstitutionLevelDescriptor = null, string operationalStatusDescriptor = null, string id = null, string nameOfInstitution = null, string shortNameOfInstitution = null, string webSite = null, bool? useSnapshot = null, string educationOrganizationIdentificationSystemDescriptor = null, string identificationCode = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexPostSecondaryInstitutionKeyChange>> KeyChangesPostSecondaryInstitutionsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexPostSecondaryInstitutionKeyChange>>> KeyChangesPostSecondaryInstitutionsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        System.Threading.Tasks.Task PostPostSecondaryInstitutionAsync (RalvoBexPostSecondaryInstitution postSecondaryInstitution);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostPostSecondaryInstitutionAsyncWithHttpInfo (RalvoBexPostSecondaryInstitution postSecondaryInstitution);
        /// <summary>
        /// Keeps the synchronous Put's argument order: id, then the institution model, then the
        /// optional ifMatch.
        /// </summary>
        System.Threading.Tasks.Task PutPostSecondaryInstitutionAsync (string id, RalvoBexPostSecondaryInstitution postSecondaryInstitution, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutPostSecondaryInstitutionAsyncWithHttpInfo (string id, RalvoBexPostSecondaryInstitution postSecondaryInstitution, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
