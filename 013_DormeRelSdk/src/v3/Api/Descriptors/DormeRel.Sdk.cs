/*
 * Declares four client contracts, one per descriptor resource, each with the same six operations:
 * delete one record by id, list deleted records, list current records, fetch one by id, create,
 * and replace. Every operation comes in four forms, blocking or Task-returning, and returning only
 * the payload or an ApiResponse wrapping it, so each interface has 24 members. Nothing here holds
 * state or fixes a call order; all behaviour lives in implementing classes. Each interface also
 * extends IApiAccessor, so a holder of any of them gets that shared contract as well.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Net.Mime;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Polly;
using RestSharp;

namespace DormeRel.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Contract for the delivery-method descriptor resource, with RalvoBexDeliveryMethodDescriptor
    /// as the model type. The twelve blocking members come first, then their twelve Task-returning
    /// counterparts in the same order.
    /// </summary>
    public interface IDeliveryMethodDescriptorsApi : DormeRel.Sdk.Client.IApiAccessor
    {
        /// <summary>
        /// Takes the record id and an optional ifMatch string that defaults to null. It returns
        /// nothing, so a caller of this form sees only a normal return or an exception; the
        /// WithHttpInfo twin below is the form that hands back the response object.
        /// </summary>
        void DeleteDeliveryMethodDescriptorById(string id, string ifMatch = null);
        /// <summary>
        /// Same inputs as the void form, but returns ApiResponse&lt;Object&gt;. The type argument
        /// is Object because the underlying operation has no typed payload, and the same pairing is
        /// used for Post and Put.
        /// </summary>
        DormeRel.Sdk.Client.ApiResponse<Object> DeleteDeliveryMethodDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Returns DeletedResource items rather than descriptor models. It takes no totalCount and
        /// no descriptor-id filter, unlike the current-record list below. All five parameters are
        /// nullable and default to null, so DeletesDeliveryMethodDescriptors() with no arguments is
        /// a valid call.
        /// </summary>
        System.Collections.Generic.List<DormeRel.Sdk.v3.Models.Descriptors.DeletedResource> DeletesDeliveryMethodDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        DormeRel.Sdk.Client.ApiResponse<List<DormeRel.Sdk.v3.Models.Descriptors.DeletedResource>> DeletesDeliveryMethodDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Seven optional filters: the four shared with the deleted list, then totalCount (bool?)
        /// and deliveryMethodDescriptorId (int?), with snapshotIdentifier last. They are positional
        /// optionals, so a caller wanting only the id filter should write
        /// GetDeliveryMethodDescriptors(deliveryMethodDescriptorId: 5) rather than filling the five
        /// earlier slots with null.
        /// </summary>
        System.Collections.Generic.List<DormeRel.Sdk.v3.Models.Descriptors.RalvoBexDeliveryMethodDescriptor> GetDeliveryMethodDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? deliveryMethodDescriptorId = null, string snapshotIdentifier = null);
        DormeRel.Sdk.Client.ApiResponse<List<DormeRel.Sdk.v3.Models.Descriptors.RalvoBexDeliveryMethodDescriptor>> GetDeliveryMethodDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? deliveryMethodDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Uses ifNoneMatch where the write operations use ifMatch, and it is the only read here
        /// that takes such a conditional string. Both optional arguments default to null.
        /// </summary>
        DormeRel.Sdk.v3.Models.Descriptors.RalvoBexDeliveryMethodDescriptor GetDeliveryMethodDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        DormeRel.Sdk.Client.ApiResponse<DormeRel.Sdk.v3.Models.Descriptors.RalvoBexDeliveryMethodDescriptor> GetDeliveryMethodDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes only the model, with no id argument and no conditional string, unlike Put.
        /// </summary>
        void PostDeliveryMethodDescriptor(DormeRel.Sdk.v3.Models.Descriptors.RalvoBexDeliveryMethodDescriptor deliveryMethodDescriptor);
        DormeRel.Sdk.Client.ApiResponse<Object> PostDeliveryMethodDescriptorWithHttpInfo(DormeRel.Sdk.v3.Models.Descriptors.RalvoBexDeliveryMethodDescriptor deliveryMethodDescriptor);
        /// <summary>
        /// Needs both the string id and the full model, with ifMatch last and optional. Optional
        /// defaults are bound at the call site from the declared type, so callers going through
        /// this interface get these null defaults even if an implementation declares different
        /// ones.
        /// </summary>
        void PutDeliveryMethodDescriptor(string id, DormeRel.Sdk.v3.Models.Descriptors.RalvoBexDeliveryMethodDescriptor deliveryMethodDescriptor, string ifMatch = null);
        DormeRel.Sdk.Client.ApiResponse<Object> PutDeliveryMethodDescriptorWithHttpInfo(string id, DormeRel.Sdk.v3.Models.Descriptors.RalvoBexDeliveryMethodDescriptor deliveryMethodDescriptor, string ifMatch = null);
        /// <summary>
        /// Start of the Task-returning counterparts. Each has the same parameters and defaults as
        /// its blocking twin. The void forms map to non-generic Task, and every other form maps to
        /// Task&lt;T&gt; with the same T as its blocking twin.
        /// </summary>
        System.Threading.Tasks.Task DeleteDeliveryMethodDescriptorByIdAsync(string id, string ifMatch = null);
        /// <summary>
        /// The suffix order is Async before WithHttpInfo. A name built from the blocking name plus
        /// Async reaches the payload-only form, not this one.
        /// </summary>
        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<Object>> DeleteDeliveryMethodDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<DormeRel.Sdk.v3.Models.Descriptors.DeletedResource>> DeletesDeliveryMethodDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<List<DormeRel.Sdk.v3.Models.Descriptors.DeletedResource>>> DeletesDeliveryMethodDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<System.Collections.Generic.List<DormeRel.Sdk.v3.Models.Descriptors.RalvoBexDeliveryMethodDescriptor>> GetDeliveryMethodDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? deliveryMethodDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<List<DormeRel.Sdk.v3.Models.Descriptors.RalvoBexDeliveryMethodDescriptor>>> GetDeliveryMethodDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? deliveryMethodDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<DormeRel.Sdk.v3.Models.Descriptors.RalvoBexDeliveryMethodDescriptor> GetDeliveryMethodDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<DormeRel.Sdk.v3.Models.Descriptors.RalvoBexDeliveryMethodDescriptor>> GetDeliveryMethodDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostDeliveryMethodDescriptorAsync(DormeRel.Sdk.v3.Models.Descriptors.RalvoBexDeliveryMethodDescriptor deliveryMethodDescriptor);
        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<Object>> PostDeliveryMethodDescriptorAsyncWithHttpInfo(DormeRel.Sdk.v3.Models.Descriptors.RalvoBexDeliveryMethodDescriptor deliveryMethodDescriptor);
        System.Threading.Tasks.Task PutDeliveryMethodDescriptorAsync(string id, DormeRel.Sdk.v3.Models.Descriptors.RalvoBexDeliveryMethodDescriptor deliveryMethodDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<Object>> PutDeliveryMethodDescriptorAsyncWithHttpInfo(string id, DormeRel.Sdk.v3.Models.Descriptors.RalvoBexDeliveryMethodDescriptor deliveryMethodDescriptor, string ifMatch = null);
    }
}

namespace DormeRel.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Same 24-member shape as the delivery-method contract. The model is
    /// RalvoBexDiagnosisDescriptor and the int? list filter is diagnosisDescriptorId.
    /// </summary>
    public interface IDiagnosisDescriptorsApi : DormeRel.Sdk.Client.IApiAccessor
    {
        /// <summary>
        /// Only id is required. Calling DeleteDiagnosisDescriptorById("x") passes ifMatch as null.
        /// </summary>
        void DeleteDiagnosisDescriptorById(string id, string ifMatch = null);
        DormeRel.Sdk.Client.ApiResponse<Object> DeleteDiagnosisDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// DeletedResource is the same type across all four interfaces here. Code that merges
        /// deletion lists from several descriptor kinds can therefore hold them in one
        /// List&lt;DeletedResource&gt;.
        /// </summary>
        System.Collections.Generic.List<DormeRel.Sdk.v3.Models.Descriptors.DeletedResource> DeletesDiagnosisDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        DormeRel.Sdk.Client.ApiResponse<List<DormeRel.Sdk.v3.Models.Descriptors.DeletedResource>> DeletesDiagnosisDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Worked example: GetDiagnosisDescriptors(limit: 25, totalCount: true) leaves offset, both
        /// change-version bounds, diagnosisDescriptorId and snapshotIdentifier null.
        /// </summary>
        System.Collections.Generic.List<DormeRel.Sdk.v3.Models.Descriptors.RalvoBexDiagnosisDescriptor> GetDiagnosisDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? diagnosisDescriptorId = null, string snapshotIdentifier = null);
        DormeRel.Sdk.Client.ApiResponse<List<DormeRel.Sdk.v3.Models.Descriptors.RalvoBexDiagnosisDescriptor>> GetDiagnosisDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? diagnosisDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns the model directly. The twin below is the form that also exposes the ApiResponse
        /// wrapper around the same RalvoBexDiagnosisDescriptor type.
        /// </summary>
        DormeRel.Sdk.v3.Models.Descriptors.RalvoBexDiagnosisDescriptor GetDiagnosisDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        DormeRel.Sdk.Client.ApiResponse<DormeRel.Sdk.v3.Models.Descriptors.RalvoBexDiagnosisDescriptor> GetDiagnosisDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// The model is the one required argument and has no default. Passing null compiles, and
        /// what follows then is up to the implementation.
        /// </summary>
        void PostDiagnosisDescriptor(DormeRel.Sdk.v3.Models.Descriptors.RalvoBexDiagnosisDescriptor diagnosisDescriptor);
        DormeRel.Sdk.Client.ApiResponse<Object> PostDiagnosisDescriptorWithHttpInfo(DormeRel.Sdk.v3.Models.Descriptors.RalvoBexDiagnosisDescriptor diagnosisDescriptor);
        /// <summary>
        /// The string id and the model are separate arguments, so nothing in the signature ties the
        /// id to any value inside the model.
        /// </summary>
        void PutDiagnosisDescriptor(string id, DormeRel.Sdk.v3.Models.Descriptors.RalvoBexDiagnosisDescriptor diagnosisDescriptor, string ifMatch = null);
        DormeRel.Sdk.Client.ApiResponse<Object> PutDiagnosisDescriptorWithHttpInfo(string id, DormeRel.Sdk.v3.Models.Descriptors.RalvoBexDiagnosisDescriptor diagnosisDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task DeleteDiagnosisDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<Object>> DeleteDiagnosisDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Same five null-defaulted filters as the blocking deleted-record list, in the same order.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.List<DormeRel.Sdk.v3.Models.Descriptors.DeletedResource>> DeletesDiagnosisDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<List<DormeRel.Sdk.v3.Models.Descriptors.DeletedResource>>> DeletesDiagnosisDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Awaiting this yields the list itself. Awaiting the WithHttpInfo form below yields
        /// ApiResponse&lt;List&lt;RalvoBexDiagnosisDescriptor&gt;&gt;, whose payload is a list of
        /// the same type.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.List<DormeRel.Sdk.v3.Models.Descriptors.RalvoBexDiagnosisDescriptor>> GetDiagnosisDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? diagnosisDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<List<DormeRel.Sdk.v3.Models.Descriptors.RalvoBexDiagnosisDescriptor>>> GetDiagnosisDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? diagnosisDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<DormeRel.Sdk.v3.Models.Descriptors.RalvoBexDiagnosisDescriptor> GetDiagnosisDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<DormeRel.Sdk.v3.Models.Descriptors.RalvoBexDiagnosisDescriptor>> GetDiagnosisDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Non-generic Task, because the blocking Post returns void. Only the WithHttpInfo form
        /// carries a result.
        /// </summary>
        System.Threading.Tasks.Task PostDiagnosisDescriptorAsync(DormeRel.Sdk.v3.Models.Descriptors.RalvoBexDiagnosisDescriptor diagnosisDescriptor);
        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<Object>> PostDiagnosisDescriptorAsyncWithHttpInfo(DormeRel.Sdk.v3.Models.Descriptors.RalvoBexDiagnosisDescriptor diagnosisDescriptor);
        System.Threading.Tasks.Task PutDiagnosisDescriptorAsync(string id, DormeRel.Sdk.v3.Models.Descriptors.RalvoBexDiagnosisDescriptor diagnosisDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<Object>> PutDiagnosisDescriptorAsyncWithHttpInfo(string id, DormeRel.Sdk.v3.Models.Descriptors.RalvoBexDiagnosisDescriptor diagnosisDescriptor, string ifMatch = null);
    }
}

namespace DormeRel.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Contract for the diploma-level descriptor resource, using RalvoBexDiplomaLevelDescriptor and
    /// the diplomaLevelDescriptorId filter. It mirrors the other contracts member for member but is
    /// related to them only through IApiAccessor, so a method written against one of them cannot
    /// take this one.
    /// </summary>
    public interface IDiplomaLevelDescriptorsApi : DormeRel.Sdk.Client.IApiAccessor
    {
        /// <summary>
        /// Shares the delete signature of its siblings except for the name, so switching resources
        /// in calling code means changing the interface type and the method name together.
        /// </summary>
        void DeleteDiplomaLevelDescriptorById(string id, string ifMatch = null);
        DormeRel.Sdk.Client.ApiResponse<Object> DeleteDiplomaLevelDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// offset and limit are int? while the change-version bounds are long?. A change version
        /// beyond int range passes through unchanged, but offset and limit cannot go above
        /// int.MaxValue (2147483647).
        /// </summary>
        System.Collections.Generic.List<DormeRel.Sdk.v3.Models.Descriptors.DeletedResource> DeletesDiplomaLevelDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        DormeRel.Sdk.Client.ApiResponse<List<DormeRel.Sdk.v3.Models.Descriptors.DeletedResource>> DeletesDiplomaLevelDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// The id filter is int?, while the by-id members take a string id. The two cannot be
        /// swapped without conversion.
        /// </summary>
        System.Collections.Generic.List<DormeRel.Sdk.v3.Models.Descriptors.RalvoBexDiplomaLevelDescriptor> GetDiplomaLevelDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? diplomaLevelDescriptorId = null, string snapshotIdentifier = null);
        DormeRel.Sdk.Client.ApiResponse<List<DormeRel.Sdk.v3.Models.Descriptors.RalvoBexDiplomaLevelDescriptor>> GetDiplomaLevelDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? diplomaLevelDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// ifNoneMatch comes before snapshotIdentifier. Passing only a snapshot value positionally
        /// therefore needs an explicit null in the second slot, as in
        /// GetDiplomaLevelDescriptorsById(id, null, snap).
        /// </summary>
        DormeRel.Sdk.v3.Models.Descriptors.RalvoBexDiplomaLevelDescriptor GetDiplomaLevelDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        DormeRel.Sdk.Client.ApiResponse<DormeRel.Sdk.v3.Models.Descriptors.RalvoBexDiplomaLevelDescriptor> GetDiplomaLevelDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Create takes the model alone. Compare Put below, which also needs the id.
        /// </summary>
        void PostDiplomaLevelDescriptor(DormeRel.Sdk.v3.Models.Descriptors.RalvoBexDiplomaLevelDescriptor diplomaLevelDescriptor);
        DormeRel.Sdk.Client.ApiResponse<Object> PostDiplomaLevelDescriptorWithHttpInfo(DormeRel.Sdk.v3.Models.Descriptors.RalvoBexDiplomaLevelDescriptor diplomaLevelDescriptor);
        /// <summary>
        /// ifMatch is the last parameter and is optional, so PutDiplomaLevelDescriptor(id, model)
        /// is a complete call.
        /// </summary>
        void PutDiplomaLevelDescriptor(string id, DormeRel.Sdk.v3.Models.Descriptors.RalvoBexDiplomaLevelDescriptor diplomaLevelDescriptor, string ifMatch = null);
        DormeRel.Sdk.Client.ApiResponse<Object> PutDiplomaLevelDescriptorWithHttpInfo(string id, DormeRel.Sdk.v3.Models.Descriptors.RalvoBexDiplomaLevelDescriptor diplomaLevelDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task DeleteDiplomaLevelDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<Object>> DeleteDiplomaLevelDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Task-returning deleted-record list. It still omits totalCount and the id filter.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.List<DormeRel.Sdk.v3.Models.Descriptors.DeletedResource>> DeletesDiplomaLevelDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<List<DormeRel.Sdk.v3.Models.Descriptors.DeletedResource>>> DeletesDiplomaLevelDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Same seven filters and defaults as the blocking list. Moving a call between the two
        /// forms needs only the name change plus an await.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.List<DormeRel.Sdk.v3.Models.Descriptors.RalvoBexDiplomaLevelDescriptor>> GetDiplomaLevelDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? diplomaLevelDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<List<DormeRel.Sdk.v3.Models.Descriptors.RalvoBexDiplomaLevelDescriptor>>> GetDiplomaLevelDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? diplomaLevelDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<DormeRel.Sdk.v3.Models.Descriptors.RalvoBexDiplomaLevelDescriptor> GetDiplomaLevelDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<DormeRel.Sdk.v3.Models.Descriptors.RalvoBexDiplomaLevelDescriptor>> GetDiplomaLevelDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Async create returns a bare Task. Only the WithHttpInfo variant below returns
        /// ApiResponse&lt;Object&gt;.
        /// </summary>
        System.Threading.Tasks.Task PostDiplomaLevelDescriptorAsync(DormeRel.Sdk.v3.Models.Descriptors.RalvoBexDiplomaLevelDescriptor diplomaLevelDescriptor);
        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<Object>> PostDiplomaLevelDescriptorAsyncWithHttpInfo(DormeRel.Sdk.v3.Models.Descriptors.RalvoBexDiplomaLevelDescriptor diplomaLevelDescriptor);
        System.Threading.Tasks.Task PutDiplomaLevelDescriptorAsync(string id, DormeRel.Sdk.v3.Models.Descriptors.RalvoBexDiplomaLevelDescriptor diplomaLevelDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<Object>> PutDiplomaLevelDescriptorAsyncWithHttpInfo(string id, DormeRel.Sdk.v3.Models.Descriptors.RalvoBexDiplomaLevelDescriptor diplomaLevelDescriptor, string ifMatch = null);
    }
}

namespace DormeRel.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Last of the four contracts, matching the others member for member with
    /// RalvoBexDiplomaTypeDescriptor as the model and diplomaTypeDescriptorId as the list filter.
    /// </summary>
    public interface IDiplomaTypeDescriptorsApi : DormeRel.Sdk.Client.IApiAccessor
    {
        /// <summary>
        /// Delete and Put are the two operations taking ifMatch, both as the final optional string.
        /// </summary>
        void DeleteDiplomaTypeDescriptorById(string id, string ifMatch = null);
        DormeRel.Sdk.Client.ApiResponse<Object> DeleteDiplomaTypeDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// snapshotIdentifier is the only string filter on the list reads and is last in every list
        /// signature. Reaching it positionally means spelling out each preceding null: four here
        /// and six on the current-record list.
        /// </summary>
        System.Collections.Generic.List<DormeRel.Sdk.v3.Models.Descriptors.DeletedResource> DeletesDiplomaTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        DormeRel.Sdk.Client.ApiResponse<List<DormeRel.Sdk.v3.Models.Descriptors.DeletedResource>> DeletesDiplomaTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// totalCount is bool?, so it has three states: true, false, and null when omitted. The
        /// signature alone does not say how false and null differ.
        /// </summary>
        System.Collections.Generic.List<DormeRel.Sdk.v3.Models.Descriptors.RalvoBexDiplomaTypeDescriptor> GetDiplomaTypeDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? diplomaTypeDescriptorId = null, string snapshotIdentifier = null);
        DormeRel.Sdk.Client.ApiResponse<List<DormeRel.Sdk.v3.Models.Descriptors.RalvoBexDiplomaTypeDescriptor>> GetDiplomaTypeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? diplomaTypeDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// The string id here and the int? diplomaTypeDescriptorId filter above are different
        /// parameter types.
        /// </summary>
        DormeRel.Sdk.v3.Models.Descriptors.RalvoBexDiplomaTypeDescriptor GetDiplomaTypeDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        DormeRel.Sdk.Client.ApiResponse<DormeRel.Sdk.v3.Models.Descriptors.RalvoBexDiplomaTypeDescriptor> GetDiplomaTypeDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// The model is passed by reference, and the interface does not say whether an
        /// implementation reads it only or may change it.
        /// </summary>
        void PostDiplomaTypeDescriptor(DormeRel.Sdk.v3.Models.Descriptors.RalvoBexDiplomaTypeDescriptor diplomaTypeDescriptor);
        DormeRel.Sdk.Client.ApiResponse<Object> PostDiplomaTypeDescriptorWithHttpInfo(DormeRel.Sdk.v3.Models.Descriptors.RalvoBexDiplomaTypeDescriptor diplomaTypeDescriptor);
        /// <summary>
        /// The parameter order is id, model, ifMatch, the same as in the other three Put
        /// signatures.
        /// </summary>
        void PutDiplomaTypeDescriptor(string id, DormeRel.Sdk.v3.Models.Descriptors.RalvoBexDiplomaTypeDescriptor diplomaTypeDescriptor, string ifMatch = null);
        DormeRel.Sdk.Client.ApiResponse<Object> PutDiplomaTypeDescriptorWithHttpInfo(string id, DormeRel.Sdk.v3.Models.Descriptors.RalvoBexDiplomaTypeDescriptor diplomaTypeDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task DeleteDiplomaTypeDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<Object>> DeleteDiplomaTypeDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Async deleted-record list, returning Task&lt;List&lt;DeletedResource&gt;&gt;, the same
        /// element type as every other deletion list here.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.List<DormeRel.Sdk.v3.Models.Descriptors.DeletedResource>> DeletesDiplomaTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<List<DormeRel.Sdk.v3.Models.Descriptors.DeletedResource>>> DeletesDiplomaTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// The optional defaults apply equally to async calls, so GetDiplomaTypeDescriptorsAsync()
        /// with no arguments sends every filter as null.
        /// </summary>
        System.Threading.Tasks.Task<System.Collections.Generic.List<DormeRel.Sdk.v3.Models.Descriptors.RalvoBexDiplomaTypeDescriptor>> GetDiplomaTypeDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? diplomaTypeDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<List<DormeRel.Sdk.v3.Models.Descriptors.RalvoBexDiplomaTypeDescriptor>>> GetDiplomaTypeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? diplomaTypeDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Returns Task of the single model. It takes the same id, ifNoneMatch and
        /// snapshotIdentifier as the blocking by-id read.
        /// </summary>
        System.Threading.Tasks.Task<DormeRel.Sdk.v3.Models.Descriptors.RalvoBexDiplomaTypeDescriptor> GetDiplomaTypeDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<DormeRel.Sdk.v3.Models.Descriptors.RalvoBexDiplomaTypeDescriptor>> GetDiplomaTypeDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostDiplomaTypeDescriptorAsync(DormeRel.Sdk.v3.Models.Descriptors.RalvoBexDiplomaTypeDescriptor diplomaTypeDescriptor);
        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<Object>> PostDiplomaTypeDescriptorAsyncWithHttpInfo(DormeRel.Sdk.v3.Models.Descriptors.RalvoBexDiplomaTypeDescriptor diplomaTypeDescriptor);
        /// <summary>
        /// Adding an operation to any of these four interfaces means adding it to every
        /// implementing class; otherwise those classes no longer compile.
        /// </summary>
        System.Threading.Tasks.Task PutDiplomaTypeDescriptorAsync(string id, DormeRel.Sdk.v3.Models.Descriptors.RalvoBexDiplomaTypeDescriptor diplomaTypeDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<DormeRel.Sdk.Client.ApiResponse<Object>> PutDiplomaTypeDescriptorAsyncWithHttpInfo(string id, DormeRel.Sdk.v3.Models.Descriptors.RalvoBexDiplomaTypeDescriptor diplomaTypeDescriptor, string ifMatch = null);
    }
}
