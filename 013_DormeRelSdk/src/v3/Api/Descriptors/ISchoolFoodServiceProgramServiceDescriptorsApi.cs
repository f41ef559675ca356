/*
 * Declares what a client for the RalvoBexSchoolFoodServiceProgramServiceDescriptor model must
 * provide. It covers six operations: a delete by string id, a listing of DeletedResource entries,
 * a filtered list read, a single read by id, a Post that takes only the model, and a Put that
 * takes an id with the model. Each operation comes in four shapes: blocking or Task-returning, and
 * returning either the bare result or that result wrapped in ApiResponse. No shared state or call
 * order is declared, and every optional argument defaults to null.
 */
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Descriptors;
using RestSharp;
using System.Collections.Generic;
using System.Web;

namespace DormeRel.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Extending IApiAccessor means any implementer must also provide that interface's members, and
    /// adding a member here without a default body breaks every existing implementer at compile
    /// time.
    /// </summary>
    public interface ISchoolFoodServiceProgramServiceDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Returns nothing; the paired WithHttpInfo member returns ApiResponse&lt;object&gt; for
        /// callers who need a value back from a delete. The optional ifMatch must stay after id,
        /// since C# requires optional parameters to follow required ones.
        /// </summary>
        void DeleteSchoolFoodServiceProgramServiceDescriptorById(string id, string ifMatch = null);
        ApiResponse<object> DeleteSchoolFoodServiceProgramServiceDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Takes the same paging and change-version arguments as the list read but has no
        /// totalCount or descriptor id filter, and yields DeletedResource items rather than
        /// descriptor models. All five arguments are nullable, so omitting offset is distinct from
        /// passing 0.
        /// </summary>
        List<DeletedResource> DeletesSchoolFoodServiceProgramServiceDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        ApiResponse<List<DeletedResource>> DeletesSchoolFoodServiceProgramServiceDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// The id filter here is an int?, while the single-item reads and writes take the id as a
        /// string, so they are different parameters with different types. Default values such as
        /// null are compiled into each calling assembly, so changing a default here does not reach
        /// callers until they are rebuilt.
        /// </summary>
        List<RalvoBexSchoolFoodServiceProgramServiceDescriptor> GetSchoolFoodServiceProgramServiceDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? schoolFoodServiceProgramServiceDescriptorId = null, string snapshotIdentifier = null);
        ApiResponse<List<RalvoBexSchoolFoodServiceProgramServiceDescriptor>> GetSchoolFoodServiceProgramServiceDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? schoolFoodServiceProgramServiceDescriptorId = null, string snapshotIdentifier = null);
        RalvoBexSchoolFoodServiceProgramServiceDescriptor GetSchoolFoodServiceProgramServiceDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        ApiResponse<RalvoBexSchoolFoodServiceProgramServiceDescriptor> GetSchoolFoodServiceProgramServiceDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        void PostSchoolFoodServiceProgramServiceDescriptor(RalvoBexSchoolFoodServiceProgramServiceDescriptor schoolFoodServiceProgramServiceDescriptor);
        ApiResponse<object> PostSchoolFoodServiceProgramServiceDescriptorWithHttpInfo(RalvoBexSchoolFoodServiceProgramServiceDescriptor schoolFoodServiceProgramServiceDescriptor);
        void PutSchoolFoodServiceProgramServiceDescriptor(string id, RalvoBexSchoolFoodServiceProgramServiceDescriptor schoolFoodServiceProgramServiceDescriptor, string ifMatch = null);
        ApiResponse<object> PutSchoolFoodServiceProgramServiceDescriptorWithHttpInfo(string id, RalvoBexSchoolFoodServiceProgramServiceDescriptor schoolFoodServiceProgramServiceDescriptor, string ifMatch = null);
        /// <summary>
        /// Each Async member repeats its blocking twin's parameter list exactly and returns Task or
        /// Task&lt;T&gt; of the same result, so a signature change must be made in all four shapes
        /// at once.
        /// </summary>
        System.Threading.Tasks.Task DeleteSchoolFoodServiceProgramServiceDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteSchoolFoodServiceProgramServiceDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<DeletedResource>> DeletesSchoolFoodServiceProgramServiceDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<DeletedResource>>> DeletesSchoolFoodServiceProgramServiceDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<List<RalvoBexSchoolFoodServiceProgramServiceDescriptor>> GetSchoolFoodServiceProgramServiceDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? schoolFoodServiceProgramServiceDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexSchoolFoodServiceProgramServiceDescriptor>>> GetSchoolFoodServiceProgramServiceDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? schoolFoodServiceProgramServiceDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexSchoolFoodServiceProgramServiceDescriptor> GetSchoolFoodServiceProgramServiceDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexSchoolFoodServiceProgramServiceDescriptor>> GetSchoolFoodServiceProgramServiceDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostSchoolFoodServiceProgramServiceDescriptorAsync(RalvoBexSchoolFoodServiceProgramServiceDescriptor schoolFoodServiceProgramServiceDescriptor);
        System.Threading.Tasks.Task<ApiResponse<object>> PostSchoolFoodServiceProgramServiceDescriptorAsyncWithHttpInfo(RalvoBexSchoolFoodServiceProgramServiceDescriptor schoolFoodServiceProgramServiceDescriptor);
        System.Threading.Tasks.Task PutSchoolFoodServiceProgramServiceDescriptorAsync(string id, RalvoBexSchoolFoodServiceProgramServiceDescriptor schoolFoodServiceProgramServiceDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> PutSchoolFoodServiceProgramServiceDescriptorAsyncWithHttpInfo(string id, RalvoBexSchoolFoodServiceProgramServiceDescriptor schoolFoodServiceProgramServiceDescriptor, string ifMatch = null);
    }
}
