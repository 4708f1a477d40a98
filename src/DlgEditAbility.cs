/*
 * A modal WinForms dialog for choosing which abilities one character has, working on a
 * CharacterAbilityInfo record. A single lazily created form holds a fixed catalog of abilities and
 * shows them as checkable items in three groups. List view item i always stands for catalog entry
 * i, and every mapping between ticks and ability codes relies on that. ShowDialogue stores the
 * character's record, ticks the abilities it already has, shows the form, and on OK builds a fresh
 * record from the ticked items. The buttons tick every magic ability, untick everything, or go
 * back to the stored record's ticks.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace GJQTSaveEditor
{
    public partial class DlgEditAbility : Form
    {
        /// <summary>
        /// Fixed ability catalog, filled once in the constructor. Its order is the list view's item
        /// order. Inserting, removing or reordering entries here without rebuilding the list view
        /// would pair ticks with the wrong abilities.
        /// </summary>
        private List<CharacterAbility> _allAbility;

        /// <summary>
        /// The record passed to the current ShowDialogue call. GetInfoFromForm copies its character
        /// fields, and the restore button reapplies its ability list.
        /// </summary>
        private CharacterAbilityInfo _original;
        /// <summary>
        /// Shared dialog reused by every call. A form closed after ShowDialog is hidden rather than
        /// disposed, so the same instance can be shown again.
        /// </summary>
        private static DlgEditAbility _instance;

        /// <summary>
        /// Private, so instances come only through ShowDialogue.
        /// </summary>
        private DlgEditAbility()
        {
            // Must run before CreateList, because it creates listView and the three groups that
            // CreateList indexes.
            InitializeComponent();
            this.Icon = Properties.Resources.Icon1;


            // Each entry gives a code, a display name and a type. The type is stated per entry
            // rather than derived from the code, so grouping follows the third argument. Within a
            // group, items appear in the order listed here.
            _allAbility = new List<CharacterAbility>() {
                new CharacterAbility(1101,"剑攻击伍",CharacterAbility.AbilityType.Normal),
                new CharacterAbility(1102,"剑攻击肆",CharacterAbility.AbilityType.Normal),
                new CharacterAbility(1103,"剑攻击叁",CharacterAbility.AbilityType.Normal),
                new CharacterAbility(1104,"剑攻击贰",CharacterAbility.AbilityType.Normal),
                new CharacterAbility(1105,"剑攻击壹",CharacterAbility.AbilityType.Normal),

                new CharacterAbility(1111,"拳攻击伍",CharacterAbility.AbilityType.Normal),
                new CharacterAbility(1112,"拳攻击肆",CharacterAbility.AbilityType.Normal),
                new CharacterAbility(1113,"拳攻击叁",CharacterAbility.AbilityType.Normal),
                new CharacterAbility(1114,"拳攻击贰",CharacterAbility.AbilityType.Normal),
                new CharacterAbility(1115,"拳攻击壹",CharacterAbility.AbilityType.Normal),

                new CharacterAbility(1121,"重剑攻击贰",CharacterAbility.AbilityType.Normal),
                new CharacterAbility(1122,"重剑攻击壹",CharacterAbility.AbilityType.Normal),

                new CharacterAbility(1131,"镰攻击伍",CharacterAbility.AbilityType.Normal),
                new CharacterAbility(1132,"镰攻击肆",CharacterAbility.AbilityType.Normal),
                new CharacterAbility(1133,"镰攻击叁",CharacterAbility.AbilityType.Normal),
                new CharacterAbility(1134,"镰攻击贰",CharacterAbility.AbilityType.Normal),
                new CharacterAbility(1135,"镰攻击壹",CharacterAbility.AbilityType.Normal),

                new CharacterAbility(1141,"扇攻击伍",CharacterAbility.AbilityType.Normal),
                new CharacterAbility(1142,"扇攻击肆",CharacterAbility.AbilityType.Normal),
                new CharacterAbility(1143,"扇攻击叁",CharacterAbility.AbilityType.Normal),
                new CharacterAbility(1144,"扇攻击贰",CharacterAbility.AbilityType.Normal),
                new CharacterAbility(1145,"扇攻击壹",CharacterAbility.AbilityType.Normal),

                new CharacterAbility(1151,"双剑攻击伍",CharacterAbility.AbilityType.Normal),
                new CharacterAbility(1152,"双剑攻击肆",CharacterAbility.AbilityType.Normal),
                new CharacterAbility(1153,"双剑攻击叁",CharacterAbility.AbilityType.Normal),
                new CharacterAbility(1154,"双剑攻击贰",CharacterAbility.AbilityType.Normal),
                new CharacterAbility(1155,"双剑攻击壹",CharacterAbility.AbilityType.Normal),

                new CharacterAbility(1161,"树枝攻击贰",CharacterAbility.AbilityType.Normal),
                new CharacterAbility(1162,"树枝攻击壹",CharacterAbility.AbilityType.Normal),

                new CharacterAbility(2001,"摘叶飞花",CharacterAbility.AbilityType.Magic),
                new CharacterAbility(2002,"柳暗花明",CharacterAbility.AbilityType.Magic),
                new CharacterAbility(2003,"步云流风",CharacterAbility.AbilityType.Magic),
                new CharacterAbility(2004,"落木萧萧",CharacterAbility.AbilityType.Magic),
                new CharacterAbility(2005,"松涛万壑",CharacterAbility.AbilityType.Magic),
                new CharacterAbility(2006,"泰逢幻木",CharacterAbility.AbilityType.Magic),

                new CharacterAbility(2101,"炽炎术",CharacterAbility.AbilityType.Magic),
                new CharacterAbility(2102,"业火焚心",CharacterAbility.AbilityType.Magic),
                new CharacterAbility(2103,"流焰飞火",CharacterAbility.AbilityType.Magic),
                new CharacterAbility(2104,"炎煞",CharacterAbility.AbilityType.Magic),
                new CharacterAbility(2105,"劫焰燎原",CharacterAbility.AbilityType.Magic),
                new CharacterAbility(2106,"凤舞九天",CharacterAbility.AbilityType.Magic),

                new CharacterAbility(2201,"叠岩术",CharacterAbility.AbilityType.Magic),
                new CharacterAbility(2202,"无量净土",CharacterAbility.AbilityType.Magic),
                new CharacterAbility(2203,"飞沙走石",CharacterAbility.AbilityType.Magic),
                new CharacterAbility(2204,"五色辉灵",CharacterAbility.AbilityType.Magic),
                new CharacterAbility(2205,"开山裂石",CharacterAbility.AbilityType.Magic),
                new CharacterAbility(2206,"武罗崩鸣",CharacterAbility.AbilityType.Magic),

                new CharacterAbility(2301,"雷光术",CharacterAbility.AbilityType.Magic),
                new CharacterAbility(2302,"烁玉流金",CharacterAbility.AbilityType.Magic),
                new CharacterAbility(2303,"暮鼓晨钟",CharacterAbility.AbilityType.Magic),
                new CharacterAbility(2304,"疾影剑光",CharacterAbility.AbilityType.Magic),
                new CharacterAbility(2305,"九霄雷霆",CharacterAbility.AbilityType.Magic),
                new CharacterAbility(2306,"麒麟唤夜",CharacterAbility.AbilityType.Magic),

                new CharacterAbility(2401,"冰封术",CharacterAbility.AbilityType.Magic),
                new CharacterAbility(2402,"善法甘霖",CharacterAbility.AbilityType.Magic),
                new CharacterAbility(2403,"潮音普度",CharacterAbility.AbilityType.Magic),
                new CharacterAbility(2404,"雪月风花",CharacterAbility.AbilityType.Magic),
                new CharacterAbility(2405,"碧海凝冰",CharacterAbility.AbilityType.Magic),
                new CharacterAbility(2406,"冰夷流云",CharacterAbility.AbilityType.Magic),

                new CharacterAbility(3000,"（韩云溪）一击杀熊",CharacterAbility.AbilityType.Personal),
                new CharacterAbility(3001,"（百里屠苏）飞羽凌杀",CharacterAbility.AbilityType.Personal),
                new CharacterAbility(3002,"（百里屠苏）玄真剑",CharacterAbility.AbilityType.Personal),
                new CharacterAbility(3003,"（百里屠苏）毁殇",CharacterAbility.AbilityType.Personal),
                new CharacterAbility(3004,"（百里屠苏）血戾",CharacterAbility.AbilityType.Personal),
                new CharacterAbility(3005,"（百里屠苏）魔噬",CharacterAbility.AbilityType.Personal),
                new CharacterAbility(3006,"（百里屠苏）怒涛龙骧",CharacterAbility.AbilityType.Personal),
                new CharacterAbility(3007,"（百里屠苏）焚焰血戮",CharacterAbility.AbilityType.Personal),
                new CharacterAbility(3008,"（百里屠苏）空明幻虚剑",CharacterAbility.AbilityType.Personal),
                new CharacterAbility(3009,"（百里屠苏）玄天炽炎",CharacterAbility.AbilityType.Personal),
                new CharacterAbility(3010,"（百里屠苏）戮魂诀",CharacterAbility.AbilityType.Personal),
                new CharacterAbility(3011,"（百里屠苏）煞魄",CharacterAbility.AbilityType.Personal),

                new CharacterAbility(3101,"（方兰生）智拳印",CharacterAbility.AbilityType.Personal),
                new CharacterAbility(3102,"（方兰生）妙音天",CharacterAbility.AbilityType.Personal),
                new CharacterAbility(3103,"（方兰生）火天印",CharacterAbility.AbilityType.Personal),
                new CharacterAbility(3104,"（方兰生）菩提明心",CharacterAbility.AbilityType.Personal),
                new CharacterAbility(3105,"（方兰生）雷音伏魔",CharacterAbility.AbilityType.Personal),
                new CharacterAbility(3106,"（方兰生）狮子无畏印",CharacterAbility.AbilityType.Personal),
                new CharacterAbility(3107,"（方兰生）明空见性",CharacterAbility.AbilityType.Personal),
                new CharacterAbility(3108,"（方兰生）圣焰飞火",CharacterAbility.AbilityType.Personal),
                new CharacterAbility(3109,"（方兰生）寂灭荼蘼",CharacterAbility.AbilityType.Personal),

                new CharacterAbility(3201,"（伊千觞）钝击",CharacterAbility.AbilityType.Personal),
                new CharacterAbility(3202,"（伊千觞）重斩",CharacterAbility.AbilityType.Personal),
                new CharacterAbility(3203,"（伊千觞）对酒当歌",CharacterAbility.AbilityType.Personal),
                new CharacterAbility(3204,"（伊千觞）将进酒",CharacterAbility.AbilityType.Personal),
                new CharacterAbility(3205,"（伊千觞） 醉意阑珊",CharacterAbility.AbilityType.Personal),
                new CharacterAbility(3206,"（伊千觞）横霸天下",CharacterAbility.AbilityType.Personal),
                new CharacterAbility(3207,"（伊千觞）气吞山河",CharacterAbility.AbilityType.Personal),
                new CharacterAbility(3208,"（伊千觞）壶中日月",CharacterAbility.AbilityType.Personal),
                new CharacterAbility(3209,"（伊千觞）五岳倾覆",CharacterAbility.AbilityType.Personal),

                new CharacterAbility(3301,"（风晴雪）寒月•断",CharacterAbility.AbilityType.Personal),
                new CharacterAbility(3302,"（风晴雪）绮月•殇",CharacterAbility.AbilityType.Personal),
                new CharacterAbility(3303,"（风晴雪）明月•润",CharacterAbility.AbilityType.Personal),
                new CharacterAbility(3304,"（风晴雪）烟月•散",CharacterAbility.AbilityType.Personal),
                new CharacterAbility(3305,"（风晴雪）残月•霜",CharacterAbility.AbilityType.Personal),
                new CharacterAbility(3306,"（风晴雪）幽冥瘴",CharacterAbility.AbilityType.Personal),
                new CharacterAbility(3307,"（风晴雪）幻月•蟾宫",CharacterAbility.AbilityType.Personal),
                new CharacterAbility(3308,"（风晴雪）玄月•冰羽",CharacterAbility.AbilityType.Personal),
                new CharacterAbility(3309,"（风晴雪）霜月•葬天",CharacterAbility.AbilityType.Personal),

                new CharacterAbility(3401,"（襄铃）大地红",CharacterAbility.AbilityType.Personal),
                new CharacterAbility(3402,"（襄铃）天狐千幻",CharacterAbility.AbilityType.Personal),
                new CharacterAbility(3403,"（襄铃）挥金如雨",CharacterAbility.AbilityType.Personal),
                new CharacterAbility(3404,"（襄铃）魅狐",CharacterAbility.AbilityType.Personal),
                new CharacterAbility(3405,"（襄铃）烟花鼠",CharacterAbility.AbilityType.Personal),
                new CharacterAbility(3406,"（襄铃）万物通灵",CharacterAbility.AbilityType.Personal),
                new CharacterAbility(3407,"（襄铃）爱美之心",CharacterAbility.AbilityType.Personal),
                new CharacterAbility(3408,"（襄铃）火树银花",CharacterAbility.AbilityType.Personal),
                new CharacterAbility(3409,"（襄铃）落星飞雨",CharacterAbility.AbilityType.Personal),

                new CharacterAbility(3501,"（红玉）疏影",CharacterAbility.AbilityType.Personal),
                new CharacterAbility(3502,"（红玉）暗香",CharacterAbility.AbilityType.Personal),
                new CharacterAbility(3503,"（红玉）心止尘香",CharacterAbility.AbilityType.Personal),
                new CharacterAbility(3504,"（红玉）乱红飞暮",CharacterAbility.AbilityType.Personal),
                new CharacterAbility(3505,"（红玉）淬剑",CharacterAbility.AbilityType.Personal),
                new CharacterAbility(3506,"（红玉）古剑焕新",CharacterAbility.AbilityType.Personal),
                new CharacterAbility(3507,"（红玉）一剑倾城",CharacterAbility.AbilityType.Personal),
                new CharacterAbility(3508,"（红玉）雷霆惊梦",CharacterAbility.AbilityType.Personal),
                new CharacterAbility(3509,"（红玉）残剑舞流光",CharacterAbility.AbilityType.Personal),

                new CharacterAbility(6001,"（紫胤真人）空明剑",CharacterAbility.AbilityType.Personal),
                new CharacterAbility(6002,"（紫胤真人）太虚剑",CharacterAbility.AbilityType.Personal),
                new CharacterAbility(6003,"（紫胤真人）玄真剑",CharacterAbility.AbilityType.Personal),
                new CharacterAbility(6004,"（紫胤真人）自愈",CharacterAbility.AbilityType.Personal),

                new CharacterAbility(6020,"（芙蕖）法剑降魔",CharacterAbility.AbilityType.Personal),
                new CharacterAbility(6021,"（芙蕖）道剑凝真",CharacterAbility.AbilityType.Personal),

                new CharacterAbility(6022,"（少年屠苏）玄真剑",CharacterAbility.AbilityType.Personal),
                new CharacterAbility(6023,"（少年屠苏）三清诀",CharacterAbility.AbilityType.Personal),
                new CharacterAbility(6024,"（陵越）空明剑",CharacterAbility.AbilityType.Personal),
                new CharacterAbility(6025,"（陵越）太虚剑",CharacterAbility.AbilityType.Personal)
            };

            // Runs once per instance. The catalog never changes afterwards, so the items are never
            // rebuilt.
            CreateList(_allAbility);
        }

        /// <summary>
        /// Adds exactly one ListViewItem per entry, in list order, so item index equals list index.
        /// Groups[0], [1] and [2] are the normal, magic and personal groups, in the order the
        /// designer adds them.
        /// </summary>
        private void CreateList(List<CharacterAbility> list)
        {
            for (int i = 0; i < list.Count; i++)
            {
                switch (list[i].abilityType)
                {
                    case CharacterAbility.AbilityType.Normal:
                        listView.Items.Add(new ListViewItem(list[i].abilityName, listView.Groups[0]));
                        break;
                    case CharacterAbility.AbilityType.Magic:
                        listView.Items.Add(new ListViewItem(list[i].abilityName, listView.Groups[1]));
                        break;
                    case CharacterAbility.AbilityType.Personal:
                        listView.Items.Add(new ListViewItem(list[i].abilityName, listView.Groups[2]));
                        break;
                    // A type outside the three cases still gets an item, ungrouped and with a
                    // fixed placeholder label, which keeps the one-item-per-entry alignment.
                    default:
                        
                        listView.Items.Add("啥啊");
                        break;
                }
            }
        }

        /// <summary>
        /// Unticks every item. It is used before a record is applied and by the clear button.
        /// </summary>
        private void ClearAllChecks()
        {
            for (int i=0;i<listView.Items.Count;i++)
            {
                listView.Items[i].Checked = false;
            }
            
        }

        /// <summary>
        /// Searches the catalog linearly for abilityCode and sets the tick of the list view item at
        /// the same index. Only the first matching entry changes, and a code not in the catalog
        /// changes nothing. Example: code 2101 comes after 29 normal and 6 magic entries, so it
        /// matches at i = 35 and Items[35] is set.
        /// </summary>
        private void ChangeItemCheckState(int abilityCode, bool isChecked)
        {
            for (int i=0;i<_allAbility.Count;i++)
            {
                if (_allAbility[i].abilityCode == abilityCode)
                {
                    listView.Items[i].Checked = isChecked;
                    break;
                }
            }
        }


        /// <summary>
        /// Opens the dialog modally for one character and returns a new CharacterAbilityInfo built
        /// from the ticked items. original and its abilityList must not be null, because
        /// SetInfoToForm reads both. Cancel and the close box return original itself.
        /// </summary>
        public static CharacterAbilityInfo ShowDialogue(CharacterAbilityInfo original)
        {
            // Created on the first call only. Later calls reuse the form, which still carries its
            // old ticks until SetInfoToForm resets them.
            if (_instance == null)
            {
                _instance = new DlgEditAbility();
            }
            // Must be set before ShowDialog so that the restore button and GetInfoFromForm see
            // this call's record.
            _instance._original = original;
            SetInfoToForm(original);
            // Blocks until the dialog is closed. The ticks are read only after OK; Cancel and the
            // close box give back the original.
            if (_instance.ShowDialog() != DialogResult.OK)
            {
                return original;
            }
            // The result is a new object, and original is left as it was.
            return GetInfoFromForm();
        }

        /// <summary>
        /// Retitles the form with the character name and replaces all ticks with those from
        /// original.abilityList. A code in that list that is absent from the catalog gets no tick,
        /// so it will not appear in the record GetInfoFromForm builds. A duplicate code just ticks
        /// the same item again.
        /// </summary>
        private static void SetInfoToForm(CharacterAbilityInfo original)
        {
            _instance.Text = "编辑技能：" + original.characterName;
            // Clearing first matters because the shared form may still carry ticks from a previous
            // call or from the user's edits.
            _instance.ClearAllChecks();
            for (int i = 0; i < original.abilityList.Count; i++)
            {
                _instance.ChangeItemCheckState(original.abilityList[i].abilityCode, true);
            }
        }

        /// <summary>
        /// Builds the result by copying the four character fields from _original and adding a new
        /// CharacterAbility for each ticked item. The resulting abilityList is in catalog order
        /// rather than the order of the original list, and it has no duplicates.
        /// </summary>
        private static CharacterAbilityInfo GetInfoFromForm()
        {
            CharacterAbilityInfo info = new CharacterAbilityInfo();
            info.characterCode = _instance._original.characterCode;
            info.characterPinyinString = _instance._original.characterPinyinString;
            info.characterIndex = _instance._original.characterIndex;
            info.characterName = _instance._original.characterName;
            info.abilityList = new List<CharacterAbility>();
            //将已选的技能加入到返回的对象中
            for (int i = 0; i < _instance.listView.Items.Count; i++)
            {
                if (_instance.listView.Items[i].Checked)
                {
                    // Item i and catalog entry i are the same ability, so the catalog supplies the
                    // code, name and type. The new instance is separate from the catalog entry.
                    info.abilityList.Add(new CharacterAbility(
                        _instance._allAbility[i].abilityCode,
                        _instance._allAbility[i].abilityName,
                        _instance._allAbility[i].abilityType));
                }
            }
            return info;
        }

        /// <summary>
        /// Ticks every magic-type item and leaves all other items as they are, so ticks in the
        /// normal and personal groups are kept.
        /// </summary>
        private void buttonAllMagic_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < listView.Items.Count; i++)
            {
                if (_allAbility[i].abilityType == CharacterAbility.AbilityType.Magic)
                {
                    listView.Items[i].Checked = true;
                }
            }
        }

        /// <summary>
        /// Unticks all three groups. _original is untouched, so the restore button can bring the
        /// ticks back.
        /// </summary>
        private void buttonClear_Click(object sender, EventArgs e)
        {
            ClearAllChecks();
        }

        /// <summary>
        /// Resets the ticks and the title to what _original gave when the dialog opened, undoing
        /// this session's edits. The dialog stays open, so OK or Cancel still applies afterwards.
        /// </summary>
        private void buttonRestore_Click(object sender, EventArgs e)
        {
            SetInfoToForm(_original);
        }
    }

    /// <summary>
    /// Record for one character. The dialog passes the four string fields through unchanged and
    /// edits only abilityList.
    /// </summary>
    public class CharacterAbilityInfo
    {
        public string characterIndex;
        public string characterCode;
        public string characterPinyinString;
        public string characterName;
        /// <summary>
        /// Starts as an empty list, so a new record already has a list to add to. SetInfoToForm
        /// reads it with no null check.
        /// </summary>
        public List<CharacterAbility> abilityList = new List<CharacterAbility>();
    }
}
