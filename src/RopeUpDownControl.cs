using UnityEngine;

/// <summary>
/// Rope up down control.
/// </summary>
public class RopeUpDownControl : MonoBehaviour
{
		/// <summary>
		/// The rope asagi.
		/// </summary>
		[HideInInspector] public
		bool ropeAsagi;

		/// <summary>
		/// The rope yukari.
		/// </summary>
		[HideInInspector] public
		bool ropeYukari;

		/// <summary>
		/// ropes the asagi.
		/// </summary>
		/// <param name="status">If set to <c>true</c> status.</param>
		public void  RopeAsagi (bool status)
		{
				// Only the flag is set here; nothing else happens.
				ropeAsagi = status;
		}

		/// <summary>
		/// ropes the yukari.
		/// </summary>
		/// <param name="status">If set to <c>true</c> status.</param>
		public void  RopeYukari (bool status)
		{
				// Only the flag is set here; nothing else happens.
				ropeYukari = status;
		}
}
