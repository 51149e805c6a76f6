/*
 * Connects the Java NativeHandle class to .NET so managed code can call its release(long) method
 * and Java can dispatch release back into a managed override. The class reference and the method
 * id are looked up on first use and cached in static fields. Calls from Java arrive through
 * n_Release_J, which finds the managed peer and calls the virtual Release.
 */
using System;
using Android.Runtime;

namespace EvsanixBarcodePicker.Android.Recognition {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='NativeHandle']"
	[global::Android.Runtime.Register ("com/evsanix/recognition/NativeHandle", DoNotGenerateAcw=true)]
	public class NativeHandle : global::Java.Lang.Object {

		/// <summary>
		/// Filled by the first JNIEnv.FindClass call made through class_ref, then reused.
		/// </summary>
		static IntPtr java_class_handle;
		internal new static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/evsanix/recognition/NativeHandle", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (NativeHandle); }
		}

		/// <summary>
		/// A Java object that owns a native resource; subclasses free it in their Release override.
		/// </summary>
		protected NativeHandle (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		static Delegate cb_release_J;
#pragma warning disable 0169
		/// <summary>
		/// The delegate is made once and kept in cb_release_J; the Register attribute on Release
		/// names this method as its callback source.
		/// </summary>
		static Delegate GetRelease_JHandler ()
		{
			if (cb_release_J == null)
				cb_release_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_Release_J);
			return cb_release_J;
		}

		static void n_Release_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			// DoNotTransfer: the incoming reference stays owned by the Java caller, and the
			// managed peer is only looked up.
			global::EvsanixBarcodePicker.Android.Recognition.NativeHandle __this = global::Java.Lang.Object.GetObject<global::EvsanixBarcodePicker.Android.Recognition.NativeHandle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Release (p0);
		}
#pragma warning restore 0169

		static IntPtr id_release_J;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='NativeHandle']/method[@name='release' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("release", "(J)V", "GetRelease_JHandler")]
		protected virtual unsafe void Release (long p0)
		{
			if (id_release_J == IntPtr.Zero)
				id_release_J = JNIEnv.GetMethodID (class_ref, "release", "(J)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);

			// An exact NativeHandle makes an ordinary virtual call. A managed subclass instead
			// gets a nonvirtual call to NativeHandle's own release, so base.Release from an
			// override does not dispatch back into that override.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_release_J, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "release", "(J)V"), __args);
		}

	}
}
