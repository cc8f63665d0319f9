// Stand-in for Aspose.Email's licence class (the commercial library is not used here).
// It accepts no licence: SetLicense always refuses.
using System;
using System.IO;

namespace Aspose.Email
{
    public class License
    {
        public void SetLicense(Stream stream)
        {
            throw new InvalidOperationException("No licence can be set on the Aspose.Email stand-in.");
        }
    }
}
