namespace jalriNor.Excel
{
    public class AchievementInfo
    {
    }
}
