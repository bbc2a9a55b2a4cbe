/*
 * Renders a mirrored view of the scene into a render texture and hands it to this object's own
 * renderer through a MaterialPropertyBlock. In built-in mode OnWillRenderObject calls Attempt for
 * each camera about to draw the renderer. In SRP mode Attempt reads the camera passed in as
 * scrCam, so the caller must supply it. Attempt places a hidden reflection camera at the surface
 * height, can render a mask pass and a parallax composite, and then PassForward2DReflection writes
 * the textures, switches and the surface's viewport rectangle into the block. With
 * optimizedReflections on, Update registers with ZENLANOR_2DReflectionsManager, which sets
 * toRender and finalResolution; OnDisable destroys the helper cameras and releases the temporary
 * textures.
 */
using UnityEngine;

namespace CalvoVio
{
	[ExecuteAlways]
	public class ZENLANOR_2DReflections : MonoBehaviour
	{
		string version = "2.3";

		public string GetVersion => "v" + version;

        public enum PostFXSettingsMode { SRP, BIRP }

		
		/// <summary>
		/// Set only in edit mode, by OnEnable, to whether the shared material exposes
		/// _2DReflectionTex; nothing else in this class reads it.
		/// </summary>
		public bool validMaterial;
		public bool invertReflection;
		public bool optimizedReflections;
		/// <summary>
		/// Index into the manager's Managed2DGroups list, so it must be below that list's count.
		/// </summary>
		public int optimizedGroup;
		/// <summary>
		/// Next timeSinceLevelLoad at which Update reports visibility to the manager, pushed
		/// forward by a random 0.5 to 1.5 s each time so reports spread across frames.
		/// </summary>
		float deltaOptimized;
		public bool SRPMode;
		public bool maskedReflections;
		public LayerMask reflectOverLayers;
		public RenderTexture outputReflectionMask;
		public bool parallaxReflection;
		public bool accurateParallax;
		public float parallaxSurfaceOffset;
		public Shader maskShader;
		public Material parallaxCombineShader;
		public Camera[] parallaxCameras = new Camera[0];
		public Color chromaKeyColor = Color.green;
		public bool skewedProjection;
		public Vector4 projectionPoints;
		public PostFXSettingsMode postFXMode;
		public float reflectionDistortion;
		public int distortionMapSpace;
		public Vector2 distortionMapScale = Vector2.one;
		public bool localReflection;
		public Transform targetTransform;
		/// <summary>
		/// Surface y that local reflection pins the object to; it changes only while synchSurface
		/// is true.
		/// </summary>
		float fixedSurface;
		public Vector2 verticalLimits;
		public Vector2 horizontalLimits;
		public LayerMask reflectLayers;
		/// <summary>
		/// Layer that targetTransform is moved to while the reflection camera renders; the camera
		/// then culls to that layer alone.
		/// </summary>
		public int localReflectionUseLayer = 31;
		/// <summary>
		/// Set each frame by the manager when optimizedReflections is on; while false, the built-in
		/// path skips the render.
		/// </summary>
		public bool toRender = true;
		public bool usePostFX = true;
		public bool removeBackground;
		public float fadeDistance;
		public float surfaceOffset;
		public bool synchSurface = true;
		/// <summary>
		/// Fraction of screen size used for the temporary textures; for example, 0.5 on a 1920x1080
		/// screen gives 960x540. The manager overwrites it for managed components.
		/// </summary>
		public float finalResolution = 1f;
		public RenderTexture outputReflection;
		public int verticalReflection;
		public Color reflectionColor = Color.white;
		/// <summary>
		/// Hidden helper camera named "CameraZENLANOR2D " plus this component's instance ID, found
		/// or created lazily in Attempt.
		/// </summary>
		private Camera reflCamera;
		private RenderTexture rtLevel;
		private RenderTexture rtMask;
		/// <summary>
		/// Used only in SRP mode; in built-in mode the mask pass reuses reflCamera with a
		/// replacement shader.
		/// </summary>
		private Camera maskCamera;
		private RenderTexture rtParallax;
		/// <summary>
		/// When true and outputReflection is set, that texture is bound as it is instead of being
		/// rendered by this component.
		/// </summary>
		public bool passiveMode = true;

		public void OnEnable()
		{

			// Requires a Renderer with a shared material on the same GameObject.
			if (!Application.isPlaying)
			{
				validMaterial = GetComponent<Renderer>().sharedMaterial.HasProperty("_2DReflectionTex");
			}

			// Resources.FindObjectsOfTypeAll also finds hidden and inactive cameras, so any helper
			// whose name matches is removed, including helpers of other instances; each instance
			// creates its helpers again in Attempt because the destroyed references compare as
			// null.
			if (SRPMode)
			{
				//Making sure no weird leftover cameras will still render
				foreach (Camera cam in Resources.FindObjectsOfTypeAll(typeof(Camera)))
				{
					if ((cam.name.Contains("CameraZENLANOR2D ")
					|| cam.name.Contains("CameraZENLANOR2DMask")))
					{
						// Destroy cannot be used outside play mode, so edit mode needs
						// DestroyImmediate.
						if (!Application.isPlaying)
						{
							DestroyImmediate(cam.gameObject);
						}
						else
						{
							Destroy(cam.gameObject);
						}
					}
				}
			}
		}



		// This is the core of the system. It has to be on any renderer that wants to have 2d reflections.
		public void OnWillRenderObject()
		{
			// Camera.current is set during this callback, and Attempt relies on it to know which
			// camera is drawing.
			if (!SRPMode)
			{
				if (!optimizedReflections || toRender)
				{
					Attempt();
				}
			}
		}


		void Update()
		{
			if (optimizedReflections)
			{
				// A visible renderer is added to its group and an invisible one is removed, so the
				// manager only schedules visible surfaces.
				if (ZENLANOR_2DReflectionsManager.ReflectionsManager && Time.timeSinceLevelLoad > deltaOptimized)
				{
					deltaOptimized = Time.timeSinceLevelLoad + Random.Range(0.5f, 1.5f);
					ZENLANOR_2DReflectionsManager.ReflectionsManager.Assign2DReflection(this, GetComponent<Renderer>().isVisible, optimizedGroup);
				}
			}
			if (localReflection && targetTransform)
			{
				// Example: with limits (-5, 5) and the target at x = 8, the surface follows to x =
				// 5.
				float _ox = Mathf.Clamp(targetTransform.position.x, horizontalLimits.x, horizontalLimits.y);
				if (synchSurface) { fixedSurface = Mathf.Clamp(targetTransform.position.y, verticalLimits.x, verticalLimits.y); }
				float _y = fixedSurface;
				// If either horizontal limit is exactly 0 the object does not move, though
				// fixedSurface is still updated.
				if (horizontalLimits.x != 0 && horizontalLimits.y != 0)
				{
					transform.position = new Vector3(_ox, _y, transform.position.z);
				}
			}
		}

		/// <summary>
		/// Chooses the viewing camera, skips helper and unsupported cameras, makes sure textures
		/// and helper cameras exist, renders the optional mask and parallax passes and the main
		/// reflection, then calls PassForward2DReflection. Early returns leave the property block
		/// unchanged for that call.
		/// </summary>
		public void Attempt(Camera scrCam = null)
		{
			Camera playerCamera;


            // Making sure no weird case happens
			if (!SRPMode)
			{
				// Falls back to Camera.main when no camera is currently rendering; preview and VR
				// cameras get no reflection.
				playerCamera = Camera.current ? Camera.current : Camera.main;
				if (playerCamera.cameraType == CameraType.Preview || playerCamera.cameraType == CameraType.VR)
				{
					return;
				}
			}
			else
			{
				playerCamera = scrCam;
				if (playerCamera.cameraType != CameraType.Game)
				{
					return;
				}
				if (Application.isPlaying && playerCamera.cameraType != CameraType.Game || playerCamera.name.Contains("CameraZENLANOR2D "))
				{
					return;
				}
			}

			// Rendering a helper camera triggers OnWillRenderObject again with that helper as
			// Camera.current; this return stops that recursion.
			if (playerCamera == reflCamera || playerCamera == maskCamera)
			{
				return;
			}


			// If using passive mode, useful so you dont have to render the masked texture twice if you will reuse it
			if (outputReflection && passiveMode && !parallaxReflection)
			{
				PassForward2DReflection(playerCamera);
				return;
			}

			// If there is an output texture assigned the camera shouldnt render it
			if (outputReflection && !parallaxReflection && rtLevel && !SRPMode)
			{
				RenderTexture.ReleaseTemporary(rtLevel);
				rtLevel = null;
			}

            // Reflection camera rendertexture
			if (!(rtLevel))
			{
				rtLevel = RenderTexture.GetTemporary((int)(Screen.width * finalResolution), (int)(Screen.height * finalResolution), 24);
			}
			else if (!SRPMode)
			{
				if (rtLevel.width != (int)(Screen.width * finalResolution) || rtLevel.height != (int)(Screen.height * finalResolution))
				{
					RenderTexture.ReleaseTemporary(rtLevel);
					rtLevel = RenderTexture.GetTemporary((int)(Screen.width * finalResolution), (int)(Screen.height * finalResolution), 24);
				}
			}

			if (!reflCamera)
			{

				// An existing hidden camera with this instance's name is reused instead of a
				// duplicate being created.
				reflCamera = GameObject.Find("CameraZENLANOR2D " + GetInstanceID()) ? GameObject.Find("CameraZENLANOR2D " + GetInstanceID()).GetComponent<Camera>() : null;
				if (!reflCamera)
				{
					reflCamera = new GameObject("CameraZENLANOR2D " + GetInstanceID(), typeof(Camera)).GetComponent<Camera>();
				}

			}
			else if (!reflCamera.gameObject.name.Contains(GetInstanceID().ToString()))
			{
				DestroyImmediate(reflCamera.gameObject);
				return;
			}
			if (!maskCamera)
			{
				if (SRPMode)
				{
					maskCamera = GameObject.Find("CameraZENLANOR2DMask " + GetInstanceID()) ? GameObject.Find("CameraZENLANOR2DMask " + GetInstanceID()).GetComponent<Camera>() : null;
					if (!maskCamera)
					{
						maskCamera = new GameObject("CameraZENLANOR2DMask " + GetInstanceID(), typeof(Camera)).GetComponent<Camera>();
					}
					// Lower depth makes the mask camera render before the player camera.
					maskCamera.depth = playerCamera.depth - 100;
					maskCamera.gameObject.hideFlags = HideFlags.HideAndDontSave;
				}
			}
			else if (SRPMode)
			{
				if (!maskCamera.gameObject.name.Contains(GetInstanceID().ToString()))
				{
					DestroyImmediate(maskCamera.gameObject);
					return;
				}
			}
			else
			{
				if (maskCamera)
				{
					DestroyImmediate(maskCamera.gameObject);
				}
			}

			// HideAndDontSave keeps the helper out of the Hierarchy window and out of saved
			// scenes.
			reflCamera.gameObject.hideFlags = HideFlags.HideAndDontSave;
			reflCamera.depthTextureMode = DepthTextureMode.Depth;


			// Built-in mode keeps the camera disabled and calls Render by hand; SRP mode enables
			// it so the pipeline draws it.
			if (!SRPMode)
			{
				reflCamera.transform.position = playerCamera.transform.position;
				reflCamera.transform.rotation = playerCamera.transform.rotation;
				reflCamera.enabled = false;
			}
			else
			{
				reflCamera.transform.position = playerCamera.transform.position;
				reflCamera.transform.rotation = playerCamera.transform.rotation;
				reflCamera.enabled = true;
			}

			float _ySurface = 0;
			Vector3 _position;


			if (!SRPMode)
			{
				// The built-in mask pass is skipped when passive mode already has an
				// outputReflectionMask to bind.
				if (maskedReflections)
				{
					if (outputReflectionMask && passiveMode) { }
					else
					{
						if (!outputReflectionMask || !passiveMode)
						{
							if (!outputReflectionMask)
							{
								if (!rtMask)
								{
									rtMask = RenderTexture.GetTemporary((int)(Screen.width * finalResolution), (int)(Screen.height * finalResolution), 24);
								}
								else if (rtMask.width != (int)(Screen.width * finalResolution) || rtMask.height != (int)(Screen.height * finalResolution))
								{
									RenderTexture.ReleaseTemporary(rtMask);
									rtMask = RenderTexture.GetTemporary((int)(Screen.width * finalResolution), (int)(Screen.height * finalResolution), 24);
								}
							}
						} // Propper references 
						reflCamera.orthographic = playerCamera.orthographic;
						reflCamera.orthographicSize = playerCamera.orthographicSize;
						reflCamera.aspect = playerCamera.aspect;
						reflCamera.cullingMask = reflectOverLayers;
						reflCamera.clearFlags = CameraClearFlags.SolidColor;
						if (reflCamera.clearFlags == CameraClearFlags.Depth || reflCamera.clearFlags == CameraClearFlags.Nothing)
						{
							reflCamera.backgroundColor = chromaKeyColor;
						}
						reflCamera.backgroundColor = new Color(playerCamera.backgroundColor.r, playerCamera.backgroundColor.g, playerCamera.backgroundColor.b, 0);
						// The mask goes into the assigned output mask if there is one, otherwise
						// into the temporary rtMask.
						reflCamera.targetTexture = outputReflectionMask ? outputReflectionMask : rtMask;
						if (!outputReflection || !passiveMode)
						{
							if (!optimizedReflections || toRender)
							{
								// An empty replacement tag makes every object in reflectOverLayers
								// draw with maskShader.
								reflCamera.RenderWithShader(maskShader, "");
							}
						}
					}
				}


				// Each parallax camera renders its layer into _rtFront, and parallaxCombineShader
				// blends it onto _rtBack; the result is copied into rtParallax, which is
				// reallocated on every call.
				if (parallaxReflection)
				{
					RenderTexture _rtBack = RenderTexture.GetTemporary((int)(Screen.width * finalResolution), (int)(Screen.height * finalResolution), 24);
					RenderTexture _rtFront = RenderTexture.GetTemporary((int)(Screen.width * finalResolution), (int)(Screen.height * finalResolution), 24);
					if (rtParallax)
					{
						RenderTexture.ReleaseTemporary(rtParallax);
					}
					rtParallax = RenderTexture.GetTemporary((int)(Screen.width * finalResolution), (int)(Screen.height * finalResolution), 24);
					// The loop starts at 1, so parallaxCameras[0] is not rendered here.
					for (int i = 1; i < parallaxCameras.Length; i++)
					{
						if (parallaxCameras[i])
						{

							Camera _parallaxCam = parallaxCameras[i];
							reflCamera.transform.position = _parallaxCam.transform.position;
							reflCamera.transform.rotation = _parallaxCam.transform.rotation;

							reflCamera.orthographic = _parallaxCam.orthographic;
							reflCamera.orthographicSize = _parallaxCam.orthographicSize;
							reflCamera.fieldOfView = _parallaxCam.fieldOfView;
							reflCamera.aspect = _parallaxCam.aspect;
							// Half the view height in world units at distance 10: the world y
							// between the viewport's middle and bottom. An orthographic size of 5
							// gives 5; a 60-degree perspective field of view gives 10 × tan 30° ≈
							// 5.77.
							_ySurface = (reflCamera.ViewportToWorldPoint(new Vector3(0.0f, 0.5f, 10)) - reflCamera.ViewportToWorldPoint(new Vector3(0.0f, 0.0f, 10))).y;
							if (_parallaxCam.orthographic)
							{
								// Raising the camera by that half height puts the bottom of its
								// view at surface y plus the offset; it then turns about the
								// surface pivot by the surface's z angle.
								reflCamera.transform.position = new Vector3(reflCamera.transform.position.x, transform.position.y + _ySurface + surfaceOffset, reflCamera.transform.position.z);
								reflCamera.transform.RotateAround(transform.position, reflCamera.transform.forward, transform.eulerAngles.z);
							}
							else if (accurateParallax)
							{
								reflCamera.transform.position = new Vector3(reflCamera.transform.position.x, transform.position.y + _ySurface + parallaxSurfaceOffset, reflCamera.transform.position.z);
								reflCamera.transform.RotateAround(transform.position, reflCamera.transform.forward, transform.eulerAngles.z);
							}
							// Bit 5 is Unity's built-in UI layer, removed so UI never shows in the
							// reflection.
							reflCamera.cullingMask = _parallaxCam.cullingMask & ~(1 << 5);
							reflCamera.clearFlags = _parallaxCam.clearFlags;
							// The first rendered layer keeps its background; later layers clear to
							// transparent so they blend over it.
							reflCamera.backgroundColor = i > 1 ? Color.clear : _parallaxCam.backgroundColor;
							reflCamera.depth = _parallaxCam.depth;
							reflCamera.allowHDR = _parallaxCam.allowHDR;
							reflCamera.allowMSAA = _parallaxCam.allowMSAA;
							reflCamera.targetTexture = i > 0 ? _rtFront : _rtBack;
							reflCamera.Render();
							parallaxCombineShader.SetFloat("_KeepBackground", i > 1 ? 0 : 1);
							parallaxCombineShader.SetTexture("_Foreground", i > 0 ? _rtFront : _rtBack);
							// sRGB writes are turned on in linear color space so the blits convert
							// color correctly.
							GL.sRGBWrite = QualitySettings.activeColorSpace != ColorSpace.Gamma;
							// Every layer except the last is blended, unless accurateParallax is
							// on, in which case every layer is blended.
							if (i < parallaxCameras.Length - 1 || accurateParallax)
							{
								Graphics.Blit(_rtBack, _rtBack, parallaxCombineShader);
								Graphics.Blit(_rtBack, rtParallax);
							}
						}
					}
					// In accurate mode the composite becomes the reflection itself and the main
					// reflection render below is skipped.
					if (accurateParallax)
					{
						Graphics.Blit(_rtBack, rtLevel);
					}
					RenderTexture.ReleaseTemporary(_rtBack);
					RenderTexture.ReleaseTemporary(_rtFront);

					if (accurateParallax)
					{
						PassForward2DReflection(playerCamera, true);
						return;
					}
				}
			}
			else if (maskedReflections)
			{
				if (!outputReflectionMask || !passiveMode)
				{
					// SRP mode allocates rtMask once and never resizes it.
					if (!outputReflectionMask && !rtMask)
					{
						rtMask = RenderTexture.GetTemporary((int)(Screen.width * finalResolution), (int)(Screen.height * finalResolution), 24);
					}
				}

				maskCamera.transform.position = playerCamera.transform.position;
				maskCamera.transform.rotation = playerCamera.transform.rotation;
				maskCamera.orthographic = playerCamera.orthographic;
				maskCamera.orthographicSize = playerCamera.orthographicSize;
				maskCamera.aspect = playerCamera.aspect;
				maskCamera.cullingMask = reflectOverLayers;
				maskCamera.clearFlags = CameraClearFlags.SolidColor;

				maskCamera.fieldOfView = playerCamera.fieldOfView;
				maskCamera.depth = playerCamera.depth - 100;
				if (maskCamera.clearFlags == CameraClearFlags.Depth || maskCamera.clearFlags == CameraClearFlags.Nothing)
				{
					maskCamera.backgroundColor = chromaKeyColor;
				}
				maskCamera.backgroundColor = new Color(playerCamera.backgroundColor.r, playerCamera.backgroundColor.g, playerCamera.backgroundColor.b, 0);
				maskCamera.targetTexture = outputReflectionMask ? outputReflectionMask : rtMask;
			}
			else
			{
				maskCamera.enabled = false;
			}


			// Propper references for the REAL reflection Camera

			reflCamera.orthographic = playerCamera.orthographic;
			reflCamera.orthographicSize = playerCamera.orthographicSize;
			reflCamera.aspect = playerCamera.aspect;
			reflCamera.cullingMask = reflectLayers & ~(1 << 5); // reflection layers, always remove UI as fallback
			reflCamera.clearFlags = CameraClearFlags.SolidColor;

			if (reflCamera.clearFlags == CameraClearFlags.Depth || reflCamera.clearFlags == CameraClearFlags.Nothing)
			{
				reflCamera.clearFlags = CameraClearFlags.SolidColor;
			}

			reflCamera.backgroundColor = new Color(playerCamera.backgroundColor.r, playerCamera.backgroundColor.g, playerCamera.backgroundColor.b, 0);

			// Finally rendering the masked reflection
			_ySurface = (reflCamera.ViewportToWorldPoint(new Vector3(0.0f, 0.5f, 10)) - reflCamera.ViewportToWorldPoint(new Vector3(0.0f, 0.0f, 10))).y;




			// Keeps the player's x and z relative to the surface and sets local y to (half height
			// + offset) / scale y. Example: surface at y 0, scale y 2, half height 5, offset 1
			// gives local y 3 and world y 6, so the view's bottom sits at 1, the surface plus the
			// offset.
			_position = transform.InverseTransformPoint(playerCamera.transform.position);
			_position = transform.TransformPoint(new Vector3(_position.x, (_ySurface + surfaceOffset) / transform.lossyScale.y, _position.z));
			reflCamera.transform.position = _position;
			// Only the surface's z tilt is kept; the player camera's own rotation is dropped.
			reflCamera.transform.rotation = Quaternion.Euler(0, 0, transform.eulerAngles.z);
			reflCamera.targetTexture = outputReflection ? outputReflection : rtLevel;

			// In built-in mode the render runs between the layer swap and the restore, so only the
			// target is drawn.
			if (localReflection)
			{
				if (targetTransform)
				{
					int _layerHolder = targetTransform.gameObject.layer;
					targetTransform.gameObject.layer = localReflectionUseLayer;
					reflCamera.cullingMask = 1 << localReflectionUseLayer;
					if (!SRPMode)
					{
						if (toRender)
						{
							reflCamera.Render();
						}
					}
					targetTransform.gameObject.layer = _layerHolder;
				}
			}
			else
			{
				if (!(SRPMode))
					reflCamera.Render();
			}

			// Passing reflCamera means _SurfaceXY is measured in the reflection camera's viewport.
			PassForward2DReflection(reflCamera);
		}


		/// <summary>
		/// Merges into the renderer's existing property block: it sets the reflection and mask
		/// textures, the parallax inputs and the shader switches, then the surface's bounds in
		/// renderCamera's viewport, measured with the surface's rotation cleared. A new block is
		/// allocated on each call.
		/// </summary>
		public void PassForward2DReflection(Camera renderCamera, bool accurateParallaxForward = false)
		{
			Renderer _renderer = GetComponent<Renderer>();
			MaterialPropertyBlock _properties = new MaterialPropertyBlock();
			_renderer.GetPropertyBlock(_properties);
			// A fixed output texture takes priority over rtLevel, except when parallax is on.
			if (outputReflection && !parallaxReflection)
			{
				_properties.SetTexture("_2DReflectionTex", outputReflection);
			}
			else if (rtLevel)
			{
				_properties.SetTexture("_2DReflectionTex", rtLevel);
			}
			if (maskedReflections)
			{
				if (outputReflectionMask)
				{
					_properties.SetTexture("_2DReflectionMask", outputReflectionMask);
				}
				else if (rtMask)
				{
					_properties.SetTexture("_2DReflectionMask", rtMask);
				}
			}
			// Only non-accurate parallax blends rtParallax in the shader; otherwise a black
			// texture and zeros turn it off.
			if (parallaxReflection && !accurateParallax)
			{
				_properties.SetFloat("_ParallaxReflection", 1);
				_properties.SetTexture("_ParallaxBackground", rtParallax);
				_properties.SetFloat("_ParallaxSurface", parallaxSurfaceOffset);
			}
			else
			{
				_properties.SetFloat("_ParallaxReflection", 0);
				_properties.SetTexture("_ParallaxBackground", Texture2D.blackTexture);
				_properties.SetFloat("_ParallaxSurface", 0);
			}
			// Both flags are inverted: masking on sends 0, and removeBackground sends 0.
			_properties.SetFloat("_MaskReflection", maskedReflections ? 0 : 1);
			_properties.SetFloat("_RenderBackground", removeBackground ? 0 : 1);
			_properties.SetFloat("_FadeReflection", fadeDistance);
			_properties.SetFloat("_DistortionAmount", reflectionDistortion);
			_properties.SetFloat("_DistortionMapSpace", distortionMapSpace);
			_properties.SetVector("_DistortionMapScale", distortionMapScale);
			_properties.SetColor("_ReflectionTint", reflectionColor);


			Vector3 _reflBoundsMin;
			Vector3 _reflBoundsMax;
			// The rotation is cleared so the bounds measured are the unrotated box; it is put back
			// at the end of the method.
			Quaternion _storedRotation = transform.rotation;
			if (accurateParallaxForward)
			{
				transform.rotation = Quaternion.identity;
				Bounds bounds = GetComponent<Renderer>().bounds;
				_reflBoundsMin = renderCamera.WorldToViewportPoint(bounds.min);
				_reflBoundsMax = renderCamera.WorldToViewportPoint(bounds.max);
			}
			else
			{
				// The camera is moved to the same place relative to the unrotated surface with no
				// rotation, then restored after the measurement.
				Vector3 _cachedPosition = transform.InverseTransformPoint(renderCamera.transform.position);
				Vector3 _cachedCamPos = renderCamera.transform.position;
				Quaternion _cachedCamRot = renderCamera.transform.rotation;
				transform.rotation = Quaternion.identity;
				renderCamera.transform.position = transform.TransformPoint(_cachedPosition);
				renderCamera.transform.rotation = Quaternion.identity;
				Bounds bounds = GetComponent<Renderer>().bounds;
				_reflBoundsMin = renderCamera.WorldToViewportPoint(bounds.min);
				_reflBoundsMax = renderCamera.WorldToViewportPoint(bounds.max);
				renderCamera.transform.position = _cachedCamPos;
				renderCamera.transform.rotation = _cachedCamRot;
			}

			transform.rotation = _storedRotation;
			// Viewport corners of the bounds, 0 to 1 when on screen; for example, min (0.25, 0.1)
			// and max (0.75, 0.3) give (0.25, 0.1, 0.75, 0.3).
			_properties.SetVector("_SurfaceXY", new Vector4(_reflBoundsMin.x, _reflBoundsMin.y, _reflBoundsMax.x, _reflBoundsMax.y));
			// A zero vector means no skew.
			_properties.SetVector("_ProjectionDistortion", skewedProjection ? projectionPoints : Vector4.zero);
			_renderer.SetPropertyBlock(_properties);
		}

		void OnDrawGizmosSelected()
		{

			if (horizontalLimits != Vector2.zero)
			{
				Gizmos.color = Color.blue;
				Gizmos.DrawLine(new Vector3(horizontalLimits.x, 1000, transform.position.z), new Vector3(horizontalLimits.x, -1000, transform.position.z));
				Gizmos.DrawLine(new Vector3(horizontalLimits.y, 1000, transform.position.z), new Vector3(horizontalLimits.y, -1000, transform.position.z));
			}
			if (verticalLimits != Vector2.zero)
			{
				Gizmos.color = Color.red;
				Gizmos.DrawLine(new Vector3(-1000, verticalLimits.x, transform.position.z), new Vector3(1000, verticalLimits.x, transform.position.z));
				Gizmos.DrawLine(new Vector3(-1000, verticalLimits.y, transform.position.z), new Vector3(1000, verticalLimits.y, transform.position.z));
			}
		}

		public void OnDisable()
		{
			// Removing the component from its group stops the manager from changing its toRender
			// and finalResolution.
			if (optimizedReflections)
			{
				if (ZENLANOR_2DReflectionsManager.ReflectionsManager)
				{
					ZENLANOR_2DReflectionsManager.ReflectionsManager.Assign2DReflection(this, false, optimizedGroup);
				}
			}
			if (reflCamera)
			{
				if (!Application.isPlaying)
				{
					DestroyImmediate(reflCamera.gameObject);
				}
				else
				{
					Destroy(reflCamera.gameObject);
				}
			}
			if (maskCamera)
			{
				if (!Application.isPlaying)
				{
					DestroyImmediate(maskCamera.gameObject);
				}
				else
				{
					Destroy(maskCamera.gameObject);
				}
			}
			// Temporary textures are released here in every mode.
			if (rtLevel)
			{
				RenderTexture.ReleaseTemporary(rtLevel);
				rtLevel = null;
			}
			if (rtMask)
			{
				RenderTexture.ReleaseTemporary(rtMask);
				rtMask = null;
			}
			if (rtParallax)
			{
				RenderTexture.ReleaseTemporary(rtParallax);
				rtParallax = null;
			}
		}
	}
}
