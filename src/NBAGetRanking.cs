/*
 * Downloads the league standings page, parses it with HtmlAgilityPack and copies fixed table rows
 * into two lists of NbaDongXIbu objects, one per conference. Rows are picked by their position
 * among all tr elements, and cells by their position among each row's child nodes. The method
 * therefore depends on the page keeping that exact layout.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NationalBasketballAssociationTools.Model;
using HtmlAgilityPack;

namespace NationalBasketballAssociationTools
{
    public class NBAGetRanking
    {

        /// <summary>
        /// Reads the standings page and fills an East list and a West list with one object per team
        /// row, and returns both, East first.
        /// </summary>
        public static (List<NbaDongXIbu> dongbu, List<NbaDongXIbu> xibu) GetRanking()
        {
            Dictionary<string, string> d = new Dictionary<string, string>();
            #region
            string url = Tools.TeamsURL.Site + "/standings";
            string HtmlCode = Tools.GaoJiHttpTool.DoRequest_TB(url, "", "http://nba.hupu.com/", "/stats/teams", "http://nba.hupu.com/", "UTF-8", d, "GET",
              "application/x-www-form-urlencoded", "gzip, deflate");

            //去除HTML源代码中的换行
            HtmlDocument xhd = new HtmlDocument();
            // Newlines are removed before parsing so they do not become text nodes between cells;
            // otherwise ChildNodes[0] through ChildNodes[13] below could land on newline text
            // instead of on the expected cells.
            xhd.LoadHtml(HtmlCode.Replace("\n", ""));
            // This list holds every tr element on the page in document order, across all tables,
            // and the indexes below count into this combined list.
            List<HtmlNode> NodeList = xhd.DocumentNode.Descendants("tr").ToList();

            //东部
            List<NbaDongXIbu> dongbu = new List<NbaDongXIbu>();
            //西部
            List<NbaDongXIbu> xibu = new List<NbaDongXIbu>();
            

            // Indexes 2 through 16 give 15 East rows, and indexes 0 and 1 are passed over. If the
            // page has fewer than 34 tr elements, the list indexer throws
            // ArgumentOutOfRangeException.
            for (int i = 2; i < 17; i++)
            {
                HtmlNode ete = NodeList[i];
                // Each row must have at least 14 child nodes, read in a fixed order from paiming
                // through lianxu, and every value is kept as the cell's raw InnerText string
                // without parsing.
                NbaDongXIbu table1 = new NbaDongXIbu()
                {
                    //table1
                    paiming = ete.ChildNodes[0].InnerText,
                    teamname = ete.ChildNodes[1].InnerText,
                    shenchang = ete.ChildNodes[2].InnerText,
                    baichang = ete.ChildNodes[3].InnerText,
                    shenglv = ete.ChildNodes[4].InnerText,
                    shengchangcha = ete.ChildNodes[5].InnerText,
                    zhuchang = ete.ChildNodes[6].InnerText,
                    kechang = ete.ChildNodes[7].InnerText,
                    saiqu=ete.ChildNodes[8].InnerText,
                    dongxibu = ete.ChildNodes[9].InnerText,
                    defen = ete.ChildNodes[10].InnerText,
                    shifen = ete.ChildNodes[11].InnerText,
                    jinshen = ete.ChildNodes[12].InnerText,
                    lianxu = ete.ChildNodes[13].InnerText,
                };
                dongbu.Add(table1);
            }
            // Indexes 19 through 33 give 15 West rows, skipping indexes 17 and 18 between the two
            // blocks.
            for (int i = 19; i < 34; i++)
            {
                HtmlNode ete = NodeList[i];
                NbaDongXIbu table2 = new NbaDongXIbu()
                {
                    //table2
                    paiming = ete.ChildNodes[0].InnerText,
                    teamname = ete.ChildNodes[1].InnerText,
                    shenchang = ete.ChildNodes[2].InnerText,
                    baichang = ete.ChildNodes[3].InnerText,
                    shenglv = ete.ChildNodes[4].InnerText,
                    shengchangcha = ete.ChildNodes[5].InnerText,
                    zhuchang = ete.ChildNodes[6].InnerText,
                    kechang = ete.ChildNodes[7].InnerText,
                    saiqu = ete.ChildNodes[8].InnerText,
                    dongxibu = ete.ChildNodes[9].InnerText,
                    defen = ete.ChildNodes[10].InnerText,
                    shifen = ete.ChildNodes[11].InnerText,
                    jinshen = ete.ChildNodes[12].InnerText,
                    lianxu = ete.ChildNodes[13].InnerText
                };
                
                xibu.Add(table2);
            }
            #endregion     
            return (dongbu, xibu);
        }
    }
}
