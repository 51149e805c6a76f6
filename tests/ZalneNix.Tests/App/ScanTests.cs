/*
 * Drives the barcode scan links. Each link asks for the camera, opens the scanner screen and, once
 * a code is shown, hands it to the page as a script call, a search URL or a form field value.
 * OpenScanner refuses the start-up location prompt first, so the next Allow or Deny answers the
 * camera prompt. Cancelling, a refused camera and the flash button are checked as well.
 */
using Stubs;
using Xunit;

namespace ZalneNix.Tests.App
{
    public class ScanTests : DeviceTest
    {
        const string Home = "https://m.prodportal.example";

        /// <summary>Starts the app, refuses the location prompt and opens the scan link.</summary>
        void OpenScanner(string link)
        {
            Start();
            // Waiting for the location request makes sure this Deny answers that prompt and not
            // the camera prompt raised later.
            WaitFor("ACCESS_COARSE_LOCATION requested");
            Device.Deny();
            Device.Open(link);
        }

        [Fact]
        public void Scan_AfterTheCameraPermission_HandsTheCodeToThePage()
        {
            OpenScanner("scan:");
            Device.Allow();
            Device.Scan("0123456789");
            WaitFor("barcodeScanResult");
            // The plain scan link sends the whole code as both the serial number and the
            // refactored data, with IsRawData true. Its final argument is false, while scanqo ends
            // the same call with true.
            AssertInOrder("[permission] android.permission.CAMERA requested", "[activity] start BarcodeScannerActivity",
                "[camera] shown 0123456789", "[activity] finish BarcodeScannerActivity",
                "[script] barcodeScanResult({\"CustomerPartNumber\":null,\"SupplierPartNumber\":null,\"SerialNumber\":\"0123456789\"," +
                "\"UnitModelNumber\":null,\"RefactoredData\":\"0123456789\",\"IsRebaccaBarcode\":false,\"IsRawData\":true},false);");
        }

        // Each scan link asks the camera under its own request code (214, 220, 401, 402) and restarts after the grant.
        [Theory]
        [InlineData("scansn_pdp:", "[webview] load " + Home + "/search/?serialORUpcNumber=0123456789")]
        [InlineData("scanqo:", "\"RefactoredData\":\"0123456789\",\"IsRebaccaBarcode\":false,\"IsRawData\":true},true);")]
        [InlineData("scanocs_serial:", "getElementById(\"edit-lead_installed-equipment-serial0\");if(field){field.value=\"0123456789\"")]
        [InlineData("scanocs_catalog:", "getElementById(\"edit-lead_installed-equipment-catalog0\");if(field){field.value=\"0123456789\"")]
        public void ScanLinks_HandTheCodeToTheirPageOrField(string link, string handed)
        {
            OpenScanner(link);
            Device.Allow();
            Device.Scan("0123456789");
            WaitFor(handed);
            AssertInOrder("[permission] android.permission.CAMERA requested", "[camera] shown 0123456789", handed);
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void CancelOrARefusedCamera_HandsNothingToThePage(bool allow)
        {
            OpenScanner("scan:");
            if (allow)
            {
                Device.Allow();
                Device.Tap("cancel_picture");
            }
            else
                Device.Deny();
            // A code can be shown even with no scanner running. The log line proves the test got
            // this far, while no result is handed to the page.
            Device.Scan("1");
            Device.Wait(0.5);
            Assert.Contains("[camera] shown 1 (no camera running)", Events);
            Assert.DoesNotContain("barcodeScanResult", Events);
            // The scanner screen starts only when the camera is allowed; a refusal never opens it.
            Assert.Equal(allow, Events.Contains("[activity] start BarcodeScannerActivity"));
        }

        [Fact]
        public void Flash_TogglesTheTorch()
        {
            OpenScanner("scan:");
            Device.Allow();
            Device.Tap("flash_picture");
            // The second tap turns the torch back off.
            Device.Tap("flash_picture");
            AssertInOrder("[activity] start BarcodeScannerActivity", "[camera] flash torch", "[camera] flash off");
        }
    }
}
