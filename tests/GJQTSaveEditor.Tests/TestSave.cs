/*
 * Builds synthetic save files and automates modal forms for the other tests. Write fills a memory
 * stream field by field with BinaryWriter. It then goes back to patch the first int with the
 * tail's position and appends the tail's offset pairs. Its public fields let a test change one
 * value, such as Version or Scene, and keep the rest. TakeBackup and WithModal clean up what
 * saving and dialogs leave behind.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace GJQTSaveEditor.Tests
{
    /// <summary>
    /// Writes a save in the layout that Core.ParseFile reads, with three zero bytes of filler
    /// before each tag after the first.
    /// </summary>
    class TestSave
    {
        /// <summary>
        /// Position in this array is the member index used by Team, Abilities and the eleven member
        /// records.
        /// </summary>
        public static readonly string[] NameTags = {
            "HanYunXi", "BaiLiTuSu", "FangLanSheng", "YiQianShang", "FengQingXue", "XiangLing",
            "HongYu", "ZiYinZhenRen", "FuQu", "ShaoNianTuSu", "LingYue" };

        public string GrandScene = "Q05", Scene = "Q05", SaveTime = "2026-12-13 18:00", Version = "1.6.8";
        public int MainStory = 10300, Cycle = 3, SecondLength = 5000, Leader = 4;
        public float X = 1.5f, Y = -2.25f, Z = 10f;
        public int[] Team = { 1, 4 };
        public int[] TailOffsets = { 100, 200, 300 };
        public Dictionary<int, int[]> Abilities = new Dictionary<int, int[]> { { 1, new[] { 1101, 3001 } } };

        public string Write(string path)
        {
            MemoryStream m = new MemoryStream();
            BinaryWriter w = new BinaryWriter(m);
            // A placeholder that is overwritten with the tail's position once the body is
            // complete.
            w.Write(0);
            w.Write(Encoding.ASCII.GetBytes("44RP"));
            w.Write(Team.Length);
            foreach (int index in Team)
            {
                Text(w, NameTags[index]);
            }
            Tag(w, "14RP"); Text(w, GrandScene);
            Tag(w, "24RP"); Text(w, Scene);
            Tag(w, "54RP"); w.Write(MainStory);
            Tag(w, "74RP"); Text(w, SaveTime);
            Tag(w, "64RP"); w.Write(Cycle);
            Tag(w, "29RP"); Text(w, Version);
            Tag(w, "~$#@"); w.Write(SecondLength);
            Tag(w, "mainStory"); w.Write(MainStory);
            Tag(w, "TSMH"); Text(w, Scene);
            // Zero filler after the coordinates.
            Tag(w, "00RG"); w.Write(X); w.Write(Y); w.Write(Z); w.Write(new byte[26698]);
            Tag(w, "10RP"); w.Write(NameTags.Length);
            for (int i = 0; i < NameTags.Length; i++)
            {
                Tag(w, "25OR");
                // Each member record is its tag, a byte telling whether the member is in Team,
                // then a 1000-byte block.
                w.Write((byte)(Team.Contains(i) ? 1 : 0));
                // the formation slot at 453, then the abilities' count and codes
                byte[] record = new byte[1000];
                int[] codes = Abilities.ContainsKey(i) ? Abilities[i] : new int[0];
                // The count sits at 457 and the codes from 461, so at most 134 codes fit, since
                // (1000 - 461) / 4 = 134; more would make CopyTo throw.
                BitConverter.GetBytes(codes.Length).CopyTo(record, 457);
                for (int k = 0; k < codes.Length; k++)
                {
                    BitConverter.GetBytes(codes[k]).CopyTo(record, 461 + 4 * k);
                }
                w.Write(record);
            }
            Tag(w, "34RP"); w.Write(Leader);
            w.Write(new byte[16]);
            // This is the tail's start; writing it at offset 0 is what CoreTests checks when it
            // expects that value to grow.
            int tail = (int)m.Position;
            m.Position = 0;
            w.Write(tail);
            m.Position = tail;
            // Three offsets give a 24-byte tail, each offset followed by the constant 8.
            foreach (int offset in TailOffsets)
            {
                w.Write(offset);
                w.Write(8);
            }
            File.WriteAllBytes(path, m.ToArray());
            return path;
        }

        static void Tag(BinaryWriter w, string tag)
        {
            w.Write(new byte[3]);
            w.Write(Encoding.ASCII.GetBytes(tag));
        }

        static void Text(BinaryWriter w, string text)
        {
            // The prefix counts characters, and ASCII gives one byte per character, so prefix and
            // byte count agree; characters outside ASCII become '?'.
            w.Write(text.Length);
            w.Write(Encoding.ASCII.GetBytes(text));
        }

        /// <summary>
        /// Reads the newest backup that Core.Save made of a file of this short name, and deletes
        /// the backups of that name.
        /// </summary>
        public static byte[] TakeBackup(string shortName)
        {
            // Backups are named BAK_ something _ short name in the startup folder's backup folder;
            // Last throws if none exist.
            string[] backups = Directory.GetFiles(Path.Combine(Application.StartupPath, "存档备份"), "BAK_*_" + shortName);
            byte[] newest = File.ReadAllBytes(backups.OrderBy(File.GetLastWriteTimeUtc).Last());
            Array.ForEach(backups, File.Delete);
            return newest;
        }

        /// <summary>
        /// Runs call while a timer hands each modal form that opens to handle, if given, then
        /// closes it, and returns the captions of those forms.
        /// </summary>
        public static List<string> WithModal(Action call, Action<Form> handle = null)
        {
            List<string> captions = new List<string>();
            // A Windows Forms timer ticks on the UI thread, so it fires only while call runs a
            // message loop, as a modal dialog or message box does.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                // ToArray copies the list first, because closing a form changes OpenForms during
                // the loop.
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
                {
                    captions.Add(form.Text);
                    handle?.Invoke(form);
                    form.Close();
                }
            };
            timer.Start();
            try
            {
                call();
            }
            finally
            {
                // Disposing stops the timer so it cannot close forms in later tests.
                timer.Dispose();
            }
            return captions;
        }
    }
}
