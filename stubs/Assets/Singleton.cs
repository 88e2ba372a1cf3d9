// Stand-in for the Android Native plug-in's SA.Pattern.Singleton: finds or makes the one T.
using UnityEngine;

namespace SA.Pattern
{
	public static class Singleton<T> where T : MonoBehaviour
	{
		static T one;

		public static T instance
		{
			get
			{
				if (one == null) one = new GameObject(typeof(T).Name).AddComponent<T>();
				return one;
			}
		}
	}
}
