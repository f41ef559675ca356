// API interfaces that the API classes of this folder implement and no file of the first commit
// declares. Nothing calls a member through them, so they add none of their own.

namespace MelbeLix.Sdk.Api.Descriptors
{
    /// <summary>
    /// Each of the nineteen interfaces declared here, from this one down to
    /// ITravelDirectionDescriptorsApi, has an empty body and only extends IApiAccessor from
    /// MelbeLix.Sdk.Client. A class that implements one of them therefore owes exactly the members
    /// IApiAccessor requires and nothing else.
    /// </summary>
    public interface IAcademicSubjectDescriptorsApi : MelbeLix.Sdk.Client.IApiAccessor { }
    public interface IAssessmentCategoryDescriptorsApi : MelbeLix.Sdk.Client.IApiAccessor { }
    public interface IAssessmentPeriodDescriptorsApi : MelbeLix.Sdk.Client.IApiAccessor { }
    public interface ICitizenshipStatusDescriptorsApi : MelbeLix.Sdk.Client.IApiAccessor { }
    public interface IContentClassDescriptorsApi : MelbeLix.Sdk.Client.IApiAccessor { }
    public interface ICourseIdentificationSystemDescriptorsApi : MelbeLix.Sdk.Client.IApiAccessor { }
    public interface ICurriculumUsedDescriptorsApi : MelbeLix.Sdk.Client.IApiAccessor { }
    public interface IEntryTypeDescriptorsApi : MelbeLix.Sdk.Client.IApiAccessor { }
    public interface IEvaluationDelayReasonDescriptorsApi : MelbeLix.Sdk.Client.IApiAccessor { }
    /// <summary>
    /// Adding a member to any of these interfaces makes every class that lists it fail to compile
    /// until it supplies that member. The empty bodies impose no requirement beyond IApiAccessor,
    /// so an implementing class can be written against IApiAccessor alone.
    /// </summary>
    public interface IImmunizationTypeDescriptorsApi : MelbeLix.Sdk.Client.IApiAccessor { }
    public interface IInterventionClassDescriptorsApi : MelbeLix.Sdk.Client.IApiAccessor { }
    public interface ILearningStandardCategoryDescriptorsApi : MelbeLix.Sdk.Client.IApiAccessor { }
    public interface ILocalEducationAgencyCategoryDescriptorsApi : MelbeLix.Sdk.Client.IApiAccessor { }
    public interface IRepeatIdentifierDescriptorsApi : MelbeLix.Sdk.Client.IApiAccessor { }
    public interface ISectionDeliveryDescriptorsApi : MelbeLix.Sdk.Client.IApiAccessor { }
    public interface ISurveyCategoryDescriptorsApi : MelbeLix.Sdk.Client.IApiAccessor { }
    public interface ITitleIPartAProgramServiceDescriptorsApi : MelbeLix.Sdk.Client.IApiAccessor { }
    public interface ITitleIPartASchoolDesignationDescriptorsApi : MelbeLix.Sdk.Client.IApiAccessor { }
    public interface ITravelDirectionDescriptorsApi : MelbeLix.Sdk.Client.IApiAccessor { }
}
