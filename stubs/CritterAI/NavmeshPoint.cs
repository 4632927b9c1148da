// Stand-in for CritterAI's org.critterai.nav.NavmeshPoint: a polygon reference and a point on it.
using UnityEngine;

namespace org.critterai.nav
{
    public struct NavmeshPoint
    {
        public uint polyRef;
        public Vector3 point;
    }
}
