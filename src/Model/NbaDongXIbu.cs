/*
 * One row of a standings table with every cell kept as text, so percentages, signs and streak
 * words survive; the tests read shenglv "67.1%", jinshen "-5.5" and lianxu "连负1" from it.
 */
namespace NationalBasketballAssociationTools.Model
{
    /// <summary>
    /// 东西部排名表的一行
    /// </summary>
    public class NbaDongXIbu
    {
        public string paiming { get; set; }
        public string teamname { get; set; }
        public string shenchang { get; set; }
        public string baichang { get; set; }
        public string shenglv { get; set; }
        public string shengchangcha { get; set; }
        public string zhuchang { get; set; }
        public string kechang { get; set; }
        public string saiqu { get; set; }
        public string dongxibu { get; set; }
        public string defen { get; set; }
        public string shifen { get; set; }
        public string jinshen { get; set; }
        public string lianxu { get; set; }
    }
}
