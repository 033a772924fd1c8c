/*
 * WCF message contract that carries a project's identifier, code and name as headers the receiver
 * must understand, with no body.
 */
using System.ServiceModel;

namespace peldavik.BA.ExcelUpload.Interface
{
    [MessageContract]
    public class ExcelProjectMessage
    {
        [MessageHeader(MustUnderstand = true)]
        public string Id;

        [MessageHeader(MustUnderstand = true)]
        public string Code;

        [MessageHeader(MustUnderstand = true)]
        public string Name;
    }
}
