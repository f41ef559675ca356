/*
 * Lays out the client surface for program sponsor descriptors, where each of six operations exists
 * as a plain synchronous method, a synchronous WithHttpInfo method, and Async counterparts of
 * both. Reads return either lists or a single RalvoBexProgramSponsorDescriptor, and the
 * deleted-resource query returns DeletedResource lists. The delete, post and put forms return void
 * or an ApiResponse<Object>. A caller picks a form by whether it wants to block or await and
 * whether it wants the bare value or the ApiResponse wrapper; the arguments stay the same across
 * all four.
 */
using System;

namespace DormeRel.Sdk.v3.Api.Descriptors {
    /// <summary>
    /// Callers can hold this interface instead of a concrete class, so code written against it
    /// accepts any implementation, including a test double, as long as that implementation also
    /// satisfies IApiAccessor.
    /// </summary>
    public interface IProgramSponsorDescriptorsApi : DormeRel.Sdk.Client.IApiAccessor
    {
        /// <summary>
        /// The id is the only required input, and the void return means nothing from the call is
        /// handed back to the caller.
        /// </summary>
        void DeleteProgramSponsorDescriptorById (string id, string ifMatch = null);
        DormeRel.Sdk.Client.ApiResponse<Object> DeleteProgramSponsorDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// The two change-version bounds are long? while offset and limit are int?. Passing only
        /// maxChangeVersion: 500 by name leaves the other four null.
        /// </summary>
        System.Collections.Generic.List<DormeRel.Sdk.v3.Models.Descriptors.DeletedResource> DeletesProgramSponsorDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        DormeRel.Sdk.Client.ApiResponse<System.Collections.Generic.List<DormeRel.Sdk.v3.Models.Descriptors.DeletedResource>> DeletesProgramSponsorDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// The sixth parameter, programSponsorDescriptorId, is an int? filter, distinct from the
        /// string id used by the by-id members.
        /// </summary>
        System.Collections.Generic.List<DormeRel.Sdk.v3.Models.Descriptors.RalvoBexProgramSponsorDescriptor> GetProgramSponsorDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? programSponsorDescriptorId = null, string snapshotIdentifier = null);
        DormeRel.Sdk.Client.ApiResponse<System.Collections.Generic.List<DormeRel.Sdk.v3.Models.Descriptors.RalvoBexProgramSponsorDescriptor>> GetProgramSponsorDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? programSponsorDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Because ifNoneMatch sits between the required id and snapshotIdentifier, supplying a
        /// snapshot identifier positionally requires passing ifNoneMatch first, even if only as
        /// null.
        /// </summary>
        DormeRel.Sdk.v3.Models.Descriptors.RalvoBexProgramSponsorDescriptor GetProgramSponsorDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        DormeRel.Sdk.Client.ApiResponse<DormeRel.Sdk.v3.Models.Descriptors.RalvoBexProgramSponsorDescriptor> GetProgramSponsorDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        void PostProgramSponsorDescriptor (DormeRel.Sdk.v3.Models.Descriptors.RalvoBexProgramSponsorDescriptor programSponsorDescriptor);
        /// <summary>
        /// The ApiResponse&lt;Object&gt; type argument declares no typed payload for a post, so a
        /// typed descriptor cannot be read back from this response.
        /// </summary>
        DormeRel.Sdk.Client.ApiResponse<Object> PostProgramSponsorDescriptorWithHttpInfo (DormeRel.Sdk.v3.Models.Descriptors.RalvoBexProgramSponsorDescriptor programSponsorDescriptor);
        /// <summary>
        /// Both id and the body are required; only ifMatch may be left out.
        /// </summary>
        void PutProgramSponsorDescriptor (string id, DormeRel.Sdk.v3.Models.Descriptors.RalvoBexProgramSponsorDescriptor programSponsorDescriptor, string ifMatch = null);
        DormeRel.Sdk.Client.ApiResponse<Object> PutProgramSponsorDescriptorWithHttpInfo (string id, DormeRel.Sdk.v3.Models.Descriptors.RalvoBexProgramSponsorDescriptor programSponsorDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task DeleteProgramSponsorDescriptorByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<Object>> DeleteProgramSponsorDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Awaiting this Task yields a List&lt;DeletedResource&gt;, the type the synchronous
        /// DeletesProgramSponsorDescriptors returns, and it takes the same optional filters.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.List<DormeRel.Sdk.v3.Models.Descriptors.DeletedResource>> DeletesProgramSponsorDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<System.Collections.Generic.List<DormeRel.Sdk.v3.Models.Descriptors.DeletedResource>>> DeletesProgramSponsorDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<DormeRel.Sdk.v3.Models.Descriptors.RalvoBexProgramSponsorDescriptor>> GetProgramSponsorDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? programSponsorDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<System.Collections.Generic.List<DormeRel.Sdk.v3.Models.Descriptors.RalvoBexProgramSponsorDescriptor>>> GetProgramSponsorDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? programSponsorDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<DormeRel.Sdk.v3.Models.Descriptors.RalvoBexProgramSponsorDescriptor> GetProgramSponsorDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<DormeRel.Sdk.v3.Models.Descriptors.RalvoBexProgramSponsorDescriptor>> GetProgramSponsorDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostProgramSponsorDescriptorAsync (DormeRel.Sdk.v3.Models.Descriptors.RalvoBexProgramSponsorDescriptor programSponsorDescriptor);
        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<Object>> PostProgramSponsorDescriptorAsyncWithHttpInfo (DormeRel.Sdk.v3.Models.Descriptors.RalvoBexProgramSponsorDescriptor programSponsorDescriptor);
        /// <summary>
        /// Returns a plain Task as the asynchronous counterpart of the void
        /// PutProgramSponsorDescriptor, so awaiting it yields no value.
        /// </summary>
        System.Threading.Tasks.Task PutProgramSponsorDescriptorAsync (string id, DormeRel.Sdk.v3.Models.Descriptors.RalvoBexProgramSponsorDescriptor programSponsorDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<Object>> PutProgramSponsorDescriptorAsyncWithHttpInfo (string id, DormeRel.Sdk.v3.Models.Descriptors.RalvoBexProgramSponsorDescriptor programSponsorDescriptor, string ifMatch = null);
    }
}
