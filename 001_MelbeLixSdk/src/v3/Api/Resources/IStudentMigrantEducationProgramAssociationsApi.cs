/*
 * Declares the client contract for a collection of
 * RalvoBexStudentMigrantEducationProgramAssociation records, exposing delete by id, list
 * deletions, filtered list, get by id, create and replace by id. Each operation appears four
 * times: a synchronous call returning the bare result, a WithHttpInfo twin wrapping that result in
 * ApiResponse, and asynchronous versions of both returning Task. Every optional parameter defaults
 * to null. The filtered list is the widest signature, taking twenty parameters of int?, bool?,
 * DateTime? and string.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Resources;

namespace MelbeLix.Sdk.v3.Api.Resources
{
    /// <summary>
    /// Extends IApiAccessor, so an implementer owes those members in addition to the 24 declared
    /// here. Any signature edit must be mirrored in every implementing class.
    /// </summary>
    public interface IStudentMigrantEducationProgramAssociationsApi : IApiAccessor
    {
        /// <summary>
        /// Void plain form. Its twin returns ApiResponse&lt;Object&gt; because there is no typed
        /// body to carry, and the same pairing recurs for create and replace.
        /// </summary>
        void DeleteStudentMigrantEducationProgramAssociationById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteStudentMigrantEducationProgramAssociationByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Deletion listing accepts only offset, limit and the two change-version bounds. All are
        /// int? with null defaults, so leaving one out is distinguishable from passing 0.
        /// </summary>
        List<RalvoBexStudentMigrantEducationProgramAssociation> DeletesStudentMigrantEducationProgramAssociations(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<RalvoBexStudentMigrantEducationProgramAssociation>> DeletesStudentMigrantEducationProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Twenty optional parameters, of which the first eleven are paging, change-version,
        /// totalCount and key fields, followed by descriptor, date and flag filters.
        /// priorityForServices is a bool?, so null means the filter is not supplied, unlike an
        /// explicit false. Five DateTime? parameters run consecutively from qualifyingArrivalDate
        /// to usMostRecentEntry, so swapping two of them would still compile and silently misroute
        /// positional callers. Named arguments avoid that.
        /// </summary>
        List<RalvoBexStudentMigrantEducationProgramAssociation> GetStudentMigrantEducationProgramAssociations(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string continuationOfServicesReasonDescriptor = null, DateTime? eligibilityExpirationDate = null, DateTime? lastQualifyingMove = null, bool? priorityForServices = null, DateTime? qualifyingArrivalDate = null, DateTime? stateResidencyDate = null, DateTime? usInitialEntry = null, DateTime? usInitialSchoolEntry = null, DateTime? usMostRecentEntry = null);
        ApiResponse<List<RalvoBexStudentMigrantEducationProgramAssociation>> GetStudentMigrantEducationProgramAssociationsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string continuationOfServicesReasonDescriptor = null, DateTime? eligibilityExpirationDate = null, DateTime? lastQualifyingMove = null, bool? priorityForServices = null, DateTime? qualifyingArrivalDate = null, DateTime? stateResidencyDate = null, DateTime? usInitialEntry = null, DateTime? usInitialSchoolEntry = null, DateTime? usMostRecentEntry = null);
        /// <summary>
        /// Only id is required here. The result is a single record rather than the List returned by
        /// the filtered query.
        /// </summary>
        RalvoBexStudentMigrantEducationProgramAssociation GetStudentMigrantEducationProgramAssociationsById(string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexStudentMigrantEducationProgramAssociation> GetStudentMigrantEducationProgramAssociationsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// Create takes just the record, with no id or conditional argument, unlike replace below.
        /// </summary>
        void PostStudentMigrantEducationProgramAssociation(RalvoBexStudentMigrantEducationProgramAssociation studentMigrantEducationProgramAssociation);
        ApiResponse<Object> PostStudentMigrantEducationProgramAssociationWithHttpInfo(RalvoBexStudentMigrantEducationProgramAssociation studentMigrantEducationProgramAssociation);
        /// <summary>
        /// The id is passed separately from the record as a required first argument, and ifMatch is
        /// optional and last.
        /// </summary>
        void PutStudentMigrantEducationProgramAssociation(string id, RalvoBexStudentMigrantEducationProgramAssociation studentMigrantEducationProgramAssociation, string ifMatch = null);
        ApiResponse<Object> PutStudentMigrantEducationProgramAssociationWithHttpInfo(string id, RalvoBexStudentMigrantEducationProgramAssociation studentMigrantEducationProgramAssociation, string ifMatch = null);
        /// <summary>
        /// The asynchronous forms keep the synchronous order and defaults exactly. For example, the
        /// async filtered list again ends with usMostRecentEntry as its twentieth parameter.
        /// </summary>
        System.Threading.Tasks.Task DeleteStudentMigrantEducationProgramAssociationByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteStudentMigrantEducationProgramAssociationByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<RalvoBexStudentMigrantEducationProgramAssociation>> DeletesStudentMigrantEducationProgramAssociationsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentMigrantEducationProgramAssociation>>> DeletesStudentMigrantEducationProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<List<RalvoBexStudentMigrantEducationProgramAssociation>> GetStudentMigrantEducationProgramAssociationsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string continuationOfServicesReasonDescriptor = null, DateTime? eligibilityExpirationDate = null, DateTime? lastQualifyingMove = null, bool? priorityForServices = null, DateTime? qualifyingArrivalDate = null, DateTime? stateResidencyDate = null, DateTime? usInitialEntry = null, DateTime? usInitialSchoolEntry = null, DateTime? usMostRecentEntry = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentMigrantEducationProgramAssociation>>> GetStudentMigrantEducationProgramAssociationsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, DateTime? beginDate = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null, string studentUniqueId = null, string continuationOfServicesReasonDescriptor = null, DateTime? eligibilityExpirationDate = null, DateTime? lastQualifyingMove = null, bool? priorityForServices = null, DateTime? qualifyingArrivalDate = null, DateTime? stateResidencyDate = null, DateTime? usInitialEntry = null, DateTime? usInitialSchoolEntry = null, DateTime? usMostRecentEntry = null);
        System.Threading.Tasks.Task<RalvoBexStudentMigrantEducationProgramAssociation> GetStudentMigrantEducationProgramAssociationsByIdAsync(string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexStudentMigrantEducationProgramAssociation>> GetStudentMigrantEducationProgramAssociationsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task PostStudentMigrantEducationProgramAssociationAsync(RalvoBexStudentMigrantEducationProgramAssociation studentMigrantEducationProgramAssociation);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostStudentMigrantEducationProgramAssociationAsyncWithHttpInfo(RalvoBexStudentMigrantEducationProgramAssociation studentMigrantEducationProgramAssociation);
        System.Threading.Tasks.Task PutStudentMigrantEducationProgramAssociationAsync(string id, RalvoBexStudentMigrantEducationProgramAssociation studentMigrantEducationProgramAssociation, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutStudentMigrantEducationProgramAssociationAsyncWithHttpInfo(string id, RalvoBexStudentMigrantEducationProgramAssociation studentMigrantEducationProgramAssociation, string ifMatch = null);
    }
}
