/*
 * Declares the client contract for state education agency resources, with the same operation set
 * as the other resource interfaces: delete by id, the Deletes listing, a filtered query, read by
 * id, Post to create and Put to replace. Each operation appears as a plain synchronous method, a
 * WithHttpInfo form returning ApiResponse, and Task-returning asynchronous versions of both, all
 * four with one parameter list. It extends IApiAccessor, so an implementing class must also supply
 * that interface's members.
 */
using RestSharp;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Runtime.Serialization.Json;
using MelbeLix.Sdk.v3.Models.Resources;
using MelbeLix.Sdk.Client;
using Polly;

namespace MelbeLix.Sdk.v3.Api.Resources
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IStateEducationAgenciesApi : IApiAccessor
    {
        #region Synchronous Operations

        /// <summary>
        /// Requires only id, and ifMatch defaults to null. This method and its WithHttpInfo variant
        /// below must keep the same parameters.
        /// </summary>
        void DeleteStateEducationAgencyById(string id, string ifMatch = null);

        ApiResponse<Object> DeleteStateEducationAgencyByIdWithHttpInfo(string id, string ifMatch = null);

        List<RalvoBexStateEducationAgency> DeletesStateEducationAgencies(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        ApiResponse<List<RalvoBexStateEducationAgency>> DeletesStateEducationAgenciesWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <summary>
        /// The query has six optional parameters: the five shared list arguments plus
        /// stateEducationAgencyId. That filter is an int?, while the id taken by the ById methods
        /// is a string, so the two are not interchangeable.
        /// </summary>
        List<RalvoBexStateEducationAgency> GetStateEducationAgencies(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? stateEducationAgencyId = null);

        ApiResponse<List<RalvoBexStateEducationAgency>> GetStateEducationAgenciesWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? stateEducationAgencyId = null);

        /// <summary>
        /// Returns one RalvoBexStateEducationAgency even though the name uses the plural Agencies.
        /// A search for the singular name will miss it.
        /// </summary>
        RalvoBexStateEducationAgency GetStateEducationAgenciesById(string id, string ifNoneMatch = null);

        ApiResponse<RalvoBexStateEducationAgency> GetStateEducationAgenciesByIdWithHttpInfo(string id, string ifNoneMatch = null);

        /// <summary>
        /// Takes only the body. Put below takes the id as a separate argument ahead of the body.
        /// </summary>
        void PostStateEducationAgency(RalvoBexStateEducationAgency stateEducationAgency);

        ApiResponse<Object> PostStateEducationAgencyWithHttpInfo(RalvoBexStateEducationAgency stateEducationAgency);

        void PutStateEducationAgency(string id, RalvoBexStateEducationAgency stateEducationAgency, string ifMatch = null);

        ApiResponse<Object> PutStateEducationAgencyWithHttpInfo(string id, RalvoBexStateEducationAgency stateEducationAgency, string ifMatch = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations

        /// <summary>
        /// One async counterpart follows for each synchronous member, with the same parameters. In
        /// the names, the Async suffix comes before WithHttpInfo.
        /// </summary>
        System.Threading.Tasks.Task DeleteStateEducationAgencyByIdAsync(string id, string ifMatch = null);

        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteStateEducationAgencyByIdAsyncWithHttpInfo(string id, string ifMatch = null);

        System.Threading.Tasks.Task<List<RalvoBexStateEducationAgency>> DeletesStateEducationAgenciesAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStateEducationAgency>>> DeletesStateEducationAgenciesAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);

        /// <summary>
        /// Takes the same six optional parameters as GetStateEducationAgencies. Leaving them all
        /// null means no filter argument is passed.
        /// </summary>
        System.Threading.Tasks.Task<List<RalvoBexStateEducationAgency>> GetStateEducationAgenciesAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? stateEducationAgencyId = null);

        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexStateEducationAgency>>> GetStateEducationAgenciesAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? stateEducationAgencyId = null);

        System.Threading.Tasks.Task<RalvoBexStateEducationAgency> GetStateEducationAgenciesByIdAsync(string id, string ifNoneMatch = null);

        System.Threading.Tasks.Task<ApiResponse<RalvoBexStateEducationAgency>> GetStateEducationAgenciesByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);

        System.Threading.Tasks.Task PostStateEducationAgencyAsync(RalvoBexStateEducationAgency stateEducationAgency);

        System.Threading.Tasks.Task<ApiResponse<Object>> PostStateEducationAgencyAsyncWithHttpInfo(RalvoBexStateEducationAgency stateEducationAgency);

        /// <summary>
        /// Its three parameters and the ifMatch default must match the synchronous
        /// PutStateEducationAgency forms.
        /// </summary>
        System.Threading.Tasks.Task PutStateEducationAgencyAsync(string id, RalvoBexStateEducationAgency stateEducationAgency, string ifMatch = null);

        System.Threading.Tasks.Task<ApiResponse<Object>> PutStateEducationAgencyAsyncWithHttpInfo(string id, RalvoBexStateEducationAgency stateEducationAgency, string ifMatch = null);
        #endregion Asynchronous Operations
    }
}
