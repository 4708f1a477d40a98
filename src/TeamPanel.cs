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
        /// 不在表中的索引为null
        /// </summary>
        public static string IndexToCharCode(int index) {
            return index >= 0 && index < Characters.GetLength(0) ? Characters[index, 0] : null;
        }

        /// <summary>
        /// 不在表中的角色代码为0xFF
        /// </summary>
        public static byte CharCodeToIndex(string charCode) {
            return (byte)FindRow(0, charCode);
        }

        public static string CharCodeToPinyinString(string charCode) {
            int row = FindRow(0, charCode);
            return row < 0 ? null : Characters[row, 1];
        }

        public static string PinyinStringToCharCode(string pinyinString) {
            int row = FindRow(1, pinyinString);
            return row < 0 ? null : Characters[row, 0];
        }

        /// <summary>
        /// 在表的第column列找value，找不到为-1
        /// </summary>
        private static int FindRow(int column, string value) {
            for (int i = 0; i < Characters.GetLength(0); i++) {
                if (Characters[i, column] == value) {
                    return i;
                }
            }
            return -1;
        }
    }
}
