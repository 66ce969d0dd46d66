/*
 * Simulates a flock of fish held as position, heading and speed records, and writes each fish's
 * pose into the BatchMesh on the same object, one matrix per instance. Start sizes the flock from
 * BatchMesh._instanceCount and scatters it with Reset. Each Update steers every fish toward _goal,
 * mixes in repulsion, alignment and cohesion from its neighbours, and adjusts its speed. It then
 * recomputes _lastCentroid and picks a new random goal once that centroid nears the current one.
 * Panic starts a speed boost shaped by _panicBoostCurve, and other code can move the flock with
 * Reset or NewGoal.
 */
using System;
using UnityEngine;

public class FishFlock : MonoBehaviour 
{
    public Vector3 _goal = Vector3.zero;
    public float _maxSpeed = 2.0f;
    public float _goalRadius = 1f;
    public float _goalScale = 0.2f;
    public float _alignScale = 0.2f;
    public float _repulsionScale = 0.15f;
    public float _cohesionScale = 0.2f;
    public float _spawnRadius = 1f;
    public float _fenceHeight = 5.0f;
    public float _fenceRadius = 10.0f;
    public float _neighborDistance = 0.5f;
    public float _inertia = 10f;
    public float _panicDuration = 1f;
    public float _panicElapsed;
    public Vector3 _lastCentroid = Vector3.zero;
    public AnimationCurve _panicBoostCurve = new AnimationCurve();

    float _boost;
    FishInstance[] _fishArray;
    BatchMesh _batchMesh;
    public int _frameCount;
    void Start()
    {
        _boost = 0f;
        // Starting past _panicDuration means no panic plays until Panic resets the timer.
        _panicElapsed = _panicDuration + 1f;
        _batchMesh = GetComponent<BatchMesh>();
        // A BatchMesh must be on this object by Start, and its instance count fixes the flock
        // size.
        _fishArray = new FishInstance[_batchMesh._instanceCount];
        Reset(transform.position);
    }

    public void Reset(Vector3 inPos)
    {
        Vector3 _wall = inPos;
        Vector3 centroid = Vector3.zero;
        for (var i = 0; i < _fishArray.Length; i++)
        {
            // A random pitch and yaw applied to forward put each fish on a sphere of _spawnRadius
            // around inPos, and headings are randomised the same way. Speeds keep their previous
            // values.
            Vector3 unit = Quaternion.Euler(
                UnityEngine.Random.Range(0.0f, 360.0f),
                UnityEngine.Random.Range(0.0f, 360.0f),
                0.0f) * Vector3.forward * _spawnRadius;
            _fishArray[i]._position = _wall + unit;
            _fishArray[i]._forward = Quaternion.Euler(
                UnityEngine.Random.Range(0.0f, 360.0f),
                UnityEngine.Random.Range(0.0f, 360.0f),
                0.0f) * Vector3.forward;
            centroid += _fishArray[i]._position;
        }
        // Skips the average for an empty flock, which would otherwise divide by zero.
        if (_fishArray.Length > 0)
        {
            _lastCentroid = centroid / _fishArray.Length;
        }
        GenNewGoal();
    }

    public void Panic()
    {
        GenNewGoal();
        // Restarting the timer makes Update follow _panicBoostCurve from time zero for
        // _panicDuration seconds.
        _panicElapsed = 0f;
    }

    public void GenNewGoal()
    {
        // The goal lies on a horizontal circle of radius _fenceRadius around this object, raised
        // by a random height between 0 and _fenceHeight.
        Vector3 unit = Quaternion.Euler(
                0.0f,
                UnityEngine.Random.Range(0.0f, 360.0f),
                0.0f) * Vector3.forward * _fenceRadius + Vector3.up * UnityEngine.Random.Range(0, _fenceHeight);
        _goal = transform.position + unit;
    }

    public void NewGoal(Vector3 inPos)
    {
        _goal = inPos;
    }

    public void OnDrawGizmos()
    {
        Gizmos.color = Color.white;
        Gizmos.DrawWireSphere(transform.position, _goalRadius);

        if (Application.isPlaying)
        {
            Gizmos.color = Color.green;
            Gizmos.DrawLine(transform.position, _goal);
            Gizmos.DrawWireSphere(_goal, _goalRadius);
        }
    }
    void Update()
    {
        float elapsed = 0f;
        // Scales steering with frame time. At 60 fps (dt about 0.016) the factor is about
        // _inertia, 10 by default, so a tenth of the steering is applied. At 30 fps it is about
        // 4.8, so each frame steers roughly twice as much and the turn rate per second stays
        // similar.
        float inertiaFactor = 0.016f / Time.deltaTime * _inertia;
        Vector3 centroid = Vector3.zero;

        // During a panic the boost follows the curve. Afterwards it decays by one unit per second
        // until it reaches zero.
        if (_panicElapsed <= _panicDuration)
        {
            if (_panicBoostCurve != null)
            {
                _boost = _panicBoostCurve.Evaluate(_panicElapsed);
            }
            _panicElapsed += Time.deltaTime;
        }
        else if (_boost > 0f)
        {
            _boost -= Time.deltaTime;
            if (_boost < 0f)
            {
                _boost = 0f;
            }
        }

        // Boost widens the neighbour radius, so a boost of 1 turns 0.5 into 0.625. The checks
        // below use the squared radius, which avoids square roots.
        float neighborDistance = _neighborDistance * (1f + _boost * 0.25f);
        float neighborDistancePower = neighborDistance * neighborDistance;

        for (int i = 0; i < _fishArray.Length; i++)
        {
            var f = _fishArray[i];

            Vector3 newPos = Vector3.zero;
            Vector3 newForward = Vector3.zero;
            float newSpeed = 0f;

            Vector3 toGoal;
            Vector3 toCentroid;
            toCentroid = _goal - f._position;
            toGoal = toCentroid.normalized;
            Vector3 neighborsAlignment = Vector3.zero;
            Vector3 neighborsRepulsion = Vector3.zero;
            Vector3 neighborsCentroid = Vector3.zero;

            int nInFront = 0;
            int nBehind = 0;
            int nNeighbors = 0;
            int nMia = 0;

            // _frameCount advances once per fish, so fish i runs the neighbour scan only when
            // (start value + i) % N equals i, which means the start value is a multiple of N.
            // Because it grows by N each frame, that phase carries over from frame to frame. The
            // reset to zero after overflow changes it.
            int iterator = _frameCount % _fishArray.Length;
            _frameCount++;
            if (_frameCount < 0)
            {
                _frameCount = 0;
            }
            if (iterator == i)
            {
                for (int j = 0; j < _fishArray.Length; j++)
                {
                    if (i == j)
                    {
                        continue;
                    }

                    var o = _fishArray[j];
                    Vector3 toNeighbor = o._position - f._position;

                    float sqrDistance = Vector3.Dot(toNeighbor, toNeighbor);
                    // Inside the radius, almost coincident fish are split by index. A neighbour
                    // nearly straight ahead (dot above 0.95) counts in nBehind, one nearly
                    // straight behind counts in nInFront, and any other pushes this fish away.
                    if (sqrDistance < neighborDistancePower)
                    {
                        float distance = Mathf.Sqrt(sqrDistance);
                        if (distance < 0.01f)
                        {
                            if (i > j)
                            {
                                nBehind++;
                            }
                            else
                            {
                                nInFront++;
                            }
                        }
                        else
                        {
                            Vector3 dirToNeighbor = toNeighbor / distance;
                            float dot = Vector3.Dot(f._forward, dirToNeighbor);
                            if (dot > 0.95f)
                            {
                                nBehind++;
                            }
                            else if (dot < -0.95f)
                            {
                                nInFront++;
                            }
                            else
                            {
                                neighborsRepulsion -= dirToNeighbor;
                                nNeighbors++;
                            }
                        }
                    }
                    else if (sqrDistance > neighborDistancePower * 2)
                    {
                        neighborsCentroid += toNeighbor * 0.01f;
                        nMia++;
                    }
                    else
                    {
                        neighborsAlignment += o._forward;
                    }
                }
            }

            float v = (f._position - _lastCentroid).sqrMagnitude;
            elapsed += v;

            // Moves along the old heading at the old speed; the new heading and speed take effect
            // next frame.
            newPos = f._position + (f._forward * f._speed * Time.deltaTime);

            Vector3 newForwardAdds = toGoal * _goalScale;
            // Repulsion replaces alignment and cohesion whenever any side neighbour exists, and
            // the goal pull applies in both cases. A zero vector normalizes to zero, so a fish
            // with no neighbours feels only the goal term.
            if (nNeighbors > 0)
            {
                newForwardAdds += neighborsRepulsion * _repulsionScale;
            }
            else
            {
                newForwardAdds += neighborsAlignment.normalized * _alignScale;
                newForwardAdds += neighborsCentroid.normalized * _cohesionScale;
            }

            Vector3 preForward = f._forward + (newForwardAdds / inertiaFactor);
            newForward = preForward.normalized;

            float sp = _maxSpeed * (1 + _boost);
            newSpeed = f._speed;

            // sp is the boosted maximum. More fish counted behind than in front slows toward sp/2,
            // and any fish in front speeds up toward 2*sp. Otherwise speed returns to sp, and the
            // clamp makes that immediate: with sp 2 and speed 1, 1 plus 2*0.016 is still under 2,
            // so it becomes 2.
            if (nBehind > nInFront)
            {
                newSpeed -= sp * Time.deltaTime;
                if (newSpeed < sp * 0.5f)
                {
                    newSpeed = sp * 0.5f;
                }
            }
            else if (nInFront > 0)
            {
                newSpeed += sp * Time.deltaTime;
                if (newSpeed > sp * 2)
                {
                    newSpeed = sp * 2;
                }
            }
            else if (newSpeed < sp)
            {
                newSpeed += sp * Time.deltaTime;
                if (newSpeed < sp)
                {
                    newSpeed = sp;
                }
            }
            else if (newSpeed > sp)
            {
                newSpeed -= sp * Time.deltaTime;
                if (newSpeed > sp)
                {
                    newSpeed = sp;
                }
            }

            _fishArray[i]._position = newPos;
            _fishArray[i]._forward = newForward;
            _fishArray[i]._speed = newSpeed;

            // Only indices the BatchMesh has a slot for receive a matrix.
            if (i < _batchMesh._instanceCount)
            {
                _batchMesh.SetMatrix(i, Matrix4x4.TRS(newPos, Quaternion.LookRotation(newForward), Vector3.one));
            }
            centroid += newPos;
        }

        if (_fishArray.Length > 0)
        {
            _lastCentroid = centroid / _fishArray.Length;
        }

        // Compares the squared distance with _goalRadius itself, so a radius of 1 triggers within
        // 1 unit and a radius of 4 within 2 units.
        if ((_lastCentroid - _goal).sqrMagnitude < _goalRadius)
        {
            GenNewGoal();
        }
    }

    public void GenerateStandardBoostCurve(float inDuration, float inPeak)
    {
        // Scales a fixed curve shape, times by inDuration/2 and values by inPeak/1.5, so the last
        // key falls near inDuration and the highest value near inPeak. For example, inDuration 2
        // and inPeak 3 give keys from 0 to about 2.0 seconds with a top of about 3.0.
        float mDuration = inDuration / 2f;
        float mPeak = inPeak / 1.5f;
        _panicBoostCurve.keys = new[] {
			new Keyframe(0f,          0.0052490f * mPeak),
			new Keyframe(0.03976f * mDuration, 1.5033f * mPeak),
			new Keyframe(0.5165f  * mDuration, 1.4440f * mPeak),
			new Keyframe(1.0805f  * mDuration, 1.3813f * mPeak),
			new Keyframe(1.9969f  * mDuration, -0.0036900f * mPeak)
		};
    }
}
