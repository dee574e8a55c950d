using System.IO;
using System.Windows.Forms;

namespace SEQTool
{
    /// <summary>
    /// Main window: the project's sequences on the left, the open sequence's text filling the rest.
    /// </summary>
    public class MainFrm : Form
    {
        public static string seqFile;
        public static string projFile;
        public static string projPath;
        internal ListBox seqList = new ListBox { Dock = DockStyle.Left, Width = 200 };
        internal TextBox seqView = new TextBox { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both };

        public MainFrm()
        {
            Text = "SEQTool";
            Controls.Add(seqView);
            Controls.Add(seqList);
            if (projFile != null)
            {
                // A .sqp holds one .seq path a line, relative to the .sqp's folder.
                foreach (string line in File.ReadAllLines(projFile))
                {
                    if (line.Trim().Length > 0)
                    {
                        seqList.Items.Add(Path.GetFullPath(Path.Combine(Path.GetDirectoryName(projFile), line.Trim())));
                    }
                }
            }
            else if (projPath != null)
            {
                seqList.Items.AddRange(Directory.GetFiles(projPath, "*.seq"));
            }
            seqList.SelectedIndexChanged += (sender, e) => OpenSeq((string)seqList.SelectedItem);
            if (seqFile != null)
            {
                OpenSeq(seqFile);
            }
        }

        /// <summary>
        /// Shows the sequence's text; a path that doesn't exist leaves the view as it was.
        /// </summary>
        internal void OpenSeq(string path)
        {
            if (File.Exists(path))
            {
                seqView.Text = File.ReadAllText(path);
                Text = "SEQTool - " + Path.GetFileName(path);
            }
        }

        /// <summary>
        /// A later launch leaves its .seq path in argtmp and broadcasts WM_SHOWME.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == Program.NativeMethods.WM_SHOWME)
            {
                string argtmp = Path.GetTempPath() + "argtmp";
                if (File.Exists(argtmp))
                {
                    OpenSeq(File.ReadAllText(argtmp));
                    File.Delete(argtmp);
                }
                if (WindowState == FormWindowState.Minimized)
                {
                    WindowState = FormWindowState.Normal;
                }
                Activate();
            }
            base.WndProc(ref m);
        }
    }
}
