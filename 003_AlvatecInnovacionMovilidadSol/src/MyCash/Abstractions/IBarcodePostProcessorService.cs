/*
 * Declares one synchronous call that returns a processed barcode from a country name, a pattern
 * and the raw barcode.
 */
namespace Alvatec.Innovacion.Movilidad.Sol.MyCash.Abstractions
{
    public interface IBarcodePostProcessorService
    {
        string GetProcessedBarcode(string countryName, string pattern, string barcode);
    }
}
