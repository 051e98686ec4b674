// Stand-in for java.lang.annotation.Annotation as bound by the Android runtime (Mono.Android).
using Android.Runtime;
using Java.Interop;

namespace Java.Lang.Annotation
{
    /// <summary>
    /// A Java annotation interface; bindings of annotation types extend it.
    /// </summary>
    [Register("java/lang/annotation/Annotation")]
    public interface IAnnotation : IJavaObject, IJavaPeerable
    {
        Class AnnotationType();
    }
}
