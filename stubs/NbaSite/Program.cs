// Stand-in for the NBA statistics web site that the library reads, which can't be reached from
// here. It serves on 127.0.0.1 the standings page and each team's statistics page, built from a
// data file of the teams (teams.csv beside it): NbaSite.exe PORT [DATA FILE]
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;

namespace NbaSite
{
    /// <remarks>The data file's columns are named in its first line; the code reads them by index.</remarks>
    public class Program
    {
        public static void Main(string[] args)
        {
            Start(int.Parse(args[0]), args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "teams.csv"));
            Console.WriteLine("Serving on http://127.0.0.1:" + args[0]);
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>Serves the site from the data file until the returned listener is stopped.</summary>
        public static HttpListener Start(int port, string dataFile)
        {
            List<string[]> teams = File.ReadAllLines(dataFile).Skip(1).Select(l => l.Split(',')).ToList();
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        Serve(listener.GetContext(), teams);
                    }
                }
                catch (Exception) when (!listener.IsListening)
                {
                }
            }) { IsBackground = true }.Start();
            return listener;
        }

        static void Serve(HttpListenerContext context, List<string[]> teams)
        {
            string path = context.Request.Url.AbsolutePath;
            string[] team = teams.FirstOrDefault(t => path == "/teams/" + t[1]);
            string page = path == "/standings" ? Standings(teams) : team != null ? TeamPage(team) : null;
            context.Response.StatusCode = page == null ? 404 : 200;
            context.Response.ContentType = "text/html; charset=utf-8";
            byte[] body = Encoding.UTF8.GetBytes(page ?? "<html><body>404</body></html>");
            if ((context.Request.Headers["Accept-Encoding"] ?? "").Contains("gzip"))
            {
                MemoryStream zipped = new MemoryStream();
                using (GZipStream gzip = new GZipStream(zipped, CompressionMode.Compress))
                {
                    gzip.Write(body, 0, body.Length);
                }
                body = zipped.ToArray();
                context.Response.AddHeader("Content-Encoding", "gzip");
            }
            context.Response.ContentLength64 = body.Length;
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }

        static decimal Number(string text)
        {
            return decimal.Parse(text, CultureInfo.InvariantCulture);
        }

        static string Text(decimal number)
        {
            return number.ToString(CultureInfo.InvariantCulture);
        }

        static decimal WinRate(string[] t)
        {
            return Number(t[3]) / (Number(t[3]) + Number(t[4]));
        }

        // Each conference: a title row, a header row, then its teams ranked by win rate, one row
        // of 14 cells each, with no white space between the cells.
        static string Standings(List<string[]> teams)
        {
            StringBuilder page = new StringBuilder("<html><body><table>\n");
            foreach (string conference in new[] { "东部", "西部" })
            {
                List<string[]> ranked = teams.Where(t => t[2] == conference).OrderByDescending(WinRate).ToList();
                page.Append("<tr><th colspan=\"14\">" + conference + "</th></tr>\n<tr><th>排名</th><th>球队</th><th>胜</th><th>负</th><th>胜率</th><th>胜场差</th><th>主场</th><th>客场</th><th>赛区</th><th>"
                    + conference + "</th><th>得分</th><th>失分</th><th>净胜</th><th>连胜/负</th></tr>\n");
                for (int i = 0; i < ranked.Count; i++)
                {
                    string[] t = ranked[i];
                    decimal behind = (Number(ranked[0][3]) - Number(t[3]) + Number(t[4]) - Number(ranked[0][4])) / 2;
                    string[] cells = { (i + 1).ToString(), t[0], t[3], t[4], (WinRate(t) * 100).ToString("0.0", CultureInfo.InvariantCulture) + "%",
                        Text(behind), t[5], t[6], t[7], t[8], t[9], t[10], Text(Number(t[9]) - Number(t[10])), t[11] };
                    page.Append("<tr><td>" + string.Join("</td><td>", cells) + "</td></tr>\n");
                }
            }
            return page.Append("</table></body></html>").ToString();
        }

        // The five per-game figures as bold numbers beside their labels, then the fourteen
        // averages as "label：number unit".
        static string TeamPage(string[] t)
        {
            decimal rebounds = Number(t[20]) + Number(t[21]);
            string[][] perGame = { new[] { "得分", t[9] }, new[] { "助攻", t[12] }, new[] { "篮板", Text(rebounds) }, new[] { "失分", t[10] }, new[] { "失误", t[13] } };
            string[][] averages =
            {
                new[] { "出手数", t[14], "次" }, new[] { "命中率", t[15], "%" },
                new[] { "3分出手数", t[16], "次" }, new[] { "3分命中率", t[17], "%" },
                new[] { "3分得分", Text(Math.Round(Number(t[16]) * Number(t[17]) / 100 * 3, 1)), "分" },
                new[] { "罚球出手数", t[18], "次" }, new[] { "罚球命中率", t[19], "%" },
                new[] { "罚球命中次数", Text(Math.Round(Number(t[18]) * Number(t[19]) / 100, 1)), "次" },
                new[] { "防守篮板", t[20], "个" }, new[] { "进攻篮板", t[21], "个" },
                new[] { "篮板球数", Text(rebounds), "个" }, new[] { "抢断", t[22], "次" }, new[] { "盖帽", t[23], "次" }, new[] { "犯规", t[24], "次" }
            };
            return "<html><body><h1>" + t[0] + "</h1>\n<div class=\"team_data\">\n"
                + string.Concat(perGame.Select(f => "<span>场均" + f[0] + "</span><span class=\"b\"><b>" + f[1] + "</b></span>\n"))
                + "</div>\n<ul>\n" + string.Concat(averages.Select(f => "<li>平均" + f[0] + "：" + f[1] + f[2] + "</li>\n"))
                + "</ul></body></html>";
        }
    }
}
