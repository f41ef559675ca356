using System;
using System.Collections.Generic;
using RestSharp;
using Polly;
using MelbeLix.Sdk.Client;

namespace MelbeLix.Sdk.Api.Resources
{
    public interface IOpenStaffPositionsApi : Client.IApiAccessor
    {

        /// <summary>
        /// Deletes an existing resource using the resource identifier. 
        /// </summary>
        void DeleteOpenStaffPositionById (string id, string ifMatch = null);


        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        Client.ApiResponse<Object> DeleteOpenStaffPositionByIdWithHttpInfo (string id, string ifMatch = null);
        
        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        List<MelbeLix.Sdk.Models.Resources.TrackedChangesRalvoBexOpenStaffPositionDelete> DeletesOpenStaffPositions (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        Client.ApiResponse<List<MelbeLix.Sdk.Models.Resources.TrackedChangesRalvoBexOpenStaffPositionDelete>> DeletesOpenStaffPositionsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        
        /// <summary>
        /// Retrieves a specific resource using the resource's property values (using the \&quot;Get\&quot; pattern). This GET operation provides access to resources using the \&quot;Get\&quot; search pattern. The values of any properties of the resource that are specified will be used to return all matching results (if it exists). 
        /// </summary>
        List<MelbeLix.Sdk.Models.Resources.RalvoBexOpenStaffPosition> GetOpenStaffPositions (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string requisitionNumber = null, long? educationOrganizationId = null, string employmentStatusDescriptor = null, string postingResultDescriptor = null, string programAssignmentDescriptor = null, string staffClassificationDescriptor = null, DateTime? datePosted = null, DateTime? datePostingRemoved = null, string id = null, string positionTitle = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s property values (using the \&quot;Get\&quot; pattern). This GET operation provides access to resources using the \&quot;Get\&quot; search pattern. The values of any properties of the resource that are specified will be used to return all matching results (if it exists).
        /// </summary>
        Client.ApiResponse<List<MelbeLix.Sdk.Models.Resources.RalvoBexOpenStaffPosition>> GetOpenStaffPositionsWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string requisitionNumber = null, long? educationOrganizationId = null, string employmentStatusDescriptor = null, string postingResultDescriptor = null, string programAssignmentDescriptor = null, string staffClassificationDescriptor = null, DateTime? datePosted = null, DateTime? datePostingRemoved = null, string id = null, string positionTitle = null, bool? useSnapshot = null);
        
        /// <summary>
        /// Retrieves a specific resource using the resource identifier (using the \&quot;Get By Id\&quot; pattern). 
        /// </summary>
        MelbeLix.Sdk.Models.Resources.RalvoBexOpenStaffPosition GetOpenStaffPositionsById (string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves a specific resource using the resource identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        Client.ApiResponse<MelbeLix.Sdk.Models.Resources.RalvoBexOpenStaffPosition> GetOpenStaffPositionsByIdWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        
        /// <summary>
        /// Retrieves the number of resources based on the dependent resource&#39;s change versions.
        /// </summary>
        MelbeLix.Sdk.Models.Resources.InlineResponse200 GetOpenStaffPositionsPartitions (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string requisitionNumber = null, long? educationOrganizationId = null, string employmentStatusDescriptor = null, string postingResultDescriptor = null, string programAssignmentDescriptor = null, string staffClassificationDescriptor = null, DateTime? datePosted = null, DateTime? datePostingRemoved = null, string id = null, string positionTitle = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves the number of resources based on the dependent resource&#39;s change versions.
        /// </summary>
        Client.ApiResponse<MelbeLix.Sdk.Models.Resources.InlineResponse200> GetOpenStaffPositionsPartitionsWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string requisitionNumber = null, long? educationOrganizationId = null, string employmentStatusDescriptor = null, string postingResultDescriptor = null, string programAssignmentDescriptor = null, string staffClassificationDescriptor = null, DateTime? datePosted = null, DateTime? datePostingRemoved = null, string id = null, string positionTitle = null, bool? useSnapshot = null);
        
        /// <summary>
        /// Retrieves changed keys based on change version. Results are sorted ascending based on the internal change version number assigned to all resources.
        /// </summary>
        List<MelbeLix.Sdk.Models.Resources.TrackedChangesRalvoBexOpenStaffPositionKeyChange> KeyChangesOpenStaffPositions (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves changed keys based on change version. Results are sorted ascending based on the internal change version number assigned to all resources.
        /// </summary>
        Client.ApiResponse<List<MelbeLix.Sdk.Models.Resources.TrackedChangesRalvoBexOpenStaffPositionKeyChange>> KeyChangesOpenStaffPositionsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        
        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource. The PUT operation is used to both create and update resources when the client knows the identity of the resource to be created or updated. If a resource is not found with the specified natural key values, then a new resource will be created; if a resource is found with the natural key values, then the existing resource will be updated. Note that in all cases, any unspecified values will result in the existing stored value for that property being overwritten and potentially lost.
        /// </summary>
        void PostOpenStaffPosition (MelbeLix.Sdk.Models.Resources.RalvoBexOpenStaffPosition openStaffPosition);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource. The PUT operation is used to both create and update resources when the client knows the identity of the resource to be created or updated. If a resource is not found with the specified natural key values, then a new resource will be created; if a resource is found with the natural key values, then the existing resource will be updated. Note that in all cases, any unspecified values will result in the existing stored value for that property being overwritten and potentially lost.
        /// </summary>
        Client.ApiResponse<Object> PostOpenStaffPositionWithHttpInfo (MelbeLix.Sdk.Models.Resources.RalvoBexOpenStaffPosition openStaffPosition);
        
        /// <summary>
        /// Updates or creates a resource based on the resource identifier. 
        /// </summary>
        void PutOpenStaffPosition (string id, MelbeLix.Sdk.Models.Resources.RalvoBexOpenStaffPosition openStaffPosition, string ifMatch = null);

        /// <summary>
        /// Updates or creates a resource based on the resource identifier.
        /// </summary>
        Client.ApiResponse<Object> PutOpenStaffPositionWithHttpInfo (string id, MelbeLix.Sdk.Models.Resources.RalvoBexOpenStaffPosition openStaffPosition, string ifMatch = null);
        
        /// <summary>
        /// Deletes an existing resource using the resource identifier. 
        /// </summary>
        System.Threading.Tasks.Task DeleteOpenStaffPositionByIdAsync (string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        System.Threading.Tasks.Task<Client.ApiResponse<Object>> DeleteOpenStaffPositionByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        
        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        System.Threading.Tasks.Task<List<MelbeLix.Sdk.Models.Resources.TrackedChangesRalvoBexOpenStaffPositionDelete>> DeletesOpenStaffPositionsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves deleted resources based on change version.
        /// </summary>
        System.Threading.Tasks.Task<Client.ApiResponse<List<MelbeLix.Sdk.Models.Resources.TrackedChangesRalvoBexOpenStaffPositionDelete>>> DeletesOpenStaffPositionsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        
        /// <summary>
        /// Retrieves a specific resource using the resource's property values (using the \&quot;Get\&quot; pattern). This GET operation provides access to resources using the \&quot;Get\&quot; search pattern. The values of any properties of the resource that are specified will be used to return all matching results (if it exists). 
        /// </summary>
        System.Threading.Tasks.Task<List<MelbeLix.Sdk.Models.Resources.RalvoBexOpenStaffPosition>> GetOpenStaffPositionsAsync (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string requisitionNumber = null, long? educationOrganizationId = null, string employmentStatusDescriptor = null, string postingResultDescriptor = null, string programAssignmentDescriptor = null, string staffClassificationDescriptor = null, DateTime? datePosted = null, DateTime? datePostingRemoved = null, string id = null, string positionTitle = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves a specific resource using the resource&#39;s property values (using the \&quot;Get\&quot; pattern). This GET operation provides access to resources using the \&quot;Get\&quot; search pattern. The values of any properties of the resource that are specified will be used to return all matching results (if it exists).
        /// </summary>
        System.Threading.Tasks.Task<Client.ApiResponse<List<MelbeLix.Sdk.Models.Resources.RalvoBexOpenStaffPosition>>> GetOpenStaffPositionsAsyncWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string requisitionNumber = null, long? educationOrganizationId = null, string employmentStatusDescriptor = null, string postingResultDescriptor = null, string programAssignmentDescriptor = null, string staffClassificationDescriptor = null, DateTime? datePosted = null, DateTime? datePostingRemoved = null, string id = null, string positionTitle = null, bool? useSnapshot = null);
        
        /// <summary>
        /// Retrieves a specific resource using the resource identifier (using the \&quot;Get By Id\&quot; pattern). 
        /// </summary>
        System.Threading.Tasks.Task<MelbeLix.Sdk.Models.Resources.RalvoBexOpenStaffPosition> GetOpenStaffPositionsByIdAsync (string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves a specific resource using the resource identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        System.Threading.Tasks.Task<Client.ApiResponse<MelbeLix.Sdk.Models.Resources.RalvoBexOpenStaffPosition>> GetOpenStaffPositionsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        
        /// <summary>
        /// Retrieves the number of resources based on the dependent resource&#39;s change versions.
        /// </summary>
        System.Threading.Tasks.Task<MelbeLix.Sdk.Models.Resources.InlineResponse200> GetOpenStaffPositionsPartitionsAsync (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string requisitionNumber = null, long? educationOrganizationId = null, string employmentStatusDescriptor = null, string postingResultDescriptor = null, string programAssignmentDescriptor = null, string staffClassificationDescriptor = null, DateTime? datePosted = null, DateTime? datePostingRemoved = null, string id = null, string positionTitle = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves the number of resources based on the dependent resource&#39;s change versions.
        /// </summary>
        System.Threading.Tasks.Task<Client.ApiResponse<MelbeLix.Sdk.Models.Resources.InlineResponse200>> GetOpenStaffPositionsPartitionsAsyncWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string requisitionNumber = null, long? educationOrganizationId = null, string employmentStatusDescriptor = null, string postingResultDescriptor = null, string programAssignmentDescriptor = null, string staffClassificationDescriptor = null, DateTime? datePosted = null, DateTime? datePostingRemoved = null, string id = null, string positionTitle = null, bool? useSnapshot = null);
        
        /// <summary>
        /// Retrieves changed keys based on change version. Results are sorted ascending based on the internal change version number assigned to all resources.
        /// </summary>
        System.Threading.Tasks.Task<List<MelbeLix.Sdk.Models.Resources.TrackedChangesRalvoBexOpenStaffPositionKeyChange>> KeyChangesOpenStaffPositionsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <summary>
        /// Retrieves changed keys based on change version. Results are sorted ascending based on the internal change version number assigned to all resources.
        /// </summary>
        System.Threading.Tasks.Task<Client.ApiResponse<List<MelbeLix.Sdk.Models.Resources.TrackedChangesRalvoBexOpenStaffPositionKeyChange>>> KeyChangesOpenStaffPositionsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        
        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource. The PUT operation is used to both create and update resources when the client knows the identity of the resource to be created or updated. If a resource is not found with the specified natural key values, then a new resource will be created; if a resource is found with the natural key values, then the existing resource will be updated. Note that in all cases, any unspecified values will result in the existing stored value for that property being overwritten and potentially lost.
        /// </summary>
        System.Threading.Tasks.Task PostOpenStaffPositionAsync (MelbeLix.Sdk.Models.Resources.RalvoBexOpenStaffPosition openStaffPosition);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource. The PUT operation is used to both create and update resources when the client knows the identity of the resource to be created or updated. If a resource is not found with the specified natural key values, then a new resource will be created; if a resource is found with the natural key values, then the existing resource will be updated. Note that in all cases, any unspecified values will result in the existing stored value for that property being overwritten and potentially lost.
        /// </summary>
        System.Threading.Tasks.Task<Client.ApiResponse<Object>> PostOpenStaffPositionAsyncWithHttpInfo (MelbeLix.Sdk.Models.Resources.RalvoBexOpenStaffPosition openStaffPosition);
        
        /// <summary>
        /// Updates or creates a resource based on the resource identifier. 
        /// </summary>
        System.Threading.Tasks.Task PutOpenStaffPositionAsync (string id, MelbeLix.Sdk.Models.Resources.RalvoBexOpenStaffPosition openStaffPosition, string ifMatch = null);

        /// <summary>
        /// Updates or creates a resource based on the resource identifier.
        /// </summary>
        System.Threading.Tasks.Task<Client.ApiResponse<Object>> PutOpenStaffPositionAsyncWithHttpInfo (string id, MelbeLix.Sdk.Models.Resources.RalvoBexOpenStaffPosition openStaffPosition, string ifMatch = null);
        
    }
  
}
