/*
 * Holds a team's per-game figures as decimals, so they can be added and compared without parsing
 * text again. All nineteen properties are auto-properties that start at zero, so a figure that is
 * never assigned reads as 0 rather than failing. Nothing here checks ranges, so a percentage and a
 * count look alike.
 */
namespace NationalBasketballAssociationTools.Model
{
    /// <summary>
    /// 球队统计页的场均数据
    /// </summary>
    public class Team
    {
        public decimal Average { get; set; }
        public decimal AverageAssists { get; set; }
        public decimal AverageRebounds { get; set; }
        public decimal AverageScore { get; set; }
        public decimal AverageError { get; set; }
        public decimal AverageShot { get; set; }
        public decimal AverageHit { get; set; }
        public decimal AverageOf3Points { get; set; }
        public decimal Average3PointsHit { get; set; }
        public decimal AverageScoreOf3Points { get; set; }
        public decimal AverageFreeThrow { get; set; }
        public decimal AverageFreeThrowPercentage { get; set; }
        public decimal AverageFreeThrows { get; set; }
        public decimal AverageDefensiveRebounds { get; set; }
        public decimal AverageOffensiveRebounds { get; set; }
        public decimal AverageNumberOfRebounds { get; set; }
        public decimal AverageSteals { get; set; }
        public decimal AverageCap { get; set; }
        public decimal AverageFoul { get; set; }
    }
}
