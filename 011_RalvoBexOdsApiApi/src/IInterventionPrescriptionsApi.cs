/*
 * Declares the client contract for intervention prescriptions, with the same six operations in
 * four shapes each: blocking and Task-based, each with a WithHttpInfo twin that returns
 * ApiResponse<T>. The list query is wider than the descriptor one. It filters by identification
 * code, education organization, two descriptor strings, an id string and a dosage range, alongside
 * the paging and change-version arguments. Every filter is nullable with a null default, so an
 * omitted filter stays distinguishable from zero or an empty value.
 */
namespace RalvoBex.OdsApi.Api
{
    using RalvoBex.OdsApi.Client;
    using RalvoBex.OdsApi.Model;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Inherits IApiAccessor, so an implementation must satisfy both contracts. The interface
    /// itself adds no fields or state.
    /// </summary>
    public interface IInterventionPrescriptionsApi : IApiAccessor
    {
        /// <summary>
        /// Delete and Put accept an optional ifMatch string, while the by-id read accepts
        /// ifNoneMatch. Both default to null, so a caller can omit them.
        /// </summary>
        void DeleteInterventionPrescriptionById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteInterventionPrescriptionByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// The deletions feed takes only paging, the change-version bounds and snapshotIdentifier,
        /// none of the entity filters that the list query below accepts.
        /// </summary>
        List<DeletedResource> DeletesInterventionPrescriptions(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesInterventionPrescriptionsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// The thirteen parameters are positional, so a caller using positional arguments must keep
        /// this exact order; named arguments avoid depending on it. maxDosage and minDosage are
        /// separate int? values, so either end can be supplied alone. For example, a caller can
        /// pass minDosage = 3 with maxDosage left null.
        /// </summary>
        List<RalvoBexInterventionPrescription> GetInterventionPrescriptions(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string interventionPrescriptionIdentificationCode = null, int? educationOrganizationId = null, string deliveryMethodDescriptor = null, string interventionClassDescriptor = null, string id = null, int? maxDosage = null, int? minDosage = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexInterventionPrescription>> GetInterventionPrescriptionsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string interventionPrescriptionIdentificationCode = null, int? educationOrganizationId = null, string deliveryMethodDescriptor = null, string interventionClassDescriptor = null, string id = null, int? maxDosage = null, int? minDosage = null, string snapshotIdentifier = null);
        /// <summary>
        /// Here id is required and comes first. In the list query above, id is an optional filter
        /// in the middle of the parameter list.
        /// </summary>
        RalvoBexInterventionPrescription GetInterventionPrescriptionsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexInterventionPrescription> GetInterventionPrescriptionsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create takes the prescription model alone. It returns void, or ApiResponse&lt;Object&gt;
        /// in its WithHttpInfo twin.
        /// </summary>
        void PostInterventionPrescription(RalvoBexInterventionPrescription interventionPrescription);
        ApiResponse<Object> PostInterventionPrescriptionWithHttpInfo(RalvoBexInterventionPrescription interventionPrescription);
        /// <summary>
        /// Replace needs the id as a separate argument alongside the model, plus an optional
        /// ifMatch.
        /// </summary>
        void PutInterventionPrescription(string id, RalvoBexInterventionPrescription interventionPrescription, string ifMatch = null);
        ApiResponse<Object> PutInterventionPrescriptionWithHttpInfo(string id, RalvoBexInterventionPrescription interventionPrescription, string ifMatch = null);

        /// <summary>
        /// The async members mirror the synchronous signatures one to one, including default
        /// values. Their names put Async before WithHttpInfo, as in
        /// DeleteInterventionPrescriptionByIdAsyncWithHttpInfo.
        /// </summary>
        System.Threading.Tasks.Task DeleteInterventionPrescriptionByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteInterventionPrescriptionByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<DeletedResource>> DeletesInterventionPrescriptionsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<DeletedResource>>> DeletesInterventionPrescriptionsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the same thirteen parameters in the same order as the synchronous list query, and
        /// returns Task of the list.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexInterventionPrescription>> GetInterventionPrescriptionsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string interventionPrescriptionIdentificationCode = null, int? educationOrganizationId = null, string deliveryMethodDescriptor = null, string interventionClassDescriptor = null, string id = null, int? maxDosage = null, int? minDosage = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexInterventionPrescription>>> GetInterventionPrescriptionsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string interventionPrescriptionIdentificationCode = null, int? educationOrganizationId = null, string deliveryMethodDescriptor = null, string interventionClassDescriptor = null, string id = null, int? maxDosage = null, int? minDosage = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexInterventionPrescription> GetInterventionPrescriptionsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexInterventionPrescription>> GetInterventionPrescriptionsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostInterventionPrescriptionAsync(RalvoBexInterventionPrescription interventionPrescription);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostInterventionPrescriptionAsyncWithHttpInfo(RalvoBexInterventionPrescription interventionPrescription);
        /// <summary>
        /// Async replace returns a bare Task, while its WithHttpInfo twin returns
        /// Task&lt;ApiResponse&lt;Object&gt;&gt;.
        /// </summary>
        System.Threading.Tasks.Task PutInterventionPrescriptionAsync(string id, RalvoBexInterventionPrescription interventionPrescription, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutInterventionPrescriptionAsyncWithHttpInfo(string id, RalvoBexInterventionPrescription interventionPrescription, string ifMatch = null);
    }
}
