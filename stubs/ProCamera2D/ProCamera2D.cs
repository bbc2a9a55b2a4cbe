// Stand-in for ProCamera2D's camera component and CameraTarget (small working replacement, not the vendor's code).
using System.Collections.Generic;
using UnityEngine;

namespace Com.LuisPedroFonseca.ProCamera2D
{
    [System.Serializable]
    public class CameraTarget
    {
        public Transform TargetTransform;
        public float TargetInfluenceH = 1f;
        public float TargetInfluenceV = 1f;
        public Vector2 TargetOffset;
    }

    /// <summary>
    /// Each LateUpdate moves the camera toward the influence-weighted centre of its targets, kept
    /// inside the room of a ProCamera2DRooms on the same object; a playing ProCamera2DCinematics
    /// takes over, and the offset of a ProCamera2DShake on the same object is kept on top.
    /// </summary>
    public class ProCamera2D : MonoBehaviour
    {
        public List<CameraTarget> CameraTargets = new List<CameraTarget>();
        public bool FollowHorizontal = true;
        public float HorizontalFollowSmoothness = 0.15f;

        internal ProCamera2DCinematics cinematics;

        // duration (the influence fade-in) is not modelled: the target counts at once.
        public CameraTarget AddCameraTarget(Transform targetTransform, float targetInfluenceH = 1f, float targetInfluenceV = 1f, float duration = 0f, Vector2 targetOffset = default(Vector2))
        {
            CameraTarget target = new CameraTarget { TargetTransform = targetTransform, TargetInfluenceH = targetInfluenceH, TargetInfluenceV = targetInfluenceV, TargetOffset = targetOffset };
            CameraTargets.Add(target);
            return target;
        }

        public void RemoveAllCameraTargets(float duration = 0f)
        {
            CameraTargets.Clear();
        }

        void LateUpdate()
        {
            ProCamera2DShake shake = GetComponent<ProCamera2DShake>();
            Vector3 shakeOffset = shake != null ? shake.offset : Vector3.zero;
            Vector3 position = transform.position - shakeOffset;

            if (cinematics != null && cinematics.IsPlaying)
            {
                position.x = cinematics.point.x;
                position.y = cinematics.point.y;
            }
            else
            {
                float sumX = 0f, sumY = 0f, weightH = 0f, weightV = 0f;
                foreach (CameraTarget target in CameraTargets)
                {
                    if (target == null || target.TargetTransform == null) continue;
                    Vector3 p = target.TargetTransform.position;
                    sumX += (p.x + target.TargetOffset.x) * target.TargetInfluenceH;
                    sumY += (p.y + target.TargetOffset.y) * target.TargetInfluenceV;
                    weightH += target.TargetInfluenceH;
                    weightV += target.TargetInfluenceV;
                }
                if (weightH == 0f && weightV == 0f) return;
                Vector2 goal = new Vector2(weightH != 0f ? sumX / weightH : position.x, weightV != 0f ? sumY / weightV : position.y);

                ProCamera2DRooms rooms = GetComponent<ProCamera2DRooms>();
                if (rooms != null && rooms.enabled)
                {
                    Camera cam = GetComponent<Camera>();
                    float halfHeight = cam != null ? cam.orthographicSize : 0f;
                    goal = rooms.Limit(goal, halfHeight * Screen.width / Screen.height, halfHeight);
                }

                if (FollowHorizontal) position.x = Follow(position.x, goal.x, HorizontalFollowSmoothness);
                position.y = Follow(position.y, goal.y, 0.15f);
            }
            transform.position = position + shakeOffset;
        }

        // Smoothness is the time constant in seconds of an exponential approach; 0 snaps.
        static float Follow(float current, float goal, float smoothness)
        {
            if (smoothness <= 0f) return goal;
            return current + (goal - current) * (1f - System.MathF.Exp(-Time.deltaTime / smoothness));
        }
    }
}
