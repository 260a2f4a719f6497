/*
 * Wraps native registration routines in static methods that copy each string argument into a new
 * StringBuilder and forward it to the matching Unicode import. Two parallel paths exist, one keyed
 * to the local device ID and one to a storage card named by the caller. On each path, one method
 * gets a plain code into a 255-capacity buffer and another writes a serial file from a target path
 * and a user identifier. No state is kept on the managed side; results come straight from the
 * native calls.
 */
using System;
using System.Text;

namespace NorteZa.Base
{
    public class Register
    {
        [System.Runtime.InteropServices.DllImport("KMGisLib", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        public static extern bool KWGCreateICFile(StringBuilder name);

        [System.Runtime.InteropServices.DllImport("KMGisLib", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        public static extern void KWGSetSnFileName(StringBuilder name);

        [System.Runtime.InteropServices.DllImport("KMGisLib", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        public static extern bool KWGGetICPlainCode(StringBuilder sIC);

        [System.Runtime.InteropServices.DllImport("KMGisLib", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        public static extern bool KWGGenerateSnByDeviceID(StringBuilder pSnFilePath, StringBuilder pSnPlainCode);

        #region 加密锁加密
        /// <summary>
        /// 用加密锁生成 注册码明文
        /// </summary>
        /// <param name="sIC">IC卡明文字符串</param>
        /// <param name="sStorageCardName">默认“\\\\.\\RemovableMedia1”</param>
        [System.Runtime.InteropServices.DllImport("KMGisLib", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        public static extern bool KWGGetICPlainCodeByStorageCardID(StringBuilder sIC, StringBuilder sStorageCardName);

        /// <summary>
        /// 用加密锁生成 注册lisence
        /// </summary>
        /// <param name="pSnFilePath">生成的目标文件，需要写入具体的注册文件名称。</param>
        /// <param name="pSnPlainCode">用户唯一标识</param>
        [System.Runtime.InteropServices.DllImport("KMGisLib", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        public static extern bool KWGGenerateSnByStorageCardID(StringBuilder pSnFilePath, StringBuilder pSnPlainCode, StringBuilder sStorageCardName);

        #endregion


        public static bool CreateICFile(string name)
        {
            return KWGCreateICFile(new StringBuilder(name));
        }

        public static void SetSnFileName(string name)
        {
            KWGSetSnFileName(new StringBuilder(name));
        }

        /// <summary>
        /// 根据本地机器ID码，生成注册码明码 
        /// </summary>
        public static String GenerateICPlainCodeByDeviceID()
        {
            // The native function fills this buffer with the plain code, so its 255-character
            // capacity is all the room it is offered for that output.
            StringBuilder strLisence = new StringBuilder(255);
            if (KWGGetICPlainCode(strLisence))
            {
                return strLisence.ToString();
            }
            else
            {
                // No exception is raised on failure, so callers must check for an empty string to
                // see whether the native call succeeded.
                return "";
            }
        }

        /// <summary>
        /// 根据本机和用户信息，生成注册文件封装Lisence
        /// </summary>
        /// <param name="pSnFilePath">生成的新文件存储路径，包括文件名</param>
        /// <param name="pSnPlainCode">用户唯一标识</param>
        public static bool GenerateSnByDeviceID(String pSnFilePath, String pSnPlainCode)
        {
            // Both builders carry input only; they are created because the imports take
            // StringBuilder. The native boolean result is returned unchanged.
            return KWGGenerateSnByDeviceID(new StringBuilder(pSnFilePath), new StringBuilder(pSnPlainCode));
        }

        /// <summary>
        /// 根据注册码生成注册码明码 
        /// </summary>
        /// <param name="sStorageCardName">注册码存储器名:一般为“\\\\.\\RemovableMedia1”</param>
        public static String GenerateICPlainCodeByStorageCardID(string sStorageCardName)
        {
            // Same 255-character output buffer as the device-ID path; the card name is passed as a
            // second, input-only builder.
            StringBuilder strLisence = new StringBuilder(255);
            if (KWGGetICPlainCodeByStorageCardID(strLisence, new StringBuilder(sStorageCardName)))
            {
                return strLisence.ToString();
            }
            else
            {
                // As on the device-ID path, failure yields an empty string rather than an
                // exception.
                return "";
            }
        }

        /// <summary>
        /// 根据注册码和用户信息，生成注册文件封装Lisence
        /// </summary>
        /// <param name="pSnFilePath">生成的新文件存储路径，包括文件名</param>
        /// <param name="pSnPlainCode">用户唯一标识</param>
        /// <param name="sStorageCardName">注册码存储器名:一般为“\\\\.\\RemovableMedia1”</param>
        public static bool GenerateSnByStorageCardID(String pSnFilePath, String pSnPlainCode, string sStorageCardName)
        {
            // Builds a serial file from the path and user identifier using the given storage card
            // rather than the device ID, returning the native success flag.
            return KWGGenerateSnByStorageCardID(new StringBuilder(pSnFilePath), new StringBuilder(pSnPlainCode), new StringBuilder(sStorageCardName));
        }
    }
}
