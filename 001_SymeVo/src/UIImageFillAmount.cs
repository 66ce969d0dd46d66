/*
 * A UI Image subclass that animates fillAmount toward a target by adding a fixed step on a
 * repeating Invoke timer, optionally running through whole 0-to-1 passes first. setTargetBySpeed
 * takes the step directly, while setTargetByTime derives it from distance and duration. On each
 * tick setAddValueAni steps the fill. Once the target is reached, it snaps to the target, cancels
 * the timer and calls the optional Lua callback. Stop cancels without running the callback.
 */
using UnityEngine;
using UnityEngine.UI;
using LuaInterface;

public class UIImageFillAmount : UnityEngine.UI.Image {
	public float needTime = 0; 
	public float targetValue = 0;
	public float timeDelta = 0.01f;
	public float addSpeed = 0.05f;
	public int breakLevel =0;
	private int curlevel =0;
	public LuaFunction curFunc;
	public bool CountDown = false;
	// Use this for initialization
	public void Start () {
		// fillAmount only affects drawing when the Image type is Filled, so the type is forced
		// here.
		if(type != UnityEngine.UI.Image.Type.Filled)
		{
			type =  UnityEngine.UI.Image.Type.Filled;
		}
	}
	/*
	 这两种动画算法都具有可以分段的特点 breakLevel 小于0 为不分段
	 多少段需要播放动画可以程序控制
	 在需要继续播放动画的时候再次调用本函数
	 ps:细节必须是以每100%为分段单位
	 */


	//根据动画参考速度和分段等级播放动画
	public void setTargetBySpeed(float curTargetValue,float curAddSpeed,
	                             int curbreakLevel,float curTimeDelta,LuaFunction func)
	{
		addSpeed = curAddSpeed;
		targetValue = curTargetValue;
		breakLevel = curbreakLevel;
		curFunc = func;
		timeDelta = curTimeDelta;
		// Ticks start now and repeat every timeDelta seconds. Calling again without Stop adds a
		// second repeat alongside the running one.
		InvokeRepeating ("setAddValueAni", 0.0f,timeDelta);
	}
	//根据动画经过时间和分段等级播放动画
	//此处 timeDelta应与 Time中updata的间隔一致
	public void setTargetByTime(float curTargetValue,float curNeedTime,
	                            int curbreakLevel,float curTimeDelta,LuaFunction func)
	{
		needTime = curNeedTime;
		targetValue = curTargetValue;
		breakLevel = curbreakLevel;
		curFunc = func;
		timeDelta = curTimeDelta;
		//只分一段的情况
		if(breakLevel<=0)
		{
			// Example: fill 0.2, target 0.8, needTime 0.3 and timeDelta 0.01 give 30 ticks, so the
			// step is 0.6/30 = 0.02.
			addSpeed = (targetValue - fillAmount)/(needTime/timeDelta);	
		}
		else  //根据段数 实际的经过时间 推算每秒的增长值
		{
			// Distance is the rest of the current pass, plus breakLevel-1 full passes, plus the
			// target. With fill 0, breakLevel 2, target 0.9 and 30 ticks, the step is (1+1+0.9)/30
			// ≈ 0.097.
			addSpeed =((1f-fillAmount)+(breakLevel-1)+targetValue)/(needTime/timeDelta);
		}
		InvokeRepeating ("setAddValueAni", 0.0f,timeDelta);
	}

	public void Stop()
	{
		CancelInvoke();
	}
	public void setCountDown(bool curTargetValue)
	{
		CountDown = curTargetValue;
	}
	//动画播放
	private void setAddValueAni()
	{
		// Counting down only reaches the target with a negative addSpeed. setTargetByTime yields
		// one when breakLevel is 0 or less and the target is below the current fill.
		if(CountDown)
		{
			if(fillAmount>targetValue)
			{
				fillAmount+= addSpeed;
			}
			else
			{
				fillAmount = targetValue;
				CancelInvoke ();
				//动画播放完毕，调用回调函数
				if(curFunc != null)
				{
					curFunc.Call ();
				}
			}
			return;
		}
		// A negative breakLevel skips the segment branch because curlevel starts at 0 and is never
		// below it, so it ends in the final branch like a single pass.
		if(breakLevel == 0)
		{
			// A step can overshoot: a fill of 0.78 with step 0.05 becomes 0.83, and the next tick
			// snaps it to 0.8.
			if(fillAmount<targetValue)
			{
				fillAmount+= addSpeed;
			}
			else
			{
				fillAmount = targetValue;
				CancelInvoke ();
				//动画播放完毕，调用回调函数
				if(curFunc != null)
				{
					curFunc.Call ();
				}
			}
			return;
		}
		else if(curlevel<breakLevel)
		{
			// Once the fill reaches 1, the next tick resets it to 0 and counts one pass. After
			// breakLevel passes, control falls to the final branch.
			if(fillAmount<1)
			{
				fillAmount+= addSpeed;
			}
			else
			{
				fillAmount = 0;
				curlevel++;
			}
			return;
		}
		else
		{
			if(fillAmount<targetValue)
			{
				fillAmount+= addSpeed;
			}
			else
			{
				fillAmount = targetValue;
				CancelInvoke ();
				// curlevel is reset so the next segmented run counts from zero. Stop leaves it
				// unchanged.
				curlevel=0;
				if(curFunc != null)
				{
					curFunc.Call ();
				}
			}
		}
	}
}
