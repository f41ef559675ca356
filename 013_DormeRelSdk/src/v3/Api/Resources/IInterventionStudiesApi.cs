/*
 * Declares the operations on RalvoBexInterventionStudy records: read by id, filtered listing,
 * create, replace, delete, and a listing of DeletedResource entries. The six operations each
 * appear four times, as blocking and Task-based members, each with and without the WithHttpInfo
 * suffix. Only the WithHttpInfo members return the ApiResponse wrapper. id and the record body are
 * the only required arguments, and every other argument is nullable and defaults to null.
 * IApiAccessor is inherited, so implementers owe its members too.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Resources;

namespace DormeRel.Sdk.v3.Api.Resources
{
    /// <summary>
    /// Callers going through this interface always get the null defaults declared here, whatever
    /// defaults the implementing class writes on its own methods.
    /// </summary>
    public interface IInterventionStudiesApi : IApiAccessor
    {
        /// <summary>
        /// The id must be supplied. ifMatch may be left out, which is the same as passing null. Use
        /// the WithHttpInfo variant when the outcome has to be inspected, since this one returns
        /// nothing.
        /// </summary>
        void DeleteInterventionStudyById (string id, string ifMatch = null);
        ApiResponse<Object> DeleteInterventionStudyByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Returns DeletedResource entries and takes no study fields as filters. It takes only
        /// offset, limit, minChangeVersion, maxChangeVersion and snapshotIdentifier.
        /// </summary>
        List<DeletedResource> DeletesInterventionStudies (int? offset = null, int? limit = null, long? minChangeVersion = null,
            long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesInterventionStudiesWithHttpInfo (int? offset = null,
            int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// educationOrganizationId and interventionPrescriptionEducationOrganizationId are adjacent
        /// int? parameters, as are deliveryMethodDescriptor and interventionClassDescriptor as
        /// strings. A positional call can swap either pair silently, so name the arguments. The
        /// parameter list is repeated verbatim in the WithHttpInfo and both Task forms, and an edit
        /// to one must be copied to all four or callers switching forms will misplace arguments.
        /// </summary>
        List<RalvoBexInterventionStudy> GetInterventionStudies (int? offset = null, int? limit = null,
            long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null,
            string interventionStudyIdentificationCode = null, int? educationOrganizationId = null, int? interventionPrescriptionEducationOrganizationId = null,
            string interventionPrescriptionIdentificationCode = null, string deliveryMethodDescriptor = null, string interventionClassDescriptor = null,
            string id = null, int? participants = null, string snapshotIdentifier = null);

        ApiResponse<List<RalvoBexInterventionStudy>> GetInterventionStudiesWithHttpInfo (int? offset = null,
            int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null,
            bool? totalCount = null, string interventionStudyIdentificationCode = null, int? educationOrganizationId = null,
            int? interventionPrescriptionEducationOrganizationId = null,
            string interventionPrescriptionIdentificationCode = null,
            string deliveryMethodDescriptor = null, string interventionClassDescriptor = null, string id = null,
            int? participants = null, string snapshotIdentifier = null);

        /// <summary>
        /// Fetches one study. It is the only operation here with an ifNoneMatch parameter, and
        /// snapshotIdentifier is limited to this and the two list operations.
        /// </summary>
        RalvoBexInterventionStudy GetInterventionStudiesById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexInterventionStudy> GetInterventionStudiesByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the study alone, with no id or concurrency string. The put members below take id,
        /// then the study, then an optional ifMatch.
        /// </summary>
        void PostInterventionStudy (RalvoBexInterventionStudy interventionStudy);
        ApiResponse<Object> PostInterventionStudyWithHttpInfo (RalvoBexInterventionStudy interventionStudy);
        void PutInterventionStudy (string id, RalvoBexInterventionStudy interventionStudy, string ifMatch = null);
        ApiResponse<Object> PutInterventionStudyWithHttpInfo (string id, RalvoBexInterventionStudy interventionStudy, string ifMatch = null);
        /// <summary>
        /// The Task-based members mirror the blocking ones exactly, with the same parameters in the
        /// same order. Delete, post and put return a bare Task, and their WithHttpInfo forms return
        /// Task&lt;ApiResponse&lt;Object&gt;&gt;.
        /// </summary>
        Task DeleteInterventionStudyByIdAsync (string id, string ifMatch = null);
        Task<ApiResponse<Object>> DeleteInterventionStudyByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        Task<List<DeletedResource>> DeletesInterventionStudiesAsync (int? offset = null, int? limit = null,
            long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<DeletedResource>>> DeletesInterventionStudiesAsyncWithHttpInfo (
            int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Splits its arguments across lines differently from GetInterventionStudies, but the
        /// sequence from offset to snapshotIdentifier is the same.
        /// </summary>
        Task<List<RalvoBexInterventionStudy>> GetInterventionStudiesAsync (int? offset = null,
            int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null,
            bool? totalCount = null, string interventionStudyIdentificationCode = null, int? educationOrganizationId = null,
            int? interventionPrescriptionEducationOrganizationId = null,
            string interventionPrescriptionIdentificationCode = null,
            string deliveryMethodDescriptor = null, string interventionClassDescriptor = null, string id = null,
            int? participants = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexInterventionStudy>>> GetInterventionStudiesAsyncWithHttpInfo (int? offset = null,
            int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null,
            bool? totalCount = null, string interventionStudyIdentificationCode = null, int? educationOrganizationId = null,
            int? interventionPrescriptionEducationOrganizationId = null,
            string interventionPrescriptionIdentificationCode = null,
            string deliveryMethodDescriptor = null, string interventionClassDescriptor = null, string id = null,
            int? participants = null, string snapshotIdentifier = null);
        Task<RalvoBexInterventionStudy> GetInterventionStudiesByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexInterventionStudy>> GetInterventionStudiesByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task PostInterventionStudyAsync (RalvoBexInterventionStudy interventionStudy);
        Task<ApiResponse<Object>> PostInterventionStudyAsyncWithHttpInfo (RalvoBexInterventionStudy interventionStudy);
        Task PutInterventionStudyAsync (string id, RalvoBexInterventionStudy interventionStudy, string ifMatch = null);
        Task<ApiResponse<Object>> PutInterventionStudyAsyncWithHttpInfo (string id, RalvoBexInterventionStudy interventionStudy, string ifMatch = null);
    }
}
