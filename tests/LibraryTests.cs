/*
 * Tests ClipProgressBar's thumb and clip handles, driven by mouse-handler calls and timer ticks,
 * and several PublicUntility helpers. The helpers covered are XML editing, time, size and path
 * formatting, marshalling a wide-character device record, and vCard export.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using dradalor.Controls;
using NUnit.Framework;
using PublicUntility;

namespace DataRecovery.Tests
{
    [TestFixture]
    public class ClipProgressBarTests
    {
        [Test]
        public void DraggingTheThumbReportsItsSecond()
        {
            using (ClipProgressBar bar = new ClipProgressBar())
            {
                int reported = -1;
                bar.VideoSecond = 60;
                bar.ScollLactionChange += delegate (int second) { reported = second; };
                // Pressing at x=5 and releasing at x=46 moves the thumb by 41 pixels to Left 41.
                // With 60 seconds the reported second is 60*41/83 in integer division, which is
                // 29, with 83 as the travel width these values assume.
                TestUtil.Mouse(bar, "OnMouseDown", 5, 5);
                TestUtil.Mouse(bar, "OnMouseMove", 46, 5);
                TestUtil.Mouse(bar, "OnMouseUp", 46, 5);
                Assert.AreEqual(41, bar.BtnRect.Left);
                Assert.AreEqual(60 * 41 / 83, reported);

                // Dragging far past the end clamps the thumb, and the reported value is the full
                // 60 seconds.
                TestUtil.Mouse(bar, "OnMouseDown", 50, 5);
                TestUtil.Mouse(bar, "OnMouseMove", 500, 5);
                TestUtil.Mouse(bar, "OnMouseUp", 500, 5);
                Assert.AreEqual(60, reported);
            }
        }

        [Test]
        public void EachTimerTickIsOneSecond()
        {
            using (ClipProgressBar bar = new ClipProgressBar())
            {
                int reported = -1;
                // 166 seconds over 83 pixels means each tick of one second moves the thumb half a
                // pixel. After two ticks the report is 2 and the thumb is at Left 1.
                bar.VideoSecond = 166;
                bar.ScollLactionChange += delegate (int second) { reported = second; };
                TestUtil.Call(bar, "timer_Scoll_Tick", null, System.EventArgs.Empty);
                TestUtil.Call(bar, "timer_Scoll_Tick", null, System.EventArgs.Empty);
                Assert.AreEqual(2, reported);
                Assert.AreEqual(1, bar.BtnRect.Left);
            }
        }

        [Test]
        public void AClipHandleStopsAtTheOtherHandle()
        {
            using (ClipProgressBar bar = new ClipProgressBar())
            {
                ImageButton left = TestUtil.Field<ImageButton>(bar, "LeftButtomP_IB");
                ImageButton right = TestUtil.Field<ImageButton>(bar, "RightButtomP_IB");
                // Each clip handle stops against the other: the left one where its right edge
                // meets the right handle, and the right one at the left handle's right edge.
                TestUtil.Mouse(left, "OnMouseDown", 1, 1);
                TestUtil.Mouse(left, "OnMouseMove", 200, 1);
                Assert.AreEqual(right.Left - left.Width, left.Left);

                TestUtil.Mouse(right, "OnMouseDown", 1, 1);
                TestUtil.Mouse(right, "OnMouseMove", -300, 1);
                Assert.AreEqual(left.Right, right.Left);
            }
        }
    }

    [TestFixture]
    public class PublicUntilityTests
    {
        [Test]
        public void XmlHelperReadsInsertsUpdatesAndDeletes()
        {
            string file = Path.Combine(TestUtil.NewFolder(), "settings.xml");
            File.WriteAllText(file, "<config><item key='a'>one</item></config>");
            // Read returns the named attribute, or the inner text when the attribute name is
            // empty. A missing node gives an empty string.
            Assert.AreEqual("a", XmlHelper.Read(file, "config/item", "key"));
            Assert.AreEqual("one", XmlHelper.Read(file, "config/item", ""));
            Assert.AreEqual("", XmlHelper.Read(file, "config/missing", "key"));

            // Insert with an element name adds a child carrying the attribute. With an empty
            // element name it sets the attribute on the matched node itself.
            XmlHelper.Insert(file, "config", "item", "key", "b");
            XmlHelper.Insert(file, "config/item[@key='a']", "", "size", "3");
            Assert.AreEqual("b", XmlHelper.Read(file, "config/item[2]", "key"));
            Assert.AreEqual("3", XmlHelper.Read(file, "config/item[1]", "size"));

            // An empty attribute name makes Update set the node's inner text.
            XmlHelper.Update(file, "config/item[@key='b']", "", "two");
            Assert.AreEqual("two", XmlHelper.Read(file, "config/item[@key='b']", ""));

            // Delete removes one attribute, or the whole node when the name is empty. After that,
            // the first item is the one keyed b.
            XmlHelper.Delete(file, "config/item[@key='a']", "size");
            Assert.AreEqual("", XmlHelper.Read(file, "config/item[@key='a']", "size"));
            XmlHelper.Delete(file, "config/item[@key='a']", "");
            Assert.AreEqual("b", XmlHelper.Read(file, "config/item", "key"));
        }

        [Test]
        public void TimesSizesAndPathsAreFormatted()
        {
            // 3725 seconds is 1 hour, 2 minutes and 5 seconds, giving 01:02:05.
            Assert.AreEqual("01:02:05", ParamLists.returnFullTimes(3725));
            Assert.AreEqual("01:00:09", ParamLists.returnFullTimes(3609));
            Assert.AreEqual("00:00:59", ParamLists.returnFullTimes(59));
            // Values below 1024 are shown as bytes. 1536 is 1.5 KB, and the expected strings use
            // ToString("0.00") so the decimal separator follows the current culture.
            Assert.AreEqual("512 bytes", ParamLists.GetFileSizeString(512));
            Assert.AreEqual((1.5).ToString("0.00") + " KB", ParamLists.GetFileSizeString(1536));
            Assert.AreEqual((2.0).ToString("0.00") + " MB", ParamLists.GetFileSizeString(2 * 1048576));
            // Entities are decoded and ':' and '/' are dropped. The second case expects the line
            // break and non-breaking spaces to collapse to a single space.
            Assert.AreEqual("a&bc'd", ParamLists.dealWithPath("a&amp;b:c/&#39;d"));
            Assert.AreEqual("x y", ParamLists.dealWithPath("x<br/>&nbsp;&nbsp;y"));
        }

        [Test]
        public void AWideDeviceRecordIsReadAsText()
        {
            int size = Marshal.SizeOf(typeof(BackupDeviceNodeW));
            IntPtr record = Marshal.AllocHGlobal(size);
            try
            {
                // The block is zeroed first so the 10 UTF-16 characters copied to its start end in
                // a terminator. DeviceName must therefore be the structure's first, wide-string
                // field.
                Marshal.Copy(new byte[size], 0, record, size);
                Marshal.Copy("Ann iPhone".ToCharArray(), 0, record, 10);
                Assert.AreEqual("Ann iPhone", ((BackupDeviceNodeW)Marshal.PtrToStructure(record, typeof(BackupDeviceNodeW))).DeviceName);
            }
            finally
            {
                Marshal.FreeHGlobal(record);
            }
        }

        [Test]
        public void ContactsAreExportedAsVCards()
        {
            DataTable table = new DataTable();
            foreach (string column in "LastName FirstName NickName Organization Department WorkEmail HomeEmail Mobile Home Work Note HomePage BirthDay Group".Split(' '))
            {
                table.Columns.Add(column);
            }
            DataRow row = table.Rows.Add();
            row["FirstName"] = "Ann";
            row["LastName"] = "Lee";
            row["Mobile"] = "555-0101";
            // The second row has only a first name, so its full name keeps a trailing space for
            // the empty last name.
            table.Rows.Add()["FirstName"] = "Bob";
            string file = Path.Combine(TestUtil.NewFolder(), "Contents.vcf");
            ParamLists.DataTableToVCF(table, file);
            string text = File.ReadAllText(file);
            string[] lines = File.ReadAllLines(file);
            StringAssert.Contains("N:Lee;Ann;;;", text);
            StringAssert.Contains("FN:Ann Lee", text);
            StringAssert.Contains("TEL;type=CELL;type=VOICE;type=pref:555-0101", text);
            StringAssert.Contains("FN:Bob ", text);
            // Each row must produce exactly one BEGIN/END pair, and the file must open with the
            // first card.
            Assert.AreEqual("BEGIN:VCARD", lines[0]);
            Assert.AreEqual(2, lines.Count(l => l == "BEGIN:VCARD"));
            Assert.AreEqual(2, lines.Count(l => l == "END:VCARD"));
        }
    }
}
