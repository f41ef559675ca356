/*
 * Declares the client contract for program cost descriptor resources. There are six operations
 * (DeleteById, Deletes, Get, GetById, Post and Put), each in four signatures, for twenty-four
 * members. All blocking members come first, and their Task-returning counterparts follow in the
 * same order with identical parameter lists and defaults. Any implementation must also satisfy
 * IApiAccessor, which this interface inherits. No member takes a cancellation token.
 */
using System;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Descriptors;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Every call comes in four forms: blocking or Task-returning, and each of those plain or
    /// WithHttpInfo, which returns an ApiResponse wrapper instead of the bare result. The model
    /// type carries the Edfixcrdc prefix, unlike the RalvoBex models of the sibling descriptor
    /// interfaces.
    /// </summary>
    public interface IProgramCostDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Optional parameters default to null, so a caller that omits ifMatch passes null. The id
        /// is a plain string, and nothing in the signature rejects an empty one.
        /// </summary>
        void DeleteProgramCostDescriptorById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteProgramCostDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Despite the Delete prefix, this returns a list of EdfixcrdcProgramCostDescriptor. It
        /// takes only the first four filters of GetProgramCostDescriptors, without totalCount or
        /// the id filter.
        /// </summary>
        List<EdfixcrdcProgramCostDescriptor> DeletesProgramCostDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<EdfixcrdcProgramCostDescriptor>> DeletesProgramCostDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Every filter is a nullable type, so an unset value stays distinct from 0. For example,
        /// GetProgramCostDescriptors(limit: 25) passes 25 for limit and null for the other five
        /// arguments. programCostDescriptorId is an int?, while the by-id calls take a string id.
        /// </summary>
        List<EdfixcrdcProgramCostDescriptor> GetProgramCostDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? programCostDescriptorId = null);
        ApiResponse<List<EdfixcrdcProgramCostDescriptor>> GetProgramCostDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? programCostDescriptorId = null);
        /// <summary>
        /// This name puts the plural Descriptors before ById, unlike
        /// DeleteProgramCostDescriptorById, so a search for one spelling misses the other.
        /// </summary>
        EdfixcrdcProgramCostDescriptor GetProgramCostDescriptorsById(string id, string ifNoneMatch = null);
        ApiResponse<EdfixcrdcProgramCostDescriptor> GetProgramCostDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// The plain form returns void, so a caller that needs anything from the response must use
        /// the WithHttpInfo form. That form's wrapper is typed Object because no result model is
        /// declared.
        /// </summary>
        void PostProgramCostDescriptor(EdfixcrdcProgramCostDescriptor programCostDescriptor);
        ApiResponse<Object> PostProgramCostDescriptorWithHttpInfo(EdfixcrdcProgramCostDescriptor programCostDescriptor);
        /// <summary>
        /// The id and the body model are separate arguments, and the signature does not tie the id
        /// to any value inside the model.
        /// </summary>
        void PutProgramCostDescriptor(string id, EdfixcrdcProgramCostDescriptor programCostDescriptor, string ifMatch = null);
        ApiResponse<Object> PutProgramCostDescriptorWithHttpInfo(string id, EdfixcrdcProgramCostDescriptor programCostDescriptor, string ifMatch = null);
        /// <summary>
        /// Each async member mirrors the blocking one above it. A parameter added to one operation
        /// must go into all four of its forms to keep them alike. Async names place Async before
        /// WithHttpInfo.
        /// </summary>
        System.Threading.Tasks.Task DeleteProgramCostDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteProgramCostDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<EdfixcrdcProgramCostDescriptor>> DeletesProgramCostDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<ApiResponse<List<EdfixcrdcProgramCostDescriptor>>> DeletesProgramCostDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<List<EdfixcrdcProgramCostDescriptor>> GetProgramCostDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? programCostDescriptorId = null);
        System.Threading.Tasks.Task<ApiResponse<List<EdfixcrdcProgramCostDescriptor>>> GetProgramCostDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? programCostDescriptorId = null);
        System.Threading.Tasks.Task<EdfixcrdcProgramCostDescriptor> GetProgramCostDescriptorsByIdAsync(string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task<ApiResponse<EdfixcrdcProgramCostDescriptor>> GetProgramCostDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task PostProgramCostDescriptorAsync(EdfixcrdcProgramCostDescriptor programCostDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostProgramCostDescriptorAsyncWithHttpInfo(EdfixcrdcProgramCostDescriptor programCostDescriptor);
        System.Threading.Tasks.Task PutProgramCostDescriptorAsync(string id, EdfixcrdcProgramCostDescriptor programCostDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutProgramCostDescriptorAsyncWithHttpInfo(string id, EdfixcrdcProgramCostDescriptor programCostDescriptor, string ifMatch = null);
    }
}
