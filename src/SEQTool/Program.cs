/*
 * Stores the first command-line argument in static fields on MainFrm, then lets only one process
 * show the window. A named mutex decides this: the process holding it runs MainFrm. A later
 * process writes any .seq path it was given to argtmp in the temp folder, then broadcasts a
 * registered message.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Threading;


namespace SEQTool
{
    static class Program
    {
        internal class NativeMethods
        {
            public const int HWND_BROADCAST = 0xffff;
            /// <summary>
            /// RegisterWindowMessage returns the same id for the same string in every process, so
            /// the id posted here matches the one the running instance receives.
            /// </summary>
            public static readonly int WM_SHOWME = RegisterWindowMessage("WM_SHOWME");
            [DllImport("user32")]
            public static extern bool PostMessage(IntPtr hwnd, int msg, IntPtr wparam, IntPtr lparam);
            [DllImport("user32")]
            public static extern int RegisterWindowMessage(string message);

        }

        /// <summary>
        /// The mutex is created already owned, in a static initializer that runs before Main. A
        /// second process opening the same name gets no ownership, so its WaitOne below fails.
        /// </summary>
        private static Mutex mutex = new Mutex(true, "{0510f50c-e279-49ea-a40f-39bd76d009b9}");
        public static string seqPath;
        private static string arg;
        public static string Arg
        {
            get { return arg; }
            set { arg = value; }
        }
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
			string[] arguments = System.Environment.GetCommandLineArgs ();
            int i = 0;
            foreach (string str in arguments)
            {
                i=i+1;
                // Element 0 is the program path, so i reaching 2 marks the first user argument.
                // Matching uses Contains, and ".seq" is tested first, so a name holding both wins
                // as a sequence file.
                if(i==2)
                {//first argument
                    if (str.ToLower().Contains(".seq"))
                    {
                        MainFrm.seqFile =Path.GetFullPath(str);
                    }
                    else if(str.ToLower().Contains(".sqp"))
                    {
						MainFrm.projFile =Path.GetFullPath(str);
                    }
                    else
                    {
                        if (Directory.Exists(str))
                        {
                            MainFrm.projPath = str;
                        }
                   
                    }

                }
 
            }


            if (mutex.WaitOne(TimeSpan.Zero, true))
            {
                   Application.EnableVisualStyles();
                   Application.SetCompatibleTextRenderingDefault(false);
                   Application.Run(new MainFrm());
            }
            else
            {
                // Every argument is scanned here, including the program path. Each match rewrites
                // argtmp, so only the last match remains.
                foreach (string str in arguments)
                {
                    if (str.ToLower().Contains(".seq"))
                    {

                        seqPath =Path.GetFullPath(str);
                        using (StreamWriter outfile = new StreamWriter(Path.GetTempPath() + "argtmp"))
                        {
                            outfile.Write(seqPath);
                            outfile.Close();
                        }

                        
                    }
                }
                NativeMethods.PostMessage(
                       (IntPtr)NativeMethods.HWND_BROADCAST,
                        NativeMethods.WM_SHOWME,
                       IntPtr.Zero,
                       IntPtr.Zero);
            }
			


        }
    }
}
