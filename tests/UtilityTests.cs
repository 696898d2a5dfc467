/*
 * Exercises the utility classes without any tool: the LogFile switch, the StringPrompter dialog
 * answered from a WinForms timer, message passing and semaphores between threads, intervals and
 * sets, and the string, host and type helpers of Utilities. The shared logging switch is restored
 * in finally. Every Join on a worker thread has a timeout, so a missed hand-off fails an assert
 * instead of hanging the run.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using de.dorsavel.multitasking;
using de.dorsavel.types;
using de.dorsavel.util;
using Xunit;
using MessageBox = de.dorsavel.multitasking.MessageBox;
using Semaphore = de.dorsavel.multitasking.Semaphore;

namespace Tests
{
    /// <summary> The utility folders of dedorsavelcebra. </summary>
    public class UtilityTests
    {
        [Fact]
        public void LogFileWritesOnlyWhileLoggingIsEnabled()
        {
            string path = Path.Combine(Path.GetTempPath(), "logfile-test.log");
            // Constructing a LogFile on an existing path removes that file, as the last assert
            // shows, so the run starts with no file.
            LogFile log = new LogFile(path);
            // The logging switch is static and shared by all LogFile instances, so its earlier
            // value is restored in finally.
            bool was = LogFile.loggingEnabled();
            try
            {
                LogFile.enableLogging(false);
                log.logMessage("hidden line");
                Assert.False(File.Exists(path));
                LogFile.enableLogging(true);
                log.logMessage("first line");
                log.logMessage("second line");
            }
            finally
            {
                LogFile.enableLogging(was);
            }
            // Read after the switch is restored; the checks confirm that both enabled lines are
            // present in write order and the disabled one is absent.
            string text = File.ReadAllText(path);
            Assert.Contains("first line", text);
            Assert.True(text.IndexOf("first line") < text.IndexOf("second line"));
            Assert.DoesNotContain("hidden line", text);
            new LogFile(path);
            Assert.False(File.Exists(path));
        }

        /// <summary> Answers the prompt from a timer on the dialog's own thread. </summary>
        private static string answerPrompt(string typed, bool ok)
        {
            string result = "unset";
            // The prompt is modal and blocks its thread, so it is answered from a WinForms timer
            // started on the same thread, whose Tick runs inside the dialog's message loop.
            Thread ui = new Thread(() =>
            {
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
                timer.Tick += (s, e) =>
                {
                    // Ticks until the form named StringPromptDlg is open, then stops the timer so
                    // the answer is given only once.
                    Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Name == "StringPromptDlg");
                    if (dialog == null) return;
                    timer.Stop();
                    // Controls are searched one level below the form's direct children, so the
                    // text box and buttons are expected inside a container.
                    Control[] all = dialog.Controls.Cast<Control>().SelectMany(c => c.Controls.Cast<Control>()).ToArray();
                    all.OfType<TextBox>().First().Text = typed;
                    all.OfType<Button>().First(b => b.Name == (ok ? "OkStringPrompt" : "CancelStringPrompt")).PerformClick();
                };
                timer.Start();
                result = StringPrompter.prompt("Name", "default");
            });
            // WinForms dialogs need a single-threaded apartment.
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            // A 30-second bound makes a prompt that never closes fail here instead of hanging.
            Assert.True(ui.Join(30000));
            return result;
        }

        [Fact]
        public void StringPrompterGivesTypedTextOnOkAndNullOnCancel()
        {
            Assert.Equal("typed text", answerPrompt("typed text", true));
            Assert.Null(answerPrompt("ignored", false));
        }

        [Fact]
        public void MessageBoxHandsAMessageFromSenderToReceiver()
        {
            MessageBox box = new MessageBox();
            object received = null;
            // The receiver starts first and blocks in receiveMessage until sendMessage delivers
            // under the same name.
            Thread receiver = new Thread(() => received = box.receiveMessage("channel"));
            receiver.Start();
            Assert.True(box.sendMessage("channel", "payload"));
            Assert.True(receiver.Join(5000));
            Assert.Equal("payload", received);
            // After the hand-off no message is left in messageList.
            Assert.Empty(box.messageList);

            // Two senders under one name before any receiver: both messages arrive.
            Thread[] senders = { new Thread(() => box.sendMessage("channel", "one")), new Thread(() => box.sendMessage("channel", "two")) };
            foreach (Thread sender in senders)
            {
                sender.Start();
                // The 200 ms pause lets each sender start before the next, so one is expected
                // before two at the receiver.
                Thread.Sleep(200);
            }
            object[] both = new object[2];
            Thread receivers = new Thread(() => { both[0] = box.receiveMessage("channel"); both[1] = box.receiveMessage("channel"); });
            receivers.Start();
            Assert.True(receivers.Join(5000));
            Assert.Equal(new object[] { "one", "two" }, both);
            Assert.True(senders.All(t => t.Join(5000)));
        }

        [Fact]
        public void SemaphoresCountAndBlock()
        {
            // A binary semaphore holds at most one permit: two Puts leave one, Wait takes it, and
            // Test then reports none.
            Semaphore binary = new Semaphore(false);
            binary.Put();
            binary.Put();
            Assert.True(binary.Wait());
            Assert.False(binary.Test());

            // Starts with two permits; after two Waits the count is 0, and a third Wait blocks, as
            // the unfinished 200 ms Join shows, until Put frees one for it.
            CountingSemaphore counting = new CountingSemaphore(2);
            counting.Wait();
            counting.Wait();
            Assert.Equal(0, counting.Test());
            Thread waiter = new Thread(counting.Wait);
            waiter.Start();
            Assert.False(waiter.Join(200));
            counting.Put();
            Assert.True(waiter.Join(5000));
            Assert.Equal(0, counting.Test());
        }

        [Fact]
        public void IntervalsOrderTheirBoundsAndSetsKeepOneOfEach()
        {
            // Bounds given in reverse are swapped, so min is -3 and max 7; FloatInterval stores
            // its bounds as float.
            IntegerInterval i = new IntegerInterval(7, -3);
            Assert.Equal(-3, i.min);
            Assert.Equal(7, i.max);
            FloatInterval f = new FloatInterval(2.5, 1.5);
            Assert.Equal(1.5f, f.min);
            Assert.Equal(2.5f, f.max);

            Set set = new Set(new object[] { "a", "b" });
            // Adding a Set merges its elements in first-seen order and skips b, which is already
            // present.
            set.add(new Set(new object[] { "b", "c" }));
            Assert.Equal(new object[] { "a", "b", "c" }, set.ToArray());
            // Adding a single object returns false for a duplicate and true for a new element.
            Assert.False(set.add((object)"b"));
            Assert.True(set.add((object)"d"));
            // minus returns a new set and leaves set with its four elements.
            Set rest = set.minus(new Set(new object[] { "a", "c" }));
            Assert.Equal(new object[] { "b", "d" }, rest.ToArray());
            Assert.Equal(4, set.Count);
        }

        [Fact]
        public void UtilitiesSortSplitAndCompareClasses()
        {
            // Sorting is by ordinal character code, so upper-case B comes before lower-case a, and
            // duplicates are kept.
            string[] sorted = Utilities.sortStrings(new[] { "b", "a", "B", "a" }.GetEnumerator());
            Assert.Equal(new[] { "B", "a", "a", "b" }, sorted);

            Assert.Equal(new[] { "a", "b", "c" }, Utilities.getStrings("a.b.c", '.'));
            // A leading separator yields an empty first part.
            Assert.Equal(new[] { "", "a" }, Utilities.getStrings(".a", '.'));

            Assert.Equal("127.0.0.1", Utilities.checkHostName("127.0.0.1"));
            // Names under .invalid never resolve, so the check returns null.
            Assert.Null(Utilities.checkHostName("no-such-host.invalid"));
            Assert.True(Utilities.isLocalHost("127.0.0.1"));

            Assert.Equal(0, Utilities.distClass(typeof(string), typeof(string)));
            // distClass counts inheritance steps from the first type up to the second:
            // ArgumentNullException to ArgumentException to SystemException is 2, and -1 means the
            // second is not an ancestor.
            Assert.Equal(2, Utilities.distClass(typeof(ArgumentNullException), typeof(SystemException)));
            Assert.Equal(-1, Utilities.distClass(typeof(string), typeof(Exception)));
        }
    }
}
