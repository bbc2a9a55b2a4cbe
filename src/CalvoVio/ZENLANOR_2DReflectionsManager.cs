/*
 * Decides which registered reflection components render each frame. Components join or leave a
 * group by index through Assign2DReflection. Each Update clears their toRender flag and applies
 * the group's finalResolution. Then, in renderMode 1, every member renders once per
 * camerasPerSecond interval; in any other mode, camerasPerSecond members per frame are switched on
 * in round-robin order. The static ReflectionsManager is only set in Start, so components skip
 * registering until then.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace CalvoVio
{
	[System.Serializable]
	public class ZENLANOR_Managed2DGroup
	{
		public int renderMode;
		public int cameraCounter;
		public float deltaTime;
		public List<ZENLANOR_2DReflections> renderers = new List<ZENLANOR_2DReflections>();
		public int camerasPerSecond = 16;
		public float finalResolution = .5f;
	}

    public class ZENLANOR_2DReflectionsManager : MonoBehaviour
    {

        string version = "2.2";

		public string GetVersion => version;
		public List<ZENLANOR_Managed2DGroup> Managed2DGroups = new List<ZENLANOR_Managed2DGroup>(new ZENLANOR_Managed2DGroup[4]);
        public static ZENLANOR_2DReflectionsManager ReflectionsManager;

		public void Awake()
		{
			
		}

		public void Start()
		{
			ReflectionsManager = this;
		}

		public void Assign2DReflection(ZENLANOR_2DReflections targetRenderer, bool active, int managedGroup)
		{
			if (active)
			{
				if (!Managed2DGroups[managedGroup].renderers.Contains(targetRenderer))
					Managed2DGroups[managedGroup].renderers.Add(targetRenderer);
			}
			else
			{
				Managed2DGroups[managedGroup].renderers.Remove(targetRenderer);
			}
		}

		public void Update()
		{
			for (int i = 0; i < Managed2DGroups.Count; i++)
			{
				bool _passTime = false;
				if (Time.timeSinceLevelLoad > Managed2DGroups[i].deltaTime)
				{
					// Example: camerasPerSecond 16 allows the next pass after 0.0625 s.
					Managed2DGroups[i].deltaTime = Time.timeSinceLevelLoad + 1f / Managed2DGroups[i].camerasPerSecond;
					_passTime = true;
				}
				foreach (ZENLANOR_2DReflections _script in Managed2DGroups[i].renderers)
				{
					_script.toRender = false;
					_script.finalResolution = Managed2DGroups[i].finalResolution;
					if (Managed2DGroups[i].renderMode == 1)
						_script.toRender = _passTime;
				}

				if (Managed2DGroups[i].renderers.Count < 1 || Managed2DGroups[i].renderMode == 1)
					continue;

				// Despite the name, this counts renderers switched on per frame. With 40 members
				// and 16, each frame continues from where the last one stopped; with 3 members the
				// counter wraps, and all of them render.
				for (int c = 0; c < Managed2DGroups[i].camerasPerSecond; c++)
				{
					if (Managed2DGroups[i].cameraCounter >= Managed2DGroups[i].renderers.Count)
						Managed2DGroups[i].cameraCounter = 0;
					Managed2DGroups[i].renderers[Managed2DGroups[i].cameraCounter].toRender = true;
					Managed2DGroups[i].cameraCounter++;
				}
			}
		}
	}
}
