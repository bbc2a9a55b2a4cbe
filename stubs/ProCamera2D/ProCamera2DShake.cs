// Stand-in for ProCamera2D's shake extension and its presets (small working replacement, not the vendor's code).
using System.Collections.Generic;
using UnityEngine;

namespace Com.LuisPedroFonseca.ProCamera2D
{
    public class ShakePreset : ScriptableObject
    {
        public Vector2 Strength = new Vector2(1f, 1f);
        public float Duration = 0.5f;
    }

    public class ConstantShakePreset : ScriptableObject
    {
        public Vector2 Strength = new Vector2(0.2f, 0.2f);
    }

    /// <summary>
    /// Offsets its own transform (the camera) by a wobble: a shake for its preset's Duration,
    /// fading out; a constant shake until StopConstantShake fades it out.
    /// </summary>
    public class ProCamera2DShake : MonoBehaviour
    {
        static ProCamera2DShake instance;

        static ProCamera2DShake()
        {
            Engine.Resetting += () => instance = null;
        }

        public static ProCamera2DShake Instance
        {
            get
            {
                if (instance == null) instance = FindObjectOfType<ProCamera2DShake>();
                return instance;
            }
        }

        public List<ShakePreset> ShakePresets = new List<ShakePreset>();
        public List<ConstantShakePreset> ConstantShakePresets = new List<ConstantShakePreset>();

        // The offset now added to the transform; ProCamera2D follows underneath it.
        internal Vector3 offset;
        ShakePreset shake;
        float shakeLeft;
        ConstantShakePreset constant;
        float constantWeight;
        float constantFadeRate;
        float clock;

        public void Shake(ShakePreset preset)
        {
            shake = preset;
            shakeLeft = preset.Duration;
        }

        public void StartConstantShake(ConstantShakePreset preset)
        {
            constant = preset;
            constantWeight = 1f;
            constantFadeRate = 0f;
        }

        public void StopConstantShake(float duration = 0.3f)
        {
            if (duration <= 0f) constant = null;
            else constantFadeRate = 1f / duration;
        }

        void LateUpdate()
        {
            float dt = Time.deltaTime;
            clock += dt;
            Vector2 amount = Vector2.zero;
            if (shake != null && shakeLeft > 0f)
            {
                amount += shake.Strength * (shake.Duration > 0f ? shakeLeft / shake.Duration : 0f);
                shakeLeft -= dt;
            }
            if (constant != null)
            {
                amount += constant.Strength * constantWeight;
                constantWeight -= constantFadeRate * dt;
                if (constantWeight <= 0f) constant = null;
            }
            Vector3 next = new Vector3(amount.x * Mathf.Sin(clock * 53f), amount.y * Mathf.Cos(clock * 47f), 0f);
            transform.position = transform.position - offset + next;
            offset = next;
        }
    }
}
