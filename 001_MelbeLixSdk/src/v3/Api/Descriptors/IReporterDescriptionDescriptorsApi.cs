/*
 * Declares the client contract for RalvoBexReporterDescriptionDescriptor records. It has six
 * operations: remove by id, list removals, list records, fetch by id, create and replace. Each
 * operation appears four times: a blocking form, a blocking WithHttpInfo form that wraps its
 * result in ApiResponse, and two Task-returning Async forms with the same parameters. Operations
 * without a payload are void or Task, and their WithHttpInfo forms use ApiResponse<Object>.
 * Because the interface extends IApiAccessor, an implementation must also meet that contract.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Descriptors;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    public interface IReporterDescriptionDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// The record is chosen by a string id, and ifMatch defaults to null so callers can leave
        /// it out.
        /// </summary>
        void DeleteReporterDescriptionDescriptorById (string id, string ifMatch = null);
        ApiResponse<Object> DeleteReporterDescriptionDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Takes offset, limit and a minimum and maximum change version as nullable ints, each
        /// defaulting to null. Unlike the list query below, it has no totalCount flag and no id
        /// filter.
        /// </summary>
        System.Collections.Generic.List<RalvoBexReporterDescriptionDescriptor> DeletesReporterDescriptionDescriptors (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<System.Collections.Generic.List<RalvoBexReporterDescriptionDescriptor>> DeletesReporterDescriptionDescriptorsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Adds a bool? totalCount and an int? id filter to the same four bounds. This filter is an
        /// int, while the by-id methods below take the id as a string.
        /// </summary>
        System.Collections.Generic.List<RalvoBexReporterDescriptionDescriptor> GetReporterDescriptionDescriptors (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? reporterDescriptionDescriptorId = null);
        ApiResponse<System.Collections.Generic.List<RalvoBexReporterDescriptionDescriptor>> GetReporterDescriptionDescriptorsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? reporterDescriptionDescriptorId = null);
        /// <summary>
        /// Returns a single record rather than a list, and takes an optional ifNoneMatch string
        /// instead of the ifMatch used by the delete and replace methods.
        /// </summary>
        RalvoBexReporterDescriptionDescriptor GetReporterDescriptionDescriptorsById (string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexReporterDescriptionDescriptor> GetReporterDescriptionDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null);
        /// <summary>
        /// Creation takes only the record body, while replacement below takes the id as a separate
        /// argument alongside the body.
        /// </summary>
        void PostReporterDescriptionDescriptor (RalvoBexReporterDescriptionDescriptor reporterDescriptionDescriptor);
        ApiResponse<Object> PostReporterDescriptionDescriptorWithHttpInfo (RalvoBexReporterDescriptionDescriptor reporterDescriptionDescriptor);
        void PutReporterDescriptionDescriptor (string id, RalvoBexReporterDescriptionDescriptor reporterDescriptionDescriptor, string ifMatch = null);
        ApiResponse<Object> PutReporterDescriptionDescriptorWithHttpInfo (string id, RalvoBexReporterDescriptionDescriptor reporterDescriptionDescriptor, string ifMatch = null);
        /// <summary>
        /// The Async forms from here to the end follow the blocking ones in the same order, with
        /// the same names, parameters and null defaults; each returns Task, or Task&lt;T&gt; where
        /// the blocking form returns T.
        /// </summary>
        System.Threading.Tasks.Task DeleteReporterDescriptionDescriptorByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteReporterDescriptionDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexReporterDescriptionDescriptor>> DeletesReporterDescriptionDescriptorsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<RalvoBexReporterDescriptionDescriptor>>> DeletesReporterDescriptionDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexReporterDescriptionDescriptor>> GetReporterDescriptionDescriptorsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? reporterDescriptionDescriptorId = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<RalvoBexReporterDescriptionDescriptor>>> GetReporterDescriptionDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? reporterDescriptionDescriptorId = null);
        System.Threading.Tasks.Task<RalvoBexReporterDescriptionDescriptor> GetReporterDescriptionDescriptorsByIdAsync (string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexReporterDescriptionDescriptor>> GetReporterDescriptionDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task PostReporterDescriptionDescriptorAsync (RalvoBexReporterDescriptionDescriptor reporterDescriptionDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostReporterDescriptionDescriptorAsyncWithHttpInfo (RalvoBexReporterDescriptionDescriptor reporterDescriptionDescriptor);
        System.Threading.Tasks.Task PutReporterDescriptionDescriptorAsync (string id, RalvoBexReporterDescriptionDescriptor reporterDescriptionDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutReporterDescriptionDescriptorAsyncWithHttpInfo (string id, RalvoBexReporterDescriptionDescriptor reporterDescriptionDescriptor, string ifMatch = null);
    }
}
