// Stand-in for Unity's Animator and AnimatorStateInfo: a current state name and its time, no state graph (plain engine stand-in, not Unity's code).
namespace UnityEngine
{
    public enum AnimatorUpdateMode { Normal, AnimatePhysics, UnscaledTime }

    public class Animator : Behaviour
    {
        string state = "";
        float stateTime;

        public float speed = 1f;
        public AnimatorUpdateMode updateMode;

        // As in Unity, Play without a time keeps the time of a state that is already playing.
        public void Play(string stateName, int layer = -1, float normalizedTime = float.NegativeInfinity)
        {
            if (float.IsNegativeInfinity(normalizedTime))
            {
                if (stateName == state) return;
                normalizedTime = 0f;
            }
            state = stateName;
            stateTime = normalizedTime;
        }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) { return new AnimatorStateInfo(state, stateTime); }

        // Every clip lasts 1 s here, so normalizedTime grows by the time passed times speed.
        internal override void EngineUpdate()
        {
            stateTime += speed * (updateMode == AnimatorUpdateMode.UnscaledTime ? Time.unscaledDeltaTime : Time.deltaTime);
        }
    }

    public struct AnimatorStateInfo
    {
        readonly string state;

        internal AnimatorStateInfo(string state, float normalizedTime)
        {
            this.state = state;
            this.normalizedTime = normalizedTime;
        }

        public float normalizedTime { get; }
        public bool IsName(string name) { return name == state || name == "Base Layer." + state; }
    }
}
