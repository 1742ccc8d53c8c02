// Replaces StrangeIoC's injector and reflector (strange.extensions.injector.impl): builds objects,
// sets their [Inject] properties and runs their [PostConstruct] methods once the whole graph is injected.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using strange.framework.impl;

namespace strange.extensions.injector.impl
{
    internal static class Injector
    {
        private sealed class InjectedProperty
        {
            internal PropertyInfo Property;
            internal object Name;
        }

        private sealed class TypeInfo
        {
            internal InjectedProperty[] Properties;
            internal MethodInfo[] PostConstructs;
        }

        private static readonly Dictionary<Type, TypeInfo> Types = new Dictionary<Type, TypeInfo>();

        /// <summary>
        /// [PostConstruct] calls wait here, in the order their objects were injected, until the
        /// outermost resolution is done.
        /// </summary>
        private static readonly List<KeyValuePair<object, MethodInfo[]>> Pending =
            new List<KeyValuePair<object, MethodInfo[]>>();

        private static int _depth;

        private static bool _running;

        internal static void Reset()
        {
            Pending.Clear();
            _depth = 0;
            _running = false;
        }

        internal static object Resolve(InjectionBinder binder, BindingKey key)
        {
            return Scope(() =>
            {
                var binding = binder.Find(key);
                if (binding == null)
                    throw new InjectionException("Nothing is bound to " + key + ".");
                return binding.Resolve(binder);
            });
        }

        internal static void Scope(Action work)
        {
            Scope<object>(() =>
            {
                work();
                return null;
            });
        }

        internal static T Scope<T>(Func<T> work)
        {
            T result;
            _depth++;
            try
            {
                result = work();
            }
            catch
            {
                if (_depth == 1)
                    Pending.Clear();
                throw;
            }
            finally
            {
                _depth--;
            }

            if (_depth == 0 && !_running)
                RunPostConstructs();
            return result;
        }

        /// <summary>
        /// Builds an instance of type through the binder, hands it to stored (a singleton keeps it
        /// there before injection), then injects it. The view override, if any, answers the properties
        /// typed overrideKey.
        /// </summary>
        internal static object Create(Type type, InjectionBinder binder, Action<object> stored, Type overrideKey,
            object overrideValue)
        {
            var instance = Construct(type, binder);
            if (stored != null)
                stored(instance);
            if (binder.Created != null)
                binder.Created(instance);
            Inject(instance, binder, overrideKey, overrideValue);
            return instance;
        }

        internal static void Inject(object target, InjectionBinder binder, Type overrideKey, object overrideValue)
        {
            var type = target.GetType();
            var info = InfoOf(type);
            foreach (var p in info.Properties)
            {
                object value;
                if (overrideKey != null && p.Name == null && p.Property.PropertyType == overrideKey)
                {
                    value = overrideValue;
                }
                else
                {
                    try
                    {
                        value = binder.GetInstance(p.Property.PropertyType, p.Name);
                    }
                    catch (InjectionException e)
                    {
                        throw new InjectionException(e.Message + " (injecting " + BindingKey.Describe(type) + "." +
                                                     p.Property.Name + ")", e);
                    }
                }
                p.Property.SetValue(target, value);
            }

            // The calls are queued here rather than made now. StrangeIoC calls an object's
            // [PostConstruct] methods right after its own properties are set. This stub waits
            // until the outermost scope ends, so those methods run only after the whole graph is
            // injected.
            if (info.PostConstructs.Length > 0)
                Pending.Add(new KeyValuePair<object, MethodInfo[]>(target, info.PostConstructs));
        }

        private static object Construct(Type type, InjectionBinder binder)
        {
            if (type.IsAbstract || type.IsInterface || type.ContainsGenericParameters)
                throw new InjectionException(BindingKey.Describe(type) +
                                             " cannot be created; bind it to a concrete type or a value.");

            var constructors = type.GetConstructors();
            var constructor = constructors.FirstOrDefault(c => c.GetParameters().Length == 0);
            if (constructor == null && constructors.Length == 0)
                return Activator.CreateInstance(type, true);
            // This stub throws when there are several public constructors and none without
            // parameters, and it ignores [Construct]. StrangeIoC instead uses the constructor
            // marked [Construct], or otherwise the one with the fewest parameters.
            if (constructor == null && constructors.Length > 1)
                throw new InjectionException(BindingKey.Describe(type) +
                                             " has several public constructors and none without parameters.");
            if (constructor == null)
                constructor = constructors[0];

            var arguments = constructor.GetParameters()
                .Select(p =>
                {
                    try
                    {
                        return binder.GetInstance(p.ParameterType);
                    }
                    catch (InjectionException e)
                    {
                        throw new InjectionException(e.Message + " (constructing " + BindingKey.Describe(type) +
                                                     ", parameter " + p.Name + ")", e);
                    }
                })
                .ToArray();
            try
            {
                return constructor.Invoke(arguments);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        private static void RunPostConstructs()
        {
            // A [PostConstruct] method may resolve more objects; their calls join this queue.
            _running = true;
            try
            {
                RunPending();
            }
            finally
            {
                _running = false;
            }
        }

        private static void RunPending()
        {
            while (Pending.Count > 0)
            {
                var next = Pending[0];
                Pending.RemoveAt(0);
                foreach (var method in next.Value)
                {
                    try
                    {
                        method.Invoke(next.Key, null);
                    }
                    catch (TargetInvocationException e)
                    {
                        Pending.Clear();
                        ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                    }
                }
            }
        }

        private static TypeInfo InfoOf(Type type)
        {
            TypeInfo info;
            if (Types.TryGetValue(type, out info))
                return info;

            var hierarchy = new List<Type>();
            for (var t = type; t != null && t != typeof(object); t = t.BaseType)
                hierarchy.Insert(0, t);

            // Base classes first; a property hidden with 'new' is set at each level that marks it.
            var properties = hierarchy
                .SelectMany(t => t.GetProperties(BindingFlags.Instance | BindingFlags.Public |
                                                 BindingFlags.DeclaredOnly))
                .Select(p => new { Property = p, Attribute = p.GetCustomAttribute<InjectAttribute>(false) })
                .Where(p => p.Attribute != null && p.Property.CanWrite)
                .Select(p => new InjectedProperty { Property = p.Property, Name = p.Attribute.name })
                .ToArray();

            var postConstructs = type.GetMethods(BindingFlags.Instance | BindingFlags.Public)
                .Where(m => m.GetParameters().Length == 0 && m.IsDefined(typeof(PostConstructAttribute), true))
                .OrderBy(m => hierarchy.IndexOf(m.DeclaringType))
                .ToArray();

            info = new TypeInfo { Properties = properties, PostConstructs = postConstructs };
            Types[type] = info;
            return info;
        }
    }
}
