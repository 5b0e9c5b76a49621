/*
 * Gathers raw P/Invoke bindings to Win32 window and thread functions and to two native recovery
 * libraries, plus a few numeric constants. Every member is static and lives in a nested class;
 * ffPlayer itself holds no fields, and its constructor does nothing. The bindings add no wrapping
 * of their own. Callers supply argument buffers, read structures back from returned pointers with
 * Marshal, and follow whatever call order the native libraries expect. Where no CharSet is given,
 * string arguments are marshalled as ANSI.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace PublicUntility
{
    /// <summary>
    /// Has no members of its own; the nested classes are reached as ffPlayer.NativeMethods and
    /// ffPlayer.NativeConstants.
    /// </summary>
    public class ffPlayer
    {
        public ffPlayer()
        {
        }

        /// <summary>
        /// The fields here are static but not const, so their values are read at run time rather
        /// than copied into calling code at compile time.
        /// </summary>
        public class NativeConstants
        {
            public NativeConstants()
            {
            }
            public static int RECOVERY_STATUS_RUN = 0;
            public static int RECOVERY_STATUS_PAUSE = 1;
            public static int RECOVERY_STATUS_STOP = 2;

            public static int VIDEO_TIME_BASE = 1000000;
        }

        /// <summary>
        /// Holds declarations only. Each library is loaded and each export looked up on the first
        /// call that needs it, so a wrong DLL or entry name shows up at that moment as
        /// DllNotFoundException or EntryPointNotFoundException.
        /// </summary>
        public class NativeMethods
        {
            /// <summary>
            /// HandleRef keeps the object that owns the window handle alive until the native call
            /// returns. CharSet.Auto selects the Unicode export on Windows NT-based systems.
            /// </summary>
            [DllImport("user32.dll", CharSet = CharSet.Auto)]
            public static extern int GetWindowLong(HandleRef hWnd, int nIndex);

            [DllImport("user32.dll", CharSet = CharSet.Auto)]
            public static extern IntPtr SetWindowLong(HandleRef hWnd, int nIndex, int dwNewLong);

            #region DataRecovery
            /// <summary>
            /// Several DataRecovery imports take diskindex with a default of 0, so callers that
            /// omit it pass disk index 0.
            /// </summary>
            [DllImport("DataRecovery.dll", CallingConvention = CallingConvention.StdCall)]
            public static extern int doremisDrcoverySetSeachMode(int mode);

            /// <summary>
            /// A managed bool is marshalled by default as a four-byte Win32 BOOL, so true arrives
            /// as a non-zero int.
            /// </summary>
            [DllImport("DataRecovery.dll", CallingConvention = CallingConvention.StdCall)]
            public static extern int doremisDrcoveryEnableDeepScan(bool flags);

            [DllImport("DataRecovery.dll", CallingConvention = CallingConvention.StdCall)]
            public static extern int doremisDrcoverySearchDisk();

            /// <summary>
            /// The pointer is passed by value, so the native side receives only an address. The
            /// memory behind it must be allocated by the caller, for example with
            /// Marshal.AllocHGlobal, and freed by the caller afterwards.
            /// </summary>
            [DllImport("DataRecovery.dll", CallingConvention = CallingConvention.StdCall)]
            public static extern int doremisDrcoveryGetDiskInfo(IntPtr Recovery_disk_info, int diskindex);

            //返回当前磁盘下分区数目
            [DllImport("DataRecovery.dll", CallingConvention = CallingConvention.StdCall)]
            public static extern int doremisDrcoveryGetDiskPartCount(int diskindex);

            //返回当前分区信息
            [DllImport("DataRecovery.dll", CallingConvention = CallingConvention.StdCall)]
            public static extern int doremisDrcoveryGetDiskPartInfo(ref IntPtr Recovery_disk_info, int partindex, int diskindex = 0);

            //返回支持的文件类型数目
            [DllImport("DataRecovery.dll", CallingConvention = CallingConvention.StdCall)]
            public static extern int doremisDrcoveryGetSupportFileCount();

            //返回支持的文件类型
            [DllImport("DataRecovery.dll", CallingConvention = CallingConvention.StdCall)]
            public static extern int doremisDrcoveryGetSupportFileInfo(IntPtr Recovery_fintilterfileoption, int index);

            //获取文件的分类
            [DllImport("DataRecovery.dll", CallingConvention = CallingConvention.StdCall)]
            public static extern int doremisDrcoveryGetFileGrounpType(string extension);

            //这里index是中end搜位置，0～m_FileTypes.size()
            [DllImport("DataRecovery.dll", CallingConvention = CallingConvention.StdCall)]
            public static extern int doremisDrcoverySetSupportFileFilter(int flags, int index);

            //开始搜索数据
            [DllImport("DataRecovery.dll", CallingConvention = CallingConvention.StdCall)]
            public static extern int doremisDrcoverySearchStart(int partindex, int diskindex = 0);

            //继续搜索
            [DllImport("DataRecovery.dll", CallingConvention = CallingConvention.StdCall)]
            public static extern int doremisDrcoverySearchResume();


            //停止搜索
            [DllImport("DataRecovery.dll", CallingConvention = CallingConvention.StdCall)]
            public static extern int doremisDrcoverySearchStop();

            //暂停搜索
            [DllImport("DataRecovery.dll", CallingConvention = CallingConvention.StdCall)]
            public static extern int doremisDrcoverySearchPause();

            //返回当前是搜索状态
            [DllImport("DataRecovery.dll", CallingConvention = CallingConvention.StdCall)]
            public static extern int doremisDrcoveryGetStatus();


            //获取总共经历的时间
            [DllImport("DataRecovery.dll", CallingConvention = CallingConvention.StdCall)]
            public static extern long doremisDrcoveryGetElapsedTime();

            //获取估计的搜索时间
            [DllImport("DataRecovery.dll", CallingConvention = CallingConvention.StdCall)]
            public static extern long doremisDrcoveryGetRemainingTime();


            //获取进度条值,ｗidth＝100
            [DllImport("DataRecovery.dll", CallingConvention = CallingConvention.StdCall)]
            public static extern long doremisDrcoveryGetProgressValue();

            //这是当前搜的数目index
            [DllImport("DataRecovery.dll", CallingConvention = CallingConvention.StdCall)]
            public static extern ulong doremisDrcoveryCurrentSearchCount();

            //根据当前的index值来获取文件名称的信息index是从０到doremisDrcoveryCurrentSearchCount，如果index > doremisDrcoveryCurrentSearchCount.则显示右侧的信息。
            [DllImport("DataRecovery.dll", CallingConvention = CallingConvention.StdCall)]
            public static extern int doremisDrcoveryGetSearchIndexdata(ref IntPtr PFileItemInfo, ulong itemindex);


            //暂存当前所选择的项目，当前选项被打包储存成一个VDI，根据VDI文件的名称将这些复制还原的文件释放出来
            [DllImport("DataRecovery.dll", CallingConvention = CallingConvention.StdCall)]
            public static extern int doremisDrcoverySaveItemFile(ulong itemindex, IntPtr outputName);

            //释放数据
            [DllImport("DataRecovery.dll", CallingConvention = CallingConvention.StdCall)]
            public static extern int doremisDrcoveryUnInit();


            //可指定buffer的长度并从指定offset开始写文件
            [DllImport("DataRecovery.dll", CallingConvention = CallingConvention.StdCall)]
            public static extern int doremisDrcoverySaveItemBuffer(ulong itemIndex, IntPtr buffer, int bufferLen, Int64 offset);

            //保存项目文件
            [DllImport("DataRecovery.dll", CallingConvention = CallingConvention.StdCall)]
            public static extern int doremisDrcoverySaveProject(string fileName);

            //读取项目文件　
            [DllImport("DataRecovery.dll", CallingConvention = CallingConvention.StdCall)]
            public static extern int doremisDrcoveryLoadProject(IntPtr fileName, IntPtr partIndex, IntPtr diskIndex);
            #endregion DataRecovery

            #region iTunesDataRecovery
            /// <summary>
            /// EntryPoint is required because the managed name is spelled BackUpCount while the
            /// export is BackupCount, and export lookup is case-sensitive.
            /// </summary>
            [DllImport("iTunesDataRecovery.dll", CallingConvention = CallingConvention.StdCall, EntryPoint = "evreTixITRCBackupCount")]
            public static extern int evreTixITRCBackUpCount();

            /// <summary>
            /// With ref IntPtr, the native code receives the address of the caller's variable and
            /// can store a pointer there. The caller then reads the data behind it with
            /// Marshal.PtrToStructure or similar.
            /// </summary>
            [DllImport("iTunesDataRecovery.dll", CallingConvention = CallingConvention.StdCall)]
            public static extern int evreTixITRCGetBackupDeviceByIndex(int index, ref IntPtr backUpDeviceIntPtr);

            [DllImport("iTunesDataRecovery.dll", CallingConvention = CallingConvention.StdCall)]
            public static extern int evreTixITRCScanBackupDeviceByIndex(int index);

            [DllImport("iTunesDataRecovery.dll", CallingConvention = CallingConvention.StdCall)]
            public static extern int evreTixITRCGetVoiceMemos(ref IntPtr DicmImageListIntPtr);

            /// <summary>
            /// Both arguments are ref IntPtr, so one call can hand back two values: a list pointer
            /// and a Count held in a pointer-sized slot, which the caller converts with ToInt32 or
            /// ToInt64.
            /// </summary>
            [DllImport("iTunesDataRecovery.dll", CallingConvention = CallingConvention.StdCall)]
            public static extern int evreTixITRCGetDICMImage(ref IntPtr DicmImageListIntPtr, ref IntPtr Count);

            [DllImport("iTunesDataRecovery.dll", CallingConvention = CallingConvention.StdCall)]
            public static extern int evreTixITRCGetDataCount();

            [DllImport("iTunesDataRecovery.dll", CallingConvention = CallingConvention.StdCall)]
            public static extern int evreTixITRCGetNotes(ref IntPtr notes);

            [DllImport("iTunesDataRecovery.dll", CallingConvention = CallingConvention.StdCall)]
            public static extern int evreTixITRCGetSMS(ref IntPtr sMessage);

            [DllImport("iTunesDataRecovery.dll", CallingConvention = CallingConvention.StdCall)]
            public static extern int evreTixITRCGetPerson(ref IntPtr abPerson);
            #endregion

            #region Thread
            /// <summary>
            /// TerminateThread stops a thread at once without running its cleanup. hThread must be
            /// a handle opened with terminate access, such as one from OpenThread.
            /// </summary>
            [DllImport("kernel32.dll")]
            public static extern bool TerminateThread(IntPtr hThread, UInt32 dwExitCode);

            /// <summary>
            /// OpenThread turns a thread id into a handle with the requested access mask. The
            /// caller owns the returned handle, and it stays open until it is closed.
            /// </summary>
            [DllImport("kernel32.dll")]
            public static extern IntPtr OpenThread(UInt32 dwDesiredAccess, bool bInheritHandle, UInt32 dwThreadId);

            /// <summary>
            /// Minimum and maximum are declared as int. Passing -1 for both asks Windows to trim as
            /// much of the process working set as it can.
            /// </summary>
            [DllImport("kernel32.dll")]
            public static extern int SetProcessWorkingSetSize(IntPtr process, int minSize, int maxSize);
            #endregion

        }

    }
}
