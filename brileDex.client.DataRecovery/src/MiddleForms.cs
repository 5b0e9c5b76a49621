/*
 * Holds shared static flags and callbacks that tell the middle pages when the file search or the
 * save step is done. Setting IsFindFileOver or IsSaveRecoveryFile to true calls the matching
 * Action if one is assigned. A handler assigned after the flag is already true is not called back.
 */
using System;

namespace brileDex.client.DataRecovery
{
    /// <summary>
    ///  寻找文件完成后页面的窗体
    /// </summary>
    public static class MiddleForms
    {
        public static LoseFileModeForm losefileForm;
        /// <summary>
        /// 修改节点名称
        /// </summary>
        public static Action ModifyNodeTextOverFunc;
        /// <summary>
        /// 保存rcv文档
        /// </summary>
        public static Action FindFileOverFunc;
        /// <summary>
        /// 保存保存文件到回收站的函数
        /// </summary>
        public static Action SaveRecoveryFile;
        /// <summary>
        /// 表示文件查找结束，通知所有的中间页面回调函数
        /// </summary>
        private static bool isFindFileOver = false;
        /// <summary>
        /// 表示查找文件结束
        /// </summary>
        public static bool IsFindFileOver
        {
            get
            {
                return isFindFileOver;
            }
            set
            {
                isFindFileOver = value;
                // Runs FindFileOverFunc on the setter's thread each time true is assigned, even if
                // the flag was already true. Assigning false only stores the value.
                if (value && FindFileOverFunc != null)
                {
                    FindFileOverFunc();
                }
            }
        }
        /// <summary>
        /// true 表示放置还原窗口的线程已经结束
        /// </summary>
        public static bool isFinish = true;

        /// <summary>
        /// 是否保存文件
        /// </summary>
        private static bool isSaveRecoveryFile = false;

        /// <summary>
        /// 表示保存文件，通知所有的中间页面回调函数
        /// </summary>
        public static bool IsSaveRecoveryFile
        {
            get
            {
                return isSaveRecoveryFile;
            }
            set
            {
                isSaveRecoveryFile = value;
                // Follows the same rule as IsFindFileOver: each true assignment calls
                // SaveRecoveryFile on the caller's thread, and false calls nothing.
                if (value && SaveRecoveryFile != null)
                {
                    SaveRecoveryFile();
                }
            }
        }
    }
}
