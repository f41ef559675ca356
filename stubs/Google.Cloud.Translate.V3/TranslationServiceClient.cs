// Stand-in for Google.Cloud.Translate.V3: the client, its builder and the text request and
// response the code uses. No translation service can be reached, so every request fails the
// way an unreachable service does, and callers take their own fallback.
using System;
using System.Collections.Generic;

namespace Google.Cloud.Translate.V3
{
    public sealed class TranslationServiceClientBuilder
    {
        public string JsonCredentials { get; set; }

        public TranslationServiceClient Build()
        {
            return new TranslationServiceClient();
        }
    }

    public class TranslationServiceClient
    {
        internal TranslationServiceClient()
        {
        }

        public virtual TranslateTextResponse TranslateText(TranslateTextRequest request)
        {
            if (request == null)
            {
                throw new ArgumentNullException(nameof(request));
            }
            throw new InvalidOperationException("The translation service is not available: cannot translate to '"
                + request.TargetLanguageCode + "'.");
        }
    }

    public sealed class TranslateTextRequest
    {
        public List<string> Contents { get; } = new List<string>();
        public string MimeType { get; set; }
        public string TargetLanguageCode { get; set; }
        public string Parent { get; set; }
    }

    public sealed class TranslateTextResponse
    {
        public List<Translation> Translations { get; } = new List<Translation>();
    }

    public sealed class Translation
    {
        public string TranslatedText { get; set; }
    }
}
