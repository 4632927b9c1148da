using System;
using UnityEngine;
using jalriNor.Excel;

namespace jalriNor.Excel
{
    public class DailyChallengeInfo
    {
        public string id;
        public string name;
        public string description;
        public string target_key;
        public int init_value;
        public int target_value;
        public string reward_id;
        public int reward_count;
        public bool is_rewarded;
        public bool IsDone() { throw new NotImplementedException(); }
    }
}
