/*
 * Builds the built-in list of speech prompts, each pairing a prompt name with the sentence to
 * speak.
 */
using GalileoTTSConfig.Models;
using System.Collections.Generic;

namespace GalileoTTSConfig.Resources
{
    public class DefaultAudios
    {
        /// <summary>
        /// Returns a new list on every call, so each call also yields new GUID indexes; an index
        /// kept from one call will not match any item in the list from another call.
        /// </summary>
        public static List<AudioItem> GetDefaultAudio()
        {
            // Every entry passes false for editable, setting the built-ins apart from items made
            // with the constructor default of true; the MD5 of each sentence is computed here as
            // the items are built.
            return new List<AudioItem>()
            {
                new AudioItem("迎宾提示", "欢迎光临", false),
                new AudioItem("开始充电提示", "开始充电", false),
                new AudioItem("充电完成提示", "充电完成", false),
                new AudioItem("停止充电提示", "停止充电", false),
                new AudioItem("开始创建地图提示", "开始创建地图", false),
                new AudioItem("开始导航提示", "开始导航", false),
                new AudioItem("开启迎宾模式提示", "开启迎宾模式", false),
                new AudioItem("关闭迎宾模式提示", "关闭迎宾模式", false),
                new AudioItem("返回厨房提示", "好的，我回去了，您慢用！", false),
                new AudioItem("遇障碍物提示", "请让开一下，谢谢！", false),
                new AudioItem("厨房放餐提示", "请在放好后点击目标", false),
                new AudioItem("低电量提示", "电池电量过低请及时充电", false),
                new AudioItem("到达提示", "您点的菜到了，取餐后触摸开关,我就会回去了", false),
                new AudioItem("触摸返回提示", "好的，我回去了", false),
                new AudioItem("返回提示", "我回去了", false),
                new AudioItem("闭环优化开始", "开始闭环优化，请先等待一会", false),
                new AudioItem("闭环优化完成", "闭环优化完成，你可以继续操作了", false),
                new AudioItem("暂停任务", "已经暂停任务", false),
                new AudioItem("继续任务", "继续任务", false),
                new AudioItem("取消任务", "取消任务", false),
                new AudioItem("返回厨房提示", "我回来了", false),
                new AudioItem("导航系统未初始化提示", "视觉尚未初始化，请遥控机器人到之前建立过地图的位置", false),
                new AudioItem("导航服务未开启提示", "导航服务尚未开启，请等待一会", false),
                new AudioItem("开始返回厨房提示", "正在返回厨房", false),
                new AudioItem("低电量提示", "电池电量过低请及时充电", false)
            };
        }
    }
}
