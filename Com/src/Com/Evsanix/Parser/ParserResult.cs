using System;
using Android.Runtime;

namespace Com.Evsanix.Parser {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.parser']/class[@name='ParserResult']"
	[global::Android.Runtime.Register ("com/evsanix/parser/ParserResult", DoNotGenerateAcw=true)]
	public sealed class ParserResult : global::Java.Lang.Object {

		static IntPtr java_class_handle;
		internal new static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/evsanix/parser/ParserResult", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ParserResult); }
		}

		internal ParserResult (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		static IntPtr id_getFields;
		/// <summary>
		/// The fields in the order the payload holds them; each call copies the Java array into a new
		/// managed array of Field wrappers.
		/// </summary>
		public unsafe global::Com.Evsanix.Parser.Field[] Fields {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.parser']/class[@name='ParserResult']/method[@name='getFields' and count(parameter)=0]"
			[Register ("getFields", "()[Lcom/evsanix/parser/Field;", "")]
			get {
				if (id_getFields == IntPtr.Zero)
					id_getFields = JNIEnv.GetMethodID (class_ref, "getFields", "()[Lcom/evsanix/parser/Field;");
				return (global::Com.Evsanix.Parser.Field[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_getFields), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Evsanix.Parser.Field));
			}
		}

	}
}
