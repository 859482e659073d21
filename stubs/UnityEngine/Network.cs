// Stand-in for Unity's legacy networking in one process: this peer and one other connected peer.
// Network.Instantiate makes this peer's copy and the other peer's copy of an object; an RPC reaches
// the copies of the same view that the mode names, and buffered calls reach copies made later.
// No game server is run.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum RPCMode { Server, Others, All, OthersBuffered, AllBuffered }

	[AttributeUsage(AttributeTargets.Method)]
	public sealed class RPC : Attribute { }

	public class NetworkView : Behaviour
	{
		/// <summary>Shared by every peer's copy of the same networked object.</summary>
		public int viewID;
		/// <summary>Objects placed in the scene belong to the server, which this peer is unless set otherwise.</summary>
		public bool isMine = true;

		public void RPC(string name, RPCMode mode, params object[] args)
		{
			bool others = mode == RPCMode.Others || mode == RPCMode.OthersBuffered;
			if (mode == RPCMode.OthersBuffered || mode == RPCMode.AllBuffered) Network.buffered.Add((viewID, this, name, args, others));
			foreach (NetworkView view in Network.Views(viewID))
				if (view != this || !others) Network.Deliver(view, name, args);
		}
	}

	public static class Network
	{
		public static bool isServer = true;
		static int lastViewID;
		internal static readonly List<(int id, NetworkView sender, string name, object[] args, bool others)> buffered = new List<(int, NetworkView, string, object[], bool)>();

		internal static void Reset() { buffered.Clear(); isServer = true; }

		internal static IEnumerable<NetworkView> Views(int id) =>
			Engine.Objects.SelectMany(g => g.components.OfType<NetworkView>()).Where(v => v.viewID == id).ToList();

		internal static void Deliver(NetworkView view, string name, object[] args)
		{
			foreach (MonoBehaviour mb in view.GetComponents<MonoBehaviour>())
				Engine.Invoke(mb, name, args);
		}

		/// <summary>Makes this peer's copy (returned) and the other peer's copy; buffered calls for the view reach the new copies.</summary>
		public static Object Instantiate(Object prefab, Vector3 position, Quaternion rotation, int group)
		{
			int id = ++lastViewID + 1000;
			GameObject theirs = Make(prefab, position, rotation, id, false);
			GameObject mine = Make(prefab, position, rotation, id, true);
			return mine;
		}

		static GameObject Make(Object prefab, Vector3 position, Quaternion rotation, int id, bool mine)
		{
			GameObject source = prefab as GameObject ?? ((Component)prefab).gameObject;
			bool active = source.activeSelf;
			source.SetActive(false);
			var copy = (GameObject)Object.Instantiate(source, position, rotation);
			source.SetActive(active);
			foreach (NetworkView v in copy.GetComponents<NetworkView>()) { v.viewID = id; v.isMine = mine; }
			foreach (var call in buffered.Where(b => b.id == id).ToList())
				foreach (NetworkView v in copy.GetComponents<NetworkView>()) Deliver(v, call.name, call.args);
			copy.SetActive(active);
			return copy;
		}
	}
}
