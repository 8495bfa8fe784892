using System;
using NationalBasketballAssociationTools;
using NationalBasketballAssociationTools.Model;

namespace Example
{
    /// <summary>
    /// A caller of the library: given two team names it prints the three predictions for them;
    /// given none, the East and West standings.
    /// </summary>
    class Program
    {
        static void Main(string[] args)
        {
            if (args.Length == 2)
            {
                Console.WriteLine("JiSuanYouShi: " + JiSuanGongShi.JiSuanYouShi(args[0], args[1]));
                Console.WriteLine("JiSuan:       " + JiSuanGongShi.JiSuan(args[0], args[1]));
                Console.WriteLine("Yucepan:      " + JiSuanGongShi.Yucepan(args[0], args[1]));
                return;
            }
            var standings = NBAGetRanking.GetRanking();
            foreach (var conference in new[] { standings.dongbu, standings.xibu })
            {
                Console.WriteLine(conference == standings.dongbu ? "东部" : "西部");
                foreach (NbaDongXIbu t in conference)
                {
                    Console.WriteLine(string.Join("\t", t.paiming, t.teamname, t.shenchang, t.baichang, t.shenglv, t.shengchangcha, t.zhuchang,
                        t.kechang, t.saiqu, t.dongxibu, t.defen, t.shifen, t.jinshen, t.lianxu));
                }
            }
        }
    }
}
