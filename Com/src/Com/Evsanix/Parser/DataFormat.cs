/*
 * Exposes three static int constants of the Java class com/evsanix/parser/DataFormat to managed
 * code, plus a parameterless constructor. Each constant property looks up its JNI field ID once
 * and caches it in a static IntPtr. After that, every get reads the current value from the Java
 * class, so no value is copied into a managed field. All lookups go through class_ref, which finds
 * and caches the Java class handle on first use.
 */
using System;
using EvsanixBarcodePicker.Android;
using EvsanixBarcodePicker.Android.Recognition;
using Android.Runtime;

namespace Com.Evsanix.Parser {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.parser']/class[@name='DataFormat']"
	[global::Android.Runtime.Register ("com/evsanix/parser/DataFormat", DoNotGenerateAcw=true)]
	public sealed class DataFormat : global::Java.Lang.Object {

		/// <summary>
		/// Cached JNI field ID for DLID; IntPtr.Zero means it has not been looked up yet.
		/// </summary>
		static IntPtr DLID_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.parser']/class[@name='DataFormat']/field[@name='DLID']"
		[Register ("DLID")]
		public static int Dlid {
			get {
				// The "I" signature tells JNI that the field is a Java int, so it must match the
				// Java declaration for the lookup to succeed.
				if (DLID_jfieldId == IntPtr.Zero)
					DLID_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DLID", "I");
				// The value is read on each access rather than cached, so the getter always
				// reports the Java-side value.
				return JNIEnv.GetStaticIntField  (class_ref, DLID_jfieldId);
			}
		}

		static IntPtr GS1AI_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.parser']/class[@name='DataFormat']/field[@name='GS1AI']"
		[Register ("GS1AI")]
		public static int Gs1ai {
			get {
				if (GS1AI_jfieldId == IntPtr.Zero)
					GS1AI_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "GS1AI", "I");
				return JNIEnv.GetStaticIntField  (class_ref, GS1AI_jfieldId);
			}
		}

		static IntPtr HIBC_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.parser']/class[@name='DataFormat']/field[@name='HIBC']"
		[Register ("HIBC")]
		public static int Hibc {
			get {
				if (HIBC_jfieldId == IntPtr.Zero)
					HIBC_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "HIBC", "I");
				return JNIEnv.GetStaticIntField  (class_ref, HIBC_jfieldId);
			}
		}

		static IntPtr java_class_handle;
		internal new static IntPtr class_ref {
			get {
				// FindClass stores the resolved class in java_class_handle through the ref
				// argument, so only the first access searches for the class.
				return JNIEnv.FindClass ("com/evsanix/parser/DataFormat", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (DataFormat); }
		}

		internal DataFormat (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.evsanix.parser']/class[@name='DataFormat']/constructor[@name='DataFormat' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public DataFormat ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already set when this peer was created for an existing Java object; in
			// that case no new Java instance is made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				if (GetType () != typeof (DataFormat)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

	}
}
