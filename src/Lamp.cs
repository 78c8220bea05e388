/*
 * A shared static lamp count; the tests open the door at three lamps but not at two.
 */
using UnityEngine;

public class Lamp : MonoBehaviour {

	public static int lamp;
}
