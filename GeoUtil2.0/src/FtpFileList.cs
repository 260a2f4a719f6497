/*
 * Holds file entries (name, URI string, extension and image) and a counter that callers move
 * against a fixed total to tell whether entries remain. The counter keeps the list reference it
 * was given.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace GeoUtil2._0
{
    class FtpFileList
    {
        public string FileName
        {
            get; set;
        }
        public string Uri
        {
            get;
            set;
        }
        public string Ext
        {
            get;
            set;
        }
        public System.Drawing.Image Img
        {
            get;
            set;
        }

        public FtpFileList(string _name, string _uri, string _ext, System.Drawing.Image _img)
        {
            this.FileName = _name;
            this.Uri = _uri;
            this.Ext = _ext;
            this.Img = _img;
        }
    }

    class FtpFileListCounter
    {
        int NowListCount;
        public int nowCounter
        {
            get;
            set;
        }
        public List<FtpFileList> fileList
        {
            get;
            set;
        }
        public FtpFileListCounter(int ListCount, List<FtpFileList> _list)
        {
            nowCounter = 0;
            NowListCount = ListCount;
            this.fileList = _list;
        }
        /// <summary>
        /// Never moves the counter itself, so callers must raise nowCounter. Gives true while
        /// nowCounter is below the total, e.g. 2 of 3, and false once it equals or passes it, so a
        /// total of 0 gives false at once.
        /// </summary>
        public bool Count()
        {
            bool flag = false;
            if (nowCounter < NowListCount)
            {
                flag = true;
            }
            else if (nowCounter == NowListCount)
            {
                flag = false;
            }
            return flag;
        }
    }
}
