/*
 * Resolves the type names read during deserialization to types in assemblies already loaded in the
 * current domain, matching assemblies by short name only. Generic names are split into definition
 * and argument pieces, each resolved by a recursive call, then rebuilt from the innermost type
 * outward.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
namespace ZenlaNia.Garvetro.WordAddIn.Interop.NamedPipe
{
    public class GarvetroWordAddInDeserializationBinder : SerializationBinder
    {
        public override Type BindToType(string assemblyName, string typeName)
        {
            // Only closed generic names, which carry a backtick arity and a bracketed argument
            // list, take this path; all others go straight to the assembly lookup.
            if (typeName.Contains("`") && typeName.Contains("[["))
            {
                Type t = null;

                // Each entry pairs a generic definition with the arguments found after it, in the
                // order they appear.
                List<KeyValuePair<Type, List<Type>>> types = new List<KeyValuePair<Type, List<Type>>>();
                foreach (string typeToParse in typeName.Split(new char[] { '[' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    if (typeToParse.Contains("Generic"))
                    {
                        t = BindToType(assemblyName, typeToParse);
                        types.Add(new KeyValuePair<Type, List<Type>>(t, new List<Type>()));
                    }
                    else if (typeToParse.StartsWith("ZenlaNia.Collections"))
                    {
                        t = BindToType("ZenlaNia", typeToParse);
                        types.Add(new KeyValuePair<Type, List<Type>>(t, new List<Type>()));
                    }
                    else
                    {
                        // Example: "System.String, mscorlib, Version=…]]" gives assembly
                        // "mscorlib" and type "System.String", which is added as an argument of
                        // the latest definition.
                        var assembly = typeToParse.Substring(typeToParse.IndexOf(',') + 1);
                        assembly = assembly.Remove(assembly.IndexOf(']')).Trim();
                        if (assembly.IndexOf(",") != -1)
                            assembly = assembly.Remove(assembly.IndexOf(","));
                        var type = typeToParse.Remove(typeToParse.IndexOf(','));
                        types[types.Count - 1].Value.Add(BindToType(assembly, type));
                    }
                }

                if (types.Count > 0)
                {
                    var keys = types.Select(p => p.Key).ToList();
                    // Walking back from the last entry closes inner generics first, so each one
                    // becomes an argument of the definition before it, and the first entry yields
                    // the result.
                    for (int i = types.Count - 1; i >= 0; i--)
                    {
                        t = keys[i];
                        var g = types[i].Value;
                        var m = t.MakeGenericType(g.ToArray());
                        if (i > 0)
                        {
                            types[i - 1].Value.Add(m);
                        }
                        if (i == 0)
                        {
                            return m;
                        }
                    }
                }
            }

            // The first loaded assembly whose short name matches answers the lookup, and null is
            // returned when none is loaded.
            string shortAssemblyName = assemblyName.Split(',')[0];
            Assembly[] assemblies = AppDomain.CurrentDomain.GetAssemblies();
            foreach (Assembly ass in assemblies)
            {
                if (ass.FullName.Split(',')[0] == shortAssemblyName)
                {
                    return ass.GetType(typeName);
                }
            }
            return null;
        }
    }
}
