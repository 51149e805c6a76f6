/*
 * A plain data holder for a serial-number mask and plant. The build year, month and week positions
 * and lengths are strings, so callers must parse them before slicing.
 */
namespace ZalneNix.Shared
{
    public class SerialNumberMask
    {
        public string Mask { get; set; }

        public string Plant { get; set; }


        public string Plnt { get; set; }


        public string PlantType { get; set; }


        public string BuildYearStartPos { get; set; }


        public string BuildYearLength { get; set; }


        public string BuildMonthStartPos { get; set; }


        public string BuildMonthLength { get; set; }


        public string BuildWeekStartPos { get; set; }


        public string BuildWeekLength { get; set; }
    }
}
