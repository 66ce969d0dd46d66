/*
 * Spawns a few FishFlock copies around the point the close-up camera is looking at and keeps them
 * near it. Update waits until an object named "Camera-CloseUp" exists, then instantiates prefabs
 * picked at random from _fabs. After that it checks every flock once a second and calls Panic on a
 * random flock every 5 to 9 seconds.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class FishFlockGenerator : MonoBehaviour
{
    public FishFlock[] _fabs;

    public List<FishFlock> _instances = new List<FishFlock>();
    public int _instanceMax = 3;
    public float _checkRadius = 8;
    public float _panicCd;
    public GameObject _cameraGo;

    float _checkCd;
    void Start()
    {
    }

    void GenPanicCd()
    {
        // The integer overload of Random.Range excludes its upper bound, so this gives whole
        // seconds from 5 to 9.
        _panicCd = UnityEngine.Random.Range(5, 10);
    }
    void Update()
    {
        if (!_cameraGo)
        {
            _cameraGo = GameObject.Find("Camera-CloseUp");

            // If the camera object is lost later, this branch runs again and adds another set once
            // the camera reappears.
            if (_cameraGo && _fabs.Length > 0)
            {
                // The count is clamped to 1 through 5. Flocks start on a ring three times
                // _checkRadius from the target, 1.5 units up.
                _instanceMax = Mathf.Clamp(_instanceMax, 1, 5);
                Vector3 target = Target();
                for (var i = 0; i < _instanceMax; i++)
                {
                    GameObject go = (GameObject)Instantiate(_fabs[UnityEngine.Random.Range(0, _fabs.Length)].gameObject);
                    FishFlock ff = go.GetComponent<FishFlock>();
                    ff.transform.position = target +
                        (Quaternion.Euler(0, UnityEngine.Random.Range(0f, 360f), 0) * Vector3.forward) * _checkRadius * 3
                        + Vector3.up * 1.5f;
                    _instances.Add(ff);
                }
            }
        }
        else if (_instances.Count > 0)
        {
            _checkCd -= Time.deltaTime;
            if (_checkCd <= 0)
            {
                _checkCd = 1;
                Vector3 target = Target();
                for (var i = 0; i < _instances.Count; ++i)
                {
                    FishFlock f = _instances[i];
                    float d = (f._lastCentroid - target).magnitude;
                    // Flocks 1.5 * _checkRadius away or farther are moved onto the ring at
                    // _checkRadius and rescattered. Those between r and 1.5r only get a new goal
                    // on that ring. With r at 8, distances of 12 or more teleport and 8 to 12
                    // redirect.
                    if (d >= _checkRadius * 1.5f)
                    {
                        f.transform.position = target +
                                    (Quaternion.Euler(0, UnityEngine.Random.Range(0f, 360f), 0) * Vector3.forward) * _checkRadius
                                    + Vector3.up * 1.5f;
                        f.Reset(f.transform.position);
                    }
                    else if (d >= _checkRadius)
                    {
                        f.NewGoal(target +
                                    (Quaternion.Euler(0, UnityEngine.Random.Range(0f, 360f), 0) * Vector3.forward) * _checkRadius
                                    + Vector3.up * 1.5f);
                    }
                }
            }

            _panicCd -= Time.deltaTime;
            if (_panicCd <= 0)
            {
                GenPanicCd();
                int i = UnityEngine.Random.Range(0, _instances.Count);
                _instances[i].Panic();
            }
        }
    }

    Vector3 Target()
    {
        if (_cameraGo)
        {
            Ray ray = new Ray(_cameraGo.transform.position, _cameraGo.transform.forward);
            Plane p = new Plane(Vector3.up, 0f);
            float d = 0f;
            // The target is where the camera's forward ray meets the y = 0 plane. If the ray
            // misses the plane, a point 6 units ahead is used instead.
            if (p.Raycast(ray, out d))
            {
                return ray.origin + ray.direction * d;
            }
            else
            {
                return ray.origin + ray.direction * 6f;
            }
        }
        return UnityEngine.Vector3.zero;
    }

    void OnDrawGizmos()
    {
        if (_cameraGo)
        {
            Gizmos.color = Color.white;
            Gizmos.DrawSphere(_cameraGo.transform.position, 0.7f);
            Vector3 pos = Target();
            Gizmos.DrawLine(_cameraGo.transform.position, pos);
            Gizmos.DrawWireCube(pos, Vector3.one);
        }
    }
}
