using System.Reflection;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MelvoTra.Tests
{
    // Reaches the forms' private fields and handlers, as their own events do
    static class Private
    {
        /// <summary>
        /// Public and static members are not found. Get, Set and Call then throw a
        /// NullReferenceException.
        /// </summary>
        const BindingFlags Flags = BindingFlags.Instance | BindingFlags.NonPublic;

        public static T Get<T>(object target, string field)
        {
            return (T)target.GetType().GetField(field, Flags).GetValue(target);
        }

        public static void Set(object target, string field, object value)
        {
            target.GetType().GetField(field, Flags).SetValue(target, value);
        }

        public static void Call(object target, string method, params object[] arguments)
        {
            // Invoke wraps whatever the handler throws in a TargetInvocationException.
            target.GetType().GetMethod(method, Flags).Invoke(target, arguments);
        }
    }
}
