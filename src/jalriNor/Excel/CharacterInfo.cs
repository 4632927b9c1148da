using UnityEngine;
using jalriNor.Excel;

namespace jalriNor.Excel
{
    public class CharacterInfo
    {
    }
}
