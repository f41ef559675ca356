/*
 * Declares the client contract for eligibility evaluation type descriptors. Records are typed as
 * RalvoBexXSpecialEducationEligibilityEligibilityEvaluationTypeDescriptor, and the deletes listing
 * yields DeletedResource items. The member set follows a fixed grid: delete by id, deletes
 * listing, listing, lookup by id, post and put. Each is offered as a plain call, a WithHttpInfo
 * call with an ApiResponse wrapper, an Async call and an AsyncWithHttpInfo call. Because every
 * declared member must be implemented, adding an operation means adding all four forms.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Descriptors;

namespace DormeRel.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Deriving from IApiAccessor means an implementation carries that interface's members as well
    /// as these.
    /// </summary>
    public interface IEligibilityEvaluationTypeDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Returns void. The WithHttpInfo variant that follows returns ApiResponse&lt;Object&gt;,
        /// so even there no typed payload comes back, only the wrapper.
        /// </summary>
        void DeleteEligibilityEvaluationTypeDescriptorById (string id, string ifMatch = null);

        ApiResponse<Object> DeleteEligibilityEvaluationTypeDescriptorByIdWithHttpInfo (string id, string ifMatch = null);

        /// <summary>
        /// Takes paging through int offset and limit, a long range given by minChangeVersion and
        /// maxChangeVersion, and a snapshotIdentifier string, all defaulting to null.
        /// </summary>
        List<DeletedResource> DeletesEligibilityEvaluationTypeDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        ApiResponse<List<DeletedResource>> DeletesEligibilityEvaluationTypeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        /// <summary>
        /// Accepts the same filters as the deletes listing plus a bool totalCount flag and an int
        /// eligibilityEvaluationTypeDescriptorId filter, seven optional arguments in all.
        /// </summary>
        List<RalvoBexXSpecialEducationEligibilityEligibilityEvaluationTypeDescriptor> GetEligibilityEvaluationTypeDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? eligibilityEvaluationTypeDescriptorId = null, string snapshotIdentifier = null);

        ApiResponse<List<RalvoBexXSpecialEducationEligibilityEligibilityEvaluationTypeDescriptor>> GetEligibilityEvaluationTypeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? eligibilityEvaluationTypeDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes the id as a string rather than the int used by the listing filter; ifNoneMatch and
        /// snapshotIdentifier may be omitted.
        /// </summary>
        RalvoBexXSpecialEducationEligibilityEligibilityEvaluationTypeDescriptor GetEligibilityEvaluationTypeDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexXSpecialEducationEligibilityEligibilityEvaluationTypeDescriptor> GetEligibilityEvaluationTypeDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// The record to create is the only argument, so nothing on this signature names a target
        /// id.
        /// </summary>
        void PostEligibilityEvaluationTypeDescriptor (RalvoBexXSpecialEducationEligibilityEligibilityEvaluationTypeDescriptor eligibilityEvaluationTypeDescriptor);

        ApiResponse<Object> PostEligibilityEvaluationTypeDescriptorWithHttpInfo (RalvoBexXSpecialEducationEligibilityEligibilityEvaluationTypeDescriptor eligibilityEvaluationTypeDescriptor);

        /// <summary>
        /// The id argument comes first and the body second, with ifMatch optional and null by
        /// default.
        /// </summary>
        void PutEligibilityEvaluationTypeDescriptor (string id, RalvoBexXSpecialEducationEligibilityEligibilityEvaluationTypeDescriptor eligibilityEvaluationTypeDescriptor, string ifMatch = null);

        ApiResponse<Object> PutEligibilityEvaluationTypeDescriptorWithHttpInfo (string id, RalvoBexXSpecialEducationEligibilityEligibilityEvaluationTypeDescriptor eligibilityEvaluationTypeDescriptor, string ifMatch = null);

        Task DeleteEligibilityEvaluationTypeDescriptorByIdAsync (string id, string ifMatch = null);

        Task<ApiResponse<Object>> DeleteEligibilityEvaluationTypeDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);

        Task<List<DeletedResource>> DeletesEligibilityEvaluationTypeDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        Task<ApiResponse<List<DeletedResource>>> DeletesEligibilityEvaluationTypeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        Task<List<RalvoBexXSpecialEducationEligibilityEligibilityEvaluationTypeDescriptor>> GetEligibilityEvaluationTypeDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? eligibilityEvaluationTypeDescriptorId = null, string snapshotIdentifier = null);

        /// <summary>
        /// The async list forms return the same List types wrapped in Task, with ApiResponse nested
        /// inside the Task for the WithHttpInfo form.
        /// </summary>
        Task<ApiResponse<List<RalvoBexXSpecialEducationEligibilityEligibilityEvaluationTypeDescriptor>>> GetEligibilityEvaluationTypeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? eligibilityEvaluationTypeDescriptorId = null, string snapshotIdentifier = null);
        Task<RalvoBexXSpecialEducationEligibilityEligibilityEvaluationTypeDescriptor> GetEligibilityEvaluationTypeDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        Task<ApiResponse<RalvoBexXSpecialEducationEligibilityEligibilityEvaluationTypeDescriptor>> GetEligibilityEvaluationTypeDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        Task PostEligibilityEvaluationTypeDescriptorAsync (RalvoBexXSpecialEducationEligibilityEligibilityEvaluationTypeDescriptor eligibilityEvaluationTypeDescriptor);

        Task<ApiResponse<Object>> PostEligibilityEvaluationTypeDescriptorAsyncWithHttpInfo (RalvoBexXSpecialEducationEligibilityEligibilityEvaluationTypeDescriptor eligibilityEvaluationTypeDescriptor);

        /// <summary>
        /// Like the synchronous Put, the async form requires both id and body; awaiting the plain
        /// Task gives no result value.
        /// </summary>
        Task PutEligibilityEvaluationTypeDescriptorAsync (string id, RalvoBexXSpecialEducationEligibilityEligibilityEvaluationTypeDescriptor eligibilityEvaluationTypeDescriptor, string ifMatch = null);

        Task<ApiResponse<Object>> PutEligibilityEvaluationTypeDescriptorAsyncWithHttpInfo (string id, RalvoBexXSpecialEducationEligibilityEligibilityEvaluationTypeDescriptor eligibilityEvaluationTypeDescriptor, string ifMatch = null);
    }
}
