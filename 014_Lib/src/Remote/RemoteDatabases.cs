using System;
using System.Reflection;
using DorvaVik.Api;

namespace Remote
{
    /// <summary>
    /// Creates the objects that extension and plug-in libraries provide.
    /// </summary>
    public class RemoteDatabases
    {
        /// <summary>
        /// The IApp of an extension library, or null when the library cannot be loaded or holds none.
        /// </summary>
        public static IApp InvokeApp(string dllFile)
        {
            return Create<IApp>(dllFile);
        }

        /// <summary>
        /// The IDatabase of an import plug-in library, or null when it cannot be loaded or holds none.
        /// </summary>
        public static IDatabase CreateDB(string dllFile)
        {
            return Create<IDatabase>(dllFile);
        }

        private static T Create<T>(string dllFile) where T : class
        {
            try
            {
                foreach (Type type in Assembly.LoadFrom(dllFile).GetTypes())
                {
                    if (typeof(T).IsAssignableFrom(type) && !type.IsAbstract && !type.IsInterface)
                    {
                        return (T)Activator.CreateInstance(type);
                    }
                }
            }
            catch (Exception)
            {
            }
            return null;
        }
    }
}
