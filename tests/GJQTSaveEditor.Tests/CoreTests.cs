using System;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GJQTSaveEditor.Tests
{
    public class CoreTests : IDisposable
    {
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
        }

        [Fact]
        public void GetFileData_RefusesWhatItCannotRead_WithItsOwnMessage()
        {
            string wrongSignature = new TestSave().Write(Path.Combine(dir, "sig.sav"));
            byte[] bytes = File.ReadAllBytes(wrongSignature);
            bytes[5] = (byte)'5';
            File.WriteAllBytes(wrongSignature, bytes);
            string oldVersion = new TestSave { Version = "1.6.7" }.Write(Path.Combine(dir, "old.sav"));

            foreach (string path in new[] { wrongSignature, oldVersion, Path.Combine(dir, "missing.sav") })
            {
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
            Assert.Single(boxes);
        }

        [Fact]
        public void SceneName_OfATagNotInTheTable_IsUnknown()
        {
            string path = new TestSave { Scene = "Q05X" }.Write(Path.Combine(dir, "x.sav"));

            Assert.True(Core.Instance.GetFileData(path));
            Assert.Equal("（未知场景）", Core.Instance.SceneName);
        }
    }
}
