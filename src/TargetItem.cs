/*
 * A target that falls on its first damage. It records itself dead with SpawnManager, disables
 * every child collider and is laid flat by a 90 degree turn. It answers IsLastShot with whether it
 * is still standing.
 */
using UnityEngine;
using jalriNor.Sniper.Messages;

/// <summary>
/// A training target: the first hit knocks it down.
/// </summary>
public class TargetItem : AbsSpawnStaticItem
{
    public bool down;

    public override void Handle<T>(IMessageHandler source, SwitchMessage<MessageType, T> switchMessage, params object[] messages)
    {
        switchMessage.Case<int>(MessageType.IsLastShot, damage => new SWValue<bool> { value = !down } as T);
        switchMessage.Case<int>(MessageType.OnDamage, damage =>
        {
            // Later damage does nothing, so the item is reported dead only once.
            if (!down)
            {
                down = true;
                SpawnManager.Instance.Dead(this);
                foreach (Collider c in GetComponentsInChildren<Collider>()) { c.enabled = false; }
                transform.localEulerAngles = new Vector3(90f, 0f, 0f);
            }
            return null;
        });
        base.Handle<T>(source, switchMessage, messages);
    }
}
