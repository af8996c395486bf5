using System;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;
using PatientenAuskunftApp.Models;

namespace PatientenAuskunftApp.Api
{
    /// <summary>
    /// The client of the lab's results server.
    /// </summary>
    public static class APIController
    {
        private static readonly HttpClient Client = new HttpClient();

        /// <summary>
        /// The results server's address; by default the server on this machine.
        /// </summary>
        public static string BaseAddress { get; set; } = "http://127.0.0.1:5080/";

        /// <summary>
        /// Asks for the result of the patient's code. A server that does not answer throws.
        /// </summary>
        public static async Task<ApiResponseModel> GetAsync(Patient patient)
        {
            var uri = new Uri(new Uri(BaseAddress), "api/results/" + Uri.EscapeDataString(patient.Code) +
                "?lastname=" + Uri.EscapeDataString(patient.Lastname) +
                "&dateOfBirth=" + patient.DateOfBirth);

            using (var response = await Client.GetAsync(uri).ConfigureAwait(false))
            {
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    return new ApiResponseModel
                    {
                        Result = JsonConvert.DeserializeObject<ResultInformation>(await response.Content.ReadAsStringAsync().ConfigureAwait(false)),
                        State = HttpStatusCode.OK
                    };
                }

                return new ApiResponseModel
                {
                    Result = new ApiException<ProblemDetails>(response.ReasonPhrase, (int)response.StatusCode, null),
                    State = response.StatusCode
                };
            }
        }
    }
}
