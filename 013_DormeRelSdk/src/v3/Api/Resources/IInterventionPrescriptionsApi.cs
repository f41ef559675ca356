/*
 * Declares the operations on RalvoBexInterventionPrescription records: fetch one by id, list with
 * filters, create, replace, delete, and list DeletedResource entries. Each of the six operations
 * comes in four members, giving twenty-four in all: plain and WithHttpInfo, each in a blocking and
 * a Task form. The WithHttpInfo forms wrap their payload in ApiResponse, and delete, post and put
 * use ApiResponse<Object>. Every parameter except the id and the body is optional with a null
 * default. The interface also inherits IApiAccessor.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Resources;

namespace DormeRel.Sdk.v3.Api.Resources
{
    /// <summary>
    /// Any class implementing this must provide all twenty-four members as well as the IApiAccessor
    /// members. Defaults declared on the class's own methods are ignored when callers use this
    /// interface type.
    /// </summary>
    public interface IInterventionPrescriptionsApi : IApiAccessor
    {
        /// <summary>
        /// id is required, and ifMatch is an optional string defaulting to null. The void form
        /// discards whatever the call produces, so the WithHttpInfo counterpart is the one to use
        /// when the caller needs a status.
        /// </summary>
        void DeleteInterventionPrescriptionById (string id, string ifMatch = null);
        ApiResponse<Object> DeleteInterventionPrescriptionByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Lists DeletedResource items, not prescriptions. The only filters are offset and limit as
        /// int?, the change-version bounds as long?, and snapshotIdentifier.
        /// </summary>
        List<DeletedResource> DeletesInterventionPrescriptions (int? offset = null, int? limit = null, long? minChangeVersion = null,
            long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesInterventionPrescriptionsWithHttpInfo (int? offset = null,
            int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// maxDosage comes before minDosage, and both are int?. A positional call that assumes
        /// min-then-max would swap them without any compile error, so named arguments are safer.
        /// The same order is repeated in the WithHttpInfo and both Task versions, and all four must
        /// change together. totalCount is a bool?, so leaving it out passes null rather than false.
        /// </summary>
        List<RalvoBexInterventionPrescription> GetInterventionPrescriptions (int? offset = null, int? limit = null,
            long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null,
            string interventionPrescriptionIdentificationCode = null, int? educationOrganizationId = null, string deliveryMethodDescriptor = null,
            string interventionClassDescriptor = null, string id = null, int? maxDosage = null, int? minDosage = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexInterventionPrescription>> GetInterventionPrescriptionsWithHttpInfo (int? offset = null,
            int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null,
            bool? totalCount = null, string interventionPrescriptionIdentificationCode = null, int? educationOrganizationId = null, string deliveryMethodDescriptor = null,
            string interventionClassDescriptor = null, string id = null, int? maxDosage = null, int? minDosage = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns a single record. It accepts ifNoneMatch and snapshotIdentifier, both optional,
        /// and has no ifMatch parameter.
        /// </summary>
        RalvoBexInterventionPrescription GetInterventionPrescriptionsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexInterventionPrescription> GetInterventionPrescriptionsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// The post members take only the record. The put members take the id first and the record
        /// second, with an optional ifMatch.
        /// </summary>
        void PostInterventionPrescription (RalvoBexInterventionPrescription interventionPrescription);
        ApiResponse<Object> PostInterventionPrescriptionWithHttpInfo (RalvoBexInterventionPrescription interventionPrescription);
        void PutInterventionPrescription (string id, RalvoBexInterventionPrescription interventionPrescription, string ifMatch = null);
        ApiResponse<Object> PutInterventionPrescriptionWithHttpInfo (string id, RalvoBexInterventionPrescription interventionPrescription, string ifMatch = null);
        /// <summary>
        /// The Task members have the same parameters in the same order as their blocking twins.
        /// Only the return type changes, to Task or Task&lt;T&gt;.
        /// </summary>
        Task DeleteInterventionPrescriptionByIdAsync (string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteInterventionPrescriptionByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        Task<List<DeletedResource>> DeletesInterventionPrescriptionsAsync (int? offset = null, int? limit = null,
            long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<DeletedResource>>> DeletesInterventionPrescriptionsAsyncWithHttpInfo (
            int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// The Task-based list query splits its parameters across lines differently from the
        /// blocking one, but the order and types are identical, ending with snapshotIdentifier.
        /// </summary>
        Task<List<RalvoBexInterventionPrescription>> GetInterventionPrescriptionsAsync (int? offset = null,
            int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null,
            bool? totalCount = null, string interventionPrescriptionIdentificationCode = null, int? educationOrganizationId = null,
            string deliveryMethodDescriptor = null, string interventionClassDescriptor = null, string id = null,
            int? maxDosage = null, int? minDosage = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexInterventionPrescription>>> GetInterventionPrescriptionsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null,
            long? maxChangeVersion = null, bool? totalCount = null, string interventionPrescriptionIdentificationCode = null, int? educationOrganizationId = null,
            string deliveryMethodDescriptor = null, string interventionClassDescriptor = null, string id = null, int? maxDosage = null, int? minDosage = null, string snapshotIdentifier = null);
        Task<RalvoBexInterventionPrescription> GetInterventionPrescriptionsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexInterventionPrescription>> GetInterventionPrescriptionsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task PostInterventionPrescriptionAsync (RalvoBexInterventionPrescription interventionPrescription);
        Task<ApiResponse<Object>> PostInterventionPrescriptionAsyncWithHttpInfo (RalvoBexInterventionPrescription interventionPrescription);
        Task PutInterventionPrescriptionAsync (string id, RalvoBexInterventionPrescription interventionPrescription, string ifMatch = null);
        Task<ApiResponse<Object>> PutInterventionPrescriptionAsyncWithHttpInfo (string id, RalvoBexInterventionPrescription interventionPrescription, string ifMatch = null);
    }
}
