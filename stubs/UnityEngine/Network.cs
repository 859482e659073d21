// Stand-in for Unity's legacy networking in one process: this peer and one other connected peer.
// Network.Instantiate makes this peer's copy and the other peer's copy of an object; an RPC reaches
// the copies of the same view that the mode names (only methods marked [RPC] take it, disabled
// scripts too). No peer joins later, so a buffered call goes where the unbuffered one goes. The
// other peer's copies live in that peer's world: they do not touch this peer's objects. No game
// server is run.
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
			foreach (NetworkView view in Network.Views(viewID))
				if (!others || Network.Theirs(view.gameObject) != Network.Theirs(gameObject)) Network.Deliver(view, name, args);
		}
	}

	public static class Network
	{
		public static bool isServer = true;
		static int lastViewID;

		/// <summary>The objects held by the other peer.</summary>
		static readonly HashSet<GameObject> theirs = new HashSet<GameObject>();

		internal static void Reset() { theirs.Clear(); isServer = true; }

		internal static bool Theirs(GameObject go) => theirs.Contains(go.transform.root.gameObject);

		internal static IEnumerable<NetworkView> Views(int id) =>
			Engine.Objects.SelectMany(g => g.components.OfType<NetworkView>()).Where(v => v.viewID == id).ToList();

		internal static void Deliver(NetworkView view, string name, object[] args)
		{
			bool found = false;
			foreach (MonoBehaviour mb in view.GetComponents<MonoBehaviour>())
				if (Engine.FindMethod(mb.GetType(), name, args.Length)?.IsDefined(typeof(RPC), true) == true) found |= Engine.Invoke(mb, name, args);
			if (!found) Engine.Out.WriteLine($"RPC call failed because the function '{name}' does not exist in any script attached to '{view.name}'");
		}

		/// <summary>Makes this peer's copy (returned) and the other peer's copy.</summary>
		public static Object Instantiate(Object prefab, Vector3 position, Quaternion rotation, int group)
		{
			int id = ++lastViewID + 1000;
			GameObject mine = Make(prefab, position, rotation, id, true);
			theirs.Add(Make(prefab, position, rotation, id, false));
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
			copy.SetActive(active);
			return copy;
		}
	}
}
