// Stand-in for the FTP client class FTP.FTPclient that GeoUtil2.0 fetches its banner with: a small
// client over FtpWebRequest with only the members the program calls. Hostname may carry a port
// ("127.0.0.1:2121"). Every request gives up after a few seconds when nothing answers.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;

namespace FTP
{
    public class FTPclient
    {
        const int TimeoutMs = 3000;

        public string Hostname { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }

        private FtpWebRequest Request(string path, string method)
        {
            FtpWebRequest request = (FtpWebRequest)WebRequest.Create("ftp://" + Hostname + "/" + path.TrimStart('/'));
            request.Method = method;
            request.Credentials = new NetworkCredential(Username, Password);
            request.Timeout = TimeoutMs;
            request.ReadWriteTimeout = TimeoutMs;
            request.KeepAlive = false;
            return request;
        }

        /// <summary>The names of the entries in a server folder.</summary>
        public List<string> ListDirectory(string directory)
        {
            List<string> names = new List<string>();
            using (WebResponse response = Request(directory, WebRequestMethods.Ftp.ListDirectory).GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream()))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    if (line.Length > 0) names.Add(Path.GetFileName(line.TrimEnd('/')));
                }
            }
            return names;
        }

        /// <summary>Copies a server file to a local file (the callers always permit overwriting it).</summary>
        public void Download(string sourceFilename, string localFilename, bool permitOverwrite)
        {
            using (WebResponse response = Request(sourceFilename, WebRequestMethods.Ftp.DownloadFile).GetResponse())
            using (Stream source = response.GetResponseStream())
            using (FileStream target = File.Create(localFilename))
            {
                source.CopyTo(target);
            }
        }
    }
}
