/*
 * A serializable holder that pairs a DataSet with a FirstNodeText string, which defaults to empty.
 */
using System;
using System.Data;

namespace brileDex.client.DataRecovery
{
    [Serializable]
    public class SerializationDataItem
    {
        public DataSet dsSerializableData;
        public string FirstNodeText = "";
    }
}
