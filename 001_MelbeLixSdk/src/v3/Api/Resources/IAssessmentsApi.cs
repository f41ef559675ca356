/*
 * Declares the client contract for the assessment resource. It has six operations: delete by id,
 * list deletions, list query, fetch by id, create and replace. Each comes in four forms: a
 * blocking call, a blocking WithHttpInfo call whose result is wrapped in ApiResponse, and
 * Task-based versions of both. Every optional parameter is nullable and defaults to null, so
 * callers name only the ones they need.
 */
using System;

using System.Collections.Generic;

using System.Threading.Tasks;

using MelbeLix.Sdk.v3.Models.Resources;

using MelbeLix.Sdk.Client;

namespace MelbeLix.Sdk.v3.Api.Resources
{
    /// <summary>
    /// Inherits IApiAccessor, so an implementing class must provide those members as well as the 24
    /// declared below.
    /// </summary>
    public interface IAssessmentsApi : IApiAccessor
    {
        /// <summary>
        /// Returns void, so response details are only reachable through the WithHttpInfo form that
        /// follows; its type argument is object because the plain form yields nothing.
        /// </summary>
        void DeleteAssessmentById (string id, string ifMatch = null);
        ApiResponse<object> DeleteAssessmentByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Takes only paging and change-version bounds, with no resource filters, yet returns
        /// RalvoBexAssessment items. Because the bounds are int?, offset: 0 is a real value
        /// distinct from a null offset.
        /// </summary>
        List<RalvoBexAssessment> DeletesAssessments (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<RalvoBexAssessment>> DeletesAssessmentsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// The parameter _namespace has a leading underscore because namespace is a C# keyword.
        /// With eighteen optional parameters, named arguments are the practical way to call it. For
        /// example, GetAssessments(limit: 25, assessmentTitle: "Algebra") leaves the other sixteen
        /// null.
        /// </summary>
        List<RalvoBexAssessment> GetAssessments (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string assessmentIdentifier = null, string _namespace = null, int? educationOrganizationId = null, string assessmentCategoryDescriptor = null, bool? adaptiveAssessment = null, string assessmentFamily = null, string assessmentForm = null, string assessmentTitle = null, int? assessmentVersion = null, string id = null, double? maxRawScore = null, string nomenclature = null, DateTime? revisionDate = null);
        ApiResponse<List<RalvoBexAssessment>> GetAssessmentsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string assessmentIdentifier = null, string _namespace = null, int? educationOrganizationId = null, string assessmentCategoryDescriptor = null, bool? adaptiveAssessment = null, string assessmentFamily = null, string assessmentForm = null, string assessmentTitle = null, int? assessmentVersion = null, string id = null, double? maxRawScore = null, string nomenclature = null, DateTime? revisionDate = null);
        /// <summary>
        /// Only id is required. The name uses the plural Assessments while Post and Put use the
        /// singular, and implementations must match each name exactly.
        /// </summary>
        RalvoBexAssessment GetAssessmentsById (string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexAssessment> GetAssessmentsByIdWithHttpInfo (string id, string ifNoneMatch = null);
        void PostAssessment (RalvoBexAssessment assessment);
        ApiResponse<object> PostAssessmentWithHttpInfo (RalvoBexAssessment assessment);
        void PutAssessment (string id, RalvoBexAssessment assessment, string ifMatch = null);
        ApiResponse<object> PutAssessmentWithHttpInfo (string id, RalvoBexAssessment assessment, string ifMatch = null);
        /// <summary>
        /// Async names place Async before WithHttpInfo, and each mirrors the parameter list of its
        /// blocking counterpart.
        /// </summary>
        Task DeleteAssessmentByIdAsync (string id, string ifMatch = null);
        Task<ApiResponse<object>> DeleteAssessmentByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        Task<List<RalvoBexAssessment>> DeletesAssessmentsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        Task<ApiResponse<List<RalvoBexAssessment>>> DeletesAssessmentsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        Task<List<RalvoBexAssessment>> GetAssessmentsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string assessmentIdentifier = null, string _namespace = null, int? educationOrganizationId = null, string assessmentCategoryDescriptor = null, bool? adaptiveAssessment = null, string assessmentFamily = null, string assessmentForm = null, string assessmentTitle = null, int? assessmentVersion = null, string id = null, double? maxRawScore = null, string nomenclature = null, DateTime? revisionDate = null);
        Task<ApiResponse<List<RalvoBexAssessment>>> GetAssessmentsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, string assessmentIdentifier = null, string _namespace = null, int? educationOrganizationId = null, string assessmentCategoryDescriptor = null, bool? adaptiveAssessment = null, string assessmentFamily = null, string assessmentForm = null, string assessmentTitle = null, int? assessmentVersion = null, string id = null, double? maxRawScore = null, string nomenclature = null, DateTime? revisionDate = null);
        Task<RalvoBexAssessment> GetAssessmentsByIdAsync (string id, string ifNoneMatch = null);
        Task<ApiResponse<RalvoBexAssessment>> GetAssessmentsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null);
        Task PostAssessmentAsync (RalvoBexAssessment assessment);
        Task<ApiResponse<object>> PostAssessmentAsyncWithHttpInfo (RalvoBexAssessment assessment);
        Task PutAssessmentAsync (string id, RalvoBexAssessment assessment, string ifMatch = null);
        Task<ApiResponse<object>> PutAssessmentAsyncWithHttpInfo (string id, RalvoBexAssessment assessment, string ifMatch = null);
    }
}
