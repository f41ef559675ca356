/*
 * Declares the contract for one descriptor resource as twenty-eight members over IApiAccessor:
 * seven operations, each in four shapes. The plain and WithHttpInfo shapes block. The Async shapes
 * return System.Threading.Tasks.Task, written fully qualified throughout. Some generic arguments
 * are written with inner spaces, such as ApiResponse< List<...> >, which changes nothing for the
 * compiler or for implementers. Optional arguments default to null; those defaults are copied into
 * each call site compiled against this interface.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Models.Descriptors;

namespace RalvoBex.MN.Sdk.Apis.Descriptors
{
    /// <summary>
    /// The operations of CohortYearTypeDescriptorsApi (declared by the class, which implements this interface).
    /// </summary>
    public interface ICohortYearTypeDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// The string id is required, and ifMatch may be omitted. No shape of delete hands back the
        /// removed model.
        /// </summary>
        void DeleteCohortYearTypeDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// This is the only blocking delete shape with a return value: ApiResponse&lt;Object&gt;
        /// rather than void.
        /// </summary>
        ApiResponse<Object> DeleteCohortYearTypeDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Returns a non-generic Task, so awaiting it yields no value, and there is no
        /// CancellationToken parameter.
        /// </summary>
        System.Threading.Tasks.Task DeleteCohortYearTypeDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteCohortYearTypeDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Both version bounds are long? while offset and limit are int?, so version values above
        /// int.MaxValue fit but page arguments do not.
        /// </summary>
        List<TrackedChangesRalvoBexCohortYearTypeDescriptorDelete> DeletesCohortYearTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The spaces inside the angle brackets are layout only; the type is
        /// ApiResponse&lt;List&lt;TrackedChangesRalvoBexCohortYearTypeDescriptorDelete&gt;&gt;.
        /// </summary>
        ApiResponse< List<TrackedChangesRalvoBexCohortYearTypeDescriptorDelete> > DeletesCohortYearTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexCohortYearTypeDescriptorDelete>> DeletesCohortYearTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexCohortYearTypeDescriptorDelete>>> DeletesCohortYearTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The sixth argument is an int? cohortYearTypeDescriptorId, which is absent from the
        /// deletes and key-changes queries. Reusing a positional argument list from those calls
        /// shifts snapshotIdentifier onto an int? and fails to compile, so name it.
        /// </summary>
        List<RalvoBexCohortYearTypeDescriptor> GetCohortYearTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? cohortYearTypeDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse< List<RalvoBexCohortYearTypeDescriptor> > GetCohortYearTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? cohortYearTypeDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexCohortYearTypeDescriptor>> GetCohortYearTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? cohortYearTypeDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexCohortYearTypeDescriptor>>> GetCohortYearTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? cohortYearTypeDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the id as a string, while the list read's id filter is int?, so a value taken from
        /// one is not passed to the other unchanged.
        /// </summary>
        RalvoBexCohortYearTypeDescriptor GetCohortYearTypeDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse< RalvoBexCohortYearTypeDescriptor > GetCohortYearTypeDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexCohortYearTypeDescriptor> GetCohortYearTypeDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexCohortYearTypeDescriptor>> GetCohortYearTypeDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Matches the deletes query argument for argument; only the element type of the result
        /// differs.
        /// </summary>
        List<TrackedChangesRalvoBexCohortYearTypeDescriptorKeyChange> KeyChangesCohortYearTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse< List<TrackedChangesRalvoBexCohortYearTypeDescriptorKeyChange> > KeyChangesCohortYearTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexCohortYearTypeDescriptorKeyChange>> KeyChangesCohortYearTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexCohortYearTypeDescriptorKeyChange>>> KeyChangesCohortYearTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The plain shape takes only the model and returns nothing, so callers that need the reply
        /// use the WithHttpInfo or AsyncWithHttpInfo shape.
        /// </summary>
        void PostCohortYearTypeDescriptor(RalvoBexCohortYearTypeDescriptor cohortYearTypeDescriptor);
        ApiResponse<Object> PostCohortYearTypeDescriptorWithHttpInfo(RalvoBexCohortYearTypeDescriptor cohortYearTypeDescriptor);
        System.Threading.Tasks.Task PostCohortYearTypeDescriptorAsync(RalvoBexCohortYearTypeDescriptor cohortYearTypeDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostCohortYearTypeDescriptorAsyncWithHttpInfo(RalvoBexCohortYearTypeDescriptor cohortYearTypeDescriptor);
        /// <summary>
        /// Requires the id and the model, in that order, with ifMatch trailing and optional.
        /// </summary>
        void PutCohortYearTypeDescriptor(string id, RalvoBexCohortYearTypeDescriptor cohortYearTypeDescriptor, string ifMatch = null);
        ApiResponse<Object> PutCohortYearTypeDescriptorWithHttpInfo(string id, RalvoBexCohortYearTypeDescriptor cohortYearTypeDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task PutCohortYearTypeDescriptorAsync(string id, RalvoBexCohortYearTypeDescriptor cohortYearTypeDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutCohortYearTypeDescriptorAsyncWithHttpInfo(string id, RalvoBexCohortYearTypeDescriptor cohortYearTypeDescriptor, string ifMatch = null);
    }
}
