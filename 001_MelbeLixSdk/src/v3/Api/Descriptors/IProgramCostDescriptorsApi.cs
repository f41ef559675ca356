/*
 * Declares the calls for working with EdfixcrdcProgramCostDescriptor records through six
 * operations: delete one by id, list deletions, list records, fetch one by id, post, and put by
 * id. Each operation has four forms, synchronous or Task-returning, and either bare or wrapped in
 * ApiResponse by the WithHttpInfo variant. All optional arguments default to null, so callers pass
 * only what they need.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Descriptors;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Extends IApiAccessor, so an implementation must satisfy that contract as well as these 24
    /// members.
    /// </summary>
    public interface IProgramCostDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// The ifMatch argument defaults to null, so a delete needs only the id; this form returns
        /// nothing, while the WithHttpInfo form returns ApiResponse&lt;Object&gt;.
        /// </summary>
        void DeleteProgramCostDescriptorById(string id, string ifMatch = default(string));
        ApiResponse<Object> DeleteProgramCostDescriptorByIdWithHttpInfo(string id, string ifMatch = default(string));
        /// <summary>
        /// Returns a list of descriptors but takes no id, only offset, limit and the two
        /// change-version arguments, each a nullable int that is null by default.
        /// </summary>
        List<EdfixcrdcProgramCostDescriptor> DeletesProgramCostDescriptors(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?));
        ApiResponse<List<EdfixcrdcProgramCostDescriptor>> DeletesProgramCostDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?));
        /// <summary>
        /// Takes the same four arguments as DeletesProgramCostDescriptors plus totalCount and an
        /// int? programCostDescriptorId filter; this id is numeric, while the by-id methods take a
        /// string id.
        /// </summary>
        List<EdfixcrdcProgramCostDescriptor> GetProgramCostDescriptors(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?), bool? totalCount = default(bool?), int? programCostDescriptorId = default(int?));
        ApiResponse<List<EdfixcrdcProgramCostDescriptor>> GetProgramCostDescriptorsWithHttpInfo(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?), bool? totalCount = default(bool?), int? programCostDescriptorId = default(int?));
        /// <summary>
        /// Takes ifNoneMatch rather than the ifMatch used by delete and put, and returns one
        /// descriptor instead of a list.
        /// </summary>
        EdfixcrdcProgramCostDescriptor GetProgramCostDescriptorsById(string id, string ifNoneMatch = default(string));
        ApiResponse<EdfixcrdcProgramCostDescriptor> GetProgramCostDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = default(string));
        /// <summary>
        /// Post takes only the descriptor body, with no id and no conditional argument, unlike
        /// PutProgramCostDescriptor.
        /// </summary>
        void PostProgramCostDescriptor(EdfixcrdcProgramCostDescriptor programCostDescriptor);
        ApiResponse<Object> PostProgramCostDescriptorWithHttpInfo(EdfixcrdcProgramCostDescriptor programCostDescriptor);
        void PutProgramCostDescriptor(string id, EdfixcrdcProgramCostDescriptor programCostDescriptor, string ifMatch = default(string));
        ApiResponse<Object> PutProgramCostDescriptorWithHttpInfo(string id, EdfixcrdcProgramCostDescriptor programCostDescriptor, string ifMatch = default(string));
        /// <summary>
        /// Each async member mirrors its synchronous partner argument for argument, returning Task
        /// where that one returns void and Task&lt;T&gt; where it returns T.
        /// </summary>
        Task DeleteProgramCostDescriptorByIdAsync(string id, string ifMatch = default(string));
        Task<ApiResponse<Object>> DeleteProgramCostDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = default(string));
        Task<List<EdfixcrdcProgramCostDescriptor>> DeletesProgramCostDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?));
        Task<ApiResponse<List<EdfixcrdcProgramCostDescriptor>>> DeletesProgramCostDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?));
        Task<List<EdfixcrdcProgramCostDescriptor>> GetProgramCostDescriptorsAsync(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?), bool? totalCount = default(bool?), int? programCostDescriptorId = default(int?));
        Task<ApiResponse<List<EdfixcrdcProgramCostDescriptor>>> GetProgramCostDescriptorsAsyncWithHttpInfo(int? offset = default(int?), int? limit = default(int?), int? minChangeVersion = default(int?), int? maxChangeVersion = default(int?), bool? totalCount = default(bool?), int? programCostDescriptorId = default(int?));
        Task<EdfixcrdcProgramCostDescriptor> GetProgramCostDescriptorsByIdAsync(string id, string ifNoneMatch = default(string));
        Task<ApiResponse<EdfixcrdcProgramCostDescriptor>> GetProgramCostDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = default(string));
        Task PostProgramCostDescriptorAsync(EdfixcrdcProgramCostDescriptor programCostDescriptor);
        Task<ApiResponse<Object>> PostProgramCostDescriptorAsyncWithHttpInfo(EdfixcrdcProgramCostDescriptor programCostDescriptor);
        /// <summary>
        /// Keeps the id, body, ifMatch order of PutProgramCostDescriptor, so moving a caller to the
        /// async form changes no arguments.
        /// </summary>
        Task PutProgramCostDescriptorAsync(string id, EdfixcrdcProgramCostDescriptor programCostDescriptor, string ifMatch = default(string));
        Task<ApiResponse<Object>> PutProgramCostDescriptorAsyncWithHttpInfo(string id, EdfixcrdcProgramCostDescriptor programCostDescriptor, string ifMatch = default(string));
    }
}
