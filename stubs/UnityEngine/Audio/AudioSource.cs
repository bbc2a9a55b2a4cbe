// Stand-in for Unity's AudioSource and AudioClip: play state and settings only, no sound (plain engine stand-in, not Unity's code).
namespace UnityEngine
{
    public class AudioClip : Object
    {
        public float length { get; internal set; } = 1f;
    }

    public class AudioSource : Behaviour
    {
        bool playing, paused, touched;
        float elapsed;

        public AudioClip clip;
        public float volume = 1f;
        public float pitch = 1f;
        public bool loop;
        public bool playOnAwake = true;

        public bool isPlaying { get { return playing && !paused; } }

        public void Play() { touched = playing = true; paused = false; elapsed = 0f; }
        public void Stop() { touched = true; playing = paused = false; }
        public void Pause() { touched = paused = true; }

        // playOnAwake starts the sound at the first frame unless a script played or stopped it first.
        // Sound runs in real time; a clip that does not loop stops at its length (1 s without a clip).
        internal override void EngineUpdate()
        {
            if (!touched && playOnAwake) Play();
            touched = true;
            if (!isPlaying) return;
            elapsed += Time.unscaledDeltaTime * Mathf.Abs(pitch);
            float length = clip != null ? clip.length : 1f;
            if (elapsed < length) return;
            if (loop) elapsed %= length;
            else Stop();
        }
    }
}
