/*
 * Scrolls the main texture of this object's material continuously, moving it on each axis by the
 * set speed in texture units per second.
 */
using UnityEngine;

public class textureOffset : MonoBehaviour {

	Renderer rend;
	public float scrollSpeedX = 0.5f;
	public float scrollSpeedY = 0.5f;

	void Start()
	{
		rend = GetComponent<Renderer>();
	}

	void Update () {
		float offsetX = Time.time * scrollSpeedX;
		float offsetY = Time.time * scrollSpeedY;
		rend.material.SetTextureOffset ("_MainTex", new Vector2(offsetX,offsetY));
	}
}
