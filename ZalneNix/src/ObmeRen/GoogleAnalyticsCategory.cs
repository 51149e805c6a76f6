/*
 * Supplies fixed event category names for GoogleAnalyticsHelper.Track_App_Event; each is a static
 * read-only property returning the same literal.
 */
namespace ObmeRen
{
    /// <summary>
    /// A struct with only static members, so its instances carry no data.
    /// </summary>
    public struct GoogleAnalyticsCategory
    {
        public static string UrlLoading
        {
            get { return "URLLoading"; }
        }

        public static string BarcodeScanner{
            get { return "BarcodeScanner"; }
        }

		public static string RebaccaBarcode
		{
			get { return "RebaccaBarcode"; }
		}

        public static string GeoLocation
        {
            get { return "GeoLocation"; }
        }

    }
}
