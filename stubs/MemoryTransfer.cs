/*
 * Keeps each upload in memory, keyed by its request object with the upload time; Login only
 * upper-cases the name, and file Ids are file names.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceModel;

namespace peldavik.BA.ExcelUpload.Interface
{
    /// <summary>
    /// Stand-in for the upload service: keeps the uploads in memory.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public class MemoryTransfer : ITransfer
    {
        private readonly Dictionary<FileTransferMessage, DateTime> uploads = new Dictionary<FileTransferMessage, DateTime>();

        public string Login(string userName, string password) => userName.ToUpperInvariant();

        public void TransferFile(FileTransferMessage request)
        {
            var data = new MemoryStream();
            request.FileData.CopyTo(data);
            request.FileData = data;
            uploads[request] = DateTime.Now;
        }

        public List<ExcelProjectMessage> GetExcelProjects(string userCode) => uploads.Keys.Where(r => r.UserCode == userCode)
            .GroupBy(r => r.ProjectId, (id, g) => new ExcelProjectMessage
            {
                Id = id, Code = g.First().ProjectCode, Name = g.First().Directory
            }).ToList();

        public List<FileItemMessage> GetExcelFiles(string projectCode, string userCode) =>
            uploads.Where(u => u.Key.ProjectCode == projectCode && u.Key.UserCode == userCode).Select(u => new FileItemMessage
            {
                Id = u.Key.FileName, FileName = u.Key.FileName, CreateUserName = userCode, CreateDate = u.Value,
                Message = u.Key.FileData.Length + " bytes"
            }).ToList();

        public void DeleteExcelFile(string projectId, string fileId) =>
            uploads.Remove(uploads.Keys.First(r => r.ProjectId == projectId && r.FileName == fileId));

        public byte[] DownloadExcelFile(string projectCode, string fileName) =>
            ((MemoryStream)uploads.Keys.First(r => r.ProjectCode == projectCode && r.FileName == fileName).FileData).ToArray();
    }
}
