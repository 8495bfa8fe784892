/*
 * Builds a team's statistics-page address from the name used in the standings by joining a base
 * site, "/teams/" and a fixed path segment. The base is read from NBA_SITE on every call, so
 * setting the variable between requests sends the next request to another server.
 */
using System;
using System.Collections.Generic;

namespace NationalBasketballAssociationTools.Tools
{
    public class TeamsURL
    {
        /// <summary>
        /// 网站根地址：环境变量 NBA_SITE，未设置时为真实网站；每次组成地址时读取
        /// </summary>
        public static string Site
        {
            // Because the value is not cached, changing the environment variable takes effect on
            // the very next call.
            get { return Environment.GetEnvironmentVariable("NBA_SITE") ?? "https://nba.hupu.com"; }
        }

        // 排名表上的队名对应球队页的地址；76人的键为七十六人
        private static readonly Dictionary<string, string> Teams = new Dictionary<string, string>
        {
            { "凯尔特人", "celtics" }, { "篮网", "nets" }, { "尼克斯", "knicks" }, { "七十六人", "76ers" },
            { "猛龙", "raptors" }, { "公牛", "bulls" }, { "骑士", "cavaliers" }, { "活塞", "pistons" },
            { "步行者", "pacers" }, { "雄鹿", "bucks" }, { "老鹰", "hawks" }, { "黄蜂", "hornets" },
            { "热火", "heat" }, { "魔术", "magic" }, { "奇才", "wizards" }, { "掘金", "nuggets" },
            { "森林狼", "timberwolves" }, { "雷霆", "thunder" }, { "开拓者", "blazers" }, { "爵士", "jazz" },
            { "勇士", "warriors" }, { "快船", "clippers" }, { "湖人", "lakers" }, { "太阳", "suns" },
            { "国王", "kings" }, { "独行侠", "mavericks" }, { "火箭", "rockets" }, { "灰熊", "grizzlies" },
            { "鹈鹕", "pelicans" }, { "马刺", "spurs" }
        };

        /// <summary>
        /// 队名对应的球队统计页地址
        /// </summary>
        public static string TeamsKey(string teamsname)
        {
            // A name that is not a key throws KeyNotFoundException; 76人 as written in the
            // standings is not a key. For example, 湖人 gives Site + "/teams/lakers".
            return Site + "/teams/" + Teams[teamsname];
        }
    }
}
