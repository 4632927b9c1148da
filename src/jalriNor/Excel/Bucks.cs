using UnityEngine;
using jalriNor.Excel;

namespace jalriNor.Excel
{
    public class Bucks
    {
        public string price_dollars;
        public int count;
        public string icon;
        public int vip_point;
    }
}
