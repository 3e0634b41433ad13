using System;
using Android.Runtime;

namespace QuabeLia.BoundBeacon.Logging {
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.altbeacon.beacon.logging']/interface[@name='Logger']"
	[Register ("org/altbeacon/beacon/logging/Logger", "", "QuabeLia.BoundBeacon.Logging.ILoggerInvoker")]
	public interface ILogger : global::Android.Runtime.IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable {


		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.logging']/interface[@name='Logger']/method[@name='d' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.Object...']]"
		[Register ("d", "(Ljava/lang/String;Ljava/lang/String;[Ljava/lang/Object;)V", "GetD_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_Handler:QuabeLia.BoundBeacon.Logging.ILoggerInvoker, AndroidAltBeaconLibrary")]
		void D (string p0, string p1, params global::Java.Lang.Object[] p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.logging']/interface[@name='Logger']/method[@name='d' and count(parameter)=4 and parameter[1][@type='java.lang.Throwable'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.Object...']]"
		[Register ("d", "(Ljava/lang/Throwable;Ljava/lang/String;Ljava/lang/String;[Ljava/lang/Object;)V", "GetD_Ljava_lang_Throwable_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_Handler:QuabeLia.BoundBeacon.Logging.ILoggerInvoker, AndroidAltBeaconLibrary")]
		void D (global::Java.Lang.Throwable p0, string p1, string p2, params global::Java.Lang.Object[] p3);

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.logging']/interface[@name='Logger']/method[@name='e' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.Object...']]"
		[Register ("e", "(Ljava/lang/String;Ljava/lang/String;[Ljava/lang/Object;)V", "GetE_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_Handler:QuabeLia.BoundBeacon.Logging.ILoggerInvoker, AndroidAltBeaconLibrary")]
		void E (string p0, string p1, params global::Java.Lang.Object[] p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.logging']/interface[@name='Logger']/method[@name='e' and count(parameter)=4 and parameter[1][@type='java.lang.Throwable'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.Object...']]"
		[Register ("e", "(Ljava/lang/Throwable;Ljava/lang/String;Ljava/lang/String;[Ljava/lang/Object;)V", "GetE_Ljava_lang_Throwable_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_Handler:QuabeLia.BoundBeacon.Logging.ILoggerInvoker, AndroidAltBeaconLibrary")]
		void E (global::Java.Lang.Throwable p0, string p1, string p2, params global::Java.Lang.Object[] p3);

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.logging']/interface[@name='Logger']/method[@name='i' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.Object...']]"
		[Register ("i", "(Ljava/lang/String;Ljava/lang/String;[Ljava/lang/Object;)V", "GetI_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_Handler:QuabeLia.BoundBeacon.Logging.ILoggerInvoker, AndroidAltBeaconLibrary")]
		void I (string p0, string p1, params global::Java.Lang.Object[] p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.logging']/interface[@name='Logger']/method[@name='i' and count(parameter)=4 and parameter[1][@type='java.lang.Throwable'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.Object...']]"
		[Register ("i", "(Ljava/lang/Throwable;Ljava/lang/String;Ljava/lang/String;[Ljava/lang/Object;)V", "GetI_Ljava_lang_Throwable_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_Handler:QuabeLia.BoundBeacon.Logging.ILoggerInvoker, AndroidAltBeaconLibrary")]
		void I (global::Java.Lang.Throwable p0, string p1, string p2, params global::Java.Lang.Object[] p3);

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.logging']/interface[@name='Logger']/method[@name='v' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.Object...']]"
		[Register ("v", "(Ljava/lang/String;Ljava/lang/String;[Ljava/lang/Object;)V", "GetV_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_Handler:QuabeLia.BoundBeacon.Logging.ILoggerInvoker, AndroidAltBeaconLibrary")]
		void V (string p0, string p1, params global::Java.Lang.Object[] p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.logging']/interface[@name='Logger']/method[@name='v' and count(parameter)=4 and parameter[1][@type='java.lang.Throwable'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.Object...']]"
		[Register ("v", "(Ljava/lang/Throwable;Ljava/lang/String;Ljava/lang/String;[Ljava/lang/Object;)V", "GetV_Ljava_lang_Throwable_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_Handler:QuabeLia.BoundBeacon.Logging.ILoggerInvoker, AndroidAltBeaconLibrary")]
		void V (global::Java.Lang.Throwable p0, string p1, string p2, params global::Java.Lang.Object[] p3);

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.logging']/interface[@name='Logger']/method[@name='w' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.Object...']]"
		[Register ("w", "(Ljava/lang/String;Ljava/lang/String;[Ljava/lang/Object;)V", "GetW_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_Handler:QuabeLia.BoundBeacon.Logging.ILoggerInvoker, AndroidAltBeaconLibrary")]
		void W (string p0, string p1, params global::Java.Lang.Object[] p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='org.altbeacon.beacon.logging']/interface[@name='Logger']/method[@name='w' and count(parameter)=4 and parameter[1][@type='java.lang.Throwable'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.Object...']]"
		[Register ("w", "(Ljava/lang/Throwable;Ljava/lang/String;Ljava/lang/String;[Ljava/lang/Object;)V", "GetW_Ljava_lang_Throwable_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_Handler:QuabeLia.BoundBeacon.Logging.ILoggerInvoker, AndroidAltBeaconLibrary")]
		void W (global::Java.Lang.Throwable p0, string p1, string p2, params global::Java.Lang.Object[] p3);

	}
}
