/*
 * Tests for MainFrm's startup sources (a single .seq, a .sqp list, a folder scan) and its
 * WM_SHOWME handoff. Each test sets MainFrm's static fields before building a form, because the
 * constructor reads them only then. Files go in a fresh random temp folder that Dispose deletes.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SEQTool.Tests
{
    public class MainFrmTests : IDisposable
    {
        private readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;

        public MainFrmTests()
        {
            // xUnit builds a new instance per test, but statics persist, so clearing them stops
            // one test's paths leaking into the next.
            MainFrm.seqFile = MainFrm.projFile = MainFrm.projPath = null;
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        private string Write(string name, string text)
        {
            string path = Path.Combine(dir, name);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text);
            return path;
        }

        /// <summary>
        /// Hands MainFrm's WndProc the message that a later launch broadcasts.
        /// </summary>
        private class ShowMeFrm : MainFrm
        {
            public void ShowMe()
            {
                // WndProc checks only Msg, so zero parameters suffice; reading Handle creates the
                // window handle.
                Message m = Message.Create(Handle, Program.NativeMethods.WM_SHOWME, IntPtr.Zero, IntPtr.Zero);
                WndProc(ref m);
            }
        }

        [Fact]
        public void SeqFileOpensInView()
        {
            MainFrm.seqFile = Write("a.seq", "ATG");
            using (MainFrm frm = new MainFrm())
            {
                Assert.Equal("ATG", frm.seqView.Text);
                Assert.Equal("SEQTool - a.seq", frm.Text);
            }
            // A missing file makes OpenSeq do nothing, so the view stays empty.
            MainFrm.seqFile = Path.Combine(dir, "none.seq");
            using (MainFrm frm = new MainFrm())
            {
                Assert.Equal("", frm.seqView.Text);
            }
        }

        [Fact]
        public void ProjectListsItsEntriesAndOpensTheChosenOne()
        {
            string b = Write("seqs/b.seq", "B");
            string a = Write("a.seq", "A");
            // The blank line is skipped, and entries resolve against p.sqp's folder, so
            // "seqs/b.seq" becomes dir/seqs/b.seq, matching Write's returned paths.
            MainFrm.projFile = Write("p.sqp", "seqs/b.seq\n\na.seq\n");
            using (MainFrm frm = new MainFrm())
            {
                Assert.Equal(new[] { b, a }, frm.seqList.Items.Cast<string>());
                // This raises SelectedIndexChanged, which opens the chosen entry.
                frm.seqList.SelectedIndex = 1;
                Assert.Equal("A", frm.seqView.Text);
            }
        }

        [Fact]
        public void FolderListsOnlyItsSeqFiles()
        {
            string a = Write("a.seq", "A");
            // Shows that only *.seq files are listed; projFile is null, so the folder branch runs.
            Write("p.sqp", "a.seq");
            MainFrm.projPath = dir;
            using (MainFrm frm = new MainFrm())
            {
                Assert.Equal(new[] { a }, frm.seqList.Items.Cast<string>());
            }
        }

        [Fact]
        public void ShowMeOpensTheSeqInArgtmp()
        {
            string argtmp = Path.GetTempPath() + "argtmp";
            // With no argtmp, the first ShowMe leaves a.seq showing.
            File.Delete(argtmp);
            MainFrm.seqFile = Write("a.seq", "A");
            using (ShowMeFrm frm = new ShowMeFrm())
            {
                frm.ShowMe();
                Assert.Equal("A", frm.seqView.Text);
                // argtmp holds b.seq's path; WndProc opens it, then deletes argtmp.
                File.WriteAllText(argtmp, Write("b.seq", "B"));
                frm.ShowMe();
                Assert.Equal("B", frm.seqView.Text);
                Assert.False(File.Exists(argtmp));
            }
        }
    }
}
