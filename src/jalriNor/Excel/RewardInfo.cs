namespace jalriNor.Excel
{
    public class RewardInfo
    {
    }
}
