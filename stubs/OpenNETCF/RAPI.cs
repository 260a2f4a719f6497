// Stand-in for OpenNETCF.Desktop.Communication's RAPI, the desktop link to a Windows CE field
// device. The "device" is a local folder named by the environment variable RAPI_DEVICE_FOLDER;
// device paths (backslashes, rooted at "\") map under that folder. Only the members GeoUtil2.0
// calls are here.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace OpenNETCF.Desktop.Communication
{
    public delegate void RAPIConnectedHandler();

    /// <summary>One entry of a device folder listing.</summary>
    public class FileInformation
    {
        public string FileName { get; set; }
        public long FileSize { get; set; }
        /// <summary>Win32 attribute bits: 0x10 for a folder.</summary>
        public int FileAttributes { get; set; }
        public DateTime LastAccessTime { get; set; }
    }

    public class FileList : List<FileInformation> { }

    public class RAPI : IDisposable
    {
        const string FolderVariable = "RAPI_DEVICE_FOLDER";

        public event RAPIConnectedHandler RAPIConnected;
        public event RAPIConnectedHandler RAPIDisconnected;

        private string root;
        private Timer watch;

        public bool Connected { get; private set; }

        /// <summary>
        /// Starts watching for the device: RAPIConnected is raised (on a worker thread, as a real
        /// device link does) once the folder exists, RAPIDisconnected when it goes away.
        /// Throws when no device folder is set, so the caller stays in PC mode.
        /// </summary>
        public void Connect(bool sync, int timeout)
        {
            root = Environment.GetEnvironmentVariable(FolderVariable);
            if (string.IsNullOrEmpty(root))
                throw new InvalidOperationException("No device: " + FolderVariable + " is not set.");
            if (watch == null)
                watch = new Timer(Poll, null, 500, 1000);
        }

        private void Poll(object state)
        {
            bool present = Directory.Exists(root);
            if (present == Connected) return;
            Connected = present;
            RAPIConnectedHandler handler = present ? RAPIConnected : RAPIDisconnected;
            if (handler != null) handler();
        }

        private string Local(string devicePath)
        {
            if (!Connected) throw new InvalidOperationException("Device not connected.");
            return Path.Combine(root, devicePath.Replace('\\', '/').TrimStart('/'));
        }

        public bool DeviceFileExists(string devicePath)
        {
            return File.Exists(Local(devicePath));
        }

        public void CopyFileFromDevice(string localFile, string deviceFile, bool overwrite)
        {
            File.Copy(Local(deviceFile), localFile, overwrite);
        }

        public void DeleteDeviceFile(string devicePath)
        {
            File.Delete(Local(devicePath));
        }

        /// <summary>Lists the entries matching a device path pattern such as "\folder\*".</summary>
        public FileList EnumFiles(string pattern)
        {
            string local = Local(pattern);
            FileList list = new FileList();
            foreach (FileSystemInfo info in new DirectoryInfo(Path.GetDirectoryName(local)).GetFileSystemInfos(Path.GetFileName(local)))
            {
                FileInfo file = info as FileInfo;
                list.Add(new FileInformation
                {
                    FileName = info.Name,
                    FileSize = file != null ? file.Length : 0,
                    FileAttributes = file != null ? 0x80 : 0x10,
                    LastAccessTime = info.LastAccessTime
                });
            }
            return list;
        }

        public void Dispose()
        {
            if (watch != null) watch.Dispose();
            watch = null;
            Connected = false;
        }
    }
}
