/*
 * Invokes a method by matching argument names to the method's parameter names. MapParameters
 * builds the argument array: each parameter starts as Type.Missing, so an unmatched optional
 * parameter takes its default value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

public static class ReflectionExtensions
{
    public static object InvokeWithNamedParameters(this MethodBase self, object obj, IDictionary<string, object> namedParameters)
    {
        return self.Invoke(obj, MapParameters(self, namedParameters));
    }

    public static object[] MapParameters(MethodBase method, IDictionary<string, object> namedParameters)
    {
        string[] paramNames = method.GetParameters().Select(p => p.Name).ToArray();
        object[] parameters = new object[paramNames.Length];
        for (int i = 0; i < parameters.Length; i++)
        {
            parameters[i] = Type.Missing;
        }
        foreach (KeyValuePair<string, object> param in namedParameters)
        {
            var paramName = param.Key;
            // Names match by exact, case-sensitive comparison. Keys that match no parameter are
            // skipped silently.
            int paramPosition = Array.IndexOf(paramNames, paramName);
            if (paramPosition >= 0)
            {
                parameters[paramPosition] = param.Value;
            }
        }
        return parameters;
    }

}
