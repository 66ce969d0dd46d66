/*
 * Changes an effect hierarchy's playback rate relative to the previous rate. It scales animator,
 * animation, UV and rotation speeds, and divides delays, lifetimes and timeouts. ChangeSpeed stops
 * every child particle system, and from then on Update drives them by hand with Simulate, using
 * the frame delta times the speed. When TimeSliceManager reports a timed-out frame, a simulation
 * step is skipped and its delta is added to the next one. OnDestroy restores rate 1 and plays the
 * particles normally again.
 */
using UnityEngine;
using MagicalFX;

/// <summary>
/// 改变粒子系统播放速率
/// </summary>
public class FX_SpeedChanger : MonoBehaviour
{
    /// <summary>
    /// 设置播放速率函数
    /// </summary>
    /// <param name="host">本身物体（包括子节点）</param>
    /// <param name="speed">播放倍率</param>
    public static void Do(GameObject host, float speed)
    {
        // Zero is rejected because oldSpeed becomes the divisor of the next ratio and the
        // durations below are divided by the ratio.
        if (host == null || float.IsNaN(speed) || speed == 0)
        {
            return;
        }

        FX_SpeedChanger speedChangerCom = host.GetComponent<FX_SpeedChanger>();

        if (speedChangerCom != null)
        {
            speedChangerCom.ChangeSpeed(speed);
        }
        else
        {
            speedChangerCom = host.AddComponent<FX_SpeedChanger>();
            speedChangerCom.ChangeSpeed(speed);
        }
    }

    /// <summary>
    /// 当前播放速率
    /// </summary>
    public float speed = 1;

    /// <summary>
    /// 之前的播放速率
    /// </summary>
    private float oldSpeed = 1;

    /// <summary>
    /// 粒子是否需要重新开始模拟
    /// </summary>
    private bool _psRestart = true;

    /// <summary>
    /// Filled only by ChangeSpeed, so Update simulates nothing until Do has been called.
    /// </summary>
    private ParticleSystem[] _psArr;

    // timeMng是TimeSliceManager，控制时间片更新 
    private TimeSliceManager _timeMng = TimeSliceManager.Instance;

    /// <summary>
    /// Delta carried over from skipped frames, added to the next Simulate call and then cleared.
    /// </summary>
    private float _fixDeltaTime = 0;

    /// <summary>
    /// 运行的delta
    /// </summary>
    private float _deltaTime;

    /// <summary>
    /// 暂停次数
    /// </summary>
    private int _pauseCount = 0;

    /// <summary>
    /// 调整播放速度
    /// </summary>
    private void ChangeSpeed(float speed)
    {
        _psRestart = true;
        this.speed = speed;

        // Going from speed 2 to 0.5 gives a ratio of 0.25. Rates below are multiplied by 0.25, and
        // durations are divided by it, so they become four times longer.
        float speedOffset = speed / oldSpeed;

        _psArr = gameObject.GetComponentsInChildren<ParticleSystem>(true);
		
        //先暂停掉所有的粒子
        for (int i = 0, n = _psArr.Length; i < n; i++)
        {
            // Stopping hands the timing over to Update's Simulate calls. Stop(false) is enough
            // because the array already contains every child system.
            _psArr[i].Stop(false);
        }

        //播放速度控制
        Animator[] animatorArr = gameObject.GetComponentsInChildren<Animator>(true);
        for (int i = 0, n = animatorArr.Length; i < n; i++)
        {
            animatorArr[i].speed *= speedOffset;
        }

        Animation[] animationArr = gameObject.GetComponentsInChildren<Animation>(true);
        for (int i = 0, n = animationArr.Length; i < n; i++)
        {
            Animation anim = animationArr[i];
            foreach (AnimationState animState in anim )
            {
                animState.speed *= speedOffset;
            }
        }

        Fx_Delay[] delayArr = gameObject.GetComponentsInChildren<Fx_Delay>(true);
        for (int i = 0, n = delayArr.Length; i < n; i++)
        {
            // Delays shrink as speed rises, so a 1 s delay at ratio 2 becomes 0.5 s.
            delayArr[i].delayTime /= speedOffset;
        }

        FX_UVAnim[] uvAnimArr = gameObject.GetComponentsInChildren<FX_UVAnim>(true);
        for (int i = 0, n = uvAnimArr.Length; i < n; i++)
        {
            uvAnimArr[i].MoveSpeedCoef *= speedOffset;
        }

        TexAnimation[] texAnimArr = gameObject.GetComponentsInChildren<TexAnimation>(true);
        for (int i = 0, n = texAnimArr.Length; i < n; i++)
        {
            TexAnimation texAnim = texAnimArr[i];
            for (int m = 0, z = texAnim.animationInfos.Count; m < z; m++)
            {
                texAnim.animationInfos[m].lifeTime /= speedOffset;
            }
        }

        EffectShake[] shakeArr = gameObject.GetComponentsInChildren<EffectShake>(true);
        for (int i = 0, n = shakeArr.Length; i < n; i++)
        {
            shakeArr[i].time /= speedOffset;
        }

        SymeVo.DestroyCallBack[] destroyArr = gameObject.GetComponentsInChildren<SymeVo.DestroyCallBack>(true);
        for (int i = 0, n = destroyArr.Length; i < n; i++)
        {
            destroyArr[i].TimeOut /= speedOffset;
        }

        FX_UVAnimFrames[] uvFramesArr = gameObject.GetComponentsInChildren<FX_UVAnimFrames>(true);
        for (int i = 0, n = uvFramesArr.Length; i < n; i++)
        {
            uvFramesArr[i].TotalTime /= speedOffset;
        }

        FX_Rotation[] rotateArr = gameObject.GetComponentsInChildren<FX_Rotation>(true);
        foreach (FX_Rotation rotate in rotateArr)
        {
            rotate.Speed *= speedOffset;
        }
        oldSpeed = speed;
    }

    void OnDestroy()
    {
        // Restoring rate 1 also fetches the systems again and stops them. The Play calls that
        // follow are needed because Update will no longer advance them.
        ChangeSpeed(1);
        if (_psArr != null && _psArr.Length > 0)
        {
            for (int i = 0, n = _psArr.Length; i < n; i++)
            {
                _psArr[i].Play();
            }
        }
    }

    void Update()
    {
        // Scaled delta, so at speed 2 each frame simulates twice the real elapsed time.
        _deltaTime = Time.deltaTime * speed; 

        //TimeSliceManager 生效就暂停粒子系统，不生效就播放粒子
        if (_timeMng && _timeMng.CurFrameIsTimeOut && _pauseCount < 2)
        {
            _fixDeltaTime += _deltaTime;
            _pauseCount++ ;
        }
        else
        {
            //粒子动画
            if (_psArr != null && _psArr.Length > 0)
            {
                for (int i = 0, n = _psArr.Length; i < n; i++)
                {
                    // On the first step after a speed change, restart is true, so each system
                    // starts over from time 0 and simulates the given delta. Later steps advance
                    // from where it stopped.
                    _psArr[i].Simulate(_deltaTime + _fixDeltaTime, false, _psRestart);
                }
            }
            _fixDeltaTime = 0;
            if (_psRestart)
            {
                _psRestart = false;
            }
        }
    }
}
