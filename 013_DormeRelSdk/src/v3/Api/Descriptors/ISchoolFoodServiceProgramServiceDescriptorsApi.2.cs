/*
 * Declares the client contract for school food service program service descriptor records: delete
 * one by id, list deleted entries, list or fetch records, create, and replace. Each operation
 * appears four times: a plain synchronous call, a synchronous call whose result is wrapped in
 * DormeRel.Sdk.Client.ApiResponse, and Task-returning forms of both. The interface holds no state.
 * Every optional argument defaults to null, so a caller passes only the filters or headers it
 * needs.
 */
namespace DormeRel.Sdk.v3.Api.Descriptors
{

    using System;
    using System.Collections.Generic;

    using DormeRel.Sdk.v3.Models.Descriptors;

    /// <summary>
    /// Extends DormeRel.Sdk.Client.IApiAccessor, so an implementing class must satisfy that
    /// contract as well as the twenty-four members declared here.
    /// </summary>
    public interface ISchoolFoodServiceProgramServiceDescriptorsApi : DormeRel.Sdk.Client.IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Returns nothing, so a caller that needs the status or headers of the delete must call
        /// the WithHttpInfo variant below; ifMatch may be left out.
        /// </summary>
        void DeleteSchoolFoodServiceProgramServiceDescriptorById(string id, string ifMatch = null);

        /// <summary>
        /// Sends the same request as the void delete, but wraps the outcome in ApiResponse with
        /// Object as the payload type rather than a model.
        /// </summary>
        DormeRel.Sdk.Client.ApiResponse<Object> DeleteSchoolFoodServiceProgramServiceDescriptorByIdWithHttpInfo(string id, string ifMatch = null);

        /// <summary>
        /// Lists DeletedResource entries; offset and limit are int? while the change-version bounds
        /// are long?, and unlike the list read there is no totalCount flag or id filter.
        /// </summary>
        List<DeletedResource> DeletesSchoolFoodServiceProgramServiceDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        DormeRel.Sdk.Client.ApiResponse<List<DeletedResource>> DeletesSchoolFoodServiceProgramServiceDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        /// <summary>
        /// The schoolFoodServiceProgramServiceDescriptorId filter is an int?, while the by-id read
        /// below takes a string id, so one identifier cannot be passed where the other is expected.
        /// </summary>
        List<RalvoBexSchoolFoodServiceProgramServiceDescriptor> GetSchoolFoodServiceProgramServiceDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? schoolFoodServiceProgramServiceDescriptorId = null, string snapshotIdentifier = null);

        DormeRel.Sdk.Client.ApiResponse<List<RalvoBexSchoolFoodServiceProgramServiceDescriptor>> GetSchoolFoodServiceProgramServiceDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? schoolFoodServiceProgramServiceDescriptorId = null, string snapshotIdentifier = null);

        /// <summary>
        /// Fetches one record by its string id; ifNoneMatch and snapshotIdentifier are optional and
        /// default to null.
        /// </summary>
        RalvoBexSchoolFoodServiceProgramServiceDescriptor GetSchoolFoodServiceProgramServiceDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        DormeRel.Sdk.Client.ApiResponse<RalvoBexSchoolFoodServiceProgramServiceDescriptor> GetSchoolFoodServiceProgramServiceDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Create takes only the model, with no id or ifMatch argument, and returns nothing; the
        /// WithHttpInfo form below exposes the response.
        /// </summary>
        void PostSchoolFoodServiceProgramServiceDescriptor(RalvoBexSchoolFoodServiceProgramServiceDescriptor schoolFoodServiceProgramServiceDescriptor);

        DormeRel.Sdk.Client.ApiResponse<Object> PostSchoolFoodServiceProgramServiceDescriptorWithHttpInfo(RalvoBexSchoolFoodServiceProgramServiceDescriptor schoolFoodServiceProgramServiceDescriptor);

        /// <summary>
        /// Replace needs both the string id and the full model; ifMatch is its only optional
        /// argument.
        /// </summary>
        void PutSchoolFoodServiceProgramServiceDescriptor(string id, RalvoBexSchoolFoodServiceProgramServiceDescriptor schoolFoodServiceProgramServiceDescriptor, string ifMatch = null);

        DormeRel.Sdk.Client.ApiResponse<Object> PutSchoolFoodServiceProgramServiceDescriptorWithHttpInfo(string id, RalvoBexSchoolFoodServiceProgramServiceDescriptor schoolFoodServiceProgramServiceDescriptor, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// Asynchronous counterparts follow, one for each synchronous member with the same
        /// parameters and defaults; each Task carries the same result type, or none where the
        /// synchronous method is void.
        /// </summary>
        System.Threading.Tasks.Task DeleteSchoolFoodServiceProgramServiceDescriptorByIdAsync(string id, string ifMatch = null);

        /// <summary>
        /// The suffix order is AsyncWithHttpInfo, with Async placed before WithHttpInfo, and an
        /// implementer must match it exactly.
        /// </summary>
        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<Object>> DeleteSchoolFoodServiceProgramServiceDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        System.Threading.Tasks.Task<List<DeletedResource>> DeletesSchoolFoodServiceProgramServiceDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<List<DeletedResource>>> DeletesSchoolFoodServiceProgramServiceDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<List<RalvoBexSchoolFoodServiceProgramServiceDescriptor>> GetSchoolFoodServiceProgramServiceDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? schoolFoodServiceProgramServiceDescriptorId = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<List<RalvoBexSchoolFoodServiceProgramServiceDescriptor>>> GetSchoolFoodServiceProgramServiceDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? schoolFoodServiceProgramServiceDescriptorId = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<RalvoBexSchoolFoodServiceProgramServiceDescriptor> GetSchoolFoodServiceProgramServiceDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<RalvoBexSchoolFoodServiceProgramServiceDescriptor>> GetSchoolFoodServiceProgramServiceDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task PostSchoolFoodServiceProgramServiceDescriptorAsync(RalvoBexSchoolFoodServiceProgramServiceDescriptor schoolFoodServiceProgramServiceDescriptor);

        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<Object>> PostSchoolFoodServiceProgramServiceDescriptorAsyncWithHttpInfo(RalvoBexSchoolFoodServiceProgramServiceDescriptor schoolFoodServiceProgramServiceDescriptor);

        /// <summary>
        /// Awaiting this Task yields no value; a caller that needs the response wrapper awaits the
        /// AsyncWithHttpInfo form below instead.
        /// </summary>
        System.Threading.Tasks.Task PutSchoolFoodServiceProgramServiceDescriptorAsync(string id, RalvoBexSchoolFoodServiceProgramServiceDescriptor schoolFoodServiceProgramServiceDescriptor, string ifMatch = null);

        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<Object>> PutSchoolFoodServiceProgramServiceDescriptorAsyncWithHttpInfo(string id, RalvoBexSchoolFoodServiceProgramServiceDescriptor schoolFoodServiceProgramServiceDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
