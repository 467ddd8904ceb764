/*
 * Holds Message objects parsed from text, one non-blank line per message, and writes them back as
 * one line each. Removal matches entries by object identity, not by value equality.
 */
using System.Collections.Generic;
using System.Text;
using DRARODOR.Data;
using DRARODOR.IO;

namespace COSFIMSimulator.Data
{
    public class MessageList : List<Message>
    {
        /// <summary>
        /// Through a MessageList reference the indexer is read-only; a reference typed as
        /// List&lt;Message&gt; still reaches the base setter.
        /// </summary>
        public new Message this[int index] { get { return base[index]; } }

        /// <summary>
        /// Each entry in removeList removes at most one element: the first one that is the same
        /// object. Entries not in the list are skipped, and the cost is list length times
        /// removeList length.
        /// </summary>
        public void RemoveRange(List<Message> removeList)
        {
            int i;
            
            foreach (var msg in removeList)
            {
                for (i = 0; i < Count; i++)
                {
                    if (ReferenceEquals(this[i], msg))
                    {
                        RemoveAt(i);
                        // Stopping after the first match removes one occurrence only and avoids
                        // reading indexes that shifted down after RemoveAt.
                        break;
                    }
                }
            }
        }

        public void Parse(string[] lines)
        {
            // Clearing first makes Parse replace the contents rather than append to them.
            Clear();
            foreach (string line in lines)
            {
                // Lines that are empty or only whitespace after trimming produce no message.
                string data = line.Trim();
                if (string.IsNullOrEmpty(data) == false)
                {
                    var msg = new Message();
                    msg.Parse(data);
                    Add(msg);
                }
            }
        }

        public override string ToString()
        {
            var builder = new StringBuilder();
            foreach (var msg in this)
            {
                builder.AppendLine(msg.ToString());
            }
            return builder.ToString();
        }
    }
}
