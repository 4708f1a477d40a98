using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using GJQTSaveEditor.Properties;
using System;

namespace GJQTSaveEditor
{
    class Core {
        #region 单例
        /// <summary>
        /// Null until Instance is first read.
        /// </summary>
        private static Core _instance = null;

        #endregion

        #region 获得游戏静态数据

        /// <summary>
        /// 已知的场景
        /// </summary>
        private List<SceneRecord> _sceneRecords;
        /// <summary>
        /// The setter replaces the whole list, and SceneName searches whichever list is set at the
        /// time.
        /// </summary>
        internal List<SceneRecord> SceneRecords {
            get { return _sceneRecords; }
            set { _sceneRecords = value; }
        }

        /// <summary>
        /// 已知的主线剧情指记
        /// </summary>
        private List<MainStoryRecord> _mainStoryRecords;
        internal List<MainStoryRecord> MainStoryRecords {
            get { return _mainStoryRecords; }
            set { _mainStoryRecords = value; }
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void Init() {
            _sceneRecords = new List<SceneRecord>();
            _mainStoryRecords = new List<MainStoryRecord>();

            // LoadExternData as shown always returns false, so the built-in tables are always
            // used.
            if (LoadExternData()) {
                _useExternData = true;
                return;
            }

            // Each scene gets a tag, a grand scene tag, a display name, a category, and then
            // labelled preset positions; entries with null carry none. The tag must match the
            // string stored in the save, since SceneName compares it exactly.
            _useExternData = false;

            // 乌蒙灵谷
            _sceneRecords.Add(new SceneRecord("Q01", "Q01", "乌蒙灵谷", "城镇场景", new Vector3(0, 0, 11, "中部"), new Vector3(31.90124f, 18.6203f, 1.721863f, "谷底")));
            // Variants keep their town's grand tag, so GrandTagToGrandName shows them under that
            // town.
            _sceneRecords.Add(new SceneRecord("Q01Y", "Q01", "乌蒙灵谷•夜***", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q01P", "Q01", "乌蒙灵谷•荒", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q01N01", "Q01", "大巫祝家外间", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q01N02a", "Q01", "巫祝家甲", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q01N02b", "Q01", "巫祝家乙", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q01N03", "Q01", "祠堂", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q01N04", "Q01", "村长家", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q01N05a", "Q01", "乌蒙灵谷•民居甲", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q01N05b", "Q01", "乌蒙灵谷•民居乙", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q01N05c", "Q01", "乌蒙灵谷•民居丙", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q01N06", "Q01", "大巫祝家内间", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q01PN01", "Q01", "大巫祝家外间", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q01PN01Y", "Q01", "大巫祝家外间•夜", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q01PN02", "Q01", "大巫祝家内间•荒", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q01PY", "Q01", "乌蒙灵谷•荒•夜", "城镇场景", null));

            // 琴川
            _sceneRecords.Add(new SceneRecord("Q02", "Q02", "琴川", "城镇场景", new Vector3(35, 15, 0, "市中心"), new Vector3(-15.66461f, -45.44991f, -1, "水面-1"), new Vector3(42.88508f, 24.83719f, -1, "水面-2"), new Vector3(20.96585f, 40.84797f, -1, "水面-3")));
            // These variants repeat Q02's four presets as separate literals, so changing one entry
            // leaves the others as they were.
            _sceneRecords.Add(new SceneRecord("Q02Y", "Q02", "琴川•夜", "城镇场景", new Vector3(35, 15, 0, "市中心"), new Vector3(-15.66461f, -45.44991f, -1, "水面-1"), new Vector3(42.88508f, 24.83719f, -1, "水面-2"), new Vector3(20.96585f, 40.84797f, -1, "水面-3")));
            _sceneRecords.Add(new SceneRecord("Q02YJ", "Q02", "琴川•夜", "城镇场景", new Vector3(35, 15, 0, "市中心"), new Vector3(-15.66461f, -45.44991f, -1, "水面-1"), new Vector3(42.88508f, 24.83719f, -1, "水面-2"), new Vector3(20.96585f, 40.84797f, -1, "水面-3")));
            _sceneRecords.Add(new SceneRecord("Q02D", "Q02", "琴川（彼岸浮灯）", "城镇场景", new Vector3(35, 15, 0, "市中心"), new Vector3(-15.66461f, -45.44991f, -1, "水面-1"), new Vector3(42.88508f, 24.83719f, -1, "水面-2"), new Vector3(20.96585f, 40.84797f, -1, "水面-3")));
            _sceneRecords.Add(new SceneRecord("Q02YD", "Q02", "琴川•夜（彼岸浮灯）", "城镇场景", new Vector3(35, 15, 0, "市中心"), new Vector3(-15.66461f, -45.44991f, -1, "水面-1"), new Vector3(42.88508f, 24.83719f, -1, "水面-2"), new Vector3(20.96585f, 40.84797f, -1, "水面-3")));
            _sceneRecords.Add(new SceneRecord("Q02N01", "Q02", "德生馆一层大厅", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q02N02", "Q02", "德生馆二层雅座", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q02N03", "Q02", "富茗茶行", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q02N04", "Q02", "元美和杂货店", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q02N05", "Q02", "董广号服饰店", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q02N06", "Q02", "虞山铁铺", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q02N07", "Q02", "仁善堂药店", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q02N08", "Q02", "丰济当当铺", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q02N09", "Q02", "广进客栈大堂", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q02N09Y", "Q02", "广进客栈大堂•夜", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q02N10", "Q02", "广进客栈走廊", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q02N10Y", "Q02", "广进客栈走廊•夜", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q02N11", "Q02", "普通客房甲", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q02N11Y", "Q02", "普通客房甲•夜", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q02N12", "Q02", "首富书房", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q02N13", "Q02", "首富客厅", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q02N14", "Q02", "首富卧室", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q02N15", "Q02", "驿站", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q02N16a", "Q02", "琴川•民居甲", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q02N16b", "Q02", "琴川•民居乙", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q02N18a", "Q02", "染坊劳工宿舍", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q02N18b", "Q02", "船厂劳工宿舍", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q02N19a", "Q02", "琴川•民居丙", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q02N19b", "Q02", "琴川•民居丁", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q02N19c", "Q02", "琴川•民居戊", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q02N20a", "Q02", "西学堂", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q02N20b", "Q02", "东学堂", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q02N21", "Q02", "普通客房乙", "城镇场景", null));

            // 榣山
            _sceneRecords.Add(new SceneRecord("Q03", "Q03", "榣山", "城镇场景", new Vector3(5, 30, 10, "石檐"), new Vector3(-2.848069f, 14.93584f, 3.930788f, "水面")));
            _sceneRecords.Add(new SceneRecord("Q03Y", "Q03", "榣山•夜", "城镇场景", new Vector3(5, 30, 10, "石檐"), new Vector3(-2.848069f, 14.93584f, 3.930788f, "水面")));

            // 船
            _sceneRecords.Add(new SceneRecord("Q04", "Q04", "船***", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q04N01", "Q04", "船舱", "城镇场景", null));

            // 江都城
            _sceneRecords.Add(new SceneRecord("Q05", "Q05", "江都城", "城镇场景", new Vector3(0, 0, 0, "中心"), new Vector3(0, 100, -1.5f, "水面")));
            _sceneRecords.Add(new SceneRecord("Q05Y", "Q05", "江都城•夜", "城镇场景", new Vector3(0, 0, 0, "中心"), new Vector3(0, 100, -1.5f, "水面")));
            _sceneRecords.Add(new SceneRecord("Q05H", "Q05", "江都城•花满楼", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q05HY", "Q05", "花满楼•夜", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q05N01", "Q05", "昌平客栈大堂", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q05N01Y", "Q05", "昌平客栈大堂•夜", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q05N02", "Q05", "昌平客栈走廊", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q05N02Y", "Q05", "昌平客栈走廊•夜", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q05N03", "Q05", "驿站", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q05N04", "Q05", "贵妃香浴澡堂", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q05N05", "Q05", "金蛇赌坊", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q05N06", "Q05", "聚福钱庄", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q05N07", "Q05", "当歌酒肆", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q05N08", "Q05", "竹西茶社", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q05N09", "Q05", "大雄宝殿", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q05N10", "Q05", "药师殿", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q05N11", "Q05", "花满楼•楼下", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q05N12", "Q05", "吹雪阁", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q05N13", "Q05", "笔墨书香", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q05N14", "Q05", "玄素阁", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q05N15a", "Q05", "江都•民居甲", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q05N15b", "Q05", "江都•民居乙", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q05N16a", "Q05", "江都•民居丙客厅", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q05N16b", "Q05", "江都•民居丁客厅", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q05N16c", "Q05", "江都•民居戊客厅", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q05N17a", "Q05", "江都•民居丙卧室", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q05N17b", "Q05", "江都•民居丁卧室", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q05N17c", "Q05", "江都•民居戊卧室", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q05N18a", "Q05", "江都•民居己", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q05N18b", "Q05", "江都•民居庚", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q05N18c", "Q05", "江都•民居辛", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q05N19a", "Q05", "客房甲", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q05N19b", "Q05", "客房乙", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q05N19c", "Q05", "客房丙", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q05N19Ya", "Q05", "客房甲•夜", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q05N19Yb", "Q05", "客房乙•夜", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q05N19Yc", "Q05", "客房丙•夜", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q05N20", "Q05", "男宾澡堂", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q05N21", "Q05", "女宾澡堂", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q05N22", "Q05", "花满楼•楼上***", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q05N23", "Q05", "花满楼•楼上***", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q05N24", "Q05", "花满楼•楼上***", "城镇场景", null));

            // 甘泉村
            _sceneRecords.Add(new SceneRecord("Q06", "Q06", "甘泉村", "城镇场景", new Vector3(0, -10, -0.5f, "水塘")));
            _sceneRecords.Add(new SceneRecord("Q06Y", "Q06", "甘泉村•夜", "城镇场景", new Vector3(0, -10, -0.5f, "水塘")));
            _sceneRecords.Add(new SceneRecord("Q06R", "Q06", "甘泉村•雨***", "城镇场景", new Vector3(0, -10, -0.5f, "水塘")));
            _sceneRecords.Add(new SceneRecord("Q06N01", "Q06", "延年药铺", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q06N02a", "Q06", "甘泉村•民居甲", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q06N02b", "Q06", "甘泉村•民居乙", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q06N02c", "Q06", "甘泉村•民居丙", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q06N02d", "Q06", "甘泉村•民居丁", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q06N02e", "Q06", "甘泉村•民居戊", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q06N02f", "Q06", "甘泉村•民居己", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q06N03", "Q06", "甘泉村•民居庚", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q06N05", "Q06", "村长家", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q06N05Y", "Q06", "村长家•夜", "城镇场景", null));

            // 安陆县
            _sceneRecords.Add(new SceneRecord("Q07", "Q07", "安陆县", "城镇场景", new Vector3(-1, 0, 0, "市内")));
            _sceneRecords.Add(new SceneRecord("Q07Y", "Q07", "安陆县•夜", "城镇场景", new Vector3(-1, 0, 0, "市内")));
            _sceneRecords.Add(new SceneRecord("Q07D", "Q07", "安陆县（千古剑灵）", "城镇场景", new Vector3(-1, 0, 0, "市内")));
            _sceneRecords.Add(new SceneRecord("Q07M", "Q07", "安陆县•夜（千古剑灵）", "城镇场景", new Vector3(-1, 0, 0, "市内")));
            _sceneRecords.Add(new SceneRecord("Q07N01", "Q07", "长庚书院", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q07N02", "Q07", "盛兴当当铺", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q07N03", "Q07", "许氏祠堂", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q07N04", "Q07", "黄氏祠堂", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q07N05", "Q07", "滑氏祠堂", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q07N06", "Q07", "书隐斋帐房", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q07N07", "Q07", "杏林春暖•药店", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q07N08", "Q07", "铁剑银钩•铁铺", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q07N09", "Q07", "青云客栈大堂", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q07N09Y", "Q07", "青云客栈大堂•夜", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q07N10a", "Q07", "豪华客房甲", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q07N10b", "Q07", "豪华客房乙", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q07N10Y", "Q07", "豪华客房甲•夜", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q07N11", "Q07", "降魔记杂货铺", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q07N12", "Q07", "醉白楼酒馆", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q07N13", "Q07", "驿站", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q07N14a", "Q07", "安陆•民居甲客厅", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q07N14b", "Q07", "安陆•民居乙客厅", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q07N14c", "Q07", "安陆•民居丙客厅", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q07N15a", "Q07", "安陆•民居甲门厅", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q07N15b", "Q07", "安陆•民居乙门厅", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q07N15c", "Q07", "安陆•民居丙门厅", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q07N16a", "Q07", "安陆•民居甲厨房", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q07N16b", "Q07", "安陆•民居乙厨房", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q07N16c", "Q07", "安陆•民居丙厨房", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q07N17a", "Q07", "安陆•民居甲主屋", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q07N17b", "Q07", "安陆•民居乙主屋", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q07N17c", "Q07", "安陆•民居丙主屋", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q07N17d", "Q07", "安陆•民居丁主屋", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q07N18a", "Q07", "安陆•民居戊", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q07N18b", "Q07", "安陆•民居己", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q07N18c", "Q07", "安陆•民居庚", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q07N18d", "Q07", "安陆•民居辛", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q07N18e", "Q07", "安陆•民居壬", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q07N18f", "Q07", "安陆•民居癸", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q07N18g", "Q07", "安陆•民居叁拾壹", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q07N19", "Q07", "印书坊卧室甲", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q07N20", "Q07", "丰年米行", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q07N21", "Q07", "长庚书院•后", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q07N22", "Q07", "印书坊卧室乙", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q07N23a", "Q07", "普通客房甲", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q07N23b", "Q07", "普通客房乙", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q07N23c", "Q07", "普通客房丙", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q07N23Y", "Q07", "普通客房甲•夜", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q07N24", "Q07", "醉白楼厨房", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q07N25a", "Q07", "安陆•民居甲卧室", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q07N25b", "Q07", "安陆•民居乙卧室", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q07N25c", "Q07", "安陆•民居丙卧室", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q07N26a", "Q07", "安陆•民居甲厨房", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q07N26b", "Q07", "安陆•民居乙厨房", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q07N27", "Q07", "木材店", "城镇场景", null));

            // 青龙镇
            _sceneRecords.Add(new SceneRecord("Q08", "Q08", "青龙镇", "城镇场景", new Vector3(-10, -5, 3, "路口"), new Vector3(10, 110, 1, "船厂"), new Vector3(0, 50, -1, "水面")));
            // The first preset here differs from the one on Q08, even though the label is the
            // same.
            _sceneRecords.Add(new SceneRecord("Q08P", "Q08", "青龙镇•雨", "城镇场景", new Vector3(-10, 15, 3, "路口"), new Vector3(10, 110, 1, "船厂"), new Vector3(0, 50, -1, "水面")));
            _sceneRecords.Add(new SceneRecord("Q08N01", "Q08", "龙王殿", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q08N02", "Q08", "同德堂药铺", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q08N03", "Q08", "归长兴服饰店", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q08N04", "Q08", "席大祥杂货店", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q08N05", "Q08", "聚福钱庄", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q08N06", "Q08", "龙星商会", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q08N07", "Q08", "海客居一层大堂", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q08N08", "Q08", "海客居二层走廊", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q08N09", "Q08", "船厂办公室", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q08N10a", "Q08", "工人卧室甲", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q08N10b", "Q08", "工人卧室乙", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q08N11", "Q08", "相留醉酒坊", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q08N12", "Q08", "绿义香酒馆", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q08N13", "Q08", "市舶司", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q08N14a", "Q08", "青龙镇•民居甲", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q08N14b", "Q08", "青龙镇•民居乙", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q08N15a", "Q08", "青龙镇•民居丙", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q08N15b", "Q08", "青龙镇•民居丁", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q08N15c", "Q08", "青龙镇•民居戊", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q08N16a", "Q08", "船居甲一层客厅", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q08N16b", "Q08", "船居乙一层客厅", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q08N17", "Q08", "驿站", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q08N18", "Q08", "船厂主卧室", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q08N19", "Q08", "海客居•客房丙", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q08N20a", "Q08", "船居甲二层卧室", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q08N20b", "Q08", "船居乙二层卧室", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q08N21", "Q08", "海客居•客房甲", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q08N22", "Q08", "海客居•客房乙", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q08N23", "Q08", "龙星商会•内", "城镇场景", null));

            // 沦波舟
            _sceneRecords.Add(new SceneRecord("Q09", "Q09", "沦波舟", "城镇场景", new Vector3(0, -10, 607.5f, "甲板")));
            _sceneRecords.Add(new SceneRecord("Q09N01", "Q09", "船舱", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q09N02", "Q09", "船舱卧室", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q09N01d", "Q09", "鱼精房间（醉梦江湖）", "城镇场景", null));

            // 龙绡宫
            _sceneRecords.Add(new SceneRecord("Q10", "Q10", "龙绡宫", "城镇场景", new Vector3(-10, 0, 88, "路口")));
            _sceneRecords.Add(new SceneRecord("Q10Q", "Q10", "绮珊礁***", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q10QN02", "Q10", "砂贝铸骨•武器店", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q10QN03", "Q10", "四海留客一层大堂", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q10QN04", "Q10", "四海留客二层走廊", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q10QN05", "Q10", "御绡阁•服饰总店", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q10QN06", "Q10", "绮珊流梦•珍奇品店", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q10QN07", "Q10", "银伞盟•绮珊礁分部", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q10QN08a", "Q10", "龙绡宫•民居甲", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q10QN08b", "Q10", "龙绡宫•民居乙", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q10QN08c", "Q10", "龙绡宫•民居丙", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q10QN08d", "Q10", "龙绡宫•民居丁", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q10QN08e", "Q10", "龙绡宫•民居戊", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q10QN08f", "Q10", "龙绡宫•民居己", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q10QN08g", "Q10", "龙绡宫•民居庚", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q10QN08h", "Q10", "龙绡宫•民居辛", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q10QN08i", "Q10", "龙绡宫•民居壬", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q10QN09a", "Q10", "四海留客•客房甲", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q10QN09b", "Q10", "四海留客•客房乙", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q10QN09c", "Q10", "四海留客•客房丙", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q10LN01", "Q10", "龙绡宫正厅", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q10LN02", "Q10", "水明轩客房", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q10LN04", "Q10", "旖梦楼•宫主卧房", "城镇场景", null));

            // 青玉坛
            _sceneRecords.Add(new SceneRecord("Q11H", "Q11", "青玉坛会仙桥", "城镇场景", new Vector3(0, -5, -0.5f, "中间")));
            _sceneRecords.Add(new SceneRecord("Q11J", "Q11", "青玉坛禁地", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q11S", "Q11", "青玉坛上层", "城镇场景", new Vector3(20, 0, 22.5f, "中间")));
            _sceneRecords.Add(new SceneRecord("Q11SN01", "Q11", "义幽丹阁", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q11X", "Q11", "青玉坛下层", "城镇场景", new Vector3(-10, -10, 0.25f, "中间")));
            _sceneRecords.Add(new SceneRecord("Q11XN01", "Q11", "老君殿", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q11XN02a", "Q11", "重玄丹室•左", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q11XN02b", "Q11", "重玄丹室•右", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q11XN03", "Q11", "青玉宫", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q11XN04a", "Q11", "青玉坛•居甲", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q11XN04b", "Q11", "青玉坛•居乙", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q11XN04c", "Q11", "青玉坛•居丙", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q11XN04d", "Q11", "青玉坛•居丁", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q11XN05", "Q11", "青玉坛•高级居屋", "城镇场景", null));

            _sceneRecords.Add(new SceneRecord("Q11SD", "Q11", "青玉坛上层（醉梦江湖）", "城镇场景", new Vector3(20, 0, 22.5f, "中间")));
            _sceneRecords.Add(new SceneRecord("Q11XD", "Q11", "青玉坛下层（醉梦江湖）", "城镇场景", new Vector3(-10, -10, 0.25f, "中间")));
            _sceneRecords.Add(new SceneRecord("Q11n02d", "Q11", "房间（醉梦江湖）", "城镇场景", new Vector3(0, -2, 0, "中间")));
            _sceneRecords.Add(new SceneRecord("Q11n04d", "Q11", "卧室（醉梦江湖）", "城镇场景", new Vector3(0, 0, -0.5f, "中间")));

            // 桃花谷
            _sceneRecords.Add(new SceneRecord("Q12", "Q12", "桃花谷", "城镇场景", new Vector3(7, 0, 3, "大路"), new Vector3(43, 37, 7, "亭子"), new Vector3(30, -30, -1, "水面-1"), new Vector3(-30, -30, -1, "水面-2"), new Vector3(-10, -40, 0.5f, "木桥以南"), new Vector3(-30, 20, -1, "鱼塘"), new Vector3(32, 55, 12.5f, "北部小山"), new Vector3(-78, 68, 32.5f, "瀑布")));
            _sceneRecords.Add(new SceneRecord("Q12Y", "Q12", "桃花谷•夜*", "城镇场景", new Vector3(7, 0, 3, "大路"), new Vector3(43, 37, 7, "亭子"), new Vector3(30, -30, -1, "水面-1"), new Vector3(-30, -30, -1, "水面-2"), new Vector3(-10, -40, 0.5f, "木桥以南"), new Vector3(-30, 20, -1, "鱼塘"), new Vector3(32, 55, 12.5f, "北部小山"), new Vector3(-78, 68, 32.5f, "瀑布")));
            _sceneRecords.Add(new SceneRecord("Q12C", "Q12", "桃花谷*", "城镇场景", new Vector3(7, 0, 3, "大路"), new Vector3(43, 37, 7, "亭子"), new Vector3(30, -30, -1, "水面-1"), new Vector3(-30, -30, -1, "水面-2"), new Vector3(-10, -40, 0.5f, "木桥以南"), new Vector3(-30, 20, -1, "鱼塘"), new Vector3(32, 55, 12.5f, "北部小山"), new Vector3(-78, 68, 32.5f, "瀑布")));
            // This variant has a single preset, while the other Q12 variants have six or eight.
            _sceneRecords.Add(new SceneRecord("Q12CY", "Q12", "桃花谷•夜", "城镇场景", new Vector3(0, 0, 3.05f, "中间")));

            // These two omit the two water presets that Q12, Q12Y and Q12C carry.
            _sceneRecords.Add(new SceneRecord("Q12H", "Q12", "桃花谷", "城镇场景", new Vector3(7, 0, 3, "大路"), new Vector3(43, 37, 7, "亭子"), new Vector3(-10, -40, 0.5f, "木桥以南"), new Vector3(-30, 20, -1, "鱼塘"), new Vector3(32, 55, 12.5f, "北部小山"), new Vector3(-78, 68, 32.5f, "瀑布")));
            _sceneRecords.Add(new SceneRecord("Q12HY", "Q12", "桃花谷•夜", "城镇场景", new Vector3(7, 0, 3, "大路"), new Vector3(43, 37, 7, "亭子"), new Vector3(-10, -40, 0.5f, "木桥以南"), new Vector3(-30, 20, -1, "鱼塘"), new Vector3(32, 55, 12.5f, "北部小山"), new Vector3(-78, 68, 32.5f, "瀑布")));

            // These tags do not start with Q12, yet their grand tag is Q12, so they are grouped
            // with it.
            _sceneRecords.Add(new SceneRecord("JY001_N01", "Q12", "小木屋", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("JY001_N02", "Q12", "百里屠苏房间", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("JY001_N03", "Q12", "风晴雪房间", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("JY001_N01D", "Q12", "小木屋", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q12N05", "Q12", "百里屠苏房间", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q12N06", "Q12", "风晴雪房间", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q12N07", "Q12", "小木屋", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q12N08", "Q12", "百里屠苏房间", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q12N09", "Q12", "风晴雪房间", "城镇场景", null));

            // Q12D is its own grand tag and has its own case in GrandTagToGrandName.
            _sceneRecords.Add(new SceneRecord("Q12D", "Q12D", "桃花乡（桃花幻梦）", "城镇场景", new Vector3(0.9460476f, 19.65224f, 3.762713f, "中部")));
            _sceneRecords.Add(new SceneRecord("Q12DY", "Q12D", "桃花乡•夜（桃花幻梦）", "城镇场景", new Vector3(0.9460476f, 19.65224f, 3.762713f, "中部")));
            _sceneRecords.Add(new SceneRecord("Q12nqx", "Q12D", "房间（桃花幻梦）", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q12nqxy", "Q12D", "房间夜（桃花幻梦）", "城镇场景", null));

            // 幽都
            _sceneRecords.Add(new SceneRecord("Q13", "Q13", "幽都", "城镇场景", new Vector3(-100, -10, 0.25f, "平台")));
            _sceneRecords.Add(new SceneRecord("Q13N01a", "Q13", "龙渊族民居甲", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q13N01b", "Q13", "龙渊族民居乙", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q13N01c", "Q13", "龙渊族民居丙", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q13N02", "Q13", "斩铁•铜器店", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q13N03", "Q13", "龙渊族长家", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q13N04", "Q13", "潜龙•药店", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q13N05a", "Q13", "女娲族民居甲", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q13N05b", "Q13", "女娲族民居乙", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q13N05c", "Q13", "女娲族民居丙", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q13N06", "Q13", "牵情铺•服饰店", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q13N07", "Q13", "神土造艺•陶器店", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q13N08", "Q13", "幽草栈•药店", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q13N09", "Q13", "娲皇神殿", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q13N10", "Q13", "娲皇神殿走廊", "城镇场景", null));

            // 忘川蒿里
            _sceneRecords.Add(new SceneRecord("Q14", "Q14", "忘川蒿里", "城镇场景", new Vector3(0, 0, 0.5f, "中心")));

            // 白帝城
            _sceneRecords.Add(new SceneRecord("Q15", "Q15", "白帝城", "城镇场景", new Vector3(0, 0, 23.5f, "高处")));
            _sceneRecords.Add(new SceneRecord("Q15D", "Q15", "白帝城（醉梦江湖）", "城镇场景", new Vector3(0, 0, 23.5f, "高处")));
            _sceneRecords.Add(new SceneRecord("Q15m", "Q15", "白帝城夜（醉梦江湖）", "城镇场景", new Vector3(0, 0, 23.5f, "高处")));
            _sceneRecords.Add(new SceneRecord("Q15N01", "Q15", "明良殿", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q15N02", "Q15", "千钧铁铺", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q15N03", "Q15", "万友杂货", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q15N04", "Q15", "驿站（同安陆县）", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q15N05a", "Q15", "白帝城•民居甲", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q15N05b", "Q15", "白帝城•民居乙", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q15N06a", "Q15", "白帝城•民居丙", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q15N06b", "Q15", "白帝城•民居丁", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q15N06c", "Q15", "白帝城•民居戊", "城镇场景", null));

            // 天墉城
            _sceneRecords.Add(new SceneRecord("Q16", "Q16", "天墉城", "城镇场景", new Vector3(0, 0, 227, "最高层")));
            _sceneRecords.Add(new SceneRecord("Q16N01", "Q16", "长老房", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q16N02", "Q16", "丹鼎玄黄•药店", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q16N03", "Q16", "玉镜长明•服饰店", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q16N04", "Q16", "临天阁", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q16N05", "Q16", "祭剑阁", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q16N06", "Q16", "百里屠苏房间", "城镇场景", null));

            // 竹林小院
            _sceneRecords.Add(new SceneRecord("Q17", "Q17", "竹林小院", "城镇场景", null));
            _sceneRecords.Add(new SceneRecord("Q17D", "Q17", "竹林小院（彼岸浮灯）", "城镇场景", null));

            // Q20 appears under GrandTagToGrandName without the bracketed suffix used in this
            // scene name.
            _sceneRecords.Add(new SceneRecord("Q20", "Q20", "时雨殿（桃花幻梦）", "城镇场景", new Vector3(-10, 0, -0.75f, "中间")));

            // Maze grand tags such as M01 have no case in GrandTagToGrandName, so their names fall
            // back to the bare tag.
            _sceneRecords.Add(new SceneRecord("M01P1", "M01", "红叶湖", "迷宫场景", new Vector3(85, -75, 0, "入口"), new Vector3(-4, 0, 12.5f, "尽头"), new Vector3(10, -40, 25.5f, "高处的索桥"), new Vector3(35, -30, 0.5f, "谷底")));
            _sceneRecords.Add(new SceneRecord("M01P1D", "M01", "红叶湖（天墉旧事）", "迷宫场景", new Vector3(85, -75, 0, "入口"), new Vector3(-4, 0, 12.5f, "尽头"), new Vector3(10, -40, 25.5f, "高处的索桥"), new Vector3(35, -30, 0.5f, "谷底")));
            _sceneRecords.Add(new SceneRecord("M02P1", "M02", "冰炎洞", "迷宫场景", new Vector3(-37, 0, 38.3f, "电梯")));
            _sceneRecords.Add(new SceneRecord("M02P2", "M02", "冰炎洞", "迷宫场景", new Vector3(-36, 0, 38, "入口"), new Vector3(-10.5f, -9, 8.888f, "底部")));
            _sceneRecords.Add(new SceneRecord("M02P3", "M02", "冰炎洞", "迷宫场景", new Vector3(-2.5f, -9.5f, -14.4f, "底部")));
            _sceneRecords.Add(new SceneRecord("M03P1", "M03", "翻云寨", "迷宫场景", new Vector3(-22.5f, -50, 3, "入口"), new Vector3(-50, 28.5f, 2.817005f, "通向监牢"), new Vector3(27.70814f, 80.67652f, 7.751674f, "通向主寨")));
            _sceneRecords.Add(new SceneRecord("M03P1D", "M03", "翻云寨（彼岸浮灯）", "迷宫场景", new Vector3(-22.5f, -50, 3, "入口"), new Vector3(-50, 28.5f, 2.817005f, "通向监牢"), new Vector3(27.70814f, 80.67652f, 7.751674f, "通向主寨")));
            _sceneRecords.Add(new SceneRecord("M03P2", "M03", "秘密地洞", "迷宫场景", new Vector3(38.92262f, 17.23363f, 3.350182f, "入口")));
            _sceneRecords.Add(new SceneRecord("M03P3", "M03", "翻云寨监牢", "迷宫场景", new Vector3(-10.14949f, 9.935734f, -5.777378f, "中部")));
            _sceneRecords.Add(new SceneRecord("M03P4", "M03", "翻云寨山洞", "迷宫场景", new Vector3(-10, 0, -1, "中部")));
            _sceneRecords.Add(new SceneRecord("M04P1", "M04", "雾灵山涧", "迷宫场景", new Vector3(4, 0, 9, "中部")));
            _sceneRecords.Add(new SceneRecord("M04P1D", "M04", "雾灵山涧（彼岸浮灯）", "迷宫场景", new Vector3(4, 0, 9, "中部")));
            _sceneRecords.Add(new SceneRecord("M05P1", "M05", "虞山•芳梅林", "迷宫场景", new Vector3(10, 0, 2, "中部")));
            _sceneRecords.Add(new SceneRecord("M05P1Y", "M05", "虞山•芳梅林•夜", "迷宫场景", new Vector3(-34.2705f, 38.81447f, -1.264285f, "营地"), new Vector3(36.18237f, 20.45853f, 4.005931f, "营地东侧"), new Vector3(-65.33111f, 79.54232f, -1.334258f, "营地西侧")));
            _sceneRecords.Add(new SceneRecord("M05P2", "M05", "虞山•珍珠滩", "迷宫场景", new Vector3(0, 0, -0.25f, "中部"), new Vector3(128.3163f, 104.959f, 0.2225381f, "码头")));
            _sceneRecords.Add(new SceneRecord("M06P1", "M06", "江都城郊", "迷宫场景", new Vector3(-45, 0, 0, "城门以内"), new Vector3(-45, 60, 0, "城门外"), new Vector3(166.9324f, -2.304246f, 8.425994f, "深山密林")));
            _sceneRecords.Add(new SceneRecord("M06P2", "M06", "清泉小径", "迷宫场景", new Vector3(5, 5, 1.5f, "中部")));
            _sceneRecords.Add(new SceneRecord("M06P3", "M06", "秘密地洞", "迷宫场景", new Vector3(-20, 10, -1.25f, "内部"), new Vector3(39.52145f, 11.81391f, 3.250536f, "入口")));
            _sceneRecords.Add(new SceneRecord("M06P3D", "M06", "秘密地洞（天墉旧事）", "迷宫场景", new Vector3(-20, 10, -1.25f, "内部"), new Vector3(39.52145f, 11.81391f, 3.250536f, "入口")));
            _sceneRecords.Add(new SceneRecord("M07P1", "M07", "藤仙洞", "迷宫场景", new Vector3(-40, -30, -0.5f, "门外"), new Vector3(-22.94939f, -3.106535f, -0.848307f, "门口"), new Vector3(132.9443f, 57.43087f, 28.0312f, "尽头")));
            _sceneRecords.Add(new SceneRecord("M08P1", "M08", "铁柱观外", "迷宫场景", new Vector3(-40, 200, 106.5f, "剑台"), new Vector3(-58.76122f, 19.73179f, 130.2908f, "索桥以南"), new Vector3(-175.387f, 231.2279f, 117.5498f, "破宅院")));
            _sceneRecords.Add(new SceneRecord("M08P2", "M08", "水下铁柱•方", "迷宫场景", new Vector3(0, 80, 86, "右侧北端"), new Vector3(0, -80, 86, "右侧南端"), new Vector3(256, 80, 84, "左侧北端"), new Vector3(256, -80, 84, "左侧南端")));
            _sceneRecords.Add(new SceneRecord("M08P3", "M08", "水下铁柱•圆", "迷宫场景", new Vector3(0, -63, -13.58697f, "入口"), new Vector3(-7.962018f, 154.5372f, -11.07179f, "尽头")));
            _sceneRecords.Add(new SceneRecord("M08P4", "M08", "铁柱观山洞", "迷宫场景", new Vector3(0, -20, 5.25f, "屋前")));
            _sceneRecords.Add(new SceneRecord("M08P5", "M08", "铁柱观内", "迷宫场景", new Vector3(0, -8, 8, "井外")));
            _sceneRecords.Add(new SceneRecord("M08P6", "M08", "铁柱观监狱", "迷宫场景", new Vector3(0, 0, 1, "屋中央")));
            _sceneRecords.Add(new SceneRecord("M08P6B", "M08", "（黎明时的铁柱观监狱）", "迷宫场景", new Vector3(0, 0, 0.75f, "屋中央")));
            _sceneRecords.Add(new SceneRecord("M09P1", "M09", "碧山", "迷宫场景", new Vector3(-50, 0, -7.5f, "中部"), new Vector3(-30.27917f, -39.84407f, 2.239227f, "深山之中"), new Vector3(-68.03045f, -63.82316f, -1.85547f, "自闲山庄门前")));
            _sceneRecords.Add(new SceneRecord("M10P1", "M10", "自闲山庄", "迷宫场景", new Vector3(-20, -2.553808f, -2.402012f, "屋后小路")));
            _sceneRecords.Add(new SceneRecord("M10P2", "M10", "窅然堂", "迷宫场景", new Vector3(0, 0, 0, "屋中央")));
            _sceneRecords.Add(new SceneRecord("M10P3", "M10", "窅然堂一层会客厅", "迷宫场景", new Vector3(-50, 0, 0, "屋中央")));
            _sceneRecords.Add(new SceneRecord("M11P1", "M11", "咕噜湾", "迷宫场景", new Vector3(10, 5, -1, "洞底沙滩"), new Vector3(-36.07586f, 28.20416f, 25.01294f, "存档点")));
            _sceneRecords.Add(new SceneRecord("M11P2", "M11", "咕噜湾山洞", "迷宫场景", new Vector3(5, -20, -1.5f, "洞旁")));
            _sceneRecords.Add(new SceneRecord("M12P1", "M12", "骊山", "迷宫场景", new Vector3(-6.508355f, 6.95434f, -0.5276181f, "洞前")));
            _sceneRecords.Add(new SceneRecord("M12P2", "M12", "秦始皇陵前段", "迷宫场景", new Vector3(0, -51.06495f, 0, "将军像"), new Vector3(2.04879f, 37.7107f, -11.19661f, "迷雾间"), new Vector3(24.46427f, 142.9922f, -11.2029f, "宽走廊"), new Vector3(19.74871f, 229.8073f, -25.51604f, "开关房"), new Vector3(10.74459f, 215.6115f, -1.631631f, "石柱")));
            _sceneRecords.Add(new SceneRecord("M12P3", "M12", "秦始皇陵后段", "迷宫场景", new Vector3(2.031133f, 90.85152f, -10.10981f, "宫前")));
            _sceneRecords.Add(new SceneRecord("M12P4", "M12", "隐藏山洞", "迷宫场景", new Vector3(0, -7, 0, "内部")));
            _sceneRecords.Add(new SceneRecord("M13P1", "M13", "雷云之海前段", "迷宫场景", new Vector3(165.7557f, 76.00685f, 11.68433f, "中部")));
            _sceneRecords.Add(new SceneRecord("M13P2", "M13", "雷云之海中段", "迷宫场景", new Vector3(117.522f, -28.52387f, 3.431693f, "中部")));
            _sceneRecords.Add(new SceneRecord("M13P3", "M13", "雷云之海后段", "迷宫场景", new Vector3(48.80574f, 100.6499f, 3.891706f, "BOSS之前")));
            _sceneRecords.Add(new SceneRecord("M13P4Q", "M13", "（蓬莱幻境1）", "迷宫场景", new Vector3(-30, 80, -2.5f, "树林")));
            _sceneRecords.Add(new SceneRecord("M13P5Q", "M13", "（蓬莱幻境2）", "迷宫场景", new Vector3(58, -7.5f, 4.75f, "小桥")));
            _sceneRecords.Add(new SceneRecord("M14P1", "M14", "祖洲前段", "迷宫场景", new Vector3(113.2704f, 117.1647f, 10.08392f, "尽头"), new Vector3(0, 0, 9, "水面")));
            _sceneRecords.Add(new SceneRecord("M14P2", "M14", "祖洲中段", "迷宫场景", new Vector3(132.1137f, -271.8828f, 12.0315f, "存档点"), new Vector3(0, 0, 9, "存档点")));
            _sceneRecords.Add(new SceneRecord("M14P3", "M14", "祖洲后段", "迷宫场景", new Vector3(135.5829f, -217.1474f, 26.7183f, "存档点")));
            _sceneRecords.Add(new SceneRecord("M14P4", "M14", "祖洲入口", "迷宫场景", new Vector3(0, -16, 0, "水边"), new Vector3(0, -40, 0, "水面")));
            _sceneRecords.Add(new SceneRecord("M15P1", "M15", "紫榕林", "迷宫场景", new Vector3(5, -45, 4.5f, "外围"), new Vector3(20, 0, 7.5f, "中心")));
            _sceneRecords.Add(new SceneRecord("M15P2", "M15", "紫榕林•火", "迷宫场景", new Vector3(5, -45, 4.5f, "外围"), new Vector3(20, 0, 7.5f, "中心")));
            _sceneRecords.Add(new SceneRecord("M16P1", "M16", "中皇山", "迷宫场景", new Vector3(95.12797f, 7.611457f, 30.47066f, "存档点")));
            _sceneRecords.Add(new SceneRecord("M17P1", "M17", "魂之彼岸前段", "迷宫场景", new Vector3(7, -7, 14.5f, "中心")));
            _sceneRecords.Add(new SceneRecord("M17P2", "M17", "魂之彼岸后段", "迷宫场景", new Vector3(7, -7, 5, "中心")));
            _sceneRecords.Add(new SceneRecord("M18P1", "M18", "蓬莱幻境", "迷宫场景", new Vector3(3.801534f, -493.0575f, 1.010607f, "起点")));
            _sceneRecords.Add(new SceneRecord("M18P2", "M18", "蓬莱国•东区", "迷宫场景", new Vector3(163.5572f, 246.8098f, 28.45404f, "存档点")));
            _sceneRecords.Add(new SceneRecord("M18P3", "M18", "蓬莱国•南区", "迷宫场景", new Vector3(139.0293f, -152.5181f, 29.1743f, "存档点")));
            _sceneRecords.Add(new SceneRecord("M18P4", "M18", "蓬莱国•西区", "迷宫场景", new Vector3(-319.9998f, -118.4483f, 29.77337f, "存档点")));
            _sceneRecords.Add(new SceneRecord("M18P5", "M18", "蓬莱国•北区", "迷宫场景", new Vector3(-140.9083f, 88.43317f, 31.2133f, "存档点")));
            _sceneRecords.Add(new SceneRecord("M18P6", "M18", "宫殿山", "迷宫场景", new Vector3(-56.4402f, 28.66035f, 320.2011f, "飞檐走壁之前")));
            _sceneRecords.Add(new SceneRecord("M18P7", "M18", "宫殿山一层", "迷宫场景", new Vector3(0.4119868f, -11.75704f, -0.3114793f, "电梯间")));
            _sceneRecords.Add(new SceneRecord("M18P8", "M18", "宫殿山七层", "迷宫场景", new Vector3(-53.36074f, -0.2326188f, -1.961638f, "存档点")));
            _sceneRecords.Add(new SceneRecord("M19P1", "M19", "青玉坛上层", "迷宫场景", new Vector3(-4.049476f, 39.74962f, 24.21218f, "传送点")));
            _sceneRecords.Add(new SceneRecord("M19P2", "M19", "青玉坛下层", "迷宫场景", new Vector3(-21.20163f, -3.3426f, 0.7411013f, "传送点")));
            _sceneRecords.Add(new SceneRecord("M19P1D", "M19", "青玉坛上层（醉梦江湖）", "迷宫场景", new Vector3(-4.049476f, 39.74962f, 24.21218f, "传送点")));
            _sceneRecords.Add(new SceneRecord("M19P2D", "M19", "青玉坛下层（醉梦江湖）", "迷宫场景", new Vector3(-21.20163f, -3.3426f, 0.7411013f, "传送点")));

            // 战斗场景
            _sceneRecords.Add(new SceneRecord("DEFAULT", "BATTLEFIELD", "（默认战斗）", "战斗场景", null));
            _sceneRecords.Add(new SceneRecord("Q02_1", "BATTLEFIELD", "（琴川战斗）", "战斗场景", null));
            _sceneRecords.Add(new SceneRecord("Q02_2", "BATTLEFIELD", "（琴川战斗）", "战斗场景", null));
            _sceneRecords.Add(new SceneRecord("M01_1", "BATTLEFIELD", "（红叶湖战斗）", "战斗场景", null));
            _sceneRecords.Add(new SceneRecord("M01_2", "BATTLEFIELD", "（红叶湖战斗）", "战斗场景", null));
            _sceneRecords.Add(new SceneRecord("M02_1", "BATTLEFIELD", "（冰炎洞战斗）", "战斗场景", null));
            _sceneRecords.Add(new SceneRecord("M02_2", "BATTLEFIELD", "（冰炎洞战斗）", "战斗场景", null));
            _sceneRecords.Add(new SceneRecord("M02_3", "BATTLEFIELD", "（冰炎洞战斗）", "战斗场景", null));
            _sceneRecords.Add(new SceneRecord("M03_1", "BATTLEFIELD", "（翻云寨战斗）", "战斗场景", null));
            _sceneRecords.Add(new SceneRecord("M03_2", "BATTLEFIELD", "（翻云寨战斗）", "战斗场景", null));
            _sceneRecords.Add(new SceneRecord("M03_3", "BATTLEFIELD", "（翻云寨战斗）", "战斗场景", null));
            _sceneRecords.Add(new SceneRecord("M03_4", "BATTLEFIELD", "（翻云寨战斗）", "战斗场景", null));
            _sceneRecords.Add(new SceneRecord("M04_1", "BATTLEFIELD", "（雾灵山涧战斗）", "战斗场景", null));
            _sceneRecords.Add(new SceneRecord("M05_1", "BATTLEFIELD", "（虞山战斗）", "战斗场景", null));
            _sceneRecords.Add(new SceneRecord("M05_2", "BATTLEFIELD", "（虞山战斗）", "战斗场景", null));
            _sceneRecords.Add(new SceneRecord("M05_3", "BATTLEFIELD", "（虞山战斗）", "战斗场景", null));
            _sceneRecords.Add(new SceneRecord("M06_1", "BATTLEFIELD", "（江都城郊战斗）", "战斗场景", null));
            _sceneRecords.Add(new SceneRecord("M06_2", "BATTLEFIELD", "（江都城郊战斗）", "战斗场景", null));
            _sceneRecords.Add(new SceneRecord("M06_3", "BATTLEFIELD", "（清泉小径战斗）", "战斗场景", null));
            _sceneRecords.Add(new SceneRecord("M06_4", "BATTLEFIELD", "（清泉小径战斗）", "战斗场景", null));
            _sceneRecords.Add(new SceneRecord("M07_1", "BATTLEFIELD", "（藤仙洞战斗）", "战斗场景", null));
            _sceneRecords.Add(new SceneRecord("M07_2", "BATTLEFIELD", "（藤仙洞战斗）", "战斗场景", null));
            _sceneRecords.Add(new SceneRecord("M08_1", "BATTLEFIELD", "（铁柱观战斗）", "战斗场景", null));
            _sceneRecords.Add(new SceneRecord("M08_2", "BATTLEFIELD", "（铁柱观战斗）", "战斗场景", null));
            _sceneRecords.Add(new SceneRecord("M08_3", "BATTLEFIELD", "（铁柱观战斗）", "战斗场景", null));
            _sceneRecords.Add(new SceneRecord("M08_4", "BATTLEFIELD", "（铁柱观战斗）", "战斗场景", null));
            _sceneRecords.Add(new SceneRecord("M08_5", "BATTLEFIELD", "（铁柱观狼狼战）", "战斗场景", null));
            _sceneRecords.Add(new SceneRecord("M09_1", "BATTLEFIELD", "（碧山战斗）", "战斗场景", null));
            _sceneRecords.Add(new SceneRecord("M09_2", "BATTLEFIELD", "（碧山战斗）", "战斗场景", null));
            _sceneRecords.Add(new SceneRecord("M10_1", "BATTLEFIELD", "（自闲山庄战斗）", "战斗场景", null));
            _sceneRecords.Add(new SceneRecord("M10_2", "BATTLEFIELD", "（自闲山庄战斗）", "战斗场景", null));
            _sceneRecords.Add(new SceneRecord("M10_3", "BATTLEFIELD", "（自闲山庄战斗）", "战斗场景", null));
            _sceneRecords.Add(new SceneRecord("M11_1", "BATTLEFIELD", "（咕噜湾战斗）", "战斗场景", null));
            _sceneRecords.Add(new SceneRecord("M11_2", "BATTLEFIELD", "（咕噜湾战斗）", "战斗场景", null));
            _sceneRecords.Add(new SceneRecord("M11_3", "BATTLEFIELD", "（咕噜湾战斗）", "战斗场景", null));
            _sceneRecords.Add(new SceneRecord("M12_1", "BATTLEFIELD", "（秦始皇陵战斗）", "战斗场景", null));
            _sceneRecords.Add(new SceneRecord("M12_2", "BATTLEFIELD", "（秦始皇陵战斗）", "战斗场景", null));
            _sceneRecords.Add(new SceneRecord("M12_3", "BATTLEFIELD", "（秦始皇陵战斗）", "战斗场景", null));
            _sceneRecords.Add(new SceneRecord("M12_4", "BATTLEFIELD", "（秦始皇陵战斗）", "战斗场景", null));
            _sceneRecords.Add(new SceneRecord("M12_5", "BATTLEFIELD", "（秦始皇陵战斗）", "战斗场景", null));
            _sceneRecords.Add(new SceneRecord("M13_1", "BATTLEFIELD", "（雷云之海战斗）", "战斗场景", null));
            _sceneRecords.Add(new SceneRecord("M13_2", "BATTLEFIELD", "（雷云之海战斗）", "战斗场景", null));
            _sceneRecords.Add(new SceneRecord("M13_3", "BATTLEFIELD", "（雷云之海战斗）", "战斗场景", null));
            _sceneRecords.Add(new SceneRecord("M14_1", "BATTLEFIELD", "（祖洲战斗）", "战斗场景", null));
            _sceneRecords.Add(new SceneRecord("M14_2", "BATTLEFIELD", "（祖洲战斗）", "战斗场景", null));
            _sceneRecords.Add(new SceneRecord("M14_3", "BATTLEFIELD", "（祖洲战斗）", "战斗场景", null));
            _sceneRecords.Add(new SceneRecord("M15_1", "BATTLEFIELD", "（紫榕林战斗）", "战斗场景", null));
            _sceneRecords.Add(new SceneRecord("M15_2", "BATTLEFIELD", "（紫榕林战斗）", "战斗场景", null));
            _sceneRecords.Add(new SceneRecord("M16_1", "BATTLEFIELD", "（中皇山战斗）", "战斗场景", null));
            _sceneRecords.Add(new SceneRecord("M16_2", "BATTLEFIELD", "（中皇山战斗）", "战斗场景", null));
            _sceneRecords.Add(new SceneRecord("M17_1", "BATTLEFIELD", "（魂之彼岸战斗）", "战斗场景", null));
            _sceneRecords.Add(new SceneRecord("M17_2", "BATTLEFIELD", "（魂之彼岸战斗）", "战斗场景", null));
            _sceneRecords.Add(new SceneRecord("M18_1", "BATTLEFIELD", "（蓬莱战斗）", "战斗场景", null));
            _sceneRecords.Add(new SceneRecord("M18_2", "BATTLEFIELD", "（蓬莱战斗）", "战斗场景", null));
            _sceneRecords.Add(new SceneRecord("M18_3", "BATTLEFIELD", "（蓬莱战斗）", "战斗场景", null));
            _sceneRecords.Add(new SceneRecord("M18_4", "BATTLEFIELD", "（蓬莱战斗）", "战斗场景", null));
            _sceneRecords.Add(new SceneRecord("M18_5", "BATTLEFIELD", "（蓬莱战斗）", "战斗场景", null));
            _sceneRecords.Add(new SceneRecord("M18_6", "BATTLEFIELD", "（蓬莱战斗）", "战斗场景", null));
            _sceneRecords.Add(new SceneRecord("M18_7", "BATTLEFIELD", "（蓬莱战斗）", "战斗场景", null));
            _sceneRecords.Add(new SceneRecord("M19_1", "BATTLEFIELD", "（青玉坛战斗）", "战斗场景", null));
            _sceneRecords.Add(new SceneRecord("M19_2", "BATTLEFIELD", "（青玉坛战斗）", "战斗场景", null));
            _sceneRecords.Add(new SceneRecord("M19_3", "BATTLEFIELD", "（青玉坛战斗）", "战斗场景", null));

            // This tag uses a hyphen, unlike the other M18 tags, and is listed as 其他场景 while
            // keeping the grand tag M18.
            _sceneRecords.Add(new SceneRecord("M18-7", "M18", "终", "其他场景", null));
            _sceneRecords.Add(new SceneRecord("LOGO", "LOGO", "（标题画面）", "其他场景", new Vector3(2, -1, 0, "平台上")));

            // 序章
            _mainStoryRecords.Add(new MainStoryRecord(10200, "序章 寻宝", "沿着面前的路一直走，去看看云溪说的“宝贝”究竟是什么？"));
            _mainStoryRecords.Add(new MainStoryRecord(10300, "序章 花斑", "身上带着猴子都怕的香囊，别害怕，往前走吧～"));
            _mainStoryRecords.Add(new MainStoryRecord(10500, "序章 金毛狐狸", "金毛小狐狸跑啦！还等什么，快去追吧！"));
            _mainStoryRecords.Add(new MainStoryRecord(10700, "序章 回村", "有正事要办，还是快点回村子吧！"));
            _mainStoryRecords.Add(new MainStoryRecord(10800, "序章 准备祭典", "快从女娲像脚下的入口去冰炎洞吧！去晚了可要被娘念的哟……"));
            _mainStoryRecords.Add(new MainStoryRecord(11000, "序章 冰炎洞", "沿着路一直向上走，就能到女娲像的肩膀了。"));
            _mainStoryRecords.Add(new MainStoryRecord(11100, "序章 冰炎洞", "沿着路一直向上走，就能到女娲像的肩膀了。"));

            // 第一章
            _mainStoryRecords.Add(new MainStoryRecord(20200, "第一章 翻云妖踪", "事不宜迟，上山一探。"));
            _mainStoryRecords.Add(new MainStoryRecord(20301, "第一章 搜寻山寨", "事不宜迟，上山一探翻云寨。"));
            _mainStoryRecords.Add(new MainStoryRecord(20400, "第一章 山寨牢洞", "两名山贼背后的山洞看起来像是关人的地方，不妨入内一探。"));
            _mainStoryRecords.Add(new MainStoryRecord(20501, "第一章 取回财物", "先到山寨主厅取回众人被夺的财物，其中应有可解软筋散药性的解药。"));
            _mainStoryRecords.Add(new MainStoryRecord(20600, "第一章 取回财物", "先到山寨主厅取回众人被夺的财物，其中应有可解软筋散药性的解药。"));
            _mainStoryRecords.Add(new MainStoryRecord(21200, "第一章 回洞救人", "该找的都找到了，回牢洞救人。"));
            _mainStoryRecords.Add(new MainStoryRecord(21201, "第一章 其他百姓", "还有被山贼带走的其他百姓，在翻云寨中搜寻一下吧。"));
            _mainStoryRecords.Add(new MainStoryRecord(21300, "第一章 搜寻秘室", "依阿翔所示，山寨丹室应在通往主厅的路上，快快赶去。"));
            _mainStoryRecords.Add(new MainStoryRecord(21303, "第一章 功德圆满", "功德圆满，护送众人下山。"));
            _mainStoryRecords.Add(new MainStoryRecord(21400, "第一章 功德圆满", "功德圆满，护送众人下山。"));
            _mainStoryRecords.Add(new MainStoryRecord(21500, "第一章 功德圆满", "功德圆满，护送众人下山。"));
            _mainStoryRecords.Add(new MainStoryRecord(21600, "第一章 雾灵山涧", "穿过雾灵山涧，即可抵达琴川。"));
            _mainStoryRecords.Add(new MainStoryRecord(21800, "第一章 雾灵山涧", "穿过雾灵山涧，即可抵达琴川。"));
            _mainStoryRecords.Add(new MainStoryRecord(30100, "第一章 神秘少女", "快往琴川追上那位姑娘，取回被她拿走的剑！"));
            _mainStoryRecords.Add(new MainStoryRecord(30300, "第一章 热闹水乡", "在琴川逛逛，看看有什么新鲜好玩的东西～"));
            _mainStoryRecords.Add(new MainStoryRecord(30600, "第一章 书院避祸", "回家被姐姐逮住就惨了，还是去关帝庙旁的书院呆几日吧……"));
            _mainStoryRecords.Add(new MainStoryRecord(31200, "第一章 追寻", "阿翔带来了神秘少女的消息，快去看看！"));
            _mainStoryRecords.Add(new MainStoryRecord(31300, "第一章 追寻", "阿翔带来了神秘少女的消息，快去看看！"));
            _mainStoryRecords.Add(new MainStoryRecord(31701, "第一章 逼婚", "被困客房，百般无奈，还是早点休息好了……"));
            _mainStoryRecords.Add(new MainStoryRecord(31900, "第一章 逃婚", "好机会，还不快逃！跑出孙家大院再说！"));
            _mainStoryRecords.Add(new MainStoryRecord(32001, "第一章 夜谈", "听到琴音，不妨出去看看。"));
            _mainStoryRecords.Add(new MainStoryRecord(40300, "第一章 启程", "由琴川前往虞山，渡过长江去江都。"));
            _mainStoryRecords.Add(new MainStoryRecord(40400, "第一章 启程", "由此从虞山前往长江渡口，沿着路走就行了。"));
            _mainStoryRecords.Add(new MainStoryRecord(40800, "第一章 启程", "由此从虞山前往长江渡口，沿着路走就行了。"));
            _mainStoryRecords.Add(new MainStoryRecord(40900, "第一章 夜宿", "天色已晚，先在此处休息一夜再走吧。"));
            _mainStoryRecords.Add(new MainStoryRecord(41600, "第一章 心事", "苏苏似乎闷闷不乐的，去找他聊聊吧？"));
            _mainStoryRecords.Add(new MainStoryRecord(41700, "第一章 休息", "心事说完啦，早点回营地休息吧～"));
            _mainStoryRecords.Add(new MainStoryRecord(41800, "第一章 休息", "心事说完啦，早点回营地休息吧～"));
            _mainStoryRecords.Add(new MainStoryRecord(50300, "第一章 过江", "清早赶路，快去长江渡口吧～"));
            _mainStoryRecords.Add(new MainStoryRecord(50500, "第一章 花满楼", "据说那位高人就在江都城西北花满楼……"));
            _mainStoryRecords.Add(new MainStoryRecord(50700, "第一章 买肉", "要买肉的话，就去市集吧。"));
            _mainStoryRecords.Add(new MainStoryRecord(50800, "第一章 逛街", "逛街什么的，最无聊了……"));
            _mainStoryRecords.Add(new MainStoryRecord(50900, "第一章 休息", "回客栈前，不妨先走一走？"));
            _mainStoryRecords.Add(new MainStoryRecord(51000, "第一章 休息", "还是回客栈休息吧。"));

            // 第二章
            _mainStoryRecords.Add(new MainStoryRecord(60200, "第二章 邀约", "听晴雪的意思，是要出城？"));
            _mainStoryRecords.Add(new MainStoryRecord(60300, "第二章 邀约", "听晴雪的意思，是要出城？"));
            _mainStoryRecords.Add(new MainStoryRecord(60500, "第二章 出城", "从江都城城门离开，走官道即可前往附近的小村。"));
            _mainStoryRecords.Add(new MainStoryRecord(60700, "第二章 出城", "从江都城城门离开，走官道即可前往附近的小村。"));
            _mainStoryRecords.Add(new MainStoryRecord(60800, "第二章 清泉小径", "沿着路继续走，应该就是要去的方向。"));
            _mainStoryRecords.Add(new MainStoryRecord(61000, "第二章 清泉小径", "竹林茂密，泉水清澈，不知走到尽头，又是何处？"));
            _mainStoryRecords.Add(new MainStoryRecord(61100, "第二章 玉横消息", "没想到这么容易就得到了玉横的消息，还没到晚上，先在村里逛逛吧？"));
            _mainStoryRecords.Add(new MainStoryRecord(61300, "第二章 玉横消息", "在村里逛了一圈，也得不到什么消息，还是先去休息，等天黑再说吧。"));
            _mainStoryRecords.Add(new MainStoryRecord(61600, "第二章 甘泉之夜", "天黑了，该出门去藤仙洞。"));
            _mainStoryRecords.Add(new MainStoryRecord(61601, "第二章 藤仙洞", "如果都准备好了，就请洛村长带大家去藤仙洞吧。"));
            _mainStoryRecords.Add(new MainStoryRecord(61701, "第二章 惊变", "襄铃被怪物掳走，尽快深入洞中，将她救回！"));
            _mainStoryRecords.Add(new MainStoryRecord(61800, "第二章 惊变", "襄铃被怪物掳走，尽快深入洞中，将她救回！"));
            _mainStoryRecords.Add(new MainStoryRecord(62100, "第二章 仓惶", "趁那藤怪尚未恢复元气，快逃出这诡秘之地！"));
            _mainStoryRecords.Add(new MainStoryRecord(62300, "第二章 疑云", "此时已无退路，无论裴公有何用意，也唯有先往前行了。"));
            _mainStoryRecords.Add(new MainStoryRecord(70200, "第二章 朔月之夜", "看守倒下了，现在先想办法离开此地。"));
            _mainStoryRecords.Add(new MainStoryRecord(70400, "第二章 朔月之夜", "下山的路不能走了，前方有一条山间小道，不知通往何处，不妨前去一探。"));
            _mainStoryRecords.Add(new MainStoryRecord(70600, "第二章 神秘之地", "眼下只能继续往前走，寻找藏身之处。"));
            _mainStoryRecords.Add(new MainStoryRecord(70700, "第二章 禁锢之地", "横竖也无出路，不如进屋一探。"));
            _mainStoryRecords.Add(new MainStoryRecord(70801, "第二章 禁地妖兽", "如果已经准备好了，就告知铁柱观观主吧。"));
            // 70801 is listed twice with different titles, so anything keyed on the number alone
            // meets both records.
            _mainStoryRecords.Add(new MainStoryRecord(70801, "第二章 铁柱镇妖", "妖兽在铁柱之下，万事需小心谨慎。"));
            _mainStoryRecords.Add(new MainStoryRecord(70900, "第二章 铁柱镇妖", "妖兽在铁柱之下，万事需小心谨慎。"));
            _mainStoryRecords.Add(new MainStoryRecord(71700, "第二章 雪暖晴岚", "晴雪就在隔壁房间，前往探望一番吧。"));
            _mainStoryRecords.Add(new MainStoryRecord(71800, "第二章 小歇", "今日天色已晚，还是回房休息一晚再说。"));
            _mainStoryRecords.Add(new MainStoryRecord(80100, "第二章 安陆", "既已决定在安陆多待一日，不如四处走走。"));
            _mainStoryRecords.Add(new MainStoryRecord(80105, "第二章 碧山传闻", "回客栈休息一晚，明日便启程到城外自闲山庄一探。"));
            _mainStoryRecords.Add(new MainStoryRecord(80200, "第二章 乱葬岗", "休息好了，就从安陆西北面的出口去碧山。"));
            _mainStoryRecords.Add(new MainStoryRecord(80400, "第二章 自闲山庄", "传说中闹鬼的山庄就在碧山深处，事不宜迟，赶紧去吧。"));
            _mainStoryRecords.Add(new MainStoryRecord(80700, "第二章 兰生走失", "兰生独自闯入山庄，似乎是被什么邪魔所迷惑，当务之急是尽快找到他！"));
            _mainStoryRecords.Add(new MainStoryRecord(81100, "第二章 兰生走失", "兰生独自闯入山庄，似乎是被什么邪魔所迷惑，当务之急是尽快找到他！"));
            _mainStoryRecords.Add(new MainStoryRecord(81500, "第二章 兰生走失", "兰生独自闯入山庄，似乎是被什么邪魔所迷惑，当务之急是尽快找到他！"));
            _mainStoryRecords.Add(new MainStoryRecord(82100, "第二章 追击", "那些青玉坛弟子想必尚未走远，快追！"));
            _mainStoryRecords.Add(new MainStoryRecord(90101, "第二章 始皇之陵", "前方就是秦始皇陵一处偏殿入口，欲寻玉横之所在，只有前往一探。"));
            _mainStoryRecords.Add(new MainStoryRecord(90102, "第二章 始皇之陵", "历代帝王陵寝疑冢众多，机关重重，深入帝陵务必时时谨慎小心。"));
            _mainStoryRecords.Add(new MainStoryRecord(90103, "第二章 始皇之陵", "历代帝王陵寝疑冢众多，机关重重，深入帝陵务必时时谨慎小心。"));
            _mainStoryRecords.Add(new MainStoryRecord(90300, "第二章 始皇之陵", "历代帝王陵寝疑冢众多，机关重重，深入帝陵务必时时谨慎小心。"));
            _mainStoryRecords.Add(new MainStoryRecord(90600, "第二章 会合", "兰生、红玉也已来此，更添了几分助力，尽快找到雷严等人的所在吧！"));
            _mainStoryRecords.Add(new MainStoryRecord(90800, "第二章 冥宫所在", "兰生、红玉也已来此，更添了几分助力，尽快找到雷严等人的所在吧！"));
            _mainStoryRecords.Add(new MainStoryRecord(91500, "第二章 返回安陆", "将孩子们送回安陆。"));
            _mainStoryRecords.Add(new MainStoryRecord(91600, "第二章 感恩", "救回了少恭，也救回了安陆的孩子们，可谓是功德圆满，现在先去客栈歇息一晚吧～"));
            _mainStoryRecords.Add(new MainStoryRecord(91700, "第二章 感恩", "和欧阳先生相约明晨见面，现在还是先休息吧。"));
            _mainStoryRecords.Add(new MainStoryRecord(91900, "第二章 回生药", "天亮了，去安陆车盖亭见欧阳先生吧。"));

            // 第三章
            _mainStoryRecords.Add(new MainStoryRecord(100100, "第三章 青龙镇", "据说在海边的青龙镇有绝世工匠，能够造出不怕海上风浪的大船，如要出海寻找仙芝，先去青龙镇看看。"));
            _mainStoryRecords.Add(new MainStoryRecord(100102, "第三章 青龙镇", "客栈人来人往，想必消息十分灵通，想知道镇上哪里能找到大船，先去客栈打听一番。"));
            _mainStoryRecords.Add(new MainStoryRecord(100200, "第三章 青龙船厂", "青龙船厂就是镇上最大的船厂，从渡口坐渡船到对岸就能立刻看见。"));
            _mainStoryRecords.Add(new MainStoryRecord(100201, "第三章 船厂老板", "船厂老板就在进船厂大门后不远处的屋子里，要租船的话就去找他吧。"));
            _mainStoryRecords.Add(new MainStoryRecord(100202, "第三章 夔牛之妖", "前往咕噜湾救人，准备好了就出发！"));
            _mainStoryRecords.Add(new MainStoryRecord(100300, "第三章 夔牛之妖", "前往咕噜湾救人，准备好了就出发！"));
            _mainStoryRecords.Add(new MainStoryRecord(100400, "第三章 咕噜湾", "咕噜湾是个神奇的水下之地，不过眼下无心欣赏，赶快去救人。"));
            _mainStoryRecords.Add(new MainStoryRecord(100600, "第三章 夔牛？", "在咕噜湾见到夔牛尸首，向天笑似乎非常着急，这其中究竟有何蹊跷？"));
            _mainStoryRecords.Add(new MainStoryRecord(100700, "第三章 延枚", "原来向老板之前没说真话……如今还是先帮夔牛一族将那觊觎宝贝的妖怪赶走再说。"));
            _mainStoryRecords.Add(new MainStoryRecord(100800, "第三章 夔牛宝库", "山洞里就是夔牛宝库了，快去打倒大妖怪，保护夔牛一族的和平生活吧！"));
            _mainStoryRecords.Add(new MainStoryRecord(101100, "第三章 夔牛宝库", "夔牛一族为表谢意，举行特别的仪式开启了宝库大门，机会千载难逢，快进宝库挑选宝物吧！"));
            _mainStoryRecords.Add(new MainStoryRecord(101200, "第三章 凯旋", "先和向老板返回青龙镇，延枚小兄弟随后便到，届时可以同他们商量出海之时。"));
            _mainStoryRecords.Add(new MainStoryRecord(101201, "第三章 出海准备", "向老板和延枚小兄弟正在准备沦波舟，正好可以在镇上多逛逛，累了就去客栈歇息。"));
            _mainStoryRecords.Add(new MainStoryRecord(101300, "第三章 起锚！", "沦波舟已经准备好，随时都可以乘船出海！"));
            _mainStoryRecords.Add(new MainStoryRecord(110400, "第三章 诡秘异界", "跌入未知的地方，又和同伴失散，这境地，怎一个惨字了得……"));
            _mainStoryRecords.Add(new MainStoryRecord(110900, "第三章 护花使者", "和心爱的女孩在这危机四伏的地方独处，方兰生，把握机会，保护好襄铃啊！"));
            _mainStoryRecords.Add(new MainStoryRecord(111100, "第三章 寻找同伴", "继续往这废墟的深处寻找，也许能找到其他几名同伴吧？"));
            _mainStoryRecords.Add(new MainStoryRecord(111101, "第三章 会合", "快点和前方的伙伴汇合吧！"));
            _mainStoryRecords.Add(new MainStoryRecord(111300, "第三章 会合", "好在伙伴们都平安无事，大伙儿还是快点寻找出口。"));
            _mainStoryRecords.Add(new MainStoryRecord(111500, "第三章 神秘女子", "那神秘女子究竟是何来历？为何时隐时现？"));
            _mainStoryRecords.Add(new MainStoryRecord(111600, "第三章 异界奇闻", "异界之中，各种奇异的现象频频发生，也不知何处能有出口，只有走一步算一步了……"));
            _mainStoryRecords.Add(new MainStoryRecord(111800, "第三章 九死一生", "按尹千觞所说，往东而行，或许会有生机。"));
            _mainStoryRecords.Add(new MainStoryRecord(120300, "第三章 海底龙宫", "一番惊险，未料竟然来到了海底龙宫！不好好逛逛可太对不起自己啦，累了就去客栈歇息。"));
            _mainStoryRecords.Add(new MainStoryRecord(120301, "第三章 海底龙宫", "从龙绡宫正厅的北面传来曲声，是否要前往一看？"));
            _mainStoryRecords.Add(new MainStoryRecord(120400, "第三章 海底龙宫", "去客栈歇息一下，看来很快就能启程，继续寻找传说中的祖洲。"));
            _mainStoryRecords.Add(new MainStoryRecord(120500, "第三章 告别龙宫", "准备好了的话，就可以乘船离开龙绡宫，去寻找海上祖洲。"));
            _mainStoryRecords.Add(new MainStoryRecord(120600, "第三章 海上仙山", "在龙女的帮助下，终于来到了传说中的祖洲，快去寻找仙芝。"));
            _mainStoryRecords.Add(new MainStoryRecord(120700, "第三章 守护仙兽", "守护仙灵出现，或许……仙芝已在不远处。"));
            _mainStoryRecords.Add(new MainStoryRecord(120802, "第三章 梦中榣山", "不知为何竟然来到榣山，前方……似乎有什么东西在等待……"));
            _mainStoryRecords.Add(new MainStoryRecord(120805, "第三章 返航", "仙芝已得，赶快返回祖洲入口和向氏兄弟会合吧！"));
            _mainStoryRecords.Add(new MainStoryRecord(120807, "第三章 返航", "如无他事，就乘沦波舟回青龙镇吧。"));
            _mainStoryRecords.Add(new MainStoryRecord(130100, "第三章 返回安陆", "先去安陆找欧阳先生，再详谈炼制仙丹一事。"));
            _mainStoryRecords.Add(new MainStoryRecord(130200, "第三章 青玉坛", "欧阳先生竟然回了青玉坛，快赶去衡山青玉坛看看！"));
            _mainStoryRecords.Add(new MainStoryRecord(130203, "第三章 小住", "看样子要在青玉坛中住上一段时日，等待起死回生药炼成，那就趁这个机会领略一下此处不同与别的风貌吧。"));
            _mainStoryRecords.Add(new MainStoryRecord(130301, "第三章 合奏", "与欧阳先生合奏一曲，颇有心旷神怡之感，时辰已晚，也该回房歇息了。"));
            _mainStoryRecords.Add(new MainStoryRecord(130304, "第三章 仙丹", "据说起死回生药已经炼成，速去青玉宫！"));
            _mainStoryRecords.Add(new MainStoryRecord(130400, "第三章 故乡", "带着仙芝漱魂丹，去南疆乌蒙灵谷救自己的亲人。"));
            _mainStoryRecords.Add(new MainStoryRecord(130500, "第三章 故乡", "进入冰炎洞，去寻到大巫祝……"));
            _mainStoryRecords.Add(new MainStoryRecord(130800, "第三章 复生", "进入冰炎洞，去寻到大巫祝……"));
            _mainStoryRecords.Add(new MainStoryRecord(131000, "第三章 照料母亲", "细心地照料母亲，相信她总会有好起来的一天。"));
            _mainStoryRecords.Add(new MainStoryRecord(140200, "第三章 空华", "起死回生终究寻求不到，不如就此放下……"));
            _mainStoryRecords.Add(new MainStoryRecord(140400, "第三章 紫榕林", "陪伴襄铃一起去紫榕林探望她的榕爷爷，紫榕林也在南疆，离乌蒙灵谷不远。"));
            _mainStoryRecords.Add(new MainStoryRecord(140600, "第三章 紫榕林", "沿路一直走到紫榕林的中央，就可以见到榕爷爷了。"));
            _mainStoryRecords.Add(new MainStoryRecord(140900, "第三章 焚天变", "速去紫榕林入口，阻止天墉城弟子的离火之术！"));

            // 第四章
            _mainStoryRecords.Add(new MainStoryRecord(150200, "第四章 散心", "既然已经决定游历天下，就先和兰生一同回琴川去散散心吧。"));
            _mainStoryRecords.Add(new MainStoryRecord(150300, "第四章 孙家小姐", "趁这个机会，和孙家小姐把事情说清楚，总不能就这样胡里胡涂地成亲吧……"));
            _mainStoryRecords.Add(new MainStoryRecord(150301, "第四章 疫病", "孙小姐的事暂且放下，先去琴川客栈找其他同伴，告知他们疫病之事。"));
            _mainStoryRecords.Add(new MainStoryRecord(150400, "第四章 疫病", "和兰生一起去青玉坛探望方家二姐，以及其他琴川之人。"));
            _mainStoryRecords.Add(new MainStoryRecord(150401, "第四章 焦冥", "青玉坛内竟然出现了焦冥！四下探查一番到底发生了什么事！"));
            _mainStoryRecords.Add(new MainStoryRecord(150402, "第四章 焦冥", "在青玉坛下层不见其他人，只有焦冥，快赶去上层看看！"));
            _mainStoryRecords.Add(new MainStoryRecord(150500, "第四章 焦冥", "琴川的人竟然变成了焦冥……赶快四下再找还有没有其他人！"));
            _mainStoryRecords.Add(new MainStoryRecord(151100, "第四章 惊变", "欧阳少恭力量远远超乎想像，为今之计，先离开青玉坛！"));
            _mainStoryRecords.Add(new MainStoryRecord(151600, "第四章 惊变", "欧阳少恭似乎想将相熟之人全都变为焦冥，瑾娘处境危险，快赶去江都花满楼！"));
            _mainStoryRecords.Add(new MainStoryRecord(160100, "第四章 煞气", "这一天发生了太多事情，令人措手不及……先去江都客栈休息一晚再作打算……"));
            _mainStoryRecords.Add(new MainStoryRecord(160200, "第四章 地皇传说", "前往北面雪山中皇山，那里有人界通往地界幽都的入口，而在幽都或许能够找到方法解煞气之危。"));
            _mainStoryRecords.Add(new MainStoryRecord(160201, "第四章 中皇山", "一直往深处走，可以看见一座神庙，那里就是去幽都的入口了。"));
            _mainStoryRecords.Add(new MainStoryRecord(160300, "第四章 中皇山", "由神庙往前，即可进入地界幽都。"));
            _mainStoryRecords.Add(new MainStoryRecord(160400, "第四章 前往幽都", "由神庙往前，即可进入地界幽都。"));
            _mainStoryRecords.Add(new MainStoryRecord(160500, "第四章 幽都", "进入幽都的娲皇神殿拜见女娲大神。"));
            _mainStoryRecords.Add(new MainStoryRecord(160501, "第四章 幽都", "进入幽都的娲皇神殿拜见女娲大神。"));
            _mainStoryRecords.Add(new MainStoryRecord(160600, "第四章 幽都", "两个时辰后，由女娲大神打开的通途进入魂之彼岸。"));
            _mainStoryRecords.Add(new MainStoryRecord(161000, "第四章 游历幽都", "去往魂之彼岸的通途还有一段时间才会打开，先在幽都歇息一下吧。"));
            _mainStoryRecords.Add(new MainStoryRecord(161200, "第四章 游历幽都", "去往魂之彼岸的通途还有一段时间才会打开，先在幽都歇息一下吧。"));
            _mainStoryRecords.Add(new MainStoryRecord(161400, "第四章 魂归之处", "去往魂之彼岸的通途应该已经打开，前往娲皇神殿的东南面和同伴会合吧。"));
            _mainStoryRecords.Add(new MainStoryRecord(161600, "第四章 魂之彼岸", "通过魂之彼岸去往蒿里，希望能够消弥心中的疑惑……"));
            _mainStoryRecords.Add(new MainStoryRecord(161601, "第四章 茫茫蒿里", "在蒿里寻觅，希望能够消弥心中的疑惑……"));

            // 第五章
            _mainStoryRecords.Add(new MainStoryRecord(170300, "第五章 天墉城", "回到天墉城拜见紫胤真人，求赐解封之法。"));
            _mainStoryRecords.Add(new MainStoryRecord(170301, "第五章 天墉城", "回到天墉城拜见紫胤真人，求赐解封之法。"));
            _mainStoryRecords.Add(new MainStoryRecord(170500, "第五章 重返师门", "解封之事尚且未定，先回自己房间歇息一下。"));
            _mainStoryRecords.Add(new MainStoryRecord(170900, "第五章 天墉解封", "明日解封，今日先回房歇下。"));
            _mainStoryRecords.Add(new MainStoryRecord(180100, "第五章 前往青龙", "封印已解，去往青龙镇与兰生等人会合。"));
            _mainStoryRecords.Add(new MainStoryRecord(180300, "第五章 蓬莱", "前往蓬莱，与欧阳少恭决一死战！"));
            _mainStoryRecords.Add(new MainStoryRecord(180500, "第五章 蓬莱", "通过面前的这条长路，方可进入真正的蓬莱。"));
            _mainStoryRecords.Add(new MainStoryRecord(180600, "第五章 梦中故国", "到蓬莱最高处山上的宫殿去寻欧阳少恭！"));
            _mainStoryRecords.Add(new MainStoryRecord(180601, "第五章 魂之记忆", "到蓬莱最高处山上的宫殿去寻欧阳少恭！"));
            _mainStoryRecords.Add(new MainStoryRecord(180700, "第五章 终局", "到蓬莱最高处山上的宫殿去寻欧阳少恭！"));
            // 181402 is the last value in the table.
            _mainStoryRecords.Add(new MainStoryRecord(181402, "第五章 终局", "（通关）"));
        }

        /// <summary>
        /// 将大场景的标签变成名字
        /// </summary>
        /// <param name="grandTag"></param>
        /// <returns></returns>
        public string GrandTagToGrandName(string grandTag) {
            // Known tags get " - " and a name appended, e.g. "Q05" gives "Q05 - 江都城". Unknown tags
            // are returned unchanged, and a null tag reaches the default case and returns null.
            switch (grandTag) {
                case "Q01":
                    return grandTag + " - 乌蒙灵谷";
                case "Q02":
                    return grandTag + " - 琴川";
                case "Q03":
                    return grandTag + " - 榣山";
                case "Q04":
                    return grandTag + " - 船";
                case "Q05":
                    return grandTag + " - 江都城";
                case "Q06":
                    return grandTag + " - 甘泉村";
                case "Q07":
                    return grandTag + " - 安陆县";
                case "Q08":
                    return grandTag + " - 青龙镇";
                case "Q09":
                    return grandTag + " - 沦波舟";
                case "Q10":
                    return grandTag + " - 龙绡宫";
                case "Q11":
                    return grandTag + " - 青玉坛";
                case "Q12":
                    return grandTag + " - 桃花谷";
                case "Q12D":
                    return grandTag + " - 桃花乡（桃花幻梦）";
                case "Q13":
                    return grandTag + " - 幽都";
                case "Q14":
                    return grandTag + " - 忘川蒿里";
                case "Q15":
                    return grandTag + " - 白帝城";
                case "Q16":
                    return grandTag + " - 天墉城";
                case "Q17":
                    return grandTag + " - 竹林小院";
                case "Q20":
                    return grandTag + " - 时雨殿";
                default:
                    return grandTag;
            }
        }

        #endregion

        #region 存档修改部分

        /// <summary>
        /// 读档完毕标记
        /// </summary>
        bool getFileDataComplete = true;

        /// <summary>
        /// 存档完毕标记
        /// </summary>
        bool saveComplete = true;

        #endregion

        #region 构造&初始化

        /// <summary>
        /// 构造
        /// </summary>
        private Core() {
            Init();
        }

        /// <summary>
        /// 单例
        /// </summary>
        public static Core Instance {
            get {
                // The instance is created on first access, and Init runs then.
                if (_instance == null) {
                    _instance = new Core();
                }
                return _instance;
            }
        }

        #endregion

        #region 读取

        /// <summary>
        /// 读取文件数据，结果存放于本类内部变量中
        /// </summary>
        /// <param name="filename">用于读取的档</param>
        /// <returns>是否成功</returns>
        public bool GetFileData(string filename) {
            // A call made during a running parse returns true without reading, so true alone does
            // not prove fresh data.
            if (!getFileDataComplete) {
                return true;
            }

            getFileDataComplete = false;

            if (!ParseFile(filename)) {
                Messager.Error("未能在文件中获取有用信息");
                getFileDataComplete = true;
                return false;
            }

            getFileDataComplete = true;

            return true;
        }

        #region 结果相关属性
        /// <summary>
        /// These read the fields of the last parse. Before any successful GetFileData, the
        /// StringInSave fields are null and the string properties throw.
        /// </summary>
        public byte[] MemberOnStage { get { return memberOnStage; } }
        public List<int>[] MemberAbilities { get { return memberAbilities; } }
        public TeamInSave Team { get { return foreTeam; } }
        public string SceneTag { get { return scene.ToString(); } }
        public string GrandSceneTag { get { return grandScene.ToString(); } }
        public int MainStoryTag { get { return mainStory; } }
        public int Cycle { get { return cycle; } }
        public string SaveTime { get { return dateTime.ToString(); } }
        public string Version { get { return version.ToString(); } }
        public float X { get { return x; } }
        public float Y { get { return y; } }
        public float Z { get { return z; } }
        public int Leader { get { return leader; } }
        /// <summary>
        /// The lookup uses ordinal, case-sensitive matching and takes the first record with the
        /// tag, so a tag such as "Q11n02d" must match the save's case exactly. Unknown tags give
        /// "（未知场景）".
        /// </summary>
        public string SceneName {
            get {
                for (int i = 0; i < _sceneRecords.Count; i++) {
                    if (this.SceneTag == _sceneRecords[i].Tag) {
                        return _sceneRecords[i].Name;
                    }
                }
                return "（未知场景）";
            }
        }
        #endregion

        #region 辅助方法
        /// <summary>
        /// 对指定的匹配串返回一个Next数组
        /// </summary>
        /// <param name="pattern">匹配串</param>
        /// <returns>指定的匹配串对应的Next数组</returns>
        int[] KMPNext(byte[] pattern) {
            // next[i] is the length of the longest proper prefix of pattern[0..i-1] that is also
            // its suffix, with -1 as the sentinel at 0. For example, bytes of "ABAB" give
            // [-1,0,0,1]. An empty pattern throws at next[0].
            Int32[] next = new int[pattern.Length];
            next[0] = -1;
            if (pattern.Length < 2) {
                return next;
            }
            next[1] = 0;
            int i = 2, j = 0;

            while (i < pattern.Length) {
                if (pattern[i - 1] == pattern[j]) {
                    next[i++] = ++j;
                } else {
                    j = next[j];
                    if (j == -1) {
                        next[i++] = ++j;
                    }
                }
            }

            return next;
        }

        /// <summary>
        /// 用KMP算法从指定的数据源读比较图样
        /// </summary>
        /// <param name="r">指定数据流的读入器</param>
        /// <param name="pattern">比较图样</param>
        /// <returns>
        /// 如果匹配成功，返回指向匹配点开头的索引，并将数据流的位置赋为匹配点的末尾；
        /// 如果匹配失败，返回-1，并将数据流的位置定位到数据流的末尾
        /// </returns>
        long MoveToMatchPosition(BinaryReader r, byte[] pattern) {
            Int32[] next = KMPNext(pattern);
            Int64 i = 0;
            byte b;

            try {
                b = r.ReadByte();
                while (i < pattern.Length) {
                    if (b == pattern[i]) {
                        if (++i < pattern.Length) {
                            b = r.ReadByte();
                        }
                    } else {
                        i = next[i];
                        if (i == -1) {
                            b = r.ReadByte();
                            ++i;
                        }
                    }
                }
                return r.BaseStream.Position - i;
            } catch {
                /* 没有找到。这里暂时不输出 */
            }

            return -1;
        } 

        /// <summary>
        /// 按所设计的文件结构，将存档文件中的数据读出来
        /// </summary>
        /// <param name="filename">存档文件名</param>
        /// <returns>是否成功</returns>
        bool ParseFile(string filename) {
            // All flags are cleared so that a second parse, such as the one inside Save, starts
            // from scratch. Values and positions are overwritten as tags are met, so after a
            // failed parse they may mix data from both files.
            findForeTeam = findGrandScene = findScene = findForeMainStory = findDateTime = findCycle = findVersion = findBackMainStory = findBackScene = findCoordinate = findSecondMysteriousLength = findLeader = findNumCharacters = false;

            numMembers = 0;
            Int32 findCount = 0;
            Int32 peek;
            byte b;
            Int16 sh;
            FileStream s;
            try {
                // Read-only open; failure is reported, and the message attributes it to the file
                // being in use.
                s = File.Open(filename, FileMode.Open, FileAccess.Read);
            } catch {
                Messager.Error("打开文件" + filename + "时发生错误。文件可能正在被使用");
                return false;
            }
            BinaryReader r = new BinaryReader(s);
            try {
                // The first Int32 is skipped here and the second must equal the signature
                // constant. The stream then goes back to 0 so the first Int32 is read below as
                // firstMysteriousLength. A file under 8 bytes throws and returns false without a
                // message.
                r.ReadInt32();
                if (r.ReadInt32() != 0x50523434) {
                    Messager.Error("别骗我了。我才不信这个文件是古剑奇谭的存档。");
                    r.Close();
                    return false;
                }
                r.BaseStream.Position = 0;
            } catch {
                r.Close();
                return false;
            }
            // After the 8-byte check above, this length test is always true.
            if (r.BaseStream.Length >= 4) {
                firstMysteriousLength = r.ReadInt32();
            }
            // The file is scanned byte by byte for tags of two ASCII characters plus a two-byte
            // marker. A tag is accepted only after its predecessor was found, giving the order
            // team "44", grand scene "14", scene "24", main story "54", save time "74", cycle
            // "64", version "29", "~$#@", "mainStory", "TSMH", coordinate "00", count "10", member
            // records "25", leader "34". An identical byte run before its turn is therefore
            // ignored.
            while (true) {
                try {
                    b = r.ReadByte();
                    switch (b) {
                        case (byte)'0':
                            // On a partial match the stream rewinds, so the bytes it consumed are
                            // scanned again as possible tag starts. After a wrong second byte it
                            // goes back 1; after a wrong marker it goes back 3, to the byte right
                            // after the first character.
                            if (findCoordinate == false && findBackScene) {
                                b = r.ReadByte();
                                if (b == (byte)'0') {
                                    sh = r.ReadInt16();
                                    if (sh == 0x4752) {
                                        // 00主角坐标
                                        findCoordinate = true;
                                        ++findCount;
                                        posCoordinate = r.BaseStream.Position;
                                        x = r.ReadSingle();
                                        y = r.ReadSingle();
                                        z = r.ReadSingle();
                                        // After the three floats, a fixed 26698 bytes are jumped
                                        // over, and no tag inside that span is ever seen.
                                        r.BaseStream.Position += 26698;
                                    } else {
                                        r.BaseStream.Position -= 3;
                                    }
                                } else {
                                    r.BaseStream.Position -= 1;
                                }
                            }
                            break;
                        case (byte)'1':
                            if (findGrandScene == false && findForeTeam) {
                                b = r.ReadByte();
                                if (b == (byte)'4') {
                                    sh = r.ReadInt16();
                                    if (sh == 0x5052) {
                                        // 14大场景
                                        findGrandScene = true;
                                        ++findCount;
                                        posGrandScene = r.BaseStream.Position;
                                        grandScene = StringInSave.CreateByReadStream(r.BaseStream);
                                    } else {
                                        r.BaseStream.Position -= 3;
                                    }
                                } else {
                                    r.BaseStream.Position -= 1;
                                }
                            } else if (findNumCharacters == false && findCoordinate) {
                                b = r.ReadByte();
                                if (b == (byte)'0') {
                                    sh = r.ReadInt16();
                                    if (sh == 0x5052) {
                                        // 10当前大队
                                        findNumCharacters = true;
                                        // numCharacters comes from the file and sizes the three
                                        // member arrays. A count of zero means no member record
                                        // can complete the count, so findCount cannot reach 14 and
                                        // the scan ends at end of file with false.
                                        numCharacters = r.ReadInt32();
                                        posMembers = new long[numCharacters];
                                        newposMembers = new long[numCharacters];
                                        memberOnStage = new byte[numCharacters];
                                        memberAbilities = new List<int>[numCharacters];
                                        ++findCount;
                                    } else {
                                        r.BaseStream.Position -= 3;
                                    }
                                } else {
                                    r.BaseStream.Position -= 1;
                                }
                            }
                            break;
                        case (byte)'2':
                            // Here the second byte is read before any flag is checked, so the
                            // final else must rewind that byte for every non-matching case.
                            b = r.ReadByte();
                            if (b == (byte)'4' && findScene == false && findGrandScene) {
                                sh = r.ReadInt16();
                                if (sh == 0x5052) {
                                    // 24小场景
                                    findScene = true;
                                    ++findCount;
                                    posScene = r.BaseStream.Position;
                                    scene = StringInSave.CreateByReadStream(r.BaseStream);
                                } else {
                                    r.BaseStream.Position -= 3;
                                }
                            } else if (b == (byte)'5' && numMembers < numCharacters && findNumCharacters) {
                                sh = r.ReadInt16();
                                if (sh == 0x524F) {
                                    ++numMembers;
                                    posMembers[numMembers - 1] = r.BaseStream.Position;
                                    memberOnStage[numMembers - 1] = r.ReadByte();
                                    // 技能：战斗队形之后的Int32个数，其后各技能代码
                                    r.BaseStream.Position += 457;
                                    memberAbilities[numMembers - 1] = new List<int>();
                                    for (int n = r.ReadInt32(); n > 0; n--) {
                                        memberAbilities[numMembers - 1].Add(r.ReadInt32());
                                    }
                                    r.BaseStream.Position = posMembers[numMembers - 1] + 1;
                                    r.BaseStream.Position += 1000;
                                    // The member list counts as one found item, and only once the
                                    // last record is read.
                                    if (numMembers >= numCharacters) {
                                        ++findCount;
                                    }
                                } else {
                                    r.BaseStream.Position -= 3;
                                }
                            } else if (b == (byte)'9' && findVersion == false && findCycle) {
                                sh = r.ReadInt16();
                                if (sh == 0x5052) {
                                    // 29存档的游戏版本号
                                    findVersion = true;
                                    ++findCount;
                                    posVersion = r.BaseStream.Position;
                                    version = StringInSave.CreateByReadStream(r.BaseStream);

                                    #region 检查版本
                                    // All digits of the version string are joined into one number,
                                    // e.g. "1.6.8" gives 168, "1.7" gives 17 and is rejected, and
                                    // "1.6.10" gives 1610 and only triggers the warning.
                                    string versionText = version.ToString();
                                    int n = 0;
                                    List<int> digits = new List<int>();
                                    int k = 1;
                                    for (int i = 0; i < versionText.Length; i++) {
                                        if (versionText[i] >= '0' && versionText[i] <= '9') {
                                            digits.Add(versionText[i] - '0');
                                        }
                                    }
                                    for (int i = digits.Count - 1; i >= 0; i--) {
                                        n += digits[i] * k;
                                        k *= 10;
                                    }
                                    // Older versions stop the parse with an error. Newer versions
                                    // only show a notice, and parsing continues.
                                    if (n < 168) {
                                        Messager.Error("本版时空转换只推荐用来修改古剑1.6.8版存档。本存档版本较老（" + versionText + "），请把它重存为新版的。");
                                        r.Close();
                                        return false;
                                    } else if (n > 168) {
                                        Messager.Information("注意：这是一个未知的古剑版本，我无法保证能读得懂。");
                                    }
                                    #endregion
                                } else {
                                    r.BaseStream.Position -= 3;
                                }
                            } else {
                                r.BaseStream.Position -= 1;
                            }
                            break;
                        case (byte)'3':
                            // The leader tag is looked for only after at least 8 member records
                            // were read. A save with fewer characters never finds it and fails the
                            // final check.
                            if (findLeader == false && numMembers >= 8) {
                                b = r.ReadByte();
                                if (b == (byte)'4') {
                                    sh = r.ReadInt16();
                                    if (sh == 0x5052) {
                                        // 34话事人
                                        findLeader = true;
                                        ++findCount;
                                        posLeader = r.BaseStream.Position;
                                        leader = r.ReadInt32();
                                    } else {
                                        r.BaseStream.Position -= 3;
                                    }
                                } else {
                                    r.BaseStream.Position -= 1;
                                }
                            }                            
                            break;
                        case (byte)'4':
                            if (findForeTeam == false) {
                                b = r.ReadByte();
                                if (b == (byte)'4') {
                                    sh = r.ReadInt16();
                                    if (sh == 0x5052) {
                                        // 44记录主角队伍
                                        findForeTeam = true;
                                        ++findCount;
                                        posTeam = r.BaseStream.Position;
                                        foreTeam = TeamInSave.CreateByReadStream(r.BaseStream);
                                    } else {
                                        r.BaseStream.Position -= 3;
                                    }
                                } else {
                                    r.BaseStream.Position -= 1;
                                }
                            }                            
                            break;
                        case (byte)'5':
                            if (findForeMainStory == false && findScene) {
                                b = r.ReadByte();
                                if (b == (byte)'4') {
                                    sh = r.ReadInt16();
                                    if (sh == 0x5052) {
                                        // 54记录主线剧情
                                        findForeMainStory = true;
                                        ++findCount;
                                        posForeMainStory = r.BaseStream.Position;
                                        mainStory = r.ReadInt32();
                                    } else {
                                        r.BaseStream.Position -= 3;
                                    }
                                } else {
                                    r.BaseStream.Position -= 1;
                                }
                            }                            
                            break;
                        case (byte)'6':
                            if (findCycle == false && findDateTime) {
                                b = r.ReadByte();
                                if (b == (byte)'4') {
                                    sh = r.ReadInt16();
                                    if (sh == 0x5052) {
                                        // 64第N次回
                                        findCycle = true;
                                        ++findCount;
                                        posCycle = r.BaseStream.Position;
                                        cycle = r.ReadInt32();
                                    } else {
                                        r.BaseStream.Position -= 3;
                                    }
                                } else {
                                    r.BaseStream.Position -= 1;
                                }
                            }
                            break;
                        case (byte)'7':
                            if (findDateTime == false && findForeMainStory) {
                                b = r.ReadByte();
                                if (b == (byte)'4') {
                                    sh = r.ReadInt16();
                                    if (sh == 0x5052) {
                                        // 74保存时间
                                        findDateTime = true;
                                        ++findCount;
                                        posDateTime = r.BaseStream.Position;
                                        dateTime = StringInSave.CreateByReadStream(r.BaseStream);
                                    } else {
                                        r.BaseStream.Position -= 3;
                                    }
                                } else {
                                    r.BaseStream.Position -= 1;
                                }
                            }
                            break;
                        // The 'E', 'C', 'M' and 'Q' branches skip known records by fixed lengths,
                        // so their contents are not scanned for tags. The four bytes after the
                        // letter are compared as a little-endian Int32 and rewound on mismatch.
                        case (byte)'E':
                            // numCharacters is not reset by ParseFile. On the first parse it is 0,
                            // so these skips are active from the start of the file; on later
                            // parses it keeps the previous file's count until the new count tag is
                            // read.
                            if (numMembers >= numCharacters) {
                                peek = r.ReadInt32();
                                if (peek == 0x5449544E) {
                                    // ENTIT
                                    r.BaseStream.Position += 772;
                                } else {
                                    r.BaseStream.Position -= 4;
                                }
                            }
                            break;
                        case (byte)'C':
                            if (numMembers >= numCharacters) {
                                peek = r.ReadInt32();
                                if (peek == 0x74736568) {
                                    // Chest
                                    r.BaseStream.Position += 234;
                                } else if (peek == 0x696B6F6F) {
                                    // Cooki
                                    r.BaseStream.Position += 260;
                                } else {
                                    r.BaseStream.Position -= 4;
                                }
                            }
                            break;
                        case (byte)'M':
                            if (numMembers >= numCharacters) {
                                peek = r.ReadInt32();
                                if (peek == 0x5F6C6961) {
                                    // Mail_
                                    r.BaseStream.Position += 244;
                                } else {
                                    r.BaseStream.Position -= 4;
                                }
                            }
                            break;
                        case (byte)'Q':
                            if (numMembers >= numCharacters) {
                                peek = r.ReadInt32();
                                if (peek == 0x74736575) {
                                    // Quest
                                    r.BaseStream.Position += 39;
                                } else {
                                    r.BaseStream.Position -= 4;
                                }
                            }
                            break;
                        case (byte)'~':
                            if (findSecondMysteriousLength == false && findVersion) {
                                b = r.ReadByte();
                                if (b == (byte)'$') {
                                    sh = r.ReadInt16();
                                    if (sh == 0x4023) {
                                        // ~$#@记录存档长度
                                        findSecondMysteriousLength = true;
                                        ++findCount;
                                        posSecondMysteriousLength = r.BaseStream.Position;
                                        secondMysteriousLength = r.ReadInt32();
                                    } else {
                                        r.BaseStream.Position -= 3;
                                    }
                                } else {
                                    r.BaseStream.Position -= 1;
                                }
                            }
                            break;
                        case (byte)'m':
                            if (findBackMainStory == false && findSecondMysteriousLength) {
                                // The tag is the byte 'm' followed by two 4-byte words compared in
                                // little-endian order. On a second-word mismatch the rewind is 8,
                                // back to the byte after 'm'.
                                peek = r.ReadInt32();
                                if (peek == 0x536E6961) {
                                    // ainS
                                    peek = r.ReadInt32();
                                    if (peek == 0x79726F74) {
                                        // tory
                                        findBackMainStory = true;
                                        ++findCount;
                                        // The stored position is right after the text. Save
                                        // overwrites the main story Int32 there.
                                        posBackMainStory = r.BaseStream.Position;
                                    } else {
                                        r.BaseStream.Position -= 8;
                                    }
                                } else {
                                    r.BaseStream.Position -= 4;
                                }
                            }
                            break;
                        case (byte)'T':
                            if (findBackScene == false && findBackMainStory) {
                                b = r.ReadByte();
                                if (b == (byte)'S') {
                                    sh = r.ReadInt16();
                                    if (sh == 0x484D) {
                                        // TSMH
                                        findBackScene = true;
                                        ++findCount;
                                        // Only the position is kept here, with no value; Save
                                        // writes the second scene copy at this position using the
                                        // old scene length.
                                        posBackScene = r.BaseStream.Position;
                                    } else {
                                        r.BaseStream.Position -= 3;
                                    }
                                } else {
                                    r.BaseStream.Position -= 1;
                                }
                            }
                            break;
                    }

                    // 14 items in all: 12 single tags, the member count, and the completed member
                    // list.
                    if (findCount >= 14) {
                        break;
                    }
                } catch {
                    /* 读取出错 */
                    r.Close();
                    return false;
                }
            }

            r.Close();

            // findNumCharacters is not in this list; the numMembers == numCharacters test stands
            // in for the member data.
            bool foundAllTags = findForeTeam && findSecondMysteriousLength && findGrandScene && findScene && findForeMainStory && findDateTime && findCycle && findVersion && findBackMainStory && findBackScene && findCoordinate && findLeader;
            if (!foundAllTags || numMembers != numCharacters) {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 将字节数组转换为字符串
        /// </summary>
        /// <param name="bytes"></param>
        /// <returns></returns>
        private string ToString(byte[] bytes) {
            // Each byte becomes one char with no multibyte decoding, and reading stops at the
            // first zero byte, e.g. {0x41,0x42,0,0x43} gives "AB".
            string s = "";

            for (int i = 0; i < bytes.Length; i++) {
                if (bytes[i] == 0) {
                    break;
                }
                s += (char)bytes[i];
            }

            return s;
        }

        /// <summary>
        /// 初始化位置信息
        /// </summary>
        private void InitFindData() { 
            // The flag values are copied once, on first use, and findData never sees later changes
            // to the flags. Its 11 entries follow the order listed here, not the scan order.
            findData = new List<bool>();
            findData.Add(findForeTeam);
            findData.Add(findGrandScene);
            findData.Add(findScene);
            findData.Add(findForeMainStory);
            findData.Add(findDateTime);
            findData.Add(findCycle);
            findData.Add(findVersion);
            findData.Add(findSecondMysteriousLength);
            findData.Add(findBackMainStory);
            findData.Add(findBackScene);
            findData.Add(findCoordinate);

            findDataInitialized = true;
        }

        /// <summary>
        /// 检查索引为index的数据项之前的所有数据是否全已被获取
        /// </summary>
        /// <param name="index">将在index-1结束</param>
        /// <returns></returns>
        private bool HasFoundAllPreviousData(int index) {
            // index must be 0..12. Index n checks the first n snapshot entries, e.g. 3 checks
            // team, grand scene and scene. 12 checks all 11 plus the member count.
            if (index < 0 || index > 12) {
                return false;
            }

            if (!findDataInitialized) {
                InitFindData();
            }

            bool b = true;
            for (int i = 0; i < (index <= 11 ? index : 11); i++) {
                b &= findData[i];
            }

            if (index == 12) {
                b &= (numMembers >= numCharacters);
            }

            return b;
        }
        #endregion
        #endregion

        #region 数据常量
        // 第一神秘长度(整个存档的长度)
        int firstMysteriousLength;

        /// <summary>
        /// 主角队伍
        /// </summary>
        TeamInSave foreTeam;
        Boolean findForeTeam = false;

        /// <summary>
        /// 大队人数
        /// </summary>
        byte[] memberOnStage;
        /// <summary>
        /// 各人的技能代码
        /// </summary>
        List<int>[] memberAbilities;
        /// <summary>
        /// It is written only when the count tag is found; ParseFile does not reset it.
        /// </summary>
        Int32 numCharacters = 0;
        Boolean findNumCharacters = false;
        Int32 numMembers = 0;

        /// <summary>
        /// 各数据项在存档文件中的位置
        /// </summary>
        long posTeam;
        long posGrandScene;
        long posScene;
        long posForeMainStory;
        /// <summary>
        /// The newpos* fields are set only inside Save and are not read by ParseFile.
        /// </summary>
        long newposForeMainStory;
        long posDateTime;
        long posCycle;
        long posVersion;
        long posBackMainStory;
        long newposBackMainStory;
        long posBackScene;
        long posCoordinate;
        long newposCoordinate;
        long posLeader;
        long newposLeader;
        long posSecondMysteriousLength;
        long newposSecondMysteriousLength;
        long[] posMembers;
        long[] newposMembers;

        // 第二神秘长度
        // 在存档文件中位置：“~$#@”后
        int secondMysteriousLength;
        Boolean findSecondMysteriousLength = false;

        /// <summary>
        /// 当前大场景
        /// </summary>
        StringInSave grandScene;
        Boolean findGrandScene = false;

        /// <summary>
        /// 当前小场景
        /// </summary>
        StringInSave scene;
        Boolean findScene = false;


        /// <summary>
        /// The back scene has no value field of its own; only posBackScene is kept.
        /// </summary>
        Boolean findBackScene = false;

        /// <summary>
        /// 主角截屏的坐标
        /// </summary>
        float x;
        float y;
        float z;
        Boolean findCoordinate = false;

        /// <summary>
        /// 保存前的主线剧情
        /// </summary>
        Int32 mainStory;
        Boolean findForeMainStory = false;
        Boolean findBackMainStory = false;

        /// <summary>
        /// 保存时间
        /// </summary>
        StringInSave dateTime;
        Boolean findDateTime = false;

        /// <summary>
        /// 存档周期
        /// </summary>
        int cycle;
        Boolean findCycle = false;

        /// <summary>
        /// 古剑版本号
        /// </summary>
        StringInSave version;
        Boolean findVersion = false;

        /// <summary>
        /// 话事之人
        /// </summary>
        Int32 leader;
        Boolean findLeader = false;

        List<bool> findData;
        Boolean findDataInitialized = false;

        #endregion

        #region 存档
        /// <summary>
        /// 保存存档
        /// </summary>
        /// <param name="filename">欲修改的存档文件名</param>
        /// <param name="newMainStory">修改时，新的主线剧情</param>
        /// <param name="newGrandScene">修改时，新的大场景</param>
        /// <param name="newScene">修改时，新的小场景</param>
        /// <param name="newCoordX">修改时，新的横坐标</param>
        /// <param name="newCoordY">修改时，新的纵坐标</param>
        /// <param name="newCoordZ">修改时，新的深度坐标</param>
        /// <param name="newTeam">修改时，新的队伍</param>
        /// <param name="newLeader">修改时，新的话事之人</param>
        /// <param name="newAbilities">修改时，各人新的技能代码</param>
        /// <returns>是否成功</returns>
        public bool Save(String filename, IntInSave newMainStory, StringInSave newGrandScene, StringInSave newScene, FloatInSave newCoordX, FloatInSave newCoordY, FloatInSave newCoordZ, TeamInSave newTeam, IntInSave newLeader, List<int>[] newAbilities) {
            // Re-entry guard: a nested call while a save is running returns true without writing
            // anything.
            if (!saveComplete) {
                return true;
            }
            saveComplete = false;

            string shortfilename = "";
            // The short name is whatever follows the last backslash or directory separator, e.g.
            // "C:\Saves\a.sav" or "/saves/a.sav" gives "a.sav". A name with neither leaves it
            // empty, and the method then returns false without touching the file.
            for (int i = filename.Length - 1; i >= 0; i-- ) {
                if (filename[i] == '\\' || filename[i] == Path.DirectorySeparatorChar) {
                    shortfilename = filename.Substring(i + 1);
                    break;
                }
            }

            if (shortfilename != "") {
                // 备份
                if (!ParseFile(filename)) {
                    saveComplete = true;
                    return false;
                }

                DateTime now = DateTime.Now;
                string backupdir = Application.StartupPath + "\\存档备份";
                // The backup is named "BAK_" + yyyyMMdd + "_" + HHmmss + "_" + short name inside
                // the startup folder. Two saves within the same second give the same name, and the
                // later copy overwrites the earlier one.
                String outfilename = backupdir + "\\BAK_"
                    + now.Year.ToString("0000") + now.Month.ToString("00") + now.Day.ToString("00")
                    + "_" + now.Hour.ToString("00") + now.Minute.ToString("00") + now.Second.ToString("00")
                    + "_" + shortfilename;
                if (!Directory.Exists(backupdir)) {
                    Directory.CreateDirectory(backupdir);
                }

                try {
                    // If the copy fails the user is asked. Any answer other than No continues the
                    // save with no backup.
                    File.Copy(filename, outfilename, true);
                } catch {
                    if (Messager.Warning("无法创建存档的备份。仍旧要冒险修改此存档吗？") == DialogResult.No) {
                        saveComplete = true;
                        return false;
                    }
                }

                // 读档
                FileStream s;
                try {
                    s = File.Open(filename, FileMode.Open, FileAccess.Read);
                } catch {
                    Messager.Error("在保存时，原文件打开失败");
                    saveComplete = true;
                    return false;
                }

                // The file is rebuilt from five copied spans with the new values between them:
                // beginning [0, posTeam), team, between1, grand scene, between2, scene, between3,
                // a second copy of the scene at posBackScene, and tail up to
                // firstMysteriousLength. Both scene copies are measured with the old
                // scene.DataLength. For example, with team at 100 and 40 bytes long and grand
                // scene at 200, between1 spans 200 - 140 = 60 bytes.
                long foreTeamStage1 = posTeam + foreTeam.DataLength;
                long foreGrandSceneStage1 = posGrandScene + grandScene.DataLength;
                long foreSceneStage1 = posScene + scene.DataLength;
                long foreSceneStage2 = posBackScene + scene.DataLength;

                long blobBeginning = posTeam;
                long blobBetween1 = posGrandScene - foreTeamStage1;
                long blobBetween2 = posScene - foreGrandSceneStage1;
                long blobBetween3 = posBackScene - foreSceneStage1;
                long blobTail = firstMysteriousLength - foreSceneStage2;

                // 取得读档时的存档文件的二进制数据（关键数据项之间的部分）
                Byte[] beginning = new byte[blobBeginning];
                Byte[] between1 = new byte[blobBetween1];
                Byte[] between2 = new byte[blobBetween2];
                Byte[] between3 = new byte[blobBetween3];
                Byte[] tail = new byte[blobTail];

                s.Position = 0;
                s.Read(beginning, 0, beginning.Length);
                s.Position = foreTeamStage1;
                s.Read(between1, 0, between1.Length);
                s.Position = foreGrandSceneStage1;
                s.Read(between2, 0, between2.Length);
                s.Position = foreSceneStage1;
                s.Read(between3, 0, between3.Length);
                s.Position = foreSceneStage2;
                s.Read(tail, 0, tail.Length);

                List<TailInfoInSave> tailInfos = new List<TailInfoInSave>();
                s.Position = firstMysteriousLength;
                // Trailing records are read one after another from firstMysteriousLength to the
                // end of the file. Each constructor call must advance the stream, or this loop
                // never ends.
                while (s.Position < s.Length) {
                    tailInfos.Add(new TailInfoInSave(s));
                }

                s.Close();

                // 计算数据变化

                long offsetTeam = newTeam.DataLength - foreTeam.DataLength;
                long offsetGrandScene = newGrandScene.DataLength - grandScene.DataLength;
                long offsetScene = newScene.DataLength - scene.DataLength;
                long offsetTail = offsetScene;

                firstMysteriousLength += (Int32)(offsetTeam + offsetGrandScene + offsetScene + offsetTail);
                // The second length grows by one scene offset only, unlike the first length, which
                // counts the scene twice.
                secondMysteriousLength += (Int32)(offsetTeam + offsetGrandScene + offsetScene);
                IntInSave newFirstMysteriousLength = new IntInSave(firstMysteriousLength);
                IntInSave newSecondMysteriousLength = new IntInSave(secondMysteriousLength);

                // 写档
                try {
                    // The original file is deleted before the new one is created. From here until
                    // the writes finish, the old content exists only in the backup, if one was
                    // made, and in the byte arrays held above.
                    File.Delete(filename);
                    s = File.Open(filename, FileMode.CreateNew, FileAccess.Write);
                } catch {
                    Messager.Error("新存档文件创建失败");
                    s.Close();
                    saveComplete = true;
                    return false;
                }

                // The writes must follow the exact order in which the spans were cut above. Any
                // reordering shifts every later position computed below.
                s.Write(beginning, 0, beginning.Length);
                newTeam.WriteStream(s);
                s.Write(between1, 0, between1.Length);
                newGrandScene.WriteStream(s);
                s.Write(between2, 0, between2.Length);
                newScene.WriteStream(s);
                s.Write(between3, 0, between3.Length);
                newScene.WriteStream(s);
                s.Write(tail, 0, tail.Length);

                // Every trailing record except the last two gets its Offset shifted by the total
                // growth; the last two are written back unchanged. At least two trailing records
                // must have been read, or the index Count - 2 is out of range.
                for (int i = 0; i < tailInfos.Count - 2; i++) {
                    tailInfos[i].Offset += (Int32)(offsetTeam + offsetGrandScene + offsetScene + offsetTail);
                    tailInfos[i].WriteStream(s);
                }
                tailInfos[tailInfos.Count - 2].WriteStream(s);
                tailInfos[tailInfos.Count - 1].WriteStream(s);

                // Fields found between the first scene and the second scene copy (main story,
                // second length, back main story) move by team + grand + scene. Fields found after
                // the second copy (coordinate, leader, member records) also move by offsetTail.
                newposForeMainStory = posForeMainStory + offsetTeam + offsetGrandScene + offsetScene;
                newposBackMainStory = posBackMainStory + offsetTeam + offsetGrandScene + offsetScene;
                newposCoordinate = posCoordinate + offsetTeam + offsetGrandScene + offsetScene + offsetTail;
                newposSecondMysteriousLength = posSecondMysteriousLength + offsetTeam + offsetGrandScene + offsetScene;
                newposLeader = posLeader + offsetTeam + offsetGrandScene + offsetScene + offsetTail;

                for (int i = 0; i < posMembers.Length; i++) {
                    newposMembers[i] = posMembers[i] + offsetTeam + offsetGrandScene + offsetScene + offsetTail;
                }

                //在自定义获取的地方覆盖写入
                s.Position = 0;
                // Offset 0 holds the first Int32 of the file, the value ParseFile reads back as
                // firstMysteriousLength.
                newFirstMysteriousLength.WriteStream(s);

                // The main story value is written at both places it was found: after the "54" tag
                // and after the "mainStory" text.
                s.Position = newposForeMainStory;
                newMainStory.WriteStream(s);

                //在min里的
                s.Position = newposSecondMysteriousLength;
                newSecondMysteriousLength.WriteStream(s);

                //在mas里的
                s.Position = newposBackMainStory;
                newMainStory.WriteStream(s);

                // 在坐标以及以后的
                s.Position = newposCoordinate;
                newCoordX.WriteStream(s);
                newCoordY.WriteStream(s);
                newCoordZ.WriteStream(s);

                // 更新话事人
                s.Position = newposLeader;
                newLeader.WriteStream(s);

                // The on-stage byte comes from newTeam. On-stage members get formation slots 0, 1,
                // 2, … in index order, and off-stage members get 0. For example, flags [1,0,1,1]
                // give slots [0,0,1,2], so slot 0 is written both for off-stage members and for
                // the first on-stage one.
                Byte[] newMemberOnStage = new Byte[numCharacters];
                Int32 numMembersOnStage = 0;
                for (int i = 0; i < newMemberOnStage.Length; i++) {
                    newMemberOnStage[i] = newTeam.MemberInTeam(i);

                    //当前上场的
                    s.Position = newposMembers[i];
                    s.WriteByte(newMemberOnStage[i]);

                    //战斗队形
                    s.Position += 453;
                    if (newMemberOnStage[i] == 0) {
                        s.Write(BitConverter.GetBytes(0), 0, 4);
                    } else {
                        s.Write(BitConverter.GetBytes(numMembersOnStage), 0, 4);
                        ++numMembersOnStage;
                    }

                    // 技能
                    s.Write(BitConverter.GetBytes(newAbilities[i].Count), 0, 4);
                    foreach (int code in newAbilities[i]) {
                        s.Write(BitConverter.GetBytes(code), 0, 4);
                    }

                    memberOnStage[i] = newMemberOnStage[i];
                    memberAbilities[i] = newAbilities[i];
                }

                s.Close();

                // 更新相应变量

                grandScene = newGrandScene;
                scene = newScene;
                mainStory = newMainStory.ToInteger();
                x = newCoordX.ToFloat();
                y = newCoordY.ToFloat();
                z = newCoordZ.ToFloat();
                leader = newLeader.ToInteger();
                foreTeam = newTeam;

                saveComplete = true;

                return true;
            }

            saveComplete = true;

            return false;
        }
        #endregion

        #region 附加功能（非核心）
        #region 版权信息
        /// <summary>
        /// 程序标题
        /// </summary>
        public string ProgramTitleFull { get { return Resources.ProductName + " " + Resources.ProductVersion + " by " + Resources.Producer + "  " + Resources.ProductDate; } }

        /// <summary>
        /// 程序标题（短）
        /// </summary>
        public string ProgramTitleShort { get { return Resources.ProductName + " " + Resources.ProductVersion; } }
        #endregion

        #region 扩展数据
        bool _useExternData;

        /// <summary>
        /// 使用来自外部数据文件的数据
        /// </summary>
        public bool UseExternData { get { return _useExternData; } }

        /// <summary>
        /// 加载外部数据
        /// </summary>
        /// <returns>成功为true</returns>
        bool LoadExternData() {
            // This always returns false, so UseExternData is always false.
            return false;
        }
        #endregion

        #region 角色索引
        /// <summary>
        /// 从索引转为名称
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public string MemberIndexToNameTag(int index) {
            // Conversion is delegated entirely to TeamPanel in both directions.
            return TeamPanel.CharCodeToPinyinString(TeamPanel.IndexToCharCode(index));
        }

        /// <summary>
        /// 从名称转为索引
        /// </summary>
        /// <param name="nameTag"></param>
        public byte MemberNameTagToIndex(string nameTag) {
            return TeamPanel.CharCodeToIndex(TeamPanel.PinyinStringToCharCode(nameTag));
        }
        #endregion
        #endregion

        #region 公用变量
        // 公共变量
        public static object commonVariable = 1;
        #endregion
    }
}
