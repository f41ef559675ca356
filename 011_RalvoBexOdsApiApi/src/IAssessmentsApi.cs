/*
 * Declares the client contract for assessment records. It covers delete by id, a deletion listing,
 * a filtered record listing, fetch by id, create, and replace, each in blocking and Task forms
 * with and without an ApiResponse wrapper. Unlike the descriptor contracts, the record listing
 * filters on a mix of value types (int?, bool?, double?, DateTime?) alongside strings. Records are
 * exchanged as RalvoBexAssessment, and deletions come back as DeletedResource lists.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RalvoBex.OdsApi.Client;
using RalvoBex.OdsApi.Model;

namespace RalvoBex.OdsApi.Api
{
    /// <summary>
    /// Implementations take on the IApiAccessor members along with these twenty-four methods.
    /// </summary>
    public interface IAssessmentsApi : IApiAccessor
    {
        /// <summary>
        /// The string id is required and ifMatch is optional. The void result means success is
        /// observed only through the absence of an exception or through the WithHttpInfo form.
        /// </summary>
        void DeleteAssessmentById (string id, string ifMatch = null);
        ApiResponse<Object> DeleteAssessmentByIdWithHttpInfo (string id, string ifMatch = null);

        /// <summary>
        /// Unlike the record listing, this accepts only paging, change-version bounds and
        /// snapshotIdentifier, with no totalCount and no field filter.
        /// </summary>
        List<DeletedResource> DeletesAssessments (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        ApiResponse<List<DeletedResource>> DeletesAssessmentsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        /// <summary>
        /// The listing has nineteen optional parameters, so positional arguments bind from the
        /// left. For example, GetAssessments(0, 25) sets offset 0 and limit 25 and leaves the other
        /// seventeen null. The nullable value filters keep null distinct from a real value, so
        /// adaptiveAssessment false and adaptiveAssessment null are different arguments. The filter
        /// _namespace is underscored because namespace is a C# keyword.
        /// </summary>
        List<RalvoBexAssessment> GetAssessments (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string assessmentIdentifier = null, string _namespace = null, int? educationOrganizationId = null, string assessmentCategoryDescriptor = null, bool? adaptiveAssessment = null, string assessmentFamily = null, string assessmentForm = null, string assessmentTitle = null, int? assessmentVersion = null, string id = null, double? maxRawScore = null, string nomenclature = null, DateTime? revisionDate = null, string snapshotIdentifier = null);

        /// <summary>
        /// Takes exactly the same nineteen parameters as the unwrapped listing and differs only in
        /// wrapping the list in ApiResponse.
        /// </summary>
        ApiResponse<List<RalvoBexAssessment>> GetAssessmentsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string assessmentIdentifier = null, string _namespace = null, int? educationOrganizationId = null, string assessmentCategoryDescriptor = null, bool? adaptiveAssessment = null, string assessmentFamily = null, string assessmentForm = null, string assessmentTitle = null, int? assessmentVersion = null, string id = null, double? maxRawScore = null, string nomenclature = null, DateTime? revisionDate = null, string snapshotIdentifier = null);

        /// <summary>
        /// The id here is a required string, matching the type of the optional id filter on the
        /// listing.
        /// </summary>
        RalvoBexAssessment GetAssessmentsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        ApiResponse<RalvoBexAssessment> GetAssessmentsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Create takes the whole RalvoBexAssessment with no separate id argument.
        /// </summary>
        void PostAssessment (RalvoBexAssessment assessment);

        ApiResponse<Object> PostAssessmentWithHttpInfo (RalvoBexAssessment assessment);

        /// <summary>
        /// Replace takes the id separately from the record, along with an optional ifMatch.
        /// </summary>
        void PutAssessment (string id, RalvoBexAssessment assessment, string ifMatch = null);

        ApiResponse<Object> PutAssessmentWithHttpInfo (string id, RalvoBexAssessment assessment, string ifMatch = null);

        /// <summary>
        /// The asynchronous methods return Task or Task&lt;T&gt; but keep every parameter and
        /// default of their blocking counterparts.
        /// </summary>
        Task DeleteAssessmentByIdAsync (string id, string ifMatch = null);

        Task<ApiResponse<Object>> DeleteAssessmentByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        Task<List<DeletedResource>> DeletesAssessmentsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        Task<ApiResponse<List<DeletedResource>>> DeletesAssessmentsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Shares the nineteen-parameter list, so a filter change must be made in four signatures
        /// to keep the forms consistent.
        /// </summary>
        Task<List<RalvoBexAssessment>> GetAssessmentsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string assessmentIdentifier = null, string _namespace = null, int? educationOrganizationId = null, string assessmentCategoryDescriptor = null, bool? adaptiveAssessment = null, string assessmentFamily = null, string assessmentForm = null, string assessmentTitle = null, int? assessmentVersion = null, string id = null, double? maxRawScore = null, string nomenclature = null, DateTime? revisionDate = null, string snapshotIdentifier = null);

        Task<ApiResponse<List<RalvoBexAssessment>>> GetAssessmentsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string assessmentIdentifier = null, string _namespace = null, int? educationOrganizationId = null, string assessmentCategoryDescriptor = null, bool? adaptiveAssessment = null, string assessmentFamily = null, string assessmentForm = null, string assessmentTitle = null, int? assessmentVersion = null, string id = null, double? maxRawScore = null, string nomenclature = null, DateTime? revisionDate = null, string snapshotIdentifier = null);
        Task<RalvoBexAssessment> GetAssessmentsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        Task<ApiResponse<RalvoBexAssessment>> GetAssessmentsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task PostAssessmentAsync (RalvoBexAssessment assessment);

        Task<ApiResponse<Object>> PostAssessmentAsyncWithHttpInfo (RalvoBexAssessment assessment);
        Task PutAssessmentAsync (string id, RalvoBexAssessment assessment, string ifMatch = null);

        Task<ApiResponse<Object>> PutAssessmentAsyncWithHttpInfo (string id, RalvoBexAssessment assessment, string ifMatch = null);
    }
}
