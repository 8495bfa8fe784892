/*
 * Checks the library end to end against the site in stubs/NbaSite, served from teams.csv on a free
 * loopback port. The site starts once through the static Site field, and each test's constructor
 * points NBA_SITE at it again, because the last test repoints the variable at a smaller site.
 * Tests run one at a time so that this switch cannot reach another test.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Xunit;

// NBA_SITE is one setting for the whole process: the tests that change it must not overlap.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NationalBasketballAssociationTools.Tests
{
    /// <summary>
    /// The library's jobs against the site's stand-in (stubs/NbaSite) started on a free port. The
    /// expected strings are worked out by hand from stubs/NbaSite/teams.csv.
    /// </summary>
    public class LibraryTests
    {
        static readonly string Data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "teams.csv");
        static readonly string Site = StartSite(Data).Prefixes.First().TrimEnd('/');

        public LibraryTests()
        {
            Environment.SetEnvironmentVariable("NBA_SITE", Site);
        }

        static HttpListener StartSite(string dataFile)
        {
            // Binding port 0 makes the system pick a free port, which is read and then released so
            // that HttpListener can bind the same number.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            return NbaSite.Program.Start(port, dataFile);
        }

        [Fact]
        public void GetRanking_returns_15_East_and_15_West_teams_ranked_by_win_rate()
        {
            var standings = NBAGetRanking.GetRanking();

            Assert.Equal(15, standings.dongbu.Count);
            Assert.Equal(15, standings.xibu.Count);
            string[] Row(Model.NbaDongXIbu t) => new[] { t.paiming, t.teamname, t.shenchang, t.baichang, t.shenglv, t.shengchangcha,
                t.zhuchang, t.kechang, t.saiqu, t.dongxibu, t.defen, t.shifen, t.jinshen, t.lianxu };
            // Index 1 is the second East team: 55 wins in 82 games give 67.1%, and a games-behind
            // of 4 means the leader's wins minus losses is 36.
            Assert.Equal(new[] { "2", "76人", "55", "27", "67.1%", "4", "29-12", "26-15", "11-5", "35-17", "115.0", "110.7", "4.3", "连负1" },
                Row(standings.dongbu[1]));
            // Net points are points scored minus points conceded, 110.0 − 115.5 = −5.5, kept with
            // its sign as text.
            Assert.Equal(new[] { "14", "湖人", "22", "60", "26.8%", "38", "12-29", "10-31", "3-13", "14-38", "110.0", "115.5", "-5.5", "连胜6" },
                Row(standings.xibu[13]));
        }

        [Theory]
        [InlineData("76人", "湖人", "K120.4KZ124.3Z")]
        [InlineData("湖人", "76人", "K112.2KZ133.4Z")]
        public void JiSuanYouShi_gives_the_adjusted_scores_second_team_first(string first, string second, string expected)
        {
            Assert.Equal(expected, JiSuanGongShi.JiSuanYouShi(first, second));
        }

        [Theory]
        [InlineData("76人", "勇士", "K118.5KZ122.3Z")]
        [InlineData("勇士", "76人", "K122.3KZ118.5Z")]
        public void JiSuan_gives_the_scores_second_team_first(string first, string second, string expected)
        {
            // Swapping the teams here only swaps the two numbers, unlike JiSuanYouShi above, whose
            // figures change with the order.
            Assert.Equal(expected, JiSuanGongShi.JiSuan(first, second));
        }

        [Theory]
        [InlineData("76人", "湖人", "<1>七十六人</1><2>5.0</2>")]
        [InlineData("湖人", "76人", "<1>七十六人</1><2>5.0</2>")]
        [InlineData("活塞", "雷霆", "<1>活塞</1><2>1</2>")]
        public void Yucepan_names_the_team_with_more_points_and_the_first_on_a_tie(string first, string second, string expected)
        {
            // Swapping 76人 and 湖人 gives the same answer, and the team comes back as 七十六人, the key
            // TeamsURL uses.
            Assert.Equal(expected, JiSuanGongShi.Yucepan(first, second));
        }

        [Fact]
        public void A_site_with_fewer_rows_or_a_missing_figure_throws()
        {
            // Keeps the header and three team rows, so the standings cannot fill fifteen teams per
            // conference, and blanks column 14 of the first row so that a figure on that team's
            // page is empty.
            string[] lines = File.ReadAllLines(Data).Take(4).ToArray();
            string[] celtics = lines[1].Split(',');
            celtics[14] = "";
            lines[1] = string.Join(",", celtics);
            string small = Path.GetTempFileName();
            File.WriteAllLines(small, lines);
            HttpListener site = StartSite(small);
            try
            {
                Environment.SetEnvironmentVariable("NBA_SITE", site.Prefixes.First().TrimEnd('/'));
                Assert.Throws<ArgumentOutOfRangeException>(() => NBAGetRanking.GetRanking());
                Assert.Throws<FormatException>(() => JiSuanGongShi.JiSuan("凯尔特人", "篮网"));
            }
            finally
            {
                site.Stop();
                File.Delete(small);
            }
        }
    }
}
