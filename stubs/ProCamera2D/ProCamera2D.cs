// Stand-in for the ProCamera2D camera package: the camera keeps its list of targets with their
// influences; adding and removing targets edit that list.
using System.Collections.Generic;
using UnityEngine;

namespace Com.LuisPedroFonseca.ProCamera2D
{
    public class CameraTarget
    {
        public Transform TargetTransform;
        public float TargetInfluenceH = 1f;
        public float TargetInfluenceV = 1f;
    }

    public class ProCamera2D : MonoBehaviour
    {
        static ProCamera2D instance;

        public List<CameraTarget> CameraTargets = new List<CameraTarget>();

        public static ProCamera2D Instance
        {
            get { return instance; }
        }

        void Awake()
        {
            instance = this;
        }

        /// <summary>
        /// The duration argument is ignored, so the target joins at full influence at once, where
        /// ProCamera2D ramps its influence up over duration.
        /// </summary>
        public CameraTarget AddCameraTarget(Transform targetTransform, float targetInfluenceH = 1f, float targetInfluenceV = 1f, float duration = 0f)
        {
            var target = new CameraTarget { TargetTransform = targetTransform, TargetInfluenceH = targetInfluenceH, TargetInfluenceV = targetInfluenceV };
            CameraTargets.Add(target);
            return target;
        }

        public void RemoveCameraTarget(Transform targetTransform, float duration = 0f)
        {
            CameraTargets.RemoveAll(t => t.TargetTransform == targetTransform);
        }
    }
}
