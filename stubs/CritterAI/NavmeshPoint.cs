// Stand-in for CritterAI's org.critterai.nav.NavmeshPoint: a point on the navmesh.
using UnityEngine;

namespace org.critterai.nav
{
    public struct NavmeshPoint
    {
        public Vector3 point;
    }
}
