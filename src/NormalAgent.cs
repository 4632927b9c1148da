using System;
using org.critterai.nav;
using org.critterai.nav.u3d;
using UnityEngine;

public class NormalAgent : MonoBehaviour
{
    public int agentGroup;
    public Vector3 targetPosition;
    public EventHandler<NavigationEvent> OnNavEvent;
    public void ChangeGroup(int group) { throw new NotImplementedException(); }
    public NavmeshPoint GetNearestPoint(Vector3 position) { throw new NotImplementedException(); }
}
