using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Salesforce.Marketingcloud.Messages
{
    public sealed partial class Region
    {
        /// <summary>
        /// The RegionType annotation, which limits an int to the REGION_TYPE_* constants above. It
        /// declares no members of its own; IRegionTypeInvoker wraps Java objects that implement it.
        /// </summary>
        [Register("com/salesforce/marketingcloud/messages/Region$RegionType", "", "Com.Salesforce.Marketingcloud.Messages.Region/IRegionTypeInvoker")]
        public interface IRegionType : Java.Lang.Annotation.IAnnotation, IJavaObject, IDisposable, IJavaPeerable
        {
        }
    }
}
