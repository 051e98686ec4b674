/*
 * Declares managed interfaces for several Java SDK types: a log listener, an event, a region
 * message manager and a URL handler. Each Register attribute binds a member to a Java method by
 * name and JNI signature. Its third argument names a handler getter on an Invoker type in the
 * MarketingCloudSdk assembly. Calls are matched through these strings, so each signature must
 * equal the Java declaration exactly. The region manager has a register and an unregister method
 * for each of its three listener kinds.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Com.Salesforce.Marketingcloud.Events;
using Com.Salesforce.Marketingcloud.Location;
using Com.Salesforce.Marketingcloud.Messages;
using Java.Lang;
using Org.Json;

namespace Com.Salesforce.Marketingcloud {

	using Android.Runtime;

	/// <summary>
	/// Listener for SDK log output with a single Java method taking an int, two strings and a
	/// Throwable.
	/// </summary>
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/MCLogListener", "", "Com.Salesforce.Marketingcloud.IMCLogListenerInvoker")]
	public interface IMCLogListener : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

		/// <summary>
		/// Parameters follow the JNI signature order of int, String, String and Throwable, and p3
		/// is a Java Throwable rather than a managed exception.
		/// </summary>
		[global::Android.Runtime.Register ("out", "(ILjava/lang/String;Ljava/lang/String;Ljava/lang/Throwable;)V", "GetOut_ILjava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_Handler:Com.Salesforce.Marketingcloud.IMCLogListenerInvoker, MarketingCloudSdk")]
		void Out (int p0, string p1, string p2, global::Java.Lang.Throwable p3);

	}

	namespace Events
    {
		/// <summary>
		/// An SDK event as seen from managed code, made of a name and a map of attributes.
		/// </summary>
		[global::Android.Runtime.Register ("com/salesforce/marketingcloud/events/Event", "", "Com.Salesforce.Marketingcloud.Events.IEventInvoker")]
		public interface IEvent : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
		{
			/// <summary>
			/// The Java Map result is exposed as a dictionary with string keys and Java object
			/// values, so callers convert the values themselves.
			/// </summary>
			[global::Android.Runtime.Register ("attributes", "()Ljava/util/Map;", "GetAttributesHandler:Com.Salesforce.Marketingcloud.Events.IEventInvoker, MarketingCloudSdk")]
			global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> Attributes ();

			[global::Android.Runtime.Register ("name", "()Ljava/lang/String;", "GetNameHandler:Com.Salesforce.Marketingcloud.Events.IEventInvoker, MarketingCloudSdk")]
			string Name ();

		}
	}
}

namespace Com.Salesforce.Marketingcloud.Messages
{
	/// <summary>
	/// Controls geofence and proximity messaging and the listeners that receive their responses and
	/// region transitions.
	/// </summary>
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/messages/RegionMessageManager", "", "Com.Salesforce.Marketingcloud.Messages.IRegionMessageManagerInvoker")]
	public interface IRegionMessageManager : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
	{
		/// <summary>
		/// Read-only flags backed by Java getters, and both map to boolean-returning methods with
		/// signature ()Z.
		/// </summary>
		bool IsGeofenceMessagingEnabled {
			[global::Android.Runtime.Register ("isGeofenceMessagingEnabled", "()Z", "GetIsGeofenceMessagingEnabledHandler:Com.Salesforce.Marketingcloud.Messages.IRegionMessageManagerInvoker, MarketingCloudSdk")]
			get;
		}

		bool IsProximityMessagingEnabled {
			[global::Android.Runtime.Register ("isProximityMessagingEnabled", "()Z", "GetIsProximityMessagingEnabledHandler:Com.Salesforce.Marketingcloud.Messages.IRegionMessageManagerInvoker, MarketingCloudSdk")]
			get;
		}

		/// <summary>
		/// The disable methods return void, while the enable methods below return a Java boolean.
		/// </summary>
		[global::Android.Runtime.Register ("disableGeofenceMessaging", "()V", "GetDisableGeofenceMessagingHandler:Com.Salesforce.Marketingcloud.Messages.IRegionMessageManagerInvoker, MarketingCloudSdk")]
		void DisableGeofenceMessaging ();

		[global::Android.Runtime.Register ("disableProximityMessaging", "()V", "GetDisableProximityMessagingHandler:Com.Salesforce.Marketingcloud.Messages.IRegionMessageManagerInvoker, MarketingCloudSdk")]
		void DisableProximityMessaging ();

		[global::Android.Runtime.Register ("enableGeofenceMessaging", "()Z", "GetEnableGeofenceMessagingHandler:Com.Salesforce.Marketingcloud.Messages.IRegionMessageManagerInvoker, MarketingCloudSdk")]
		bool EnableGeofenceMessaging ();

		[global::Android.Runtime.Register ("enableProximityMessaging", "()Z", "GetEnableProximityMessagingHandler:Com.Salesforce.Marketingcloud.Messages.IRegionMessageManagerInvoker, MarketingCloudSdk")]
		bool EnableProximityMessaging ();

		/// <summary>
		/// Listener types are nested Java interfaces, written Outer$Inner in the JNI signature, and
		/// each register method has an unregister method taking the same listener type.
		/// </summary>
		[global::Android.Runtime.Register ("registerGeofenceMessageResponseListener", "(Lcom/salesforce/marketingcloud/messages/RegionMessageManager$GeofenceMessageResponseListener;)V", "GetRegisterGeofenceMessageResponseListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_GeofenceMessageResponseListener_Handler:Com.Salesforce.Marketingcloud.Messages.IRegionMessageManagerInvoker, MarketingCloudSdk")]
		void RegisterGeofenceMessageResponseListener (global::Com.Salesforce.Marketingcloud.Messages.IRegionMessageManagerGeofenceMessageResponseListener p0);

		[global::Android.Runtime.Register ("registerProximityMessageResponseListener", "(Lcom/salesforce/marketingcloud/messages/RegionMessageManager$ProximityMessageResponseListener;)V", "GetRegisterProximityMessageResponseListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_ProximityMessageResponseListener_Handler:Com.Salesforce.Marketingcloud.Messages.IRegionMessageManagerInvoker, MarketingCloudSdk")]
		void RegisterProximityMessageResponseListener (global::Com.Salesforce.Marketingcloud.Messages.IRegionMessageManagerProximityMessageResponseListener p0);

		[global::Android.Runtime.Register ("registerRegionTransitionEventListener", "(Lcom/salesforce/marketingcloud/messages/RegionMessageManager$RegionTransitionEventListener;)V", "GetRegisterRegionTransitionEventListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_RegionTransitionEventListener_Handler:Com.Salesforce.Marketingcloud.Messages.IRegionMessageManagerInvoker, MarketingCloudSdk")]
		void RegisterRegionTransitionEventListener (global::Com.Salesforce.Marketingcloud.Messages.IRegionMessageManagerRegionTransitionEventListener p0);

		/// <summary>
		/// Takes the same listener type as its register counterpart, so a listener is removed with
		/// the kind it was added with.
		/// </summary>
		[global::Android.Runtime.Register ("unregisterGeofenceMessageResponseListener", "(Lcom/salesforce/marketingcloud/messages/RegionMessageManager$GeofenceMessageResponseListener;)V", "GetUnregisterGeofenceMessageResponseListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_GeofenceMessageResponseListener_Handler:Com.Salesforce.Marketingcloud.Messages.IRegionMessageManagerInvoker, MarketingCloudSdk")]
		void UnregisterGeofenceMessageResponseListener (global::Com.Salesforce.Marketingcloud.Messages.IRegionMessageManagerGeofenceMessageResponseListener p0);

		[global::Android.Runtime.Register ("unregisterProximityMessageResponseListener", "(Lcom/salesforce/marketingcloud/messages/RegionMessageManager$ProximityMessageResponseListener;)V", "GetUnregisterProximityMessageResponseListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_ProximityMessageResponseListener_Handler:Com.Salesforce.Marketingcloud.Messages.IRegionMessageManagerInvoker, MarketingCloudSdk")]
		void UnregisterProximityMessageResponseListener (global::Com.Salesforce.Marketingcloud.Messages.IRegionMessageManagerProximityMessageResponseListener p0);

		[global::Android.Runtime.Register ("unregisterRegionTransitionEventListener", "(Lcom/salesforce/marketingcloud/messages/RegionMessageManager$RegionTransitionEventListener;)V", "GetUnregisterRegionTransitionEventListener_Lcom_salesforce_marketingcloud_messages_RegionMessageManager_RegionTransitionEventListener_Handler:Com.Salesforce.Marketingcloud.Messages.IRegionMessageManagerInvoker, MarketingCloudSdk")]
		void UnregisterRegionTransitionEventListener (global::Com.Salesforce.Marketingcloud.Messages.IRegionMessageManagerRegionTransitionEventListener p0);

	}
}

namespace Com.Salesforce.Marketingcloud {

	using Android.Runtime;

	/// <summary>
	/// Handler that turns a URL into a PendingIntent for a given context.
	/// </summary>
	[global::Android.Runtime.Register ("com/salesforce/marketingcloud/UrlHandler", "", "Com.Salesforce.Marketingcloud.IUrlHandlerInvoker")]
	public interface IUrlHandler : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

		/// <summary>
		/// The StringDef attribute marks p2 as one of the string constants named in Fields, here
		/// Action on IUrlHandler, and the Java method receives the context and both strings and
		/// returns a PendingIntent.
		/// </summary>
		[global::Android.Runtime.Register ("handleUrl", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)Landroid/app/PendingIntent;", "GetHandleUrl_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Handler:Com.Salesforce.Marketingcloud.IUrlHandlerInvoker, MarketingCloudSdk")]
		global::Android.App.PendingIntent HandleUrl (global::Android.Content.Context p0, string p1, [global::Android.Runtime.StringDefAttribute (Type="Com.Salesforce.Marketingcloud.IUrlHandler", Fields=new string[] { "Action" } )] string p2);

	}
}
