/*
 * Streamed upload request that carries project, directory, file name, user and project code as
 * mandatory headers, with the file content as the body.
 */
using System.IO;
using System.ServiceModel;

namespace peldavik.BA.ExcelUpload.Interface
{
    [MessageContract]
    public class FileTransferMessage
    {
        [MessageHeader(MustUnderstand = true)]
        public string ProjectId;

        [MessageHeader(MustUnderstand = true)]
        public string Directory;

        [MessageHeader(MustUnderstand = true)]
        public string FileName;

        [MessageHeader(MustUnderstand = true)]
        public string UserCode;

        [MessageHeader(MustUnderstand = true)]
        public string ProjectCode;

        /// <summary>
        /// WCF streaming needs the Stream to be the only body member, so every other value travels
        /// as a header.
        /// </summary>
        [MessageBodyMember(Order = 1)]
        public Stream FileData;
    }
}
