/*
 * Declares the client contract for a career pathway descriptor resource: deleting one record by
 * string id, listing records, fetching one by id, listing tracked delete and key-change entries,
 * creating records and replacing them. Each of those seven operations comes in four forms, plain
 * and WithHttpInfo, each synchronous and Task-based, for 28 members. The WithHttpInfo forms wrap
 * the plain return type in ApiResponse, with Object standing in where the plain form is void.
 * Every optional parameter is nullable and defaults to null, so callers set only what they need.
 */
using System;
using System.Collections.Generic;
using MelbeLix.Sdk.v6.Models.Composites;
using MelbeLix.Sdk.Client;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Implementers must satisfy IApiAccessor as well as every member below, so a mock or
    /// alternative client for this resource has to provide both.
    /// </summary>
    public interface ICareerPathwayDescriptorsApi : IApiAccessor
    {

        /// <summary>
        /// The id is a required string with no default, and ifMatch may be omitted; the void return
        /// gives the caller nothing back, so use the WithHttpInfo form below when the response
        /// matters.
        /// </summary>
        void DeleteCareerPathwayDescriptorById (string id, string ifMatch = null);

        ApiResponse<Object> DeleteCareerPathwayDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Takes the same six nullable parameters as KeyChangesCareerPathwayDescriptors, and none
        /// of them names a single record; calling it with no arguments passes all six as null.
        /// </summary>
        List<TrackedChangesRalvoBexCareerPathwayDescriptorDelete> DeletesCareerPathwayDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        ApiResponse<List<TrackedChangesRalvoBexCareerPathwayDescriptorDelete>> DeletesCareerPathwayDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// The careerPathwayDescriptorId filter is an int?, while GetCareerPathwayDescriptorsById
        /// takes a string id, so the two cannot be swapped. Named arguments keep calls clear, e.g.
        /// GetCareerPathwayDescriptors(limit: 25, careerPathwayDescriptorId: 7) leaves the other
        /// five parameters null.
        /// </summary>
        List<RalvoBexCareerPathwayDescriptor> GetCareerPathwayDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? careerPathwayDescriptorId = null, string snapshotIdentifier = null);

        ApiResponse<List<RalvoBexCareerPathwayDescriptor>> GetCareerPathwayDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? careerPathwayDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// ifNoneMatch and snapshotIdentifier are adjacent optional strings, so swapping them in a
        /// positional call still compiles; pass them by name. The write members take ifMatch rather
        /// than ifNoneMatch.
        /// </summary>
        RalvoBexCareerPathwayDescriptor GetCareerPathwayDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        ApiResponse<RalvoBexCareerPathwayDescriptor> GetCareerPathwayDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        List<TrackedChangesRalvoBexCareerPathwayDescriptorKeyChange> KeyChangesCareerPathwayDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        ApiResponse<List<TrackedChangesRalvoBexCareerPathwayDescriptorKeyChange>> KeyChangesCareerPathwayDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Creation takes only the model and no id, unlike PutCareerPathwayDescriptor, which needs
        /// a string id and the model plus an optional ifMatch.
        /// </summary>
        void PostCareerPathwayDescriptor (RalvoBexCareerPathwayDescriptor careerPathwayDescriptor);

        ApiResponse<Object> PostCareerPathwayDescriptorWithHttpInfo (RalvoBexCareerPathwayDescriptor careerPathwayDescriptor);

        void PutCareerPathwayDescriptor (string id, RalvoBexCareerPathwayDescriptor careerPathwayDescriptor, string ifMatch = null);

        ApiResponse<Object> PutCareerPathwayDescriptorWithHttpInfo (string id, RalvoBexCareerPathwayDescriptor careerPathwayDescriptor, string ifMatch = null);
        /// <summary>
        /// Each Task-returning member below mirrors a synchronous one above with an identical
        /// parameter list and defaults, so callers can switch forms without changing arguments;
        /// void sync forms become a bare Task.
        /// </summary>
        System.Threading.Tasks.Task DeleteCareerPathwayDescriptorByIdAsync (string id, string ifMatch = null);

        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteCareerPathwayDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexCareerPathwayDescriptorDelete>> DeletesCareerPathwayDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexCareerPathwayDescriptorDelete>>> DeletesCareerPathwayDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexCareerPathwayDescriptor>> GetCareerPathwayDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? careerPathwayDescriptorId = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexCareerPathwayDescriptor>>> GetCareerPathwayDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? careerPathwayDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexCareerPathwayDescriptor> GetCareerPathwayDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<RalvoBexCareerPathwayDescriptor>> GetCareerPathwayDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexCareerPathwayDescriptorKeyChange>> KeyChangesCareerPathwayDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexCareerPathwayDescriptorKeyChange>>> KeyChangesCareerPathwayDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostCareerPathwayDescriptorAsync (RalvoBexCareerPathwayDescriptor careerPathwayDescriptor);

        System.Threading.Tasks.Task<ApiResponse<Object>> PostCareerPathwayDescriptorAsyncWithHttpInfo (RalvoBexCareerPathwayDescriptor careerPathwayDescriptor);
        System.Threading.Tasks.Task PutCareerPathwayDescriptorAsync (string id, RalvoBexCareerPathwayDescriptor careerPathwayDescriptor, string ifMatch = null);

        System.Threading.Tasks.Task<ApiResponse<Object>> PutCareerPathwayDescriptorAsyncWithHttpInfo (string id, RalvoBexCareerPathwayDescriptor careerPathwayDescriptor, string ifMatch = null);
    }
}
