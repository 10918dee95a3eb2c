/*
 * Holds a position and rotation as Unity types, which outside code can change only through the
 * constructors or the two setter methods.
 */
using UnityEngine;

namespace IM
{
	public class Transform
	{
		/// <summary>
		/// Leaves both properties at their struct default values.
		/// </summary>
		public Transform() {}
		public Transform(Vector3 pos) {position = pos;}
		public Transform(Vector3 pos, Quaternion rot) {position = pos; rotation = rot;}
		
		public Vector3 position {get; private set;}
		public Quaternion rotation {get; private set;}
		
		public void SetPosition(Vector3 pos) {position = pos;}
		public void SetRotaion(Quaternion rot) {rotation = rot;}
	}
}
