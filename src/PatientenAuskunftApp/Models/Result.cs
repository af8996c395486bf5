using System.Collections.Generic;

namespace PatientenAuskunftApp.Models
{
    /// <summary>
    /// A lab result as the server sends it in ResultInformation.Result.Raw.
    /// </summary>
    public class Result
    {
        public string Ident { get; set; }

        public List<ResultDocument> Documents { get; set; }
    }

    public class ResultDocument
    {
        /// <summary>
        /// The extension with its dot, e.g. ".pdf".
        /// </summary>
        public string FileExtension { get; set; }

        /// <summary>
        /// The file's bytes as Base64 text.
        /// </summary>
        public string FileContent { get; set; }
    }
}
