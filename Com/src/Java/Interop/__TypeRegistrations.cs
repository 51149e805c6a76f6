/*
 * Tells the Android runtime which managed type to use for each Java class in four Java packages.
 * RegisterPackages gives TypeManager the package prefixes and, at the same index, the lookup
 * function for each one. When the runtime needs the managed type for a Java class in one of those
 * packages, it calls that function. The function builds its mapping table on first use and
 * resolves the matching managed type name through Lookup.
 */
using System;
using System.Linq;
using Android.Runtime;

namespace Java.Interop {
	internal class __TypeRegistrations {

		/// <summary>
		/// Each table stays null until its lookup function first runs, so a package that is never
		/// queried allocates nothing.
		/// </summary>
		static string[] package_com_evsanix_barcodepicker_mappings;
		static string[] package_com_evsanix_barcodepicker_ocr_mappings;
		static string[] package_com_evsanix_base_system_mappings;
		static string[] package_com_evsanix_recognition_mappings;

		public static void RegisterPackages ()
		{
			// The two arrays are parallel: the function at index i serves the prefix at index i,
			// so a new package must be added to both arrays in the same position.
			TypeManager.RegisterPackages(
					new string[]{"com/evsanix/barcodepicker", "com/evsanix/barcodepicker/ocr", "com/evsanix/base/system", "com/evsanix/recognition"},
					new Converter<string, Type>[]{lookup_com_evsanix_barcodepicker_package, lookup_com_evsanix_barcodepicker_ocr_package, lookup_com_evsanix_base_system_package, lookup_com_evsanix_recognition_package});
		}

		static Type Lookup (string[] mappings, string javaType)
		{
			// LookupTypeMapping gives the managed name for a matching entry, or null; for example,
			// "com/evsanix/base/system/SbSystemUtils" gives "Evsanix.BaseSys.SbSystemUtils".
			var t = TypeManager.LookupTypeMapping (mappings, javaType);
			// Type.GetType also returns null when the name does not resolve to a type, so an
			// unknown Java class ends as null in both cases rather than as an exception.
			return t != null ? Type.GetType (t) : null;
		}

		static Type lookup_com_evsanix_barcodepicker_package (string klass)
		{
			if (package_com_evsanix_barcodepicker_mappings == null) {
				// Each entry reads javaName:managedName; the Java side uses slashes and the
				// managed side uses dots. The runtime binary-searches the entries, so they stay in
				// ordinal order of their Java names.
				package_com_evsanix_barcodepicker_mappings = new string[]{
					"com/evsanix/barcodepicker/BarcodePicker:EvsanixBarcodePicker.Android.BarcodePicker",
					"com/evsanix/barcodepicker/BarcodePickerActivity:EvsanixBarcodePicker.Android.BarcodePickerActivity",
					"com/evsanix/barcodepicker/BarcodePickerExternalActivity:EvsanixBarcodePicker.Android.BarcodePickerExternalActivity",
					"com/evsanix/barcodepicker/EvsanixLicense:EvsanixBarcodePicker.Android.EvsanixLicense",
					"com/evsanix/barcodepicker/ListenerList:EvsanixBarcodePicker.Android.ListenerList",
					"com/evsanix/barcodepicker/ScanAreaSettings:EvsanixBarcodePicker.Android.ScanAreaSettings",
					"com/evsanix/barcodepicker/ScanOverlay:EvsanixBarcodePicker.Android.ScanOverlay",
					"com/evsanix/barcodepicker/ScanSettings:EvsanixBarcodePicker.Android.ScanSettings",
				};
			}
			// klass is the full slash-separated Java name, such as
			// "com/evsanix/barcodepicker/ScanSettings", and it is matched against the part before
			// the colon.
			return Lookup (package_com_evsanix_barcodepicker_mappings, klass);
		}

		static Type lookup_com_evsanix_barcodepicker_ocr_package (string klass)
		{
			// The first call fills the table; if two threads race here, both build identical
			// arrays, and either one may be kept.
			if (package_com_evsanix_barcodepicker_ocr_mappings == null) {
				package_com_evsanix_barcodepicker_ocr_mappings = new string[]{
					"com/evsanix/barcodepicker/ocr/CharacterSet:EvsanixBarcodePicker.Android.Ocr.CharacterSet",
					"com/evsanix/barcodepicker/ocr/RecognizedText:EvsanixBarcodePicker.Android.Ocr.RecognizedText",
					"com/evsanix/barcodepicker/ocr/TextRecognitionSettings:EvsanixBarcodePicker.Android.Ocr.TextRecognitionSettings",
				};
			}
			return Lookup (package_com_evsanix_barcodepicker_ocr_mappings, klass);
		}

		static Type lookup_com_evsanix_base_system_package (string klass)
		{
			if (package_com_evsanix_base_system_mappings == null) {
				package_com_evsanix_base_system_mappings = new string[]{
					"com/evsanix/base/system/SbResourceUtils:Evsanix.BaseSys.SbResourceUtils",
					"com/evsanix/base/system/SbSystemUtils:Evsanix.BaseSys.SbSystemUtils",
				};
			}
			return Lookup (package_com_evsanix_base_system_mappings, klass);
		}

		static Type lookup_com_evsanix_recognition_package (string klass)
		{
			if (package_com_evsanix_recognition_mappings == null) {
				// The same ordering rule applies here: "BarcodeScannerSession" comes before
				// "BarcodeScannerSession$WeakBarcodeReference" because a prefix sorts first. Both
				// come before "BarcodeScannerSettings", since after the shared "BarcodeScannerSe"
				// the letter 's' comes before 't'.
				package_com_evsanix_recognition_mappings = new string[]{
					"com/evsanix/recognition/Barcode:EvsanixBarcodePicker.Android.Recognition.Barcode",
					"com/evsanix/recognition/BarcodeScanner:EvsanixBarcodePicker.Android.Recognition.BarcodeScanner",
					"com/evsanix/recognition/BarcodeScannerSession:EvsanixBarcodePicker.Android.Recognition.BarcodeScannerSession",
					"com/evsanix/recognition/BarcodeScannerSession$WeakBarcodeReference:EvsanixBarcodePicker.Android.Recognition.BarcodeScannerSession/WeakBarcodeReference",
					"com/evsanix/recognition/BarcodeScannerSettings:EvsanixBarcodePicker.Android.Recognition.BarcodeScannerSettings",
					"com/evsanix/recognition/ContextStatusException:EvsanixBarcodePicker.Android.Recognition.ContextStatusException",
					"com/evsanix/recognition/ImageDescription:EvsanixBarcodePicker.Android.Recognition.ImageDescription",
					"com/evsanix/recognition/Native:EvsanixBarcodePicker.Android.Recognition.Native",
					"com/evsanix/recognition/NativeHandle:EvsanixBarcodePicker.Android.Recognition.NativeHandle",
					"com/evsanix/recognition/NativeObjectTrackerCallback:EvsanixBarcodePicker.Android.Recognition.NativeObjectTrackerCallback",
					"com/evsanix/recognition/ObjectTracker:EvsanixBarcodePicker.Android.Recognition.ObjectTracker",
					"com/evsanix/recognition/Quadrilateral:EvsanixBarcodePicker.Android.Recognition.Quadrilateral",
					"com/evsanix/recognition/RecognitionContext:EvsanixBarcodePicker.Android.Recognition.RecognitionContext",
					"com/evsanix/recognition/SymbologySettings:EvsanixBarcodePicker.Android.Recognition.SymbologySettings",
					"com/evsanix/recognition/TrackedBarcode:EvsanixBarcodePicker.Android.Recognition.TrackedBarcode",
					"com/evsanix/recognition/TrackedObject:EvsanixBarcodePicker.Android.Recognition.TrackedObject",
				};
			}
			return Lookup (package_com_evsanix_recognition_mappings, klass);
		}
	}
}
