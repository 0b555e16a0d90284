// Stand-in for the TinyIoC library's container (no registry serves TinyIoC): the current
// container, registering an instance and resolving it. The project's own copy of TinyIoC's
// enums stays in src/TinyIoC.
using System;
using System.Collections.Generic;

namespace TinyIoC
{
    public sealed class TinyIoCContainer
    {
        private readonly Dictionary<Type, object> _instances = new Dictionary<Type, object>();

        public static TinyIoCContainer Current { get; } = new TinyIoCContainer();

        public void Register<T>(T instance) where T : class
        {
            lock (_instances)
                _instances[typeof(T)] = instance;
        }

        public T Resolve<T>() where T : class
        {
            lock (_instances)
            {
                if (_instances.TryGetValue(typeof(T), out var instance))
                    return (T)instance;
            }
            throw new InvalidOperationException("Unable to resolve type: " + typeof(T).FullName);
        }
    }
}
