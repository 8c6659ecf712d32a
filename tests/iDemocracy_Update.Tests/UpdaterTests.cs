using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// libgdiplus crashes when windows open on two threads at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace iDemocracy_Update__v2._0._3_.Tests
{
    public class UpdaterTests : IDisposable
    {
        readonly string install = Path.Combine(Path.GetTempPath(), "iDemocracy-" + Guid.NewGuid().ToString("N"));
        readonly string resources = Path.Combine(Application.StartupPath, "Resources");

        public UpdaterTests()
        {
            Directory.CreateDirectory(install);
        }

        public void Dispose()
        {
            Directory.Delete(install, true);
        }

        // Clicks Update on a new form and answers each window that opens beside it with the next answer; returns how many opened.
        static int ClickUpdate(string folder, params DialogResult[] answers)
        {
            using (frmiDUpdate form = new frmiDUpdate())
            using (Timer timer = new Timer { Interval = 100 })
            {
                FieldInfo browse = typeof(frmiDUpdate).GetField("browse", BindingFlags.NonPublic | BindingFlags.Instance);
                ((FolderBrowserDialog)browse.GetValue(form)).SelectedPath = folder;
                int seen = 0;
                timer.Tick += delegate
                {
                    foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (open != form && open.Visible && seen < answers.Length)
                            open.DialogResult = answers[seen++];
                    }
                };
                timer.Start();
                form.Show();
                form.Controls.OfType<Button>().Single().PerformClick();
                return seen;
            }
        }

        static string[] Tree(string folder)
        {
            return Directory.GetFiles(folder, "*", SearchOption.AllDirectories)
                .Select(file => file.Substring(folder.Length) + "=" + File.ReadAllText(file))
                .OrderBy(entry => entry, StringComparer.Ordinal).ToArray();
        }

        [Fact]
        public void StartOpensTheMainWindow()
        {
            string title = null;
            string[] items = null;
            string button = null;
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                if (Application.OpenForms.Count == 0)
                    return;
                timer.Stop();
                Form main = Application.OpenForms[0];
                title = main.Text;
                items = main.Controls.OfType<ListBox>().Single().Items.Cast<string>().ToArray();
                button = main.Controls.OfType<Button>().Single().Text;
                main.Close();
            };
            timer.Start();
            typeof(frmiDUpdate).Assembly.EntryPoint.Invoke(null, null);
            timer.Dispose();

            Assert.Equal("iDemocracy Update (v2.0.3)", title);
            Assert.Equal("What's new in version 2.0.3:", items[0]);
            Assert.Contains(" - 1.1.3 Jailbreak and Media support!", items);
            Assert.Equal("Update iDemocracy 2.0.x", button);
        }

        [Fact]
        public void UpdateReplacesTheOldInstallation()
        {
            File.WriteAllText(Path.Combine(install, "iDemocracy.exe"), "old program");
            Directory.CreateDirectory(Path.Combine(install, "jailbreak112"));
            File.WriteAllText(Path.Combine(install, "jailbreak112", "old.txt"), "old jailbreak");

            // The second run updates a folder that already holds jailbreak113 and the script.
            for (int run = 0; run < 2; run++)
                Assert.Equal(2, ClickUpdate(install, DialogResult.OK, DialogResult.OK));
            Assert.Equal(Tree(Path.Combine(resources, "jailbreak112")), Tree(Path.Combine(install, "jailbreak112")));
            Assert.Equal(Tree(Path.Combine(resources, "jailbreak113")), Tree(Path.Combine(install, "jailbreak113")));
            foreach (string name in new[] { "iDemocracy.exe", "script_plink_jailbreak113.txt" })
                Assert.Equal(File.ReadAllText(Path.Combine(resources, name)), File.ReadAllText(Path.Combine(install, name)));
            Assert.Equal("2.0.3", File.ReadAllText(Path.Combine(install, "updatedto.hidden")));
        }

        [Fact]
        public void UpdateLeavesTheFolderAloneWithoutInstallationOrAnswer()
        {
            File.WriteAllText(Path.Combine(install, "notes.txt"), "not an installation");

            Assert.Equal(2, ClickUpdate(install, DialogResult.OK, DialogResult.OK));
            Assert.Equal(new[] { "notes.txt" }, Directory.GetFileSystemEntries(install).Select(Path.GetFileName));

            File.WriteAllText(Path.Combine(install, "iDemocracy.exe"), "old program");
            Assert.Equal(1, ClickUpdate(install, DialogResult.Cancel, DialogResult.OK));
            Assert.Equal(2, Directory.GetFileSystemEntries(install).Length);
            Assert.Equal("old program", File.ReadAllText(Path.Combine(install, "iDemocracy.exe")));
        }
    }
}
