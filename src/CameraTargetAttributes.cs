using UnityEngine;

[System.Serializable]
public class CameraTargetAttributes : MonoBehaviour
{
	public float distanceModifier = 1.0f;		// Modifier for the ideal camera distance
	/// <summary>
	/// Holds per-target camera settings only; this class has no behaviour of its own.
	/// </summary>
	public float velocityLookAhead = 0.15f;		// Use RigidBody2D velocity to look ahead in camera
	public Vector2 maxLookAhead = new Vector2(3, 3); // Limit the look ahead distance

	public float heightOffset = 0;
}
