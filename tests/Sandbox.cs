using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Slideshow.Tests
{
    /// <summary>
    /// A working folder of the program's own (config.xml, files/, images/) made current for one test.
    /// Pictures are one-colour PNGs, so the colour shown tells which one the window shows.
    /// </summary>
    public class Sandbox : IDisposable
    {
        public static readonly Color Red = Color.FromArgb(255, 0, 0), Green = Color.FromArgb(0, 255, 0), Blue = Color.FromArgb(0, 0, 255), Yellow = Color.FromArgb(255, 255, 0);

        /// <summary>The per-instance file clsConfig uses, named after the test host's first argument.</summary>
        public static readonly string InstanceConfig = "config_" + Environment.GetCommandLineArgs()[1] + ".xml";

        private readonly string _sOld = Directory.GetCurrentDirectory();
        public readonly string Root = Path.Combine(Path.GetTempPath(), "slideshow-" + Guid.NewGuid().ToString("N"));

        public Sandbox(string sFolders = "", string sMenus = "")
        {
            Directory.CreateDirectory(Path.Combine(Root, "files"));
            Directory.CreateDirectory(Path.Combine(Root, "images"));
            File.WriteAllText(Path.Combine(Root, "config.xml"), Xml("7777", "1", "folder", "", ""));
            File.WriteAllText(Path.Combine(Root, "files", "folder.txt"), "Folder\tTitle\tWidth\tHeight\n" + sFolders);
            File.WriteAllText(Path.Combine(Root, "files", "menu.txt"), "Title\tFolder\n" + sMenus);
            Directory.SetCurrentDirectory(Root);
        }

        public void Picture(string sFolder, string sFile, Color c)
        {
            Directory.CreateDirectory(Path.Combine(Root, "images", sFolder));
            using (Bitmap bmp = new Bitmap(4, 4))
            {
                using (Graphics g = Graphics.FromImage(bmp)) g.Clear(c);
                bmp.Save(Path.Combine(Root, "images", sFolder, sFile), ImageFormat.Png);
            }
        }

        public static string Xml(string sTime, string sRandom, string sType, string sItem, string sSleep)
        {
            return "<config sleep=\"" + sSleep + "\"><slideshow time=\"" + sTime + "\" random=\"" + sRandom + "\" /><picture type=\"" + sType + "\" item=\"" + sItem + "\" /><location display=\"\" position=\"Left\" /></config>";
        }

        /// <summary>Writes the instance settings that the next clsConfig reads.</summary>
        public void Config(string sTime, string sRandom, string sType, string sItem, string sSleep = "")
        {
            File.WriteAllText(Path.Combine(Root, InstanceConfig), Xml(sTime, sRandom, sType, sItem, sSleep));
        }

        public string Read(string sPath)
        {
            return File.ReadAllText(Path.Combine(Root, sPath)).Replace("\r", "");
        }

        public static void Pump(Func<bool> until, int iMs = 5000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(iMs);
            while (!until() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        public static Color Shown(Form frm)
        {
            Image img = ((PictureBox)frm.Controls[0]).Image;
            return img == null ? Color.Empty : ((Bitmap)img).GetPixel(1, 1);
        }

        /// <summary>Opens the main form's right-click menu, as a right click does, and returns it.</summary>
        public static ContextMenuStrip Menu(Form frm)
        {
            ContextMenuStrip cms = ((PictureBox)frm.Controls[0]).ContextMenuStrip;
            cms.Show(frm, Point.Empty);
            return cms;
        }

        public static ToolStripMenuItem Item(ContextMenuStrip cms, string sName)
        {
            return cms.Items.OfType<ToolStripMenuItem>().SelectMany(m => m.DropDownItems.OfType<ToolStripMenuItem>().Concat(new[] { m })).First(m => m.Name == sName);
        }

        public static T Find<T>(Form frm, string sName) where T : Control
        {
            return (T)frm.Controls.Find(sName, true)[0];
        }

        /// <summary>
        /// Runs open, which shows a modal form of type T, and answers that form from inside its modal
        /// loop; a failure in answer closes the form and is thrown here.
        /// </summary>
        public static void Modal<T>(Action open, Action<T> answer) where T : Form
        {
            Exception error = null;
            System.Windows.Forms.Timer tmr = new System.Windows.Forms.Timer();
            tmr.Interval = 50;
            tmr.Tick += (s, e) =>
            {
                T frm = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (frm == null) return;
                tmr.Dispose();
                try { answer(frm); }
                catch (Exception ex) { error = ex; frm.Close(); }
            };
            tmr.Start();
            open();
            tmr.Dispose();
            if (error != null) System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(error).Throw();
        }

        /// <summary>Runs a private or protected method of a form, as a window event would.</summary>
        public static void Raise(object obj, string sMethod, params object[] args)
        {
            obj.GetType().GetMethod(sMethod, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(obj, args);
        }

        public void Dispose()
        {
            foreach (Form frm in Application.OpenForms.Cast<Form>().ToArray()) frm.Dispose();
            Directory.SetCurrentDirectory(_sOld);
            try { Directory.Delete(Root, true); } catch (IOException) { }
        }
    }
}
