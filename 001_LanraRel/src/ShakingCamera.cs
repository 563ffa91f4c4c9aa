/*
 * Sways the main camera while the component is enabled. On enable it captures the camera's local
 * rotation. Each frame it adds sine offsets scaled per axis by value, and on disable it restores
 * the captured rotation. Without a main camera at enable time it does nothing.
 */
using UnityEngine;

public class ShakingCamera : MonoBehaviour
{
	public Vector3 value = new Vector3( 2, 1, 0 );
	
	
	private Vector3 _origin;
	
	private Transform _cameraTransform;
	
	private void OnEnable()
	{
		Camera camera = Camera.main;
		if( camera )
		{
			_cameraTransform = camera.transform;
			_origin = _cameraTransform.localRotation.eulerAngles;
		}
	}
	
	private void OnDisable()
	{
		if( _cameraTransform )
		{
			_cameraTransform.localRotation = Quaternion.Euler( _origin );
		}
	}
	
	private void Update()
	{
		if( _cameraTransform )
		{
			float sin0 = Mathf.Sin( Time.time );
			float sin1 = Mathf.Sin( Time.time * 0.5f );
			// Each axis runs at half the previous frequency: x repeats every 2π seconds, y every
			// 4π and z every 8π.
			float sin2 = Mathf.Sin( Time.time * 0.25f );
			
			Vector3 offset = new Vector3( value.x * sin0, value.y * sin1, value.z * sin2 );
			_cameraTransform.localRotation = Quaternion.Euler( _origin + offset );
		}
	}
}
