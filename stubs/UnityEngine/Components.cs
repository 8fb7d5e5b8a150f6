// Stand-in for the Unity engine's components and assets that the scripts use, as plain data: there
// is no physics world, no renderer and no sound. A rigidbody only moves by its velocity (Engine.cs).
namespace UnityEngine
{
	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public bool isKinematic;
		public Vector3 centerOfMass;
	}

	public class Collider : Component
	{
	}

	public struct WheelFrictionCurve
	{
		public float extremumSlip;
		public float extremumValue;
		public float asymptoteSlip;
		public float asymptoteValue;
		public float stiffness;
	}

	public struct WheelHit
	{
		public Vector3 point;
		public float sidewaysSlip;
	}

	public struct RaycastHit
	{
		public Vector3 point;
	}

	public class WheelCollider : Collider
	{
		public float motorTorque;
		public float brakeTorque;
		public float steerAngle;
		public Vector3 center;
		public float radius = 0.5f;
		public float suspensionDistance = 0.1f;
		public WheelFrictionCurve forwardFriction;
		public WheelFrictionCurve sidewaysFriction;

		public float rpm
		{
			// Always 0 here; Unity reports the wheel's real rotation speed.
			get { return 0; }
		}

		public bool GetGroundHit(out WheelHit hit)
		{
			hit = new WheelHit();
			// Never grounded here; Unity returns true while the wheel touches a collider.
			return false;
		}
	}

	public static class Physics
	{
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance)
		{
			hitInfo = new RaycastHit();
			// Never hits here; Unity casts against the scene's colliders.
			return false;
		}
	}

	public class Collision
	{
		public GameObject gameObject { get; internal set; }
	}

	public class AudioClip : Object
	{
	}

	public class Texture2D : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		public float pitch = 1;
		public bool isPlaying;

		public void Play()
		{
			isPlaying = true;
		}
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60;
	}

	public class GUIText : Behaviour
	{
		public string text = "";
		public int fontSize;
	}

	public class GUITexture : Behaviour
	{
		public Texture2D texture;
		public Rect pixelInset;

		public bool HitTest(Vector2 screenPosition)
		{
			return pixelInset.Contains(screenPosition);
		}
	}

	public class TextMesh : Component
	{
		public string text = "";
		public Color color;
	}
}
