/*
 * Declares the client contract for school food service program service descriptors, which an
 * implementing class satisfies and which callers can depend on in place of a concrete type. Each
 * of seven operations appears in four forms: a synchronous call returning the bare result, a
 * synchronous WithHttpInfo call returning an ApiResponse wrapper, and an asynchronous
 * Task-returning counterpart of each. The parameter lists of the four forms match one for one. A
 * signature change therefore has to be made in all four forms and in every implementing class, or
 * those classes stop compiling against the interface.
 */
using RestSharp;
using System;
using System.Collections.Generic;
using RalvoBex.MN.Sdk.Client;

namespace RalvoBex.MN.Sdk.Apis.Descriptors
{
    /// <summary>
    /// Extends IApiAccessor, so an implementation must supply that contract's members as well as
    /// the 28 declared here.
    /// </summary>
    public interface ISchoolFoodServiceProgramServiceDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Takes the record's string id. ifMatch is optional and defaults to null, so a caller that
        /// passes only the id passes null for it. This form returns nothing, and the WithHttpInfo
        /// form below returns ApiResponse&lt;Object&gt; for callers that need the response itself.
        /// </summary>
        void DeleteSchoolFoodServiceProgramServiceDescriptorById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteSchoolFoodServiceProgramServiceDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// The name differs from DeleteSchoolFoodServiceProgramServiceDescriptorById only by the
        /// plural and the missing ById, yet it takes no id at all. It returns a list of tracked
        /// change delete records, selected by offset and limit and by the long minChangeVersion and
        /// maxChangeVersion arguments.
        /// </summary>
        List<Models.Descriptors.TrackedChangesRalvoBexSchoolFoodServiceProgramServiceDescriptorDelete> DeletesSchoolFoodServiceProgramServiceDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<Models.Descriptors.TrackedChangesRalvoBexSchoolFoodServiceProgramServiceDescriptorDelete>> DeletesSchoolFoodServiceProgramServiceDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The int? descriptor id filter is a separate value from the string id taken by the ById
        /// methods. Because it sits before snapshotIdentifier, a positional call that supplies a
        /// snapshot needs seven arguments here but only six for the Deletes and KeyChanges lists;
        /// named arguments avoid that mismatch.
        /// </summary>
        List<Models.Descriptors.RalvoBexSchoolFoodServiceProgramServiceDescriptor> GetSchoolFoodServiceProgramServiceDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? schoolFoodServiceProgramServiceDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<Models.Descriptors.RalvoBexSchoolFoodServiceProgramServiceDescriptor>> GetSchoolFoodServiceProgramServiceDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? schoolFoodServiceProgramServiceDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// The ById read methods use the plural Descriptors in their names, unlike the singular
        /// Delete, Post and Put names. This one takes ifNoneMatch rather than ifMatch, and it
        /// returns a single model instead of a list.
        /// </summary>
        Models.Descriptors.RalvoBexSchoolFoodServiceProgramServiceDescriptor GetSchoolFoodServiceProgramServiceDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<Models.Descriptors.RalvoBexSchoolFoodServiceProgramServiceDescriptor> GetSchoolFoodServiceProgramServiceDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        List<Models.Descriptors.TrackedChangesRalvoBexSchoolFoodServiceProgramServiceDescriptorKeyChange> KeyChangesSchoolFoodServiceProgramServiceDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<Models.Descriptors.TrackedChangesRalvoBexSchoolFoodServiceProgramServiceDescriptorKeyChange>> KeyChangesSchoolFoodServiceProgramServiceDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Post takes only the model, with no id and no ifMatch. Put below takes the id, the model
        /// and an optional ifMatch. Both return nothing in this form.
        /// </summary>
        void PostSchoolFoodServiceProgramServiceDescriptor(Models.Descriptors.RalvoBexSchoolFoodServiceProgramServiceDescriptor schoolFoodServiceProgramServiceDescriptor);
        ApiResponse<Object> PostSchoolFoodServiceProgramServiceDescriptorWithHttpInfo(Models.Descriptors.RalvoBexSchoolFoodServiceProgramServiceDescriptor schoolFoodServiceProgramServiceDescriptor);
        void PutSchoolFoodServiceProgramServiceDescriptor(string id, Models.Descriptors.RalvoBexSchoolFoodServiceProgramServiceDescriptor schoolFoodServiceProgramServiceDescriptor, string ifMatch = null);
        ApiResponse<Object> PutSchoolFoodServiceProgramServiceDescriptorWithHttpInfo(string id, Models.Descriptors.RalvoBexSchoolFoodServiceProgramServiceDescriptor schoolFoodServiceProgramServiceDescriptor, string ifMatch = null);
        /// <summary>
        /// The async forms keep the sync parameter lists and put Async before WithHttpInfo. That
        /// gives names such as
        /// DeleteSchoolFoodServiceProgramServiceDescriptorByIdAsyncWithHttpInfo, with no
        /// WithHttpInfoAsync suffix.
        /// </summary>
        System.Threading.Tasks.Task DeleteSchoolFoodServiceProgramServiceDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteSchoolFoodServiceProgramServiceDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<Models.Descriptors.TrackedChangesRalvoBexSchoolFoodServiceProgramServiceDescriptorDelete>> DeletesSchoolFoodServiceProgramServiceDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<Models.Descriptors.TrackedChangesRalvoBexSchoolFoodServiceProgramServiceDescriptorDelete>>> DeletesSchoolFoodServiceProgramServiceDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<Models.Descriptors.RalvoBexSchoolFoodServiceProgramServiceDescriptor>> GetSchoolFoodServiceProgramServiceDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? schoolFoodServiceProgramServiceDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<Models.Descriptors.RalvoBexSchoolFoodServiceProgramServiceDescriptor>>> GetSchoolFoodServiceProgramServiceDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? schoolFoodServiceProgramServiceDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<Models.Descriptors.RalvoBexSchoolFoodServiceProgramServiceDescriptor> GetSchoolFoodServiceProgramServiceDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<Models.Descriptors.RalvoBexSchoolFoodServiceProgramServiceDescriptor>> GetSchoolFoodServiceProgramServiceDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<Models.Descriptors.TrackedChangesRalvoBexSchoolFoodServiceProgramServiceDescriptorKeyChange>> KeyChangesSchoolFoodServiceProgramServiceDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<Models.Descriptors.TrackedChangesRalvoBexSchoolFoodServiceProgramServiceDescriptorKeyChange>>> KeyChangesSchoolFoodServiceProgramServiceDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostSchoolFoodServiceProgramServiceDescriptorAsync(Models.Descriptors.RalvoBexSchoolFoodServiceProgramServiceDescriptor schoolFoodServiceProgramServiceDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostSchoolFoodServiceProgramServiceDescriptorAsyncWithHttpInfo(Models.Descriptors.RalvoBexSchoolFoodServiceProgramServiceDescriptor schoolFoodServiceProgramServiceDescriptor);
        System.Threading.Tasks.Task PutSchoolFoodServiceProgramServiceDescriptorAsync(string id, Models.Descriptors.RalvoBexSchoolFoodServiceProgramServiceDescriptor schoolFoodServiceProgramServiceDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutSchoolFoodServiceProgramServiceDescriptorAsyncWithHttpInfo(string id, Models.Descriptors.RalvoBexSchoolFoodServiceProgramServiceDescriptor schoolFoodServiceProgramServiceDescriptor, string ifMatch = null);
    }
}
