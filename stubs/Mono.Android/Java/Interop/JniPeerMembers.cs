// Stand-in for Java.Interop's JniPeerMembers (Mono.Android): the per-class member table that the
// generated bindings of 001 call through. No Java VM exists here: the table is made as usual, but
// every lookup or call of a Java class, field, constructor or method throws NotSupportedException.
using System;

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
        /// The Java class itself; loading it needs a Java VM.
        /// </summary>
        public JniType JniPeerType
        {
            get { throw NoJavaVM.Error("Java class '" + JniPeerTypeName + "' cannot be loaded"); }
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
                throw members.CallError(encodedMember);
            }

            public unsafe bool InvokeNonvirtualBooleanMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
            {
                throw members.CallError(encodedMember);
            }

            public unsafe int InvokeNonvirtualInt32Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
            {
                throw members.CallError(encodedMember);
            }

            public unsafe long InvokeNonvirtualInt64Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
            {
                throw members.CallError(encodedMember);
            }

            public unsafe double InvokeNonvirtualDoubleMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
            {
                throw members.CallError(encodedMember);
            }

            public unsafe void InvokeNonvirtualVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
            {
                throw members.CallError(encodedMember);
            }

            public unsafe JniObjectReference InvokeAbstractObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
            {
                throw members.CallError(encodedMember);
            }

            public unsafe bool InvokeAbstractBooleanMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
            {
                throw members.CallError(encodedMember);
            }

            public unsafe int InvokeAbstractInt32Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
            {
                throw members.CallError(encodedMember);
            }

            public unsafe void InvokeAbstractVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
            {
                throw members.CallError(encodedMember);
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
                throw members.CallError(encodedMember);
            }

            public unsafe int InvokeInt32Method(string encodedMember, JniArgumentValue* parameters)
            {
                throw members.CallError(encodedMember);
            }

            public unsafe void InvokeVoidMethod(string encodedMember, JniArgumentValue* parameters)
            {
                throw members.CallError(encodedMember);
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
                throw NoJavaVM.Error("Java field '" + members.JniPeerTypeName + "." + encodedMember + "' cannot be read");
            }
        }
    }
}
