/*
 * Exposes the static helpers of the Java class com/evsanix/base/system/SbSystemUtils to managed
 * code. There are four available-space queries on a java.io.File that differ by unit, and
 * Context-based display queries for default orientation, rotation, size and landscape, plus a
 * dp-to-pixel conversion. Every helper follows one path: look up the static method ID once and
 * cache it in its own static field, pack the arguments into a stack-allocated JValue array, call
 * the static Java method on class_ref and return the result. The only managed state is these
 * cached IDs and the class handle, so every result comes from Java at call time.
 */
using System;
using Android.Runtime;

namespace Evsanix.BaseSys {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.base.system']/class[@name='SbSystemUtils']"
	[global::Android.Runtime.Register ("com/evsanix/base/system/SbSystemUtils", DoNotGenerateAcw=true)]
	public class SbSystemUtils : global::Java.Lang.Object {

		/// <summary>
		/// Holds the Java class reference that FindClass resolves; it is IntPtr.Zero until
		/// class_ref is first read, and every static call reuses it after that.
		/// </summary>
		static IntPtr java_class_handle;
		internal new static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/evsanix/base/system/SbSystemUtils", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (SbSystemUtils); }
		}

		/// <summary>
		/// Lets the runtime wrap an existing Java SbSystemUtils, or an instance of a Java subclass,
		/// without constructing a new one.
		/// </summary>
		protected SbSystemUtils (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.evsanix.base.system']/class[@name='SbSystemUtils']/constructor[@name='SbSystemUtils' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public SbSystemUtils ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when a Java object already backs this peer, for example when Java
			// created the object and the runtime is activating the managed side.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// SbSystemUtils is not sealed, so a managed subclass may run this constructor. In
				// that case the Java object is created from the subclass's own Java type, found
				// through GetType(), so calls from Java reach the subclass's overrides.
				if (GetType () != typeof (SbSystemUtils)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// Only the exact SbSystemUtils type gets here, and it creates an instance of the
				// Java class itself through its cached ()V constructor ID.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		static IntPtr id_getAvailableSpaceInBytes_Ljava_io_File_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.base.system']/class[@name='SbSystemUtils']/method[@name='getAvailableSpaceInBytes' and count(parameter)=1 and parameter[1][@type='java.io.File']]"
		[Register ("getAvailableSpaceInBytes", "(Ljava/io/File;)J", "")]
		public static unsafe long GetAvailableSpaceInBytes (global::Java.IO.File p0)
		{
			// GetStaticMethodID is used because the Java method is static; the signature
			// "(Ljava/io/File;)J" means one File argument and a long result.
			if (id_getAvailableSpaceInBytes_Ljava_io_File_ == IntPtr.Zero)
				id_getAvailableSpaceInBytes_Ljava_io_File_ = JNIEnv.GetStaticMethodID (class_ref, "getAvailableSpaceInBytes", "(Ljava/io/File;)J");
			JValue* __args = stackalloc JValue [1];
			// The JValue wraps the File's JNI handle, so the Java method receives that same Java
			// object.
			__args [0] = new JValue (p0);
			// The long comes back as a primitive, so there is no reference to release, unlike
			// GetDisplaySize.
			var __rm = JNIEnv.CallStaticLongMethod  (class_ref, id_getAvailableSpaceInBytes_Ljava_io_File_, __args);
			return __rm;
		}

		static IntPtr id_getAvailableSpaceInGB_Ljava_io_File_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.base.system']/class[@name='SbSystemUtils']/method[@name='getAvailableSpaceInGB' and count(parameter)=1 and parameter[1][@type='java.io.File']]"
		[Register ("getAvailableSpaceInGB", "(Ljava/io/File;)J", "")]
		public static unsafe long GetAvailableSpaceInGB (global::Java.IO.File p0)
		{
			if (id_getAvailableSpaceInGB_Ljava_io_File_ == IntPtr.Zero)
				id_getAvailableSpaceInGB_Ljava_io_File_ = JNIEnv.GetStaticMethodID (class_ref, "getAvailableSpaceInGB", "(Ljava/io/File;)J");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// Same call shape as GetAvailableSpaceInBytes with only the Java method name changed,
			// so any unit conversion and rounding happen in Java.
			var __rm = JNIEnv.CallStaticLongMethod  (class_ref, id_getAvailableSpaceInGB_Ljava_io_File_, __args);
			return __rm;
		}

		static IntPtr id_getAvailableSpaceInKB_Ljava_io_File_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.base.system']/class[@name='SbSystemUtils']/method[@name='getAvailableSpaceInKB' and count(parameter)=1 and parameter[1][@type='java.io.File']]"
		[Register ("getAvailableSpaceInKB", "(Ljava/io/File;)J", "")]
		public static unsafe long GetAvailableSpaceInKB (global::Java.IO.File p0)
		{
			if (id_getAvailableSpaceInKB_Ljava_io_File_ == IntPtr.Zero)
				id_getAvailableSpaceInKB_Ljava_io_File_ = JNIEnv.GetStaticMethodID (class_ref, "getAvailableSpaceInKB", "(Ljava/io/File;)J");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// The KB, MB and GB wrappers differ only by method name and cached ID field; each name
			// must stay paired with its own ID field, or the call silently reaches a different
			// unit.
			var __rm = JNIEnv.CallStaticLongMethod  (class_ref, id_getAvailableSpaceInKB_Ljava_io_File_, __args);
			return __rm;
		}

		static IntPtr id_getAvailableSpaceInMB_Ljava_io_File_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.base.system']/class[@name='SbSystemUtils']/method[@name='getAvailableSpaceInMB' and count(parameter)=1 and parameter[1][@type='java.io.File']]"
		[Register ("getAvailableSpaceInMB", "(Ljava/io/File;)J", "")]
		public static unsafe long GetAvailableSpaceInMB (global::Java.IO.File p0)
		{
			if (id_getAvailableSpaceInMB_Ljava_io_File_ == IntPtr.Zero)
				id_getAvailableSpaceInMB_Ljava_io_File_ = JNIEnv.GetStaticMethodID (class_ref, "getAvailableSpaceInMB", "(Ljava/io/File;)J");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			var __rm = JNIEnv.CallStaticLongMethod  (class_ref, id_getAvailableSpaceInMB_Ljava_io_File_, __args);
			return __rm;
		}

		static IntPtr id_getDeviceDefaultOrientation_Landroid_content_Context_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.base.system']/class[@name='SbSystemUtils']/method[@name='getDeviceDefaultOrientation' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("getDeviceDefaultOrientation", "(Landroid/content/Context;)I", "")]
		public static unsafe int GetDeviceDefaultOrientation (global::Android.Content.Context p0)
		{
			// Same caching pattern with a Context argument: one lookup, then every later call
			// reuses the stored ID.
			if (id_getDeviceDefaultOrientation_Landroid_content_Context_ == IntPtr.Zero)
				id_getDeviceDefaultOrientation_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "getDeviceDefaultOrientation", "(Landroid/content/Context;)I");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// The int is passed through exactly as the Java method returns it; its meaning is set
			// on the Java side.
			var __rm = JNIEnv.CallStaticIntMethod  (class_ref, id_getDeviceDefaultOrientation_Landroid_content_Context_, __args);
			return __rm;
		}

		static IntPtr id_getDisplayRotation_Landroid_content_Context_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.base.system']/class[@name='SbSystemUtils']/method[@name='getDisplayRotation' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("getDisplayRotation", "(Landroid/content/Context;)I", "")]
		public static unsafe int GetDisplayRotation (global::Android.Content.Context p0)
		{
			if (id_getDisplayRotation_Landroid_content_Context_ == IntPtr.Zero)
				id_getDisplayRotation_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "getDisplayRotation", "(Landroid/content/Context;)I");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			var __rm = JNIEnv.CallStaticIntMethod  (class_ref, id_getDisplayRotation_Landroid_content_Context_, __args);
			return __rm;
		}

		static IntPtr id_getDisplaySize_Landroid_content_Context_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.base.system']/class[@name='SbSystemUtils']/method[@name='getDisplaySize' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("getDisplaySize", "(Landroid/content/Context;)Landroid/graphics/Point;", "")]
		public static unsafe global::Android.Graphics.Point GetDisplaySize (global::Android.Content.Context p0)
		{
			if (id_getDisplaySize_Landroid_content_Context_ == IntPtr.Zero)
				id_getDisplaySize_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "getDisplaySize", "(Landroid/content/Context;)Landroid/graphics/Point;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// The Point comes back as a local reference, and TransferLocalRef makes the managed
			// Point take ownership of it and free it.
			var __rm = global::Java.Lang.Object.GetObject<global::Android.Graphics.Point> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getDisplaySize_Landroid_content_Context_, __args), JniHandleOwnership.TransferLocalRef);
			return __rm;
		}

		static IntPtr id_isDisplayLandscape_Landroid_content_Context_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.base.system']/class[@name='SbSystemUtils']/method[@name='isDisplayLandscape' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("isDisplayLandscape", "(Landroid/content/Context;)Z", "")]
		public static unsafe bool IsDisplayLandscape (global::Android.Content.Context p0)
		{
			if (id_isDisplayLandscape_Landroid_content_Context_ == IntPtr.Zero)
				id_isDisplayLandscape_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "isDisplayLandscape", "(Landroid/content/Context;)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// JNI returns a jboolean, which CallStaticBooleanMethod turns into a managed bool.
			var __rm = JNIEnv.CallStaticBooleanMethod  (class_ref, id_isDisplayLandscape_Landroid_content_Context_, __args);
			return __rm;
		}

		static IntPtr id_pxFromDp_Landroid_content_Context_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.base.system']/class[@name='SbSystemUtils']/method[@name='pxFromDp' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='int']]"
		[Register ("pxFromDp", "(Landroid/content/Context;I)I", "")]
		public static unsafe int PxFromDp (global::Android.Content.Context p0, int p1)
		{
			if (id_pxFromDp_Landroid_content_Context_I == IntPtr.Zero)
				id_pxFromDp_Landroid_content_Context_I = JNIEnv.GetStaticMethodID (class_ref, "pxFromDp", "(Landroid/content/Context;I)I");
			// Two slots in signature order: the Context first, then the dp int.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			// The Java method returns an int, so any fractional pixel value is settled in Java
			// before it arrives here.
			var __rm = JNIEnv.CallStaticIntMethod  (class_ref, id_pxFromDp_Landroid_content_Context_I, __args);
			return __rm;
		}

	}
}
