/*
 * Each frame copies another SpriteRenderer's alpha onto this sprite and keeps its own RGB, so the
 * two fade together.
 */
using DG.Tweening;
using UnityEngine;

public class AlphaGuideScript:MonoBehaviour
{
	[SerializeField]
	private SpriteRenderer targetSpriteRenderer;
	private SpriteRenderer spriteRenderer;

	private void Start()
	{
		spriteRenderer = GetComponent<SpriteRenderer>();
	}

	private void Update()
	{
		spriteRenderer.color = new Color(spriteRenderer.color.r, spriteRenderer.color.g, spriteRenderer.color.b, targetSpriteRenderer.color.a);
	}
}
