// Stand-in for Unity's UnityEngine.ParticleSystem (the engine is not on this machine): it keeps the settings the
// code gives its modules (each module is a handle onto the system, as in Unity), its playing state and time;
// no particle is simulated.
namespace UnityEngine
{
    public enum ParticleSystemScalingMode
    {
        Shape = 2
    }

    public class ParticleSystemRenderer : Renderer
    {
    }

    public class ParticleSystem : Component
    {
        public struct MinMaxCurve
        {
            public float constant;

            public static implicit operator MinMaxCurve(float constant)
            {
                return new MinMaxCurve { constant = constant };
            }
        }

        public struct MainModule
        {
            internal ParticleSystem m_System;

            public ParticleSystemScalingMode scalingMode
            {
                get { return m_System.m_ScalingMode; }
                set { m_System.m_ScalingMode = value; }
            }
        }

        public struct ShapeModule
        {
            internal ParticleSystem m_System;

            public Vector3 box
            {
                get { return m_System.m_Box; }
            }
        }

        public struct EmissionModule
        {
            internal ParticleSystem m_System;

            public bool enabled
            {
                get { return m_System.m_Emitting; }
                set { m_System.m_Emitting = value; }
            }

            public MinMaxCurve rate
            {
                get { return m_System.m_Rate; }
                set { m_System.m_Rate = value; }
            }
        }

        public struct CollisionModule
        {
            internal ParticleSystem m_System;

            public void SetPlane(int index, Transform transform)
            {
                m_System.m_Planes[index] = transform;
            }
        }

        internal ParticleSystemScalingMode m_ScalingMode;
        internal Vector3 m_Box = Vector3.one;
        internal bool m_Emitting = true;
        internal MinMaxCurve m_Rate = 10f;
        internal Transform[] m_Planes = new Transform[6];

        public float playbackSpeed { get; set; } = 1f;
        public bool isPlaying { get; private set; } = true;
        public float time { get; set; }

        public void Play()
        {
            isPlaying = true;
        }

        public void Pause()
        {
            isPlaying = false;
        }

        /// <summary>
        /// withChildren is ignored and only this system stops, while Unity also stops the child
        /// systems when it is true.
        /// </summary>
        public void Stop(bool withChildren)
        {
            isPlaying = false;
        }

        /// <summary>Moves the system's time on by t seconds (from 0 when restart) and leaves it paused.</summary>
        public void Simulate(float t, bool withChildren, bool restart)
        {
            time = restart ? t : time + t;
            isPlaying = false;
        }

        public MainModule main
        {
            get { return new MainModule { m_System = this }; }
        }

        public ShapeModule shape
        {
            get { return new ShapeModule { m_System = this }; }
        }

        public EmissionModule emission
        {
            get { return new EmissionModule { m_System = this }; }
        }

        public CollisionModule collision
        {
            get { return new CollisionModule { m_System = this }; }
        }
    }
}
