namespace ZalneNix
{
    public class DataMatrixFields
    {
        public string keysymbol;
        public string keyname;
    }





    /// <summary>
    /// Scan result handed to the hybrid web app; RefactoredData and the two flags say which form of
    /// the scanned value is carried.
    /// </summary>
    public class BarcodeFields
    {
        public string CustomerPartNumber;
        public string SupplierPartNumber;

        /* This will hold either the Serial Number or the UPCN 
           which needs to be sent back to the hybrid web app for 
           the product lookup display.
        */
        public string SerialNumber;

        public string UnitModelNumber;

        public string RefactoredData;
        public bool IsRebaccaBarcode;
        public bool IsRawData;
    }




    /// <summary>
    /// Pairs a scanned raw value with its reworked form.
    /// </summary>
    public class NoRawDataList
    {
        public string rawData;
        public string refactoredData;
    }
}
