using System;

/// <summary>
/// The engine callbacks that LuaBehaviourWithLifeCycle can forward to Lua; one bit each, so they combine into a mask.
/// </summary>
[Flags]
public enum LifeCycleFunc
{
	Start = 1,
	OnEnable = 1 << 1,
	OnDisable = 1 << 2,
	OnDestroy = 1 << 3,
	OnCollisionEnter = 1 << 4,
	OnCollisionStay = 1 << 5,
	OnCollisionExit = 1 << 6,
	OnTriggerEnter = 1 << 7,
	OnTriggerStay = 1 << 8,
	OnTriggerExit = 1 << 9,
}
