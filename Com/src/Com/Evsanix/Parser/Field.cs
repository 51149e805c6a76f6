/*
 * Wraps the Java class com/evsanix/parser/Field, giving managed code three read-only values: a
 * name, a parsed object and the raw string. Each getter caches its JNI method ID on first use,
 * calls the Java getter and turns the returned local reference into a managed string or object.
 * The n_ methods and their Get...Handler factories work in the other direction. When Java calls
 * getName, getParsed or getRawString on an object whose managed peer subclasses Field, they find
 * that peer and return its overridden property. The only constructor takes a handle, so each
 * instance wraps an existing Java object.
 */
using System;
using EvsanixBarcodePicker.Android;
using EvsanixBarcodePicker.Android.Recognition;
using Android.Runtime;

namespace Com.Evsanix.Parser {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.parser']/class[@name='Field']"
	[global::Android.Runtime.Register ("com/evsanix/parser/Field", DoNotGenerateAcw=true)]
	public class Field : global::Java.Lang.Object {

		static IntPtr java_class_handle;
		internal new static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/evsanix/parser/Field", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Field); }
		}

		protected Field (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Cached delegate for the getName callback; GetGetNameHandler creates it once and reuses
		/// it for every later request.
		/// </summary>
		static Delegate cb_getName;
#pragma warning disable 0169
		static Delegate GetGetNameHandler ()
		{
			if (cb_getName == null)
				cb_getName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetName);
			return cb_getName;
		}

		/// <summary>
		/// native__this is borrowed from the calling Java frame, so DoNotTransfer leaves its
		/// lifetime to Java; the new Java string goes back as a local reference for Java to own.
		/// </summary>
		static IntPtr n_GetName (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evsanix.Parser.Field __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Parser.Field> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Name);
		}
#pragma warning restore 0169

		static IntPtr id_getName;
		public virtual unsafe string Name {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.parser']/class[@name='Field']/method[@name='getName' and count(parameter)=0]"
			[Register ("getName", "()Ljava/lang/String;", "GetGetNameHandler")]
			get {
				if (id_getName == IntPtr.Zero)
					id_getName = JNIEnv.GetMethodID (class_ref, "getName", "()Ljava/lang/String;");

				// When the object is exactly Field, a virtual Java call is correct. For a managed
				// subclass, a virtual call could come back into the subclass override through
				// n_GetName and recurse, so the Java class's own getName is called non-virtually
				// instead.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getName), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getName", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getParsed;
#pragma warning disable 0169
		static Delegate GetGetParsedHandler ()
		{
			if (cb_getParsed == null)
				cb_getParsed = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetParsed);
			return cb_getParsed;
		}

		static IntPtr n_GetParsed (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evsanix.Parser.Field __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Parser.Field> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle hands Java a new local reference to the result of the managed
			// override.
			return JNIEnv.ToLocalJniHandle (__this.Parsed);
		}
#pragma warning restore 0169

		static IntPtr id_getParsed;
		public virtual unsafe global::Java.Lang.Object Parsed {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.parser']/class[@name='Field']/method[@name='getParsed' and count(parameter)=0]"
			[Register ("getParsed", "()Ljava/lang/Object;", "GetGetParsedHandler")]
			get {
				if (id_getParsed == IntPtr.Zero)
					id_getParsed = JNIEnv.GetMethodID (class_ref, "getParsed", "()Ljava/lang/Object;");

				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod  (Handle, id_getParsed), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getParsed", "()Ljava/lang/Object;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getRawString;
#pragma warning disable 0169
		static Delegate GetGetRawStringHandler ()
		{
			if (cb_getRawString == null)
				cb_getRawString = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetRawString);
			return cb_getRawString;
		}

		static IntPtr n_GetRawString (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evsanix.Parser.Field __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Parser.Field> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.RawString);
		}
#pragma warning restore 0169

		static IntPtr id_getRawString;
		public virtual unsafe string RawString {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.parser']/class[@name='Field']/method[@name='getRawString' and count(parameter)=0]"
			[Register ("getRawString", "()Ljava/lang/String;", "GetGetRawStringHandler")]
			get {
				if (id_getRawString == IntPtr.Zero)
					id_getRawString = JNIEnv.GetMethodID (class_ref, "getRawString", "()Ljava/lang/String;");

				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getRawString), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getRawString", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
		}

	}
}
