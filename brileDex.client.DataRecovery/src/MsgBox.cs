/*
 * Both helpers fill a new ShowMessage with the title, body and button-type code, set it TopMost,
 * call ShowDialog, then read its answer: MsgBox returns the isYES flag and MsgBoxWithCancel
 * returns the MsgResult string.
 */
namespace brileDex.client.DataRecovery
{
    public static class MsgBox
    {
        public static bool Show(string MessageTitle,string MessageBody,int sType)
        {
            ShowMessage msg = new ShowMessage();
            msg.MessageTitle = MessageTitle;
            msg.MessageBody = MessageBody;
            msg.MessageButton = sType;
            msg.TopMost = true;
            msg.ShowDialog();
            return msg.isYES;
        }
    }
      public static class MsgBoxWithCancel
    {
        public static string Show(string MessageTitle,string MessageBody,int sType)
        {
            ShowMessage msg = new ShowMessage();
            msg.MessageTitle = MessageTitle;
            msg.MessageBody = MessageBody;
            msg.MessageButton = sType;
            msg.TopMost = true;
            msg.ShowDialog();
            // Returned as a string, so it can carry more than the two outcomes that the bool from
            // MsgBox.Show allows.
            return msg.MsgResult;
        }
    }


}
