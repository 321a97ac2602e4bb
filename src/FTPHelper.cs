/*
 * Wraps FtpWebRequest to list, create and check one FTP directory and to upload, size and delete
 * files in it. Every request is built by CreateFtpWebRequest from the stored host URL and
 * credentials. File operations append "/" plus the NormalizeText form of the name.
 * DirectoryExists, CreateDirectory and FilesList act on the host URL itself. Each method sends one
 * request and disposes its response before returning.
 */
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;

namespace VelneRa.Common.Library
{
    public class FTPHelper
    {
        private readonly string _Host;
        private readonly string _User;
        private readonly string _Password;

        static FTPHelper()
        {
            // NormalizeText's "Cyrillic" code page is not built into .NET; this provider serves it.
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
        }

        public FTPHelper(string aHost, string aUser, string aPassword)
        {
            _Host = aHost;
            _User = aUser;
            _Password = aPassword;
        }

        private FtpWebRequest CreateFtpWebRequest(string aAdditionalPath = "")
        {
            FtpWebRequest request = (FtpWebRequest)WebRequest.Create(_Host + aAdditionalPath);
            request.Credentials = new NetworkCredential(_User, _Password);

            return request;
        }
        
        private string NormalizeText(string aText) {
            // The code page comes from the provider registered in the static constructor. Non-ASCII
            // bytes decode to '?', so "a.txt" stays unchanged but accented names lose letters.
            return Encoding.ASCII.GetString(Encoding.GetEncoding("Cyrillic").GetBytes(aText));
        }

        public bool DirectoryExists()
        {

            try
            {
                FtpWebRequest request = CreateFtpWebRequest();
                request.Method = WebRequestMethods.Ftp.ListDirectory;

                // GetResponse sends the command and throws WebException on failure; the empty
                // using only disposes the reply.
                using (request.GetResponse()) { }

                return true;
            }
            catch (WebException ex)
            {
                FtpWebResponse response = ex.Response as FtpWebResponse;
                // Only status 550 (file unavailable) means absent; other statuses, or a failure
                // with no FTP response, are rethrown.
                if (response != null && response.StatusCode == FtpStatusCode.ActionNotTakenFileUnavailable)
                {
                    return false;
                }
                throw;
            }
        }

        public void CreateDirectory()
        {
            FtpWebRequest request = CreateFtpWebRequest();
            request.Method = WebRequestMethods.Ftp.MakeDirectory;
            using (request.GetResponse()) { }
        }

        public void InserirArquivo(string aFileName, byte[] aFileBytes)
        {
            // Names pass through the same NormalizeText as in GetFileSize and DeleteFile, so all
            // three address the same remote path.
            FtpWebRequest request = CreateFtpWebRequest("/" + NormalizeText(aFileName));
            request.Method = WebRequestMethods.Ftp.UploadFile;
            request.ContentLength = aFileBytes.Length;

            using (Stream requestStream = request.GetRequestStream())
                requestStream.Write(aFileBytes, 0, aFileBytes.Length);

            // The using above closes the request stream first; the server's reply is then fetched
            // to finish the upload.
            using (request.GetResponse()) { }
        }

        public IList<string> FilesList()
        {
            FtpWebRequest request = CreateFtpWebRequest();
            request.Method = WebRequestMethods.Ftp.ListDirectory;

            List<string> lista = new List<string>();
            using (FtpWebResponse response = (FtpWebResponse)request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream()))
            {
                string fileName = reader.ReadLine();
                // Reading stops at the first empty line or end of stream, so a blank line in the
                // listing ends the list early.
                while (!string.IsNullOrEmpty(fileName))
                {

                    if (!(fileName == "." || fileName == ".."))
                        lista.Add(fileName);

                    fileName = reader.ReadLine();
                }
            }

            return lista;
        }

        public long GetFileSize(string aFileName)
        {
            FtpWebRequest request = CreateFtpWebRequest("/" + NormalizeText(aFileName));
            request.Method = WebRequestMethods.Ftp.GetFileSize;

            // For the SIZE command, the reply's ContentLength holds the file size in bytes.
            using (FtpWebResponse response = (FtpWebResponse)request.GetResponse())
                return response.ContentLength;
        }

        public void DeleteFile(string aFileName)
        {
            FtpWebRequest request = CreateFtpWebRequest("/" + NormalizeText(aFileName));
            request.Method = WebRequestMethods.Ftp.DeleteFile;
            using (request.GetResponse()) { }
        }
    }
}
