using System;
using System.Net;

namespace PatientenAuskunftApp.Api
{
    /// <summary>
    /// How the lab assesses a result; it picks the result page's icon.
    /// </summary>
    public enum ResultAssessment
    {
        Unknown,
        Negative,
        Positive
    }

    /// <summary>
    /// What the result page shows of a result.
    /// </summary>
    public class ResultDisplay
    {
        public string State { get; set; }

        public string Header { get; set; }

        public ResultAssessment Assessment { get; set; }

        public string Text { get; set; }
    }

    public class ResultContent
    {
        /// <summary>
        /// The result's JSON, read as Models.Result.
        /// </summary>
        public string Raw { get; set; }
    }

    /// <summary>
    /// The server's answer for a final result.
    /// </summary>
    public class ResultInformation
    {
        public ResultDisplay Display { get; set; }

        public ResultContent Result { get; set; }
    }

    /// <summary>
    /// The error body the server sends with a failing status (RFC 7807).
    /// </summary>
    public class ProblemDetails
    {
    }

    public class ApiException : Exception
    {
        public ApiException(string message, int statusCode) : base(message)
        {
            StatusCode = statusCode;
        }

        public int StatusCode { get; }
    }

    public class ApiException<TResult> : ApiException
    {
        public ApiException(string message, int statusCode, TResult result) : base(message, statusCode)
        {
            Result = result;
        }

        public TResult Result { get; }
    }

    /// <summary>
    /// Result is a ResultInformation when State is OK, else the ApiException of that status.
    /// </summary>
    public class ApiResponseModel
    {
        public object Result { get; set; }

        public HttpStatusCode State { get; set; }
    }
}
