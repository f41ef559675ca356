using System;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Resources;

namespace MelbeLix.Sdk.Api.Resources
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IAcademicWeeksApi : IApiAccessor
    {
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"> (optional)</param>
        void DeleteAcademicWeekById (string id, string ifMatch = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> DeleteAcademicWeekByIdWithHttpInfo (string id, string ifMatch = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional) </param>
        /// <param name="limit"> (optional) </param>
        /// <param name="minChangeVersion"> (optional) </param>
        /// <param name="maxChangeVersion"> (optional) </param>
        /// <param name="totalCount">Indicates if the API should perform a second query to calculate the total number of records available based upon the parameters provided. (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        List<TrackedChangesRalvoBexAcademicWeekDelete> DeletesAcademicWeeks (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional) </param>
        /// <param name="limit"> (optional) </param>
        /// <param name="minChangeVersion"> (optional) </param>
        /// <param name="maxChangeVersion"> (optional) </param>
        /// <param name="totalCount">Indicates if the API should perform a second query to calculate the total number of records available based upon the parameters provided. (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexAcademicWeekDelete&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexAcademicWeekDelete>> DeletesAcademicWeeksWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional) </param>
        /// <param name="limit"> (optional) </param>
        /// <param name="pageToken"> (optional) </param>
        /// <param name="pageSize"> (optional) </param>
        /// <param name="minChangeVersion"> (optional) </param>
        /// <param name="maxChangeVersion"> (optional) </param>
        /// <param name="totalCount">Indicates if the API should perform a second query to calculate the total number of records available based upon the parameters provided. (optional)</param>
        /// <param name="weekIdentifier"> (optional) </param>
        /// <param name="schoolId"> (optional) </param>
        /// <param name="beginDate"> (optional) </param>
        /// <param name="endDate"> (optional) </param>
        /// <param name="id"> (optional) </param>
        /// <param name="totalInstructionalDays"> (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        List<RalvoBexAcademicWeek> GetAcademicWeeks (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string weekIdentifier = null, long? schoolId = null, DateTime? beginDate = null, DateTime? endDate = null, string id = null, int? totalInstructionalDays = null, bool? useSnapshot = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional) </param>
        /// <param name="limit"> (optional) </param>
        /// <param name="pageToken"> (optional) </param>
        /// <param name="pageSize"> (optional) </param>
        /// <param name="minChangeVersion"> (optional) </param>
        /// <param name="maxChangeVersion"> (optional) </param>
        /// <param name="totalCount">Indicates if the API should perform a second query to calculate the total number of records available based upon the parameters provided. (optional)</param>
        /// <param name="weekIdentifier"> (optional) </param>
        /// <param name="schoolId"> (optional) </param>
        /// <param name="beginDate"> (optional) </param>
        /// <param name="endDate"> (optional) </param>
        /// <param name="id"> (optional) </param>
        /// <param name="totalInstructionalDays"> (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>ApiResponse of List&lt;RalvoBexAcademicWeek&gt;</returns>
        ApiResponse<List<RalvoBexAcademicWeek>> GetAcademicWeeksWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string weekIdentifier = null, long? schoolId = null, DateTime? beginDate = null, DateTime? endDate = null, string id = null, int? totalInstructionalDays = null, bool? useSnapshot = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        RalvoBexAcademicWeek GetAcademicWeeksById (string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>ApiResponse of RalvoBexAcademicWeek</returns>
        ApiResponse<RalvoBexAcademicWeek> GetAcademicWeeksByIdWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number"> (optional) </param>
        /// <param name="minChangeVersion"> (optional) </param>
        /// <param name="maxChangeVersion"> (optional) </param>
        /// <param name="weekIdentifier"> (optional) </param>
        /// <param name="schoolId"> (optional) </param>
        /// <param name="beginDate"> (optional) </param>
        /// <param name="endDate"> (optional) </param>
        /// <param name="id"> (optional) </param>
        /// <param name="totalInstructionalDays"> (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        InlineResponse200 GetAcademicWeeksPartitions (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string weekIdentifier = null, long? schoolId = null, DateTime? beginDate = null, DateTime? endDate = null, string id = null, int? totalInstructionalDays = null, bool? useSnapshot = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number"> (optional) </param>
        /// <param name="minChangeVersion"> (optional) </param>
        /// <param name="maxChangeVersion"> (optional) </param>
        /// <param name="weekIdentifier"> (optional) </param>
        /// <param name="schoolId"> (optional) </param>
        /// <param name="beginDate"> (optional) </param>
        /// <param name="endDate"> (optional) </param>
        /// <param name="id"> (optional) </param>
        /// <param name="totalInstructionalDays"> (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>ApiResponse of InlineResponse200</returns>
        ApiResponse<InlineResponse200> GetAcademicWeeksPartitionsWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string weekIdentifier = null, long? schoolId = null, DateTime? beginDate = null, DateTime? endDate = null, string id = null, int? totalInstructionalDays = null, bool? useSnapshot = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional) </param>
        /// <param name="limit"> (optional) </param>
        /// <param name="minChangeVersion"> (optional) </param>
        /// <param name="maxChangeVersion"> (optional) </param>
        /// <param name="totalCount">Indicates if the API should perform a second query to calculate the total number of records available based upon the parameters provided. (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        List<TrackedChangesRalvoBexAcademicWeekKeyChange> KeyChangesAcademicWeeks (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional) </param>
        /// <param name="limit"> (optional) </param>
        /// <param name="minChangeVersion"> (optional) </param>
        /// <param name="maxChangeVersion"> (optional) </param>
        /// <param name="totalCount">Indicates if the API should perform a second query to calculate the total number of records available based upon the parameters provided. (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>ApiResponse of List&lt;TrackedChangesRalvoBexAcademicWeekKeyChange&gt;</returns>
        ApiResponse<List<TrackedChangesRalvoBexAcademicWeekKeyChange>> KeyChangesAcademicWeeksWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="academicWeek"></param>
        void PostAcademicWeek (RalvoBexAcademicWeek academicWeek);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="academicWeek"></param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PostAcademicWeekWithHttpInfo (RalvoBexAcademicWeek academicWeek);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="academicWeek"></param>
        /// <param name="ifMatch"> (optional)</param>
        void PutAcademicWeek (string id, RalvoBexAcademicWeek academicWeek, string ifMatch = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="academicWeek"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PutAcademicWeekWithHttpInfo (string id, RalvoBexAcademicWeek academicWeek, string ifMatch = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeleteAcademicWeekByIdAsync (string id, string ifMatch = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteAcademicWeekByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional) </param>
        /// <param name="limit"> (optional) </param>
        /// <param name="minChangeVersion"> (optional) </param>
        /// <param name="maxChangeVersion"> (optional) </param>
        /// <param name="totalCount">Indicates if the API should perform a second query to calculate the total number of records available based upon the parameters provided. (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexAcademicWeekDelete&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexAcademicWeekDelete>> DeletesAcademicWeeksAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional) </param>
        /// <param name="limit"> (optional) </param>
        /// <param name="minChangeVersion"> (optional) </param>
        /// <param name="maxChangeVersion"> (optional) </param>
        /// <param name="totalCount">Indicates if the API should perform a second query to calculate the total number of records available based upon the parameters provided. (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexAcademicWeekDelete&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexAcademicWeekDelete>>> DeletesAcademicWeeksAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional) </param>
        /// <param name="limit"> (optional) </param>
        /// <param name="pageToken"> (optional) </param>
        /// <param name="pageSize"> (optional) </param>
        /// <param name="minChangeVersion"> (optional) </param>
        /// <param name="maxChangeVersion"> (optional) </param>
        /// <param name="totalCount">Indicates if the API should perform a second query to calculate the total number of records available based upon the parameters provided. (optional)</param>
        /// <param name="weekIdentifier"> (optional) </param>
        /// <param name="schoolId"> (optional) </param>
        /// <param name="beginDate"> (optional) </param>
        /// <param name="endDate"> (optional) </param>
        /// <param name="id"> (optional) </param>
        /// <param name="totalInstructionalDays"> (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>Task of List&lt;RalvoBexAcademicWeek&gt;</returns>
        System.Threading.Tasks.Task<List<RalvoBexAcademicWeek>> GetAcademicWeeksAsync (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string weekIdentifier = null, long? schoolId = null, DateTime? beginDate = null, DateTime? endDate = null, string id = null, int? totalInstructionalDays = null, bool? useSnapshot = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional) </param>
        /// <param name="limit"> (optional) </param>
        /// <param name="pageToken"> (optional) </param>
        /// <param name="pageSize"> (optional) </param>
        /// <param name="minChangeVersion"> (optional) </param>
        /// <param name="maxChangeVersion"> (optional) </param>
        /// <param name="totalCount">Indicates if the API should perform a second query to calculate the total number of records available based upon the parameters provided. (optional)</param>
        /// <param name="weekIdentifier"> (optional) </param>
        /// <param name="schoolId"> (optional) </param>
        /// <param name="beginDate"> (optional) </param>
        /// <param name="endDate"> (optional) </param>
        /// <param name="id"> (optional) </param>
        /// <param name="totalInstructionalDays"> (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;RalvoBexAcademicWeek&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexAcademicWeek>>> GetAcademicWeeksAsyncWithHttpInfo (int? offset = null, int? limit = null, string pageToken = null, int? pageSize = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, string weekIdentifier = null, long? schoolId = null, DateTime? beginDate = null, DateTime? endDate = null, string id = null, int? totalInstructionalDays = null, bool? useSnapshot = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>Task of RalvoBexAcademicWeek</returns>
        System.Threading.Tasks.Task<RalvoBexAcademicWeek> GetAcademicWeeksByIdAsync (string id, string ifNoneMatch = null, bool? useSnapshot = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="ifNoneMatch"> (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>Task of ApiResponse (RalvoBexAcademicWeek)</returns>
        System.Threading.Tasks.Task<ApiResponse<RalvoBexAcademicWeek>> GetAcademicWeeksByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, bool? useSnapshot = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number"> (optional) </param>
        /// <param name="minChangeVersion"> (optional) </param>
        /// <param name="maxChangeVersion"> (optional) </param>
        /// <param name="weekIdentifier"> (optional) </param>
        /// <param name="schoolId"> (optional) </param>
        /// <param name="beginDate"> (optional) </param>
        /// <param name="endDate"> (optional) </param>
        /// <param name="id"> (optional) </param>
        /// <param name="totalInstructionalDays"> (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>Task of InlineResponse200</returns>
        System.Threading.Tasks.Task<InlineResponse200> GetAcademicWeeksPartitionsAsync (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string weekIdentifier = null, long? schoolId = null, DateTime? beginDate = null, DateTime? endDate = null, string id = null, int? totalInstructionalDays = null, bool? useSnapshot = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="number"> (optional) </param>
        /// <param name="minChangeVersion"> (optional) </param>
        /// <param name="maxChangeVersion"> (optional) </param>
        /// <param name="weekIdentifier"> (optional) </param>
        /// <param name="schoolId"> (optional) </param>
        /// <param name="beginDate"> (optional) </param>
        /// <param name="endDate"> (optional) </param>
        /// <param name="id"> (optional) </param>
        /// <param name="totalInstructionalDays"> (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>Task of ApiResponse (InlineResponse200)</returns>
        System.Threading.Tasks.Task<ApiResponse<InlineResponse200>> GetAcademicWeeksPartitionsAsyncWithHttpInfo (int? number = null, long? minChangeVersion = null, long? maxChangeVersion = null, string weekIdentifier = null, long? schoolId = null, DateTime? beginDate = null, DateTime? endDate = null, string id = null, int? totalInstructionalDays = null, bool? useSnapshot = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional) </param>
        /// <param name="limit"> (optional) </param>
        /// <param name="minChangeVersion"> (optional) </param>
        /// <param name="maxChangeVersion"> (optional) </param>
        /// <param name="totalCount">Indicates if the API should perform a second query to calculate the total number of records available based upon the parameters provided. (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>Task of List&lt;TrackedChangesRalvoBexAcademicWeekKeyChange&gt;</returns>
        System.Threading.Tasks.Task<List<TrackedChangesRalvoBexAcademicWeekKeyChange>> KeyChangesAcademicWeeksAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="offset"> (optional) </param>
        /// <param name="limit"> (optional) </param>
        /// <param name="minChangeVersion"> (optional) </param>
        /// <param name="maxChangeVersion"> (optional) </param>
        /// <param name="totalCount">Indicates if the API should perform a second query to calculate the total number of records available based upon the parameters provided. (optional)</param>
        /// <param name="useSnapshot"> (optional)</param>
        /// <returns>Task of ApiResponse (List&lt;TrackedChangesRalvoBexAcademicWeekKeyChange&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TrackedChangesRalvoBexAcademicWeekKeyChange>>> KeyChangesAcademicWeeksAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, bool? useSnapshot = null);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="academicWeek"></param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PostAcademicWeekAsync (RalvoBexAcademicWeek academicWeek);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="academicWeek"></param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PostAcademicWeekAsyncWithHttpInfo (RalvoBexAcademicWeek academicWeek);
        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="academicWeek"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PutAcademicWeekAsync (string id, RalvoBexAcademicWeek academicWeek, string ifMatch = null);

        /// <exception cref="MelbeLix.Sdk.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id"></param>
        /// <param name="academicWeek"></param>
        /// <param name="ifMatch"> (optional)</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PutAcademicWeekAsyncWithHttpInfo (string id, RalvoBexAcademicWeek academicWeek, string ifMatch = null);
        
    }
}
