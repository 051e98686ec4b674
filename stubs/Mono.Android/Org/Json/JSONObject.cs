// Stand-in for org.json.JSONObject as bound by the Android runtime (Mono.Android): a Java JSON
// object as bindings take it. No Java VM exists behind it.
using System;
using Android.Runtime;

namespace Org.Json
{
    /// <summary>
    /// A Java JSON object.
    /// </summary>
    [Register("org/json/JSONObject", DoNotGenerateAcw = true)]
    public class JSONObject : Java.Lang.Object
    {
        protected JSONObject(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }
    }
}
