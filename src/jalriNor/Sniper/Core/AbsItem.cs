/*
 * Base MonoBehaviour for game items that communicate through messages. Awake caches the Transform,
 * Animation and Rigidbody unless they were already assigned. Collision and trigger enter and exit
 * events become messages sent to the other object's AbsItem, when it has one. Handle notifies
 * handleListener, builds a SwitchMessage from the type and arguments, lets subclasses add cases in
 * the virtual Handle<T> overload and returns the switch's result.
 */
using jalriNor.Cs;
using jalriNor.Datas;
using jalriNor.Excel;
using jalriNor.Sniper.Messages;
using jalriNor.Unity;
using jalriNor.FSM;

namespace jalriNor.Sniper.Core {
    public abstract class AbsItem : UnityEngine.MonoBehaviour, IMessageHandler {
        public enum Group { Item, Scene, ManBad, ManGood, Player }
        public delegate void HandleListener(AbsItem item, IMessageHandler source, MessageType messageType, params object[] messages);

        public AbsItem.Group group = Group.Item;
        public UnityEngine.Transform _transform;
        public UnityEngine.Animation _animation;
        public UnityEngine.Rigidbody _rigidbody;

        public event HandleListener handleListener;

        protected AbsItem() { }
        #region LifeCycle
        public virtual void Awake() {
            // animation and rigidbody are the legacy component shortcuts; fields that were already
            // set, for example in the Inspector, are kept.
            if (_transform == null) { _transform = transform; }
            if (_animation == null) { _animation = animation; }
            if (_rigidbody == null) { _rigidbody = rigidbody; }
        }

        public virtual void OnCollisionEnter(UnityEngine.Collision collision) {
            // The message goes to the other object, with this item as the source; in a collision
            // between two items, each side's callback informs the other.
            var item = collision.gameObject.GetComponent<AbsItem>();
            if (item != null) {
                item.Handle(this, MessageType.OnCollisionEnter, collision);
            }
        }

        public virtual void OnCollisionExit(UnityEngine.Collision collision) {
            var item = collision.gameObject.GetComponent<AbsItem>();
            if (item != null) {
                item.Handle(this, MessageType.OnCollisionExit, collision);
            }
        }

        /// <summary>
        /// Stay events send no message.
        /// </summary>
        public virtual void OnCollisionStay(UnityEngine.Collision collision) { }

        public virtual void OnTriggerEnter(UnityEngine.Collider other) {
            var item = other.gameObject.GetComponent<AbsItem>();
            if (item != null) {
                item.Handle(this, MessageType.OnTriggerEnter, other);
            }
        }

        public virtual void OnTriggerExit(UnityEngine.Collider other) {
            var item = other.gameObject.GetComponent<AbsItem>();
            if (item != null) {
                item.Handle(this, MessageType.OnTriggerExit, other);
            }
        }

        public virtual void OnTriggerStay(UnityEngine.Collider other) { }
        #endregion

        #region IMessageHandler
        public virtual T Handle<T>(IMessageHandler source, MessageType messageType, params object[] messages) where T : class {
            // Listeners hear every message, with its raw type and arguments, before any case runs.
            if (handleListener != null) {
                handleListener(this, source, messageType, messages);
            }
            var switchMessage = MessageHelper.OnMessage<T>(messageType, messages);
            // Subclass overrides register their cases on switchMessage here, and its result is
            // what gets returned.
            Handle<T>(source, switchMessage, messages);
            return switchMessage.result;
        }

        public virtual void Handle(IMessageHandler source, MessageType messageType, params object[] messages) {
            // Entry point for senders that need no reply; the result is discarded.
            Handle<object>(source, messageType, messages);
        }

        /// <summary>
        /// Override point for subclasses; the base class adds no cases.
        /// </summary>
        public virtual void Handle<T>(IMessageHandler source, SwitchMessage<MessageType, T> switchMessage, params object[] messages) where T : class {}
        #endregion
    }
}
