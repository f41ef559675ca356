/*
 * Specifies the client operations for one descriptor resource built on
 * RalvoBexParticipationDescriptor. These are removing a record by id, listing deletions, listing
 * with paging and filters, fetching by id, creating and replacing. Every operation is declared in
 * blocking and Task-returning forms, each split into a payload-only call and a WithHttpInfo call
 * that wraps the result in ApiResponse, giving 24 members for an implementer to supply alongside
 * IApiAccessor.
 */
using System;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Descriptors;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// For callers using this interface type, parameter defaults come from these declarations at
    /// compile time. Changing one therefore affects existing callers only once they are rebuilt.
    /// </summary>
    public interface IParticipationDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// The optional ifMatch string appears here and on Put, while ifNoneMatch appears only on
        /// the get-by-id members. A null default means a caller that omits it passes null.
        /// </summary>
        void DeleteParticipationDescriptorById (string id, string ifMatch = null);
        ApiResponse<Object> DeleteParticipationDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Four nullable ints control this listing: offset, limit and the min/max change-version
        /// pair. It omits the totalCount and participationDescriptorId parameters that the Get
        /// listing adds.
        /// </summary>
        List<RalvoBexParticipationDescriptor> DeletesParticipationDescriptors (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<RalvoBexParticipationDescriptor>> DeletesParticipationDescriptorsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Because the first four parameters are int? and in the same order as the deletions
        /// listing, a positional call such as GetParticipationDescriptors(50, 25) sets offset 50
        /// and limit 25. Every later parameter, including the int? participationDescriptorId
        /// filter, stays null.
        /// </summary>
        List<RalvoBexParticipationDescriptor> GetParticipationDescriptors (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? participationDescriptorId = null);
        ApiResponse<List<RalvoBexParticipationDescriptor>> GetParticipationDescriptorsWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? participationDescriptorId = null);
        /// <summary>
        /// Takes a string id, unlike the int? id filter of the listing above.
        /// </summary>
        RalvoBexParticipationDescriptor GetParticipationDescriptorsById (string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexParticipationDescriptor> GetParticipationDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null);
        /// <summary>
        /// Post takes only the model, with no id or ifMatch, while Put below requires a string id
        /// alongside the model.
        /// </summary>
        void PostParticipationDescriptor (RalvoBexParticipationDescriptor participationDescriptor);
        ApiResponse<Object> PostParticipationDescriptorWithHttpInfo (RalvoBexParticipationDescriptor participationDescriptor);
        void PutParticipationDescriptor (string id, RalvoBexParticipationDescriptor participationDescriptor, string ifMatch = null);
        ApiResponse<Object> PutParticipationDescriptorWithHttpInfo (string id, RalvoBexParticipationDescriptor participationDescriptor, string ifMatch = null);
        /// <summary>
        /// The Task-returning members mirror the blocking ones one to one in parameters, adding
        /// Async before any WithHttpInfo suffix. None offers a CancellationToken parameter.
        /// </summary>
        System.Threading.Tasks.Task DeleteParticipationDescriptorByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteParticipationDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<RalvoBexParticipationDescriptor>> DeletesParticipationDescriptorsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexParticipationDescriptor>>> DeletesParticipationDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<List<RalvoBexParticipationDescriptor>> GetParticipationDescriptorsAsync (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? participationDescriptorId = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexParticipationDescriptor>>> GetParticipationDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? participationDescriptorId = null);
        System.Threading.Tasks.Task<RalvoBexParticipationDescriptor> GetParticipationDescriptorsByIdAsync (string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexParticipationDescriptor>> GetParticipationDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task PostParticipationDescriptorAsync (RalvoBexParticipationDescriptor participationDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostParticipationDescriptorAsyncWithHttpInfo (RalvoBexParticipationDescriptor participationDescriptor);
        System.Threading.Tasks.Task PutParticipationDescriptorAsync (string id, RalvoBexParticipationDescriptor participationDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutParticipationDescriptorAsyncWithHttpInfo (string id, RalvoBexParticipationDescriptor participationDescriptor, string ifMatch = null);
    }
}
