/*
 * Declares what a client offers for one descriptor resource: six operations (single delete,
 * listing DeletedResource records, listing, fetch by id, create and replace), each in four shapes.
 * Each operation has a blocking call that returns just the payload and a blocking WithHttpInfo
 * call that returns an ApiResponse wrapper, plus Task-based Async versions of both. Any class
 * behind this interface must also satisfy IApiAccessor. Optional arguments are nullable and
 * default to null, so callers name only what they need. For example, limit: 25, offset: 50 leaves
 * totalCount, both change-version bounds and snapshotIdentifier null. No call order is declared.
 */
using System.Collections.Generic;
using RestSharp;
using Polly;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Descriptors;
using Configuration = DormeRel.Sdk.Client.Configuration;

namespace DormeRel.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Blocking members come first and Async members repeat them in the same order: Delete,
    /// Deletes, Get, GetById, Post, Put. Adding an operation means adding all four shapes so the
    /// pattern holds.
    /// </summary>
    public interface IEducationOrganizationCategoryDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Returns nothing, so a caller that needs the response wrapper must use the WithHttpInfo
        /// form below. ifMatch may be left out.
        /// </summary>
        void DeleteEducationOrganizationCategoryDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// Typed as ApiResponse&lt;object&gt;, matching the void form above, which has no payload
        /// type to carry.
        /// </summary>
        ApiResponse<object> DeleteEducationOrganizationCategoryDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Paging takes int? offset and limit, while the change-version bounds are long?. Because
        /// these are nullable, offset: 0 is a supplied value and differs from leaving offset null.
        /// </summary>
        List<DeletedResource> DeletesEducationOrganizationCategoryDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesEducationOrganizationCategoryDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the same filters as the Deletes list plus totalCount and an int? descriptor id.
        /// That id is numeric, while the ById calls below take a string id.
        /// </summary>
        List<RalvoBexEducationOrganizationCategoryDescriptor> GetEducationOrganizationCategoryDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationCategoryDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexEducationOrganizationCategoryDescriptor>> GetEducationOrganizationCategoryDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationCategoryDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Only the ById reads take ifNoneMatch. snapshotIdentifier appears here as on both list
        /// calls.
        /// </summary>
        RalvoBexEducationOrganizationCategoryDescriptor GetEducationOrganizationCategoryDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexEducationOrganizationCategoryDescriptor> GetEducationOrganizationCategoryDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes only the model and no id, unlike Put, which needs both.
        /// </summary>
        void PostEducationOrganizationCategoryDescriptor(RalvoBexEducationOrganizationCategoryDescriptor educationOrganizationCategoryDescriptor);
        ApiResponse<object> PostEducationOrganizationCategoryDescriptorWithHttpInfo(RalvoBexEducationOrganizationCategoryDescriptor educationOrganizationCategoryDescriptor);
        void PutEducationOrganizationCategoryDescriptor(string id, RalvoBexEducationOrganizationCategoryDescriptor educationOrganizationCategoryDescriptor, string ifMatch = null);
        ApiResponse<object> PutEducationOrganizationCategoryDescriptorWithHttpInfo(string id, RalvoBexEducationOrganizationCategoryDescriptor educationOrganizationCategoryDescriptor, string ifMatch = null);
        /// <summary>
        /// Task is written in full as System.Threading.Tasks.Task because the file does not import
        /// that namespace. A bare Task yields no value, mirroring the void blocking form.
        /// </summary>
        System.Threading.Tasks.Task DeleteEducationOrganizationCategoryDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteEducationOrganizationCategoryDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<DeletedResource>> DeletesEducationOrganizationCategoryDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<DeletedResource>>> DeletesEducationOrganizationCategoryDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexEducationOrganizationCategoryDescriptor>> GetEducationOrganizationCategoryDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationCategoryDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexEducationOrganizationCategoryDescriptor>>> GetEducationOrganizationCategoryDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? educationOrganizationCategoryDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexEducationOrganizationCategoryDescriptor> GetEducationOrganizationCategoryDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexEducationOrganizationCategoryDescriptor>> GetEducationOrganizationCategoryDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostEducationOrganizationCategoryDescriptorAsync(RalvoBexEducationOrganizationCategoryDescriptor educationOrganizationCategoryDescriptor);
        System.Threading.Tasks.Task<ApiResponse<object>> PostEducationOrganizationCategoryDescriptorAsyncWithHttpInfo(RalvoBexEducationOrganizationCategoryDescriptor educationOrganizationCategoryDescriptor);
        System.Threading.Tasks.Task PutEducationOrganizationCategoryDescriptorAsync(string id, RalvoBexEducationOrganizationCategoryDescriptor educationOrganizationCategoryDescriptor, string ifMatch = null);
        /// <summary>
        /// The last shape of Put. Awaiting it yields the same ApiResponse&lt;object&gt; that the
        /// blocking WithHttpInfo form returns directly.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<object>> PutEducationOrganizationCategoryDescriptorAsyncWithHttpInfo(string id, RalvoBexEducationOrganizationCategoryDescriptor educationOrganizationCategoryDescriptor, string ifMatch = null);
    }
}
