/*
 * Supplies the fixed table of languages a user can choose for speech, each as a short language
 * code paired with a display name written in Chinese. GetLangs builds the table and Lang is the
 * plain record it holds; nothing here reads settings or files, so every call gives the same
 * contents in the same order, only as new objects.
 */
using System.Collections.Generic;

namespace GalileoTTSConfig.Resources
{
    /// <summary>
    /// Only a static member is declared and the class holds no state, so callers reach GetLangs
    /// through the type name without creating an instance.
    /// </summary>
    public class Langs
    {
        /// <summary>
        /// Builds a new List on each call, so a caller can sort, filter or remove entries without
        /// affecting what the next caller gets. The order is the order written below, starting with
        /// four Chinese regional variants and then English, so a view that shows the list as is
        /// presents them in that order.
        /// </summary>
        public static List<Lang> GetLangs()
        {
            // Codes are mostly two-letter tags, with a few longer ones such as fur, tlh and hsb,
            // and regional forms written with a hyphen such as zh-cn; code identifies the
            // language, while name is only for display. Nothing here enforces unique codes, so a
            // lookup by code with FirstOrDefault returns the first matching entry in this order.
            return new List<Lang>()
            {
                new Lang(){ code="zh-cn", name="中文 (大陆)"},
                new Lang(){ code="zh-hk", name="中文 (香港)"},
                new Lang(){ code="zh-sg", name="中文 (新加坡)"},
                new Lang(){ code="zh-tw", name="中文 (台湾)"},
                new Lang(){ code="en", name="英语"},
                new Lang(){ code="it", name="意大利语"},
                new Lang(){ code="fr", name="法语"},
                new Lang(){ code="ja", name="日语"},
                new Lang(){ code="ru", name="俄语"},
                new Lang(){ code="ko", name="韩国语"},
                new Lang(){ code="ar", name="阿拉伯语"},
                new Lang(){ code="de", name="德语"},
                new Lang(){ code="el", name="希腊语"},
                new Lang(){ code="nl", name="荷兰语"},
                new Lang(){ code="fa", name="波斯语"},
                new Lang(){ code="he", name="希伯来语"},
                new Lang(){ code="hi", name="印地语"},
                new Lang(){ code="af", name="南非荷兰语"},
                new Lang(){ code="sq", name="阿尔巴尼亚语"},
                new Lang(){ code="hy", name="亚美尼亚语"},
                new Lang(){ code="az", name="阿塞拜疆语"},
                new Lang(){ code="eu", name="巴士克语"},
                new Lang(){ code="bg", name="保加利亚语"},
                new Lang(){ code="be", name="比利时语"},
                new Lang(){ code="bn", name="孟加拉语"},
                new Lang(){ code="bs", name="波斯尼亚语"},
                new Lang(){ code="br", name="布列塔尼语"},
                new Lang(){ code="my", name="缅甸语"},
                new Lang(){ code="ca", name="加泰隆语"},
                new Lang(){ code="ch", name="沙莫罗语"},
                new Lang(){ code="ce", name="车臣语"},
                new Lang(){ code="hr", name="克罗地亚语"},
                new Lang(){ code="cs", name="捷克语"},
                new Lang(){ code="da", name="丹麦语"},
                new Lang(){ code="eo", name="世界语"},
                new Lang(){ code="et", name="爱沙尼亚语"},
                new Lang(){ code="fo", name="法罗语"},
                new Lang(){ code="fj", name="斐济语"},
                new Lang(){ code="fi", name="芬兰语"},
                new Lang(){ code="fy", name="弗里西亚语"},
                new Lang(){ code="fur", name="弗留利语"},
                new Lang(){ code="gd", name="盖尔语"},
                new Lang(){ code="gl", name="加拉西亚人"},
                new Lang(){ code="af", name="南非荷兰语"},
                new Lang(){ code="ka", name="乔治亚语"},
                new Lang(){ code="ht", name="海地语"},
                new Lang(){ code="hu", name="匈牙利语"},
                new Lang(){ code="is", name="冰岛语"},
                new Lang(){ code="id", name="印度尼西亚语"},
                new Lang(){ code="iu", name="因纽特语"},
                new Lang(){ code="ga", name="爱尔兰语"},
                new Lang(){ code="kn", name="坎纳达语"},
                new Lang(){ code="ks", name="克什米尔语"},
                new Lang(){ code="kk", name="哈萨克语"},
                new Lang(){ code="km", name="高棉语"},
                new Lang(){ code="ky", name="吉尔吉斯语"},
                new Lang(){ code="tlh", name="克林贡语"},
                new Lang(){ code="la", name="拉丁语"},
                new Lang(){ code="lv", name="拉脱维亚语"},
                new Lang(){ code="lt", name="立陶宛语"},
                new Lang(){ code="lb", name="卢森堡语"},
                new Lang(){ code="mk", name="费洛马其顿语"},
                new Lang(){ code="ms", name="马来语"},
                new Lang(){ code="ml", name="马拉雅拉姆语"},
                new Lang(){ code="mt", name="马耳他语"},
                new Lang(){ code="mi", name="毛利语"},
                new Lang(){ code="mr", name="马拉地语"},
                new Lang(){ code="mo", name="莫尔达维亚语"},
                new Lang(){ code="nv", name="纳瓦霍语"},
                new Lang(){ code="ng", name="恩东加语"},
                new Lang(){ code="ne", name="尼泊尔语"},
                new Lang(){ code="no", name="挪威语"},
                new Lang(){ code="oc", name="奥西坦语"},
                new Lang(){ code="or", name="奥里亚语"},
                new Lang(){ code="om", name="奥罗莫语"},
                new Lang(){ code="pl", name="波兰语"},
                new Lang(){ code="pt", name="葡萄牙语"},
                new Lang(){ code="pa", name="旁遮普语"},
                new Lang(){ code="qu", name="克丘亚语"},
                new Lang(){ code="ro", name="罗马尼亚"},
                new Lang(){ code="sz", name="萨米语"},
                new Lang(){ code="sg", name="桑戈语"},
                new Lang(){ code="sa", name="梵文"},
                new Lang(){ code="sc", name="撒丁岛语"},
                new Lang(){ code="gd", name="苏格兰人盖尔语"},
                new Lang(){ code="sd", name="信德语"},
                new Lang(){ code="si", name="僧伽罗语"},
                new Lang(){ code="sr", name="塞尔维亚语"},
                new Lang(){ code="sk", name="斯洛伐克语"},
                new Lang(){ code="sl", name="斯洛文尼亚语"},
                new Lang(){ code="so", name="索马尼语"},
                new Lang(){ code="sb", name="索布安语"},
                new Lang(){ code="es", name="西班牙语"},
                new Lang(){ code="sx", name="赛夫丁语"},
                new Lang(){ code="sw", name="斯瓦希里语"},
                new Lang(){ code="sv", name="瑞典语"},
                new Lang(){ code="ta", name="泰米尔语"},
                new Lang(){ code="tt", name="鞑靼语"},
                new Lang(){ code="te", name="泰鲁加语"},
                new Lang(){ code="th", name="泰语"},
                new Lang(){ code="ts", name="特松加语"},
                new Lang(){ code="tn", name="茨瓦纳语"},
                new Lang(){ code="tr", name="土耳其语"},
                new Lang(){ code="tk", name="土库曼语"},
                new Lang(){ code="uk", name="乌克兰语"},
                new Lang(){ code="hsb", name="上索布族"},
                new Lang(){ code="ur", name="乌都语语"},
                new Lang(){ code="vi", name="越南语语"},
                new Lang(){ code="vo", name="沃拉普语"},
                new Lang(){ code="wa", name="瓦隆语"},
                new Lang(){ code="cy", name="威尔士语"},
                new Lang(){ code="xh", name="班图语"},
                new Lang(){ code="ji", name="伊迪什语"},
                new Lang(){ code="zu", name="祖鲁语"}
            };
        }
    }
    /// <summary>
    /// A plain data holder with public fields rather than properties, so it raises no change
    /// events, and anything that reflects over properties only, such as Type.GetProperties, will
    /// not see code or name.
    /// </summary>
    public class Lang
    {
        /// <summary>
        /// Short language tag, such as en or zh-cn, that identifies the language; it stays null
        /// until set, since the class has no constructor that fills it.
        /// </summary>
        public string code;
        /// <summary>
        /// Display text for the language; GetLangs fills it in Chinese, so for example the entry
        /// with code en carries the Chinese name for English.
        /// </summary>
        public string name;
    }
}
