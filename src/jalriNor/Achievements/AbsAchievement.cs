/*
 * Keeps a one-time achievement whose done and rewarded flags persist in PlayerPrefs under GetKey()
 * plus "_d" or "_r". Check keeps testing OnHappen until it passes, then marks the achievement done
 * before posting it to Singleton<DoodleLegion>.Instance, so listeners already see IsDone true.
 * Reward calls OnReward only while the rewarded flag is unset.
 */
using UnityEngine;
using jalriNor.Cs;
using jalriNor.Legion;
using jalriNor.Legion.Events;

namespace jalriNor.Achievements {
    public abstract class AbsAchievement:IEvent {
        
   
        protected AbsAchievement() {
        }

        /// <summary>
        /// The key is the runtime type's simple name, so subclasses with different names keep
        /// separate flags.
        /// </summary>
        public virtual string GetKey() {
            return GetType().Name;
        }

        public virtual void Check(object value) {
            if (!IsDone()) {
                if (OnHappen(value)) {
                    Done();
                    Singleton<DoodleLegion>.Instance.EventPost(this);
                }
            }
        }

        public abstract bool OnHappen(object value);

        /// <summary>
        /// The flag is written before OnReward runs, so a Reward call made from inside OnReward
        /// does nothing.
        /// </summary>
        public virtual void Reward() {
            if (!IsRewarded()) {
                Rewarded();
                OnReward();
            }
        }

        public abstract void OnReward();

        public virtual bool IsDone() {
            return PlayerPrefs.GetInt(GetKey() + "_d", 0) == 1;
        }

        public virtual void Done() {
            PlayerPrefs.SetInt(GetKey() + "_d", 1);
        }

        public virtual bool IsRewarded() {
            return PlayerPrefs.GetInt(GetKey() + "_r", 0) == 1;
        }

        public virtual void Rewarded() {
            PlayerPrefs.SetInt(GetKey() + "_r", 1);
        }
    }
}
