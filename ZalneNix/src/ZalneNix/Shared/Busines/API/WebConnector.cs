using System;
using System.Net.Http;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;
using TelriRa.Shared;
using ZalneNix.Shared.Processor.Logger;

namespace ZalneNix.Shared.Busines.API
{
    /// <summary>
    /// Calls to the portal's web services.
    /// </summary>
    public static class WebConnector
    {
        /// <summary>
        /// Path of the nearest-lead service on the portal; the user goes in the query string.
        /// </summary>
        public const string NearestLeadApi = "/rest/v2/zalnenix/leadservice/nearest-lead";

        static readonly HttpClient httpClient = new HttpClient();

        /// <summary>
        /// Posts the user's position to the portal at domain (no trailing slash), which finds the
        /// nearest lead for them. Failures are logged, not thrown.
        /// </summary>
        public static async Task NearestLead(string userName, string lat, string lng, string domain)
        {
            try
            {
                var locationInfo = new LocationInfo
                {
                    Latitude = lat,
                    Longitude = lng
                };
                string url = domain + NearestLeadApi + "?userId=" + Uri.EscapeDataString(userName ?? string.Empty);
                var content = new StringContent(JsonSerializer.Serialize(locationInfo), Encoding.UTF8, "application/json");
                HttpResponseMessage response = await httpClient.PostAsync(url, content);
                response.EnsureSuccessStatusCode();
                Logger.LogInformation(ZalneNixConstants.SystemType.Android, "Nearest lead sent for " + userName);
            }
            catch (Exception ex)
            {
                Logger.LogError(ZalneNixConstants.SystemType.Android, ex);
            }
        }
    }
}
