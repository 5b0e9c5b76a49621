/*
 * Declares the data shapes exchanged with native code: device and file records with explicit
 * string sizes, contact and note records made only of pointers, two-pointer list nodes, a few
 * enums and a managed display struct. No code here allocates, reads or frees native memory; the
 * pointer fields are plain addresses, and ParamLists.GetStringByIntPtr can turn one into text by
 * reading zero-terminated UTF-8. Each marshaled layout has to match the native side byte for byte,
 * so field order, types, SizeConst and Pack can't change on one side alone.
 */
using System;
using System.Runtime.InteropServices;

namespace PublicUntility
{
    #region dotnet_dd.dll begin
    #region unsafe struct begin
    /// <summary>
    /// Plain managed struct with no marshaling attributes, holding one file's row for display;
    /// copying it copies the string and Bitmap references, so every copy shares the same FileImage.
    /// </summary>
    public struct BaseModeFileInfo
    {
        /// <summary>
        ///  文件索引
        /// </summary>
        public UInt64 FileIndex;
        /// <summary>
        /// 是否被选中
        /// </summary>
        public bool FileCheck;

        /// <summary>
        /// 文件名称
        /// </summary>
        public string FilesName;

        /// <summary>
        /// 文件大小数字形式5b,55k等
        /// </summary>
        public Int64 FileVisSize;
        /// <summary>
        /// 文件的相对路径
        /// </summary>
        public string FilesPath;

        /// <summary>
        ///  文件大小
        /// </summary>
        public string FilesSize;

        /// <summary>
        /// 文件创建时间
        /// </summary>
        public string CreateTime;

        /// <summary>
        /// 文件修改时间
        /// </summary>
        public string ModifiedTime;

        /// <summary>
        ///  文件状态(Allocated,Deleted,Active,Recoverable)代表(中文可恢复,已恢复,可恢复)
        /// </summary>
        public string Status;

        /// <summary>
        /// 文件的相对路径(显示)
        /// </summary>
        public string FilesVisPath;

        /// <summary>
        /// 文件扩展名
        /// </summary>
        public string FileExtension;

        /// <summary>
        /// 文件类别ID值
        /// </summary>
        public int FileExtensionID;

        /// <summary>
        /// 文件父类别ID值
        /// </summary>
        public int FileParentExtensionID;

        /// <summary>
        /// 文件节点的值
        /// </summary>
        public Int64 FileNodeID;

        /// <summary>
        /// 文件大小
        /// </summary>
        public Int64 FileFactSize;

        /// <summary>
        /// 封面图
        /// </summary>
        public System.Drawing.Bitmap FileImage;

        /// <summary>
        /// 文件类型的中文名称（如：电子邮件，视频等）
        /// </summary>
        public string FileFilter;
    }

    /// <summary>
    /// Two pointer-sized fields, 8 bytes in a 32-bit process and 16 in a 64-bit one; the marshaler
    /// copies them as numbers and never follows them.
    /// </summary>
    public struct DicmImageListW
    {
        public IntPtr PtrBackupFileNodeW;
        public IntPtr DicmImageListWNext;
    }

    /// <summary>
    /// With Pack = 1 and the default ANSI character set, each ByValTStr field takes 64 bytes inline
    /// and BackupPathchar 256, so the record is 7 × 64 + 256 = 704 bytes with no padding.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct BackupDeviceNode
    {
        /// <summary>
        /// SizeConst counts the terminating zero, so at most 63 characters fit when a string is
        /// marshaled out.
        /// </summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 64)]
        public string DeviceName;

        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 64)]
        public string DisplayName;

        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 64)]
        public string guid;

        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 64)]
        public string Lastbackupdate;

        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 64)]
        public string ProductType;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 64)]
        public string ProductVersion;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 64)]
        public string SerialNumber;
        /// <summary>
        /// A char array rather than a string, so the unused tail of zero characters comes back too;
        /// the text ends at the first '\0'.
        /// </summary>
        [System.Runtime.InteropServices.MarshalAs(
        System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 256)]
        public char[] BackupPathchar;
    }

    /// <summary>
    /// The wide form of BackupDeviceNode: each field is an inline buffer of UTF-16 characters.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct BackupDeviceNodeW
    {
        /// <summary>
        /// With CharSet.Unicode each 64-character field takes 128 bytes and BackupPath 512, for 7 ×
        /// 128 + 512 = 1408 bytes; the path here is a string, so the marshaler stops it at the
        /// first zero.
        /// </summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 64)]
        public string DeviceName;

        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 64)]
        public string DisplayName;

        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 64)]
        public string Guid;

        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 64)]
        public string Lastbackupdate;

        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 64)]
        public string ProductType;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 64)]
        public string ProductVersion;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 64)]
        public string SerialNumber;
        [System.Runtime.InteropServices.MarshalAs(
        System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 256)]
        public string BackupPath;
    }

    /// <summary>
    /// Pack = 1 puts the fields back to back: Name at 0, Key at 256, Mode at 320, alwaysZero at
    /// 322, inode at 326, the ids at 330 and 334, the three times at 338, 346 and 354, FileLength
    /// at 362, flag at 370, PropertyCount at 374 and the next pointer at 378, giving 382 bytes in a
    /// 32-bit process and 386 in a 64-bit one.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct BackupFileNode
    {
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 256)]
        public string Name;

        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 64)]
        public string Key;//加密文件使用key

        public UInt16 Mode;

        public Int32 alwaysZero;

        public UInt32 inode;

        public UInt32 UserId;

        public UInt32 GroupId;

        public UInt64 aTime;

        public UInt64 bTime;

        public UInt64 cTime;

        public UInt64 FileLength;

        public UInt32 flag;	//enum ImageflagValues

        public UInt32 PropertyCount;

        public IntPtr BackupFileNodenext;
    }

    /// <summary>
    /// Without a StructLayout attribute the order stays sequential but default packing and the ANSI
    /// character set apply, so padding appears: Name 0, Key 128, Extension 384, Mode 424,
    /// AlwaysZero 428 after two pad bytes, Inode 432, UserId 436, GroupId 440, ATime 448 after four
    /// pad bytes, BTime 456, CTime 464, FileLength 472, Flag 480, PropertyCount 482, with the size
    /// rounded up to 488.
    /// </summary>
    public struct BackupFileNodeW
    {
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 128)]
        public string Name;

        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 256)]
        public string Key;//加密文件使用key

        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 40)]
        public string Extension;

        public UInt16 Mode;

        public Int32 AlwaysZero;

        public UInt32 Inode;

        public UInt32 UserId;

        public UInt32 GroupId;

        public UInt64 ATime;

        public UInt64 BTime;

        public UInt64 CTime;

        public UInt64 FileLength;

        /// <summary>
        /// Unlike BackupFileNode, Flag and PropertyCount are 16-bit here, and the record carries no
        /// next pointer.
        /// </summary>
        public UInt16 Flag;	//enum ImageflagValues

        public UInt16 PropertyCount;
    }

    /// <summary>
    /// The same two-pointer node shape as DicmImageListW.
    /// </summary>
    public struct DicmImageList
    {
        /// <summary>
        /// 指向每个镜像文件行
        /// </summary>
        public IntPtr PtrBackupFileNode;

        public IntPtr NextDicmImageList;
    }

    /// <summary>
    /// Twenty-one data pointers plus NextPerson, all pointer-sized under Pack = 1, so the record is
    /// 88 bytes in a 32-bit process and 176 in a 64-bit one.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ABPerson
    {
        public IntPtr PersonID;
        public IntPtr PersonFirstName;
        public IntPtr PersonLastName;
        public IntPtr PersonNickName;
        public IntPtr PersonMobile;
        public IntPtr PersonHome;
        public IntPtr PersonMain;
        public IntPtr PersonWork;
        public IntPtr PersonIphone;
        public IntPtr PersonOhterMobile;
        public IntPtr PersonHomePage;
        public IntPtr PersonHomeEmail;
        public IntPtr PersonWorkEmail;
        public IntPtr PersonOtherEmail;
        public IntPtr PersonBirthDay;
        public IntPtr PersonGroup;
        public IntPtr PersonNote;
        public IntPtr PersonOrganzation;
        public IntPtr PersonDepartment;
        public IntPtr PersonCreateDate;
        public IntPtr PersonModificationDate;

        //指向下一个
        public IntPtr NextPerson;
    }

    /// <summary>
    /// Eight pointer fields, 32 or 64 bytes depending on process bitness, with NextNotes last.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Notes
    {
        public IntPtr Myid;

        public IntPtr Bodyid;

        public IntPtr Title;

        public IntPtr Text;

        public IntPtr Createdate;

        public IntPtr Modifdate;

        public IntPtr Author;

        public IntPtr NextNotes;
    }

    #endregion unsafe struct end

    #region enum begin

    /// <summary>
    ///  扫描的百分比的值
    /// </summary>
    public enum PropotionStatus
    {
        /// <summary>
        /// Read as percentages: 100, 0 and 50.
        /// </summary>
        Reconvery = 100,
        unReconvery = 0,
        mayBeReconvery = 50
    }

    /// <summary>
    /// Files ImageRecords 文件类型
    /// </summary>
    public enum FilterFileType_Enum
    {
        /// <summary>
        /// These numbers are the cases ParamLists.GetFileGroupByFileType turns into group labels.
        /// </summary>
        FILTERFILETYPE_OTHER = 0,	            /*在界面中用 Other Item显示*/
        FILTERFILETYPE_EMAIL = 1,	            /*Email电子邮件*/
        FILTERFILETYPE_VIDEO = 2,	            /*Video视频文件*/
        FILTERFILETYPE_IMAGE = 3,	            /*image图像文件*/
        FILTERFILETYPE_AUDIO = 4,	            /*Audio音频文件*/
        FILTERFILETYPE_DOCUMENT = 5,	        /*Document文档文件*/
        FILTERFILETYPE_ARICHIVE = 6,	        /*Arichive压缩包文件*/
    };

    #endregion enum end

    #region DiskArchive struct begin

    /// <summary>
    /// No StructLayout attribute, so the default layout applies and bAudioTrack marshals as a
    /// 4-byte Win32 BOOL, making the record 12 bytes.
    /// </summary>
    public struct DISCTRACK_INFO			// 光盘轨道信息
    {
        public bool bAudioTrack;            //是否是音频	true：是；false：不是
        public UInt32 ulongStartSector;	    //开始扇区
        public UInt32 ulongEndSector;	    //结束扇区
    }

    #endregion DiskArchive struct end

    #endregion dotnet_dd.dll end
}
