/*
 * Declares the operations on program resources: delete one by id, list deleted programs, list
 * programs with paging and filters, get one by id, create with a post and replace with a put. Each
 * operation comes in four forms: blocking or Task-based, and a bare result or an ApiResponse that
 * adds the status code and headers. Inheriting IApiAccessor, an implementation also exposes its
 * Configuration, its base path and the ExceptionFactory delegate that decides which responses
 * become exceptions. Every optional argument defaults to null.
 */
using RalvoBex.OdsApi.Client;
using RalvoBex.OdsApi.Model;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RalvoBex.OdsApi.Api
{
    /// <summary>
    /// Program interface in the same four-form pattern as the other resource contracts: blocking
    /// or Task-based, bare result or ApiResponse wrapper.
    /// </summary>
    public interface IProgramsApi : IApiAccessor
    {
        /// <summary>
        /// The optional ifMatch defaults to null; the bare form returns nothing.
        /// </summary>
        void DeleteProgramById(string id, string ifMatch = null);
        /// <summary>
        /// Operations without a body result use Object as the ApiResponse type argument, so only
        /// StatusCode and Headers carry information.
        /// </summary>
        ApiResponse<Object> DeleteProgramByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// offset and limit are nullable ints for paging, while minChangeVersion and
        /// maxChangeVersion are nullable longs bounding a change-version range.
        /// </summary>
        List<DeletedResource> DeletesPrograms(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesProgramsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the same paging and change-version arguments as DeletesPrograms, plus a nullable
        /// totalCount flag and one argument per field to filter on.
        /// </summary>
        List<RalvoBexProgram> GetPrograms(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string programTypeDescriptor = null, string programName = null, int? educationOrganizationId = null, string id = null, string programId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexProgram>> GetProgramsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string programTypeDescriptor = null, string programName = null, int? educationOrganizationId = null, string id = null, string programId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Only id is required; ifNoneMatch and snapshotIdentifier are optional.
        /// </summary>
        RalvoBexProgram GetProgramsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexProgram> GetProgramsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the whole RalvoBexProgram as its only argument and, like PutProgram, returns
        /// nothing in its bare form.
        /// </summary>
        void PostProgram(RalvoBexProgram program);
        ApiResponse<Object> PostProgramWithHttpInfo(RalvoBexProgram program);
        /// <summary>
        /// id names the program to replace, program carries its new content and ifMatch is
        /// optional.
        /// </summary>
        void PutProgram(string id, RalvoBexProgram program, string ifMatch = null);
        ApiResponse<Object> PutProgramWithHttpInfo(string id, RalvoBexProgram program, string ifMatch = null);
        /// <summary>
        /// The Task-based forms take the same arguments as the blocking ones and only change the
        /// return to a Task.
        /// </summary>
        Task DeleteProgramByIdAsync(string id, string ifMatch = null);
        /// <summary>
        /// The Async and WithHttpInfo suffixes combine in this order, so the Task yields the
        /// ApiResponse wrapper.
        /// </summary>
        Task<ApiResponse<Object>> DeleteProgramByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        Task<List<DeletedResource>> DeletesProgramsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<DeletedResource>>> DeletesProgramsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        Task<List<RalvoBexProgram>> GetProgramsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string programTypeDescriptor = null, string programName = null, int? educationOrganizationId = null, string id = null, string programId = null, string snapshotIdentifier = null);
        Task<ApiResponse<List<RalvoBexProgram>>> GetProgramsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string programTypeDescriptor = null, string programName = null, int? educationOrganizationId = null, string id = null, string programId = null, string snapshotIdentifier = null);
        Task<RalvoBexProgram> GetProgramsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexProgram>> GetProgramsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task PostProgramAsync(RalvoBexProgram program);
        Task<ApiResponse<Object>> PostProgramAsyncWithHttpInfo(RalvoBexProgram program);
        Task PutProgramAsync(string id, RalvoBexProgram program, string ifMatch = null);
        Task<ApiResponse<Object>> PutProgramAsyncWithHttpInfo(string id, RalvoBexProgram program, string ifMatch = null);
    }
}
