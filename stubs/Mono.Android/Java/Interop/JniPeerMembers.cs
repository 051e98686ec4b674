// Stand-in for Java.Interop's JniPeerMembers (Mono.Android): the per-class member table that the
// generated bindings of 001 call through. No Java VM exists here: a class installed on the stand-in
// device (JavaClasses) answers the calls of its static fields and methods and of its objects'
// methods; any other lookup or call of a Java class, field, constructor or method throws
// NotSupportedException.
using System;
using Android.Runtime;

namespace Java.Interop
{
    /// <summary>
    /// Member table of one Java class, named by its JNI type name.
    /// </summary>
    public class JniPeerMembers
    {
        public JniPeerMembers(string jniPeerTypeName, Type managedPeerType)
        {
            if (jniPeerTypeName == null)
                throw new ArgumentNullException(nameof(jniPeerTypeName));
            if (managedPeerType == null)
                throw new ArgumentNullException(nameof(managedPeerType));
            JniPeerTypeName = jniPeerTypeName;
            ManagedPeerType = managedPeerType;
            InstanceMethods = new JniInstanceMethods(this);
            StaticMethods = new JniStaticMethods(this);
            StaticFields = new JniStaticFields(this);
        }

        public string JniPeerTypeName { get; }

        public Type ManagedPeerType { get; }

        /// <summary>
        /// The Java class itself, when it is installed on the device.
        /// </summary>
        public JniType JniPeerType
        {
            get { return new JniType(new JniObjectReference(JniHandles.ToHandle(Installed("Java class '" + JniPeerTypeName + "' cannot be loaded")))); }
        }

        public JniInstanceMethods InstanceMethods { get; }

        public JniStaticMethods StaticMethods { get; }

        public JniStaticFields StaticFields { get; }

        /// <summary>
        /// Names the member as "class.name(signature)", from its encoded "name.(signature)" form.
        /// </summary>
        private NotSupportedException CallError(string encodedMember)
        {
            string member = encodedMember ?? string.Empty;
            int separator = member.IndexOf(".(", StringComparison.Ordinal);
            if (separator >= 0)
                member = member.Remove(separator, 1);
            return NoJavaVM.Error("Java method '" + JniPeerTypeName + "." + member + "' cannot be called");
        }

        /// <summary>
        /// The installed Java class of this table; the error names what could not be done without it.
        /// </summary>
        private JavaClass Installed(string what)
        {
            return JavaClasses.Find(JniPeerTypeName) ?? throw NoJavaVM.Error(what);
        }

        /// <summary>
        /// Calls a method of the installed class's object behind the peer.
        /// </summary>
        private unsafe object Call(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
        {
            if (JavaClasses.Find(JniPeerTypeName) == null)
                throw CallError(encodedMember);
            JavaInstance target = JniHandles.InstanceOf(((IJavaObject)self).Handle);
            return target.Invoke(encodedMember, JniHandles.Arguments(encodedMember, parameters));
        }

        /// <summary>
        /// Calls a static method of the installed class.
        /// </summary>
        private unsafe object CallStatic(string encodedMember, JniArgumentValue* parameters)
        {
            JavaClass javaClass = JavaClasses.Find(JniPeerTypeName) ?? throw CallError(encodedMember);
            return javaClass.InvokeStatic(encodedMember, JniHandles.Arguments(encodedMember, parameters));
        }

        /// <summary>
        /// Constructors and instance methods, named "name.signature".
        /// </summary>
        public sealed class JniInstanceMethods
        {
            private readonly JniPeerMembers members;

            internal JniInstanceMethods(JniPeerMembers members)
            {
                this.members = members;
            }

            public unsafe JniObjectReference StartCreateInstance(string constructorSignature, Type declaringType, JniArgumentValue* parameters)
            {
                throw NoJavaVM.Error("Java object '" + members.JniPeerTypeName + constructorSignature + "' cannot be created");
            }

            public unsafe void FinishCreateInstance(string constructorSignature, IJavaPeerable self, JniArgumentValue* parameters)
            {
                throw NoJavaVM.Error("Java object '" + members.JniPeerTypeName + constructorSignature + "' cannot be created");
            }

            public unsafe JniObjectReference InvokeNonvirtualObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
            {
                return new JniObjectReference(JniHandles.ToHandle(members.Call(encodedMember, self, parameters)));
            }

            public unsafe bool InvokeNonvirtualBooleanMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
            {
                return (bool)members.Call(encodedMember, self, parameters);
            }

            public unsafe int InvokeNonvirtualInt32Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
            {
                return (int)members.Call(encodedMember, self, parameters);
            }

            public unsafe long InvokeNonvirtualInt64Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
            {
                return (long)members.Call(encodedMember, self, parameters);
            }

            public unsafe double InvokeNonvirtualDoubleMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
            {
                return (double)members.Call(encodedMember, self, parameters);
            }

            public unsafe void InvokeNonvirtualVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
            {
                members.Call(encodedMember, self, parameters);
            }

            public unsafe JniObjectReference InvokeAbstractObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
            {
                return new JniObjectReference(JniHandles.ToHandle(members.Call(encodedMember, self, parameters)));
            }

            public unsafe bool InvokeAbstractBooleanMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
            {
                return (bool)members.Call(encodedMember, self, parameters);
            }

            public unsafe int InvokeAbstractInt32Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
            {
                return (int)members.Call(encodedMember, self, parameters);
            }

            public unsafe void InvokeAbstractVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
            {
                members.Call(encodedMember, self, parameters);
            }
        }

        /// <summary>
        /// Static methods, named "name.signature".
        /// </summary>
        public sealed class JniStaticMethods
        {
            private readonly JniPeerMembers members;

            internal JniStaticMethods(JniPeerMembers members)
            {
                this.members = members;
            }

            public unsafe JniObjectReference InvokeObjectMethod(string encodedMember, JniArgumentValue* parameters)
            {
                return new JniObjectReference(JniHandles.ToHandle(members.CallStatic(encodedMember, parameters)));
            }

            public unsafe int InvokeInt32Method(string encodedMember, JniArgumentValue* parameters)
            {
                return (int)members.CallStatic(encodedMember, parameters);
            }

            public unsafe void InvokeVoidMethod(string encodedMember, JniArgumentValue* parameters)
            {
                members.CallStatic(encodedMember, parameters);
            }
        }

        /// <summary>
        /// Static fields, named "name.type".
        /// </summary>
        public sealed class JniStaticFields
        {
            private readonly JniPeerMembers members;

            internal JniStaticFields(JniPeerMembers members)
            {
                this.members = members;
            }

            public JniObjectReference GetObjectValue(string encodedMember)
            {
                JavaClass javaClass = members.Installed("Java field '" + members.JniPeerTypeName + "." + encodedMember + "' cannot be read");
                return new JniObjectReference(JniHandles.ToHandle(javaClass.GetStaticField(encodedMember)));
            }
        }
    }
}
