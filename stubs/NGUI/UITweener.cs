// Stand-in for NGUI's UITweener: advances its factor each frame along its curve and hands it to OnUpdate.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

public abstract class UITweener : MonoBehaviour
{
    public enum Style
    {
        Once, Loop, PingPong
    }

    public AnimationCurve animationCurve = new AnimationCurve(new Keyframe(0f, 0f, 0f, 1f), new Keyframe(1f, 1f, 1f, 0f));
    public Style style = Style.Once;
    public bool ignoreTimeScale = true;
    public float delay;
    public float duration = 1f;
    public int tweenGroup;

    private bool mStarted;
    private float mStartTime;
    private float mDuration;
    private float mAmountPerDelta = 1000f;
    private float mFactor;

    /// <summary>Factor change per second: 1/duration, negative when playing backwards.</summary>
    private float amountPerDelta
    {
        get
        {
            if (mDuration != duration)
            {
                mDuration = duration;
                mAmountPerDelta = Mathf.Abs(duration > 0f ? 1f / duration : 1000f) * (mAmountPerDelta < 0f ? -1f : 1f);
            }
            return mAmountPerDelta;
        }
    }

    public float tweenFactor { get { return mFactor; } set { mFactor = Mathf.Clamp01(value); } }

    void Start() { Update(); }

    void OnDisable() { mStarted = false; }

    void Update()
    {
        float delta = ignoreTimeScale ? Engine.Step : Time.deltaTime;
        float time = ignoreTimeScale ? Time.realtimeSinceStartup : Time.time;
        if (!mStarted)
        {
            mStarted = true;
            mStartTime = time + delay;
        }
        if (time < mStartTime) { return; }
        mFactor += amountPerDelta * delta;
        if (style == Style.Loop)
        {
            if (mFactor > 1f) { mFactor -= Mathf.Floor(mFactor); }
        }
        else if (style == Style.PingPong)
        {
            if (mFactor > 1f)
            {
                mFactor = 1f - (mFactor - Mathf.Floor(mFactor));
                mAmountPerDelta = -mAmountPerDelta;
            }
            else if (mFactor < 0f)
            {
                mFactor = -mFactor;
                mFactor -= Mathf.Floor(mFactor);
                mAmountPerDelta = -mAmountPerDelta;
            }
        }
        if (style == Style.Once && (duration == 0f || mFactor > 1f || mFactor < 0f))
        {
            mFactor = Mathf.Clamp01(mFactor);
            Sample(mFactor, true);
            // Unlike NGUI, finishing here only samples the end and disables the tweener; no
            // onFinished callback or event receiver is notified.
            enabled = false;
        }
        else
        {
            Sample(mFactor, false);
        }
    }

    public void Sample(float factor, bool isFinished)
    {
        float val = Mathf.Clamp01(factor);
        // The clamped factor goes straight to the curve; NGUI would first reshape it by the
        // tweener's easing method, which this stub has no setting for.
        OnUpdate(animationCurve != null ? animationCurve.Evaluate(val) : val, isFinished);
    }

    /// <summary>Applies the (curved) factor; each tween type overrides it.</summary>
    protected virtual void OnUpdate(float factor, bool isFinished) { }

    public void ResetToBeginning()
    {
        mStarted = false;
        mFactor = amountPerDelta < 0f ? 1f : 0f;
        Sample(mFactor, false);
    }
}
