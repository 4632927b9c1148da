using System;
using UnityEngine;
using jalriNor.Excel;

namespace jalriNor.Excel
{
    public class FestivalInfo
    {
        public string name;
        public string description;
        public string icon1;
        public string icon2;
        public string GetTimeStr() { throw new NotImplementedException(); }
    }
}
