// Stand-in for the Unity engine (not Unity): the built-in components that the scripts use. Nothing is drawn or heard.
namespace UnityEngine
{
	public class Renderer : Component
	{
		public bool enabled = true;
		Material shared;

		public Material material { get { return shared ?? (shared = new Material()); } }
	}

	public class SpriteRenderer : Renderer
	{
	}

	public class Material
	{
		public Color color = Color.white;
	}

	public class Camera : Behaviour
	{
	}

	public class AudioSource : Behaviour
	{
		public float volume = 1;
		public float pitch = 1;

		public void Stop()
		{
		}
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public class GUIText : Behaviour
	{
		public string text = "";
		public Color color = Color.white;
	}

	public class GUITexture : Behaviour
	{
	}

	public class Collider : Component
	{
	}

	public class Collision
	{
		public Collision(GameObject other)
		{
			gameObject = other;
		}

		public GameObject gameObject { get; private set; }
	}
}
