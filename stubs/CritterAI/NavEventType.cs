// Stand-in for CritterAI's org.critterai.nav.u3d.NavEventType.
namespace org.critterai.nav.u3d
{
    public enum NavEventType
    {
        NewGoal, ReachedGoal, NavFailed, NavSuspended, NavActivated
    }
}
