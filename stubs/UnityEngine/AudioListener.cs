// Stand-in for Unity's AudioListener: the volume of all that is heard.
namespace UnityEngine
{
	public class AudioListener : Behaviour
	{
		static float listenerVolume = 1f;

		public static float volume
		{
			get { return listenerVolume; }
			set
			{
				if (listenerVolume != value)
					Debug.Log(value > 0f ? "[sound] on" : "[sound] off: nothing is heard");
				listenerVolume = value;
			}
		}
	}
}
