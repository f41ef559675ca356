/*
 * Declares what a client object must offer to work with local education agency records, using the
 * same operation set and four-form pattern as the contracted staff interface: a blocking payload
 * call, a WithHttpInfo call returning ApiResponse, and Async Task versions of both. The list and
 * partitions calls take a different set of filters, all long?, string or bool?. Because there is
 * no DateTime filter, this file does not need the System namespace. Within each operation, the
 * four forms keep an identical parameter list, and every optional parameter defaults to null.
 */
using System.Collections.Generic;
using RestSharp;
using MelbeLix.Sdk.Client;
using System.Threading.Tasks;

namespace MelbeLix.Sdk.Api.Resources
{
    /// <summary>
    /// A class implementing this interface must also satisfy IApiAccessor. Sixteen blocking members
    /// are declared first, then sixteen Async members in the same order, so any change must be made
    /// in both halves to keep them paired.
    /// </summary>
    public interface ILocalEducationAgenciesApi : IApiAccessor
    {
        /// <summary>
        /// Only id is required. An omitted ifMatch is passed as null. The paired WithHttpInfo form
        /// returns ApiResponse&lt;object&gt; because the operation has no typed body.
        /// </summary>
        void DeleteLocalEducationAgencyById(string id, string ifMatch = null);
        ApiResponse<object> DeleteLocalEducationAgencyByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// The plural Deletes form takes no id and returns
        /// TrackedChangesRalvoBexLocalEducationAgencyDelete entries. Its six optional arguments
        /// (offset, limit, minChangeVersion, maxChangeVersion, totalCount, useSnapshot) match the
        /// contracted staff version name for name.
        /// </summary>
        List<Models.Resources.TrackedChangesRalvoBexLocalEducationAgencyDelete> DeletesLocalEducationAgencies(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<Models.Resources.TrackedChangesRalvoBexLocalEducationAgencyDelete>> DeletesLocalEducationAgenciesWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Takes twenty-one optional arguments. Unlike the contracted staff list call, useSnapshot
        /// is not last: it is 19th, followed by educationOrganizationIdentificationSystemDescriptor
        /// and identificationCode. A positional call with twenty arguments therefore binds the 20th
        /// to educationOrganizationIdentificationSystemDescriptor. New parameters added at the end
        /// leave existing positional callers intact; inserting a string in the middle would
        /// silently shift string arguments, since many neighbours are strings.
        /// </summary>
        List<Models.Resources.RalvoBexLocalEducationAgency> GetLocalEducationAgencies(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, long? localEducationAgencyId = null, long? educationServiceCenterId = null, long? parentLocalEducationAgencyId = null, long? stateEducationAgencyId = null, string charterStatusDescriptor = null, string localEducationAgencyCategoryDescriptor = null, string operationalStatusDescriptor = null, string id = null, string nameOfInstitution = null, string shortNameOfInstitution = null, string webSite = null, bool? useSnapshot = null, string educationOrganizationIdentificationSystemDescriptor = null, string identificationCode = null);
        /// <summary>
        /// The four long? ids (localEducationAgencyId, educationServiceCenterId,
        /// parentLocalEducationAgencyId, stateEducationAgencyId) sit next to each other. A
        /// positional call that mixes up their order still compiles, so named arguments are the
        /// safer choice.
        /// </summary>
        ApiResponse<List<Models.Resources.RalvoBexLocalEducationAgency>> GetLocalEducationAgenciesWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, long? localEducationAgencyId = null, long? educationServiceCenterId = null, long? parentLocalEducationAgencyId = null, long? stateEducationAgencyId = null, string charterStatusDescriptor = null, string localEducationAgencyCategoryDescriptor = null, string operationalStatusDescriptor = null, string id = null, string nameOfInstitution = null, string shortNameOfInstitution = null, string webSite = null, bool? useSnapshot = null, string educationOrganizationIdentificationSystemDescriptor = null, string identificationCode = null);
        /// <summary>
        /// The single-record read accepts only ifNoneMatch and useSnapshot besides id, with none of
        /// the twenty-one list filters.
        /// </summary>
        Models.Resources.RalvoBexLocalEducationAgency GetLocalEducationAgenciesById(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        ApiResponse<Models.Resources.RalvoBexLocalEducationAgency> GetLocalEducationAgenciesByIdWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Takes seventeen arguments: the list call's twenty-one minus offset, limit, pageToken,
        /// pageSize and totalCount, plus a leading int? number (21 − 5 + 1 = 17). As in the list
        /// call, useSnapshot is followed by the two identification parameters. The call returns the
        /// same InlineResponse200 type as the contracted staff partitions call.
        /// </summary>
        Models.Resources.InlineResponse200 GetLocalEducationAgenciesPartitions(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, long? localEducationAgencyId = null, long? educationServiceCenterId = null, long? parentLocalEducationAgencyId = null, long? stateEducationAgencyId = null, string charterStatusDescriptor = null, string localEducationAgencyCategoryDescriptor = null, string operationalStatusDescriptor = null, string id = null, string nameOfInstitution = null, string shortNameOfInstitution = null, string webSite = null, bool? useSnapshot = null, string educationOrganizationIdentificationSystemDescriptor = null, string identificationCode = null);
        ApiResponse<Models.Resources.InlineResponse200> GetLocalEducationAgenciesPartitionsWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, long? localEducationAgencyId = null, long? educationServiceCenterId = null, long? parentLocalEducationAgencyId = null, long? stateEducationAgencyId = null, string charterStatusDescriptor = null, string localEducationAgencyCategoryDescriptor = null, string operationalStatusDescriptor = null, string id = null, string nameOfInstitution = null, string shortNameOfInstitution = null, string webSite = null, bool? useSnapshot = null, string educationOrganizationIdentificationSystemDescriptor = null, string identificationCode = null);
        /// <summary>
        /// Returns TrackedChangesRalvoBexLocalEducationAgencyKeyChange entries and takes exactly
        /// the same six arguments as DeletesLocalEducationAgencies.
        /// </summary>
        List<Models.Resources.TrackedChangesRalvoBexLocalEducationAgencyKeyChange> KeyChangesLocalEducationAgencies(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        ApiResponse<List<Models.Resources.TrackedChangesRalvoBexLocalEducationAgencyKeyChange>> KeyChangesLocalEducationAgenciesWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Create takes only the model. The id, and optionally ifMatch, are taken only by the
        /// replace call below.
        /// </summary>
        void PostLocalEducationAgency(Models.Resources.RalvoBexLocalEducationAgency localEducationAgency);
        ApiResponse<object> PostLocalEducationAgencyWithHttpInfo(Models.Resources.RalvoBexLocalEducationAgency localEducationAgency);
        /// <summary>
        /// The id precedes the model, so reversing them fails to compile. The trailing ifMatch may
        /// be left out.
        /// </summary>
        void PutLocalEducationAgency(string id, Models.Resources.RalvoBexLocalEducationAgency localEducationAgency, string ifMatch = null);
        ApiResponse<object> PutLocalEducationAgencyWithHttpInfo(string id, Models.Resources.RalvoBexLocalEducationAgency localEducationAgency, string ifMatch = null);
        /// <summary>
        /// The Async forms begin here, in the same order as the blocking block. Each returns Task
        /// or Task&lt;T&gt; where the blocking form returns void or T.
        /// </summary>
        Task DeleteLocalEducationAgencyByIdAsync(string id, string ifMatch = null);
        Task<ApiResponse<object>> DeleteLocalEducationAgencyByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<Models.Resources.TrackedChangesRalvoBexLocalEducationAgencyDelete>> DeletesLocalEducationAgenciesAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task<ApiResponse<List<Models.Resources.TrackedChangesRalvoBexLocalEducationAgencyDelete>>> DeletesLocalEducationAgenciesAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Keeps the twenty-one-argument order of GetLocalEducationAgencies, including useSnapshot
        /// in 19th place, so positional arguments bind the same way in both.
        /// </summary>
        Task<List<Models.Resources.RalvoBexLocalEducationAgency>> GetLocalEducationAgenciesAsync(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, long? localEducationAgencyId = null, long? educationServiceCenterId = null, long? parentLocalEducationAgencyId = null, long? stateEducationAgencyId = null, string charterStatusDescriptor = null, string localEducationAgencyCategoryDescriptor = null, string operationalStatusDescriptor = null, string id = null, string nameOfInstitution = null, string shortNameOfInstitution = null, string webSite = null, bool? useSnapshot = null, string educationOrganizationIdentificationSystemDescriptor = null, string identificationCode = null);
        Task<ApiResponse<List<Models.Resources.RalvoBexLocalEducationAgency>>> GetLocalEducationAgenciesAsyncWithHttpInfo(int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, long? localEducationAgencyId = null, long? educationServiceCenterId = null, long? parentLocalEducationAgencyId = null, long? stateEducationAgencyId = null, string charterStatusDescriptor = null, string localEducationAgencyCategoryDescriptor = null, string operationalStatusDescriptor = null, string id = null, string nameOfInstitution = null, string shortNameOfInstitution = null, string webSite = null, bool? useSnapshot = null, string educationOrganizationIdentificationSystemDescriptor = null, string identificationCode = null);
        Task<Models.Resources.RalvoBexLocalEducationAgency> GetLocalEducationAgenciesByIdAsync(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        Task<ApiResponse<Models.Resources.RalvoBexLocalEducationAgency>> GetLocalEducationAgenciesByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <summary>
        /// Uses the same seventeen-argument order as GetLocalEducationAgenciesPartitions, starting
        /// with number.
        /// </summary>
        Task<Models.Resources.InlineResponse200> GetLocalEducationAgenciesPartitionsAsync(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, long? localEducationAgencyId = null, long? educationServiceCenterId = null, long? parentLocalEducationAgencyId = null, long? stateEducationAgencyId = null, string charterStatusDescriptor = null, string localEducationAgencyCategoryDescriptor = null, string operationalStatusDescriptor = null, string id = null, string nameOfInstitution = null, string shortNameOfInstitution = null, string webSite = null, bool? useSnapshot = null, string educationOrganizationIdentificationSystemDescriptor = null, string identificationCode = null);
        Task<ApiResponse<Models.Resources.InlineResponse200>> GetLocalEducationAgenciesPartitionsAsyncWithHttpInfo(int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, long? localEducationAgencyId = null, long? educationServiceCenterId = null, long? parentLocalEducationAgencyId = null, long? stateEducationAgencyId = null, string charterStatusDescriptor = null, string localEducationAgencyCategoryDescriptor = null, string operationalStatusDescriptor = null, string id = null, string nameOfInstitution = null, string shortNameOfInstitution = null, string webSite = null, bool? useSnapshot = null, string educationOrganizationIdentificationSystemDescriptor = null, string identificationCode = null);
        Task<List<Models.Resources.TrackedChangesRalvoBexLocalEducationAgencyKeyChange>> KeyChangesLocalEducationAgenciesAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        Task<ApiResponse<List<Models.Resources.TrackedChangesRalvoBexLocalEducationAgencyKeyChange>>> KeyChangesLocalEducationAgenciesAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <summary>
        /// Returns a bare Task. Use the WithHttpInfo variant on the next line when the response is
        /// needed.
        /// </summary>
        Task PostLocalEducationAgencyAsync(Models.Resources.RalvoBexLocalEducationAgency localEducationAgency);
        Task<ApiResponse<object>> PostLocalEducationAgencyAsyncWithHttpInfo(Models.Resources.RalvoBexLocalEducationAgency localEducationAgency);
        Task PutLocalEducationAgencyAsync(string id, Models.Resources.RalvoBexLocalEducationAgency localEducationAgency, string ifMatch = null);
        /// <summary>
        /// This is the interface's final member. It matches PutLocalEducationAgencyWithHttpInfo in
        /// argument order and wraps its result as ApiResponse&lt;object&gt;.
        /// </summary>
        Task<ApiResponse<object>> PutLocalEducationAgencyAsyncWithHttpInfo(string id, Models.Resources.RalvoBexLocalEducationAgency localEducationAgency, string ifMatch = null);
    }
}
