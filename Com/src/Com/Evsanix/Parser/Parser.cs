/*
 * Wraps the Java class com/evsanix/parser/Parser, which derives from NativeHandle. A Parser is
 * built from a RecognitionContext and an int, then given either a byte array or a string. Both
 * calls go to the Java parser and return its ParserResult as a managed wrapper. Release overrides
 * the NativeHandle hook and forwards its long argument to the Java release method.
 */
using System;
using EvsanixBarcodePicker.Android;
using EvsanixBarcodePicker.Android.Recognition;
using Android.Runtime;

namespace Com.Evsanix.Parser {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.parser']/class[@name='Parser']"
	[global::Android.Runtime.Register ("com/evsanix/parser/Parser", DoNotGenerateAcw=true)]
	public sealed class Parser : global::EvsanixBarcodePicker.Android.Recognition.NativeHandle {

		static IntPtr java_class_handle;
		internal new static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/evsanix/parser/Parser", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Parser); }
		}

		/// <summary>
		/// The runtime uses this when a Java Parser reaches managed code; it adopts the given
		/// reference instead of creating a new Java object.
		/// </summary>
		internal Parser (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor_Lcom_evsanix_recognition_RecognitionContext_I;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.evsanix.parser']/class[@name='Parser']/constructor[@name='Parser' and count(parameter)=2 and parameter[1][@type='com.evsanix.recognition.RecognitionContext'] and parameter[2][@type='int']]"
		[Register (".ctor", "(Lcom/evsanix/recognition/RecognitionContext;I)V", "")]
		public unsafe Parser (global::EvsanixBarcodePicker.Android.Recognition.RecognitionContext p0, int p1)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// Both arguments go into a stack-allocated JValue array in the order of the Java
			// constructor signature; the array lives only for this call.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			try {
				if (GetType () != typeof (Parser)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(Lcom/evsanix/recognition/RecognitionContext;I)V", __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Lcom/evsanix/recognition/RecognitionContext;I)V", __args);
					return;
				}

				if (id_ctor_Lcom_evsanix_recognition_RecognitionContext_I == IntPtr.Zero)
					id_ctor_Lcom_evsanix_recognition_RecognitionContext_I = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/evsanix/recognition/RecognitionContext;I)V");
				// Creation happens in two steps. SetHandle stores the handle before
				// FinishCreateInstance runs the Java constructor, so any call back into managed
				// code during that constructor can already find this peer.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_evsanix_recognition_RecognitionContext_I, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_evsanix_recognition_RecognitionContext_I, __args);
			} finally {
			}
		}

		static IntPtr id_parseRawData_arrayB;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.parser']/class[@name='Parser']/method[@name='parseRawData' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("parseRawData", "([B)Lcom/evsanix/parser/ParserResult;", "")]
		public unsafe global::Com.Evsanix.Parser.ParserResult ParseRawData (byte[] p0)
		{
			if (id_parseRawData_arrayB == IntPtr.Zero)
				id_parseRawData_arrayB = JNIEnv.GetMethodID (class_ref, "parseRawData", "([B)Lcom/evsanix/parser/ParserResult;");
			// NewArray copies the managed bytes into a new Java byte[] held as a local reference.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				var __rm = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Parser.ParserResult> (JNIEnv.CallObjectMethod  (Handle, id_parseRawData_arrayB, __args), JniHandleOwnership.TransferLocalRef);
				return __rm;
			} finally {
				// After the call, any changes the Java method made to the array are copied back
				// into p0, and the local reference is freed; both steps are skipped when p0 is
				// null.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		static IntPtr id_parseString_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.parser']/class[@name='Parser']/method[@name='parseString' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("parseString", "(Ljava/lang/String;)Lcom/evsanix/parser/ParserResult;", "")]
		public unsafe global::Com.Evsanix.Parser.ParserResult ParseString (string p0)
		{
			if (id_parseString_Ljava_lang_String_ == IntPtr.Zero)
				id_parseString_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "parseString", "(Ljava/lang/String;)Lcom/evsanix/parser/ParserResult;");
			// The Java string is a local reference, so it is deleted in finally even when the call
			// throws, which keeps repeated parsing from piling up local references.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				var __rm = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Parser.ParserResult> (JNIEnv.CallObjectMethod  (Handle, id_parseString_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static IntPtr id_release_J;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.parser']/class[@name='Parser']/method[@name='release' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("release", "(J)V", "")]
		protected override unsafe void Release (long p0)
		{
			if (id_release_J == IntPtr.Zero)
				id_release_J = JNIEnv.GetMethodID (class_ref, "release", "(J)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// The method ID is looked up on the Parser class itself, so this runs the Java release
			// with p0 passed through unchanged.
			JNIEnv.CallVoidMethod  (Handle, id_release_J, __args);
		}

	}
}
