/*
 * Round-trips one 70,000-byte random upload through an in-process streamed service, then checks
 * listing, download and deletion.
 */
using System;
using System.IO;
using System.ServiceModel;
using Xunit;

namespace peldavik.BA.ExcelUpload.Interface.Tests
{
    public class TransferTests
    {
        [Fact]
        public void UploadIsListedDownloadedAndDeleted()
        {
            var data = new byte[70000];
            new Random().NextBytes(data);
            // Disposing the host at the end of the block closes its endpoint; port 8734 keeps it
            // apart from the example's 8733.
            using (var host = new ServiceHost(new MemoryTransfer()))
            {
                // The 1 << 20 limit is 1,048,576 bytes, above the 70,000-byte payload.
                var binding = new BasicHttpBinding { TransferMode = TransferMode.Streamed, MaxReceivedMessageSize = 1 << 20 };
                var client = new ChannelFactory<ITransfer>(host.AddServiceEndpoint(typeof(ITransfer), binding, "http://localhost:8734/"))
                    .CreateChannel();
                host.Open();
                var user = client.Login("anna", "");
                client.TransferFile(new FileTransferMessage
                {
                    ProjectId = "P", ProjectCode = "C", Directory = "D", FileName = "F", UserCode = user, FileData = new MemoryStream(data)
                });
                var p = Assert.Single(client.GetExcelProjects(user));
                var f = Assert.Single(client.GetExcelFiles("C", user));
                // ANNA comes from the upper-cased login, F appears twice because the file Id is
                // its name, and 70000 is the stored copy's length.
                Assert.Equal("P C D F F ANNA 70000 bytes", string.Join(" ", p.Id, p.Code, p.Name, f.Id, f.FileName, f.CreateUserName, f.Message));
                Assert.InRange(f.CreateDate, DateTime.Now.AddMinutes(-1), DateTime.Now);
                Assert.Equal(data, client.DownloadExcelFile("C", "F"));
                client.DeleteExcelFile("P", "F");
                Assert.Empty(client.GetExcelFiles("C", user));
            }
        }
    }
}
