using System;
using System.Reflection;

namespace GarroRio.Wpf.Extensions.EventsHandlers.WeakAction
{
    /// <summary>
    /// A delegate whose target is held weakly, so that the holder doesn't keep the target alive.
    /// Once the target is collected, Execute does nothing. A static method has no target and
    /// always runs.
    /// </summary>
    public class WeakAction<T>
    {
        private readonly WeakDelegate _delegate;

        public WeakAction(Action<T> action)
        {
            _delegate = new WeakDelegate(action);
        }

        public void Execute(T parameter)
        {
            _delegate.Invoke(new object[] { parameter }, out _);
        }
    }

    /// <summary>
    /// A function whose target is held weakly; Execute gives the default value once the target is
    /// collected.
    /// </summary>
    public class WeakFunc<TResult>
    {
        private readonly WeakDelegate _delegate;

        public WeakFunc(Func<TResult> func)
        {
            _delegate = new WeakDelegate(func);
        }

        public TResult Execute()
        {
            return _delegate.Invoke(new object[0], out var result) ? (TResult)result : default;
        }
    }

    internal class WeakDelegate
    {
        private readonly MethodInfo _method;
        private readonly WeakReference _target;

        public WeakDelegate(Delegate handler)
        {
            _method = handler.Method;
            _target = handler.Target == null ? null : new WeakReference(handler.Target);
        }

        public bool Invoke(object[] arguments, out object result)
        {
            result = null;
            var target = _target?.Target;
            if (_target != null && target == null)
            {
                return false;
            }

            result = _method.Invoke(target, arguments);
            return true;
        }
    }
}
