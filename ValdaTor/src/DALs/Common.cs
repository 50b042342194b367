/*
 * Builds an in-memory table of industry categories, each row pairing a major class with one of its
 * middle classes, every class written as name, em dash and numeric code. The class also holds
 * static checks for form input. IsOrNotExist rebuilds that table on each call and looks for an
 * exact match in its middle-class column. DataGridView301and302 walks a grid for reports 301/302
 * and scores each data cell through IsOrNotNull301and302, sorting rows into partly filled and
 * blank. IsDate checks whether a string looks like a four-digit year beginning with 20. There are
 * no fields, so nothing is shared between calls, and the methods can be called in any order.
 */
using System;
using System.Data.SQLite;
using System.Linq;
using System.Text;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using DevExpress.XtraBars;
using System.Data;

using System.IO.Compression;


namespace ValdaTor.DALs
{
    /// <summary>
    /// Only static methods and no fields, so nothing carries over between calls. The category
    /// lookup in IsOrNotExist builds its table again through CreateDataTable each time rather than
    /// caching it.
    /// </summary>
    public class Common 
    {

        /// <summary>
        /// 生成行业选择dataTable
        /// </summary>
        /// <returns></returns>
        public static DataTable CreateDataTable()
        {
            // A new table is built on every call, so a caller can filter, sort or edit the
            // returned rows without affecting any other caller's copy. The cost is rebuilding all
            // the rows each time the method runs.
            DataTable dt = new DataTable();
            // A column added by name alone is typed as string, so ID values compare and sort as
            // text. For example "10" sorts before "2" unless the caller converts them to numbers
            // first.
            dt.Columns.Add("ID");
            // Major-class column at index 1. Its text is the class name, an em dash (—) and the
            // two-digit major code, e.g. "农业—01". The same text repeats on every row of its group,
            // so taking the distinct values of this column gives the list of major classes.
            dt.Columns.Add("大类代码");
            // Middle-class column at index 2, the one IsOrNotExist compares against. Its text is
            // the name, an em dash and a four-digit code whose first two digits repeat the major
            // code, e.g. "谷物种植—0110" under "农业—01".
            dt.Columns.Add("中类代码");

            #region 生成本地数据
            // Rows.Add with an object array fills the cells by position, so each array must list
            // the ID, major and middle values in the same order as the three Columns.Add calls
            // above. Putting the major and middle values the other way round would make
            // IsOrNotExist compare against the wrong text.
            dt.Rows.Add(new object[] { "1","农业—01", "谷物种植—0110" });
            dt.Rows.Add(new object[] { "2", "农业—01", "豆类、油料和薯类种植—0120" });
            dt.Rows.Add(new object[] { "3", "农业—01", "棉、麻、糖、烟草种植—0130" });
            dt.Rows.Add(new object[] { "4", "农业—01", "蔬菜、食用菌及园艺作物种植—0140" });
            dt.Rows.Add(new object[] { "5", "农业—01", "水果种植—0150" });
            dt.Rows.Add(new object[] { "6", "农业—01", "坚果、含油果、香料和饮料作物种植—0160" });
            dt.Rows.Add(new object[] { "7", "农业—01", "中药材种植—0170" });
            // Within a group, middle codes step by 10 from the major code plus 10 (0110, 0120, …),
            // and a catch-all entry may take the 90 slot (0190). A new entry in an existing group
            // has to fit that numbering so its leading two digits still match its major code.
            dt.Rows.Add(new object[] { "8", "农业—01", "其他农业—0190" });
            dt.Rows.Add(new object[] { "9", "林业—02", "林木育种和育苗—0210" });
            dt.Rows.Add(new object[] { "10", "林业—02", "造林和更新—0220" });
            dt.Rows.Add(new object[] { "11", "林业—02", "森林经营和管护—0230" });
            dt.Rows.Add(new object[] { "12", "林业—02", "木材和竹材采运—0240" });
            dt.Rows.Add(new object[] { "13", "林业—02", "林产品采集—0250" });
            dt.Rows.Add(new object[] { "14", "畜牧业—03", "牲畜饲养—0310" });
            dt.Rows.Add(new object[] { "15", "畜牧业—03", "家禽饲养—0320" });
            dt.Rows.Add(new object[] { "16", "畜牧业—03", "狩猎和捕捉动物—0330" });
            dt.Rows.Add(new object[] { "17", "畜牧业—03", "其他畜牧业—0390" });
            dt.Rows.Add(new object[] { "18", "渔业—04", "水产养殖—0410" });
            dt.Rows.Add(new object[] { "19", "渔业—04", "水产捕捞—0420" });

            // From here on the groups are separated by blank lines, and the major codes run upward
            // in order. The table's natural row order is therefore already grouped by major class
            // for a list or tree that shows rows as added.
            dt.Rows.Add(new object[] { "20", "农、林、牧、渔服务业—05", "农业服务业—0510" });
            dt.Rows.Add(new object[] { "21", "农、林、牧、渔服务业—05", "林业服务业—0520" });
            dt.Rows.Add(new object[] { "22", "农、林、牧、渔服务业—05", "畜牧服务业—0530" });
            dt.Rows.Add(new object[] { "23", "农、林、牧、渔服务业—05", "渔业服务业—0540" });

            // Major codes are kept as two-digit text with a leading zero for 01–09. That keeps
            // them matching the first two digits of the four-digit middle codes, e.g. "06" and
            // "0610".
            dt.Rows.Add(new object[] { "24", "煤炭开采和洗选业—06", "烟煤和无烟煤开采洗选—0610" });
            dt.Rows.Add(new object[] { "25", "煤炭开采和洗选业—06", "褐煤开采洗选—0620" });
            dt.Rows.Add(new object[] { "26", "煤炭开采和洗选业—06", "其他煤炭采选—0690" });

            dt.Rows.Add(new object[] { "27", "石油和天然气开采业—07", "石油开采—0710" });
            dt.Rows.Add(new object[] { "28", "石油和天然气开采业—07", "天然气开采—0720" });

            dt.Rows.Add(new object[] { "29", "黑色金属矿采选业—08","铁矿采选—0810" });
            dt.Rows.Add(new object[] { "30", "黑色金属矿采选业—08", "锰矿、铬矿采选—0820" });
            dt.Rows.Add(new object[] { "31", "黑色金属矿采选业—08", "其他黑色金属矿采选—0890" });

            dt.Rows.Add(new object[] { "32", "有色金属矿采选业—09","常用有色金属矿采选—0910" });
            dt.Rows.Add(new object[] { "33", "有色金属矿采选业—09", "贵金属矿采选—0920" });
            dt.Rows.Add(new object[] { "34", "有色金属矿采选业—09", "稀有稀土金属矿采选—0930" });

            dt.Rows.Add(new object[] { "35", "非金属矿采选业—10", "土砂石开采—1010" });
            dt.Rows.Add(new object[] { "36", "非金属矿采选业—10", "化学矿开采—1020" });
            dt.Rows.Add(new object[] { "37", "非金属矿采选业—10", "采盐—1030" });
            dt.Rows.Add(new object[] { "38", "非金属矿采选业—10", "石棉及其他非金属矿采选—1090" });

            dt.Rows.Add(new object[] { "39", "开采辅助活动—11", "煤炭开采和洗选辅助活动—1110" });
            dt.Rows.Add(new object[] { "40", "开采辅助活动—11", "石油和天然气开采辅助活动—1120" });
            dt.Rows.Add(new object[] { "41", "开采辅助活动—11", "其他开采辅助活动—1190" });

            // A major class with no subdivision still gets one row. Its middle entry repeats the
            // class name, and its code is the major code followed by 00, here 1200. It can then be
            // chosen and matched through the middle-class column like any subdivided entry.
            dt.Rows.Add(new object[] { "42", "其他采矿业—12", "其他采矿业—1200" });

            dt.Rows.Add(new object[] { "43", "农副食品加工业—13", "谷物磨制—1310" });
            dt.Rows.Add(new object[] { "44", "农副食品加工业—13", "饲料加工—1320" });
            dt.Rows.Add(new object[] { "45", "农副食品加工业—13", "植物油加工—1330" });
            dt.Rows.Add(new object[] { "46", "农副食品加工业—13", "制糖业—1340" });
            dt.Rows.Add(new object[] { "47", "农副食品加工业—13", "屠宰及肉类加工—1350" });
            dt.Rows.Add(new object[] { "48", "农副食品加工业—13", "水产品加工—1360" });
            dt.Rows.Add(new object[] { "49", "农副食品加工业—13", "蔬菜、水果和坚果加工—1370" });
            dt.Rows.Add(new object[] { "50", "农副食品加工业—13", "其他农副食品加工—1390" });

            dt.Rows.Add(new object[] { "51", "食品制造业—14", "焙烤食品制造—1410" });
            dt.Rows.Add(new object[] { "52", "食品制造业—14", "糖果、巧克力及蜜饯制造—1420" });
            dt.Rows.Add(new object[] { "53", "食品制造业—14", "方便食品制造—1430" });
            dt.Rows.Add(new object[] { "54", "食品制造业—14", "乳制品制造—1440" });
            dt.Rows.Add(new object[] { "55", "食品制造业—14", "罐头食品制造—1450" });
            dt.Rows.Add(new object[] { "56", "食品制造业—14", "调味品、发酵制品制造—1460" });
            dt.Rows.Add(new object[] { "57", "食品制造业—14", "其他调味品、发酵制品制造—1490" });

            dt.Rows.Add(new object[] { "58", "酒、饮料和精制茶制造业—15", "酒的制造—1510" });
            dt.Rows.Add(new object[] { "59", "酒、饮料和精制茶制造业—15", "饮料制造—1520" });
            dt.Rows.Add(new object[] { "60", "酒、饮料和精制茶制造业—15", "精制茶加工—1530" });

            dt.Rows.Add(new object[] { "61", "烟草制品业—16", "烟叶复烤—1610" });
            dt.Rows.Add(new object[] { "62", "烟草制品业—16", "卷烟制造—1620" });
            dt.Rows.Add(new object[] { "63", "烟草制品业—16", "其他烟草制品制造—1690" });

            dt.Rows.Add(new object[] { "64", "纺织业—17", "棉纺织及印染精加工—1710" });
            dt.Rows.Add(new object[] { "65", "纺织业—17", "毛纺织及染整精加工—1720" });
            dt.Rows.Add(new object[] { "66", "纺织业—17", "麻纺织及染整精加工—1730" });
            dt.Rows.Add(new object[] { "67", "纺织业—17", "丝绢纺织及印染精加工—1740" });
            dt.Rows.Add(new object[] { "68", "纺织业—17", "化纤织造及印染精加工—1750" });
            dt.Rows.Add(new object[] { "69", "纺织业—17", "针织或钩针编织物及其制品制造—1760" });
            dt.Rows.Add(new object[] { "70", "纺织业—17", "家用纺织制成品制造—1770" });
            dt.Rows.Add(new object[] { "71", "纺织业—17", "非家用纺织制成品制造—1780" });

            dt.Rows.Add(new object[] { "72", "纺织服装、服饰业—18", "机织服装制造—1810" });
            dt.Rows.Add(new object[] { "73", "纺织服装、服饰业—18", "针织或钩针编织服装制造—1820" });
            dt.Rows.Add(new object[] { "74", "纺织服装、服饰业—18", "服饰制造—1830" });

            dt.Rows.Add(new object[] { "75", "皮革、毛皮、羽毛及其制品和制鞋业—19", "皮革鞣制加工—1910" });
            dt.Rows.Add(new object[] { "76", "皮革、毛皮、羽毛及其制品和制鞋业—19", "皮革制品制造—1920" });
            dt.Rows.Add(new object[] { "77", "皮革、毛皮、羽毛及其制品和制鞋业—19", "毛皮鞣制及制品加工—1930" });
            dt.Rows.Add(new object[] { "78", "皮革、毛皮、羽毛及其制品和制鞋业—19", "羽毛(绒)加工及制品制造—1940" });
            dt.Rows.Add(new object[] { "79", "皮革、毛皮、羽毛及其制品和制鞋业—19", "制鞋业—1950" });

            dt.Rows.Add(new object[] { "80", "木材加工和木、竹、藤、棕、草制品业—20", "木材加工—2010" });
            dt.Rows.Add(new object[] { "81", "木材加工和木、竹、藤、棕、草制品业—20", "人造板制造—2020" });
            dt.Rows.Add(new object[] { "82", "木材加工和木、竹、藤、棕、草制品业—20", "木制品制造—2030" });
            dt.Rows.Add(new object[] { "83", "木材加工和木、竹、藤、棕、草制品业—20", "竹、藤、棕、草等制品制造—2040" });

            dt.Rows.Add(new object[] { "84", "家具制造业—21", "木质家具制造—2110" });
            dt.Rows.Add(new object[] { "85", "家具制造业—21", "竹、藤家具制造—2120" });
            dt.Rows.Add(new object[] { "86", "家具制造业—21", "金属家具制造—2130" });
            dt.Rows.Add(new object[] { "87", "家具制造业—21", "塑料家具制造—2140" });
            dt.Rows.Add(new object[] { "88", "家具制造业—21", "其他家具制造—2190" });

            dt.Rows.Add(new object[] { "89", "造纸和纸制品业—22", "纸浆制造—2210" });
            dt.Rows.Add(new object[] { "90", "造纸和纸制品业—22", "造纸—2220" });
            dt.Rows.Add(new object[] { "91", "造纸和纸制品业—22", "纸制品制造—2230" });

            dt.Rows.Add(new object[] { "92", "印刷和记录媒介复制业—23", "印刷—2310" });
            dt.Rows.Add(new object[] { "93", "印刷和记录媒介复制业—23", "装订及印刷相关服务—2320" });
            dt.Rows.Add(new object[] { "94", "印刷和记录媒介复制业—23", "记录媒介复制—2330" });

            dt.Rows.Add(new object[] { "95", "文教、工美、体育和娱乐用品制造业—24", "文教办公用品制造—2410" });
            dt.Rows.Add(new object[] { "96", "文教、工美、体育和娱乐用品制造业—24", "乐器制造—2420" });
            dt.Rows.Add(new object[] { "97", "文教、工美、体育和娱乐用品制造业—24", "工艺美术品制造—2430" });
            dt.Rows.Add(new object[] { "98", "文教、工美、体育和娱乐用品制造业—24", "体育用品制造—2440" });
            dt.Rows.Add(new object[] { "99", "文教、工美、体育和娱乐用品制造业—24", "玩具制造—2450" });
            dt.Rows.Add(new object[] { "100", "文教、工美、体育和娱乐用品制造业—24", "游艺器材及娱乐用品制造—2460" });

            dt.Rows.Add(new object[] { "101", "石油加工、炼焦和核燃料加工业—25", "精炼石油产品制造—2510" });
            dt.Rows.Add(new object[] { "102", "石油加工、炼焦和核燃料加工业—25", "炼焦—2520" });
            dt.Rows.Add(new object[] { "103", "石油加工、炼焦和核燃料加工业—25", "核燃料加工—2530" });

            dt.Rows.Add(new object[] { "104", "化学原料和化学制品制造业—26", "基础化学原料制造—2610" });
            dt.Rows.Add(new object[] { "105", "化学原料和化学制品制造业—26", "肥料制造—2620" });
            dt.Rows.Add(new object[] { "106", "化学原料和化学制品制造业—26", "农药制造—2630" });
            dt.Rows.Add(new object[] { "107", "化学原料和化学制品制造业—26", "涂料、油墨、颜料及类似产品制造—2640" });
            dt.Rows.Add(new object[] { "108", "化学原料和化学制品制造业—26", "合成材料制造—2650" });
            dt.Rows.Add(new object[] { "109", "化学原料和化学制品制造业—26", "专用化学产品制造—2660" });
            dt.Rows.Add(new object[] { "110", "化学原料和化学制品制造业—26", "炸药、火工及焰火产品制造—2670" });
            dt.Rows.Add(new object[] { "111", "化学原料和化学制品制造业—26", "日用化学产品制造—2680" });

            dt.Rows.Add(new object[] { "112", "医药制造业—27", "化学药品原料药制造—2710" });
            dt.Rows.Add(new object[] { "113", "医药制造业—27", "化学药品制剂制造—2720" });
            dt.Rows.Add(new object[] { "114", "医药制造业—27", "中药饮片加工—2730" });
            dt.Rows.Add(new object[] { "115", "医药制造业—27", "中成药生产—2740" });
            dt.Rows.Add(new object[] { "116", "医药制造业—27", "兽用药品制造—2750" });
            dt.Rows.Add(new object[] { "117", "医药制造业—27", "生物药品制造—2760" });
            dt.Rows.Add(new object[] { "118", "医药制造业—27", "卫生材料及医药用品制造—2770" });

            dt.Rows.Add(new object[] { "119", "化学纤维制造业—28", "纤维素纤维原料及纤维制造—2810" });
            dt.Rows.Add(new object[] { "120", "化学纤维制造业—28", "合成纤维制造—2820" });

            dt.Rows.Add(new object[] { "121", "橡胶和塑料制品业—29", "橡胶制品业—2910" });
            dt.Rows.Add(new object[] { "122", "橡胶和塑料制品业—29", "塑料制品业—2920" });

            dt.Rows.Add(new object[] { "123", "非金属矿物制品业—30", "水泥、石灰和石膏制造—3010" });
            dt.Rows.Add(new object[] { "124", "非金属矿物制品业—30", "石膏、水泥制品及类似制品制造—3020" });
            dt.Rows.Add(new object[] { "125", "非金属矿物制品业—30", "砖瓦、石材等建筑材料制造—3030" });
            // Middle-class text may itself contain the enumeration comma (、) and, elsewhere,
            // full-width brackets. Code that splits an entry into name and code should therefore
            // split on the em dash, not on punctuation inside the name.
            dt.Rows.Add(new object[] { "126", "非金属矿物制品业—30", "玻璃制造—3040" });
            dt.Rows.Add(new object[] { "127", "非金属矿物制品业—30", "玻璃制品制造—3050" });
            dt.Rows.Add(new object[] { "128", "非金属矿物制品业—30", "玻璃纤维和玻璃纤维增强塑料制品制造—3060" });
            dt.Rows.Add(new object[] { "129", "非金属矿物制品业—30", "陶瓷制品制造—3070" });
            dt.Rows.Add(new object[] { "130", "非金属矿物制品业—30", "耐火材料制品制造—3080" });
            dt.Rows.Add(new object[] { "131", "非金属矿物制品业—30", "石墨及其他非金属矿物制品制造—3090" });

            dt.Rows.Add(new object[] { "132", "黑色金属冶炼和压延加工业—31", "炼铁—3110" });
            dt.Rows.Add(new object[] { "133", "黑色金属冶炼和压延加工业—31", "炼钢—3120" });
            dt.Rows.Add(new object[] { "134", "黑色金属冶炼和压延加工业—31", "黑色金属铸造—3130" });
            dt.Rows.Add(new object[] { "135", "黑色金属冶炼和压延加工业—31", "钢压延加工—3140" });
            dt.Rows.Add(new object[] { "136", "黑色金属冶炼和压延加工业—31", "铁合金冶炼—3150" });

            dt.Rows.Add(new object[] { "137", "有色金属冶炼和压延加工业—32", "常用有色金属冶炼—3210" });
            dt.Rows.Add(new object[] { "138", "有色金属冶炼和压延加工业—32", "贵金属冶炼—3220" });
            dt.Rows.Add(new object[] { "139", "有色金属冶炼和压延加工业—32", "稀有稀土金属冶炼—3230" });
            dt.Rows.Add(new object[] { "140", "有色金属冶炼和压延加工业—32", "有色金属合金制造—3240" });
            dt.Rows.Add(new object[] { "141", "有色金属冶炼和压延加工业—32", "有色金属铸造—3250" });
            dt.Rows.Add(new object[] { "142", "有色金属冶炼和压延加工业—32", "有色金属压延加工—3260" });

            dt.Rows.Add(new object[] { "143", "金属制品业—33", "结构性金属制品制造—3310" });
            dt.Rows.Add(new object[] { "144", "金属制品业—33", "金属工具制造—3320" });
            dt.Rows.Add(new object[] { "145", "金属制品业—33", "集装箱及金属包装容器制造—3330" });
            dt.Rows.Add(new object[] { "146", "金属制品业—33", "金属丝绳及其制品制造—3340" });
            dt.Rows.Add(new object[] { "147", "金属制品业—33", "建筑、安全用金属制品制造—3350" });
            dt.Rows.Add(new object[] { "148", "金属制品业—33", "金属表面处理及热处理加工—3360" });
            dt.Rows.Add(new object[] { "149", "金属制品业—33", "搪瓷制品制造—3370" });
            dt.Rows.Add(new object[] { "150", "金属制品业—33", "金属制日用品制造—3380" });
            dt.Rows.Add(new object[] { "151", "金属制品业—33", "其他金属制品制造—3390" });

            dt.Rows.Add(new object[] { "152", "通用设备制造业—34", "锅炉及原动设备制造—3410" });
            dt.Rows.Add(new object[] { "153", "通用设备制造业—34", "金属加工机械制造—3420" });
            dt.Rows.Add(new object[] { "154", "通用设备制造业—34", "物料搬运设备制造—3430" });
            dt.Rows.Add(new object[] { "155", "通用设备制造业—34", "泵、阀门、压缩机及类似机械制造—3440" });
            dt.Rows.Add(new object[] { "156", "通用设备制造业—34", "轴承、齿轮和传动部件制造—3450" });
            dt.Rows.Add(new object[] { "157", "通用设备制造业—34", "烘炉、风机、衡器、包装等设备制造—3460" });
            dt.Rows.Add(new object[] { "158", "通用设备制造业—34", "文化、办公用机械制造—3470" });
            dt.Rows.Add(new object[] { "159", "通用设备制造业—34", "通用零部件制造—3480" });
            dt.Rows.Add(new object[] { "160", "通用设备制造业—34", "其他通用设备制造业—3490" });

            dt.Rows.Add(new object[] { "161", "专用设备制造业—35", "采矿、冶金、建筑专用设备制造—3510" });
            dt.Rows.Add(new object[] { "162", "专用设备制造业—35", "化工、木材、非金属加工专用设备制造—3520" });
            dt.Rows.Add(new object[] { "163", "专用设备制造业—35", "食品、饮料、烟草及饲料生产专用设备制造—3530" });
            dt.Rows.Add(new object[] { "164", "专用设备制造业—35", "印刷、制药、日化及日用品生产专用设备制造—3540" });
            dt.Rows.Add(new object[] { "165", "专用设备制造业—35", "纺织、服装和皮革加工专用设备制造—3550" });
            dt.Rows.Add(new object[] { "166", "专用设备制造业—35", "电子和电工机械专用设备制造—3560" });
            dt.Rows.Add(new object[] { "167", "专用设备制造业—35", "农、林、牧、渔专用机械制造—3570" });
            dt.Rows.Add(new object[] { "168", "专用设备制造业—35", "医疗仪器设备及器械制造—3580" });
            dt.Rows.Add(new object[] { "169", "专用设备制造业—35", "环保、社会公共服务及其他专用设备制造—3590" });

            dt.Rows.Add(new object[] { "170", "汽车制造业—36", "汽车整车制造—3610" });
            dt.Rows.Add(new object[] { "171", "汽车制造业—36", "改装汽车制造—3620" });
            dt.Rows.Add(new object[] { "172", "汽车制造业—36", "低速载货汽车制造—3630" });
            dt.Rows.Add(new object[] { "173", "汽车制造业—36", "电车制造—3640" });
            dt.Rows.Add(new object[] { "174", "汽车制造业—36", "汽车车身、挂车制造—3650" });
            dt.Rows.Add(new object[] { "175", "汽车制造业—36", "汽车零部件及配件制造—3660" });

            dt.Rows.Add(new object[] { "176", "铁路、船舶、航空航天和其他运输设备制造业—37", "铁路运输设备制造—3710" });
            dt.Rows.Add(new object[] { "177", "铁路、船舶、航空航天和其他运输设备制造业—37", "城市轨道交通设备制造—3720" });
            dt.Rows.Add(new object[] { "178", "铁路、船舶、航空航天和其他运输设备制造业—37", "船舶及相关装置制造—3730" });
            dt.Rows.Add(new object[] { "179", "铁路、船舶、航空航天和其他运输设备制造业—37", "航空、航天器及设备制造—3740" });
            dt.Rows.Add(new object[] { "180", "铁路、船舶、航空航天和其他运输设备制造业—37", "摩托车制造—3750" });
            dt.Rows.Add(new object[] { "181", "铁路、船舶、航空航天和其他运输设备制造业—37", "自行车制造—3760" });
            dt.Rows.Add(new object[] { "182", "铁路、船舶、航空航天和其他运输设备制造业—37", "非公路休闲车及零配件制造—3770" });
            dt.Rows.Add(new object[] { "183", "铁路、船舶、航空航天和其他运输设备制造业—37", "潜水救捞及其他未列明运输设备制造—3790" });

            dt.Rows.Add(new object[] { "184", "电气机械和器材制造业—38", "电机制造—3810" });
            dt.Rows.Add(new object[] { "185", "电气机械和器材制造业—38", "输配电及控制设备制造—3820" });
            dt.Rows.Add(new object[] { "186", "电气机械和器材制造业—38", "电线、电缆、光缆及电工器材制造—3830" });
            dt.Rows.Add(new object[] { "187", "电气机械和器材制造业—38", "电池制造—3840" });
            dt.Rows.Add(new object[] { "188", "电气机械和器材制造业—38", "家用电力器具制造—3850" });
            dt.Rows.Add(new object[] { "189", "电气机械和器材制造业—38", "非电力家用器具制造—3860" });
            dt.Rows.Add(new object[] { "190", "电气机械和器材制造业—38", "照明器具制造—3870" });
            dt.Rows.Add(new object[] { "191", "电气机械和器材制造业—38", "其他电气机械及器材制造—3890" });

            dt.Rows.Add(new object[] { "192", "计算机、通信和其他电子设备制造业—39", "计算机制造—3910" });
            dt.Rows.Add(new object[] { "193", "计算机、通信和其他电子设备制造业—39", "通信设备制造—3920" });
            dt.Rows.Add(new object[] { "194", "计算机、通信和其他电子设备制造业—39", "广播电视设备制造—3930" });
            dt.Rows.Add(new object[] { "195", "计算机、通信和其他电子设备制造业—39", "雷达及配套设备制造—3940" });
            dt.Rows.Add(new object[] { "196", "计算机、通信和其他电子设备制造业—39", "视听设备制造—3950" });
            dt.Rows.Add(new object[] { "197", "计算机、通信和其他电子设备制造业—39", "电子器件制造—3960" });
            dt.Rows.Add(new object[] { "198", "计算机、通信和其他电子设备制造业—39", "电子元件制造—3970" });
            dt.Rows.Add(new object[] { "199", "计算机、通信和其他电子设备制造业—39", "其他电子设备制造—3990" });

            dt.Rows.Add(new object[] { "200", "仪器仪表制造业—40", "通用仪器仪表制造—4010" });
            dt.Rows.Add(new object[] { "201", "仪器仪表制造业—40", "专用仪器仪表制造—4020" });
            dt.Rows.Add(new object[] { "202", "仪器仪表制造业—40", "钟表与计时仪器制造—4030" });
            dt.Rows.Add(new object[] { "203", "仪器仪表制造业—40", "光学仪器及眼镜制造—4040" });
            dt.Rows.Add(new object[] { "204", "仪器仪表制造业—40", "其他仪器仪表制造业—4090" });

            dt.Rows.Add(new object[] { "205", "其他制造业—41", "日用杂品制造—4110" });
            dt.Rows.Add(new object[] { "206", "其他制造业—41", "煤制品制造—4120" });
            dt.Rows.Add(new object[] { "207", "其他制造业—41", "核辐射加工—4130" });
            dt.Rows.Add(new object[] { "208", "其他制造业—41", "其他未列明制造业—4190" });

            dt.Rows.Add(new object[] { "209", "废弃资源综合利用业—42", "金属废料和碎屑加工处理—4210" });
            dt.Rows.Add(new object[] { "210", "废弃资源综合利用业—42", "非金属废料和碎屑加工处理—4220" });

            dt.Rows.Add(new object[] { "211", "金属制品、机械和设备修理业—43", "金属制品修理—4310" });
            dt.Rows.Add(new object[] { "212", "金属制品、机械和设备修理业—43", "通用设备修理—4320" });
            dt.Rows.Add(new object[] { "213", "金属制品、机械和设备修理业—43", "专用设备修理—4330" });
            dt.Rows.Add(new object[] { "214", "金属制品、机械和设备修理业—43", "铁路、船舶、航空航天等运输设备修理—4340" });
            dt.Rows.Add(new object[] { "215", "金属制品、机械和设备修理业—43", "电气设备修理—4350" });
            dt.Rows.Add(new object[] { "216", "金属制品、机械和设备修理业—43", "仪器仪表修理—4360" });
            dt.Rows.Add(new object[] { "", "金属制品、机械和设备修理业—43", "其他机械和设备修理业—4390" });

            dt.Rows.Add(new object[] { "218", "电力、热力生产和供应业—44", "电力生产—4410" });
            dt.Rows.Add(new object[] { "219", "电力、热力生产和供应业—44", "电力供应—4420" });
            dt.Rows.Add(new object[] { "220", "电力、热力生产和供应业—44", "热力生产和供应—4430" });

            // Same single-row pattern as 1200: the middle code 4500 is the major code 45 followed
            // by 00.
            dt.Rows.Add(new object[] { "221", "燃气生产和供应业—45", "燃气生产和供应业—4500" });

            dt.Rows.Add(new object[] { "222", "水的生产和供应业—46", "自来水生产和供应—4610" });
            dt.Rows.Add(new object[] { "223", "水的生产和供应业—46", "污水处理及其再生利用—4620" });
            dt.Rows.Add(new object[] { "224", "水的生产和供应业—46", "其他水的处理、利用与分配—4690" });

            dt.Rows.Add(new object[] { "225", "房屋建筑业—47", "房屋建筑业—4700" });

            dt.Rows.Add(new object[] { "226", "土木工程建筑业—48", "铁路、道路、隧道和桥梁工程建筑—4810" });
            dt.Rows.Add(new object[] { "227", "土木工程建筑业—48", "水利和内河港口工程建筑—4820" });
            dt.Rows.Add(new object[] { "228", "土木工程建筑业—48", "海洋工程建筑—4830" });
            dt.Rows.Add(new object[] { "229", "土木工程建筑业—48", "工矿工程建筑—4840" });
            dt.Rows.Add(new object[] { "230", "土木工程建筑业—48", "架线和管道工程建筑—4850" });
            dt.Rows.Add(new object[] { "231", "土木工程建筑业—48", "其他土木工程建筑—4890" });

            dt.Rows.Add(new object[] { "232", "建筑安装业—49", "电气安装—4910" });
            dt.Rows.Add(new object[] { "233", "建筑安装业—49", "管道和设备安装—4920" });
            dt.Rows.Add(new object[] { "234", "建筑安装业—49", "其他建筑安装业—4990" });

            dt.Rows.Add(new object[] { "235", "建筑装饰和其他建筑业—50", "建筑装饰业—5010" });
            dt.Rows.Add(new object[] { "236", "建筑装饰和其他建筑业—50", "工程准备活动—5020" });
            dt.Rows.Add(new object[] { "237", "建筑装饰和其他建筑业—50", "提供施工设备服务—5030" });
            dt.Rows.Add(new object[] { "238", "建筑装饰和其他建筑业—50", "其他未列明建筑业—5090" });

            dt.Rows.Add(new object[] { "239", "批发业—51", "农、林、牧产品批发—5110" });
            dt.Rows.Add(new object[] { "240", "批发业—51", "食品、饮料及烟草制品批发—5120" });
            dt.Rows.Add(new object[] { "241", "批发业—51", "纺织、服装及家庭用品批发—5130" });
            dt.Rows.Add(new object[] { "242", "批发业—51", "文化、体育用品及器材批发—5140" });
            dt.Rows.Add(new object[] { "243", "批发业—51", "医药及医疗器材批发—5150" });
            dt.Rows.Add(new object[] { "244", "批发业—51", "矿产品、建材及化工产品批发—5160" });
            dt.Rows.Add(new object[] { "245", "批发业—51", "机械设备、五金产品及电子产品批发—5170" });
            dt.Rows.Add(new object[] { "246", "批发业—51", "贸易经纪与代理—5180" });
            dt.Rows.Add(new object[] { "247", "批发业—51", "其他批发业—5190" });

            dt.Rows.Add(new object[] { "248", "零售业—52", "综合零售—5210" });
            dt.Rows.Add(new object[] { "249", "零售业—52", "食品、饮料及烟草制品专门零售—5220" });
            dt.Rows.Add(new object[] { "250", "零售业—52", "纺织、服装及日用品专门零售—5230" });
            dt.Rows.Add(new object[] { "251", "零售业—52", "文化、体育用品及器材专门零售—5240" });
            dt.Rows.Add(new object[] { "252", "零售业—52", "医药及医疗器材专门零售—5250" });
            dt.Rows.Add(new object[] { "253", "零售业—52", "汽车、摩托车、燃料及零配件专门零售—5260" });
            dt.Rows.Add(new object[] { "254", "零售业—52", "家用电器及电子产品专门零售—5270" });
            dt.Rows.Add(new object[] { "255", "零售业—52", "五金、家具及室内装饰材料专门零售—5280" });
            dt.Rows.Add(new object[] { "256", "零售业—52", "货摊、无店铺及其他零售业—5290" });

            dt.Rows.Add(new object[] { "257", "铁路运输业—53", "铁路旅客运输—5310" });
            dt.Rows.Add(new object[] { "258", "铁路运输业—53", "铁路货物运输—5320" });
            dt.Rows.Add(new object[] { "259", "铁路运输业—53", "铁路运输辅助活动—5330" });

            dt.Rows.Add(new object[] { "260", "道路运输业—54", "城市公共交通运输—5410" });
            dt.Rows.Add(new object[] { "261", "道路运输业—54", "公路旅客运输—5420" });
            dt.Rows.Add(new object[] { "262", "道路运输业—54", "道路货物运输—5430" });
            dt.Rows.Add(new object[] { "263", "道路运输业—54", "道路运输辅助活动—5440" });

            dt.Rows.Add(new object[] { "264", "水上运输业—55", "水上旅客运输—5510" });
            dt.Rows.Add(new object[] { "265", "水上运输业—55", "水上货物运输—5520" });
            dt.Rows.Add(new object[] { "266", "水上运输业—55", "水上运输辅助活动—5530" });

            dt.Rows.Add(new object[] { "267", "航空运输业—56", "航空客货运输—5610" });
            dt.Rows.Add(new object[] { "268", "航空运输业—56", "通用航空服务—5620" });
            dt.Rows.Add(new object[] { "269", "航空运输业—56", "航空运输辅助活动—5630" });

            // Another single-row group, coded 5700 under major 57. Matching in IsOrNotExist needs
            // the whole text "管道运输业—5700", not the name alone.
            dt.Rows.Add(new object[] { "270", "管道运输业—57", "管道运输业—5700" });

            dt.Rows.Add(new object[] { "271", "装卸搬运和运输代理业—58", "装卸搬运—5810" });
            dt.Rows.Add(new object[] { "272", "装卸搬运和运输代理业—58", "运输代理业—5820" });

            dt.Rows.Add(new object[] { "273", "仓储业—59", "谷物、棉花等农产品仓储—5910" });
            dt.Rows.Add(new object[] { "274", "仓储业—59", "其他仓储业—5990" });

            dt.Rows.Add(new object[] { "275", "邮政业—60", "邮政基本服务—6010" });
            dt.Rows.Add(new object[] { "276", "邮政业—60", "快递服务—6020" });

            dt.Rows.Add(new object[] { "277", "住宿业—61", "旅游饭店—6110" });
            dt.Rows.Add(new object[] { "278", "住宿业—61", "一般旅馆—6120" });
            dt.Rows.Add(new object[] { "279", "住宿业—61", "其他住宿业—6190" });

            dt.Rows.Add(new object[] { "280", "餐饮业—62", "正餐服务—6210" });
            dt.Rows.Add(new object[] { "281", "餐饮业—62", "快餐服务—6220" });
            dt.Rows.Add(new object[] { "282", "餐饮业—62", "饮料及冷饮服务—6230" });
            dt.Rows.Add(new object[] { "283", "餐饮业—62", "其他餐饮业—6290" });

            dt.Rows.Add(new object[] { "284", "电信、广播电视和卫星传输服务—63", "电信—6310" });
            dt.Rows.Add(new object[] { "285", "电信、广播电视和卫星传输服务—63", "广播电视传输服务—6320" });
            dt.Rows.Add(new object[] { "286", "电信、广播电视和卫星传输服务—63", "卫星传输服务—6330" });

            dt.Rows.Add(new object[] { "287", "互联网和相关服务—64", "互联网接入及相关服务—6410" });
            dt.Rows.Add(new object[] { "288", "互联网和相关服务—64", "互联网信息服务—6420" });
            dt.Rows.Add(new object[] { "289", "互联网和相关服务—64", "其他互联网服务—6490" });

            dt.Rows.Add(new object[] { "290", "软件和信息技术服务业—65", "软件开发—6510" });
            dt.Rows.Add(new object[] { "291", "软件和信息技术服务业—65", "信息系统集成服务—6520" });
            dt.Rows.Add(new object[] { "292", "软件和信息技术服务业—65", "信息技术咨询服务—6530" });
            dt.Rows.Add(new object[] { "293", "软件和信息技术服务业—65", "数据处理和存储服务—6540" });
            dt.Rows.Add(new object[] { "294", "软件和信息技术服务业—65", "集成电路设计—6550" });
            dt.Rows.Add(new object[] { "295", "软件和信息技术服务业—65", "其他信息技术服务业—6590" });

            dt.Rows.Add(new object[] { "296", "货币金融服务—66", "中央银行服务—6610" });
            dt.Rows.Add(new object[] { "297", "货币金融服务—66", "货币银行服务—6620" });
            dt.Rows.Add(new object[] { "298", "货币金融服务—66", "非货币银行服务—6630" });
            dt.Rows.Add(new object[] { "299", "货币金融服务—66", "银行监管服务—6640" });

            dt.Rows.Add(new object[] { "300", "资本市场服务—67", "证券市场服务—6710" });
            dt.Rows.Add(new object[] { "301", "资本市场服务—67", "期货市场服务—6720" });
            dt.Rows.Add(new object[] { "302", "资本市场服务—67", "证券期货监管服务—6730" });
            dt.Rows.Add(new object[] { "303", "资本市场服务—67", "资本投资服务—6740" });
            dt.Rows.Add(new object[] { "304", "资本市场服务—67", "其他资本市场服务—6790" });

            dt.Rows.Add(new object[] { "305", "保险业—68", "人身保险—6810" });
            dt.Rows.Add(new object[] { "306", "保险业—68", "财产保险—6820" });
            dt.Rows.Add(new object[] { "307", "保险业—68", "再保险—6830" });
            dt.Rows.Add(new object[] { "308", "保险业—68", "养老金—6840" });
            dt.Rows.Add(new object[] { "309", "保险业—68", "保险经纪与代理服务—6850" });
            dt.Rows.Add(new object[] { "310", "保险业—68", "保险监管服务—6860" });
            dt.Rows.Add(new object[] { "311", "保险业—68", "其他保险活动—6890" });

            dt.Rows.Add(new object[] { "312", "其他金融业—69", "金融信托与管理服务—6910" });
            dt.Rows.Add(new object[] { "313", "其他金融业—69", "控股公司服务—6920" });
            dt.Rows.Add(new object[] { "314", "其他金融业—69", "非金融机构支付服务—6930" });
            dt.Rows.Add(new object[] { "315", "其他金融业—69", "金融信息服务—6940" });
            dt.Rows.Add(new object[] { "316", "其他金融业—69", "其他未列明金融业—6990" });

            dt.Rows.Add(new object[] { "317", "房地产业—70", "房地产开发经营—7010" });
            dt.Rows.Add(new object[] { "318", "房地产业—70", "物业管理—7020" });
            dt.Rows.Add(new object[] { "319", "房地产业—70", "房地产中介服务—7030" });
            dt.Rows.Add(new object[] { "320", "房地产业—70", "自有房地产经营活动—7040" });
            dt.Rows.Add(new object[] { "321", "房地产业—70", "其他房地产业—7090" });

            dt.Rows.Add(new object[] { "322", "租赁业—71", "机械设备租赁—7110" });
            dt.Rows.Add(new object[] { "323", "租赁业—71", "文化及日用品出租—7120" });

            dt.Rows.Add(new object[] { "324", "商务服务业—72", "企业管理服务—7210" });
            dt.Rows.Add(new object[] { "325", "商务服务业—72", "法律服务—7220" });
            dt.Rows.Add(new object[] { "326", "商务服务业—72", "咨询与调查—7230" });
            dt.Rows.Add(new object[] { "327", "商务服务业—72", "广告业—7240" });
            dt.Rows.Add(new object[] { "328", "商务服务业—72", "知识产权服务—7250" });
            dt.Rows.Add(new object[] { "329", "商务服务业—72", "人力资源服务—7260" });
            dt.Rows.Add(new object[] { "330", "商务服务业—72", "旅行社及相关服务—7270" });
            dt.Rows.Add(new object[] { "331", "商务服务业—72", "安全保护服务—7280" });
            dt.Rows.Add(new object[] { "332", "商务服务业—72", "其他商务服务业—7290" });

            dt.Rows.Add(new object[] { "333", "研究和试验发展—73", "自然科学研究和试验发展—7310" });
            dt.Rows.Add(new object[] { "334", "研究和试验发展—73", "工程和技术研究和试验发展—7320" });
            dt.Rows.Add(new object[] { "335", "研究和试验发展—73", "农业科学研究和试验发展—7330" });
            dt.Rows.Add(new object[] { "336", "研究和试验发展—73", "医学研究和试验发展—7340" });
            dt.Rows.Add(new object[] { "337", "研究和试验发展—73", "社会人文科学研究—7350" });

            dt.Rows.Add(new object[] { "338", "专业技术服务业—74", "气象服务—7410" });
            dt.Rows.Add(new object[] { "339", "专业技术服务业—74", "地震服务—7420" });
            dt.Rows.Add(new object[] { "340", "专业技术服务业—74", "海洋服务—7430" });
            dt.Rows.Add(new object[] { "341", "专业技术服务业—74", "测绘服务—7440" });
            dt.Rows.Add(new object[] { "342", "专业技术服务业—74", "质检技术服务—7450" });
            dt.Rows.Add(new object[] { "343", "专业技术服务业—74", "环境与生态监测—7460" });
            dt.Rows.Add(new object[] { "344", "专业技术服务业—74", "地质勘查—7470" });
            dt.Rows.Add(new object[] { "345", "专业技术服务业—74", "工程技术—7480" });
            dt.Rows.Add(new object[] { "346", "专业技术服务业—74", "其他专业技术服务业—7490" });

            dt.Rows.Add(new object[] { "347", "科技推广和应用服务业—75", "技术推广服务—7510" });
            dt.Rows.Add(new object[] { "348", "科技推广和应用服务业—75", "科技中介服务—7520" });
            dt.Rows.Add(new object[] { "349", "科技推广和应用服务业—75", "其他科技推广和应用服务业—7590" });

            dt.Rows.Add(new object[] { "350", "水利管理业—76", "防洪除涝设施管理—7610" });
            dt.Rows.Add(new object[] { "351", "水利管理业—76", "水资源管理—7620" });
            dt.Rows.Add(new object[] { "352", "水利管理业—76", "天然水收集与分配—7630" });
            dt.Rows.Add(new object[] { "353", "水利管理业—76", "水文服务—7640" });
            dt.Rows.Add(new object[] { "354", "水利管理业—76", "其他水利管理业—7690" });

            dt.Rows.Add(new object[] { "355", "生态保护和环境治理业—77", "生态保护—7710" });
            dt.Rows.Add(new object[] { "356", "生态保护和环境治理业—77", "环境治理业—7720" });

            dt.Rows.Add(new object[] { "357", "公共设施管理业—78", "市政设施管理—7810" });
            dt.Rows.Add(new object[] { "358", "公共设施管理业—78", "环境卫生管理—7820" });
            dt.Rows.Add(new object[] { "359", "公共设施管理业—78", "城乡市容管理—7830" });
            dt.Rows.Add(new object[] { "360", "公共设施管理业—78", "绿化管理—7840" });
            dt.Rows.Add(new object[] { "361", "公共设施管理业—78", "公园和游览景区管理—7850" });

            dt.Rows.Add(new object[] { "362", "居民服务业—79", "家庭服务—7910" });
            dt.Rows.Add(new object[] { "363", "居民服务业—79", "托儿所服务—7920" });
            dt.Rows.Add(new object[] { "364", "居民服务业—79", "洗染服务—7930" });
            dt.Rows.Add(new object[] { "365", "居民服务业—79", "理发及美容服务—7940" });
            dt.Rows.Add(new object[] { "366", "居民服务业—79", "洗浴服务—7950" });
            dt.Rows.Add(new object[] { "367", "居民服务业—79", "保健服务—7960" });
            dt.Rows.Add(new object[] { "368", "居民服务业—79", "婚姻服务—7970" });
            dt.Rows.Add(new object[] { "369", "居民服务业—79", "殡葬服务—7980" });
            dt.Rows.Add(new object[] { "370", "居民服务业—79", "其他居民服务业—7990" });

            dt.Rows.Add(new object[] { "371", "机动车、电子产品和日用产品修理业—80", "汽车、摩托车修理与维护—8010" });
            dt.Rows.Add(new object[] { "372", "机动车、电子产品和日用产品修理业—80", "计算机和办公设备维修—8020" });
            dt.Rows.Add(new object[] { "373", "机动车、电子产品和日用产品修理业—80", "家用电器修理—8030" });
            dt.Rows.Add(new object[] { "374", "机动车、电子产品和日用产品修理业—80", "其他日用产品修理业—8090" });

            dt.Rows.Add(new object[] { "375", "其他服务业—81", "清洁服务—8110" });
            dt.Rows.Add(new object[] { "376", "其他服务业—81", "其他未列明服务业—8190" });

            dt.Rows.Add(new object[] { "377", "教育—82", "学前教育—8210" });
            dt.Rows.Add(new object[] { "378", "教育—82", "初等教育—8220" });
            dt.Rows.Add(new object[] { "379", "教育—82", "中等教育—8230" });
            dt.Rows.Add(new object[] { "380", "教育—82", "高等教育—8240" });
            dt.Rows.Add(new object[] { "381", "教育—82", "特殊教育—8250" });
            dt.Rows.Add(new object[] { "382", "教育—82", "技能培训、教育辅助及其他教育—8290" });

            dt.Rows.Add(new object[] { "383", "卫生—83", "医院—8310" });
            dt.Rows.Add(new object[] { "384", "卫生—83", "社区医疗与卫生院—8320" });
            // The brackets in these names are full-width characters. A value typed with ASCII
            // parentheses would not equal this text, so IsOrNotExist would report it as missing.
            dt.Rows.Add(new object[] { "385", "卫生—83", "门诊部（所）—8330" });
            dt.Rows.Add(new object[] { "386", "卫生—83", "计划生育技术服务活动—8340" });
            dt.Rows.Add(new object[] { "387", "卫生—83", "妇幼保健院（所、站）—8350" });
            dt.Rows.Add(new object[] { "388", "卫生—83", "专科疾病防治院（所、站）—8360" });
            dt.Rows.Add(new object[] { "389", "卫生—83", "疾病预防控制中心—8370" });
            dt.Rows.Add(new object[] { "390", "卫生—83", "其他卫生活动—8390" });

            dt.Rows.Add(new object[] { "391", "社会工作—84", "提供住宿社会工作—8410" });
            dt.Rows.Add(new object[] { "392", "社会工作—84", "不提供住宿社会工作—8420" });

            dt.Rows.Add(new object[] { "393", "新闻和出版业—85", "新闻业—8510" });
            dt.Rows.Add(new object[] { "394", "新闻和出版业—85", "出版业—8520" });

            dt.Rows.Add(new object[] { "395", "广播、电视、电影和影视录音制作业—86", "广播—8610" });
            dt.Rows.Add(new object[] { "396", "广播、电视、电影和影视录音制作业—86", "电视—8620" });
            dt.Rows.Add(new object[] { "397", "广播、电视、电影和影视录音制作业—86", "电影和影视节目制作—8630" });
            dt.Rows.Add(new object[] { "398", "广播、电视、电影和影视录音制作业—86", "电影和影视节目发行—8640" });
            dt.Rows.Add(new object[] { "399", "广播、电视、电影和影视录音制作业—86", "电影放映—8650" });
            dt.Rows.Add(new object[] { "400", "广播、电视、电影和影视录音制作业—86", "录音制作—8660" });

            dt.Rows.Add(new object[] { "401", "文化艺术业—87", "文艺创作与表演—8710" });
            dt.Rows.Add(new object[] { "402", "文化艺术业—87", "艺术表演场馆—8720" });
            dt.Rows.Add(new object[] { "403", "文化艺术业—87", "图书馆与档案馆—8730" });
            dt.Rows.Add(new object[] { "404", "文化艺术业—87", "文物及非物质文化遗产保护—8740" });
            dt.Rows.Add(new object[] { "405", "文化艺术业—87", "博物馆—8750" });
            dt.Rows.Add(new object[] { "406", "文化艺术业—87", "烈士陵园、纪念馆—8760" });
            dt.Rows.Add(new object[] { "407", "文化艺术业—87", "群众文化活动—8770" });
            dt.Rows.Add(new object[] { "408", "文化艺术业—87", "其他文化艺术业—8790" });

            dt.Rows.Add(new object[] { "409", "体育—88", "体育组织—8810" });
            dt.Rows.Add(new object[] { "410", "体育—88", "体育场馆—8820" });
            dt.Rows.Add(new object[] { "411", "体育—88", "休闲健身活动—8830" });
            dt.Rows.Add(new object[] { "412", "体育—88", "其他体育—8890" });

            dt.Rows.Add(new object[] { "413", "娱乐业—89", "室内娱乐活动—8910" });
            dt.Rows.Add(new object[] { "414", "娱乐业—89", "游乐园—8920" });
            dt.Rows.Add(new object[] { "415", "娱乐业—89", "彩票活动—8930" });
            dt.Rows.Add(new object[] { "416", "娱乐业—89", "文化、娱乐、体育经纪代理—8940" });
            dt.Rows.Add(new object[] { "417", "娱乐业—89", "其他娱乐业—8990" });

            // A single-row group again, 9000 under 90, so the major and middle columns carry the
            // same name and differ only in their codes.
            dt.Rows.Add(new object[] { "418", "中国共产党机关—90", "中国共产党机关—9000" });

            dt.Rows.Add(new object[] { "419", "国家机构—91", "国家权力机构—9110" });
            dt.Rows.Add(new object[] { "420", "国家机构—91", "国家行政机构—9120" });
            dt.Rows.Add(new object[] { "421", "国家机构—91", "人民法院和人民检察院—9130" });
            dt.Rows.Add(new object[] { "422", "国家机构—91", "其他国家机构—9190" });

            dt.Rows.Add(new object[] { "423", "人民政协、民主党派—92", "人民政协—9210" });
            dt.Rows.Add(new object[] { "424", "人民政协、民主党派—92", "民主党派—9220" });

            dt.Rows.Add(new object[] { "425", "社会保障—93", "社会保障—9300" });

            dt.Rows.Add(new object[] { "426", "群众团体、社会团体和其他成员组织—94", "群众团体—9410" });
            dt.Rows.Add(new object[] { "427", "群众团体、社会团体和其他成员组织—94", "社会团体—9420" });
            dt.Rows.Add(new object[] { "428", "群众团体、社会团体和其他成员组织—94", "基金会—9430" });
            dt.Rows.Add(new object[] { "429", "群众团体、社会团体和其他成员组织—94", "宗教组织—9440" });

            dt.Rows.Add(new object[] { "430", "基层群众自治组织—95", "社区自治组织—9510" });
            dt.Rows.Add(new object[] { "431", "基层群众自治组织—95", "村民自治组织—9520" });

            // This is the last row added. The major column is plain repeated text with no key
            // linking the rows of a group, so a new entry must spell its group's major text
            // exactly like its neighbours or it will form a separate group.
            dt.Rows.Add(new object[] { "432", "国际组织—96", "国际组织—9600" });
            #endregion

            // The table is returned without a primary key or constraints. Duplicate values in any
            // column are accepted, and lookups by ID or code must scan the rows.
            return dt;
        }

        /// <summary>
        /// Returns whether str equals the complete middle-class text of some row, name and code
        /// together. For example "水果种植—0150" is found, but "0150" alone or "水果种植" alone is not. The
        /// comparison is string.Equals, so it is exact, ordinal and sensitive to whitespace and to
        /// the em dash character. str must not be null, because Equals is called on it once the
        /// first row is reached.
        /// </summary>
        public static bool IsOrNotExist(string str)
        {
            // The whole category table is rebuilt on each call. Validating many values in a loop
            // therefore repeats the build for every value.
            DataTable dt = CreateDataTable();
            bool IsExist = false;
            // A linear scan over the rows in insertion order, stopping at the first hit.
            foreach (DataRow dr in dt.Rows)
            {
                //行业代码一致
                if (str.Equals(dr[2].ToString()))
                {
                    // The first match settles the answer. A second row with the same middle text
                    // would not change the result, so the break only saves work.
                    IsExist = true;
                    break;
                 }
            }
            // Stays false when no row matches. This includes the empty string, because no
            // middle-class entry in the table is empty.
            return IsExist;
        }



        /// <summary>
        /// Scans a report 301/302 grid and returns two lists of 1-based row numbers, each joined
        /// with commas. NumStr1 holds rows where some but not all data cells are filled, and
        /// NumStr2 holds rows where no data cell is filled. Column 0 is never scored, so a grid of
        /// N columns has N-1 data cells per row, and fully filled rows appear in neither list. Both
        /// outputs are "" when no row qualifies for them.
        /// </summary>
        public static void DataGridView301and302(out string NumStr1,out string NumStr2,DataGridView dgv)
        {
            #region 校验报表301&302
            // stb gathers the partly filled row numbers and stb2 the blank ones. Each number is
            // followed by a comma, and the trailing comma is cut off at the end.
            StringBuilder stb = new StringBuilder();
            StringBuilder stb2 = new StringBuilder();
            // Out parameters must be assigned on every path. Starting both at "" means a grid
            // whose rows are all complete, or that has no rows, returns empty strings rather than
            // null.
            NumStr1 = "";
            NumStr2 = "";
            // Rows are walked in display index order, and i + 1 turns the zero-based index into
            // the row number a user sees. A grid with no rows leaves both builders empty.
            for (int i = 0; i < dgv.RowCount; i++)
            {
                // value counts the filled data cells in the current row. It is reset for each row,
                // so one row's count never leaks into the next.
                int value = 0;
                // Starts at 1 so the first column is skipped. Each cell's Value goes through
                // Convert.ToString, which turns a null object into "", so an untouched cell scores
                // 0 in IsOrNotNull301and302.
                for (int j = 1; j < dgv.ColumnCount; j++)
                    value = value + IsOrNotNull301and302(Convert.ToString(dgv.Rows[i].Cells[j].Value));

                //若有单元格中有值，则加入到“有必填未填列表”
                if (value > 0 && value < dgv.ColumnCount - 1)
                    stb.Append((i + 1).ToString() + ",");

                //若都没有值，则加入到“没填值的行”
                if (value == 0)
                    stb2.Append((i + 1).ToString() + ",");
            }

            // Cuts the trailing comma: "2,5," becomes "2,5", because Substring stops at the last
            // comma. Worked example with 4 columns, so 3 data cells: row 1 with all 3 filled
            // scores 3 and is listed nowhere, row 2 with 1 filled gives 0 < 1 < 3 and goes to
            // NumStr1, and row 3 with none goes to NumStr2. The results are "2" and "3".
            if (stb.ToString() != "")
                NumStr1 = stb.ToString().Substring(0, stb.ToString().LastIndexOf(","));
            // Same trimming for blank rows. With ColumnCount 1 the inner loop never runs, so every
            // row scores 0 and lands here. With ColumnCount 2 a row scores only 0 or 1, so NumStr1
            // can never be filled.
            if ((stb2.ToString() != ""))
                NumStr2 = stb2.ToString().Substring(0, stb2.ToString().LastIndexOf(","));
            #endregion
        }


        /// <summary>
        /// 判断301、302表是否必填
        /// </summary>
        public static int IsOrNotNull301and302(string value)
        {
            // Returns 1 for a cell treated as filled and 0 for an empty one, so adding the results
            // over a row counts its filled cells. Empty means null, all whitespace, or exactly "0"
            // or "0.00%". Zeros written any other way, such as "0.0", " 0" or "0%", count as
            // filled.
            int reInt = 1;
            // The null test comes first, and || stops evaluating once it is true, so Trim is never
            // reached on a null value. The "0" and "0.00%" tests compare the untrimmed text.
            if (value == null || value.ToString().Trim().Equals("") || value == "0" || value== "0.00%")
                reInt = 0;

            // Only 0 or 1 is ever returned, which keeps a row's total between 0 and its number of
            // data cells in DataGridView301and302.
            return reInt;
        }


        /// <summary>
        /// Judges a year by its text alone: the string must parse as a decimal, be exactly four
        /// characters long and begin with "20". For example "2024" passes, while "1999", "202" and
        /// "20245" fail.
        /// </summary>
        public static bool IsDate(string dateStr)
        {
            // The parsed number is not used afterwards. Only whether the parse succeeds matters.
            decimal num;
            // decimal.TryParse returns false for null or empty input. Such input leaves here
            // before dateStr.Length is read, which would throw on null. Parsing follows the
            // current culture's number format.
            if (!decimal.TryParse(dateStr, out num))
            {
                return false;
            }
            // Length counts raw characters, so signs, separators or surrounding spaces count
            // toward the four and push a longer string out.
            if (dateStr.Length != 4)
            {
                return false;
            }
            // For input of four digits, this prefix keeps the value between 2000 and 2099. "2100"
            // or "1900" return false here.
            if (dateStr.Substring(0, 2) != "20")
            {
                return false;
            }
            // Reached only after all three checks pass, so true always means a four-character,
            // "20"-prefixed string that decimal.TryParse accepts.
            return true;
        }
    }


}
