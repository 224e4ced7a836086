/*
 * Keeps a process-wide map from service type to one instance, filled by Register and read by
 * Resolve, with each access under a lock on the dictionary. Registering a type again replaces its
 * earlier instance, and Clear empties the map, so services must be registered again before the
 * next Resolve.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.API;

namespace VALNEVIK.Huxley.UtilityFramework.DependencyInjection
{
    /// <summary>
    /// Where the start (and tests) register the service implementations that contexts and
    /// container services resolve.
    /// </summary>
    public static class ServiceRegistry
    {
        public const int ServiceNotRegisteredCode = 9001;

        private static readonly Dictionary<Type, object> Services = new Dictionary<Type, object>();

        public static void Register<T>(T instance) where T : class
        {
            Register(typeof(T), instance);
        }

        public static void Register(Type serviceType, object instance)
        {
            lock (Services)
            {
                Services[serviceType] = instance;
            }
        }

        /// <summary>
        /// The instance registered for T, else the first registered instance that implements T.
        /// </summary>
        public static T Resolve<T>() where T : class
        {
            lock (Services)
            {
                object instance;
                // Only when T has no entry of its own are the other instances searched; among
                // several that implement T, the one found first depends on the dictionary's order.
                if (!Services.TryGetValue(typeof(T), out instance))
                {
                    instance = Services.Values.OfType<T>().FirstOrDefault();
                }

                // A null registered under T itself ends here too, since the lookup succeeds and
                // the search is skipped.
                if (instance == null)
                {
                    throw new HuxleyApplicationException(ServiceNotRegisteredCode,
                        string.Format("No service is registered for {0}.", typeof(T).FullName));
                }

                return (T)instance;
            }
        }

        public static void Clear()
        {
            lock (Services)
            {
                Services.Clear();
            }
        }
    }
}
