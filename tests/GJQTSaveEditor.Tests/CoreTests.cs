/*
 * Tests how Core reads and rewrites save files that TestSave builds in a fresh temporary folder,
 * which is created for each test instance and deleted afterwards. Core.Instance is one shared
 * object whose properties GetFileData fills, so the assembly attribute turns off parallel test
 * runs. Refusals and notices show message boxes, which WithModal closes and records by caption.
 * The save test also checks the backup and the exact growth in file size and offsets.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GJQTSaveEditor.Tests
{
    public class CoreTests : IDisposable
    {
        /// <summary>
        /// A random name under the temp path, so that every test class instance gets its own empty
        /// folder.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public CoreTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        [Fact]
        public void GetFileData_ReadsEveryField()
        {
            string path = new TestSave().Write(Path.Combine(dir, "a.sav"));

            Core core = Core.Instance;
            Assert.True(core.GetFileData(path));
            Assert.Equal("Q05", core.GrandSceneTag);
            Assert.Equal("Q05 - 江都城", core.GrandTagToGrandName(core.GrandSceneTag));
            Assert.Equal("Q05", core.SceneTag);
            Assert.Equal("江都城", core.SceneName);
            Assert.Equal(10300, core.MainStoryTag);
            Assert.Equal("2026-12-13 18:00", core.SaveTime);
            Assert.Equal("1.6.8", core.Version);
            Assert.Equal(3, core.Cycle);
            Assert.Equal(new[] { 1.5f, -2.25f, 10f }, new[] { core.X, core.Y, core.Z });
            Assert.Equal(4, core.Leader);
            Assert.Equal(11, core.MemberOnStage.Length);
            Assert.Equal(1, core.Team.MemberInTeam(4));
            Assert.Equal(0, core.Team.MemberInTeam(2));
            Assert.Equal(new[] { 1101, 3001 }, core.MemberAbilities[1]);
            Assert.Empty(core.MemberAbilities[0]);
        }

        [Fact]
        public void GetFileData_RefusesWhatItCannotRead_WithItsOwnMessage()
        {
            string wrongSignature = new TestSave().Write(Path.Combine(dir, "sig.sav"));
            byte[] bytes = File.ReadAllBytes(wrongSignature);
            // Bytes 0 to 3 are the leading offset word, so bytes 4 to 7 hold the first tag "44RP";
            // changing byte 5 makes it "45RP".
            bytes[5] = (byte)'5';
            File.WriteAllBytes(wrongSignature, bytes);
            string oldVersion = new TestSave { Version = "1.6.7" }.Write(Path.Combine(dir, "old.sav"));

            // The third path is never written, so it covers a missing file alongside the two that
            // cannot be read.
            foreach (string path in new[] { wrongSignature, oldVersion, Path.Combine(dir, "missing.sav") })
            {
                // Starting at true proves that the call really ran and returned false.
                bool read = true;
                var boxes = TestSave.WithModal(() => read = Core.Instance.GetFileData(path));
                Assert.False(read, path);
                Assert.Contains(Core.Instance.ProgramTitleShort, boxes);
            }
        }

        [Fact]
        public void GetFileData_ReadsANewerVersionAfterANotice()
        {
            string path = new TestSave { Version = "1.6.10" }.Write(Path.Combine(dir, "new.sav"));

            bool read = false;
            var boxes = TestSave.WithModal(() => read = Core.Instance.GetFileData(path));

            Assert.True(read);
            // The newer version still loads, but only after exactly one message box.
            Assert.Single(boxes);
        }

        [Fact]
        public void SceneName_OfATagNotInTheTable_IsUnknown()
        {
            string path = new TestSave { Scene = "Q05X" }.Write(Path.Combine(dir, "x.sav"));

            Assert.True(Core.Instance.GetFileData(path));
            // A scene tag not found in the table yields this placeholder name rather than failing
            // the read.
            Assert.Equal("（未知场景）", Core.Instance.SceneName);
        }
    
        [Fact]
        public void Save_BacksUpAndRewritesTheSaveWithTheNewValues()
        {
            string path = new TestSave().Write(Path.Combine(dir, "a.sav"));
            byte[] old = File.ReadAllBytes(path);
            Core core = Core.Instance;
            Assert.True(core.GetFileData(path));

            bool saved = false;
            // The new team is members 0, 2 and 3 with member 2 as leader, while the abilities
            // passed back are the ones just read.
            var boxes = TestSave.WithModal(() => saved = core.Save(path, new IntInSave(10500),
                new StringInSave("Q12D"), new StringInSave("Q12DY"),
                new FloatInSave(7.5f), new FloatInSave(-1f), new FloatInSave(0.25f),
                new TeamInSave(new List<int> { 0, 2, 3 }), new IntInSave(2), core.MemberAbilities));

            Assert.True(saved);
            Assert.Empty(boxes);
            // The backup must hold the file's bytes as they were before the rewrite.
            Assert.Equal(old, TestSave.TakeBackup("a.sav"));

            Assert.True(core.GetFileData(path));
            Assert.Equal("Q12D", core.GrandSceneTag);
            Assert.Equal("Q12DY", core.SceneTag);
            Assert.Equal(10500, core.MainStoryTag);
            Assert.Equal(new[] { 7.5f, -1f, 0.25f }, new[] { core.X, core.Y, core.Z });
            Assert.Equal(new byte[] { 1, 0, 1, 1, 0 }, Enumerable.Range(0, 5).Select(core.Team.MemberInTeam));
            Assert.Equal(2, core.Leader);
            // The save time is not among the values passed to Save, so it must come through
            // unchanged.
            Assert.Equal("2026-12-13 18:00", core.SaveTime);

            // team: three names of 8, 12 and 11 letters for two of 9 and 11 (47 - 32 = 15 bytes),
            // grand scene +1, scene +2 at each of its two places
            int growth = 15 + 1 + 2 * 2;
            byte[] now = File.ReadAllBytes(path);
            Assert.Equal(old.Length + growth, now.Length);
            // The first int of the file points at the tail, so it must move by the same growth as
            // the file.
            Assert.Equal(BitConverter.ToInt32(old, 0) + growth, BitConverter.ToInt32(now, 0));
            // The tail is the last 24 bytes: three (offset, 8) pairs, of which only the first
            // offset, 100, is expected to shift by the growth.
            int tail = now.Length - 24;
            Assert.Equal(new[] { 100 + growth, 8, 200, 8, 300, 8 },
                Enumerable.Range(0, 6).Select(i => BitConverter.ToInt32(now, tail + 4 * i)));
        }
    }
}
