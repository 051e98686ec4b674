/*
 * Declares the managed view of the Java MessageResponse type, which both the geofence and the
 * proximity response classes implement, as a refresh center and a refresh radius. The Register
 * attributes map each getter to its Java method and JNI signature. They also name the handler
 * getter used when Java calls into a managed implementation.
 */
using Com.Salesforce.Marketingcloud.Location;
using Java.Lang;
using Org.Json;

namespace Com.Salesforce.Marketingcloud.Messages
{
    [Android.Runtime.Register("com/salesforce/marketingcloud/messages/MessageResponse", "", "Com.Salesforce.Marketingcloud.Messages.IMessageResponseInvoker")]
    public interface IMessageResponse : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
	{
		LatLon RefreshCenter { [Android.Runtime.Register("getRefreshCenter", "()Lcom/salesforce/marketingcloud/location/LatLon;", "GetGetRefreshCenterHandler:Com.Salesforce.Marketingcloud.Messages.IMessageResponseInvoker, MarketingCloudSdk")] get; }

		int RefreshRadius { [Android.Runtime.Register("getRefreshRadius", "()I", "GetGetRefreshRadiusHandler:Com.Salesforce.Marketingcloud.Messages.IMessageResponseInvoker, MarketingCloudSdk")] get; }
	}
}
