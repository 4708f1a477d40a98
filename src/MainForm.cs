/*
 * Fills the category list from Core's scene records and the story list from its main-story
 * records. Picking a category, then a grand scene, then a scene narrows each next list, and
 * picking a preset copies its coordinates into the X/Y/Z boxes. OpenSave loads a file through
 * Core, remembers its path in _filename and enables saving, so SaveToFile only runs after a
 * successful open. SaveToFile sends the chosen values, or the save's own where nothing is chosen,
 * to Core.Save together with TeamPanel's team, leader and abilities, then shows the save again.
 */
using System;
using System.Windows.Forms;

namespace GJQTSaveEditor
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// 已打开的存档
        /// </summary>
        private string _filename;

        public MainForm()
        {
            InitializeComponent();
            this.Icon = Properties.Resources.Icon1;
            this.Text = Core.Instance.ProgramTitleFull;

            // Several records share a category, so each category name is added only once, in the
            // order it first appears.
            foreach (SceneRecord record in Core.Instance.SceneRecords)
            {
                if (!comboBoxCategory.Items.Contains(record.Category))
                {
                    comboBoxCategory.Items.Add(record.Category);
                }
            }
            // The items are the records themselves, so their ToString gives the shown text and
            // SelectedItem casts back to MainStoryRecord.
            comboBoxMainStory.Items.AddRange(Core.Instance.MainStoryRecords.ToArray());
        }

        private void buttonOpen_Click(object sender, EventArgs e)
        {
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                OpenSave(openFileDialog.FileName);
            }
        }

        /// <summary>
        /// 读取存档并显示；读取失败时保持原来的显示
        /// </summary>
        internal void OpenSave(string filename)
        {
            // On failure _filename, the save button and the display stay as they were.
            if (!Core.Instance.GetFileData(filename))
            {
                return;
            }
            _filename = filename;
            buttonSave.Enabled = true;
            ShowSave();
        }

        /// <summary>
        /// 显示Core中存档的数据
        /// </summary>
        private void ShowSave()
        {
            Core core = Core.Instance;
            // A tag with no matching record leaves story null, and the info text then shows only
            // the number.
            MainStoryRecord story = core.MainStoryRecords.Find(record => record.Tag == core.MainStoryTag);
            labelInfo.Text = "保存时间：" + core.SaveTime + "    版本：" + core.Version + "    周目：" + core.Cycle
                + "\n场景：" + core.SceneTag + " " + core.SceneName + "    大场景：" + core.GrandTagToGrandName(core.GrandSceneTag)
                + "\n主线剧情：" + core.MainStoryTag + (story == null ? "" : " " + story.Title + "：" + story.Description)
                + "\n坐标：" + core.X + ", " + core.Y + ", " + core.Z;
            // NumericUpDown throws if a value lies outside its range, which the designer sets to
            // ±1,000,000 with six decimals, so save coordinates must fit it.
            numericX.Value = (decimal)core.X;
            numericY.Value = (decimal)core.Y;
            numericZ.Value = (decimal)core.Z;
            teamPanel.ShowTeam();
        }

        private void comboBoxCategory_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Grand scenes are listed by display name, once each, and only for records in the
            // chosen category.
            comboBoxGrandScene.Items.Clear();
            foreach (SceneRecord record in Core.Instance.SceneRecords)
            {
                string grandName = Core.Instance.GrandTagToGrandName(record.GrandTag);
                if (record.Category == (string)comboBoxCategory.SelectedItem && !comboBoxGrandScene.Items.Contains(grandName))
                {
                    comboBoxGrandScene.Items.Add(grandName);
                }
            }
        }

        private void comboBoxGrandScene_SelectedIndexChanged(object sender, EventArgs e)
        {
            comboBoxScene.Items.Clear();
            foreach (SceneRecord record in Core.Instance.SceneRecords)
            {
                // Matching is by grand-scene name rather than tag, so records whose grand tags
                // give the same name are listed together.
                if (record.Category == (string)comboBoxCategory.SelectedItem
                    && Core.Instance.GrandTagToGrandName(record.GrandTag) == (string)comboBoxGrandScene.SelectedItem)
                {
                    // Records go in as objects so the scene handler can read their presets and
                    // SaveToFile their tags.
                    comboBoxScene.Items.Add(record);
                }
            }
        }

        private void comboBoxScene_SelectedIndexChanged(object sender, EventArgs e)
        {
            comboBoxPosition.Items.Clear();
            // With no scene selected the position list stays empty.
            SceneRecord scene = comboBoxScene.SelectedItem as SceneRecord;
            if (scene != null)
            {
                comboBoxPosition.Items.AddRange(scene.Presets);
            }
        }

        private void comboBoxPosition_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only a selected preset changes the boxes; typed values are kept otherwise.
            Vector3 position = comboBoxPosition.SelectedItem as Vector3;
            if (position != null)
            {
                numericX.Value = (decimal)position.X;
                numericY.Value = (decimal)position.Y;
                numericZ.Value = (decimal)position.Z;
            }
        }

        private void comboBoxMainStory_SelectedIndexChanged(object sender, EventArgs e)
        {
            labelMainStory.Text = ((MainStoryRecord)comboBoxMainStory.SelectedItem).Description;
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            SaveToFile();
        }

        /// <summary>
        /// 以所选的值保存；未选场景或主线剧情时保留存档原有的
        /// </summary>
        internal void SaveToFile()
        {
            Core core = Core.Instance;
            // Both null when nothing is picked; a picked scene supplies both its grand tag and its
            // tag, so the two always come from one record.
            SceneRecord scene = comboBoxScene.SelectedItem as SceneRecord;
            MainStoryRecord story = comboBoxMainStory.SelectedItem as MainStoryRecord;
            // Coordinates always come from the boxes, which ShowSave filled from the save, and
            // decimal to float keeps only about seven significant digits.
            if (core.Save(_filename,
                new IntInSave(story == null ? core.MainStoryTag : story.Tag),
                new StringInSave(scene == null ? core.GrandSceneTag : scene.GrandTag),
                new StringInSave(scene == null ? core.SceneTag : scene.Tag),
                new FloatInSave((float)numericX.Value),
                new FloatInSave((float)numericY.Value),
                new FloatInSave((float)numericZ.Value),
                teamPanel.Team,
                new IntInSave(teamPanel.Leader),
                teamPanel.Abilities))
            {
                // Redraws from Core so the info text reflects what Core holds after saving.
                ShowSave();
                Messager.Information("存档已保存");
            }
            else
            {
                Messager.Error("存档保存失败");
            }
        }
    }
}
