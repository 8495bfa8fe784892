/*
 * Estimates a points figure for each of two teams from per-game statistics scraped off each team's
 * stats page, and separately names the team with the higher listed scoring average. Each public
 * method first rewrites "76人" to "七十六人" and resolves a page address through
 * Tools.TeamsURL.TeamsKey. It then fetches the HTML with Tools.GaoJiHttpTool.DoRequest_TB and cuts
 * numbers out of it with Tools.HTMLTools.Between. JiSuanYouShi and JiSuan run the same formula, in
 * which each side is docked by the other side's steals and fouls, and they differ only in the 0.95
 * factors JiSuanYouShi applies. Yucepan compares only the 场均得分 values. All three methods are
 * static and keep only locals, so they share no state and can be called in any order.
 */
using System;
using System.Collections.Generic;
using NationalBasketballAssociationTools.Model;

namespace NationalBasketballAssociationTools
{
    /// <summary>
    /// 计算公式
    /// </summary>
    public class JiSuanGongShi
    {
        /// <summary>
        /// 只做了命中率degg=2，三分=3，罚球=1，抢断2，犯规减0.25做为计算标准
        /// </summary>
        /// <param name="teamsnamez">访客队</param>
        /// <param name="teamsnamek">主队</param>
        /// <returns></returns>
        public static string JiSuanYouShi(string teamsnamez,string teamsnamek)
        {

            #region

            // Both names go through the same rewrite, so a caller may pass either "76人" or "七十六人",
            // and the rewritten name is what TeamsKey receives; any other name passes through
            // unchanged.
            if (teamsnamek == "76人")
            {
                teamsnamek="七十六人";
            }
            if (teamsnamez == "76人")
            {
                teamsnamez = "七十六人";
            }
            #endregion
                #region

                // The same empty dictionary instance is handed to both page requests below.
                Dictionary<string, string> d = new Dictionary<string, string>();
                string url = Tools.TeamsURL.TeamsKey(teamsnamez);
                // The whole page comes back as one string, and every statistic below is cut out of
                // it by text markers, so the parsing depends on the page keeping these exact
                // labels and tags.
                string VT = Tools.GaoJiHttpTool.DoRequest_TB(url, "", "http://nba.hupu.com/", "/stats/teams", "http://nba.hupu.com/", "UTF-8", d, "GET",
              "application/x-www-form-urlencoded", "gzip, deflate");
                // Every property is parsed with Convert.ToDecimal, so one value that is not a
                // number in the current culture throws and aborts the whole call. The first five
                // values sit inside bold or span tags, which are stripped before parsing. The rest
                // sit between a label ending in a full-width colon and a unit character such as 次,
                // % or 个.
                Team VisitorModel = new Team()
                {
                    //主队
                    Average = Convert.ToDecimal(Tools.HTMLTools.Between(VT, "场均得分", "</b>").Replace("</span>", "").Replace("<span class=\"b\">", "").Replace("<b>", "").Trim()),
                    AverageAssists = Convert.ToDecimal(Tools.HTMLTools.Between(VT, "场均助攻", "</b>").Replace("</span>", "").Replace("<span class=\"b\">", "").Replace("<b>", "").Trim()),
                    AverageRebounds = Convert.ToDecimal(Tools.HTMLTools.Between(VT, "场均篮板", "</b>").Replace("</span>", "").Replace("<span class=\"b\">", "").Replace("<b>", "").Trim()),
                    AverageScore = Convert.ToDecimal(Tools.HTMLTools.Between(VT, "场均失分", "</b>").Replace("</span>", "").Replace("<span class=\"b\">", "").Replace("<b>", "").Trim()),
                    AverageError = Convert.ToDecimal(Tools.HTMLTools.Between(VT, "场均失误", "</b>").Replace("</span>", "").Replace("<span class=\"b\">", "").Replace("<b>", "").Trim()),
                    AverageShot = Convert.ToDecimal(Tools.HTMLTools.Between(VT, "平均出手数：", "次")),
                    AverageHit = Convert.ToDecimal(Tools.HTMLTools.Between(VT, "平均命中率：", "%")),
                    AverageOf3Points = Convert.ToDecimal(Tools.HTMLTools.Between(VT, "平均3分出手数：", "次")),
                    Average3PointsHit = Convert.ToDecimal(Tools.HTMLTools.Between(VT, "平均3分命中率：", "%")),
                    AverageScoreOf3Points = Convert.ToDecimal(Tools.HTMLTools.Between(VT, "平均3分得分：", "分")),
                    AverageFreeThrow = Convert.ToDecimal(Tools.HTMLTools.Between(VT, "平均罚球出手数：", "次")),
                    AverageFreeThrowPercentage = Convert.ToDecimal(Tools.HTMLTools.Between(VT, "平均罚球命中率：", "%")),
                    AverageFreeThrows = Convert.ToDecimal(Tools.HTMLTools.Between(VT, "平均罚球命中次数：", "次")),
                    AverageDefensiveRebounds = Convert.ToDecimal(Tools.HTMLTools.Between(VT, "平均防守篮板：", "个")),
                    AverageOffensiveRebounds = Convert.ToDecimal(Tools.HTMLTools.Between(VT, "平均进攻篮板：", "个")),
                    AverageNumberOfRebounds = Convert.ToDecimal(Tools.HTMLTools.Between(VT, "平均篮板球数：", "个")),
                    AverageSteals = Convert.ToDecimal(Tools.HTMLTools.Between(VT, "平均抢断：", "次")),
                    AverageCap = Convert.ToDecimal(Tools.HTMLTools.Between(VT, "平均盖帽：", "次")),
                    AverageFoul = Convert.ToDecimal(Tools.HTMLTools.Between(VT, "平均犯规：", "次"))
                };
                // The score formula works from these eight locals rather than from the Team
                // object.
                decimal z_pjcsz = VisitorModel.AverageShot;//主队平均出手数
                // The text cut before % is a percent figure, so dividing by 100 turns, for
                // example, 45.5 into 0.455, which can then multiply an attempt count directly.
                decimal z_pjmzlz = VisitorModel.AverageHit/100;//主队平均命中率
                decimal z_pj3fcsz = VisitorModel.AverageOf3Points;//主队平均3分出手数
                decimal z_pj3fmzlz = VisitorModel.Average3PointsHit/100;//主队平均3分命中率
                decimal z_pjfqcsz = VisitorModel.AverageFreeThrow;//主队平均罚球出手数
                // This free-throw rate is used twice: once for made free throws, and again to
                // scale the foul deduction charged against this same side.
                decimal z_pjfqmczl = VisitorModel.AverageFreeThrowPercentage / 100;
                // This side's steals and fouls are not charged to this side; they are subtracted
                // from the other side's estimate in k_qd and k_cf.
                decimal z_pjqdn = VisitorModel.AverageSteals;//主队平均抢断
                decimal z_pjcfn = VisitorModel.AverageFoul;//主队平均犯规

                #endregion
                #region 客队算法
                // The second team goes through the identical fetch-and-parse path into HostModel,
                // with the k_ prefix marking its locals.
                string url2 = Tools.TeamsURL.TeamsKey(teamsnamek);
                string VT2 = Tools.GaoJiHttpTool.DoRequest_TB(url2, "", "http://nba.hupu.com/", "/stats/teams", "http://nba.hupu.com/", "UTF-8", d, "GET",
               "application/x-www-form-urlencoded", "gzip, deflate");
                // The labels and tag stripping here must stay in step with the VisitorModel
                // initializer, since both read the same page layout.
                Team HostModel = new Team()
                {
                    //客队
                    Average = Convert.ToDecimal(Tools.HTMLTools.Between(VT2, "场均得分", "</b>").Replace("</span>", "").Replace("<span class=\"b\">", "").Replace("<b>", "").Trim()),
                    AverageAssists = Convert.ToDecimal(Tools.HTMLTools.Between(VT2, "场均助攻", "</b>").Replace("</span>", "").Replace("<span class=\"b\">", "").Replace("<b>", "").Trim()),
                    AverageRebounds = Convert.ToDecimal(Tools.HTMLTools.Between(VT2, "场均篮板", "</b>").Replace("</span>", "").Replace("<span class=\"b\">", "").Replace("<b>", "").Trim()),
                    AverageScore = Convert.ToDecimal(Tools.HTMLTools.Between(VT2, "场均失分", "</b>").Replace("</span>", "").Replace("<span class=\"b\">", "").Replace("<b>", "").Trim()),
                    AverageError = Convert.ToDecimal(Tools.HTMLTools.Between(VT2, "场均失误", "</b>").Replace("</span>", "").Replace("<span class=\"b\">", "").Replace("<b>", "").Trim()),
                    AverageShot = Convert.ToDecimal(Tools.HTMLTools.Between(VT2, "平均出手数：", "次")),
                    AverageHit = Convert.ToDecimal(Tools.HTMLTools.Between(VT2, "平均命中率：", "%")),
                    AverageOf3Points = Convert.ToDecimal(Tools.HTMLTools.Between(VT2, "平均3分出手数：", "次")),
                    Average3PointsHit = Convert.ToDecimal(Tools.HTMLTools.Between(VT2, "平均3分命中率：", "%")),
                    AverageScoreOf3Points = Convert.ToDecimal(Tools.HTMLTools.Between(VT2, "平均3分得分：", "分")),
                    AverageFreeThrow = Convert.ToDecimal(Tools.HTMLTools.Between(VT2, "平均罚球出手数：", "次")),
                    AverageFreeThrowPercentage = Convert.ToDecimal(Tools.HTMLTools.Between(VT2, "平均罚球命中率：", "%")),
                    AverageFreeThrows = Convert.ToDecimal(Tools.HTMLTools.Between(VT2, "平均罚球命中次数：", "次")),
                    AverageDefensiveRebounds = Convert.ToDecimal(Tools.HTMLTools.Between(VT2, "平均防守篮板：", "个")),
                    AverageOffensiveRebounds = Convert.ToDecimal(Tools.HTMLTools.Between(VT2, "平均进攻篮板：", "个")),
                    AverageNumberOfRebounds = Convert.ToDecimal(Tools.HTMLTools.Between(VT2, "平均篮板球数：", "个")),
                    AverageSteals = Convert.ToDecimal(Tools.HTMLTools.Between(VT2, "平均抢断：", "次")),
                    AverageCap = Convert.ToDecimal(Tools.HTMLTools.Between(VT2, "平均盖帽：", "次")),
                    AverageFoul = Convert.ToDecimal(Tools.HTMLTools.Between(VT2, "平均犯规：", "次"))
                };

                decimal k_pjcsz = HostModel.AverageShot;//客队平均出手数
                decimal k_pjmzlz = HostModel.AverageHit / 100;//客队平均命中率
                decimal k_pj3fcsz = HostModel.AverageOf3Points;//客队平均3分出手数
                decimal k_pj3fmzlz = HostModel.Average3PointsHit / 100;//客队平均3分命中率
                decimal k_pjfqcsz = HostModel.AverageFreeThrow;//客队平均罚球出手数
                decimal k_pjfqmczl = HostModel.AverageFreeThrowPercentage / 100;
                decimal k_pjqdn = HostModel.AverageSteals;//客队平均抢断
                decimal k_pjcfn = HostModel.AverageFoul;//客队平均犯规


                #endregion
                #region 客场分数
                //主队
                decimal z_mzlz_degg=z_pjcsz * z_pjmzlz * 2;
                // Made-shot points are attempts × rate × 2 plus three-point attempts × rate × 3.
                // For example, 85 shots at 45% give 85 × 0.45 × 2 = 76.5, and 30 threes at 35%
                // give 30 × 0.35 × 3 = 31.5.
                decimal z_s_3mzlz = z_pj3fcsz * z_pj3fmzlz * 3;
                // Made free throws count one point each: 20 attempts at 80% give 20 × 0.8 = 16.
                decimal z_fqcsz = z_pjfqcsz * z_pjfqmczl;
                // The opponent's steals cost this side two points each, so 8 opposing steals
                // subtract 16.
                decimal z_qd = k_pjqdn * 2;
                // The opponent's fouls are divided by 4 and then scaled by this side's own
                // free-throw rate: 20 fouls at 0.8 give 20 / 4 × 0.8 = 4.
                decimal z_cf = k_pjcfn / 4 * z_pjfqmczl;
                // With the numbers above, 76.5 + 31.5 + 16 − 16 − 4 = 104. Nothing bounds the sum,
                // so it goes below zero whenever the two deductions exceed the made-shot points.
                decimal z_yds = z_mzlz_degg + z_s_3mzlz + z_fqcsz - z_qd - z_cf;
                // Only this method divides the Z side by 0.95, which raises 104 to about 109.47;
                // that value is later shown as 109.5.
                decimal z_ydsz = z_yds / 0.95m;
                #endregion
                #region 主场分数
                //客队
                decimal k_mzlz_degg = k_pjcsz * k_pjmzlz * 2;
                // This mirrors the Z-side formula with the roles swapped: the K team's shots and
                // rates are used, and the Z team's steals and fouls are charged against it.
                decimal k_s_3mzlz = k_pj3fcsz * k_pj3fmzlz * 3;
                decimal k_fqcsz = k_pjfqcsz * k_pjfqmczl;
                // The Z team's steals are charged here, at two points each.
                decimal k_qd = z_pjqdn * 2;
                // The Z team's fouls are scaled by the K team's own free-throw rate, as in z_cf.
                decimal k_cf = z_pjcfn / 4 * k_pjfqmczl;
                decimal k_yds = k_mzlz_degg + k_s_3mzlz + k_fqcsz - k_qd - k_cf;
                #endregion
                // The K side is multiplied by 0.95 instead, so 104 becomes 98.8. For two sides
                // that each estimate 104, the output therefore shows a gap of about 10.7 points.
                k_yds = k_yds * 0.95m;
                // Math.Round on a decimal to one digit rounds half to even by default, so 98.85
                // and 98.75 both become 98.8. The digits come from decimal.ToString, so the
                // decimal separator follows the current culture.
                Model.SubjectiveAndObjectiveData WJZZS = new Model.SubjectiveAndObjectiveData()
                {
                    //主场
                    ZhuChang = "Z" + Math.Round(z_ydsz, 1).ToString() + "Z",
                    //客场
                    KeChang = "K" + Math.Round(k_yds, 1).ToString() + "K"
                };
                // The K part comes first and the Z part second; with the example numbers the
                // result is "K98.8KZ109.5Z".
                return WJZZS.KeChang + WJZZS.ZhuChang;

        }
        /// <summary>
        /// 只做了命中率degg=2，三分=3，罚球=1，抢断2，犯规减0.25做为计算标准
        /// </summary>
        /// <param name="teamsnamez"></param>
        /// <param name="teamsnamek"></param>
        /// <returns></returns>
        public static string JiSuan(string teamsnamez, string teamsnamek)
        {
            #region
            
            // JiSuan repeats JiSuanYouShi step for step, including the name rewrite, both page
            // fetches and the formula, so any change to the parsing or the weights has to be made
            // in both methods.
            if (teamsnamek == "76人")
            {
                teamsnamek = "七十六人";
            }
            if (teamsnamez == "76人")
            {
                teamsnamez = "七十六人";
            }
            #endregion
                #region

                Dictionary<string, string> d = new Dictionary<string, string>();
                string url = Tools.TeamsURL.TeamsKey(teamsnamez);
                string VT = Tools.GaoJiHttpTool.DoRequest_TB(url, "", "http://nba.hupu.com/", "/stats/teams", "http://nba.hupu.com/", "UTF-8", d, "GET",
              "application/x-www-form-urlencoded", "gzip, deflate");
                Team VisitorModel = new Team()
                {
                    //主队
                    Average = Convert.ToDecimal(Tools.HTMLTools.Between(VT, "场均得分", "</b>").Replace("</span>", "").Replace("<span class=\"b\">", "").Replace("<b>", "").Trim()),
                    AverageAssists = Convert.ToDecimal(Tools.HTMLTools.Between(VT, "场均助攻", "</b>").Replace("</span>", "").Replace("<span class=\"b\">", "").Replace("<b>", "").Trim()),
                    AverageRebounds = Convert.ToDecimal(Tools.HTMLTools.Between(VT, "场均篮板", "</b>").Replace("</span>", "").Replace("<span class=\"b\">", "").Replace("<b>", "").Trim()),
                    AverageScore = Convert.ToDecimal(Tools.HTMLTools.Between(VT, "场均失分", "</b>").Replace("</span>", "").Replace("<span class=\"b\">", "").Replace("<b>", "").Trim()),
                    AverageError = Convert.ToDecimal(Tools.HTMLTools.Between(VT, "场均失误", "</b>").Replace("</span>", "").Replace("<span class=\"b\">", "").Replace("<b>", "").Trim()),
                    AverageShot = Convert.ToDecimal(Tools.HTMLTools.Between(VT, "平均出手数：", "次")),
                    AverageHit = Convert.ToDecimal(Tools.HTMLTools.Between(VT, "平均命中率：", "%")),
                    AverageOf3Points = Convert.ToDecimal(Tools.HTMLTools.Between(VT, "平均3分出手数：", "次")),
                    Average3PointsHit = Convert.ToDecimal(Tools.HTMLTools.Between(VT, "平均3分命中率：", "%")),
                    AverageScoreOf3Points = Convert.ToDecimal(Tools.HTMLTools.Between(VT, "平均3分得分：", "分")),
                    AverageFreeThrow = Convert.ToDecimal(Tools.HTMLTools.Between(VT, "平均罚球出手数：", "次")),
                    AverageFreeThrowPercentage = Convert.ToDecimal(Tools.HTMLTools.Between(VT, "平均罚球命中率：", "%")),
                    AverageFreeThrows = Convert.ToDecimal(Tools.HTMLTools.Between(VT, "平均罚球命中次数：", "次")),
                    AverageDefensiveRebounds = Convert.ToDecimal(Tools.HTMLTools.Between(VT, "平均防守篮板：", "个")),
                    AverageOffensiveRebounds = Convert.ToDecimal(Tools.HTMLTools.Between(VT, "平均进攻篮板：", "个")),
                    AverageNumberOfRebounds = Convert.ToDecimal(Tools.HTMLTools.Between(VT, "平均篮板球数：", "个")),
                    AverageSteals = Convert.ToDecimal(Tools.HTMLTools.Between(VT, "平均抢断：", "次")),
                    AverageCap = Convert.ToDecimal(Tools.HTMLTools.Between(VT, "平均盖帽：", "次")),
                    AverageFoul = Convert.ToDecimal(Tools.HTMLTools.Between(VT, "平均犯规：", "次"))
                };
                decimal z_pjcsz = VisitorModel.AverageShot;//主队平均出手数
                decimal z_pjmzlz = VisitorModel.AverageHit / 100;//主队平均命中率
                decimal z_pj3fcsz = VisitorModel.AverageOf3Points;//主队平均3分出手数
                decimal z_pj3fmzlz = VisitorModel.Average3PointsHit / 100;//主队平均3分命中率
                decimal z_pjfqcsz = VisitorModel.AverageFreeThrow;//主队平均罚球出手数
                decimal z_pjfqmczl = VisitorModel.AverageFreeThrowPercentage / 100;
                decimal z_pjqdn = VisitorModel.AverageSteals;//主队平均抢断
                decimal z_pjcfn = VisitorModel.AverageFoul;//主队平均犯规

                #endregion
                #region 客队算法
                string url2 = Tools.TeamsURL.TeamsKey(teamsnamek);
                string VT2 = Tools.GaoJiHttpTool.DoRequest_TB(url2, "", "http://nba.hupu.com/", "/stats/teams", "http://nba.hupu.com/", "UTF-8", d, "GET",
               "application/x-www-form-urlencoded", "gzip, deflate");
                Team HostModel = new Team()
                {
                    //客队
                    Average = Convert.ToDecimal(Tools.HTMLTools.Between(VT2, "场均得分", "</b>").Replace("</span>", "").Replace("<span class=\"b\">", "").Replace("<b>", "").Trim()),
                    AverageAssists = Convert.ToDecimal(Tools.HTMLTools.Between(VT2, "场均助攻", "</b>").Replace("</span>", "").Replace("<span class=\"b\">", "").Replace("<b>", "").Trim()),
                    AverageRebounds = Convert.ToDecimal(Tools.HTMLTools.Between(VT2, "场均篮板", "</b>").Replace("</span>", "").Replace("<span class=\"b\">", "").Replace("<b>", "").Trim()),
                    AverageScore = Convert.ToDecimal(Tools.HTMLTools.Between(VT2, "场均失分", "</b>").Replace("</span>", "").Replace("<span class=\"b\">", "").Replace("<b>", "").Trim()),
                    AverageError = Convert.ToDecimal(Tools.HTMLTools.Between(VT2, "场均失误", "</b>").Replace("</span>", "").Replace("<span class=\"b\">", "").Replace("<b>", "").Trim()),
                    AverageShot = Convert.ToDecimal(Tools.HTMLTools.Between(VT2, "平均出手数：", "次")),
                    AverageHit = Convert.ToDecimal(Tools.HTMLTools.Between(VT2, "平均命中率：", "%")),
                    AverageOf3Points = Convert.ToDecimal(Tools.HTMLTools.Between(VT2, "平均3分出手数：", "次")),
                    Average3PointsHit = Convert.ToDecimal(Tools.HTMLTools.Between(VT2, "平均3分命中率：", "%")),
                    AverageScoreOf3Points = Convert.ToDecimal(Tools.HTMLTools.Between(VT2, "平均3分得分：", "分")),
                    AverageFreeThrow = Convert.ToDecimal(Tools.HTMLTools.Between(VT2, "平均罚球出手数：", "次")),
                    AverageFreeThrowPercentage = Convert.ToDecimal(Tools.HTMLTools.Between(VT2, "平均罚球命中率：", "%")),
                    AverageFreeThrows = Convert.ToDecimal(Tools.HTMLTools.Between(VT2, "平均罚球命中次数：", "次")),
                    AverageDefensiveRebounds = Convert.ToDecimal(Tools.HTMLTools.Between(VT2, "平均防守篮板：", "个")),
                    AverageOffensiveRebounds = Convert.ToDecimal(Tools.HTMLTools.Between(VT2, "平均进攻篮板：", "个")),
                    AverageNumberOfRebounds = Convert.ToDecimal(Tools.HTMLTools.Between(VT2, "平均篮板球数：", "个")),
                    AverageSteals = Convert.ToDecimal(Tools.HTMLTools.Between(VT2, "平均抢断：", "次")),
                    AverageCap = Convert.ToDecimal(Tools.HTMLTools.Between(VT2, "平均盖帽：", "次")),
                    AverageFoul = Convert.ToDecimal(Tools.HTMLTools.Between(VT2, "平均犯规：", "次"))
                };

                decimal k_pjcsz = HostModel.AverageShot;//客队平均出手数
                decimal k_pjmzlz = HostModel.AverageHit / 100;//客队平均命中率
                decimal k_pj3fcsz = HostModel.AverageOf3Points;//客队平均3分出手数
                decimal k_pj3fmzlz = HostModel.Average3PointsHit / 100;//客队平均3分命中率
                decimal k_pjfqcsz = HostModel.AverageFreeThrow;//客队平均罚球出手数
                decimal k_pjfqmczl = HostModel.AverageFreeThrowPercentage / 100;
                decimal k_pjqdn = HostModel.AverageSteals;//客队平均抢断
                decimal k_pjcfn = HostModel.AverageFoul;//客队平均犯规


                #endregion
                #region 客场分数
                //主队
                decimal z_mzlz_degg = z_pjcsz * z_pjmzlz * 2;
                decimal z_s_3mzlz = z_pj3fcsz * z_pj3fmzlz * 3;
                decimal z_fqcsz = z_pjfqcsz * z_pjfqmczl;
                decimal z_qd = k_pjqdn * 2;
                decimal z_cf = k_pjcfn / 4 * z_pjfqmczl;
                // Unlike JiSuanYouShi, neither side is scaled by 0.95 here, so with the earlier
                // example numbers both estimates stay at 104.
                decimal z_yds = z_mzlz_degg + z_s_3mzlz + z_fqcsz - z_qd - z_cf;
                #endregion
                #region 主场分数
                //客队
                decimal k_mzlz_degg = k_pjcsz * k_pjmzlz * 2;
                decimal k_s_3mzlz = k_pj3fcsz * k_pj3fmzlz * 3;
                decimal k_fqcsz = k_pjfqcsz * k_pjfqmczl;
                decimal k_qd = z_pjqdn * 2;
                decimal k_cf = z_pjcfn / 4 * k_pjfqmczl;
                // The K side takes the Z team's steals and fouls, exactly as in JiSuanYouShi.
                decimal k_yds = k_mzlz_degg + k_s_3mzlz + k_fqcsz - k_qd - k_cf;
                #endregion
                // The output layout matches JiSuanYouShi: the K part first, then the Z part, each
                // rounded half to even to one decimal.
                Model.SubjectiveAndObjectiveData WJZZS = new Model.SubjectiveAndObjectiveData()
                {
                    //主场
                    ZhuChang = "Z" + Math.Round(z_yds, 1).ToString() + "Z",
                    //客场
                    KeChang = "K" + Math.Round(k_yds, 1).ToString() + "K"
                };
                return WJZZS.KeChang + WJZZS.ZhuChang;
        }
        /// <summary>
        /// 预测胜负
        /// </summary>
        /// <param name="teamsnamez"></param>
        /// <param name="teamsnamek"></param>
        /// <returns></returns>
        public static string Yucepan(string teamsnamez, string teamsnamek)
        {

            #region

            // The rewrite also affects the output: a team passed as "76人" is reported back as
            // "七十六人".
            if (teamsnamek == "76人")
            {
                teamsnamek = "七十六人";
            }
            if (teamsnamez == "76人")
            {
                teamsnamez = "七十六人";
            }
            #endregion
    
                #region

                Dictionary<string, string> d = new Dictionary<string, string>();
                string url = Tools.TeamsURL.TeamsKey(teamsnamez);
                string VT = Tools.GaoJiHttpTool.DoRequest_TB(url, "", "http://nba.hupu.com/", "/stats/teams", "http://nba.hupu.com/", "UTF-8", d, "GET",
              "application/x-www-form-urlencoded", "gzip, deflate");
                // Only 场均得分 is parsed from each page, with the same tag stripping as in the Team
                // initializers above. Convert.ToDecimal throws if the remaining text is not a
                // number.
                decimal z_pjdefen = Convert.ToDecimal(Tools.HTMLTools.Between(VT, "场均得分", "</b>").Replace("</span>", "").Replace("<span class=\"b\">", "").Replace("<b>", "").Trim());
                #endregion
                #region 客队算法
                string url2 = Tools.TeamsURL.TeamsKey(teamsnamek);
                string VT2 = Tools.GaoJiHttpTool.DoRequest_TB(url2, "", "http://nba.hupu.com/", "/stats/teams", "http://nba.hupu.com/", "UTF-8", d, "GET",
               "application/x-www-form-urlencoded", "gzip, deflate");
                decimal k_pjdefen = Convert.ToDecimal(Tools.HTMLTools.Between(VT2, "场均得分", "</b>").Replace("</span>", "").Replace("<span class=\"b\">", "").Replace("<b>", "").Trim());

                #endregion
                #region 二次判断
                // flag set to true means the first team is named. The three checks below cover
                // greater, less and equal, so exactly one of them sets the values.
                string sc = "";
                // sffchaz ends up holding the absolute scoring gap; for example, 112.3 against
                // 108.1 gives 4.2.
                decimal sffchaz = 0;

                bool flag = false;
                if (z_pjdefen > k_pjdefen)
                {
                    sffchaz = z_pjdefen - k_pjdefen;
                    flag = true;
                }
                if (k_pjdefen > z_pjdefen)
                {
                    sffchaz = k_pjdefen - z_pjdefen;
                    flag = false;
                }
                // On a tie the first team is named and the gap is set to 1 rather than 0, so a
                // zero gap is never reported.
                if (k_pjdefen ==z_pjdefen)
                {
                    flag = true;
                    sffchaz = 1;
                }
                // The output has the form "<1>name</1><2>gap</2>", for example
                // "<1>七十六人</1><2>4.2</2>"; the gap is formatted by decimal.ToString under the
                // current culture.
                if (flag)
                {
                    sc = "<1>" + teamsnamez + "</1><2>" + sffchaz + "</2>";
                }
                if (!flag)
                {
                    sc ="<1>"+ teamsnamek + "</1><2>" + sffchaz + "</2>";
                }

                #endregion

            return sc;
 
        }
    }
}
