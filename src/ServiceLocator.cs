/*
 * Keeps one process-wide registry from contract type to a lazily built service; each service is
 * created on its first Get and reused afterwards.
 */
using System;
using System.Collections.Generic;

namespace whatsapp_Messages_Status_Images
{
    public sealed class ServiceLocator
    {
        private static readonly Lazy<ServiceLocator> instance = new Lazy<ServiceLocator>(() => new ServiceLocator());

        public static ServiceLocator Instance
        {
            get { return instance.Value; }
        }

        readonly Dictionary<Type, Lazy<object>> registeredServices = new Dictionary<Type, Lazy<object>>();

        public void Register<TContract, TService>()
                    where TService : new()
        {
            // Re-registering a contract replaces its entry, so the next Get builds a new instance.
            registeredServices[typeof(TContract)] = new Lazy<object>(() =>
            {
                return Activator.CreateInstance(typeof(TService));
            });
        }

        public T Get<T>() where T : class
        {
            Lazy<Object> service;

            if (registeredServices.TryGetValue(typeof(T), out service))
            {
                return (T)service.Value;
            }

            // Unregistered contracts yield null, which callers such as ItemView test so they can
            // fall back.
            return default(T);
        }
    }
}
