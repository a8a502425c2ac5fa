using System;
using System.Runtime.InteropServices;

namespace ADVBox_Downloader
{
    /// <summary>
    /// ADVBox 공유 폴더 원격 연결 (mpr.dll)
    /// </summary>
    public class RemoteConnection
    {
        /// <summary>
        /// RESOURCETYPE_DISK
        /// </summary>
        private const int RESOURCETYPE_DISK = 0x00000001;

        [StructLayout(LayoutKind.Sequential)]
        private class NETRESOURCE
        {
            public int dwScope;
            public int dwType;
            public int dwDisplayType;
            public int dwUsage;
            public String lpLocalName;
            public String lpRemoteName;
            public String lpComment;
            public String lpProvider;
        }

        [DllImport("mpr.dll")]
        private static extern int WNetAddConnection2(NETRESOURCE netResource, String password, String username, int flags);

        [DllImport("mpr.dll")]
        private static extern int WNetCancelConnection2(String name, int flags, int force);

        /// <summary>
        /// 원격 연결 : 0 이면 성공, 아니면 Windows 오류 코드
        /// </summary>
        public static int setRemoteConnection(String path, String user, String password)
        {
            NETRESOURCE netResource = new NETRESOURCE()
            {
                dwType = RESOURCETYPE_DISK,
                lpRemoteName = path
            };

            return WNetAddConnection2(netResource, password, user, 0);
        }

        /// <summary>
        /// 원격 연결 닫기 : 0 이면 성공, 아니면 Windows 오류 코드
        /// </summary>
        public static int disconnection(String path, int flags, int force)
        {
            return WNetCancelConnection2(path, flags, force);
        }
    }
}
