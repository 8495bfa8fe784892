/*
 * Plain holder of two strings, ZhuChang and KeChang, with no checks on their content.
 */
namespace NationalBasketballAssociationTools.Model
{
    /// <summary>
    /// 预测得分：主场、客场
    /// </summary>
    public class SubjectiveAndObjectiveData
    {
        public string ZhuChang { get; set; }
        public string KeChang { get; set; }
    }
}
