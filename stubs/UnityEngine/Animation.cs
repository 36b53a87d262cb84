// Stand-in for Unity's Animator (keeps the played state; nothing is animated) and ParticleSystem (keeps its main module's settings).
namespace UnityEngine
{
    public class Animator : Behaviour
    {
        /// <summary>The state last played.</summary>
        public string state;

        public void Play(string stateName, int layer = -1, float normalizedTime = float.NegativeInfinity) { state = stateName; }
    }

    public class ParticleSystem : Component
    {
        [SerializeField] float m_Duration = 5f;
        [SerializeField] bool m_Looping = true;

        public MainModule main => new MainModule(this);

        /// <summary>A view on the system: setting a property through a copy changes the system itself.</summary>
        public struct MainModule
        {
            readonly ParticleSystem system;

            internal MainModule(ParticleSystem system) { this.system = system; }

            public float duration
            {
                get => system.m_Duration;
                set => system.m_Duration = value;
            }

            public bool loop
            {
                get => system.m_Looping;
                set => system.m_Looping = value;
            }
        }
    }
}
