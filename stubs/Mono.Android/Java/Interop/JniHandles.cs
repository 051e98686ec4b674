// Stand-in for the Android runtime (Mono.Android): the JNI references of the stand-in device. A
// reference is a number standing for one Java-side object (a string, a JavaInstance or a JavaClass);
// an object keeps the same reference for the life of the process, so freeing one does nothing. The
// managed peer bound to a reference is found again from it, as the Android runtime does.
using System;
using System.Collections.Generic;
using System.Reflection;
using Android.Runtime;

namespace Java.Interop
{
    /// <summary>
    /// The reference table, the peers bound to references, and the argument and result forms of
    /// calls that cross to the Java side.
    /// </summary>
    internal static class JniHandles
    {
        private static readonly object gate = new object();
        private static readonly Dictionary<IntPtr, object> objects = new Dictionary<IntPtr, object>();
        private static readonly Dictionary<object, IntPtr> references = new Dictionary<object, IntPtr>();
        private static readonly Dictionary<IntPtr, IJavaObject> peers = new Dictionary<IntPtr, IJavaObject>();
        private static long last;

        #region References

        /// <summary>
        /// The reference of a Java-side object, made on first use; null gives the null reference.
        /// </summary>
        public static IntPtr ToHandle(object value)
        {
            if (value == null)
                return IntPtr.Zero;
            lock (gate)
            {
                if (!references.TryGetValue(value, out IntPtr handle))
                {
                    handle = new IntPtr(++last * 8);
                    references.Add(value, handle);
                    objects.Add(handle, value);
                }
                return handle;
            }
        }

        /// <summary>
        /// The Java-side object of a reference; the null reference gives null.
        /// </summary>
        public static object FromHandle(IntPtr handle)
        {
            if (handle == IntPtr.Zero)
                return null;
            lock (gate)
            {
                if (objects.TryGetValue(handle, out object value))
                    return value;
            }
            throw NoJavaVM.Error("JNI reference 0x" + handle.ToString("x") + " is not valid");
        }

        /// <summary>
        /// The Java object of a reference, for a call on it.
        /// </summary>
        public static JavaInstance InstanceOf(IntPtr handle)
        {
            return FromHandle(handle) as JavaInstance ?? throw NoJavaVM.Error("JNI reference 0x" + handle.ToString("x") + " is not a Java object of an installed library");
        }

        #endregion

        #region Peers

        /// <summary>
        /// Binds the managed peer to the reference, unless another peer is bound to it already.
        /// </summary>
        public static void Bind(IntPtr handle, IJavaObject peer)
        {
            lock (gate)
            {
                if (!peers.ContainsKey(handle))
                    peers.Add(handle, peer);
            }
        }

        public static void Unbind(IntPtr handle, IJavaObject peer)
        {
            lock (gate)
            {
                if (peers.TryGetValue(handle, out IJavaObject bound) && ReferenceEquals(bound, peer))
                    peers.Remove(handle);
            }
        }

        /// <summary>
        /// The peer of the reference as the given type: the bound peer when it is one, else a new
        /// wrapper made through the type's (IntPtr, JniHandleOwnership) constructor, or its
        /// invoker's for an interface or abstract class.
        /// </summary>
        public static object GetPeer(IntPtr handle, Type type, JniHandleOwnership transfer)
        {
            lock (gate)
            {
                if (peers.TryGetValue(handle, out IJavaObject bound) && type.IsInstanceOfType(bound))
                    return bound;
            }
            FromHandle(handle);
            Type wrapperType = type.IsInterface || type.IsAbstract ? InvokerOf(type) : type;
            try
            {
                return Activator.CreateInstance(wrapperType, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { handle, transfer }, null);
            }
            catch (TargetInvocationException e)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        /// <summary>
        /// The invoker that the type's Register attribute names, else the type's name + "Invoker".
        /// </summary>
        private static Type InvokerOf(Type type)
        {
            RegisterAttribute register = type.GetCustomAttribute<RegisterAttribute>(false);
            string name = !string.IsNullOrEmpty(register?.Connector) ? register.Connector.Replace('/', '+') : type.FullName + "Invoker";
            return type.Assembly.GetType(name)
                ?? throw new InvalidCastException("No invoker '" + name + "' wraps a Java object as " + type.FullName);
        }

        #endregion

        #region Calls

        /// <summary>
        /// The JNI type codes of the parameters of an encoded member "name.(signature)return".
        /// </summary>
        public static List<string> ParameterTypes(string member)
        {
            var types = new List<string>();
            int start = member.IndexOf(".(", StringComparison.Ordinal);
            int end = member.IndexOf(')', start + 2);
            for (int i = start + 2; i < end;)
            {
                int first = i;
                while (member[i] == '[')
                    i++;
                if (member[i] == 'L')
                    i = member.IndexOf(';', i);
                i++;
                types.Add(member.Substring(first, i - first));
            }
            return types;
        }

        /// <summary>
        /// The JNI type code of the result of an encoded member.
        /// </summary>
        public static string ReturnType(string member)
        {
            return member.Substring(member.LastIndexOf(')') + 1);
        }

        /// <summary>
        /// Reads the JNI argument slots of a call in the Java-side forms.
        /// </summary>
        public static unsafe object[] Arguments(string member, JniArgumentValue* parameters)
        {
            List<string> types = ParameterTypes(member);
            var args = new object[types.Count];
            for (int i = 0; i < args.Length; i++)
            {
                JniArgumentValue value = parameters[i];
                switch (types[i][0])
                {
                    case 'Z':
                        args[i] = value.BooleanValue;
                        break;
                    case 'I':
                        args[i] = value.Int32Value;
                        break;
                    case 'J':
                        args[i] = value.Int64Value;
                        break;
                    case 'D':
                        args[i] = value.DoubleValue;
                        break;
                    case 'L':
                    case '[':
                        args[i] = FromHandle(value.ReferenceValue);
                        break;
                    default:
                        throw NoJavaVM.Error("JNI argument type '" + types[i] + "' is not handled");
                }
            }
            return args;
        }

        /// <summary>
        /// Turns a Java-side value into the managed form that the delegate parameter or result
        /// type takes: references for IntPtr, values as they are.
        /// </summary>
        public static object ToManaged(object value, Type type)
        {
            if (type == typeof(IntPtr))
                return ToHandle(value);
            return value;
        }

        #endregion
    }
}
