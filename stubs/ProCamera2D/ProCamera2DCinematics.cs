// Stand-in for ProCamera2D's cinematics extension (small working replacement, not the vendor's code).
using System.Collections.Generic;
using UnityEngine;

namespace Com.LuisPedroFonseca.ProCamera2D
{
    [System.Serializable]
    public class CinematicTarget
    {
        public Transform TargetTransform;
        public float EaseInDuration = 1f;
        public float HoldDuration = 1f;
    }

    /// <summary>
    /// Play takes the camera (ProCamera2D on this object, else the first one found) from target
    /// to target: eases to each over EaseInDuration, holds HoldDuration, and after the last one
    /// hands the camera back to its own targets. Play while playing (paused too) does nothing.
    /// </summary>
    public class ProCamera2DCinematics : MonoBehaviour
    {
        public List<CinematicTarget> CinematicTargets = new List<CinematicTarget>();

        public bool IsPlaying { get; private set; }

        // Where the camera is held now; ProCamera2D reads it in LateUpdate.
        internal Vector2 point;
        int index;
        float elapsed;
        Vector2 from;
        bool paused;

        public void Play()
        {
            if (IsPlaying || CinematicTargets.Count == 0) return;
            ProCamera2D camera2D = GetComponent<ProCamera2D>();
            if (camera2D == null) camera2D = FindObjectOfType<ProCamera2D>();
            if (camera2D == null) return;
            camera2D.cinematics = this;
            point = camera2D.transform.position;
            IsPlaying = true;
            paused = false;
            Begin(0);
        }

        public void Pause()
        {
            paused = true;
        }

        public void Stop()
        {
            IsPlaying = false;
            paused = false;
        }

        public void GoToNextTarget()
        {
            if (!IsPlaying) return;
            if (index + 1 < CinematicTargets.Count) Begin(index + 1);
            else Stop();
        }

        void Begin(int i)
        {
            index = i;
            elapsed = 0f;
            from = point;
        }

        void Update()
        {
            if (!IsPlaying || paused) return;
            CinematicTarget target = CinematicTargets[index];
            elapsed += Time.deltaTime;
            Vector2 to = target.TargetTransform != null ? (Vector2)target.TargetTransform.position : from;
            float t = target.EaseInDuration > 0f ? Mathf.Clamp01(elapsed / target.EaseInDuration) : 1f;
            point = Vector2.Lerp(from, to, t * t * (3f - 2f * t));
            if (elapsed >= target.EaseInDuration + target.HoldDuration) GoToNextTarget();
        }
    }
}
