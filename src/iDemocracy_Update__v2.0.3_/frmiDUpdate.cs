using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

namespace iDemocracy_Update__v2._0._3_
{
    public partial class frmiDUpdate : Form
    {
        public frmiDUpdate()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Copies the files of srcdir into destdir, overwriting same-named files and leaving other
        /// files in destdir in place. Subfolders are copied only when recursive is true. Throws
        /// ArgumentException if srcdir is missing.
        /// </summary>
        static void CopyDirectory(string srcdir, string destdir, Boolean recursive)
        {
            DirectoryInfo dir;
            FileInfo[] files;
            if (!Directory.Exists(destdir))
            {
                Directory.CreateDirectory(destdir);
            }
            dir = new DirectoryInfo(srcdir);


            if (!dir.Exists)
            {
                throw new ArgumentException(
                    "source dir doesn't exist -> " + srcdir);
            }

            // Get the files in the directory and copy them to the new location.
            files = dir.GetFiles();
            string temppath;
            foreach (FileInfo file in files)
            {
                temppath = Path.Combine(destdir, file.Name);
                file.CopyTo(temppath, true);

            }

            if (recursive == true)
            {
                // Copy subdirectories and their contents to new location.
                DirectoryInfo[] dirs = dir.GetDirectories();

                foreach (DirectoryInfo subdir in dirs)
                {
                    temppath = Path.Combine(destdir, subdir.Name);
                    CopyDirectory(subdir.FullName, temppath, recursive);
                }
            }
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            DialogResult result = browse.ShowDialog();
            if (result == DialogResult.OK)
            {
                // The presence of the exe is the only check that this folder is an installation.
                if (File.Exists(browse.SelectedPath + "\\iDemocracy.exe"))
                {
                    // Removing the old jailbreak112 first means files dropped from the new copy
                    // don't linger, since CopyDirectory only overwrites.
                    Directory.Delete(browse.SelectedPath + "\\jailbreak112", true);
                    // This must run before the copy below, which passes no overwrite flag and
                    // would throw on an existing file.
                    File.Delete(browse.SelectedPath + "\\iDemocracy.exe");
                    CopyDirectory(Application.StartupPath + "\\Resources\\jailbreak112", browse.SelectedPath + "\\jailbreak112", true);
                    CopyDirectory(Application.StartupPath + "\\Resources\\jailbreak113", browse.SelectedPath + "\\jailbreak113", true);
                    File.Copy(Application.StartupPath + "\\Resources\\script_plink_jailbreak113.txt", browse.SelectedPath + "\\script_plink_jailbreak113.txt", true);
                    File.Copy(Application.StartupPath + "\\Resources\\iDemocracy.exe", browse.SelectedPath + "\\iDemocracy.exe");
                    // This marker file records the installed version and is overwritten on each
                    // run.
                    File.WriteAllText(browse.SelectedPath + "\\updatedto.hidden", "2.0.3");
                    
                    MessageBox.Show("iDemocracy has been updated!");
                }
                else
                    MessageBox.Show("Your directory does not seem to contain a valid iDemocracy installation. Are you sure you picked \"Debug\" (i.e. the default folder with the iDemocracy.exe executable inside it)?");
            }
        }
    }
}
