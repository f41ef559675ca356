/*
 * Declares the client contract for program sponsor descriptors, using
 * RalvoBexProgramSponsorDescriptor as the only model type. The twenty-four members are six
 * operations, each with a blocking plain form, a blocking WithHttpInfo form, and Task-returning
 * versions of both. The async half repeats the blocking half in the same order with the same
 * parameters and null defaults.
 */
using System;
using System.Collections.Generic;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.v3.Models.Descriptors;

namespace MelbeLix.Sdk.v3.Api.Descriptors
{
    /// <summary>
    /// Inheriting IApiAccessor means any class implementing this interface must provide that
    /// interface's members as well as the twenty-four declared here.
    /// </summary>
    public interface IProgramSponsorDescriptorsApi : IApiAccessor
    {
        /// <summary>
        /// Omitting ifMatch passes null, and the plain form returns nothing. The only response data
        /// available comes through the WithHttpInfo companion as an ApiResponse of Object.
        /// </summary>
        void DeleteProgramSponsorDescriptorById(string id, string ifMatch = null);
        ApiResponse<Object> DeleteProgramSponsorDescriptorByIdWithHttpInfo(string id, string ifMatch = null);
        /// <summary>
        /// This returns descriptor models rather than void. It accepts offset, limit and the two
        /// change-version bounds, all optional.
        /// </summary>
        List<RalvoBexProgramSponsorDescriptor> DeletesProgramSponsorDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        ApiResponse<List<RalvoBexProgramSponsorDescriptor>> DeletesProgramSponsorDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        /// <summary>
        /// Every argument is nullable and defaults to null. For example,
        /// GetProgramSponsorDescriptors(offset: 50, limit: 25, totalCount: true) sets three values
        /// and passes null for the two change-version bounds and programSponsorDescriptorId. The
        /// last of these is an int?, unlike the string id of the by-id calls.
        /// </summary>
        List<RalvoBexProgramSponsorDescriptor> GetProgramSponsorDescriptors(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? programSponsorDescriptorId = null);
        ApiResponse<List<RalvoBexProgramSponsorDescriptor>> GetProgramSponsorDescriptorsWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? programSponsorDescriptorId = null);
        /// <summary>
        /// The id is a string. ifNoneMatch is optional, and when omitted it passes null.
        /// </summary>
        RalvoBexProgramSponsorDescriptor GetProgramSponsorDescriptorsById(string id, string ifNoneMatch = null);
        ApiResponse<RalvoBexProgramSponsorDescriptor> GetProgramSponsorDescriptorsByIdWithHttpInfo(string id, string ifNoneMatch = null);
        /// <summary>
        /// Post takes only the model, with no separate id, whereas Put takes both.
        /// </summary>
        void PostProgramSponsorDescriptor(RalvoBexProgramSponsorDescriptor programSponsorDescriptor);
        ApiResponse<Object> PostProgramSponsorDescriptorWithHttpInfo(RalvoBexProgramSponsorDescriptor programSponsorDescriptor);
        /// <summary>
        /// The id and the model are passed independently, and nothing in the signature checks that
        /// they refer to the same record.
        /// </summary>
        void PutProgramSponsorDescriptor(string id, RalvoBexProgramSponsorDescriptor programSponsorDescriptor, string ifMatch = null);
        ApiResponse<Object> PutProgramSponsorDescriptorWithHttpInfo(string id, RalvoBexProgramSponsorDescriptor programSponsorDescriptor, string ifMatch = null);
        /// <summary>
        /// The Task-returning members follow, in the same order as the blocking ones above.
        /// Changing a parameter on one form without the other three would break the one-to-one
        /// pairing the interface keeps.
        /// </summary>
        System.Threading.Tasks.Task DeleteProgramSponsorDescriptorByIdAsync(string id, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteProgramSponsorDescriptorByIdAsyncWithHttpInfo(string id, string ifMatch = null);
        System.Threading.Tasks.Task<List<RalvoBexProgramSponsorDescriptor>> DeletesProgramSponsorDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexProgramSponsorDescriptor>>> DeletesProgramSponsorDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null);
        System.Threading.Tasks.Task<List<RalvoBexProgramSponsorDescriptor>> GetProgramSponsorDescriptorsAsync(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? programSponsorDescriptorId = null);
        System.Threading.Tasks.Task<ApiResponse<List<RalvoBexProgramSponsorDescriptor>>> GetProgramSponsorDescriptorsAsyncWithHttpInfo(int? offset = null, int? limit = null, int? minChangeVersion = null, int? maxChangeVersion = null, bool? totalCount = null, int? programSponsorDescriptorId = null);
        System.Threading.Tasks.Task<RalvoBexProgramSponsorDescriptor> GetProgramSponsorDescriptorsByIdAsync(string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task<ApiResponse<RalvoBexProgramSponsorDescriptor>> GetProgramSponsorDescriptorsByIdAsyncWithHttpInfo(string id, string ifNoneMatch = null);
        System.Threading.Tasks.Task PostProgramSponsorDescriptorAsync(RalvoBexProgramSponsorDescriptor programSponsorDescriptor);
        System.Threading.Tasks.Task<ApiResponse<Object>> PostProgramSponsorDescriptorAsyncWithHttpInfo(RalvoBexProgramSponsorDescriptor programSponsorDescriptor);
        System.Threading.Tasks.Task PutProgramSponsorDescriptorAsync(string id, RalvoBexProgramSponsorDescriptor programSponsorDescriptor, string ifMatch = null);
        System.Threading.Tasks.Task<ApiResponse<Object>> PutProgramSponsorDescriptorAsyncWithHttpInfo(string id, RalvoBexProgramSponsorDescriptor programSponsorDescriptor, string ifMatch = null);
    }
}
