/*
 * Bobs the object ±0.2 units about its start position and rocks it ±5 degrees around z.
 */
using UnityEngine;

public class ShipMover:MonoBehaviour
{


	private Vector3 position = Vector3.zero;
	void Start()
	{
		position = transform.position;
	}

	void Update()
	{
		transform.position = position + new Vector3(0, Mathf.Sin(Time.time * 2) * 0.2f, 0);
		transform.eulerAngles = new Vector3(0, 0, Mathf.Cos(-Time.time * 2) * 5);
	}
}
