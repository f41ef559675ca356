using System;
using System.Collections.Generic;
using System.Runtime;
using System.Threading.Tasks;

using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v6.Models.Composites;

namespace MelbeLix.Sdk.v6.Api.Composites
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IStudentsApi : IApiAccessor
    {
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <returns>void</returns>
        void DeleteStudentById(string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> DeleteStudentByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Retrieves identifying values for resources that have been deleted. **Note:** The deletes resource will only provide the **current identifying values** of deleted resources. If a resource with previously deleted identifying values is subsequently recreated, either by reusing the old values or changing them and then updating references, clients who relied on the previously recorded values for deleted resources must update their local data store to reflect the fact that those identifying values again represent an existing resource.
        /// </summary>
        /// <returns>List&lt;TrackedChangesRalvoBexStudentDelete&gt;</returns>
        List<TrackedChangesRalvoBexStudentDelete> DeletesStudents (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves identifying values for resources that have been deleted. **Note:** The deletes resource will only provide the **current identifying values** of deleted resources. If a resource with previously deleted identifying values is subsequently recreated, either by reusing the old values or changing them and then updating references, clients who relied on the previously recorded values for deleted resources must update their local data store to reflect the fact that those identifying values again represent an existing resource.
        /// </summary>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexStudentDelete&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexStudentDelete>> DeletesStudentsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves specific resources using the resource's property values (using the \&quot;Get\&quot; pattern). This GET operation provides access to resources using the \&quot;Get\&quot; search pattern. The values of any properties of the resource that are specified will be used to return all matching results (if it exists). To look up the Values for the Id, use this resource and the unencoded value of the href property.
        /// </summary>
        /// <returns>List&lt;RalvoBexStudent&gt;</returns>
        List<RalvoBexStudent> GetStudents (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string studentUniqueId = null, string personId = null, string sourceSystemDescriptor = null, string citizenshipStatusDescriptor = null, string birthCountryDescriptor = null, string birthSexDescriptor = null, string birthStateAbbreviationDescriptor = null, string birthCity = null, DateTime? birthDate = null, string birthInternationalProvince = null, DateTime? dateEnteredUS = null, string firstName = null, string generationCodeSuffix = null, string id = null, string lastSurname = null, string maidenName = null, string middleName = null, bool? multipleBirthStatus = null, string personalTitlePrefix = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves specific resources using the resource's property values (using the \&quot;Get\&quot; pattern). This GET operation provides access to resources using the \&quot;Get\&quot; search pattern. The values of any properties of the resource that are specified will be used to return all matching results (if it exists). To look up the Values for the Id, use this resource and the unencoded value of the href property.
        /// </summary>
        /// <returns>ApiResponse of List&lt;RalvoBexStudent&gt;</returns>
        ApiResponse<List<RalvoBexStudent>> GetStudentsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string studentUniqueId = null, string personId = null, string sourceSystemDescriptor = null, string citizenshipStatusDescriptor = null, string birthCountryDescriptor = null, string birthSexDescriptor = null, string birthStateAbbreviationDescriptor = null, string birthCity = null, DateTime? birthDate = null, string birthInternationalProvince = null, DateTime? dateEnteredUS = null, string firstName = null, string generationCodeSuffix = null, string id = null, string lastSurname = null, string maidenName = null, string middleName = null, bool? multipleBirthStatus = null, string personalTitlePrefix = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves a specific resource using the resource's identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <returns>RalvoBexStudent</returns>
        RalvoBexStudent GetStudentsById (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves a specific resource using the resource's identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <returns>ApiResponse of RalvoBexStudent</returns>
        ApiResponse<RalvoBexStudent> GetStudentsByIdWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves identifying values for resources that have been changed as a result of changes to their reference resources. The keyChanges resource provides information on resources that have had key changes due to keys having been changed on the reference resources. This includes information on the old key values and the new key values for the changed resources.
        /// </summary>
        /// <returns>List&lt;TrackedChangesRalvoBexStudentKeyChange&gt;</returns>
        List<TrackedChangesRalvoBexStudentKeyChange> KeyChangesStudents (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves identifying values for resources that have been changed as a result of changes to their reference resources. The keyChanges resource provides information on resources that have had key changes due to keys having been changed on the reference resources. This includes information on the old key values and the new key values for the changed resources.
        /// </summary>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexStudentKeyChange&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexStudentKeyChange>> KeyChangesStudentsWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource. If the resource does not exist, it will be created and a &#x60;201 Created&#x60; response returned. If the resource already exists and the supplied representation would cause changes to the resource, it will be updated and a &#x60;201 Created&#x60; response is returned. If the resource already exists and the supplied representation is the same as the representation in the data store, no changes will be made to the data store and a &#x60;204 No Content&#x60; response is returned.
        /// </summary>
        /// <returns>void</returns>
        void PostStudent (RalvoBexStudent student);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource. If the resource does not exist, it will be created and a &#x60;201 Created&#x60; response returned. If the resource already exists and the supplied representation would cause changes to the resource, it will be updated and a &#x60;201 Created&#x60; response is returned. If the resource already exists and the supplied representation is the same as the representation in the data store, no changes will be made to the data store and a &#x60;204 No Content&#x60; response is returned.
        /// </summary>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PostStudentWithHttpInfo(RalvoBexStudent student);
        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <returns>void</returns>
        void PutStudent (string id, RalvoBexStudent student, string ifMatch = null);

        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PutStudentWithHttpInfo(string id, RalvoBexStudent student, string ifMatch = null);
        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeleteStudentByIdAsync(string id, string ifMatch = null);

        /// <summary>
        /// Deletes an existing resource using the resource identifier.
        /// </summary>
        /// <returns>Task of ApiResponse (void)</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteStudentByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// Retrieves identifying values for resources that have been deleted. **Note:** The deletes resource will only provide the **current identifying values** of deleted resources. If a resource with previously deleted identifying values is subsequently recreated, either by reusing the old values or changing them and then updating references, clients who relied on the previously recorded values for deleted resources must update their local data store to reflect the fact that those identifying values again represent an existing resource.
        /// </summary>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexStudentDelete&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentDelete>> DeletesStudentsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves identifying values for resources that have been deleted. **Note:** The deletes resource will only provide the **current identifying values** of deleted resources. If a resource with previously deleted identifying values is subsequently recreated, either by reusing the old values or changing them and then updating references, clients who relied on the previously recorded values for deleted resources must update their local data store to reflect the fact that those identifying values again represent an existing resource.
        /// </summary>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexStudentDelete&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentDelete>>> DeletesStudentsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves specific resources using the resource's property values (using the \&quot;Get\&quot; pattern). This GET operation provides access to resources using the \&quot;Get\&quot; search pattern. The values of any properties of the resource that are specified will be used to return all matching results (if it exists). To look up the Values for the Id, use this resource and the unencoded value of the href property.
        /// </summary>
        /// <returns>Task of List&lt;RalvoBexStudent&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexStudent>> GetStudentsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string studentUniqueId = null, string personId = null, string sourceSystemDescriptor = null, string citizenshipStatusDescriptor = null, string birthCountryDescriptor = null, string birthSexDescriptor = null, string birthStateAbbreviationDescriptor = null, string birthCity = null, DateTime? birthDate = null, string birthInternationalProvince = null, DateTime? dateEnteredUS = null, string firstName = null, string generationCodeSuffix = null, string id = null, string lastSurname = null, string maidenName = null, string middleName = null, bool? multipleBirthStatus = null, string personalTitlePrefix = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves specific resources using the resource's property values (using the \&quot;Get\&quot; pattern). This GET operation provides access to resources using the \&quot;Get\&quot; search pattern. The values of any properties of the resource that are specified will be used to return all matching results (if it exists). To look up the Values for the Id, use this resource and the unencoded value of the href property.
        /// </summary>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexStudent&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStudent>>> GetStudentsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string studentUniqueId = null, string personId = null, string sourceSystemDescriptor = null, string citizenshipStatusDescriptor = null, string birthCountryDescriptor = null, string birthSexDescriptor = null, string birthStateAbbreviationDescriptor = null, string birthCity = null, DateTime? birthDate = null, string birthInternationalProvince = null, DateTime? dateEnteredUS = null, string firstName = null, string generationCodeSuffix = null, string id = null, string lastSurname = null, string maidenName = null, string middleName = null, bool? multipleBirthStatus = null, string personalTitlePrefix = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves a specific resource using the resource's identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <returns>Task of RalvoBexStudent</returns>
        System.Threading.Tasks.Task<RalvoBexStudent> GetStudentsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves a specific resource using the resource's identifier (using the \&quot;Get By Id\&quot; pattern).
        /// </summary>
        /// <returns>Task of ApiResponse (RalvoBexStudent)</returns>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexStudent>> GetStudentsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null, string snapshotIdentifier = null);
        /// <summary>
        /// Retrieves identifying values for resources that have been changed as a result of changes to their reference resources. The keyChanges resource provides information on resources that have had key changes due to keys having been changed on the reference resources. This includes information on the old key values and the new key values for the changed resources.
        /// </summary>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexStudentKeyChange&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexStudentKeyChange>> KeyChangesStudentsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);

        /// <summary>
        /// Retrieves identifying values for resources that have been changed as a result of changes to their reference resources. The keyChanges resource provides information on resources that have had key changes due to keys having been changed on the reference resources. This includes information on the old key values and the new key values for the changed resources.
        /// </summary>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexStudentKeyChange&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexStudentKeyChange>>> KeyChangesStudentsAsyncWithHttpInfo(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string snapshotIdentifier = null);
        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource. If the resource does not exist, it will be created and a &#x60;201 Created&#x60; response returned. If the resource already exists and the supplied representation would cause changes to the resource, it will be updated and a &#x60;201 Created&#x60; response is returned. If the resource already exists and the supplied representation is the same as the representation in the data store, no changes will be made to the data store and a &#x60;204 No Content&#x60; response is returned.
        /// </summary>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostStudentAsync (RalvoBexStudent student);

        /// <summary>
        /// Creates or updates resources based on the natural key values of the supplied resource. If the resource does not exist, it will be created and a &#x60;201 Created&#x60; response returned. If the resource already exists and the supplied representation would cause changes to the resource, it will be updated and a &#x60;201 Created&#x60; response is returned. If the resource already exists and the supplied representation is the same as the representation in the data store, no changes will be made to the data store and a &#x60;204 No Content&#x60; response is returned.
        /// </summary>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PostStudentAsyncWithHttpInfo(RalvoBexStudent student);
        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutStudentAsync (string id, RalvoBexStudent student, string ifMatch = null);

        /// <summary>
        /// Updates a resource based on the resource identifier.
        /// </summary>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutStudentAsyncWithHttpInfo(string id, RalvoBexStudent student, string ifMatch = null);

    }
}
