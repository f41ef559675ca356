/*
 * Declares the operations on RalvoBexIntervention records: fetch by id, filtered listing, create,
 * replace, delete, and a DeletedResource listing. Every operation is offered four ways: blocking
 * or Task-based, and each of those either with the bare payload or wrapped in ApiResponse by the
 * WithHttpInfo suffix. Apart from the id and the record, all parameters are nullable with null
 * defaults. As with the other resource interfaces here, the type extends IApiAccessor.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Resources;

namespace DormeRel.Sdk.v3.Api.Resources
{
    /// <summary>
    /// Optional defaults for calls through this interface come from these declarations, not from
    /// any an implementing class declares itself.
    /// </summary>
    public interface IInterventionsApi : IApiAccessor
    {
        /// <summary>
        /// Only id is required. The void return reports nothing, so the WithHttpInfo form is needed
        /// for the response, and ifMatch defaults to null.
        /// </summary>
        void DeleteInterventionById (string id, string ifMatch = null);
        ApiResponse<Object> DeleteInterventionByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Returns DeletedResource entries and filters only by offset, limit, the long?
        /// change-version bounds and snapshotIdentifier.
        /// </summary>
        List<DeletedResource> DeletesInterventions (int? offset = null, int? limit = null,
            long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesInterventionsWithHttpInfo (int? offset = null,
            int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// This is the one list query here with DateTime? filters. beginDate and endDate are
        /// adjacent and of the same type, as are maxDosage and minDosage (max first). Positional
        /// arguments could swap either pair without a compile error, so pass them by name. The same
        /// order is kept in the three other list members, and a change to one must be mirrored in
        /// all four.
        /// </summary>
        List<RalvoBexIntervention> GetInterventions (int? offset = null, int? limit = null,
            long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null,
            string interventionIdentificationCode = null, int? educationOrganizationId = null, string deliveryMethodDescriptor = null,
            string interventionClassDescriptor = null, DateTime? beginDate = null, DateTime? endDate = null,
            string id = null, int? maxDosage = null, int? minDosage = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexIntervention>> GetInterventionsWithHttpInfo (int? offset = null,
            int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null,
            bool? totalCount = null, string interventionIdentificationCode = null, int? educationOrganizationId = null,
            string deliveryMethodDescriptor = null, string interventionClassDescriptor = null,
            DateTime? beginDate = null, DateTime? endDate = null, string id = null,
            int? maxDosage = null, int? minDosage = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns one record. It takes the optional ifNoneMatch and snapshotIdentifier, and no
        /// ifMatch.
        /// </summary>
        RalvoBexIntervention GetInterventionsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexIntervention> GetInterventionsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes just the record. PutIntervention takes the id and then the record, plus an
        /// optional ifMatch, so the id is passed separately from the body.
        /// </summary>
        void PostIntervention (RalvoBexIntervention intervention);
        ApiResponse<Object> PostInterventionWithHttpInfo (RalvoBexIntervention intervention);
        void PutIntervention (string id, RalvoBexIntervention intervention, string ifMatch = null);
        ApiResponse<Object> PutInterventionWithHttpInfo (string id, RalvoBexIntervention intervention, string ifMatch = null);
        /// <summary>
        /// The Task-based members repeat the blocking signatures unchanged and differ only in
        /// returning Task or Task&lt;T&gt;.
        /// </summary>
        Task DeleteInterventionByIdAsync (string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteInterventionByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        Task<List<DeletedResource>> DeletesInterventionsAsync (int? offset = null, int? limit = null,
            long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<DeletedResource>>> DeletesInterventionsAsyncWithHttpInfo (
            int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<List<RalvoBexIntervention>> GetInterventionsAsync (int? offset = null, int? limit = null,
            long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null,
            string interventionIdentificationCode = null, int? educationOrganizationId = null, string deliveryMethodDescriptor = null,
            string interventionClassDescriptor = null, DateTime? beginDate = null, DateTime? endDate = null,
            string id = null, int? maxDosage = null, int? minDosage = null, string snapshotIdentifier = null);

        Task<ApiResponse<List<RalvoBexIntervention>>> GetInterventionsAsyncWithHttpInfo (int? offset = null,
            int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null,
            bool? totalCount = null, string interventionIdentificationCode = null, int? educationOrganizationId = null,
            string deliveryMethodDescriptor = null, string interventionClassDescriptor = null,
            DateTime? beginDate = null, DateTime? endDate = null, string id = null,
            int? maxDosage = null, int? minDosage = null, string snapshotIdentifier = null);

        Task<RalvoBexIntervention> GetInterventionsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexIntervention>> GetInterventionsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task PostInterventionAsync (RalvoBexIntervention intervention);
        Task<ApiResponse<Object>> PostInterventionAsyncWithHttpInfo (RalvoBexIntervention intervention);
        Task PutInterventionAsync (string id, RalvoBexIntervention intervention, string ifMatch = null);
        Task<ApiResponse<Object>> PutInterventionAsyncWithHttpInfo (string id, RalvoBexIntervention intervention, string ifMatch = null);
    }
}
