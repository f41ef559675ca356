/*
 * Declares the operations a client object must offer for survey level descriptor resources: delete
 * one by string id, list deleted entries, query a page of records, fetch one by id, create one,
 * and update one. Each of the six operations appears four times: a synchronous call that returns
 * the plain result, a synchronous WithHttpInfo call that returns it wrapped in ApiResponse, and
 * asynchronous Task versions of both. Any implementer must also supply the members inherited from
 * IApiAccessor.
 */
using System;
using System.Collections.Generic;
using RalvoBex.OdsApi.Client;
using RalvoBex.OdsApi.Model;

namespace RalvoBex.OdsApi.Api
{
    public interface ISurveyLevelDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// The id has no default, so every call must pass it, while ifMatch defaults to null and
        /// can be left out. The plain form returns void, so only the WithHttpInfo form hands back
        /// the ApiResponse wrapper.
        /// </summary>
        void DeleteSurveyLevelDescriptorById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteSurveyLevelDescriptorByIdWithHttpInfo (string id, string ifMatch = null);
        /// <summary>
        /// Paging and change-version arguments are nullable, so leaving one out (null) is not the
        /// same as passing 0. For example, offset: 0 sends a value, but omitting offset leaves it
        /// null. The change versions are long? while offset and limit are int?.
        /// </summary>
        List<DeletedResource> DeletesSurveyLevelDescriptors (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier=null);
        ApiResponse<List<DeletedResource>> DeletesSurveyLevelDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier=null);
        /// <summary>
        /// Unlike the deleted-entry listing, this query adds totalCount and an int?
        /// surveyLevelDescriptorId filter. That filter has a different type from the string id
        /// taken by GetSurveyLevelDescriptorsById, so the two values are not interchangeable.
        /// </summary>
        List<RalvoBexSurveyLevelDescriptor> GetSurveyLevelDescriptors(int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? surveyLevelDescriptorId = null, string snapshotIdentifier=null);
        ApiResponse<List<RalvoBexSurveyLevelDescriptor>> GetSurveyLevelDescriptorsWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? surveyLevelDescriptorId = null, string snapshotIdentifier=null);
        RalvoBexSurveyLevelDescriptor GetSurveyLevelDescriptorsById (string id, string ifNoneMatch = null, string snapshotIdentifier=null);
        ApiResponse<RalvoBexSurveyLevelDescriptor> GetSurveyLevelDescriptorsByIdWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier=null);
        /// <summary>
        /// Create takes only the model and no id, whereas update takes the id, the model and an
        /// optional ifMatch.
        /// </summary>
        void PostSurveyLevelDescriptor (RalvoBexSurveyLevelDescriptor surveyLevelDescriptor);
        ApiResponse<Object> PostSurveyLevelDescriptorWithHttpInfo (RalvoBexSurveyLevelDescriptor surveyLevelDescriptor);
        void PutSurveyLevelDescriptor (string id, RalvoBexSurveyLevelDescriptor surveyLevelDescriptor, string ifMatch = null);
        ApiResponse<Object> PutSurveyLevelDescriptorWithHttpInfo (string id, RalvoBexSurveyLevelDescriptor surveyLevelDescriptor, string ifMatch = null);
        /// <summary>
        /// The asynchronous members mirror the synchronous ones above, parameter for parameter; the
        /// caller gets the result by awaiting the returned Task.
        /// </summary>
        System.Threading.Tasks.Task DeleteSurveyLevelDescriptorByIdAsync (string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteSurveyLevelDescriptorByIdAsyncWithHttpInfo (string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<DeletedResource>> DeletesSurveyLevelDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier=null);
        System.Threading.Tasks.Task<ApiResponse<List<DeletedResource>>> DeletesSurveyLevelDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, string snapshotIdentifier=null);
        System.Threading.Tasks.Task<List<RalvoBexSurveyLevelDescriptor>> GetSurveyLevelDescriptorsAsync (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? surveyLevelDescriptorId = null, string snapshotIdentifier=null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexSurveyLevelDescriptor>>> GetSurveyLevelDescriptorsAsyncWithHttpInfo (int? offset = null, int? limit = null, long? minChangeVersion = null, long? maxChangeVersion = null, bool? totalCount = null, int? surveyLevelDescriptorId = null, string snapshotIdentifier=null);
        System.Threading.Tasks.Task<RalvoBexSurveyLevelDescriptor> GetSurveyLevelDescriptorsByIdAsync (string id, string ifNoneMatch = null, string snapshotIdentifier=null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexSurveyLevelDescriptor>> GetSurveyLevelDescriptorsByIdAsyncWithHttpInfo (string id, string ifNoneMatch = null, string snapshotIdentifier=null);
        System.Threading.Tasks.Task PostSurveyLevelDescriptorAsync (RalvoBexSurveyLevelDescriptor surveyLevelDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostSurveyLevelDescriptorAsyncWithHttpInfo (RalvoBexSurveyLevelDescriptor surveyLevelDescriptor);
        System.Threading.Tasks.Task PutSurveyLevelDescriptorAsync (string id, RalvoBexSurveyLevelDescriptor surveyLevelDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutSurveyLevelDescriptorAsyncWithHttpInfo (string id, RalvoBexSurveyLevelDescriptor surveyLevelDescriptor, string ifMatch = null);
    }
}
