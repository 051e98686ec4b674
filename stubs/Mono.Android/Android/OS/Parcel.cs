// Stand-in for android.os.Parcel, Parcelable and Parcelable.Creator as bound by the Android runtime
// (Mono.Android): the types that the Parcelable bindings of 001 name. No Java VM exists behind them.
using System;
using Android.Runtime;
using Java.Interop;

namespace Android.OS
{
    /// <summary>
    /// A Java parcel.
    /// </summary>
    [Register("android/os/Parcel", DoNotGenerateAcw = true)]
    public sealed class Parcel : Java.Lang.Object
    {
        internal Parcel(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }
    }

    /// <summary>
    /// Flags passed to WriteToParcel.
    /// </summary>
    [Flags]
    public enum ParcelableWriteFlags
    {
        None = 0,
        ReturnValue = 1
    }

    /// <summary>
    /// A Java object that can be written to a parcel.
    /// </summary>
    [Register("android/os/Parcelable")]
    public interface IParcelable : IJavaObject, IJavaPeerable
    {
        int DescribeContents();

        void WriteToParcel(Parcel dest, [GeneratedEnum] ParcelableWriteFlags flags);
    }

    /// <summary>
    /// The CREATOR object of a Parcelable class.
    /// </summary>
    [Register("android/os/Parcelable$Creator")]
    public interface IParcelableCreator : IJavaObject, IJavaPeerable
    {
    }
}
