using UnityEngine;
using jalriNor.Excel;

namespace jalriNor.Excel
{
    public class VipInfo
    {
        public string ID;
        public string name;
        public string description;
        public int vip_point;
        public float upgrade_cooldown;
        public float diamond_extra;
        public float mission_extra;
        public string daily_extra_id;
        public int daily_extra_count;
    }
}
