/*
 * Service contract for login, streamed file upload, listing projects and files by user code,
 * deleting a file and downloading file bytes.
 */
using System.Collections.Generic;
using System.ServiceModel;

namespace peldavik.BA.ExcelUpload.Interface
{
    [ServiceContract]
    public interface ITransfer
    {
        [OperationContract(Action = "Login")]
        string Login(string userName, string password);

        /// <summary>
        /// Clients match the Action string, not the method name, so renaming either side breaks
        /// existing callers.
        /// </summary>
        [OperationContract(Action = "UploadFile")]
        void TransferFile(FileTransferMessage request);

        [OperationContract(Action = "GetExcelProjects")]
        List<ExcelProjectMessage> GetExcelProjects(string userCode);

        [OperationContract(Action = "GetExcelFiles")]
        List<FileItemMessage> GetExcelFiles(string projectCode, string userCode);

        [OperationContract(Action = "DeleteExcelFile")]
        void DeleteExcelFile(string projectId, string fileId);

        /// <summary>
        /// Returns the whole file as one byte array, so the full content is buffered in a single
        /// message.
        /// </summary>
        [OperationContract(Action = "DownloadExcelFile")]
        byte[] DownloadExcelFile(string projectCode, string fileName);
    }
}
