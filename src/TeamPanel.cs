/*
 * Shows one checkbox and one ability button for each member slot in Core's loaded save, plus a
 * leader list in the same order, so list positions equal member indices. ShowTeam copies each
 * member's ability codes, and the ability dialog replaces one member's copy at a time. MainForm
 * reads Team, Leader and Abilities when saving; Abilities is null until ShowTeam has run. The
 * static helpers look up the character table by row, code or pinyin name through FindRow.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace GJQTSaveEditor
{
    /// <summary>
    /// 主窗口中的队伍控件
    /// </summary>
    partial class TeamPanel : UserControl {
        /// <summary>
        /// 角色表，行号即角色索引：角色代码、拼音名（存档中的名称）、中文名
        /// </summary>
        private static readonly string[,] Characters = {
            { "HYX", "HanYunXi", "韩云溪" },
            { "BLTS", "BaiLiTuSu", "百里屠苏" },
            { "FLS", "FangLanSheng", "方兰生" },
            { "YQS", "YiQianShang", "伊千觞" },
            { "FQX", "FengQingXue", "风晴雪" },
            { "XL", "XiangLing", "襄铃" },
            { "HY", "HongYu", "红玉" },
            { "ZYZR", "ZiYinZhenRen", "紫胤真人" },
            { "FQ", "FuQu", "芙蕖" },
            { "SNTS", "ShaoNianTuSu", "少年屠苏" },
            { "LY", "LingYue", "陵越" },
        };

        /// <summary>
        /// 每人一个：是否在队中
        /// </summary>
        private List<CheckBox> _checkBoxes = new List<CheckBox>();

        /// <summary>
        /// 每人的技能代码
        /// </summary>
        private List<int>[] _abilities;

        public TeamPanel() {
            InitializeComponent();
        }

        /// <summary>
        /// 由勾选构造的队伍
        /// </summary>
        public TeamInSave Team {
            get {
                List<int> members = new List<int>();
                // Checkbox i was created for member i, so its position is the member index.
                for (int i = 0; i < _checkBoxes.Count; i++) {
                    if (_checkBoxes[i].Checked) {
                        members.Add(i);
                    }
                }
                return new TeamInSave(members);
            }
        }

        /// <summary>
        /// 所选的话事人
        /// </summary>
        public int Leader { get { return comboBoxLeader.SelectedIndex; } }

        /// <summary>
        /// The same arrays ShowTeam and the ability dialog fill, not copies.
        /// </summary>
        public List<int>[] Abilities { get { return _abilities; } }

        /// <summary>
        /// 按Core中已读的存档，每人一行，显示队伍、话事人和各人的技能
        /// </summary>
        public void ShowTeam() {
            Core core = Core.Instance;
            flowLayoutPanelMembers.Controls.Clear();
            _checkBoxes.Clear();
            comboBoxLeader.Items.Clear();
            // The slot count comes from Core and may exceed the table; extra slots are named by
            // number.
            _abilities = new List<int>[core.MemberOnStage.Length];
            for (int i = 0; i < core.MemberOnStage.Length; i++) {
                // Copies Core's list so dialog edits stay here until saved.
                _abilities[i] = new List<int>(core.MemberAbilities[i]);
                CheckBox checkBox = new CheckBox();
                checkBox.Name = "checkBoxMember" + i;
                checkBox.Text = CharacterName(i);
                checkBox.Width = 90;
                // Ticked when the member's name is in the save's party.
                checkBox.Checked = core.Team.MemberInTeam(i) == 1;
                Button button = new Button();
                button.Name = "buttonAbility" + i;
                button.Text = "技能";
                button.AutoSize = true;
                // One shared handler serves all buttons and reads the member index back from Tag.
                button.Tag = i;
                button.Click += new EventHandler(buttonAbility_Click);
                _checkBoxes.Add(checkBox);
                flowLayoutPanelMembers.Controls.Add(checkBox);
                flowLayoutPanelMembers.Controls.Add(button);
                comboBoxLeader.Items.Add(checkBox.Text);
            }
            // Items were added in index order, so the save's leader index selects its member; it
            // must lie between -1 and the slot count minus one, or the setter throws.
            comboBoxLeader.SelectedIndex = core.Leader;
        }

        /// <summary>
        /// 用DlgEditAbility编辑此人的技能
        /// </summary>
        private void buttonAbility_Click(object sender, EventArgs e) {
            int index = (int)((Button)sender).Tag;
            CharacterAbilityInfo info = new CharacterAbilityInfo();
            // Members beyond the table get a null code and, since no row matches null, a null
            // pinyin name.
            info.characterIndex = index.ToString();
            info.characterCode = IndexToCharCode(index);
            info.characterPinyinString = CharCodeToPinyinString(info.characterCode);
            info.characterName = CharacterName(index);
            foreach (int code in _abilities[index]) {
                // 对话框只按代码勾选
                info.abilityList.Add(new CharacterAbility(code, null, CharacterAbility.AbilityType.Normal));
            }
            // The returned codes replace this member's list, in the order the dialog gives them.
            _abilities[index] = DlgEditAbility.ShowDialogue(info).abilityList.ConvertAll(ability => ability.abilityCode);
        }

        /// <summary>
        /// 中文名；不在表中的索引为其数字
        /// </summary>
        private static string CharacterName(int index) {
            // Index 2 gives 方兰生; index 11 gives "11".
            return index < Characters.GetLength(0) ? Characters[index, 2] : index.ToString();
        }

        /// <summary>
        /// 不在表中的索引为null
        /// </summary>
        public static string IndexToCharCode(int index) {
            // Index 1 gives "BLTS"; 11 or -1 gives null.
            return index >= 0 && index < Characters.GetLength(0) ? Characters[index, 0] : null;
        }

        /// <summary>
        /// 不在表中的角色代码为0xFF
        /// </summary>
        public static byte CharCodeToIndex(string charCode) {
            // "FQX" gives 4; an unknown code gives -1, which the unchecked cast wraps to 255.
            return (byte)FindRow(0, charCode);
        }

        /// <summary>
        /// "HY" gives "HongYu"; an unknown code gives null.
        /// </summary>
        public static string CharCodeToPinyinString(string charCode) {
            int row = FindRow(0, charCode);
            return row < 0 ? null : Characters[row, 1];
        }

        /// <summary>
        /// "LingYue" gives "LY"; the match is exact and case-sensitive.
        /// </summary>
        public static string PinyinStringToCharCode(string pinyinString) {
            int row = FindRow(1, pinyinString);
            return row < 0 ? null : Characters[row, 0];
        }

        /// <summary>
        /// 在表的第column列找value，找不到为-1
        /// </summary>
        private static int FindRow(int column, string value) {
            // Returns the first row whose cell in the column equals value by ordinal comparison.
            for (int i = 0; i < Characters.GetLength(0); i++) {
                if (Characters[i, column] == value) {
                    return i;
                }
            }
            return -1;
        }
    }
}
