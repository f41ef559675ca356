/*
 * Defines what a client must provide for one descriptor resource: delete by id, the Deletes
 * listing, list and single retrieval, create and replace. Every operation is declared four times,
 * as plain and WithHttpInfo methods and as Task-returning Async copies of each, and the Async
 * copies keep the same arguments and defaults.
 */
using System;
using System.Collections.Generic;
using RestSharp;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Descriptors;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
	/// <summary>
	/// Any implementation must satisfy IApiAccessor too, since this interface extends it.
	/// </summary>
	public interface ICohortScopeDescriptorsApi : IApiAccessor
	{
		/// <summary>
		/// ifMatch is the only optional argument; id has no default.
		/// </summary>
		void DeleteCohortScopeDescriptorById(string id, string ifMatch = null);
		MelbeLix.Sdk.Client.ApiResponse<Object> DeleteCohortScopeDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
		/// <summary>
		/// The result is a List of the descriptor model; all four int arguments are nullable and
		/// optional.
		/// </summary>
		List<RalvoBexCohortScopeDescriptor> DeletesCohortScopeDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
		MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexCohortScopeDescriptor>> DeletesCohortScopeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
		/// <summary>
		/// Has six optional arguments: the four ints shared with the Deletes listing, the bool
		/// totalCount and an int cohortScopeDescriptorId, a different type from the string id of
		/// the by-id calls.
		/// </summary>
		List<RalvoBexCohortScopeDescriptor> GetCohortScopeDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? cohortScopeDescriptorId = null);
		MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexCohortScopeDescriptor>> GetCohortScopeDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? cohortScopeDescriptorId = null);
		/// <summary>
		/// Single descriptor result, keyed by a string id, with an optional ifNoneMatch.
		/// </summary>
		RalvoBexCohortScopeDescriptor GetCohortScopeDescriptorsById(string id, string ifNoneMatch = null);
		MelbeLix.Sdk.Client.ApiResponse<RalvoBexCohortScopeDescriptor> GetCohortScopeDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);
		/// <summary>
		/// Carries only the descriptor; there is no id or ifMatch argument.
		/// </summary>
		void PostCohortScopeDescriptor(RalvoBexCohortScopeDescriptor cohortScopeDescriptor);
		MelbeLix.Sdk.Client.ApiResponse<Object> PostCohortScopeDescriptorWithHttpInfo(RalvoBexCohortScopeDescriptor cohortScopeDescriptor);
		/// <summary>
		/// Requires id and descriptor, in that order; ifMatch trails with a null default.
		/// </summary>
		void PutCohortScopeDescriptor(string id, RalvoBexCohortScopeDescriptor cohortScopeDescriptor, string ifMatch = null);
		MelbeLix.Sdk.Client.ApiResponse<Object> PutCohortScopeDescriptorWithHttpInfo(string id, RalvoBexCohortScopeDescriptor cohortScopeDescriptor, string ifMatch = null);
		/// <summary>
		/// A plain Task replaces the void of the synchronous delete.
		/// </summary>
		System.Threading.Tasks.Task DeleteCohortScopeDescriptorByIdAsync(string id, string ifMatch = null);
		System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> DeleteCohortScopeDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
		System.Threading.Tasks.Task<List<RalvoBexCohortScopeDescriptor>> DeletesCohortScopeDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
		System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexCohortScopeDescriptor>>> DeletesCohortScopeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
		/// <summary>
		/// A Task of a List, with the same six optional arguments as the synchronous list call.
		/// </summary>
		System.Threading.Tasks.Task<List<RalvoBexCohortScopeDescriptor>> GetCohortScopeDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? cohortScopeDescriptorId = null);
		System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<List<RalvoBexCohortScopeDescriptor>>> GetCohortScopeDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? cohortScopeDescriptorId = null);
		System.Threading.Tasks.Task<RalvoBexCohortScopeDescriptor> GetCohortScopeDescriptorsByIdAsync(string id, string ifNoneMatch = null);
		System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<RalvoBexCohortScopeDescriptor>> GetCohortScopeDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
		System.Threading.Tasks.Task PostCohortScopeDescriptorAsync(RalvoBexCohortScopeDescriptor cohortScopeDescriptor);
		System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PostCohortScopeDescriptorAsyncWithHttpInfo(RalvoBexCohortScopeDescriptor cohortScopeDescriptor);
		System.Threading.Tasks.Task PutCohortScopeDescriptorAsync(string id, RalvoBexCohortScopeDescriptor cohortScopeDescriptor, string ifMatch = null);
		/// <summary>
		/// Async and WithHttpInfo combined: a Task of ApiResponse over Object, as for each write.
		/// </summary>
		System.Threading.Tasks.Task<MelbeLix.Sdk.Client.ApiResponse<Object>> PutCohortScopeDescriptorAsyncWithHttpInfo(string id, RalvoBexCohortScopeDescriptor cohortScopeDescriptor, string ifMatch = null);
	}
}
