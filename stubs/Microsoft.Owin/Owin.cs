// Stand-in for Owin and Microsoft.Owin: the app builder, the request context, PathString, the
// integrated-pipeline stage marker and the Use overload that takes a context handler. They follow
// the OWIN rules: middleware is a Func<AppFunc, AppFunc> over the environment dictionary.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.Owin;

namespace Owin
{
    public interface IAppBuilder
    {
        IDictionary<string, object> Properties { get; }

        IAppBuilder Use(object middleware, params object[] args);

        object Build(Type returnType);

        IAppBuilder New();
    }

    public enum PipelineStage
    {
        Authenticate,
        PostAuthenticate,
        Authorize,
        PostAuthorize,
        ResolveCache,
        PostResolveCache,
        MapHandler,
        PostMapHandler,
        AcquireState,
        PostAcquireState,
        PreHandlerExecute
    }

    public static class AppBuilderUseExtensions
    {
        /// <summary>Adds a handler that gets the request context and the rest of the pipeline.</summary>
        public static IAppBuilder Use(this IAppBuilder app, Func<IOwinContext, Func<Task>, Task> handler)
        {
            Func<Func<IDictionary<string, object>, Task>, Func<IDictionary<string, object>, Task>> middleware =
                next => environment => handler(new OwinContext(environment), () => next(environment));
            return app.Use(middleware);
        }
    }
}

namespace Microsoft.Owin
{
    public interface IOwinContext
    {
        IDictionary<string, object> Environment { get; }

        T Get<T>(string key);
    }

    public class OwinContext : IOwinContext
    {
        public OwinContext(IDictionary<string, object> environment)
        {
            Environment = environment ?? throw new ArgumentNullException(nameof(environment));
        }

        public IDictionary<string, object> Environment { get; private set; }

        public T Get<T>(string key)
        {
            return Environment.TryGetValue(key, out object value) ? (T)value : default(T);
        }
    }

    /// <summary>A request path; it starts with '/' unless it is empty.</summary>
    public struct PathString
    {
        public PathString(string value)
        {
            if (!string.IsNullOrEmpty(value) && value[0] != '/')
            {
                throw new ArgumentException("The path in 'value' must start with '/'.", nameof(value));
            }
            Value = value;
        }

        public string Value { get; private set; }

        public bool HasValue
        {
            get { return !string.IsNullOrEmpty(Value); }
        }

        public override string ToString()
        {
            return Value ?? string.Empty;
        }
    }
}

namespace Microsoft.Owin.Extensions
{
    using global::Owin;

    public static class IntegratedPipelineExtensions
    {
        private const string StageMarkerKey = "integratedpipeline.StageMarker";

        /// <summary>Asks the IIS integrated-pipeline host, where there is one, to run the middleware
        /// added so far in the given stage; without such a host it does nothing.</summary>
        public static IAppBuilder UseStageMarker(this IAppBuilder app, PipelineStage stage)
        {
            if (app.Properties.TryGetValue(StageMarkerKey, out object marker) && marker is Action<IAppBuilder, string> addMarker)
            {
                addMarker(app, stage.ToString());
            }
            return app;
        }
    }
}
