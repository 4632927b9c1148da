using System;
using org.critterai.nav;
using org.critterai.nav.u3d;
using UnityEngine;

/// <summary>
/// Walks its object straight to targetPosition at the speed of its item's property (twice that in
/// the run group); a new target raises NewGoal and the arrival ReachedGoal. The ground is open, so
/// the nearest navmesh point is the point itself.
/// </summary>
public class NormalAgent : MonoBehaviour
{
    public int agentGroup;
    public Vector3 targetPosition;
    public float speed = 2f;
    public EventHandler<NavigationEvent> OnNavEvent;
    private Vector3 goal;
    private bool moving;

    void Start()
    {
        AbsSpawnItem item = GetComponent<AbsSpawnItem>();
        if (item != null && item.propertyInfo != null) { speed = item.propertyInfo.speed; }
        goal = targetPosition = transform.position;
    }

    void Update()
    {
        if (targetPosition != goal)
        {
            goal = targetPosition;
            moving = true;
            Raise(NavEventType.NewGoal);
        }
        if (!moving) { return; }
        Vector3 to = goal - transform.position;
        float step = speed * (agentGroup == AbsCarController.GROUP_RUN ? 2f : 1f) * Time.deltaTime;
        if (to.magnitude <= step)
        {
            transform.position = goal;
            moving = false;
            Raise(NavEventType.ReachedGoal);
        }
        else
        {
            transform.position += to.normalized * step;
        }
    }

    private void Raise(NavEventType navEvent)
    {
        if (OnNavEvent != null) { OnNavEvent(this, new NavigationEvent { navEvent = navEvent }); }
    }

    public void ChangeGroup(int group)
    {
        agentGroup = group;
    }

    public NavmeshPoint GetNearestPoint(Vector3 position)
    {
        return new NavmeshPoint { point = position };
    }
}
