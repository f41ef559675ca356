/*
 * Declares the contract for school operations: delete by id, a Deletes listing, a filtered list
 * query, fetch by id, post and put. Each operation has four forms. The plain one returns the
 * model, a list or nothing. WithHttpInfo wraps that in ApiResponse<T> (ApiResponse<Object> for
 * void operations), and the Async and AsyncWithHttpInfo forms wrap those in Task. Every form of an
 * operation keeps the same parameters, order and null defaults.
 */
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Resources;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace MelbeLix.Sdk.v3.Api.Resources
{
    /// <summary>
    /// Implementations must supply the IApiAccessor members as well as these 24 methods.
    /// </summary>
    public interface ISchoolsApi : IApiAccessor
    {
        /// <summary>
        /// ifMatch defaults to null, and the void form returns no status or headers.
        /// </summary>
        void DeleteSchoolById(string id, string ifMatch = null);

        ApiResponse<Object> DeleteSchoolByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Takes only paging and change-version bounds, all nullable, so a bare call sends none of
        /// them.
        /// </summary>
        List<RalvoBexSchool> DeletesSchools(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        ApiResponse<List<RalvoBexSchool>> DeletesSchoolsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// There are 15 nullable filters. Seven of them, from
        /// administrativeFundingControlDescriptor through titleIPartASchoolDesignationDescriptor,
        /// are consecutive strings, so a positional call that shifts one descriptor into its
        /// neighbour's slot still compiles. Named arguments avoid that: GetSchools(schoolId: 7,
        /// limit: 1) sets two values and leaves 13 null.
        /// </summary>
        List<RalvoBexSchool> GetSchools(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? schoolId = null, int? localEducationAgencyId = null, int? charterApprovalSchoolYear = null, string administrativeFundingControlDescriptor = null, string charterApprovalAgencyTypeDescriptor = null, string charterStatusDescriptor = null, string internetAccessDescriptor = null, string magnetSpecialProgramEmphasisSchoolDescriptor = null, string schoolTypeDescriptor = null, string titleIPartASchoolDesignationDescriptor = null);

        ApiResponse<List<RalvoBexSchool>> GetSchoolsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? schoolId = null, int? localEducationAgencyId = null, int? charterApprovalSchoolYear = null, string administrativeFundingControlDescriptor = null, string charterApprovalAgencyTypeDescriptor = null, string charterStatusDescriptor = null, string internetAccessDescriptor = null, string magnetSpecialProgramEmphasisSchoolDescriptor = null, string schoolTypeDescriptor = null, string titleIPartASchoolDesignationDescriptor = null);
        /// <summary>
        /// Returns a single RalvoBexSchool. ifNoneMatch is optional.
        /// </summary>
        RalvoBexSchool GetSchoolsById(string id, string ifNoneMatch = null);

        ApiResponse<RalvoBexSchool> GetSchoolsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// Post sends the whole model with no separate id.
        /// </summary>
        void PostSchool(RalvoBexSchool school);

        ApiResponse<Object> PostSchoolWithHttpInfo(RalvoBexSchool school);
        /// <summary>
        /// Put takes the id and the model separately, plus an optional ifMatch value.
        /// </summary>
        void PutSchool(string id, RalvoBexSchool school, string ifMatch = null);

        ApiResponse<Object> PutSchoolWithHttpInfo(string id, RalvoBexSchool school, string ifMatch = null);
        /// <summary>
        /// The Async members below match the synchronous ones parameter for parameter. Their
        /// WithHttpInfo forms return Task&lt;ApiResponse&lt;T&gt;&gt;.
        /// </summary>
        Task DeleteSchoolByIdAsync(string id, string ifMatch = null);

        Task<ApiResponse<Object>> DeleteSchoolByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<RalvoBexSchool>> DeletesSchoolsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        Task<ApiResponse<List<RalvoBexSchool>>> DeletesSchoolsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Keeps the 15-parameter order of GetSchools, including the run of seven string
        /// descriptors.
        /// </summary>
        Task<List<RalvoBexSchool>> GetSchoolsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? schoolId = null, int? localEducationAgencyId = null, int? charterApprovalSchoolYear = null, string administrativeFundingControlDescriptor = null, string charterApprovalAgencyTypeDescriptor = null, string charterStatusDescriptor = null, string internetAccessDescriptor = null, string magnetSpecialProgramEmphasisSchoolDescriptor = null, string schoolTypeDescriptor = null, string titleIPartASchoolDesignationDescriptor = null);

        Task<ApiResponse<List<RalvoBexSchool>>> GetSchoolsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? schoolId = null, int? localEducationAgencyId = null, int? charterApprovalSchoolYear = null, string administrativeFundingControlDescriptor = null, string charterApprovalAgencyTypeDescriptor = null, string charterStatusDescriptor = null, string internetAccessDescriptor = null, string magnetSpecialProgramEmphasisSchoolDescriptor = null, string schoolTypeDescriptor = null, string titleIPartASchoolDesignationDescriptor = null);
        Task<RalvoBexSchool> GetSchoolsByIdAsync(string id, string ifNoneMatch = null);

        Task<ApiResponse<RalvoBexSchool>> GetSchoolsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        Task PostSchoolAsync(RalvoBexSchool school);

        Task<ApiResponse<Object>> PostSchoolAsyncWithHttpInfo(RalvoBexSchool school);
        /// <summary>
        /// Like PutSchool, this takes the id, the model and an optional ifMatch, but returns a Task
        /// to await.
        /// </summary>
        Task PutSchoolAsync(string id, RalvoBexSchool school, string ifMatch = null);

        Task<ApiResponse<Object>> PutSchoolAsyncWithHttpInfo(string id, RalvoBexSchool school, string ifMatch = null);
    }
}
