using System;
using System.Reflection;

namespace CybeVel.Wpf.Extensions.EventsHandlers.WeakAction
{
    /// <summary>
    /// An action that keeps its target weakly, so that it does not keep the target alive.
    /// </summary>
    public class WeakAction<T>
    {
        private readonly WeakReference _target;
        private readonly MethodInfo _method;

        public WeakAction(Action<T> action)
        {
            _method = action.Method;
            // A static method has no target, so no weak reference is made and Execute always
            // invokes it.
            _target = action.Target == null ? null : new WeakReference(action.Target);
        }

        /// <summary>
        /// Runs the action, unless its target has been collected.
        /// </summary>
        public void Execute(T parameter)
        {
            object target = _target?.Target;
            // A collected target makes Execute return silently, and the parameter is not used.
            if (_target != null && target == null)
            {
                return;
            }
            _method.Invoke(target, new object[] { parameter });
        }
    }
}
