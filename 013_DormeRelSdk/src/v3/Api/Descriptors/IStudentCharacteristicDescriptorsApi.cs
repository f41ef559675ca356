/*
 * Declares what a client must offer for RalvoBexStudentCharacteristicDescriptor records: deleting
 * one by id, listing DeletedResource entries, listing and fetching records, and creating and
 * replacing them. Each of these six operations comes in four forms. There is a plain synchronous
 * call, a synchronous WithHttpInfo call that wraps the result in ApiResponse, and a Task-returning
 * version of each with identical parameters. The interface declares no state and no required call
 * order, so a caller picks one form per request.
 */
using System;
using System.Collections.Generic;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.v3.Models.Descriptors;

namespace DormeRel.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// An implementing class must supply all twenty-four members plus whatever IApiAccessor
    /// declares. Adding or changing one signature here therefore changes every implementer.
    /// </summary>
    public interface IStudentCharacteristicDescriptorsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Returns void. The WithHttpInfo variant below takes the same parameters but returns
        /// ApiResponse&lt;Object&gt;.
        /// </summary>
        void DeleteStudentCharacteristicDescriptorById(string id, string ifMatch = null);

        ApiResponse<Object> DeleteStudentCharacteristicDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// This call has no totalCount or id filter. snapshotIdentifier is therefore the fifth
        /// positional argument here but the seventh in GetStudentCharacteristicDescriptors. Named
        /// arguments keep it out of the wrong slot.
        /// </summary>
        List<DeletedResource> DeletesStudentCharacteristicDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        ApiResponse<List<DeletedResource>> DeletesStudentCharacteristicDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// The studentCharacteristicDescriptorId filter is an int?, while the by-id methods take a
        /// string id. The compiler keeps the two apart, so neither can be passed where the other is
        /// expected.
        /// </summary>
        List<RalvoBexStudentCharacteristicDescriptor> GetStudentCharacteristicDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? studentCharacteristicDescriptorId = null, string snapshotIdentifier = null);

        ApiResponse<List<RalvoBexStudentCharacteristicDescriptor>> GetStudentCharacteristicDescriptorsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? studentCharacteristicDescriptorId = null, string snapshotIdentifier = null);
        /// <summary>
        /// ifNoneMatch comes before snapshotIdentifier. A caller who wants only a snapshot must
        /// pass null for it or name the argument.
        /// </summary>
        RalvoBexStudentCharacteristicDescriptor GetStudentCharacteristicDescriptorsById(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        ApiResponse<RalvoBexStudentCharacteristicDescriptor> GetStudentCharacteristicDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        void PostStudentCharacteristicDescriptor(RalvoBexStudentCharacteristicDescriptor studentCharacteristicDescriptor);

        /// <summary>
        /// For void operations the wrapper's type argument is Object, so no typed payload comes
        /// back.
        /// </summary>
        ApiResponse<Object> PostStudentCharacteristicDescriptorWithHttpInfo(RalvoBexStudentCharacteristicDescriptor studentCharacteristicDescriptor);
        /// <summary>
        /// Unlike Post, replacement takes the id first and the model second, followed by an
        /// optional ifMatch.
        /// </summary>
        void PutStudentCharacteristicDescriptor(string id, RalvoBexStudentCharacteristicDescriptor studentCharacteristicDescriptor, string ifMatch = null);

        ApiResponse<Object> PutStudentCharacteristicDescriptorWithHttpInfo(string id, RalvoBexStudentCharacteristicDescriptor studentCharacteristicDescriptor, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        System.Threading.Tasks.Task DeleteStudentCharacteristicDescriptorByIdAsync(string id, string ifMatch = null);

        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteStudentCharacteristicDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<DeletedResource>> DeletesStudentCharacteristicDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<List<DeletedResource>>> DeletesStudentCharacteristicDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier = null);
        /// <summary>
        /// Default values of optional parameters are bound at the call site from the static type.
        /// Calls made through this interface therefore get null for every omitted argument,
        /// whatever defaults an implementing class declares.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexStudentCharacteristicDescriptor>> GetStudentCharacteristicDescriptorsAsync(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? studentCharacteristicDescriptorId = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudentCharacteristicDescriptor>>> GetStudentCharacteristicDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? studentCharacteristicDescriptorId = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task<RalvoBexStudentCharacteristicDescriptor> GetStudentCharacteristicDescriptorsByIdAsync(string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        System.Threading.Tasks.Task<ApiResponse<RalvoBexStudentCharacteristicDescriptor>> GetStudentCharacteristicDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        System.Threading.Tasks.Task PostStudentCharacteristicDescriptorAsync(RalvoBexStudentCharacteristicDescriptor studentCharacteristicDescriptor);

        System.Threading.Tasks.Task<ApiResponse<Object>> PostStudentCharacteristicDescriptorAsyncWithHttpInfo(RalvoBexStudentCharacteristicDescriptor studentCharacteristicDescriptor);
        System.Threading.Tasks.Task PutStudentCharacteristicDescriptorAsync(string id, RalvoBexStudentCharacteristicDescriptor studentCharacteristicDescriptor, string ifMatch = null);

        /// <summary>
        /// Like every Task form here, this one mirrors its synchronous twin's parameters and
        /// defaults exactly. The two lists need to be edited together.
        /// </summary>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutStudentCharacteristicDescriptorAsyncWithHttpInfo(string id, RalvoBexStudentCharacteristicDescriptor studentCharacteristicDescriptor, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
