using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace GJQTSaveEditor.Tests
{
    public class MainFormTests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public MainFormTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        [Fact]
        public void OpenChooseAndSave_WritesTheChosenPlaceAndStory()
        {
            string path = new TestSave().Write(Path.Combine(dir, "a.sav"));
            using (MainForm form = new MainForm())
            {
                Assert.Equal(Core.Instance.ProgramTitleFull, form.Text);
                form.OpenSave(path);

                Find<ComboBox>(form, "comboBoxCategory").SelectedItem = "城镇场景";
                Find<ComboBox>(form, "comboBoxGrandScene").SelectedItem = "Q12D - 桃花乡（桃花幻梦）";
                ComboBox scene = Find<ComboBox>(form, "comboBoxScene");
                scene.SelectedItem = Core.Instance.SceneRecords.Find(record => record.Tag == "Q12DY");
                Find<ComboBox>(form, "comboBoxPosition").SelectedIndex = 0;
                Find<ComboBox>(form, "comboBoxMainStory").SelectedItem =
                    Core.Instance.MainStoryRecords.Find(record => record.Tag == 10500);
                var boxes = TestSave.WithModal(form.SaveToFile);

                Assert.Equal(new[] { Core.Instance.ProgramTitleShort }, boxes);
                TestSave.TakeBackup("a.sav");
            }

            Core core = Core.Instance;
            Assert.True(core.GetFileData(path));
            Assert.Equal("Q12D", core.GrandSceneTag);
            Assert.Equal("Q12DY", core.SceneTag);
            Assert.Equal(10500, core.MainStoryTag);
            Assert.Equal(new[] { 0.9460476f, 19.65224f, 3.762713f }, new[] { core.X, core.Y, core.Z });
            Assert.Equal(1, core.Team.MemberInTeam(4));
            Assert.Equal(4, core.Leader);
        }
    }
}
