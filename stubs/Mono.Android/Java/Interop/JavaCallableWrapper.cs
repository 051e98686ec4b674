// Stand-in for the Android runtime (Mono.Android): the Java callable wrapper of a managed object,
// i.e. what Java sees of a Java.Lang.Object made in managed code (a listener, the activity). A call
// from Java reaches the managed method through the connector of its Register attribute, as the
// Android runtime registers it: the connector's handler gives the n_ callback, called with the
// object's reference and the arguments as references.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.Runtime;

namespace Java.Interop
{
    /// <summary>
    /// The Java side of one managed peer.
    /// </summary>
    internal sealed class JavaCallableWrapper : JavaInstance
    {
        private readonly Java.Lang.Object peer;

        public JavaCallableWrapper(Java.Lang.Object peer)
            : base(ClassOf(peer.GetType()))
        {
            this.peer = peer;
        }

        /// <summary>
        /// The Java class of a managed type: its own Register name (else a name made from the
        /// type's), extending the Java classes and interfaces of its bases and interfaces.
        /// </summary>
        private static JavaClass ClassOf(Type type)
        {
            string name = type.GetCustomAttribute<RegisterAttribute>(false)?.Name
                ?? (type.Namespace ?? string.Empty).ToLowerInvariant().Replace('.', '/') + "/" + type.Name;
            var superTypes = new List<string>();
            for (Type baseType = type.BaseType; baseType != null; baseType = baseType.BaseType)
                superTypes.Add(baseType.GetCustomAttribute<RegisterAttribute>(false)?.Name);
            superTypes.AddRange(type.GetInterfaces().Select(i => i.GetCustomAttribute<RegisterAttribute>(false)?.Name));
            return new JavaClass(name, superTypes.Where(n => n != null).ToArray());
        }

        public override object Invoke(string member, params object[] args)
        {
            Delegate callback = Callback(member) ?? throw Class.NoSuchMember(member);
            Type[] types = callback.GetType().GetMethod("Invoke").GetParameters().Select(p => p.ParameterType).ToArray();
            var callArgs = new object[types.Length];
            callArgs[0] = IntPtr.Zero;
            callArgs[1] = peer.Handle;
            for (int i = 2; i < types.Length; i++)
                callArgs[i] = JniHandles.ToManaged(args[i - 2], types[i]);
            object result;
            try
            {
                result = callback.DynamicInvoke(callArgs);
            }
            catch (TargetInvocationException e)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
            return result is IntPtr reference ? JniHandles.FromHandle(reference) : result;
        }

        /// <summary>
        /// The n_ callback for the Java method: from the Register attribute of the method of that
        /// name and signature on the peer's type, its bases or interfaces.
        /// </summary>
        private Delegate Callback(string member)
        {
            int separator = member.IndexOf(".(", StringComparison.Ordinal);
            string name = member.Substring(0, separator);
            string signature = member.Substring(separator + 1);
            var types = new List<Type>();
            for (Type type = peer.GetType(); type != null; type = type.BaseType)
                types.Add(type);
            types.AddRange(peer.GetType().GetInterfaces());
            foreach (Type type in types)
            {
                foreach (MethodInfo method in type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    RegisterAttribute register = method.GetCustomAttribute<RegisterAttribute>(false);
                    if (register == null || register.Name != name || register.Signature != signature || string.IsNullOrEmpty(register.Connector))
                        continue;
                    string[] connector = register.Connector.Split(new[] { ':' }, 2);
                    Type handlerType = connector.Length > 1 ? Type.GetType(connector[1].Replace('/', '+'), true) : method.DeclaringType;
                    MethodInfo handler = handlerType.GetMethod(connector[0], BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
                        ?? throw new MissingMethodException(handlerType.FullName, connector[0]);
                    return (Delegate)handler.Invoke(null, null);
                }
            }
            return null;
        }
    }
}
