/*
 * Message contract that describes one stored file by identifier, file name, creating user,
 * creation time and message text, each sent as a mandatory header.
 */
using System;
using System.ServiceModel;

namespace peldavik.BA.ExcelUpload.Interface
{
    [MessageContract]
    public class FileItemMessage
    {
        [MessageHeader(MustUnderstand = true)]
        public string Id;

        [MessageHeader(MustUnderstand = true)]
        public string FileName;

        [MessageHeader(MustUnderstand = true)]
        public string CreateUserName;
        
        [MessageHeader(MustUnderstand = true)]
        public DateTime CreateDate;

        [MessageHeader(MustUnderstand = true)]
        public string Message;
    }
}
