/*
 * Hosts an in-memory transfer service in-process over a streamed HTTP binding and calls it through
 * a client channel on the same endpoint. It uploads each file named on the command line, then
 * walks every project and file the user owns, checks the downloaded bytes against the local file,
 * and deletes each one.
 */
using System;
using System.IO;
using System.Linq;
using System.ServiceModel;

namespace peldavik.BA.ExcelUpload.Interface.Example
{
    public static class Program
    {
        public static void Main(string[] files)
        {
            var host = new ServiceHost(new MemoryTransfer());
            // The limit 1 << 30 is 1,073,741,824 bytes; streamed mode passes the file as a stream
            // instead of buffering the whole message.
            var binding = new BasicHttpBinding { TransferMode = TransferMode.Streamed, MaxReceivedMessageSize = 1 << 30 };
            var client = new ChannelFactory<ITransfer>(host.AddServiceEndpoint(typeof(ITransfer), binding, "http://localhost:8733/"))
                .CreateChannel();
            // Opening the host comes before the first client call, which needs a listening
            // endpoint.
            host.Open();
            var user = client.Login(Environment.UserName, "");
            Console.WriteLine("Logged in: " + user);
            foreach (var file in files)
            {
                client.TransferFile(new FileTransferMessage
                {
                    ProjectId = "1", ProjectCode = "EX", Directory = "Example", FileName = file, UserCode = user,
                    FileData = File.OpenRead(file)
                });
                Console.WriteLine("Uploaded " + file);
            }
            foreach (var p in client.GetExcelProjects(user))
            {
                foreach (var f in client.GetExcelFiles(p.Code, user))
                {
                    Console.WriteLine($"{p.Name}: {f.FileName}, {f.Message}, {f.CreateUserName}, {f.CreateDate}");
                    // The local file is reread by the stored FileName, so this only matches
                    // because that name is the command-line path, resolved against the working
                    // directory.
                    var same = client.DownloadExcelFile(p.Code, f.FileName).SequenceEqual(File.ReadAllBytes(f.FileName));
                    Console.WriteLine("Downloaded, same bytes: " + same);
                    // Deletion uses the project Id and file Id, not the codes used for listing.
                    client.DeleteExcelFile(p.Id, f.Id);
                }
            }
            Console.WriteLine("Files left: " + client.GetExcelFiles("EX", user).Count);
        }
    }
}
