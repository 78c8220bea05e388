/*
 * Holds one static flag, update, shared without needing an instance.
 */
using UnityEngine;

public class GameControlerSeasson : MonoBehaviour {

	public static bool update;
}
