/*
 * Declares the client contract for indicator location... no: Declares the client contract for
 * incident location descriptors as six operations (DeleteById, Deletes, Get, GetById, Post and
 * Put), each in four shapes: plain synchronous, synchronous wrapped in ApiResponse,
 * Task-returning, and Task-returning wrapped in ApiResponse. The four shapes of one operation
 * share an identical parameter list. A caller can switch between them by changing only the method
 * name and how it awaits or unwraps the result. All behaviour comes from the implementing class;
 * the interface fixes only names, types and default argument values.
 */
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Descriptors;

namespace MelbeLix.Sdk.v3.Api.Descriptors {
    /// <summary>
    /// Because this extends IApiAccessor, an implementation must also provide that base interface's
    /// members. Adding, removing or renaming a method here breaks every implementing class until it
    /// is updated to match.
    /// </summary>
    public interface IIncidentLocationDescriptorsApi : IApiAccessor {
        /// <summary>
        /// The default ifMatch = null applies only when the call goes through this interface type.
        /// A call made on the concrete class uses that class's own default instead, so the two
        /// should be kept equal.
        /// </summary>
        void DeleteIncidentLocationDescriptorById(string id, string ifMatch = null);
        ApiResponse<object> DeleteIncidentLocationDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task DeleteIncidentLocationDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> DeleteIncidentLocationDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Takes paging and change-version bounds but, unlike GetIncidentLocationDescriptors, no
        /// totalCount flag and no id filter. All four are nullable with a null default, so a caller
        /// may pass none of them.
        /// </summary>
        List<RalvoBexIncidentLocationDescriptor> DeletesIncidentLocationDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<RalvoBexIncidentLocationDescriptor>> DeletesIncidentLocationDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<List<RalvoBexIncidentLocationDescriptor>> DeletesIncidentLocationDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexIncidentLocationDescriptor>>> DeletesIncidentLocationDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// The incidentLocationDescriptorId filter is an int?, while the ById methods take a string
        /// id. The two are different types and cannot be passed to one another without conversion.
        /// </summary>
        List<RalvoBexIncidentLocationDescriptor> GetIncidentLocationDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? incidentLocationDescriptorId = null);
        ApiResponse<List<RalvoBexIncidentLocationDescriptor>> GetIncidentLocationDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? incidentLocationDescriptorId = null);
        System.Threading.Tasks.Task<List<RalvoBexIncidentLocationDescriptor>> GetIncidentLocationDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? incidentLocationDescriptorId = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexIncidentLocationDescriptor>>> GetIncidentLocationDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? incidentLocationDescriptorId = null);
        /// <summary>
        /// Returns one RalvoBexIncidentLocationDescriptor rather than a list. It takes ifNoneMatch,
        /// where the Delete and Put methods take ifMatch.
        /// </summary>
        RalvoBexIncidentLocationDescriptor GetIncidentLocationDescriptorsById(string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexIncidentLocationDescriptor> GetIncidentLocationDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task<RalvoBexIncidentLocationDescriptor> GetIncidentLocationDescriptorsByIdAsync(string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexIncidentLocationDescriptor>> GetIncidentLocationDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// Post takes only the model and no id, while Put needs both an id and the model. The four
        /// Post shapes are the only methods here with no optional argument.
        /// </summary>
        void PostIncidentLocationDescriptor(RalvoBexIncidentLocationDescriptor incidentLocationDescriptor);
        ApiResponse<object> PostIncidentLocationDescriptorWithHttpInfo(RalvoBexIncidentLocationDescriptor incidentLocationDescriptor);
        System.Threading.Tasks.Task PostIncidentLocationDescriptorAsync(RalvoBexIncidentLocationDescriptor incidentLocationDescriptor);
        System.Threading.Tasks.Task<ApiResponse<object>> PostIncidentLocationDescriptorAsyncWithHttpInfo(RalvoBexIncidentLocationDescriptor incidentLocationDescriptor);
        /// <summary>
        /// The model comes before ifMatch because C# requires optional parameters to follow all
        /// required ones; a new required parameter would also have to go before ifMatch.
        /// </summary>
        void PutIncidentLocationDescriptor(string id, RalvoBexIncidentLocationDescriptor incidentLocationDescriptor, string ifMatch = null);
        ApiResponse<object> PutIncidentLocationDescriptorWithHttpInfo(string id, RalvoBexIncidentLocationDescriptor incidentLocationDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task PutIncidentLocationDescriptorAsync(string id, RalvoBexIncidentLocationDescriptor incidentLocationDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<object>> PutIncidentLocationDescriptorAsyncWithHttpInfo(string id, RalvoBexIncidentLocationDescriptor incidentLocationDescriptor, string ifMatch = null);
    }
}
