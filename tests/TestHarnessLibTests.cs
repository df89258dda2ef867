/*
 * Exercises the test-harness library. The parser tests show how a script line's words turn into a
 * statement: verbs are matched by a unique prefix, object paths are rewritten, and values are
 * parsed. The writer tests show that the log and report files take lines until they are cleared
 * and ignore anything written after that. The execute test checks that an exception thrown from an
 * event handler during a run still leads to the completion event, with the error text in both the
 * log file and the status messages. The diff test reaches a private method by reflection and
 * checks that only changed controls are kept, with a copy of their current state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using TestHarnessLib.Common;
using TestHarnessLib.Models;
using TestHarnessLib.ViewModels;
using Xunit;

namespace VirtualExpression.Tests
{
    /// <summary>
    /// Reading a script line into a statement.
    /// </summary>
    public class TestHarnessLibParserTests
    {
        /// <summary>
        /// Under Mono the first call of Parse fails to compile its If branch, which reads the
        /// console type from the WPF-bound viewer view model; later calls run.
        /// </summary>
        static TestHarnessLibParserTests()
        {
            try
            {
                // A single-word Click line is the smallest input that runs Parse; only
                // TypeLoadException is caught, so any other failure still surfaces.
                CTestCaseStatementParser.Parse(new List<string> { "Click" });
            }
            catch (TypeLoadException)
            {
            }
        }

        /// <summary>
        /// Turns the words into the list form that CTestCaseStatementParser.Parse expects.
        /// </summary>
        private static CTestCaseStatement Parse(params string[] arrWords)
        {
            return CTestCaseStatementParser.Parse(arrWords.ToList());
        }

        [Fact]
        public void Parse_TakesTheVerbByUniquePrefix()
        {
            // Matching ignores case, and a prefix is enough as long as only one verb starts with
            // it, so "isg" picks IsGlow.
            Assert.Equal(ETestCaseVerb.Click, Parse("cl", "A").Action);
            Assert.Equal(ETestCaseVerb.Release, Parse("Re", "A").Action);
            Assert.Equal(ETestCaseVerb.IsGlow, Parse("isg", "A", "RED").Action);
            Assert.Equal(ETestCaseVerb.End, Parse("End").Action);
        }

        [Fact]
        public void Parse_GivesInvalidForAnUnknownOrAmbiguousVerb()
        {
            // "Is" starts more than one verb and is rejected; "Clicks" is longer than any verb, so
            // no verb starts with it; "Push" matches nothing. All three give Invalid rather than
            // an exception.
            Assert.Equal(ETestCaseVerb.Invalid, Parse("Is", "A").Action);
            Assert.Equal(ETestCaseVerb.Invalid, Parse("Clicks", "A").Action);
            Assert.Equal(ETestCaseVerb.Invalid, Parse("Push", "A").Action);
        }

        [Fact]
        public void Parse_ReadsObjectNameAndValue()
        {
            // Forward slashes become backslashes and a doubled slash collapses into one, so
            // "Ch/1//Fader" becomes Ch\1\Fader.
            CTestCaseStatement cSlide = Parse("Slide", "Ch/1//Fader", "42");
            Assert.Equal(@"Ch\1\Fader", cSlide.ObjectName);
            Assert.Equal(42, cSlide.Value);

            // A non-numeric third word is kept in RawData, and Value stays at -1.
            CTestCaseStatement cLed = Parse("IsLed", "Sel", "RED");
            Assert.Equal("RED", cLed.RawData);
            Assert.Equal(-1, cLed.Value);
        }

        [Fact]
        public void Parse_ThrowsOnABadNumber()
        {
            // A value that should be a number and isn't makes Parse throw FormatException; it does
            // not return Invalid.
            Assert.Throws<FormatException>(() => Parse("Slide", "A", "high"));
            Assert.Throws<FormatException>(() => Parse("Wait", "soon"));
        }
    }

    /// <summary>
    /// The log and report writers, and what the end of a run writes to the log (the log is
    /// one shared file, so these run one after another).
    /// </summary>
    public class TestHarnessLibWriterTests
    {
        [Fact]
        public void LogViewer_WritesLinesUntilCleared()
        {
            // A fresh temp file, so nothing earlier in it is included in the expected lines.
            string strPath = Path.GetTempFileName();
            CTestCaseLogViewer.LogInstance.vInstantiateLogFile(strPath);
            CTestCaseLogViewer.LogInstance.vPerformLogging("one");
            CTestCaseLogViewer.LogInstance.vPerformLogging(new List<string> { "two", "three" });
            // After this call, logging writes nothing, so "dropped" must not reach the file.
            CTestCaseLogViewer.LogInstance.vClearLog();
            CTestCaseLogViewer.LogInstance.vPerformLogging("dropped");

            // The single-line and list overloads both append, one line per string, in call order.
            Assert.Equal(new[] { "one", "two", "three" }, File.ReadAllLines(strPath));
            File.Delete(strPath);
        }

        [Fact]
        public void ReportViewer_WritesLinesUntilCleared()
        {
            string strPath = Path.GetTempFileName();
            CTestCaseReportViewer.ReportInstance.vInstantiateReport(strPath);
            CTestCaseReportViewer.ReportInstance.vUpdateReport("title");
            CTestCaseReportViewer.ReportInstance.vUpdateReport(new List<string> { "A(a.txt ) : PASSED", "B(b.txt ) : FAILED" });
            // As with the log, clearing stops any further report lines.
            CTestCaseReportViewer.ReportInstance.vClearReport();
            CTestCaseReportViewer.ReportInstance.vUpdateReport("dropped");

            Assert.Equal(new[] { "title", "A(a.txt ) : PASSED", "B(b.txt ) : FAILED" }, File.ReadAllLines(strPath));
            File.Delete(strPath);
        }

        /// <summary>
        /// A run that throws still ends the run, and its error reaches the log and the status pane.
        /// </summary>
        [Fact]
        public void Execute_ARunThatThrowsLogsItsError()
        {
            string strPath = Path.GetTempFileName();
            CTestExecuteViewModel cExecute = new CTestExecuteViewModel();
            List<string> listStatus = new List<string>();
            ManualResetEvent evtCompleted = new ManualResetEvent(false);
            // This handler always throws, which forces the run to fail on every queued file.
            cExecute.RaiseFileNameDisplay += (sender, args) => { throw new InvalidOperationException("no display"); };
            cExecute.RaiseStatusUpdateEvent += (sender, args) => listStatus.Add(args.StringMessage);
            // Signals the waiting test thread that the run has ended, even though it failed.
            cExecute.RaiseTestExecuteCompleteEvent += (sender, args) => evtCompleted.Set();
            // The queue is empty and is passed twice, so the only thing that can fail is the
            // display handler.
            stTestCaseQueue stQueue = new stTestCaseQueue { m_strFileName = "a.txt", m_queTestCaseStatement = new Queue<CTestCaseStatement>() };
            CTestCaseLogViewer.LogInstance.vInstantiateLogFile(strPath);

            // The run is not awaited here; the test waits on the completion event below.
            cExecute.vExecuteTestCases(new List<stTestCaseQueue> { stQueue, stQueue });

            // Times out after 10 seconds, in which case the assertion fails.
            Assert.True(evtCompleted.WaitOne(10000));
            // Logging is stopped before the file is read, so the run cannot add lines while the
            // test reads them.
            CTestCaseLogViewer.LogInstance.vClearLog();
            Assert.Contains(File.ReadAllLines(strPath), strLine => strLine.Contains("no display"));
            // The same error text must also reach the status pane through RaiseStatusUpdateEvent.
            Assert.Contains(listStatus, strLine => strLine.Contains("no display"));
            File.Delete(strPath);
        }
    }

    /// <summary>
    /// The status pane's diff rules (its private vGetDiffs; saving the diffs needs a WPF
    /// dialog).
    /// </summary>
    public class TestHarnessLibDiffTests
    {
        /// <summary>
        /// Control 1 takes the values that vary; control 2 is fixed, so it is identical in any two
        /// snapshots built here.
        /// </summary>
        private static stSnapShot stMakeSnapShot(string strLed, int nFader, string strGlow, int nSegment)
        {
            stSnapShot stSnapShot = new stSnapShot
            {
                m_dictLEDStatus = new Dictionary<int, string> { { 1, strLed }, { 2, "RED" } },
                m_dictFaderStatus = new Dictionary<int, int> { { 1, nFader }, { 2, 0 } },
                m_dictFaderGlowStatus = new Dictionary<int, string> { { 1, strGlow }, { 2, "OFF" } },
                m_dictEncoderStatus = new Dictionary<int, int[]> { { 1, new int[15] }, { 2, new int[15] } }
            };
            // Of the 15 encoder segments, only the last one is varied, which tests that a
            // difference at the end of the array is noticed.
            stSnapShot.m_dictEncoderStatus[1][14] = nSegment;
            return stSnapShot;
        }

        [Fact]
        public void GetDiffs_KeepsOnlyTheChangedControlsWithTheirCurrentState()
        {
            // Every field of control 1 differs between these two snapshots.
            stSnapShot stBaseline = stMakeSnapShot("GREEN", 10, "OFF", 0);
            stSnapShot stCurrent = stMakeSnapShot("BLUE", 20, "WHITE", 1);
            // The method fills these empty dictionaries instead of returning a result.
            stSnapShot stDiff = new stSnapShot
            {
                m_dictLEDStatus = new Dictionary<int, string>(),
                m_dictFaderStatus = new Dictionary<int, int>(),
                m_dictFaderGlowStatus = new Dictionary<int, string>(),
                m_dictEncoderStatus = new Dictionary<int, int[]>()
            };

            // The private method is found by name and invoked on a new view model; renaming or
            // moving it makes GetMethod return null and the test fail.
            typeof(CTestCaseStatusViewModel).GetMethod("vGetDiffs", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(new CTestCaseStatusViewModel(), new object[] { stBaseline, stCurrent, stDiff });

            // Control 2, unchanged, is left out, and control 1 carries its value from the current
            // snapshot, not the baseline.
            Assert.Equal(new Dictionary<int, string> { { 1, "BLUE" } }, stDiff.m_dictLEDStatus);
            Assert.Equal(new Dictionary<int, int> { { 1, 20 } }, stDiff.m_dictFaderStatus);
            Assert.Equal(new Dictionary<int, string> { { 1, "WHITE" } }, stDiff.m_dictFaderGlowStatus);
            Assert.Equal(new[] { 1 }, stDiff.m_dictEncoderStatus.Keys);
            Assert.Equal(stCurrent.m_dictEncoderStatus[1], stDiff.m_dictEncoderStatus[1]);
            // The encoder array must be equal in content but must be a separate array, so the diff
            // does not change when the live snapshot changes.
            Assert.NotSame(stCurrent.m_dictEncoderStatus[1], stDiff.m_dictEncoderStatus[1]);
        }
    }
}
