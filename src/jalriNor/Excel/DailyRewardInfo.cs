using System;
using UnityEngine;
using jalriNor.Excel;

namespace jalriNor.Excel
{
    public class DailyRewardInfo
    {
        public string GetRewardId() { throw new NotImplementedException(); }
        public int GetRewardCount() { throw new NotImplementedException(); }
        public string GetRewardIcon() { throw new NotImplementedException(); }
    }
}
