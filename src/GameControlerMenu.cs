/*
 * An empty menu controller with no state or behavior.
 */
using UnityEngine;

public class GameControlerMenu : MonoBehaviour {
}
