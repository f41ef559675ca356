/*
 * Declares the client contract for the eligibility evaluation type code list, offering the same
 * twelve operations in a synchronous and a Task-returning form. Each operation has a plain member
 * returning just the payload, or nothing for delete, create and replace. Its WithHttpInfo twin
 * returns ApiResponse<T> around the same payload type, or ApiResponse<Object> where the plain form
 * is void. Only the list read and the deleted-items query take offset, limit and change-version
 * arguments.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using RestSharp;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Descriptors;

namespace DormeRel.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Contract for the disability eligibility evaluation type code list. Its model type,
    /// RalvoBexXSpecialEducationEligibilityEligibilityEvaluationTypeDescriptor, appears in every
    /// list, single-item, create and update signature below, so changing that type changes all of
    /// them. Implementers must also satisfy IApiAccessor.
    /// </summary>
    public interface IEligibilityEvaluationTypeDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Delete needs the string id; ifMatch is optional and null by default, and this contract
        /// does not say what an implementation does when it is null.
        /// </summary>
        void DeleteEligibilityEvaluationTypeDescriptorById (string id, string ifMatch = null);
        ApiResponse<Object> DeleteEligibilityEvaluationTypeDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// minChangeVersion and maxChangeVersion are long? while offset and limit are int?. A
        /// change-version value above int.MaxValue (2,147,483,647) therefore fits here, but an
        /// offset or limit of that size does not.
        /// </summary>
        System.Collections.Generic.List<DeletedResource> DeletesEligibilityEvaluationTypeDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<System.Collections.Generic.List<DeletedResource>> DeletesEligibilityEvaluationTypeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Same arguments as the Deletes query plus totalCount and an int? id filter. totalCount is
        /// a bool?, so null, false and true are three distinct states for the implementation to
        /// handle.
        /// </summary>
        System.Collections.Generic.List<RalvoBexXSpecialEducationEligibilityEligibilityEvaluationTypeDescriptor> GetEligibilityEvaluationTypeDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? eligibilityEvaluationTypeDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<System.Collections.Generic.List<RalvoBexXSpecialEducationEligibilityEligibilityEvaluationTypeDescriptor>> GetEligibilityEvaluationTypeDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? eligibilityEvaluationTypeDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// The single-item read takes ifNoneMatch rather than ifMatch, and its string id is a
        /// different type from the int? id filter of the list read.
        /// </summary>
        RalvoBexXSpecialEducationEligibilityEligibilityEvaluationTypeDescriptor GetEligibilityEvaluationTypeDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexXSpecialEducationEligibilityEligibilityEvaluationTypeDescriptor> GetEligibilityEvaluationTypeDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create has no id argument, unlike Put below. Because the plain form is void, the
        /// response is reachable only through the WithHttpInfo form.
        /// </summary>
        void PostEligibilityEvaluationTypeDescriptor (RalvoBexXSpecialEducationEligibilityEligibilityEvaluationTypeDescriptor eligibilityEvaluationTypeDescriptor);
        ApiResponse<Object> PostEligibilityEvaluationTypeDescriptorWithHttpInfo (RalvoBexXSpecialEducationEligibilityEligibilityEvaluationTypeDescriptor eligibilityEvaluationTypeDescriptor);
        /// <summary>
        /// Replace takes the string id and the full model together; ifMatch is the only optional
        /// argument.
        /// </summary>
        void PutEligibilityEvaluationTypeDescriptor (string id, RalvoBexXSpecialEducationEligibilityEligibilityEvaluationTypeDescriptor eligibilityEvaluationTypeDescriptor, string ifMatch = null);
        ApiResponse<Object> PutEligibilityEvaluationTypeDescriptorWithHttpInfo (string id, RalvoBexXSpecialEducationEligibilityEligibilityEvaluationTypeDescriptor eligibilityEvaluationTypeDescriptor, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// Async forms keep the parameter lists and defaults of their synchronous counterparts, so
        /// a signature change on one side should be made on the other to keep the pairs aligned.
        /// </summary>
        System.Threading.Tasks.Task DeleteEligibilityEvaluationTypeDescriptorByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteEligibilityEvaluationTypeDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<DeletedResource>> DeletesEligibilityEvaluationTypeDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<DeletedResource>>> DeletesEligibilityEvaluationTypeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// The WithHttpInfo list result is wrapped as Task&lt;ApiResponse&lt;List&lt;T&gt;&gt;&gt;,
        /// so after awaiting, the caller must go through the ApiResponse to reach the items.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.List<RalvoBexXSpecialEducationEligibilityEligibilityEvaluationTypeDescriptor>> GetEligibilityEvaluationTypeDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? eligibilityEvaluationTypeDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<System.Collections.Generic.List<RalvoBexXSpecialEducationEligibilityEligibilityEvaluationTypeDescriptor>>> GetEligibilityEvaluationTypeDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? eligibilityEvaluationTypeDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexXSpecialEducationEligibilityEligibilityEvaluationTypeDescriptor> GetEligibilityEvaluationTypeDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexXSpecialEducationEligibilityEligibilityEvaluationTypeDescriptor>> GetEligibilityEvaluationTypeDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostEligibilityEvaluationTypeDescriptorAsync (RalvoBexXSpecialEducationEligibilityEligibilityEvaluationTypeDescriptor eligibilityEvaluationTypeDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostEligibilityEvaluationTypeDescriptorAsyncWithHttpInfo (RalvoBexXSpecialEducationEligibilityEligibilityEvaluationTypeDescriptor eligibilityEvaluationTypeDescriptor);
        /// <summary>
        /// Async replace returns a non-generic Task, so awaiting it yields completion only; the
        /// response comes from the WithHttpInfo overload after it.
        /// </summary>
        System.Threading.Tasks.Task PutEligibilityEvaluationTypeDescriptorAsync (string id, RalvoBexXSpecialEducationEligibilityEligibilityEvaluationTypeDescriptor eligibilityEvaluationTypeDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutEligibilityEvaluationTypeDescriptorAsyncWithHttpInfo (string id, RalvoBexXSpecialEducationEligibilityEligibilityEvaluationTypeDescriptor eligibilityEvaluationTypeDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
