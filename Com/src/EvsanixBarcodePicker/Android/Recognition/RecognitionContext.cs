/*
 * Wraps the Java RecognitionContext class so .NET code can build one from an Android Context. The
 * public constructor creates the Java object through JNI and takes ownership of its handle, while
 * the protected one wraps a Java reference that already exists.
 */
using System;
using Android.Runtime;

namespace EvsanixBarcodePicker.Android.Recognition {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='RecognitionContext']"
	[global::Android.Runtime.Register ("com/evsanix/recognition/RecognitionContext", DoNotGenerateAcw=true)]
	public class RecognitionContext : global::Java.Lang.Object {

		static IntPtr java_class_handle;
		internal new static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/evsanix/recognition/RecognitionContext", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (RecognitionContext); }
		}

		protected RecognitionContext (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Method id of the Java constructor that takes a Context; looked up on first use and then
		/// reused.
		/// </summary>
		static IntPtr id_ctor_Landroid_content_Context_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='RecognitionContext']/constructor[@name='RecognitionContext' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe RecognitionContext (global::Android.Content.Context p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle here means the Java object already exists for this peer, so a
			// second one is not created.
			if (Handle != IntPtr.Zero)
				return;

			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			try {
				// A managed subclass is created from its own Java type with the same constructor
				// signature; RecognitionContext itself uses class_ref and the cached id below.
				if (GetType () != typeof (RecognitionContext)) {
					// TransferLocalRef: the wrapper takes over the local reference returned by
					// StartCreateInstance.
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;)V", __args);
					return;
				}

				if (id_ctor_Landroid_content_Context_ == IntPtr.Zero)
					id_ctor_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;)V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_, __args);
			} finally {
			}
		}

	}
}
