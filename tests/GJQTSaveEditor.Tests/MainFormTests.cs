/*
 * Exercises MainForm from opening a save to writing it back. Each test writes a TestSave, opens it
 * in the form, and sets controls found by name. It then calls SaveToFile under WithModal and
 * removes the backup it made. Finally it rereads the file through Core.Instance to check what was
 * written.
 */
using System;
using System.IO;
using System.Linq;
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

        /// <summary>
        /// Searches all nested controls by name; a name that matches nothing throws an index error
        /// instead of returning null.
        /// </summary>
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
                // The scene and story lists hold record objects, so the items are looked up in
                // Core's tables instead of given as text.
                scene.SelectedItem = Core.Instance.SceneRecords.Find(record => record.Tag == "Q12DY");
                // The first preset position replaces the save's coordinates 1.5, -2.25 and 10 with
                // those checked below.
                Find<ComboBox>(form, "comboBoxPosition").SelectedIndex = 0;
                Find<ComboBox>(form, "comboBoxMainStory").SelectedItem =
                    Core.Instance.MainStoryRecords.Find(record => record.Tag == 10500);
                var boxes = TestSave.WithModal(form.SaveToFile);

                // Saving shows exactly one box, titled with the short program name.
                Assert.Equal(new[] { Core.Instance.ProgramTitleShort }, boxes);
                // Deletes the backup so the startup folder keeps no backups of a.sav for later
                // tests.
                TestSave.TakeBackup("a.sav");
            }

            Core core = Core.Instance;
            Assert.True(core.GetFileData(path));
            Assert.Equal("Q12D", core.GrandSceneTag);
            Assert.Equal("Q12DY", core.SceneTag);
            Assert.Equal(10500, core.MainStoryTag);
            Assert.Equal(new[] { 0.9460476f, 19.65224f, 3.762713f }, new[] { core.X, core.Y, core.Z });
            // Neither the team nor the leader was touched, so member 4 stays in the team and stays
            // leader, as TestSave wrote them.
            Assert.Equal(1, core.Team.MemberInTeam(4));
            Assert.Equal(4, core.Leader);
        }
    
        [Fact]
        public void TeamPanel_SavesTheTicksTheLeaderAndAMembersNewAbilities()
        {
            string path = new TestSave().Write(Path.Combine(dir, "a.sav"));
            using (MainForm form = new MainForm())
            {
                form.Show();
                form.OpenSave(path);
                // TestSave's default team is members 1 and 4 with leader 4, so only box 4 of these
                // two is ticked and the leader box shows that member's name.
                Assert.True(Find<CheckBox>(form, "checkBoxMember4").Checked);
                Assert.False(Find<CheckBox>(form, "checkBoxMember2").Checked);
                Assert.Equal("风晴雪", Find<ComboBox>(form, "comboBoxLeader").Text);

                // The team becomes members 2 and 4, and index 2 is then made leader.
                Find<CheckBox>(form, "checkBoxMember1").Checked = false;
                Find<CheckBox>(form, "checkBoxMember2").Checked = true;
                Find<ComboBox>(form, "comboBoxLeader").SelectedIndex = 2;
                // The button opens the dialog for member 2, where all magic is chosen and
                // confirmed.
                var dialogs = TestSave.WithModal(Find<Button>(form, "buttonAbility2").PerformClick, dialog =>
                {
                    ((Button)dialog.Controls.Find("buttonAllMagic", true)[0]).PerformClick();
                    ((Button)dialog.Controls.Find("buttonOK", true)[0]).PerformClick();
                });
                // The dialog's caption names the member being edited.
                Assert.Equal(new[] { "编辑技能：方兰生" }, dialogs);
                TestSave.WithModal(form.SaveToFile);
                TestSave.TakeBackup("a.sav");
            }

            Core core = Core.Instance;
            Assert.True(core.GetFileData(path));
            Assert.Equal(new byte[] { 0, 0, 1, 0, 1 }, Enumerable.Range(0, 5).Select(core.Team.MemberInTeam));
            Assert.Equal(2, core.Leader);
            // Member 2 had no abilities in the save, so it gets exactly the 30 magic codes in
            // ascending order.
            Assert.Equal(Enumerable.Range(0, 5).SelectMany(i => Enumerable.Range(2001 + 100 * i, 6)), core.MemberAbilities[2]);
            // Member 1 was removed from the team, yet its abilities are still written unchanged.
            Assert.Equal(new[] { 1101, 3001 }, core.MemberAbilities[1]);
        }
    }
}
