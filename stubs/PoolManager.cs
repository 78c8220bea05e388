// Stand-in for PoolManager's pools: a spawn makes a new object named like the prefab.
using System.Collections.Generic;
using UnityEngine;

namespace PathologicalGames {
	public static class PoolManager {
		public static Dictionary<string, SpawnPool> Pools = new Dictionary<string, SpawnPool> ();
	}

	public class SpawnPool {
		public Transform Spawn (Transform prefab, Vector3 pos, Quaternion rot) {
			var obj = new GameObject (prefab.gameObject.name);
			obj.transform.position = pos;
			return obj.transform;
		}
	}
}
