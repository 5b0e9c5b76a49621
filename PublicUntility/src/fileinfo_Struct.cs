using System;
using System.Runtime.InteropServices;

namespace PublicUntility
{
    /// <summary>
    /// Field order and Pack = 1 must match the native layout byte for byte; reordering or inserting
    /// a field shifts every later offset.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Recovery_Disk_Info
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
        public string description_Txt;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
        public string description_Short_Txt;
        public UInt64 disk_Size;
        /// <summary>
        /// Without a MarshalAs attribute this string marshals as a pointer to a native string, not
        /// inline characters, unlike the two fields above.
        /// </summary>
        public string device;
        public string model;
        public string serial_No;
        public string fw_Rev;
        public UInt64 disk_Real_Size;
        public UInt64 user_Max;
        public UInt64 native_Max;
        public UInt64 dco;
        public UInt64 offset;
        public int write_Used;
        public int autodetect;
        public int access_mode;
        public int sector_Size;
    }

    public struct RawModeFileInfo
    {
        public int FileIndex;
        public bool FileCheck;
        public string FilesName;
        public string FileDisSize;
        public Int64 FileVisSize;
        public Int64 FileTypeID;
        public string FileTypeName;
        public string FileParentTypeName;
        public Int32 FileParentExtensionID;
        public string FileFilter;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct Recovery_FileItemInfo
    {
        /// <summary>
        /// With CharSet.Unicode these inline buffers hold UTF-16, so 256 here is 512 bytes, and a
        /// longer value is cut to fit the fixed size including its terminator.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string filename;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
        public string fullpath;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
        public string extension;
        public UInt64 file_Size;    /*Size of recovered file may be different from file_size_on_disk when file is corrupted */
        public UInt64 file_size_on_disk; /*Size of file as stored on the media.*/
        public UInt64 offset_OK;   /*offset in damaged file or zero when the file is not damaged */
        public UInt64 offset_Error; /*offset of corruption or zero when the file is not damaged */
        public UInt64 createtime;
        public UInt64 modifytime;
        public UInt64 lastreadtime;
        public UInt32 recoveryProportion;
 
    }

    //Recovery item
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Recovery_Filterfileoption
    {
        public int itemId;
        public string extension;        //file type 
        public string description;      //description
        public UInt64 min_Header_Distance; //Min distance from previous header of that format. Used to avoid recovering fragments of file as separate files.
        public UInt64 max_Filesize; //Maximum size of file. Used to avoid recovering very big garbage files that may be fragments of real files.
        public int recover;      //Does this version of PhotoRec recover this file type?
        public int enable_By_Default;//Is this file format enabled by default during normal recovery?
        public int enable;      //Is this file format enabled now?
        public int filter_Type;  //type of filter
    }

    /// <summary>
    /// Three 80-character inline strings precede the sizes, so their length sets every numeric
    /// offset below.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Recoverty_Disk_Partition_Info
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
        public string fsName; //名称
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
        public string partName; //分区名
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
        public string info; //分区信息
        public UInt64 partTotalSize; //分区的总空间
        public UInt64 partFreeSize; //分区总空余间
        public UInt32 ClusterSize; //簇的大小
        public UInt32 part_offset; /* Partition offset */
        public UInt32 sb_offset;  /* Superblock location */
    }

    /// <summary>
    /// Two ints with no padding give an 8-byte block.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct Recoverty_ScanParam
    {
        public int partindex; //分区索引
        public int diskindex; //磁盘索引
    }

    public enum ShowFilePath_Type
    {
        /// <summary>
        /// Numbering starts at 1, so a zero value matches no member.
        /// </summary>
        FILEPATH_NULL=1,
        FILEPATH_MISSING,
        FILEPATH_FULL
    }

    public enum SeachMode_Enum
    {
        /// <summary>
        /// Values run from 0 in declaration order; inserting a member renumbers those after it.
        /// </summary>
        BASE_MODE,
        RAW_MODE,
        EXTENSION_MODE,
        ITUNES_MODE
    }
   

   
    /// <summary>
    /// Every field is a pointer into native memory, so its size follows the process bitness; a
    /// NextSmessage of IntPtr.Zero is the usual list terminator.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct SMessage
    {
        public IntPtr Address;
        public IntPtr Text;
        public IntPtr Date;
        public IntPtr SMessageFlags;
        public IntPtr Read;
        public IntPtr NextSmessage;
    }

}
