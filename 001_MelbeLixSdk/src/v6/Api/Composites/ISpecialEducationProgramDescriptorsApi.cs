/*
 * Declares the client contract for special education program descriptors as 28 abstract members
 * covering seven operations. Each operation comes in four forms: a plain synchronous form
 * returning the body or nothing, a synchronous WithHttpInfo form returning ApiResponse, and
 * Task-returning versions of both with identical parameters. Three operations read collections
 * paged by offset and limit and bounded by minChangeVersion and maxChangeVersion. Three act on one
 * item through a string id, and one creates from a model alone. The contract imposes no order on
 * these calls.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Every member is abstract, so adding or changing a signature here breaks each implementing
    /// class. Change all four forms of an operation together so their parameter lists stay
    /// identical.
    /// </summary>
    public interface ISpecialEducationProgramDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// The only required argument is the string id, because ifMatch defaults to null. The
        /// WithHttpInfo twin returns ApiResponse&lt;object&gt; because this form returns nothing to
        /// wrap.
        /// </summary>
        void DeleteSpecialEducationProgramDescriptorById(string id, string ifMatch = null);
        ApiResponse<object> DeleteSpecialEducationProgramDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Returns TrackedChangesNeSpecialEducationProgramDescriptorDelete entries rather than
        /// descriptor models. All six parameters default to null, so a call with no arguments
        /// compiles. snapshotIdentifier is the sixth positional argument here but the seventh in
        /// GetSpecialEducationProgramDescriptors, so pass it by name when moving code between the
        /// two.
        /// </summary>
        List<TrackedChangesNeSpecialEducationProgramDescriptorDelete> DeletesSpecialEducationProgramDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesNeSpecialEducationProgramDescriptorDelete>> DeletesSpecialEducationProgramDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// specialEducationProgramDescriptorId is an int? filter placed just before
        /// snapshotIdentifier. The by-id methods take id as a string, so a value from one cannot be
        /// handed to the other without conversion.
        /// </summary>
        List<NeSpecialEducationProgramDescriptor> GetSpecialEducationProgramDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? specialEducationProgramDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<NeSpecialEducationProgramDescriptor>> GetSpecialEducationProgramDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? specialEducationProgramDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// Takes ifNoneMatch instead of the ifMatch used by delete and put, plus the same optional
        /// snapshotIdentifier as the collection reads.
        /// </summary>
        NeSpecialEducationProgramDescriptor GetSpecialEducationProgramDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<NeSpecialEducationProgramDescriptor> GetSpecialEducationProgramDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Has exactly the parameter list of DeletesSpecialEducationProgramDescriptors but yields
        /// KeyChange entries. A caller reading both feeds can reuse one set of paging and
        /// change-version arguments.
        /// </summary>
        List<TrackedChangesNeSpecialEducationProgramDescriptorKeyChange> KeyChangesSpecialEducationProgramDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        ApiResponse<List<TrackedChangesNeSpecialEducationProgramDescriptorKeyChange>> KeyChangesSpecialEducationProgramDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creation takes only the model, with no id or ifMatch. Since this form returns void, the
        /// WithHttpInfo twin is the only member here that exposes the response.
        /// </summary>
        void PostSpecialEducationProgramDescriptor(NeSpecialEducationProgramDescriptor specialEducationProgramDescriptor);
        ApiResponse<object> PostSpecialEducationProgramDescriptorWithHttpInfo(NeSpecialEducationProgramDescriptor specialEducationProgramDescriptor);
        /// <summary>
        /// Both id and the model are required; ifMatch stays optional and comes last, matching the
        /// delete signature.
        /// </summary>
        void PutSpecialEducationProgramDescriptor(string id, NeSpecialEducationProgramDescriptor specialEducationProgramDescriptor, string ifMatch = null);
        ApiResponse<object> PutSpecialEducationProgramDescriptorWithHttpInfo(string id, NeSpecialEducationProgramDescriptor specialEducationProgramDescriptor, string ifMatch = null);
        /// <summary>
        /// None of the asynchronous members accept a CancellationToken, so a caller cannot cancel a
        /// request through this interface. Operations that return nothing use the non-generic Task.
        /// </summary>
        System.Threading.Tasks.Task DeleteSpecialEducationProgramDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteSpecialEducationProgramDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<TrackedChangesNeSpecialEducationProgramDescriptorDelete>> DeletesSpecialEducationProgramDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesNeSpecialEducationProgramDescriptorDelete>>> DeletesSpecialEducationProgramDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Parameter order and defaults repeat the synchronous
        /// GetSpecialEducationProgramDescriptors, including the int? filter ahead of
        /// snapshotIdentifier.
        /// </summary>
        System.Threading.Tasks.Task<List<NeSpecialEducationProgramDescriptor>> GetSpecialEducationProgramDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? specialEducationProgramDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<NeSpecialEducationProgramDescriptor>>> GetSpecialEducationProgramDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? specialEducationProgramDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<NeSpecialEducationProgramDescriptor> GetSpecialEducationProgramDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<NeSpecialEducationProgramDescriptor>> GetSpecialEducationProgramDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<TrackedChangesNeSpecialEducationProgramDescriptorKeyChange>> KeyChangesSpecialEducationProgramDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesNeSpecialEducationProgramDescriptorKeyChange>>> KeyChangesSpecialEducationProgramDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Like its synchronous twin, this gives no result beyond task completion; use the
        /// WithHttpInfo form below to inspect the response.
        /// </summary>
        System.Threading.Tasks.Task PostSpecialEducationProgramDescriptorAsync(NeSpecialEducationProgramDescriptor specialEducationProgramDescriptor);
        System.Threading.Tasks.Task<ApiResponse<object>> PostSpecialEducationProgramDescriptorAsyncWithHttpInfo(NeSpecialEducationProgramDescriptor specialEducationProgramDescriptor);
        System.Threading.Tasks.Task PutSpecialEducationProgramDescriptorAsync(string id, NeSpecialEducationProgramDescriptor specialEducationProgramDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> PutSpecialEducationProgramDescriptorAsyncWithHttpInfo(string id, NeSpecialEducationProgramDescriptor specialEducationProgramDescriptor, string ifMatch = null);
    }
}
