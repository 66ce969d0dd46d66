/*
 * Moves an animated character around inside a polygon fence. It settles on the terrain, walks
 * straight to a random point inside the fence and plays a random idle trigger on arrival. After a
 * random cooldown it picks a new point and plays a random move trigger. The fence's _boundPoints
 * are treated as offsets from the fence's position.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class VirtualFenceMover : MonoBehaviour
{
  public float speed = 2f;
  public float idleCdMax = 10f;
  public float idleCdMin;
  float idleCd;

  public VirtualFence _fence;
	Vector3 moveTarget;
	Animator animator;
  public float absHeight;
  void Awake()
  {
    animator = GetComponent<Animator>();
  }
  
  void Start()
  {
    // Casts straight down from 500 units above, over 1000 units, against the Terrain layer only.
    // absHeight then fixes the height the character walks at.
    var layerMask = 1 << LayerMask.NameToLayer("Terrain");
    RaycastHit rh;
    if (Physics.Raycast(transform.position + new Vector3(0, 500, 0), Vector3.down, out rh, 1000, layerMask))
    {
      transform.position = rh.point;
      absHeight = rh.point.y;
    }
    if (_fence)
    {
      Vector3 fencePos = _fence.transform.position;
      Vector3 relative = transform.position - fencePos;
      Vector3 randPoint;
      // A start outside the fence is replaced by a random point inside it, with y converted from
      // absHeight so the character stays at terrain height.
      if (!SymeVo.MathUtility.DoesPolygonContainPoint(relative, _fence._boundPoints)
          && SymeVo.MathUtility.SampleRandomPointInPolygon(_fence._boundPoints, out randPoint)){  
          //保证虚拟人初始在范围内
        randPoint.y = this.absHeight - fencePos.y;
        transform.position = fencePos + randPoint;
      }
      idleCd = UnityEngine.Random.Range(idleCdMin, idleCdMax);
    }
		moveTarget = transform.position;
  }

  void OnDrawGizmos()
  {
  }
  
  void RandomPlay(string inPrefix)
  {
    if (animator)
  	{
      List<AnimatorControllerParameter> lists = new List<AnimatorControllerParameter>();
      var param = animator.parameterCount;
      for (var i = 0; i < param; ++i)
      {
        var paraTmp = animator.parameters[i];
        if (paraTmp.name.IndexOf(inPrefix) == 0)
        {
          lists.Add(paraTmp);  
        }
      }
      if (lists.Count > 0)
      {
        int r = UnityEngine.Random.Range(0, lists.Count);
        animator.SetTrigger(lists[r].name);
      }
  	}
  }
  
	void Update()
	{
    Vector3 direction = moveTarget - transform.position;
    var distance = direction.magnitude;
    if (distance > 0.01f)
    {
      // Each step is capped at the remaining distance so the character stops on the target. At
      // speed 2 and 0.1 s per frame it moves 0.2, or only 0.05 if that is all that remains.
      var move = Math.Min(Time.deltaTime * speed, distance);
      var dir = direction.normalized;
      transform.position = transform.position + (dir * move);
      transform.forward = dir;
      lastFrameMoving = true;
    }
    else
    {
      // Fires the idle trigger once, on the first frame after arriving.
      if(lastFrameMoving){
        //歇一歇
        RandomPlay("idle_");
      }
      if (idleCd > 0)
      {
        idleCd -= Time.deltaTime;
      }
      if (idleCd <= 0)
      {
        if (_fence && SymeVo.MathUtility.SampleRandomPointInPolygon(_fence._boundPoints, out moveTarget))
        {
          moveTarget += _fence.transform.position;
          moveTarget.y = this.absHeight;
          // 重新走
          RandomPlay("move_");
        }
        idleCd = UnityEngine.Random.Range(idleCdMin, idleCdMax);
      }
      lastFrameMoving = false;
    }
	}
  
	bool lastFrameMoving;
}
